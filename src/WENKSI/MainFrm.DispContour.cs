/*
 * Paints the main form's map layers onto a Graphics whose drawing area is offset by cntx and cnty:
 * a color-graded field from DigitalMap values, filled block polygons, contour lines with height
 * labels, a labelled grid and the calculation-area grid. Every routine turns world coordinates
 * into canvas pixels with Gamen.disp_xy and then subtracts cntx and cnty to get picpanel
 * coordinates. Anything whose points lie wholly beyond one edge of picpanel is skipped. Except
 * disp_height, each routine first checks its own WEnk_Inf switches and returns without drawing
 * when they are off. ColorContour writes single pixels through a raw device context taken from the
 * Graphics and released at its end; the others use ordinary Graphics calls, and disp_contour hands
 * labelled segments to disp_height after all lines are drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : Form
	{
		#region ColorContour
		// Draw color contour
		private void ColorContour(Graphics grp, int cntx, int cnty)
        {
            // Colors each screen pixel covered by the DigitalMap grid from the node values
            // (GetFF). When a grid cell spans at most one pixel, one node per block of cells is
            // plotted. When a cell spans several pixels, values are interpolated across the cell.
            // A pixel is painted at most once, tracked in flgxy.
            int i, j, m, n, k;
            int xxcnt, yycnt, ix, iy;
            int x, y, m2, j2, sw, ns, endflg;
            bool[,] flgxy;
            double zz, zz1 = 0.0, zz2 = 0.0;
            int kanji, xbcnt, ybcnt;
            double[] clrh = new double[5];
            Color rs;
            double xpmx, ypmx;
            double scale = Gamen.GetScale();
            int[] idx = new int[8];
            CPointD[] xy = new CPointD[4];
            Point[] p = new Point[4];
            CPointD cXY, wkpt;
            double[] clrf = new double[4];

            // These returns come before GetHdc, so no device context is left held when nothing is
            // drawn.
            if (WEnk_Inf.CalSw == 0) return;
            if (WEnk_Inf.CalFlag == 5) return;
            if (DigitalMap.GetCount() <= 0) return;
            if (WEnk_Inf.ColorMap != 1) return;

            // While this handle is held, drawing must go through GDI.SetPixelV on Hdc rather than
            // through grp; ReleaseHdc at the end gives the Graphics back.
            IntPtr Hdc = grp.GetHdc();

            zz1 = ContPara.ClrR1;
            zz2 = ContPara.ClrR2;
            // When both configured limits are below 1e-3 the range falls back to the map's own
            // minimum and maximum values.
            if (zz1 < 1e-03 && zz2 < 1e-03)
            {
                zz1 = DigitalMap.GetMin1F();
                zz2 = DigitalMap.GetMax1F();
            }

            // Five evenly spaced thresholds for RtnKDHClr: zz1 = 0 and zz2 = 8 give 0, 2, 4, 6, 8.
            for (j = 0; j < 5; j++)
            {
                clrh[j] = zz1 + ((zz2 - zz1) / 4) * j;
            }

            // Grid spacing in world units, with 1 used when it is zero or negative.
            xpmx = WEnk_Inf.CalAreaXF[2];
            if (xpmx < 1e-05) xpmx = 1;
            ypmx = WEnk_Inf.CalAreaYF[2];
            if (ypmx < 1e-05) ypmx = 1;
            // xbcnt is pixels per grid cell and ix is grid cells per pixel, and each is at least
            // 1. With scale 3 and xpmx 2, xbcnt = 6 and ix = 1. With scale 0.25 and xpmx 2, xbcnt
            // = 1 and ix = (int)(1/0.5) = 2.
            if (scale * xpmx > 1) xbcnt = (int)Math.Ceiling(scale * xpmx);
            else xbcnt = 1;
            ix = (int)(1.0 / (xpmx * scale));
            if (ix < 1) ix = 1;

            if (scale * ypmx > 1) ybcnt = (int)Math.Ceiling(scale * ypmx);
            else ybcnt = 1;
            iy = (int)(1.0 / (ypmx * scale));
            if (iy < 1) iy = 1;

            // Sized Width+1 by Height+1 because the bounds checks below accept x == Width and y ==
            // Height.
            flgxy = new bool[picpanel.Width + 1, picpanel.Height + 1];
            for (j = 0; j < picpanel.Width + 1; j++)
            {
                for (k = 0; k < picpanel.Height + 1; k++) flgxy[j, k] = false;
            }

            xxcnt = DigitalMap.GetxxCount();
            yycnt = DigitalMap.GetyyCount();

            // Sparse case: the grid is stepped in blocks of iy rows by ix columns. The first node
            // found in a block, scanning row by row, stands for the whole block as one pixel.
            // Blocks with no node (GetLSsw negative) draw nothing.
            if (xbcnt == 1 && ybcnt == 1)
            {
                for (i = 0; i < yycnt; i += iy)
                {
                    for (j = 0; j < xxcnt; j += ix)
                    {
                        m = -1;
                        for (m2 = i; m2 < i + iy; m2++)
                        {
                            if (m2 >= yycnt) break;
                            for (j2 = j; j2 < j + ix; j2++)
                            {
                                if (j2 >= xxcnt) break;
                                if (DigitalMap.GetLSsw(m2, j2) >= 0)
                                {
                                    m = DigitalMap.GetLSsw(m2, j2);
                                    break;
                                }
                            }
                            if (m >= 0) break;
                        }
                        if (m >= 0)
                        {
                            Gamen.disp_xy(DigitalMap.GetValue(m).GetCXY().x, DigitalMap.GetValue(m).GetCXY().y, out x, out y);
                            x -= cntx;
                            y -= cnty;
                            if (x >= 0 && y >= 0 && x <= picpanel.Width && y <= picpanel.Height && !flgxy[x, y])
                            {
                                zz = DigitalMap.GetValue(m).GetFF();
                                rs = RtnKDHClr(zz, clrh, 0);
                                GDI.SetPixelV(Hdc, x, y, GDI.RGB(rs.R, rs.G, rs.B));
                                flgxy[x, y] = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Dense case: each cell is split into xbcnt by ybcnt sub-steps of xstep by ystep
                // world units. ff holds the values down the cell's left edge (column 0) and right
                // edge (column 1) at each sub-row.
                double xstep = xpmx / xbcnt;
                double ystep = ypmx / ybcnt;
                double[,] ff = new double[ybcnt + 2, 2];

                // The main loop stops before the last node (row yycnt-1, column xxcnt-1), and
                // cells only paint up to, not including, their far edges. This node is therefore
                // plotted here, when the four nodes around it exist.
                idx[0] = DigitalMap.GetLSsw(yycnt - 2, xxcnt - 2);
                idx[1] = DigitalMap.GetLSsw(yycnt - 1, xxcnt - 2);
                idx[2] = DigitalMap.GetLSsw(yycnt - 2, xxcnt - 1);
                idx[3] = DigitalMap.GetLSsw(yycnt - 1, xxcnt - 1);
                if (idx[0] >= 0 && idx[1] >= 0 && idx[2] >= 0 && idx[3] >= 0)
                {
                    Gamen.disp_xy(DigitalMap.GetValue(idx[3]).GetCXY().x, DigitalMap.GetValue(idx[3]).GetCXY().y, out x, out y);
                    x -= cntx;
                    y -= cnty;
                    if (x >= 0 && y >= 0 && x <= picpanel.Width && y <= picpanel.Height)
                    {
                        if (!flgxy[x, y])
                        {
                            zz = DigitalMap.GetValue(idx[3]).GetFF();
                            rs = RtnKDHClr(zz, clrh, 0);
                            GDI.SetPixelV(Hdc, x, y, GDI.RGB(rs.R, rs.G, rs.B));
                            flgxy[x, y] = true;
                        }
                    }
                }

                // j walks grid rows and i walks columns. idx[0..3] are the cell's nodes at (j,i),
                // (j+1,i), (j,i+1) and (j+1,i+1). sw means ff column 0 was carried from the
                // previous cell, and ns means p[] holds the previous cell's corners. All of these
                // are reset at the start of each row.
                for (j = 0; j < yycnt; j++)
                {
                    sw = 0;
                    ns = 0;
                    idx[0] = -1;
                    idx[1] = -1;
                    for (i = 0; i < xxcnt; i++)
                    {
                        if (j == yycnt - 1 && i == xxcnt - 1) break;
                        endflg = 0;
                        kanji = 0;
                        idx[2] = -1;
                        idx[3] = -1;
                        // Counts the cell's existing corners in kanji. A corner already in idx,
                        // carried from the previous cell's right side, is not looked up again.
                        for (k = 0; k < 4; k++)
                        {
                            // On the last row there is no row j+1, and on the last column there is
                            // no column i+1, so those corners are marked absent without a lookup.
                            if (j == yycnt - 1)
                            {
                                if (k == 1 || k == 3)
                                {
                                    idx[k] = -1;
                                    continue;
                                }
                            }
                            else if (i == xxcnt - 1)
                            {
                                if (k == 2 || k == 3)
                                {
                                    idx[k] = -1;
                                    continue;
                                }
                            }

                            if (idx[k] < 0)
                            {
                                if (k == 0) idx[k] = DigitalMap.GetLSsw(j, i);
                                else if (k == 1) idx[k] = DigitalMap.GetLSsw(j + 1, i);
                                else if (k == 2) idx[k] = DigitalMap.GetLSsw(j, i + 1);
                                else idx[k] = DigitalMap.GetLSsw(j + 1, i + 1);
                                if (idx[k] >= 0) clrf[k] = DigitalMap.GetValue(idx[k]).GetFF();
                            }
                            // On the last row or column, any missing corner that was looked up
                            // ends the cell.
                            if (j == yycnt - 1 || i == xxcnt - 1)
                            {
                                if (idx[k] < 0)
                                {
                                    endflg = 1;
                                    break;
                                }
                            }
                            if (idx[k] >= 0) kanji++;
                            // The cell is dropped if corner 0 is missing, or if fewer than two of
                            // corners 0 to 2 exist.
                            if (k == 0 && kanji == 0)
                            {
                                endflg = 1;
                                break;
                            }
                            if (k == 2 && kanji <= 1)
                            {
                                endflg = 1;
                                break;
                            }
                        }

                        // A dropped cell clears the carried left-side state so the next cell looks
                        // its nodes up afresh.
                        if (endflg == 1 || kanji <= 1)
                        {
                            idx[0] = -1;
                            idx[1] = -1;
                            sw = 0;
                            ns = 0;
                        }
                        else
                        {
                            // World corners of the cell are built from node 0 and the spacing.
                            // xy[3] and xy[2] have the same positions as the next cell's xy[0] and
                            // xy[1].
                            cXY = DigitalMap.GetValue(idx[0]).GetCXY();
                            xy[0] = cXY;
                            xy[1] = new CPointD(xy[0].x, xy[0].y + ypmx);
                            xy[2] = new CPointD(xy[0].x + xpmx, xy[0].y + ypmx);
                            xy[3] = new CPointD(xy[0].x + xpmx, xy[0].y);

                            // After the first cell of a run, the previous cell's right-hand screen
                            // corners become this cell's left-hand corners, saving two
                            // projections.
                            if (ns == 0) { for (k = 0; k < 4; k++) { Gamen.disp_xy(xy[k].x, xy[k].y, out x, out y); p[k].X = x - cntx; p[k].Y = y - cnty; } }
                            else
                            {
                                p[0] = p[3];
                                p[1] = p[2];
                                for (k = 2; k < 4; k++) { Gamen.disp_xy(xy[k].x, xy[k].y, out x, out y); p[k].X = x - cntx; p[k].Y = y - cnty; }
                            }
                            ns = 1;
                            // The cell is skipped when its projected corners lie wholly outside
                            // the panel. Its right-hand state is also not carried forward.
                            if (p[2].X < 0 || p[0].Y < 0 || p[0].X > picpanel.Width || p[2].Y > picpanel.Height)
                            {
                                idx[0] = -1;
                                idx[1] = -1;
                                sw = 0;
                            }
                            else
                            {
                                // Left-edge values are computed only when they were not carried
                                // over. For example, clrf[0] = 10, clrf[1] = 20 and ybcnt = 4 give
                                // ff[0..4,0] = 10, 12.5, 15, 17.5, 20.
                                if (sw == 0 && idx[0] >= 0 && idx[1] >= 0)
                                {
                                    for (m = 0; m <= ybcnt; m++) ff[m, 0] = clrf[0] + ((clrf[1] - clrf[0]) / ybcnt) * m;
                                }
                                if (idx[2] >= 0 && idx[3] >= 0)
                                {
                                    for (m = 0; m <= ybcnt; m++) ff[m, 1] = clrf[2] + ((clrf[3] - clrf[2]) / ybcnt) * m;
                                }

                                // With all four corners present the cell is filled by bilinear
                                // interpolation, for sub-steps m < ybcnt and n < xbcnt. For
                                // example, ff[m,0] = 10, ff[m,1] = 14 and xbcnt = 2 give 10 at n =
                                // 0 and 12 at n = 1.
                                if (kanji == 4)
                                {
                                    for (m = 0; m < ybcnt; m++)
                                    {
                                        for (n = 0; n < xbcnt; n++)
                                        {
                                            wkpt.x = cXY.x + xstep * n;
                                            wkpt.y = cXY.y + ystep * m;
                                            Gamen.disp_xy(wkpt.x, wkpt.y, out x, out y);
                                            x -= cntx; y -= cnty;
                                            if (x >= 0 && y >= 0 && x <= picpanel.Width && y <= picpanel.Height)
                                            {
                                                if (!flgxy[x, y])
                                                {
                                                    zz = ff[m, 0] + ((ff[m, 1] - ff[m, 0]) / xbcnt) * n;
                                                    rs = RtnKDHClr(zz, clrh, 0);
                                                    GDI.SetPixelV(Hdc, x, y, GDI.RGB(rs.R, rs.G, rs.B));
                                                    flgxy[x, y] = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With only two or three corners there is no interior fill.
                                    // The left edge is drawn when the column of nodes at i-1
                                    // exists, because the cell to the left fills only up to, not
                                    // including, that shared edge.
                                    if (i >= 1 && idx[0] >= 0 && idx[1] >= 0)
                                    {
                                        idx[4] = DigitalMap.GetLSsw(j, i - 1);
                                        idx[5] = DigitalMap.GetLSsw(j + 1, i - 1);
                                        if (idx[4] >= 0 && idx[5] >= 0)
                                        {
                                            for (m = 0; m < ybcnt; m++)
                                            {
                                                wkpt.x = cXY.x;
                                                wkpt.y = cXY.y + ystep * m;
                                                Gamen.disp_xy(wkpt.x, wkpt.y, out x, out y);
                                                x -= cntx; y -= cnty;
                                                if (x >= 0 && y >= 0 && x <= picpanel.Width && y <= picpanel.Height)
                                                {
                                                    if (!flgxy[x, y])
                                                    {
                                                        zz = ff[m, 0];
                                                        rs = RtnKDHClr(zz, clrh, 0);
                                                        GDI.SetPixelV(Hdc, x, y, GDI.RGB(rs.R, rs.G, rs.B));
                                                        flgxy[x, y] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Likewise, the bottom edge is drawn when the nodes of row j-1
                                    // exist, interpolated between clrf[0] and clrf[2].
                                    if (j >= 1 && idx[0] >= 0 && idx[2] >= 0)
                                    {
                                        idx[6] = DigitalMap.GetLSsw(j - 1, i);
                                        idx[7] = DigitalMap.GetLSsw(j - 1, i + 1);
                                        if (idx[6] >= 0 && idx[7] >= 0)
                                        {
                                            for (n = 0; n < xbcnt; n++)
                                            {
                                                wkpt.x = cXY.x + xstep * n;
                                                wkpt.y = cXY.y;
                                                Gamen.disp_xy(wkpt.x, wkpt.y, out x, out y);
                                                x -= cntx; y -= cnty;
                                                if (x >= 0 && y >= 0 && x <= picpanel.Width && y <= picpanel.Height)
                                                {
                                                    if (!flgxy[x, y])
                                                    {
                                                        zz = clrf[0] + ((clrf[2] - clrf[0]) / xbcnt) * n;
                                                        rs = RtnKDHClr(zz, clrh, 0);
                                                        GDI.SetPixelV(Hdc, x, y, GDI.RGB(rs.R, rs.G, rs.B));
                                                        flgxy[x, y] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // The right-hand nodes, their values and their ff column become
                                // the left side of the next cell in the row. sw is set only when
                                // both carried nodes exist.
                                idx[0] = idx[2];
                                idx[1] = idx[3];
                                if (idx[0] >= 0 && idx[1] >= 0)
                                {
                                    sw = 1;
                                    for (m = 0; m <= ybcnt; m++) ff[m, 0] = ff[m, 1];
                                }
                                else sw = 0;
                                if (idx[0] >= 0) clrf[0] = clrf[2];
                                if (idx[1] >= 0) clrf[1] = clrf[3];
                            }
                        }
                    }
                }

                ff = null;
            }

            flgxy = null;
            clrh = null;
            idx = null;
            xy = null;
            p = null;
            clrf = null;

            // Releases the device context taken at the start; grp must not be drawn on before
            // this.
            grp.ReleaseHdc(Hdc);
        }
		#endregion

		#region fill_block
		// Draw block fill
		private void fill_block(Graphics g, int cntx, int cnty)
        {
            // Fills the polygon of each Block whose pen number is non-negative and whose fill is
            // not white. Vertices come from get_BlkArea as Sokuten indices in wri.
            int i, j, x, y;
            int n;
            SolidBrush dr;
            CBlockZokusei bz;

            if (WEnk_Inf.ColorSw != 1) return;

            // wri receives the vertex indices and flg has one slot per Line; both are scratch
            // buffers handed to get_BlkArea for every block.
            int[] wri = new int[Sokuten.GetCount() + 1];
            int[] flg = new int[Line.GetCount()];

            // Runs once before the block loop, ahead of any get_BlkArea call.
            ChkLPInfo(1);

            for (i = 0; i < Block.GetCount(); i++)
            {
                bz = Block.GetZokusei(i);
                if (bz.GetPenNo() < 0) continue;
                // Color equality also compares known-color identity, so an RGB white that is not
                // Color.White passes the first test. The component check catches that case.
                if (bz.GetFillClr() == Color.White) continue;
                if (bz.GetFillClr().R == 255 && bz.GetFillClr().G == 255 && bz.GetFillClr().B == 255) continue;

                // n vertices are read from wri, one more than get_BlkArea returns. A result of
                // zero or less skips the block.
                n = get_BlkArea(wri, flg, bz.GetPoint().x, bz.GetPoint().y) + 1;
                if (n <= 1) continue;

                Point[] p = new Point[n];
                // Screen bounding box of the polygon. The block is skipped when the box lies
                // wholly beyond one edge of picpanel.
                Point mn = new Point(9999, 9999);
                Point mx = new Point(-9999, -9999);

                for (j = 0; j < n; j++)
                {
                    Gamen.disp_xy(Sokuten.GetZokusei(wri[j]).GetPoint().x, Sokuten.GetZokusei(wri[j]).GetPoint().y, out x, out y);
                    p[j] = new Point(x - cntx, y - cnty);
                    mn = new Point(Math.Min(mn.X, x - cntx), Math.Min(mn.Y, y - cnty));
                    mx = new Point(Math.Max(mx.X, x - cntx), Math.Max(mx.Y, y - cnty));
                }
                if (mx.X < 0 || mn.X > picpanel.Width) { p = null; continue; }
                if (mx.Y < 0 || mn.Y > picpanel.Height) { p = null; continue; }

                // A black fill, named or by RGB, is painted white.
                if (bz.GetFillClr() == Color.Black || (bz.GetFillClr().R == 0 && bz.GetFillClr().G == 0 && bz.GetFillClr().B == 0))
                {
                    dr = new SolidBrush(Color.White);
                }
                else
                {
                    dr = new SolidBrush(bz.GetFillClr());
                }
                g.FillPolygon(dr, p);
                // A fresh brush is made and disposed for each block.
                dr.Dispose();
                p = null;
            }
            flg = null;
            wri = null;
        }
		#endregion

		#region disp_contour
		// Draw contour text
		private void disp_contour(Graphics g, int cntx, int cnty)
        {
            // Draws each ContGroup polyline as magenta segments, then draws height labels.
            // Segments whose start point has StringFlag 1 carry no line and are handed to
            // disp_height instead.
            int i = 0;
            int j, kx, ky, sx, sy, n;
            double wz;
            CContPoint ap, bp;

            if (WEnk_Inf.FlagDC != 2 && WEnk_Inf.FlagDC != 3) return;

            // First pass: lines. A group with fewer than two points draws nothing. A segment is
            // skipped only when both ends are beyond the same panel edge, so segments crossing the
            // panel are still drawn.
            for (i = 0; i < ContGroup.GetmyCount(); i++)
            {
                n = ContGroup.PGetCount(i);
                for (j = 0; j < n - 1; j++)
                {
                    ap = ContGroup.PGetContPoint(i, j);
                    bp = ContGroup.PGetContPoint(i, j + 1);
                    if (ap.StringFlag == 1) continue;
                    Gamen.disp_xy(ap.xy.x, ap.xy.y, out kx, out ky);
                    Gamen.disp_xy(bp.xy.x, bp.xy.y, out sx, out sy);
                    if (kx < cntx && sx < cntx) continue;
                    if (ky < cnty && sy < cnty) continue;
                    if (kx > cntx + picpanel.Width && sx > cntx + picpanel.Width) continue;
                    if (ky > cnty + picpanel.Height && sy > cnty + picpanel.Height) continue;
                    g.DrawLine(Pens.Magenta, kx - cntx, ky - cnty, sx - cntx, sy - cnty);
                }
            }

            // Second pass: labels, drawn after every line so text is not overdrawn by later
            // segments. The group's height PGetZ is the value shown.
            for (i = 0; i < ContGroup.GetmyCount(); i++)
            {
                wz = ContGroup.PGetZ(i);
                n = ContGroup.PGetCount(i);
                for (j = 0; j < n - 1; j++)
                {
                    ap = ContGroup.PGetContPoint(i, j);
                    bp = ContGroup.PGetContPoint(i, j + 1);
                    if (ap.StringFlag != 1) continue;
                    disp_height(g, cntx, cnty, ap.xy, bp.xy, wz);
                }
            }
        }
		#endregion

		#region disp_height
		// Draw contour height text
		private void disp_height(Graphics g, int cntx, int cnty, CPointD sp, CPointD ep, double hk)
        {
            // Draws the height hk as magenta text along the screen segment from sp to ep, sized
            // from WEnk_Inf.MojiSize[9] and the current scale, and positioned and rotated by
            // GlobalObjects.p_contdrw.
            Font drawFont;
            string drawString;
            SizeF pos;
            float wsz;
            int wsx = Int32.MaxValue;

            int kx, ky, sx, sy;
            double x2, y2, th;
            double scale = Gamen.GetScale();

            Gamen.disp_xy(sp.x, sp.y, out sx, out sy);
            Gamen.disp_xy(ep.x, ep.y, out kx, out ky);

            // Orders the endpoints so sx is not right of kx, so the text runs from the left-hand
            // end.
            if (sx >= kx)
            {
                int tx = sx;
                sx = kx;
                kx = tx;
                int ty = sy;
                sy = ky;
                ky = ty;
            }

            if (sx < cntx && kx < cntx) return;
            if (sy < cnty && ky < cnty) return;
            if (sx > cntx + picpanel.Width && kx > cntx + picpanel.Width) return;
            if (sy > cnty + picpanel.Height && ky > cnty + picpanel.Height) return;

            // Text height in pixels: MojiSize[9] = 2500, ZumenScale = 1 and scale = 2 give 5.
            // Below one pixel nothing is drawn.
            wsz = (float)(WEnk_Inf.MojiSize[9] / 1000.0 * WEnk_Inf.ZumenScale * scale);
            if (wsz < 1) return;
            drawFont = new Font("ＭＳ ゴシック", wsz, GraphicsUnit.Pixel);
            // The decimal count comes from DrawKeta[0]; a value of 2 builds the format "{0:F2}".
            // The value is passed through e_marume first.
            drawString = string.Format("{0:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(hk, 0));
            // Typographic format gives the tight text width that p_contdrw uses for placement.
            pos = g.MeasureString(drawString, drawFont, wsx, StringFormat.GenericTypographic);

            // Returns the text origin (x2, y2) and angle th in panel coordinates from the segment,
            // the text width and half the text height.
            GlobalObjects.p_contdrw(sx - cntx, sy - cnty, kx - cntx, ky - cnty, 0.0, 2, pos.Width, wsz * 0.5, out x2, out y2, out th);

            g.TranslateTransform((float)x2, (float)y2);
            g.RotateTransform((float)-th);
            g.DrawString(drawString, drawFont, Brushes.Magenta, 0, 0, StringFormat.GenericTypographic);
            drawFont.Dispose();
            // The transform is reset because the same Graphics goes on to draw other layers.
            g.ResetTransform();
        }
		#endregion

		#region disp_grid
		// Draw grid lines and numbers
		private void disp_grid(Graphics g, int cntx, int cnty)
        {
            // Draws vertical and horizontal grid lines across picpanel at spacing ww, with
            // thicker, labelled lines at multiples of GridB. Nothing is drawn when any non-zero
            // spacing would be under 10 pixels on screen.
            Pen gripen;
            Font bfont;
            string drawString;
            SizeF pos;
            float wsz = 12.0F;
            double scale = Gamen.GetScale();

            int wsx = Int32.MaxValue;
            if (WEnk_Inf.DispFlag[0] == 0) return;
            if (WEnk_Inf.GridB < 1e-05 && WEnk_Inf.GridS < 1e-05) return;

            double width1, width2;
            width1 = WEnk_Inf.GridB * scale;
            width2 = WEnk_Inf.GridS * scale;
            if (WEnk_Inf.GridB > 1e-05 && width1 < 10) return;
            if (WEnk_Inf.GridS > 1e-05 && width2 < 10) return;

            // step is GridB over GridS, rounded. GridB = 10 and GridS = 2 give step 5 and ww = 2.
            // With GridS zero, step is 1 and ww = GridB. A GridB below half of GridS (including
            // zero) gives step 0: every line is thin and labelled.
            int step;
            if (WEnk_Inf.GridS < 1e-5) step = 1;
            else step = (int)(WEnk_Inf.GridB / WEnk_Inf.GridS + 0.5);

            double ww = step == 1 ? WEnk_Inf.GridB : WEnk_Inf.GridS;

            double stx, sty, edx, edy, x, y;
            int sx, sy;
            // World coordinates of the panel's bottom-left and top-right corners bound the lines
            // to draw.
            Gamen.mouse_xy(cntx, cnty + picpanel.Height, out stx, out sty);
            Gamen.mouse_xy(cntx + picpanel.Width, cnty, out edx, out edy);
            // Rounds down to a multiple of ww. The small offset makes a start lying exactly on a
            // line begin one line earlier: stx = 10 and ww = 2 give floor(4.99999) * 2 = 8.
            double startx = Math.Floor(stx / ww - 0.00001) * ww;
            double starty = Math.Floor(sty / ww - 0.00001) * ww;
            double endx = edx + 0.00001;
            double endy = edy + 0.00001;

            gripen = new Pen(Color.Gray);
            bfont = new Font("ＭＳ ゴシック", wsz, GraphicsUnit.Pixel);

            for (x = startx; x < endx; x += ww)
            {
                Gamen.disp_xy(x, starty, out sx, out sy);
                if (sx < cntx || sx > cntx + picpanel.Width) continue;
                // With step 1 every line is thick. Otherwise a line is thick when x is within
                // 0.001 of a multiple of GridB; IEEERemainder can return a small negative value
                // just below a multiple, hence Abs.
                if (step == 0) gripen.Width = 1;
                else if (step == 1) gripen.Width = 3;
                else
                {
                    gripen.Width = 1;
                    if (Math.Abs(Math.IEEERemainder(x, WEnk_Inf.GridB)) < 0.001) gripen.Width = 3;
                }
                g.DrawLine(gripen, sx - cntx, 0, sx - cntx, picpanel.Height);
                // Thick lines, and all lines when step is 0, get a one-decimal label at the top
                // and bottom edges of the panel.
                if (step == 0 || gripen.Width == 3)
                {
                    drawString = "" + string.Format("{0:0.0}", x);
                    pos = g.MeasureString(drawString, bfont, wsx, StringFormat.GenericTypographic);
                    g.DrawString(drawString, bfont, Brushes.Gray, sx - cntx - pos.Width * 0.5F, 0, StringFormat.GenericTypographic);
                    g.DrawString(drawString, bfont, Brushes.Gray, sx - cntx - pos.Width * 0.5F, picpanel.Height - pos.Height, StringFormat.GenericTypographic);
                }
            }

            for (y = starty; y < endy; y += ww)
            {
                Gamen.disp_xy(startx, y, out sx, out sy);
                if (sy < cnty || sy > cnty + picpanel.Height) continue;
                if (step == 0) gripen.Width = 1;
                else if (step == 1) gripen.Width = 3;
                else
                {
                    gripen.Width = 1;
                    if (Math.Abs(Math.IEEERemainder(y, WEnk_Inf.GridB)) < 0.001) gripen.Width = 3;
                }
                g.DrawLine(gripen, 0, sy - cnty, picpanel.Width, sy - cnty);
                // Horizontal line labels sit just above the line at the left and right edges of
                // the panel.
                if (step == 0 || gripen.Width == 3)
                {
                    drawString = "" + string.Format("{0:0.0}", y);
                    pos = g.MeasureString(drawString, bfont, wsx, StringFormat.GenericTypographic);
                    g.DrawString(drawString, bfont, Brushes.Gray, 0, sy - cnty - pos.Height, StringFormat.GenericTypographic);
                    g.DrawString(drawString, bfont, Brushes.Gray, picpanel.Width - pos.Width, sy - cnty - pos.Height, StringFormat.GenericTypographic);
                }
            }

            bfont.Dispose();
            gripen.Dispose();
        }
		#endregion

		#region disp_calrect
		// Draw calculation area rectangle
		private void disp_calrect(Graphics g, int cntx, int cnty)
        {
            // Draws the calculation area in blue: two line segments when CalFlag is 5, otherwise
            // the grid over CalAreaXF/CalAreaYF. Optionally, gray grids follow over each group of
            // DigitalMap points. The pen is disposed on every exit path.
            if (WEnk_Inf.DispFlag[9] == 0) return;

            Pen bpen = new Pen(Color.Blue);
            int x1, y1, x2, y2, i, j, sxp, syp;
            double sx, sy, spx, spy, spx2, spy2;
            int ssx, ssy, eex, eey;
            CPointD wkpt;

            // Segment mode: pairs (0,1) and (2,3) of CalAreaL. A segment flagged in CalFL, or one
            // that projects to under a pixel, is drawn as two concentric circles. Otherwise the
            // first is drawn 3 pixels wide and the second 5.
            if (WEnk_Inf.CalFlag == 5)
            {
                for (j = 0; j < 2; j++)
                {
                    Gamen.disp_xy(WEnk_Inf.CalAreaL[2 * j].x, WEnk_Inf.CalAreaL[2 * j].y, out x1, out y1);
                    Gamen.disp_xy(WEnk_Inf.CalAreaL[2 * j + 1].x, WEnk_Inf.CalAreaL[2 * j + 1].y, out x2, out y2);
                    if (x1 < cntx && x2 < cntx) continue;
                    if (y1 < cnty && y2 < cnty) continue;
                    if (x1 > cntx + picpanel.Width && x2 > cntx + picpanel.Width) continue;
                    if (y1 > cnty + picpanel.Height && y2 > cnty + picpanel.Height) continue;

                    if (WEnk_Inf.CalFL[j] != 0 || (Math.Abs(x1 - x2) < 1 && Math.Abs(y1 - y2) < 1))
                    {
                        bpen.Width = 1;
                        g.DrawEllipse(bpen, x1 - cntx - 3, y1 - cnty - 3, 6, 6);
                        g.DrawEllipse(bpen, x1 - cntx - 5, y1 - cnty - 5, 10, 10);
                    }
                    else
                    {
                        if (j == 0) bpen.Width = 3;
                        else bpen.Width = 5;
                        g.DrawLine(bpen, x1 - cntx, y1 - cnty, x2 - cntx, y2 - cnty);
                    }
                }
                bpen.Dispose();
                return;
            }
            else
            {
                // When CalS4F is 1, a 10-pixel square marks CalTF if it is on the panel.
                if (WEnk_Inf.CalS4F == 1)
                {
                    Gamen.disp_xy(WEnk_Inf.CalTF.x, WEnk_Inf.CalTF.y, out x1, out y1);
                    if (x1 >= cntx && x1 <= cntx + picpanel.Width && y1 >= cnty && y1 <= cnty + picpanel.Height)
                        g.DrawRectangle(bpen, x1 - cntx - 5, y1 - cnty - 5, 10, 10);
                }
                Gamen.disp_xy(WEnk_Inf.CalAreaXF[0], WEnk_Inf.CalAreaYF[0], out x1, out y1);
                Gamen.disp_xy(WEnk_Inf.CalAreaXF[1], WEnk_Inf.CalAreaYF[1], out x2, out y2);
                // Returns when the area's corners lie wholly beyond one panel edge; the later gray
                // grids are then not drawn either.
                if (x1 < cntx && x2 < cntx) { bpen.Dispose(); return; }
                if (y1 < cnty && y2 < cnty) { bpen.Dispose(); return; }
                if (x1 > cntx + picpanel.Width && x2 > cntx + picpanel.Width) { bpen.Dispose(); return; }
                if (y1 > cnty + picpanel.Height && y2 > cnty + picpanel.Height) { bpen.Dispose(); return; }
            }
            double gx = WEnk_Inf.CalAreaXF[2];
            if (gx < 1e-05) gx = 1;
            double gy = WEnk_Inf.CalAreaYF[2];
            if (gy < 1e-05) gy = 1;

            // An area that projects to under a pixel is shown as two concentric circles instead of
            // a grid.
            if (Math.Abs(x1 - x2) < 1 && Math.Abs(y1 - y2) < 1)
            {
                g.DrawEllipse(bpen, x1 - cntx - 3, y1 - cnty - 3, 6, 6);
                g.DrawEllipse(bpen, x1 - cntx - 5, y1 - cnty - 5, 10, 10);
            }
            else
            {
                // The 1e-8 tolerance keeps the last line at CalAreaXF[1] despite accumulated
                // floating-point steps.
                for (sx = WEnk_Inf.CalAreaXF[0]; sx < WEnk_Inf.CalAreaXF[1] + 0.00000001; sx += gx)
                {
                    Gamen.disp_xy(sx, WEnk_Inf.CalAreaYF[0], out sxp, out syp);
                    if (sxp < cntx || sxp > cntx + picpanel.Width) continue;
                    g.DrawLine(bpen, sxp - cntx, y1 - cnty, sxp - cntx, y2 - cnty);
                }
                for (sy = WEnk_Inf.CalAreaYF[0]; sy < WEnk_Inf.CalAreaYF[1] + 0.00000001; sy += gy)
                {
                    Gamen.disp_xy(WEnk_Inf.CalAreaXF[0], sy, out sxp, out syp);
                    if (syp < cnty || syp > cnty + picpanel.Height) continue;
                    g.DrawLine(bpen, x1 - cntx, syp - cnty, x2 - cntx, syp - cnty);
                }
            }
            bpen.Dispose();

            // Gray grids are drawn only when CalSw is non-zero, MojiSize[14] is negative and
            // CalMSw is 1.
            if (WEnk_Inf.CalSw != 0 && WEnk_Inf.MojiSize[14] < 0)
            {
                if (WEnk_Inf.CalMSw != 1) return;
                // For each value j, the bounding box of the points whose GetDM() equals j+1 is
                // found. With no such points, the box keeps its ±999999.9 seeds and is skipped by
                // the test that follows.
                for (j = 0; j < GlobalObjects.MAX_ENKSW; j++)
                {
                    spx = 999999.9;
                    spx2 = -999999.9;
                    spy = 999999.9;
                    spy2 = -999999.9;
                    for (i = 0; i < DigitalMap.GetCount(); i++)
                    {
                        if (DigitalMap.GetValue(i).GetDM() - 1 != j) continue;
                        wkpt = DigitalMap.GetValue(i).GetCXY();
                        spx = Math.Min(spx, wkpt.x);
                        spx2 = Math.Max(spx2, wkpt.x);
                        spy = Math.Min(spy, wkpt.y);
                        spy2 = Math.Max(spy2, wkpt.y);
                    }

                    // The box is skipped only when it is degenerate in both x and y.
                    if (spx > spx2 - 0.00001 && spy > spy2 - 0.00001) continue;
                    Gamen.disp_xy(spx, spy, out ssx, out ssy);
                    Gamen.disp_xy(spx2, spy2, out eex, out eey);
                    if (ssx < cntx && eex < cntx) continue;
                    if (ssy < cnty && eey < cnty) continue;
                    if (ssx > cntx + picpanel.Width && eex > cntx + picpanel.Width) continue;
                    if (ssy > cnty + picpanel.Height && eey > cnty + picpanel.Height) continue;

                    for (sx = spx; sx < spx2 + 0.00000001; sx += gx)
                    {
                        Gamen.disp_xy(sx, WEnk_Inf.CalAreaYF[0], out sxp, out syp);
                        if (sxp < cntx || sxp > cntx + picpanel.Width) continue;
                        g.DrawLine(Pens.Gray, sxp - cntx, ssy - cnty, sxp - cntx, eey - cnty);
                    }
                    for (sy = spy; sy < spy2 + 0.00000001; sy += gy)
                    {
                        Gamen.disp_xy(WEnk_Inf.CalAreaXF[0], sy, out sxp, out syp);
                        if (syp < cnty || syp > cnty + picpanel.Height) continue;
                        g.DrawLine(Pens.Gray, ssx - cntx, syp - cnty, eex - cntx, syp - cnty);
                    }

                    // Spacing is halved after each group that reaches drawing, but only when the
                    // configured spacing exceeds 0.001: gx = 4 gives 4, then 2, then 1. Groups
                    // skipped by continue do not halve it.
                    if (WEnk_Inf.CalAreaXF[2] > 0.001 && gx > 0.001) gx *= 0.5;
                    if (WEnk_Inf.CalAreaYF[2] > 0.001 && gy > 0.001) gy *= 0.5;
                }
            }
        }
		#endregion
	}
}
