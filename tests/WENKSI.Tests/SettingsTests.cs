/*
 * Tests open the display-condition, drawing-condition and DXF-import dialogs through their
 * handlers on a fresh MainFrm. Ui.Answer's callback checks the values shown, edits controls and
 * closes the dialog. Afterwards the tests check what WEnk_Inf, Sokuten, Line and DataFlag hold. OK
 * must store every edit and set DataFlag. Cancel must leave both the values and DataFlag
 * unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>設定 → 表示条件 / 作図条件 and ファイル → DXF読み込み.</summary>
    public class SettingsTests
    {
        [Fact]
        public void DisplayConditionsShowTheCurrentValuesAndOkStoresTheEdits()
        {
            using (MainFrm frm = Ui.Start())
            {
                // These values are set before the dialog opens, and the callback expects to see
                // them. With PAnzenSw 1, grpDispMode is expected to be enabled.
                frm.WEnk_Inf.PAnzenSw = 1;
                frm.WEnk_Inf.GridB = 10;
                Ui.Answer<DispJkn>(() => Ui.Click(frm, "表示条件ToolStripMenuItem_Click"), dlg =>
                {
                    Assert.True(dlg.chkDispFlag0.Checked);
                    // GridB 10 is shown with one decimal place.
                    Assert.Equal("10.0", dlg.txtGridB.Text);
                    Assert.True(dlg.grpDispMode.Enabled);
                    dlg.chkDispFlag0.Checked = false;
                    dlg.chkDispFlag8.Checked = true;
                    dlg.txtGridB.Text = "20.0";
                    dlg.rdoDispMode1.Checked = true;
                    return DialogResult.OK;
                });

                // A checked box is stored as 1 and an unchecked one as 0. The text "20.0" becomes
                // GridB 20, and rdoDispMode1 becomes DispMode 1.
                Assert.Equal(0, frm.WEnk_Inf.DispFlag[0]);
                Assert.Equal(1, frm.WEnk_Inf.DispFlag[8]);
                Assert.Equal(20, frm.WEnk_Inf.GridB);
                Assert.Equal(1, frm.WEnk_Inf.DispMode);
                Assert.True(Ui.Get<ToolStripMenuItem>(frm, "作図枠ToolStripMenuItem").Checked);
                Assert.True(frm.DataFlag);

                // DataFlag is cleared first, so the Cancel case can show that it stays false.
                frm.DataFlag = false;
                Ui.Answer<DispJkn>(() => Ui.Click(frm, "表示条件ToolStripMenuItem_Click"), dlg =>
                {
                    dlg.chkDispFlag8.Checked = false;
                    return DialogResult.Cancel;
                });
                // The box unchecked before Cancel is not stored.
                Assert.Equal(1, frm.WEnk_Inf.DispFlag[8]);
                Assert.False(frm.DataFlag);
            }
        }

        [Fact]
        public void DrawingConditionsStoreSheetSizeScaleAndTextSizes()
        {
            using (MainFrm frm = Ui.Start())
            {
                Ui.Answer<DrawJkn>(() => Ui.Click(frm, "作図条件ToolStripMenuItem_Click"), dlg =>
                {
                    dlg.rdoFormSize1.Checked = true;
                    dlg.txtZumenScale.Text = "200";
                    dlg.txtMojiSize8.Text = "0.25";
                    dlg.txtDrawKeta7.Text = "1";
                    dlg.chkFlagDC2.Checked = true;
                    return DialogResult.OK;
                });

                // The texts "200", "0.25" and "1" are stored as numbers. The chkFlagDC2 box maps
                // to FlagDC 2.
                Assert.Equal(200, frm.WEnk_Inf.ZumenScale);
                Assert.Equal(0.25, frm.WEnk_Inf.MojiSize[8]);
                Assert.Equal(1, frm.WEnk_Inf.DrawKeta[7]);
                Assert.Equal(2, frm.WEnk_Inf.FlagDC);
                Assert.True(frm.DataFlag);
            }
        }

        [Fact]
        public void DxfTerrainIsReadWithTheScaleAndOriginEntered()
        {
            string path = Path.Combine(Path.GetTempPath(), "terrain.dxf");
            // Two LINE entities share the endpoint (11.5, 7.75). The whole file spans x 1.5..21
            // and y -3..7.75.
            File.WriteAllText(path, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "0", "10", "1.5", "20", "2.25", "11", "11.5", "21", "7.75",
                "0", "LINE", "8", "0", "10", "11.5", "20", "7.75", "11", "21", "21", "-3",
                "0", "ENDSEC", "0", "EOF", ""));
            using (MainFrm frm = Ui.Start())
            {
                bool read = false;
                Ui.Answer<DxfSet>(() => read = (bool)Ui.Call(frm, "DxfRead", path), dlg =>
                {
                    // Before any input, the dialog shows the line count and the extents: smallest
                    // x 1.5, largest y 7.75.
                    Assert.Equal("2", dlg.txtLine.Text);
                    Assert.Equal(1.5, dlg.ZMIN.x);
                    Assert.Equal(7.75, dlg.ZMAX.y);
                    dlg.txtScale.Text = "2";
                    dlg.txtOrgX.Text = "100";
                    dlg.txtOrgY.Text = "-10";
                    return DialogResult.OK;
                });

                Assert.True(read);
                // The shared endpoint is stored once, so there are 3 points and 2 lines.
                Assert.Equal(3, frm.Sokuten.GetCount());
                Assert.Equal(2, frm.Line.GetCount());
                // Each point becomes origin + coordinate × scale. (1.5, 2.25) becomes (100 + 3,
                // -10 + 4.5) = (103, -5.5), and x 21 becomes 100 + 42 = 142.
                Assert.Equal(103, frm.Sokuten.GetZokusei(0).GetPoint().x, 6);
                Assert.Equal(-5.5, frm.Sokuten.GetZokusei(0).GetPoint().y, 6);
                Assert.Equal(142, frm.Sokuten.GetZokusei(2).GetPoint().x, 6);

                // Cancel in the dialog makes DxfRead return false.
                Ui.Answer<DxfSet>(() => read = (bool)Ui.Call(frm, "DxfRead", path), dlg => DialogResult.Cancel);
                Assert.False(read);
            }
            File.Delete(path);
        }

        [Fact]
        public void DxfClosedPolylineIsClosedOnceWhenABlockAttributeListFollows()
        {
            string path = Path.Combine(Path.GetTempPath(), "closed.dxf");
            // A closed (70 = 1) three-vertex LWPOLYLINE is followed by an INSERT with attributes
            // (66 = 1), its ATTRIB and SEQEND, and then a separate LINE.
            File.WriteAllText(path, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "LWPOLYLINE", "8", "0", "90", "3", "70", "1", "10", "0", "20", "0", "10", "10", "20", "0", "10", "10", "20", "5",
                "0", "INSERT", "8", "0", "66", "1", "2", "B", "10", "0", "20", "0",
                "0", "ATTRIB", "8", "0", "10", "0", "20", "0", "1", "X",
                "0", "SEQEND", "8", "0",
                "0", "LINE", "8", "0", "10", "20", "20", "0", "11", "30", "21", "0",
                "0", "ENDSEC", "0", "EOF", ""));
            using (MainFrm frm = Ui.Start())
            {
                Ui.Answer<DxfSet>(() => Assert.True((bool)Ui.Call(frm, "DxfRead", path)), dlg => DialogResult.OK);

                // The expected totals are 3 polyline vertices + 2 line ends = 5 points, and 3
                // triangle edges + 1 line = 4 lines. A second closing edge would raise the line
                // count above 4.
                Assert.Equal(5, frm.Sokuten.GetCount());
                Assert.Equal(4, frm.Line.GetCount());
            }
            File.Delete(path);
        }
    }
}
