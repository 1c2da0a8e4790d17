/*
 * Tests the settings dialogs and placement commands that write into CWEnk_Inf. They cover
 * calculation conditions with the cohesion line table, a cohesion line built from survey points,
 * and the circle centre region dragged with the mouse. They also cover a single slip line whose
 * safety factor is compared with a hand-worked wedge. On a section already calculated by
 * Calculated, they place the frame and job name, draw an extra slip circle and place a centre's
 * safety factor. Nested dialogs are answered through one callback that tells them apart by type
 * and keeps a step counter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>設定 → 計算条件, すべり線, 円弧中心領域, 粘着力基準線, and the 作図 placement menus.</summary>
    public class PlacementTests
    {
        /// <summary>
        /// Adds a row to a point table and fills its PointX and PointY cells; the values are passed
        /// as strings, as typed text would be.
        /// </summary>
        static void AddRow(DataGridView grid, object x, object y)
        {
            int row = grid.Rows.Add();
            grid.Rows[row].Cells["PointX"].Value = x;
            grid.Rows[row].Cells["PointY"].Value = y;
        }

        [Fact]
        public void CalculationConditionsSwitchToSlipLinesWithACohesionLine()
        {
            using (MainFrm frm = Ui.Open())
            {
                // SunaType 4 makes the conditions dialog show a picture, which step 0 checks.
                frm.WEnk_Inf.SunaType = 4;
                int step = 0;
                // Step 0 fills the dialog and chooses the straight slip line, which disables two
                // groups. It turns the cohesion line on and queues a press on the table button.
                // The NenTBL dialog that opens gets two rows and sets step 2. Only then is the
                // conditions dialog closed with OK.
                Ui.Answer<Form>(() => Ui.Click(frm, "計算条件ToolStripMenuItem_Click"), f =>
                {
                    if (f is CalJkn cj)
                    {
                        if (step == 0)
                        {
                            Assert.NotNull(Ui.Get<PictureBox>(cj, "picSunaType").Image);     // ５式の図
                            cj.txtBikou.Text = "盛土 No.2";
                            cj.rdoCalFlag5.Checked = true;                                    // 直線すべり
                            Assert.False(cj.grpSunaType.Enabled);
                            Assert.False(Ui.Get<GroupBox>(cj, "grpKidouSw").Enabled);
                            cj.rdoNenSw1.Checked = true;                                      // 粘着力基準線を設定
                            step = 1;
                            cj.BeginInvoke(new Action(() => Ui.Get<Button>(cj, "btnNenTBL").PerformClick()));
                        }
                        return step == 2 ? DialogResult.OK : DialogResult.None;
                    }
                    var nen = (NenTBL)f;
                    Assert.Equal("粘着力基準線設定", nen.Text);
                    AddRow(nen.dgvNenXY, "25", "2");
                    AddRow(nen.dgvNenXY, "5", "4");
                    step = 2;
                    return DialogResult.OK;
                });

                Assert.Equal(5, frm.WEnk_Inf.CalFlag);
                Assert.Equal("盛土 No.2", frm.WEnk_Inf.Bikou);
                Assert.Equal(1, frm.WEnk_Inf.NenSw);
                Assert.Equal(2, frm.WEnk_Inf.NenCnt);
                // Rows entered as (25, 2) and then (5, 4) are stored sorted by x, with (5, 4)
                // first.
                Assert.Equal(new[] { 5.0, 4, 25, 2 }, new[] { frm.WEnk_Inf.NenXY[0].x, frm.WEnk_Inf.NenXY[0].y, frm.WEnk_Inf.NenXY[1].x, frm.WEnk_Inf.NenXY[1].y });  // X の順
                Assert.True(Ui.Get<ToolStripMenuItem>(frm, "粘着力基準線ToolStripMenuItem").Enabled);
            }
        }

        [Fact]
        public void CohesionLineTableInsertsSurveyPointsInTheOrderOfX()
        {
            using (MainFrm frm = Ui.Open())
            {
                // In the opened section point 4 lies to the right of point 6. Inserting 4 and then
                // 6 must still give rows in x order, with point 6 first and shown to four
                // decimals.
                frm.WEnk_Inf.NenSw = 1;
                CPointD a = frm.Sokuten.GetZokusei(4).GetPoint(), b = frm.Sokuten.GetZokusei(6).GetPoint();
                Assert.True(a.x > b.x);
                Ui.Answer<NenTBL>(() => Ui.Click(frm, "粘着力基準線表形式ToolStripMenuItem_Click"), dlg =>
                {
                    foreach (string no in new[] { "4", "6" })
                    {
                        Ui.Get<TextBox>(dlg, "txtPoint").Text = no;
                        Ui.Get<Button>(dlg, "btnPIn").PerformClick();       // ＜＜挿入
                    }
                    Assert.Equal(string.Format("{0:0.0000}", b.x), dlg.dgvNenXY.Rows[0].Cells["PointX"].Value);
                    return DialogResult.OK;
                });

                Assert.Equal(2, frm.WEnk_Inf.NenCnt);
                Assert.Equal(new[] { b.x, b.y, a.x, a.y }, new[] { frm.WEnk_Inf.NenXY[0].x, frm.WEnk_Inf.NenXY[0].y, frm.WEnk_Inf.NenXY[1].x, frm.WEnk_Inf.NenXY[1].y });
                Assert.Equal(1, frm.WEnk_Inf.DispFlag[14]);
                Assert.True(frm.DataFlag);
            }
        }

        [Fact]
        public void CircleCentreRegionIsDraggedWithTheMouse()
        {
            using (MainFrm frm = Ui.Open())
            {
                // The drag is a press at (8, 11), then four moves of (2, 0.75) ending at (16, 14),
                // then a release there. The region takes x 8 to 16 and y 11 to 14, the press and
                // release points.
                Ui.Click(frm, "円弧中心領域ToolStripMenuItem_Click");
                Ui.Call(frm, "pictureBox1_MouseDown", frm.pictureBox1, Ui.Mouse(frm, 8, 11, MouseButtons.Left));
                for (int i = 1; i <= 4; i++)
                    Ui.Call(frm, "pictureBox1_MouseMove", frm.pictureBox1, Ui.Mouse(frm, 8 + 2 * i, 11 + 0.75 * i, MouseButtons.Left));
                Ui.Call(frm, "pictureBox1_MouseUp", frm.pictureBox1, Ui.Mouse(frm, 16, 14, MouseButtons.Left));

                Assert.Equal(new double[] { 8, 16 }, frm.WEnk_Inf.CalAreaXF.Take(2));
                Assert.Equal(new double[] { 11, 14 }, frm.WEnk_Inf.CalAreaYF.Take(2));
                Assert.Equal(1, frm.WEnk_Inf.DispFlag[GlobalObjects.FF_DSP_MENU_ANALY_SET]);
                Assert.True(frm.DataFlag);
            }
        }

        // One slip line from the crest (28,10) to the toe (10,0) of the homogeneous slope: the
        // wedge of area 40 weighs W = 18·40 = 720 and slides on L = √(18² + 10²) at
        // α = atan(10/18), so F = (c·L + W·cosα·tanφ) / (W·sinα).
        [Fact]
        public void SlipLineSetInItsDialogGivesTheSafetyFactorOfTheWedge()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(10, 20, 18))
            {
                // CalFlag 5 is the straight slip choice made by rdoCalFlag5 above, and the slip
                // line menu opens LineJkn2.
                frm.WEnk_Inf.CalFlag = 5;
                Ui.Answer<LineJkn2>(() => Ui.Click(frm, "すべり円線ToolStripMenuItem_Click"), dlg =>
                {
                    // Fixing both points disables the boxes for points 1 and 3 and the chkCalS2L
                    // option, so only (28, 10) and (10, 0) are entered.
                    dlg.chkCalFL0.Checked = dlg.chkCalFL1.Checked = true;      // 1点固定
                    Assert.False(dlg.txtCalAreaL1X.Enabled || dlg.txtCalAreaL3X.Enabled || dlg.chkCalS2L.Enabled);
                    dlg.txtCalAreaL0X.Text = "28";
                    dlg.txtCalAreaL0Y.Text = "10";
                    dlg.txtCalAreaL2X.Text = "10";
                    dlg.txtCalAreaL2Y.Text = "0";
                    return DialogResult.OK;
                });
                Assert.Equal(new short[] { 1, 1 }, frm.WEnk_Inf.CalFL.Take(2));
                Assert.Equal(28, frm.WEnk_Inf.CalAreaL[0].x);
                Assert.Equal(10, frm.WEnk_Inf.CalAreaL[2].x);

                // Calculate must return 0. L = √424 ≈ 20.59, sinα ≈ 0.4856, cosα ≈ 0.8742 and tan
                // 20° ≈ 0.3640. So F ≈ (205.9 + 720·0.8742·0.3640)/(720·0.4856) ≈ (205.9 +
                // 229.1)/349.7 ≈ 1.244, matched to three places.
                Assert.Equal(0, Ui.Calculate(frm));
                double alpha = Math.Atan2(10, 18), w = 18 * 40.0;
                double expected = (10 * Math.Sqrt(18 * 18 + 10 * 10) + w * Math.Cos(alpha) * Math.Tan(20 * Math.PI / 180)) / (w * Math.Sin(alpha));
                Assert.Equal(expected, frm.CalMinF.GetFF(), 3);
            }
        }

        /// <summary>The test section after a calculation of one pass over a small centre region.</summary>
        static MainFrm Calculated()
        {
            MainFrm frm = Ui.Open();
            CWEnk_Inf w = frm.WEnk_Inf;
            // CalAreaXF gets 8, 16, 2 and CalAreaYF gets 12, 20, 2. The centres clicked later, (8,
            // 20) and (10, 14), fall within those bounds.
            w.CalAreaXF[0] = 8; w.CalAreaXF[1] = 16; w.CalAreaXF[2] = 2;
            w.CalAreaYF[0] = 12; w.CalAreaYF[1] = 20; w.CalAreaYF[2] = 2;
            w.CalRF[0] = 6; w.CalRF[1] = 20; w.CalRF[2] = 1;
            w.CalS1F = 2; w.CalS2F = 1; w.CalS3F = 1; w.CalS4F = 0;
            Assert.Equal(0, Ui.Calculate(frm));
            return frm;
        }

        [Fact]
        public void FramePlacementMovesTheFrameAndTheJobNameWithIt()
        {
            using (MainFrm frm = Calculated())
            {
                CWEnk_Inf w = frm.WEnk_Inf;
                Assert.True(Ui.Get<ToolStripMenuItem>(frm, "作図枠配置ToolStripMenuItem").Enabled && Ui.Get<ToolStripMenuItem>(frm, "業務名配置ToolStripMenuItem").Enabled);
                // The frame flag is cleared before each command, so the assertions show that the
                // command turns it back on.
                w.DispFlag[GlobalObjects.FF_DSP_MENU_FRAME] = 0;

                Ui.Click(frm, "業務名配置ToolStripMenuItem_Click");          // 業務名の左上
                // The job name's top-left corner goes to (2, 14). When the frame moves by (+3,
                // −1), the name follows to (5, 13).
                Ui.ClickAt(frm, 2, 14);
                Assert.Equal(1, w.DrawBikouSw);
                Assert.Equal(1, w.DispFlag[GlobalObjects.FF_DSP_MENU_FRAME]);

                w.DispFlag[GlobalObjects.FF_DSP_MENU_FRAME] = 0;
                Ui.Click(frm, "作図枠配置ToolStripMenuItem_Click");          // 枠中心
                Assert.Equal(1, w.DispFlag[GlobalObjects.FF_DSP_MENU_FRAME]);
                double zx = w.ZumenX, zy = w.ZumenY;
                Ui.ClickAt(frm, zx + 3, zy - 1);
                Assert.Equal(zx + 3, w.ZumenX, 6);
                Assert.Equal(zy - 1, w.ZumenY, 6);
                Assert.Equal(5, w.DrawBikouXY.x, 6);                         // 同時移動
                Assert.Equal(13, w.DrawBikouXY.y, 6);

                Ui.Click(frm, "業務名配置ToolStripMenuItem_Click");
                // A point 1000 units right of the frame centre lies outside the frame, and the
                // click there turns the job name off with −1.
                Ui.ClickAt(frm, w.ZumenX + 1000, w.ZumenY);                  // 枠外：消去
                Assert.Equal(-1, w.DrawBikouSw);
            }
        }

        [Fact]
        public void ExtraSlipCircleIsDrawnForTheClickedCentre()
        {
            using (MainFrm frm = Calculated())
            {
                // The flag is cleared first, so the command can be seen turning it back on.
                frm.WEnk_Inf.DispFlag[GlobalObjects.FF_DSP_MENU_ANALY] = 0;
                Ui.Click(frm, "すべり円追加記入ToolStripMenuItem_Click");
                Assert.Equal(1, frm.WEnk_Inf.DispFlag[GlobalObjects.FF_DSP_MENU_ANALY]);      // 円弧等の表示
                // A click near the centre (8, 20) selects it and sets that centre's draw switch.
                Ui.ClickAt(frm, 8.1, 19.8);                                                     // 円弧中心 (8,20)
                CCalValue value = frm.DigitalMap.GetValue(frm.DigitalMap.SelValue(8, 20));
                Assert.Equal(1, value.GetDrawCSw());

                // The arc (GDI Arc through the gdi32 stand-in) runs below the centre between the
                // ends of the slip surface: most points of the circle there are drawn.
                double x0 = Math.Min(value.GetSGXY().x, value.GetEGXY().x), x1 = Math.Max(value.GetSGXY().x, value.GetEGXY().x), r = value.GetRR();
                using (var bmp = new System.Drawing.Bitmap(frm.pictureBox1.Width, frm.pictureBox1.Height))
                {
                    frm.pictureBox1.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    // Samples 19 x values evenly between the slip ends, leaving out the ends. For
                    // each, the lower point of the circle, 20 − √(r² − (x − 8)²), is converted to
                    // pixels and shifted by the scroll position. It counts when any of the three
                    // pixels at dy −1, 0, 1 is lime, which allows one pixel of rounding.
                    int[] drawn = Enumerable.Range(1, 19).Select(i => x0 + (x1 - x0) * i / 20).Select(x =>
                    {
                        frm.Gamen.disp_xy(x, 20 - Math.Sqrt(r * r - (x - 8) * (x - 8)), out int sx, out int sy);
                        sx -= frm.hScrollBar1.Value; sy -= frm.vScrollBar1.Value;
                        return Enumerable.Range(-1, 3).Any(d => bmp.GetPixel(sx, sy + d).ToArgb() == System.Drawing.Color.Lime.ToArgb()) ? 1 : 0;
                    }).ToArray();
                    // At least 15 of the 19 samples must be drawn; the failure message shows the
                    // 0/1 pattern.
                    Assert.True(drawn.Sum() >= 15, string.Join("", drawn));
                }
            }
        }

        [Fact]
        public void SafetyFactorOfACentreIsPlacedWhereClickedAfterTheCalculation()
        {
            using (MainFrm frm = Calculated())
            {
                CWEnk_Inf w = frm.WEnk_Inf;
                // Both flags are cleared, and the command must set the placement display flag
                // again.
                w.DispFlag[GlobalObjects.FF_DSP_MENU_ANALY] = w.DispFlag[GlobalObjects.FF_DSP_MENU_ANALY_SET] = 0;
                Ui.Click(frm, "安全率配置ToolStripMenuItem_Click");
                Assert.Equal(1, w.DispFlag[GlobalObjects.FF_DSP_MENU_ANALY_SET]);     // 安全率の表示
                // The first click picks the centre (10, 14) and the second places its safety
                // factor at (4, 16). The right click then returns to picking a centre, which is
                // mode 505.
                Ui.ClickAt(frm, 10.2, 13.9);                                            // 円弧中心 (10,14)
                CCalValue value = frm.DigitalMap.GetValue(frm.DigitalMap.SelValue(10, 14));
                Ui.ClickAt(frm, 4, 16);                                                 // 配置位置

                Assert.Equal(1, value.GetDrawFSw());
                Assert.Equal(4, value.GetDrawFXY().x, 6);
                Assert.Equal(16, value.GetDrawFXY().y, 6);
                Ui.ClickAt(frm, 0, 0, MouseButtons.Right);
                Assert.Equal(505, frm.Disp_Sw[0]);                                      // 次の中心を選ぶ
            }
        }
    }
}
