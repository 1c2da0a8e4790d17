/*
 * Tests the table-style edit dialogs of the main form. Each test opens the test section, runs a
 * menu handler and fills the dialog inside the Ui.Answer callback before returning OK. Each test
 * then reads the main form's stores to check what the dialog wrote back on OK.
 * Application.DoEvents runs pending window messages before the dialog closes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>The table dialogs: points, lines, residual water line and sheet pile.</summary>
    public class TableTests
    {
        /// <summary>
        /// Sets two named cells of one row directly. A Value set in code raises no CellEndEdit, so
        /// the text stays as given, such as "40.5", and the later asserts show that the dialog's OK
        /// converts it.
        /// </summary>
        static void SetRow(DataGridView grid, int row, string col1, object v1, string col2, object v2)
        {
            grid.Rows[row].Cells[col1].Value = v1;
            grid.Rows[row].Cells[col2].Value = v2;
        }

        [Fact]
        public void PointTableTakesTypedPointsAndItsOwnCsvOutput()
        {
            string csv = Path.Combine(Path.GetTempPath(), "points.csv");
            using (MainFrm frm = Ui.Open())
            {
                Ui.Answer<XYTBL>(() => Ui.Click(frm, "座標編集表形式ToolStripMenuItem_Click"), dlg =>
                {
                    Assert.Equal(9, dlg.dgvSokuten.RowCount);
                    // The save file dialog is answered with the temp path, so the current table is
                    // written to that file before row 0 is spoiled with -99.
                    Ui.Answer(() => Ui.Call(dlg, "btnCsvOut_Click", null, System.EventArgs.Empty), file: csv);
                    SetRow(dlg.dgvSokuten, 0, "PointX", "-99", "PointY", "-99");
                    // Reading the file back replaces the -99 in row 0 with the 0.0000 saved
                    // before, so CSV output and input round-trip.
                    Ui.Answer(() => Ui.Call(dlg, "btnCsvIn_Click", null, System.EventArgs.Empty), file: csv);
                    Assert.Equal("0.0000", dlg.dgvSokuten.Rows[0].Cells["PointX"].Value);
                    File.WriteAllLines(csv, new[] { "1,2", "3", "5,6" });   // a line with no comma
                    // The line "3" has no comma, so the load fails with a message box, whose text
                    // is the first kept message.
                    Assert.Contains("CSVファイルを読み込めません。", Ui.Answer(() => Ui.Call(dlg, "btnCsvIn_Click", null, System.EventArgs.Empty), file: csv)[0]);
                    // After the failed load the table is unchanged: nine rows, and row 1 still
                    // holds its 30.0000.
                    Assert.Equal(9, dlg.dgvSokuten.RowCount);
                    Assert.Equal("30.0000", dlg.dgvSokuten.Rows[1].Cells["PointX"].Value);
                    SetRow(dlg.dgvSokuten, dlg.dgvSokuten.Rows.Add(), "PointX", "40.5", "PointY", "2.25");
                    dlg.dgvSokuten.Invalidate();
                    Application.DoEvents();     // RowPostPaint numbers the rows
                    return DialogResult.OK;
                });

                // The typed row comes back as point 8, the last of nine, and point 0 keeps the
                // restored 0.
                Assert.Equal(9, frm.Sokuten.GetCount());
                Assert.Equal(0, frm.Sokuten.GetZokusei(0).GetPoint().x);
                Assert.Equal(40.5, frm.Sokuten.GetZokusei(8).GetPoint().x);
                Assert.Equal(2.25, frm.Sokuten.GetZokusei(8).GetPoint().y);
                Assert.True(frm.DataFlag);
            }
            File.Delete(csv);
        }

        [Fact]
        public void LineTableStoresTypedLines()
        {
            using (MainFrm frm = Ui.Open())
            {
                // The line count before the dialog is also the index where the new line is
                // expected.
                int lines = frm.Line.GetCount();
                Ui.Answer<LineTBL>(() => Ui.Click(frm, "線分編集表形式ToolStripMenuItem_Click"), dlg =>
                {
                    int row = dlg.dgvLine.Rows.Add();
                    dlg.dgvLine.Rows[row].Cells["Flag"].Value = 2;
                    SetRow(dlg.dgvLine, row, "PnoSt", 0, "PnoEd", 2);
                    Application.DoEvents();
                    return DialogResult.OK;
                });

                Assert.Equal(lines + 1, frm.Line.GetCount());
                CLineZokusei added = frm.Line.GetZokusei(lines);
                Assert.Equal(2, added.GetFlag());
                Assert.Equal(0, added.GetPnoSt());
                Assert.Equal(2, added.GetPnoEd());
            }
        }

        [Fact]
        public void ResidualWaterLineTableStoresItsPoints()
        {
            using (MainFrm frm = Ui.Open())
            {
                Ui.Answer<NenTBL>(() => Ui.Click(frm, "残留水位線表形式ToolStripMenuItem_Click"), dlg =>
                {
                    Assert.Equal("14.0000", dlg.dgvNenXY.Rows[1].Cells["PointX"].Value);
                    SetRow(dlg.dgvNenXY, dlg.dgvNenXY.Rows.Add(), "PointX", "35", "PointY", "2.5");
                    Application.DoEvents();
                    return DialogResult.OK;
                });

                // Three points were there before, so the added (35, 2.5) becomes the fourth, at
                // index 3.
                Assert.Equal(4, frm.WEnk_Inf.ZanCnt);
                Assert.Equal(35, frm.WEnk_Inf.ZanXY[3].x);
                Assert.Equal(2.5, frm.WEnk_Inf.ZanXY[3].y);
                Assert.True(frm.DataFlag);
            }
        }

        [Fact]
        public void SheetPileDialogStoresThePileAndItsPassivePressures()
        {
            using (MainFrm frm = Ui.Open())
            {
                Ui.Answer<YaitaJkn>(() => Ui.Click(frm, "矢板ToolStripMenuItem_Click"), dlg =>
                {
                    dlg.txtX.Text = "18";
                    dlg.txtYT.Text = "5";
                    dlg.txtYN.Text = "-2";
                    SetRow(dlg.dgvDoatu, dlg.dgvDoatu.Rows.Add(), "DHk", "1.5", "DPp", "20");
                    SetRow(dlg.dgvDoatu, dlg.dgvDoatu.Rows.Add(), "DHk", "4", "DPp", "35");
                    Application.DoEvents();
                    return DialogResult.OK;
                });

                Assert.Equal(18, frm.Yaita_Inf.X);
                Assert.Equal(5, frm.Yaita_Inf.YT);
                Assert.Equal(-2, frm.Yaita_Inf.YN);
                Assert.Equal(2, frm.Yaita_Inf.DCnt);
                Assert.Equal(new[] { 4, 1.5 }, frm.Yaita_Inf.DHk.Take(2));     // 深さの順
                // Each pressure moves with its depth: 35 was typed beside 4 and 20 beside 1.5.
                Assert.Equal(new[] { 35.0, 20 }, frm.Yaita_Inf.DPp.Take(2));
            }
        }
    }
}
