/*
 * Drives the main window through its menu handlers and through clicks in drawing coordinates. It
 * checks that typed points, added and changed blocks, single-line offsets and horizontal
 * intersections end up in the form's point, block, line and condition data. Each test builds its
 * own window in a using block and enters an edit mode with Ui.Click. It then handles the dialog
 * the next click opens with a callback to Ui.Answer, which fills the fields and returns the button
 * pressed.
 */
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>Editing with the mouse and the blocks' settings.</summary>
    public class EditTests
    {
        [Fact]
        public void TypedPointIsAddedWhileAddingPoints()
        {
            // The window starts with no points, so the first typed point is shown as number 0 in
            // the dialog and is stored at index 0.
            using (MainFrm frm = Ui.Start())
            {
                Ui.Click(frm, "座標追加ToolStripMenuItem_Click");
                // The typed-coordinate dialog is opened while add-point mode is on. The texts
                // written into its boxes come back as 12.3456 and -4.5, compared to six places.
                Ui.Answer<TenTuika>(() => Ui.Click(frm, "座標入力ToolStripButton_Click"), dlg =>
                {
                    Assert.Equal("0", dlg.lblNo.Text);
                    dlg.txtX.Text = "12.3456";
                    dlg.txtY.Text = "-4.5";
                    return DialogResult.OK;
                });

                Assert.Equal(1, frm.Sokuten.GetCount());
                Assert.Equal(12.3456, frm.Sokuten.GetZokusei(0).GetPoint().x, 6);
                Assert.Equal(-4.5, frm.Sokuten.GetZokusei(0).GetPoint().y, 6);
            }
        }

        [Fact]
        public void AddedBlockTakesItsSoilFromTheBlockSettingsAndCancelDropsIt()
        {
            // The slope is built without blocks, so the block added here takes index 0 and the
            // cancelled one index 1.
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, "ブロック追加ToolStripMenuItem_Click");
                // (30, 0) lies inside the slope body. The click places a block there and opens its
                // settings, and the weights and strength typed in become that block's soil.
                Ui.Answer<BlockSet>(() => Ui.ClickAt(frm, 30, 0), dlg =>
                {
                    dlg.txtW1.Text = "19";
                    dlg.txtW2.Text = "17";
                    dlg.txtW3.Text = "9";
                    dlg.txtC0.Text = "12.5";
                    dlg.txtF.Text = "25";
                    return DialogResult.OK;
                });
                // W2 must read back 17, the second weight box, and not 19 or 9 from the boxes
                // beside it.
                Assert.Equal(1, frm.Block.GetCount());
                CBlockZokusei soil = frm.Block.GetZokusei(0);
                Assert.Equal(12.5, soil.GetC0());
                Assert.Equal(25, soil.GetF());
                Assert.Equal(17, soil.GetW2());
                Assert.True(frm.DataFlag);

                // After a cancelled dialog the entry still exists at index 1, marked by a negative
                // pen number.
                Ui.Answer<BlockSet>(() => Ui.ClickAt(frm, 5, -10), dlg => DialogResult.Cancel);
                Assert.True(frm.Block.GetZokusei(1).GetPenNo() < 0);    // 取り消したブロックは削除

                // ブロック変更 opens the same settings with the block's values
                Ui.Click(frm, "ブロック変更ToolStripMenuItem_Click");
                // The text is captured inside the callback, so the value shown on opening can be
                // checked after the dialog has closed.
                string shown = null;
                Ui.Answer<BlockSet>(() => Ui.ClickAt(frm, 30, 0), dlg =>
                {
                    shown = dlg.txtC0.Text;
                    dlg.txtC0.Text = "8";
                    return DialogResult.OK;
                });
                // The stored 12.5 is shown with four decimals, the same format as the offset
                // dialog's default 1.0000.
                Assert.Equal("12.5000", shown);
                Assert.Equal(8, frm.Block.GetZokusei(0).GetC0());
            }
        }

        [Fact]
        public void OffsetOfOneLineAsksTheDistanceAndAddsTheParallelLine()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                // The count is taken before the offset, so the new line is the one at index lines.
                int lines = frm.Line.GetCount();
                Ui.Click(frm, "オフセット単線ToolStripMenuItem_Click", "単線ToolStripMenuItem");
                // (15, 5) lies exactly on the slope face from point 4 (10, 0) to point 3 (20, 10),
                // so this click picks the face and opens the distance dialog.
                Ui.Answer<Offset>(() => Ui.ClickAt(frm, 15, 5), dlg =>
                {
                    Assert.Equal("1.0000", dlg.txtKyori.Text);
                    dlg.txtKyori.Text = "2.5";
                    return DialogResult.OK;
                });
                // The entered distance is held in Off_Kyori on the form until the click that picks
                // the side.
                Assert.Equal(2.5, Ui.Get<double>(frm, "Off_Kyori"));

                // At (10, 8), y − x + 10 = 8 − 10 + 10 = 8 > 0, which is the same sign as the
                // distances expected below.
                Ui.ClickAt(frm, 10, 8);     // 法面の上側に置く
                Assert.Equal(lines + 1, frm.Line.GetCount());
                CLineZokusei added = frm.Line.GetZokusei(lines);
                // Both ends must lie on y = x − 10 + 2.5·√2, so (y − x + 10)/√2 gives 2.5 for each
                // end. A line on the lower side would give −2.5.
                CPointD a = frm.Sokuten.GetZokusei(added.GetPnoSt()).GetPoint();
                CPointD b = frm.Sokuten.GetZokusei(added.GetPnoEd()).GetPoint();
                // 2.5 m from the slope face y = x - 10, on its upper side
                Assert.Equal(2.5, (a.y - a.x + 10) / System.Math.Sqrt(2), 4);
                Assert.Equal(2.5, (b.y - b.x + 10) / System.Math.Sqrt(2), 4);
            }
        }
    
        [Theory]
        [InlineData("粘着力基準線水平交点追加ToolStripMenuItem_Click")]
        [InlineData("残留水位線水平交点追加ToolStripMenuItem_Click")]
        public void HorizontalIntersectionAddsThePointAtTheHeightEntered(string handler)
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                // NenSw is set to 1 before either handler runs.
                frm.WEnk_Inf.NenSw = 1;
                Ui.Click(frm, handler);
                // The height dialog opens with its first radio button checked. The
                // DialogResult.Yes given after the callback answers the message box that follows;
                // its text is not checked.
                var messages = Ui.Answer<NenY>(() => Ui.ClickAt(frm, 15, 5), dlg =>
                {
                    Assert.True(dlg.rdoPIn1.Checked);
                    dlg.txtY.Text = "3";
                    return DialogResult.OK;
                }, DialogResult.Yes);

                // The handler name decides which count and list are inspected: NenCnt and NenXY,
                // or ZanCnt and ZanXY.
                bool cohesion = handler.StartsWith("粘着力");
                Assert.Equal(1, cohesion ? frm.WEnk_Inf.NenCnt : frm.WEnk_Inf.ZanCnt);
                CPointD p = cohesion ? frm.WEnk_Inf.NenXY[0] : frm.WEnk_Inf.ZanXY[0];
                Assert.Equal(13, p.x, 6);     // 法面 y = x − 10 と y = 3 の交点
                Assert.Equal(3, p.y, 6);
            }
        }
    }
}
