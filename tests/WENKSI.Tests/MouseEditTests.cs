/*
 * Edits the homogeneous slope, and the section opened by Ui.Open, with mouse clicks in each edit
 * mode. The modes cover points, lines and blocks, arc-limit lines, line ends, merging, splitting,
 * offsets, intersections, the connection check, block colours and the right-click menu. Each test
 * enters a mode through its menu handler, clicks in drawing coordinates and answers any question
 * with a DialogResult. It then reads back the point, line and block lists, and the mode number in
 * Disp_Sw[0] shows which step the mouse sequence has reached. The helpers find a point by
 * position, look for a line by its ends, and add a point without the mouse.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>
    /// 編集 and ブロック with the mouse, and the right-click menu. The slope of
    /// CalcTests.HomogeneousSlope has the points 0 (0,−30), 1 (40,−30), 2 (40,10), 3 (20,10),
    /// 4 (10,0), 5 (0,0) and the boundary lines 0–1, 1–2, 2–3, 3–4, 4–5, 0–5 as lines 0 to 5.
    /// </summary>
    public class MouseEditTests
    {
        /// <summary>
        /// Returns the index of the point within 0.001 of (x, y); the tests treat a negative result
        /// as no point.
        /// </summary>
        static int PointAt(MainFrm frm, double x, double y) => frm.Sokuten.GosaSokuten(x, y, 0.001);

        /// <summary>
        /// True when a line with the given flag joins a and b in either direction. With a == b it
        /// matches a zero-length line. The boundary lines are matched with the default flag 1.
        /// </summary>
        static bool HasLine(MainFrm frm, int a, int b, int flag = 1)
        {
            return Enumerable.Range(0, frm.Line.GetCount()).Select(i => frm.Line.GetZokusei(i))
                .Any(l => l.GetFlag() == flag && Math.Min(l.GetPnoSt(), l.GetPnoEd()) == Math.Min(a, b) && Math.Max(l.GetPnoSt(), l.GetPnoEd()) == Math.Max(a, b));
        }

        /// <summary>
        /// Adds the point straight to the list with no mouse mode or question, and returns the
        /// index AddSokuten gives it.
        /// </summary>
        static int AddPoint(MainFrm frm, double x, double y)
        {
            var p = new CSokutenZokusei();
            p.SetPoint(new CPointD(x, y));
            return frm.Sokuten.AddSokuten(p);
        }

        [Fact]
        public void PointAddedWithTheMouseIsDeletedWithoutAQuestionWhenNoLineUsesIt()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                // The six slope points are 0 to 5, so the clicked point becomes index 6. Its
                // position passes through the screen conversion, so it is compared in whole units.
                Ui.Click(frm, "座標追加ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 25, -10);
                Assert.Equal(7, frm.Sokuten.GetCount());
                CPointD added = frm.Sokuten.GetZokusei(6).GetPoint();
                Assert.Equal(25, added.x, 0);
                Assert.Equal(-10, added.y, 0);
                Assert.True(frm.DataFlag);

                // Point 6 belongs to no line, so deleting it asks nothing. Its entry remains, with
                // a negative pen number.
                Ui.Click(frm, "座標削除ToolStripMenuItem_Click");
                var messages = Ui.Answer(() => Ui.ClickAt(frm, 25, -10));
                Assert.Empty(messages);
                Assert.True(frm.Sokuten.GetZokusei(6).GetPenNo() < 0);
            }
        }

        [Fact]
        public void PointDeletedWithTheMouseTakesItsLinesWhenConfirmed()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, "座標削除ToolStripMenuItem_Click");
                var messages = Ui.Answer(() => Ui.ClickAt(frm, 20, 10), DialogResult.No);
                Assert.Contains("点と関連線分を削除します。よろしいですか？", messages[0]);
                Assert.True(frm.Sokuten.GetZokusei(3).GetPenNo() >= 0);
                Assert.True(HasLine(frm, 2, 3) && HasLine(frm, 3, 4));

                Ui.Answer(() => Ui.ClickAt(frm, 20, 10), DialogResult.Yes);
                Assert.True(frm.Sokuten.GetZokusei(3).GetPenNo() < 0);
                Assert.False(HasLine(frm, 2, 3) || HasLine(frm, 3, 4));
                Assert.True(HasLine(frm, 1, 2) && HasLine(frm, 4, 5));
            }
        }

        [Fact]
        public void ArcLimitLineEndsAtTheSamePointTwiceAndArcLimitPointIsAddedWhenConfirmed()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, "円弧制限線大追加ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 0, 0);
                Ui.ClickAt(frm, 10, 0);
                Ui.ClickAt(frm, 10, 0);     // 同じ点で終わる（その高さの制限）
                Assert.True(HasLine(frm, 4, 5, 4));
                Assert.True(HasLine(frm, 4, 4, 4));
                Assert.Equal(56, frm.Disp_Sw[0]);

                // The arc-limit point is stored as a zero-length line with flag 5 on the picked
                // point, point 3, once Yes is answered.
                Ui.Click(frm, "円弧制限点小追加ToolStripMenuItem_Click");
                var messages = Ui.Answer(() => Ui.ClickAt(frm, 20, 10), DialogResult.Yes);
                Assert.Contains("円弧制限点を追加します。よろしいですか？", messages[0]);
                Assert.True(HasLine(frm, 3, 3, 5));
            }
        }

        [Fact]
        public void LineDeleteRemovesTheNearestLineOfItsOwnKindWhenConfirmed()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                // A flag-7 line from 3 to 5 is added. (5, 0) lies exactly on boundary 4–5, so the
                // drawing-line delete must pass over that line and take only the flag-7 line. The
                // boundary delete then takes 4–5 at distance 0 rather than 3–4, whose nearest end
                // (10, 0) is 5 away.
                var drawing = new CLineZokusei();
                drawing.SetFlag(7);
                drawing.SetPnoSt(3);
                drawing.SetPnoEd(5);
                frm.Line.AddLine(drawing);

                Ui.Click(frm, "作図線削除ToolStripMenuItem_Click");
                var messages = Ui.Answer(() => Ui.ClickAt(frm, 5, 0), DialogResult.Yes);
                Assert.Contains("線分を削除します。よろしいですか？", messages[0]);
                Assert.False(HasLine(frm, 3, 5, 7));
                Assert.True(HasLine(frm, 4, 5));

                Ui.Click(frm, "境界線削除ToolStripMenuItem_Click");
                Ui.Answer(() => Ui.ClickAt(frm, 5, 0), DialogResult.Yes);
                Assert.False(HasLine(frm, 4, 5));
                Assert.True(HasLine(frm, 3, 4));
            }
        }

        [Fact]
        public void EndpointChangeMovesTheNearerEndOfTheLineToThePickedPoint()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, "端点変更ToolStripMenuItem_Click", "線分の端点を変更ToolStripMenuItem");
                Ui.ClickAt(frm, 11, 1);     // 法面の点4側
                Assert.Equal(91, frm.Disp_Sw[0]);
                Ui.ClickAt(frm, 0, 0);

                CLineZokusei slope = frm.Line.GetZokusei(3);
                Assert.Equal(new[] { 3, 5 }, new[] { slope.GetPnoSt(), slope.GetPnoEd() });
                Assert.Equal(90, frm.Disp_Sw[0]);
            }
        }

        [Fact]
        public void MergeJoinsTwoLinesMeetingAtAPointIntoOne()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, "合成ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 15, 5);
                Ui.ClickAt(frm, 5, 0);

                Assert.True(HasLine(frm, 3, 5));
                Assert.False(HasLine(frm, 3, 4) || HasLine(frm, 4, 5));
                Assert.Equal(92, frm.Disp_Sw[0]);
            }
        }

        [Fact]
        public void SplitCutsTheLineAtThePickedPoint()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                // The point at (15, 5) lies on the face. The click at (17, 7) picks the face and
                // the click at (15, 5) picks the point, so 3–4 is replaced by 3–middle and
                // middle–4.
                int middle = AddPoint(frm, 15, 5);
                Ui.Click(frm, "分割ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 17, 7);
                Ui.ClickAt(frm, 15, 5);

                Assert.True(HasLine(frm, 3, middle) && HasLine(frm, 4, middle));
                Assert.False(HasLine(frm, 3, 4));
            }
        }

        [Fact]
        public void ContinuousOffsetAddsTheParallelChainOnTheSideOfTheMouse()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                int points = frm.Sokuten.GetCount(), lines = frm.Line.GetCount();
                Ui.Click(frm, "オフセット連続線ToolStripMenuItem_Click", "連続線ToolStripMenuItem");
                Ui.ClickAt(frm, 38, 10);    // 天端の点2側から
                Ui.Answer<Offset>(() => Ui.ClickAt(frm, 5, 0), dlg =>    // 法尻の線まで
                {
                    dlg.txtKyori.Text = "1";
                    return DialogResult.OK;
                });
                Assert.Equal(87, frm.Disp_Sw[0]);
                // The mouse move before the click sets the side. (5, 3) lies above the ground, so
                // the crest end (40, 10) moves to (40, 11) and the left end (0, 0) moves to (0,
                // 1).
                Ui.Call(frm, "pictureBox1_MouseMove", frm.pictureBox1, Ui.Mouse(frm, 5, 3));   // 地表の上側
                Ui.ClickAt(frm, 5, 3);

                Assert.Equal(points + 4, frm.Sokuten.GetCount());
                Assert.Equal(lines + 3, frm.Line.GetCount());
                Assert.True(PointAt(frm, 40, 11) >= 0);
                Assert.True(PointAt(frm, 0, 1) >= 0);
                // New points start at index points, so points + 1 is the second point added. It
                // must be the other end of the line from (40, 11).
                Assert.True(HasLine(frm, PointAt(frm, 40, 11), points + 1));
                Assert.Equal(85, frm.Disp_Sw[0]);
            }
        }

        // 交点: 法尻の線の延長と右端の線 1–2, 垂線の足: 点3から底面 0–1 へ, 水平: 点4の高さで線 1–2, 垂直: 点3の x で底面
        [Theory]
        [InlineData("交点追加ToolStripMenuItem_Click", 5, 0, 40, -10, 40, 0, 1, 2, "２線分の交点を追加します。よろしいですか？")]
        [InlineData("垂線の足追加ToolStripMenuItem_Click", 30, -30, 20, 10, 20, -30, 0, 1, "垂線の足を追加します。よろしいですか？")]
        [InlineData("水平交点追加ToolStripMenuItem_Click", 40, -10, 10, 0, 40, 0, 1, 2, "交点を追加します。よろしいですか？")]
        [InlineData("垂直交点追加ToolStripMenuItem_Click", 30, -30, 20, 10, 20, -30, 0, 1, "交点を追加します。よろしいですか？")]
        public void IntersectionAddsThePointAndSplitsTheLineItFallsOn(string handler, double x1, double y1, double x2, double y2, double x, double y, int a, int b, string question)
        {
            // The first click picks a line and the second picks another line or point. The new
            // point must get index 6, the first after the six slope points. The line it falls on,
            // a–b, is split into a–6 and 6–b. In the first row, y = 0 extended meets the line x =
            // 40 at (40, 0). The mode is the same before and after, so the command stays ready for
            // the next pick.
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, handler);
                int mode = frm.Disp_Sw[0];
                Ui.ClickAt(frm, x1, y1);
                var messages = Ui.Answer(() => Ui.ClickAt(frm, x2, y2), DialogResult.Yes);

                Assert.Contains(question, messages[0]);
                int added = PointAt(frm, x, y);
                Assert.Equal(6, added);
                Assert.True(HasLine(frm, a, added) && HasLine(frm, b, added));
                Assert.False(HasLine(frm, a, b));
                Assert.Equal(mode, frm.Disp_Sw[0]);
            }
        }

        [Theory]
        [InlineData("交点移動ToolStripMenuItem_Click", 5, 0, 40, -10, 40, 0)]
        [InlineData("垂線の足移動ToolStripMenuItem_Click", 30, -30, 20, 10, 20, -30)]
        [InlineData("水平交点移動ToolStripMenuItem_Click", 40, -10, 10, 0, 40, 0)]
        [InlineData("垂直交点移動ToolStripMenuItem_Click", 30, -30, 20, 10, 20, -30)]
        public void IntersectionMoveTakesThePickedPointThere(string handler, double x1, double y1, double x2, double y2, double x, double y)
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                // The point to move is added at (25, −10), off every line, and is picked first.
                // The next two clicks define the intersection as in the theory above, and the same
                // index must then be found at the intersection.
                int moved = AddPoint(frm, 25, -10);
                Ui.Click(frm, handler);
                int mode = frm.Disp_Sw[0];
                Ui.ClickAt(frm, 25, -10);
                Ui.ClickAt(frm, x1, y1);
                Ui.Answer(() => Ui.ClickAt(frm, x2, y2), DialogResult.Yes);

                Assert.Equal(moved, PointAt(frm, x, y));
                Assert.Equal(mode, frm.Disp_Sw[0]);
            }
        }

        [Fact]
        public void ConnectionCheckCountsTheLinesAtEachPoint()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                frm.Line.DelLine(3);        // 法面を外す
                Ui.Click(frm, "結線チェックToolStripMenuItem_Click");

                Assert.Equal(112, frm.Disp_Sw[0]);
                Assert.Equal("結線チェック", Ui.Get<StatusBarPanel>(frm, "s_panel1").Text);
                Assert.Equal(1, frm.Sokuten.GetZokusei(3).GetLineCnt());    // 赤で示す端
                Assert.Equal(1, frm.Sokuten.GetZokusei(4).GetLineCnt());
                Assert.Equal(2, frm.Sokuten.GetZokusei(5).GetLineCnt());
            }
        }

        [Fact]
        public void BlockColoursAreSetAndAppliedToAllBlocks()
        {
            using (MainFrm frm = Ui.Open())
            {
                // step tracks the exchange: 0 before the first colour button, 1 while its colour
                // dialog is open, and 2 after that dialog is answered. It is 3 once Apply is
                // queued and 4 after Apply has run. BeginInvoke queues each press, so it runs
                // after the callback returns while the block colour dialog is still shown. OK is
                // returned to that dialog only at step 4.
                int step = 0;
                Ui.Answer<Form>(() => Ui.Click(frm, "ブロック色設定ToolStripMenuItem_Click"), f =>
                {
                    if (f is BlockColor dlg)
                    {
                        if (step == 0)
                        {
                            step = 1;
                            dlg.BeginInvoke(new Action(() => Ui.Get<Button>(dlg, "btnBlkColor0").PerformClick()));
                        }
                        else if (step == 2)
                        {
                            step = 3;
                            Assert.Equal(Color.Green.ToArgb(), dlg.lblBlkColor0.BackColor.ToArgb());
                            dlg.BeginInvoke(new Action(() => { Ui.Get<Button>(dlg, "btnApply").PerformClick(); step = 4; }));
                        }
                        return step == 4 ? DialogResult.OK : DialogResult.None;
                    }
                    // Any other form here is the colour dialog opened by the button. Setting
                    // colorDialog1's colour before answering OK makes green the chosen colour.
                    frm.colorDialog1.Color = Color.Green;     // 色の選択
                    step = 2;
                    return DialogResult.OK;
                }, DialogResult.Yes);

                // The Yes given to Ui.Answer answers the message boxes that come up. Green must
                // then reach the first block colour and the fill of both blocks, and ColorSw must
                // be 1.
                Assert.Equal(Color.Green.ToArgb(), frm.Block.BlkColor[0].ToArgb());
                Assert.Equal(Color.Green.ToArgb(), frm.Block.GetZokusei(0).GetFillClr().ToArgb());
                Assert.Equal(Color.Green.ToArgb(), frm.Block.GetZokusei(1).GetFillClr().ToArgb());
                Assert.Equal(1, frm.WEnk_Inf.ColorSw);
                Assert.True(frm.DataFlag);
            }
        }

        [Fact]
        public void BlockMovedWithTheMouseTakesTheNewPlace()
        {
            using (MainFrm frm = Ui.Open())
            {
                // In the opened section, (15, 2) picks block 0 and (25, 1) moves it there. The
                // right click then sets mode 31.
                Ui.Click(frm, "ブロック移動ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 15, 2);
                Ui.ClickAt(frm, 25, 1);
                CPointD p = frm.Block.GetZokusei(0).GetPoint();
                Assert.Equal(25, p.x, 0);
                Assert.Equal(1, p.y, 0);
                Assert.True(frm.DataFlag);

                Ui.ClickAt(frm, 25, 1, MouseButtons.Right);     // 次のブロックの指定に戻る
                Assert.Equal(31, frm.Disp_Sw[0]);
            }
        }

        [Fact]
        public void BlockDeletedWithTheMouseWhenConfirmed()
        {
            using (MainFrm frm = Ui.Open())
            {
                // (8, 6) picks block 1. No leaves it. Yes marks only that block deleted with a
                // negative pen number, and block 0 stays.
                Ui.Click(frm, "ブロック削除ToolStripMenuItem_Click");
                Ui.Answer(() => Ui.ClickAt(frm, 8, 6), DialogResult.No);
                Assert.True(frm.Block.GetZokusei(1).GetPenNo() >= 0);

                var messages = Ui.Answer(() => Ui.ClickAt(frm, 8, 6), DialogResult.Yes);
                Assert.Contains("ブロックを削除します。よろしいですか？", messages[0]);
                Assert.True(frm.Block.GetZokusei(1).GetPenNo() < 0);
                Assert.True(frm.Block.GetZokusei(0).GetPenNo() >= 0);
            }
        }

        [Fact]
        public void BlockCopyKeepsTheSoilAndFollowsTheNextClicks()
        {
            using (MainFrm frm = Ui.Open())
            {
                // The first click picks block 1 at (8, 6), and the second places a copy at (25, 1)
                // as index 2. The third moves that copy to (5, 1), while the source keeps x = 8
                // and the copy keeps its C0.
                Ui.Click(frm, "ブロック複写ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 8, 6);
                Ui.ClickAt(frm, 25, 1);
                Ui.ClickAt(frm, 5, 1);      // 複写したものを置き直す

                Assert.Equal(3, frm.Block.GetCount());
                CBlockZokusei copy = frm.Block.GetZokusei(2);
                Assert.Equal(frm.Block.GetZokusei(1).GetC0(), copy.GetC0());
                Assert.Equal(5, copy.GetPoint().x, 0);
                Assert.Equal(1, copy.GetPoint().y, 0);
                Assert.Equal(8, frm.Block.GetZokusei(1).GetPoint().x, 0);
            }
        }

        [Fact]
        public void RightClickShowsTheMenuOnlyOutsideTheEditModes()
        {
            using (MainFrm frm = Ui.Open())
            {
                // In an edit mode, the first right click only ends the mode (mode 0) and does not
                // show the menu. The next right click shows it, and choosing the block-change item
                // closes the menu and sets mode 37.
                var menu = Ui.Get<ContextMenuStrip>(frm, "contextMenuStrip1");
                Ui.Click(frm, "座標追加ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 15, 2, MouseButtons.Right);     // 編集を終わる
                Assert.False(menu.Visible);
                Assert.Equal(0, frm.Disp_Sw[0]);

                Ui.ClickAt(frm, 15, 2, MouseButtons.Right);
                Assert.True(menu.Visible);
                menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "ブロック－変更").PerformClick();
                Assert.False(menu.Visible);
                Assert.Equal(37, frm.Disp_Sw[0]);
            }
        }
    }
}
