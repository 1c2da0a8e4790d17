/*
 * Draws the lines, survey points and block labels of the drawing onto a supplied Graphics. Every
 * method converts model coordinates to display pixels with Gamen.disp_xy, subtracts the scroll
 * offset (cntx, cnty) to get panel-local positions, and skips anything outside the picpanel-sized
 * view. disp_line2 takes line rows from LineDlg.dgvLine and their endpoints from Sokuten.
 * disp_point1 draws points from Sokuten, and disp_point2 draws them from the XYDlg.dgvSokuten
 * grid. disp_block labels blocks from Block. Selection state lives in Sels_Lno, Sels_Pno and
 * Sel_Bno, and selected items are drawn in yellow.
 */
#pragma warning disable 1591

using System;

namespace WENKSI
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the line grid in three passes so that layering comes from drawing order.
        /// Unselected Flag 1 rows are drawn first in white. Other unselected rows come next, styled
        /// by flag. Selected rows come last in yellow on top of everything else. The same row
        /// filtering and view culling is repeated in each pass.
        /// </summary>
        private void disp_line2(System.Drawing.Graphics g, int cntx, int cnty)
        {
            System.Drawing.Pen p;
            int i;
            int j, k;
            int x1, y1, x2, y2;

            short f;
            CSokutenZokusei z1;	//始点属性
            CSokutenZokusei z2;	//終点属性

            // First pass: only unselected rows whose Flag is 1, drawn as solid white lines.
            for (i = 0; i < LineDlg.dgvLine.RowCount; i++)
            {
                // Sels_Lno is indexed by grid row, so it must have at least RowCount entries. A
                // value of 1 marks the row as selected, and that row is left for the third pass.
                if (Sels_Lno[i] == 1)
                {
                    continue;
                }

                // The DataGridView's blank new-row placeholder holds no line data.
                if (LineDlg.dgvLine.Rows[i].IsNewRow)
                {
                    continue;
                }

                // If any of the three cells is empty the row is skipped instead of being
                // converted.
                if (LineDlg.dgvLine.Rows[i].Cells["Flag"].Value == null ||
                    LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value == null ||
                    LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value == null)
                {
                    continue;
                }

                f = (short)GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["Flag"].Value);
                if (f == 1)
                {
                    j = GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value);
                    k = GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value);
                    // The start and end numbers index into Sokuten. A point with a negative pen
                    // number is treated as hidden, so a line is drawn only when both endpoints
                    // have non-negative pen numbers.
                    z1 = Sokuten.GetZokusei(j);
                    z2 = Sokuten.GetZokusei(k);
                    if (z1.GetPenNo() >= 0 && z2.GetPenNo() >= 0)
                    {
                        // disp_xy yields whole display pixels for the current view. Subtracting
                        // cntx and cnty later turns them into coordinates on the panel surface.
                        Gamen.disp_xy(z1.GetPoint().x, z1.GetPoint().y, out x1, out y1);
                        Gamen.disp_xy(z2.GetPoint().x, z2.GetPoint().y, out x2, out y2);

                        // Each of the four tests is an OR over the two endpoints. A line is
                        // dropped only when both endpoints lie beyond the same edge of the view.
                        // For example, with cntx 0, x1 -50 and x2 -10 fail the first test, but x1
                        // -50 and x2 30 pass it.
                        if (x1 >= cntx || x2 >= cntx)
                        {
                            if (y1 >= cnty || y2 >= cnty)
                            {
                                if ((x1 <= cntx + picpanel.Width) || (x2 <= cntx + picpanel.Width))
                                {
                                    if ((y1 <= cnty + picpanel.Height) || (y2 <= cnty + picpanel.Height))
                                    {
                                        g.DrawLine(System.Drawing.Pens.White, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Second pass: unselected rows whose Flag is not 1. Flags 2 to 7 each get their own
            // style, and any other flag value draws nothing.
            for (i = 0; i < LineDlg.dgvLine.RowCount; i++)
            {
                if (Sels_Lno[i] == 1)
                {
                    continue;
                }

                if (LineDlg.dgvLine.Rows[i].IsNewRow)
                {
                    continue;
                }

                if (LineDlg.dgvLine.Rows[i].Cells["Flag"].Value == null ||
                    LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value == null ||
                    LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value == null)
                {
                    continue;
                }

                f = (short)GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["Flag"].Value);
                if (f != 1)
                {
                    j = GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value);
                    k = GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value);
                    z1 = Sokuten.GetZokusei(j);
                    z2 = Sokuten.GetZokusei(k);
                    if (z1.GetPenNo() >= 0 && z2.GetPenNo() >= 0)
                    {
                        Gamen.disp_xy(z1.GetPoint().x, z1.GetPoint().y, out x1, out y1);
                        Gamen.disp_xy(z2.GetPoint().x, z2.GetPoint().y, out x2, out y2);

                        if (x1 >= cntx || x2 >= cntx)
                        {
                            if (y1 >= cnty || y2 >= cnty)
                            {
                                if ((x1 <= cntx + picpanel.Width) || (x2 <= cntx + picpanel.Width))
                                {
                                    if ((y1 <= cnty + picpanel.Height) || (y2 <= cnty + picpanel.Height))
                                    {
                                        // Flag 2 is a red line dashed 3 units on and 3 off.
                                        if (f == 2)
                                        {
                                            // A pen built here is not a stock pen, so it is
                                            // disposed once its one line is drawn.
                                            p = new System.Drawing.Pen(System.Drawing.Color.Red);
                                            p.DashPattern = new float[]{
                                        3F,
                                        3F
                                    };

                                            g.DrawLine(p, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);

                                            p.Dispose();
                                        }
                                        else if (f == 3 || f == 4)
                                        {
                                            if (f == 3)
                                            {
                                                p = new System.Drawing.Pen(System.Drawing.Color.Lime);
                                            }
                                            else
                                            {
                                                p = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                                            }
                                            p.DashPattern = new float[]{
                                        3F,
                                        3F
                                    };

                                            // x and y are integers, so a difference under 1.0
                                            // means both endpoints fall on the same pixel. In that
                                            // case a horizontal line is drawn across the whole
                                            // panel width at that height. For example, y1 = y2 =
                                            // 80 with cnty 30 draws from (0, 50) to
                                            // (picpanel.Width, 50).
                                            if (Math.Abs(x1 - x2) < 1.0 && Math.Abs(y1 - y2) < 1.0)
                                            {
                                                g.DrawLine(p, 0, y1 - cnty, picpanel.Width, y1 - cnty);
                                            }
                                            else
                                            {
                                                g.DrawLine(p, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                            }

                                            p.Dispose();
                                        }
                                        else if (f == 5 || f == 6)
                                        {
                                            // Flags 5 and 6 draw only a circle at the start point.
                                            // The end point matters only for culling.
                                            if (f == 5)
                                            {
                                                p = new System.Drawing.Pen(System.Drawing.Color.Lime);
                                            }
                                            else
                                            {
                                                p = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                                            }
                                            // Shifting the top-left corner by 5 centres the
                                            // 10-by-10 ellipse on the point.
                                            g.DrawEllipse(p, x1 - cntx - 5, y1 - cnty - 5, 10, 10);

                                            p.Dispose();
                                        }
                                        else if (f == 7)
                                        {
                                            // Flag 7 uses a stock pen, so nothing is disposed
                                            // here.
                                            g.DrawLine(System.Drawing.Pens.DodgerBlue, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Third pass: only rows with a non-zero Sels_Lno. Every flag is drawn in yellow with
            // the same geometry as the earlier passes, so the highlight covers the normal
            // rendering.
            for (i = 0; i < LineDlg.dgvLine.RowCount; i++)
            {
                if (Sels_Lno[i] == 0)
                {
                    continue;
                }

                if (LineDlg.dgvLine.Rows[i].IsNewRow)
                {
                    continue;
                }

                if (LineDlg.dgvLine.Rows[i].Cells["Flag"].Value == null ||
                    LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value == null ||
                    LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value == null)
                {
                    continue;
                }

                // The flag is read without an outer test because every flag value is handled in
                // the branch below.
                f = (short)GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["Flag"].Value);

                j = GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value);
                k = GlobalObjects.conv_stoi(LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value);
                z1 = Sokuten.GetZokusei(j);
                z2 = Sokuten.GetZokusei(k);
                if (z1.GetPenNo() >= 0 && z2.GetPenNo() >= 0)
                {
                    Gamen.disp_xy(z1.GetPoint().x, z1.GetPoint().y, out x1, out y1);
                    Gamen.disp_xy(z2.GetPoint().x, z2.GetPoint().y, out x2, out y2);

                    if (x1 >= cntx || x2 >= cntx)
                    {
                        if (y1 >= cnty || y2 >= cnty)
                        {
                            if ((x1 <= cntx + picpanel.Width) || (x2 <= cntx + picpanel.Width))
                            {
                                if ((y1 <= cnty + picpanel.Height) || (y2 <= cnty + picpanel.Height))
                                {
                                    // Flags 1, 2 and 7 become plain yellow lines, and flag values
                                    // outside 1 to 7 draw nothing.
                                    if (f == 1)
                                    {
                                        g.DrawLine(System.Drawing.Pens.Yellow, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                    }
                                    else if (f == 2)
                                    {
                                        g.DrawLine(System.Drawing.Pens.Yellow, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                    }
                                    else if (f == 3 || f == 4)
                                    {
                                        if (Math.Abs(x1 - x2) < 1.0 && Math.Abs(y1 - y2) < 1.0)
                                        {
                                            g.DrawLine(System.Drawing.Pens.Yellow, 0, y1 - cnty, picpanel.Width, y1 - cnty);
                                        }
                                        else
                                        {
                                            g.DrawLine(System.Drawing.Pens.Yellow, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                        }
                                    }
                                    else if (f == 5 || f == 6)
                                    {
                                        g.DrawEllipse(System.Drawing.Pens.Yellow, x1 - cntx - 5, y1 - cnty - 5, 10, 10);
                                    }
                                    else if (f == 7)
                                    {
                                        g.DrawLine(System.Drawing.Pens.Yellow, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                                    }

                                }
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Draws every Sokuten point with a non-negative pen number as a small filled square. When
        /// DispFlag[2] is non-zero, its pen number is written above it. Selected points use yellow
        /// and others magenta.
        /// </summary>
        private void disp_point1(System.Drawing.Graphics g, int cntx, int cnty)
        {
            // Passing int.MaxValue as the layout width to MeasureString keeps the label on one
            // unwrapped line.
            int Rets = int.MaxValue;	//NOLINT 文字列長さ

            System.Drawing.SolidBrush br;
            System.Drawing.Font f = default(System.Drawing.Font);
            string point_no;
            System.Drawing.SizeF strSize;
            int i, x, y;
            float Fsize;
            CSokutenZokusei z;
            CPointD p;
            double scale = Gamen.GetScale();

            // The label height in pixels is MojiSize[7] / 1000 × ZumenScale × the current view
            // scale. For example, 2500, 2 and 3 give 2.5 × 2 × 3 = 15 px. Any result below 1 px
            // falls back to 12 px.
            Fsize = (float)(WEnk_Inf.MojiSize[7] / 1000d * WEnk_Inf.ZumenScale * scale);

            if (Fsize < 1)
            {
                Fsize = 12;
            }
            // One font serves the whole loop and is disposed after it.
            f = new System.Drawing.Font("ＭＳ ゴシック", Fsize, System.Drawing.GraphicsUnit.Pixel);


            for (i = 0; i < Sokuten.GetCount(); i++)
            {

                z = Sokuten.GetZokusei(i);
                if (z.GetPenNo() >= 0)
                {
                    p = z.GetPoint();
                    Gamen.disp_xy(p.x, p.y, out x, out y);

                    // A point must lie within the view bounds, edges included. Unlike lines, no
                    // partial overlap is allowed.
                    if (x >= cntx && x <= cntx + picpanel.Width && y >= cnty && y <= cnty + picpanel.Height)
                    {
                        // Sels_Pno is indexed by the point index i, so it needs at least
                        // GetCount() entries.
                        if (Sels_Pno[i] == 1)
                        {
                            br = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                        }
                        else
                        {
                            br = new System.Drawing.SolidBrush(System.Drawing.Color.Magenta);
                        }

                        // The 5-by-5 square runs from x-2 to x+2 and from y-2 to y+2, centred on
                        // the point.
                        g.FillRectangle(br, new System.Drawing.Rectangle(x - cntx - 2, y - cnty - 2, 5, 5));

                        if (WEnk_Inf.DispFlag[2] != 0)
                        {
                            // The label is the point's pen number, not its position in the list.
                            point_no = z.GetPenNo().ToString();
                            strSize = g.MeasureString(point_no, f, Rets, System.Drawing.StringFormat.GenericTypographic);
                            // The text is centred horizontally on the point. Its bottom edge sits
                            // at y-2, which is the top of the square, so the label rests just
                            // above the marker.
                            g.DrawString(point_no, f, br, x - cntx - (strSize.Width * 0.5f), y - cnty - 2 - strSize.Height, System.Drawing.StringFormat.GenericTypographic);
                        }

                        // Each brush serves one square and its label, then is disposed.
                        br.Dispose();
                    }
                }
            }

            f.Dispose();

        }
        /// <summary>
        /// Draws points the same way as disp_point1, but takes coordinates from the rows of
        /// XYDlg.dgvSokuten. Sels_Pno is therefore indexed by grid row here.
        /// </summary>
        private void disp_point2(System.Drawing.Graphics g, int cntx, int cnty)
        {
            int Rets = int.MaxValue;	//NOLINT 文字列長さ

            System.Drawing.SolidBrush br;
            System.Drawing.Font f = default(System.Drawing.Font);
            string point_no;
            System.Drawing.SizeF strSize;
            int i, x, y;
            float Fsize;
            double xx, yy;
            double scale = Gamen.GetScale();

            Fsize = (float)(WEnk_Inf.MojiSize[7] / 1000d * WEnk_Inf.ZumenScale * scale);

            if (Fsize < 1)
            {
                Fsize = 12;
            }
            f = new System.Drawing.Font("ＭＳ ゴシック", Fsize, System.Drawing.GraphicsUnit.Pixel);


            for (i = 0; i < XYDlg.dgvSokuten.RowCount; i++)
            {

                if (XYDlg.dgvSokuten.Rows[i].IsNewRow)
                {
                    continue;
                }

                // Rows with an empty X or Y cell are skipped. The rest are converted with
                // conv_stod before mapping to the display.
                if (XYDlg.dgvSokuten.Rows[i].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[i].Cells["PointY"].Value == null)
                {
                    continue;
                }

                xx = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[i].Cells["PointX"].Value);
                yy = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[i].Cells["PointY"].Value);
                Gamen.disp_xy(xx, yy, out x, out y);

                if (x >= cntx && x <= cntx + picpanel.Width && y >= cnty && y <= cnty + picpanel.Height)
                {
                    if (Sels_Pno[i] == 1)
                    {
                        br = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                    }
                    else
                    {
                        br = new System.Drawing.SolidBrush(System.Drawing.Color.Magenta);
                    }

                    g.FillRectangle(br, new System.Drawing.Rectangle(x - cntx - 2, y - cnty - 2, 5, 5));

                    if (WEnk_Inf.DispFlag[2] != 0)
                    {
                        // Here the label is the grid row index, not a pen number.
                        point_no = i.ToString();
                        strSize = g.MeasureString(point_no, f, Rets, System.Drawing.StringFormat.GenericTypographic);
                        g.DrawString(point_no, f, br, x - cntx - (strSize.Width * 0.5f), y - cnty - 2 - strSize.Height, System.Drawing.StringFormat.GenericTypographic);
                    }

                    br.Dispose();
                }
            }

            f.Dispose();

        }

        /// <summary>
        /// Marks each block that has a non-negative pen number with a small X. Above it goes a
        /// label built from the block's water, soil and sand settings. Nothing is drawn unless
        /// DispFlag[7] is non-zero.
        /// </summary>
        private void disp_block(System.Drawing.Graphics g, int cntx, int cnty)	//NOLINT(readability/fn_size)
        {
            int Rets = int.MaxValue; //NOLINT 文字列長さ
            System.Drawing.SolidBrush br = default(System.Drawing.SolidBrush);
            System.Drawing.Pen p;
            System.Drawing.Font f = default(System.Drawing.Font);
            string Title;
            System.Drawing.SizeF strSize;

            if (WEnk_Inf.DispFlag[7] == 0)
            {
                // Returning here, before the font is created, means there is nothing to dispose on
                // this path.
                return;
            }


            // Block labels use a fixed 12 px font that does not follow the view scale.
            f = new System.Drawing.Font("ＭＳ ゴシック", 12.0F, System.Drawing.GraphicsUnit.Pixel);

            {
                CBlockZokusei bz;
                int i;

                for (i = 0; i < Block.GetCount(); i++)
                {
                    bz = Block.GetZokusei(i);
                    if (bz.GetPenNo() >= 0)
                    {
                        int x;
                        int y;
                        Gamen.disp_xy(bz.GetPoint().x, bz.GetPoint().y, out x, out y);
                        if (x >= cntx && x <= cntx + picpanel.Width && y >= cnty && y <= cnty + picpanel.Height)
                        {
                            // Sel_Bno holds one selected block index, and that block is drawn in
                            // yellow. All others are drawn in aqua.
                            if (i == Sel_Bno)
                            {
                                p = new System.Drawing.Pen(System.Drawing.Color.Yellow);
                                br = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                            }
                            else
                            {
                                p = new System.Drawing.Pen(System.Drawing.Color.Aqua);
                                br = new System.Drawing.SolidBrush(System.Drawing.Color.Aqua);
                            }
                            // The two diagonals from -2 to +2 form a 5-by-5 X centred on the block
                            // point.
                            g.DrawLine(p, x - cntx - 2, y - cnty - 2, x - cntx + 2, y - cnty + 2);
                            g.DrawLine(p, x - cntx - 2, y - cnty + 2, x - cntx + 2, y - cnty - 2);
                            // The label text is chosen by GetWaterSw: 1 or 2 gives a water label,
                            // 3 gives a structure label, and anything else gives a soil or crack
                            // label.
                            if (bz.GetWaterSw() == 1 || bz.GetWaterSw() == 2)
                            {
                                // When KidouSw is 1, water blocks get only the short water label.
                                // Otherwise a suffix tells WaterSw 1 from WaterSw 2.
                                if (WEnk_Inf.KidouSw == 1)
                                {
                                    Title = string.Format("[{0}]水", bz.GetPenNo());
                                }
                                else
                                {
                                    if (bz.GetWaterSw() == 1)
                                    {
                                        Title = string.Format("[{0}]水－水圧", bz.GetPenNo());
                                    }
                                    else
                                    {
                                        Title = string.Format("[{0}]水－重量", bz.GetPenNo());
                                    }
                                }
                            }
                            else if (bz.GetWaterSw() == 3)
                            {
                                Title = string.Format("[{0}]構造物", bz.GetPenNo());
                            }
                            else
                            {
                                // WaterSw 0 gives the soil label. Any other value not handled
                                // above, such as 4 or a negative number, gives the crack label.
                                if (bz.GetWaterSw() == 0)
                                {
                                    Title = string.Format("[{0}]土", bz.GetPenNo());
                                }
                                else
                                {
                                    Title = string.Format("[{0}]ｸﾗｯｸ", bz.GetPenNo());
                                }

                                // When PAnzenSw is non-zero, a soil-type suffix is appended from
                                // GetTutiSw. Values 2, 3 and 4 each have their own text, and every
                                // other value, 0 and 1 included, takes the last suffix.
                                if (WEnk_Inf.PAnzenSw != 0)
                                {
                                    if (bz.GetTutiSw() == 2)
                                    {
                                        Title += "－粘土";
                                    }
                                    else if (bz.GetTutiSw() == 3)
                                    {
                                        Title += "－砂";
                                    }
                                    else if (bz.GetTutiSw() == 4)
                                    {
                                        Title += "－ﾏｳﾝﾄﾞ";
                                    }
                                    else
                                    {
                                        Title += "－海底上";
                                    }
                                }

                                // This suffix can follow the soil-type suffix. It applies only to
                                // soil blocks (WaterSw 0) when CalFlag is 0.
                                if (WEnk_Inf.CalFlag == 0 && bz.GetWaterSw() == 0 && bz.GetSunaSw() != 0)
                                {
                                    //砂杭指定あり
                                    Title += "(砂杭)";
                                }

                            }
                            // The label is centred over the marker with its bottom 2 px above the
                            // point, the same way as point labels.
                            strSize = g.MeasureString(Title, f, Rets, System.Drawing.StringFormat.GenericTypographic);
                            g.DrawString(Title, f, br, x - cntx - (strSize.Width * 0.5f), y - cnty - 2 - strSize.Height, System.Drawing.StringFormat.GenericTypographic);

                            // The pen and brush are created for each block and released here. br
                            // is always assigned in the selection branch before this point.
                            p.Dispose();
                            br.Dispose();
                        }
                    }
                }
            }
            // The shared label font is released once all blocks are drawn.
            f.Dispose();

        }
    }
}
#pragma warning restore 1591
