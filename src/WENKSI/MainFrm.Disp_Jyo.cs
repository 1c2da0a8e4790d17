/*
 * Draws three overlays onto a panel's Graphics: surcharge loads along a ground outline, horizontal
 * water-pressure arrows, and a sheet-pile force diagram, each with value labels. Every method maps
 * model coordinates to pixels through Gamen.disp_xy, subtracts cntx and cnty, and compares the
 * result with picpanel's width and height to skip what lies off the panel. Pixel lengths are built
 * the same way throughout: value × a MojiSize factor / 1000 × WEnk_Inf.ZumenScale ×
 * Gamen.GetScale(), and the text height comes from MojiSize[1] in the same way. The first two
 * methods take a colour switch: zero draws every item except the selected one (Sel_Jno, Sel_Sno)
 * in lime, and nonzero draws only the selected one in yellow, so the two settings together cover
 * all items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        #region Disp_Jyo()

        //----------------------------
        // 上載荷表示
        //----------------------------
        private void disp_jyoF(System.Drawing.Graphics g, int cntx, int cnty, int cl)
        {
            // Renders up to three surcharge loads, indexed by minyno 0 to 2. For each load it
            // finds the outline line of the solid blocks at JyoMin and at JyoMax, walks the
            // outline between them into the vertex arrays dx/dh, and then draws several parts
            // above it. These are the load profile, downward arrows, the minimum and maximum value
            // labels and, when CalFlag is 2 or 4, a dimension line showing the loaded width.
            System.Drawing.Pen pen;
            System.Drawing.SolidBrush solidBrush;
            System.Drawing.Font font;
            string stPrint;
            System.Drawing.SizeF sizef;
            float sizef2;
            // Used as the layout width for MeasureString, so measured text is never wrapped.
            int num = System.Int32.MaxValue;
            CLineZokusei l;
            CBlockZokusei b;
            CPointD p, p2;
            int p_no, ln, bno, ln2, ln3, cnt, len;
            int st_pn, ed_pn, minyno, tmpi, mi, mj, mk;
            int check_str_xy_mj, check_str_xy_mi, x_b, i_b, x_e, i_e, kB, kE;
            int[] checkP;
            int[] LnChkF;
            int[,] BlkChkF;
            double f, fmin, fmax, fmk, dn, dn2, d, r;
            double[] dx, dh, pAn;
            // Zoom factor multiplied into every pixel length computed below.
            double scale = Gamen.GetScale();
            // Nothing is drawn when display flag 12 is off, the profile-height factor MojiSize[5]
            // is zero, all three loads have zero intensity at both ends, or there are no lines.
            if (WEnk_Inf.DispFlag[12] == 0)
            {
                return;
            }
            if (WEnk_Inf.MojiSize[5] < 0.00000001)
            {
                return;
            }
            if (WEnk_Inf.JyoFMin[0] < 0.00000001 && WEnk_Inf.JyoFMax[0] < 0.00000001 && WEnk_Inf.JyoFMin[1] < 0.00000001 && WEnk_Inf.JyoFMax[1] < 0.00000001 && WEnk_Inf.JyoFMin[2] < 0.00000001 && WEnk_Inf.JyoFMax[2] < 0.00000001)
            {
                return;
            }
            if (Line.GetCount() <= 0)
            {
                return;
            }
            // checkP and LnChkF receive one entry per edge from each get_BlkArea call. dx/dh hold
            // the traced outline as model x,y pairs, and because they are sized to the point
            // count, that count also caps the trace length.
            checkP = new int[Sokuten.GetCount() + 1];
            LnChkF = new int[Line.GetCount()];
            BlkChkF = new int[Line.GetCount(), 2];
            dx = new double[Sokuten.GetCount()];
            dh = new double[Sokuten.GetCount()];
            // BlkChkF[line,0] and BlkChkF[line,1] hold the block seen on each side of a line, with
            // -1 meaning none. A line with exactly one side set counts as an outer edge of the
            // solid region in every later test.
            for (ln = 0; ln < Line.GetCount(); ln++)
            {
                for (bno = 0; bno < 2; bno++)
                {
                    BlkChkF[ln, bno] = -1;
                }
            }
            // Runs before the block loop; keep it ahead of the get_BlkArea calls.
            this.ChkLPInfo(1);
            // Only blocks with a pen number of 0 or more and a water switch other than 1 or 2 are
            // examined. When an edge's recorded point equals its line's start point the block goes
            // into slot 0, otherwise into slot 1. A later block overwrites an earlier one in the
            // same slot.
            for (bno = 0; bno < Block.GetCount(); bno++)
            {
                b = Block.GetZokusei(bno);
                if (b.GetPenNo() >= 0 && b.GetWaterSw() != 1 && b.GetWaterSw() != 2)
                {
                    cnt = get_BlkArea(checkP, LnChkF, b.GetPoint().x, b.GetPoint().y);
                    if (cnt != 0)
                    {
                        for (ln3 = 0; ln3 < cnt; ln3++)
                        {
                            l = Line.GetZokusei(LnChkF[ln3]);
                            if (l.GetPnoSt() == checkP[ln3])
                            {
                                BlkChkF[LnChkF[ln3], 0] = bno;
                            }
                            else
                            {
                                BlkChkF[LnChkF[ln3], 1] = bno;
                            }
                        }
                    }
                }
            }
            // One display factor per load, 1.0 by default or PAnzenVal[3..5] when PAnzenSw and
            // DispMode are both nonzero. It scales both the printed values and the drawn profile
            // height.
            pAn = new double[3];
            for (tmpi = 0; tmpi < 3; tmpi++)
            {
                pAn[tmpi] = 1.0;
            }
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
            {
                for (tmpi = 0; tmpi < 3; tmpi++)
                {
                    pAn[tmpi] = WEnk_Inf.PAnzenVal[3 + tmpi];
                }
            }
            if (cl == 0)
            {
                pen = new System.Drawing.Pen(System.Drawing.Color.Lime);
                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Lime);
            }
            else
            {
                pen = new System.Drawing.Pen(System.Drawing.Color.Yellow);
                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
            }
            // Text height in pixels. It sizes the fonts, the arrowhead height and the
            // dimension-line ticks, and labels are only drawn when it exceeds 1.
            sizef2 = (float)(WEnk_Inf.MojiSize[1] / 1000.0 * WEnk_Inf.ZumenScale * scale);
            for (minyno = 0; minyno < 3; minyno++)
            {
                // Only loads with a nonzero intensity at either end are processed. ed_pn and dn
                // end up as the outline line and its y at JyoMin (mk 0), and st_pn and dn2 as the
                // same at JyoMax (mk 1).
                if (WEnk_Inf.JyoFMin[minyno] >= 0.00000001 || WEnk_Inf.JyoFMax[minyno] >= 0.00000001)
                {
                    ed_pn = st_pn = -1;
                    dn2 = dn = 0.0;
                    for (mk = 0; mk < 2; mk++)
                    {
                        tmpi = -1;
                        fmin = -999999999999.0;
                        if (mk == 0)
                        {
                            fmk = WEnk_Inf.JyoMin[minyno];
                        }
                        else
                        {
                            fmk = WEnk_Inf.JyoMax[minyno];
                        }
                        // Among the edge lines whose x range reaches fmk (with a 1e-9 slack), the
                        // one giving the largest y at fmk wins. Example: a line from (0,2) to
                        // (4,6) at fmk = 1 gives f = 2 + 4·1/4 = 3.
                        for (ln = 0; ln < Line.GetCount(); ln++)
                        {
                            if (BlkChkF[ln, 0] >= 0 || BlkChkF[ln, 1] >= 0)
                            {
                                if (BlkChkF[ln, 0] < 0 || BlkChkF[ln, 1] < 0)
                                {
                                    l = Line.GetZokusei(ln);
                                    p = Sokuten.GetZokusei(l.GetPnoSt()).GetPoint();
                                    p2 = Sokuten.GetZokusei(l.GetPnoEd()).GetPoint();
                                    if (p.x >= (fmk - 0.000000001) || p2.x >= (fmk - 0.000000001))
                                    {
                                        if (p.x <= (fmk + 0.000000001) || p2.x <= (fmk + 0.000000001))
                                        {
                                            // A vertical line has no single y at fmk, so its lower
                                            // endpoint's y is used.
                                            if (System.Math.Abs(p2.x - p.x) < 0.00000001)
                                            {
                                                if (p2.y < p.y)
                                                {
                                                    f = p2.y;
                                                }
                                                else
                                                {
                                                    f = p.y;
                                                }
                                            }
                                            else
                                            {
                                                f = p.y + (p2.y - p.y) * (fmk - p.x) / (p2.x - p.x);
                                            }
                                            if (f > fmin)
                                            {
                                                fmin = f;
                                                tmpi = ln;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // If no edge crosses JyoMin, the JyoMax search is skipped and st_pn stays
                        // -1, so nothing is drawn for this load.
                        if (tmpi < 0)
                        {
                            break;
                        }
                        if (mk == 0)
                        {
                            ed_pn = tmpi;
                            dn = fmin;
                        }
                        else
                        {
                            st_pn = tmpi;
                            dn2 = fmin;
                        }
                    }
                    if (ed_pn >= 0 && st_pn >= 0)
                    {
                        // The outline starts at (JyoMin, dn); len counts the vertices stored so
                        // far.
                        dx[0] = WEnk_Inf.JyoMin[minyno];
                        dh[0] = dn;
                        len = 1;
                        ln3 = ed_pn;
                        // When both ends lie on the same line, no intermediate vertices are needed
                        // and the walk is skipped.
                        if (ln3 != st_pn)
                        {
                            if (BlkChkF[ln3, 0] >= 0)
                            {
                                p_no = Line.GetZokusei(ln3).GetPnoEd();
                            }
                            else
                            {
                                p_no = Line.GetZokusei(ln3).GetPnoSt();
                            }
                            p2 = Sokuten.GetZokusei(p_no).GetPoint();
                            // The first vertex of ed_pn is added only if its x differs from
                            // JyoMin, which avoids a zero-width first segment.
                            if (System.Math.Abs(p2.x - dx[0]) > 0.00000001)
                            {
                                dx[len] = p2.x;
                                dh[len] = p2.y;
                                len++;
                            }
                            // Walks from vertex p_no to the next edge line that shares it,
                            // excluding the line just used, and appends that line's forward
                            // vertex. It repeats until st_pn is reached, no further edge exists,
                            // or dx is full.
                            for (; ; )
                            {
                                tmpi = -1;
                                for (ln = 0; ln < Sokuten.GetZokusei(p_no).GetLineCnt(); ln++)
                                {
                                    ln2 = Sokuten.GetZokusei(p_no).GetLineNo(ln);
                                    if (ln2 != ln3)
                                    {
                                        if (BlkChkF[ln2, 0] >= 0 || BlkChkF[ln2, 1] >= 0)
                                        {
                                            if (BlkChkF[ln2, 0] < 0 || BlkChkF[ln2, 1] < 0)
                                            {
                                                if (Line.GetZokusei(ln2).GetPnoSt() == p_no)
                                                {
                                                    p_no = Line.GetZokusei(ln2).GetPnoEd();
                                                }
                                                else
                                                {
                                                    p_no = Line.GetZokusei(ln2).GetPnoSt();
                                                }
                                                tmpi = ln2;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // A dead end leaves ln3 short of st_pn; the later ln3 == st_pn
                                // test then suppresses all drawing for this load.
                                if (tmpi < 0)
                                {
                                    break;
                                }
                                ln3 = tmpi;
                                // The len limit keeps dx/dh within bounds on an outline that never
                                // reaches st_pn.
                                if (ln3 == st_pn || len >= Sokuten.GetCount())
                                {
                                    break;
                                }
                                // A line's forward vertex is its end point when slot 0 is filled,
                                // meaning get_BlkArea reported its start point, and its start
                                // point otherwise. This makes the walk follow the orientation
                                // recorded in the block loop.
                                if (BlkChkF[ln3, 0] >= 0)
                                {
                                    p_no = Line.GetZokusei(ln3).GetPnoEd();
                                }
                                else
                                {
                                    p_no = Line.GetZokusei(ln3).GetPnoSt();
                                }
                                p2 = Sokuten.GetZokusei(p_no).GetPoint();
                                dx[len] = p2.x;
                                dh[len] = p2.y;
                                len++;
                            }
                        }
                        // The closing vertex (JyoMax, dn2) is appended unless the outline already
                        // ends at that x.
                        if (len < Sokuten.GetCount())
                        {
                            if (System.Math.Abs(WEnk_Inf.JyoMax[minyno] - dx[len - 1]) > 0.00000001)
                            {
                                dx[len] = WEnk_Inf.JyoMax[minyno];
                                dh[len] = dn2;
                                len++;
                            }
                            // Drawing needs at least two vertices and a walk that actually reached
                            // st_pn.
                            if (len >= 2 && ln3 == st_pn)
                            {
                                //------------
                                // 合同角度点の除去
                                mj = 0;
                                // LnChkF is reused as a per-vertex removal mark. In a leading run
                                // of equal x only the last vertex stays, and in a trailing run
                                // only the first stays. Example: dx = [0,0,0,2,5,5] keeps indices
                                // 2, 3 and 4, giving [0,2,5].
                                mi = len - 1;
                                for (ln = 0; ln < Line.GetCount(); ln++)
                                {
                                    LnChkF[ln] = 0;
                                }
                                for (ln = 0; ln < len - 1; ln++)
                                {
                                    if (System.Math.Abs(dx[ln] - dx[ln + 1]) < 0.00000001)
                                    {
                                        LnChkF[ln] = 1;
                                    }
                                    else
                                    {
                                        mj = ln;
                                        break;
                                    }
                                }
                                for (ln = len - 1; ln > 0; ln--)
                                {
                                    if (System.Math.Abs(dx[ln] - dx[ln - 1]) < 0.00000001)
                                    {
                                        LnChkF[ln] = 1;
                                    }
                                    else
                                    {
                                        mi = ln;
                                        break;
                                    }
                                }
                                // Inside the outline, a vertex whose neighbours on both sides
                                // share its x is dropped, so only the two ends of a vertical run
                                // remain. Example: dx = [0,3,3,3,5] drops index 2 only.
                                for (ln = mj + 1; ln < mi; ln++)
                                {
                                    if (System.Math.Abs(dx[ln - 1] - dx[ln]) < 0.00000001 && System.Math.Abs(dx[ln] - dx[ln + 1]) < 0.00000001)
                                    {
                                        LnChkF[ln] = 1;
                                    }
                                }
                                // Compacts dx/dh in place, keeping order; tmpi becomes the new
                                // vertex count.
                                tmpi = 0;
                                for (ln = 0; ln < len; ln++)
                                {
                                    if (LnChkF[ln] != 1)
                                    {
                                        dx[tmpi] = dx[ln];
                                        dh[tmpi] = dh[ln];
                                        tmpi++;
                                    }
                                }
                                len = tmpi;
                                // cnt records which labels are enabled: +1 for the minimum and +2
                                // for the maximum, so 3 means both. It is counted before the
                                // colour filter, so the dimension line sees the same value in both
                                // passes.
                                cnt = 0;
                                if (sizef2 > 1)
                                {
                                    font = new System.Drawing.Font("ＭＳ ゴシック", sizef2, System.Drawing.GraphicsUnit.Pixel);
                                    // mi 0 prints JyoFMin at DrawJyoNXY and mi 1 prints JyoFMax at
                                    // DrawJyoXXY. The maximum label is dropped when it is zero or
                                    // equal to the minimum, and a negative draw switch hides
                                    // either one.
                                    for (mi = 0; mi < 2; mi++)
                                    {
                                        // 端点単位表示
                                        if (mi == 0)
                                        {
                                            if (WEnk_Inf.JyoFMin[minyno] < 0.00000001 || WEnk_Inf.DrawJyoNSw[minyno] < 0)
                                            {
                                                continue;
                                            }
                                            Gamen.disp_xy(WEnk_Inf.DrawJyoNXY[minyno].x, WEnk_Inf.DrawJyoNXY[minyno].y, out check_str_xy_mj, out check_str_xy_mi);
                                            // DrawKeta[5] gives the number of decimal places, and
                                            // the printed value includes the load's pAn factor.
                                            stPrint = System.String.Format("{0:F" + ((WEnk_Inf.DrawKeta[5]).ToString()) + "} kN/m2", e_marume(WEnk_Inf.JyoFMin[minyno] * pAn[minyno], 5));
                                            cnt += 1;
                                        }
                                        else
                                        {
                                            if (WEnk_Inf.JyoFMax[minyno] < 0.00000001 || System.Math.Abs(WEnk_Inf.JyoFMin[minyno] - WEnk_Inf.JyoFMax[minyno]) < 0.00000001 || WEnk_Inf.DrawJyoXSw[minyno] < 0)
                                            {
                                                continue;
                                            }
                                            Gamen.disp_xy(WEnk_Inf.DrawJyoXXY[minyno].x, WEnk_Inf.DrawJyoXXY[minyno].y, out check_str_xy_mj, out check_str_xy_mi);
                                            stPrint = System.String.Format("{0:F" + ((WEnk_Inf.DrawKeta[5]).ToString()) + "} kN/m2", e_marume(WEnk_Inf.JyoFMax[minyno] * pAn[minyno], 5));
                                            cnt += 2;
                                        }
                                        // Each label has selection number 2·minyno + mi, so for
                                        // load 1 the minimum is 2 and the maximum is 3.
                                        if (cl == 0 && (2 * minyno + mi == Sel_Jno) || cl != 0 && (2 * minyno + mi != Sel_Jno))
                                        {
                                            continue;
                                        }
                                        // A label is centred on its anchor and drawn only when the
                                        // anchor pixel lies inside the panel.
                                        if (check_str_xy_mj >= cntx && check_str_xy_mj <= cntx + picpanel.Width && check_str_xy_mi >= cnty && check_str_xy_mi <= cnty + picpanel.Height)
                                        {
                                            sizef = g.MeasureString(stPrint, font, num, System.Drawing.StringFormat.GenericTypographic);
                                            g.DrawString(stPrint, font, solidBrush, (float)(check_str_xy_mj - cntx) - (float)sizef.Width * 0.5f, (float)(check_str_xy_mi - cnty) - (float)sizef.Height * 0.5f, System.Drawing.StringFormat.GenericTypographic);
                                        }
                                    }
                                    font.Dispose();
                                }
                                // 荷重分布線描画
                                if (cl == 0 && (2 * minyno == Sel_Jno || 2 * minyno + 1 == Sel_Jno) || cl != 0 && 2 * minyno != Sel_Jno && 2 * minyno + 1 != Sel_Jno)
                                {
                                    // The profile belongs to the load as a whole, so it goes to
                                    // the yellow pass when either of its two labels is selected.
                                    continue;
                                }
                                // For each outline segment, the intensity at both ends is
                                // interpolated linearly from JyoFMin at JyoMin to JyoFMax at
                                // JyoMax and scaled to pixels. It is then subtracted from the
                                // screen y, so the profile rises above the outline. Example:
                                // JyoMin 0, JyoMax 10, FMin 10, FMax 20 gives 15 at x = 5.
                                for (mj = 1; mj < len; mj++)
                                {
                                    Gamen.disp_xy(dx[mj - 1], dh[mj - 1], out x_b, out i_b);
                                    Gamen.disp_xy(dx[mj], dh[mj], out x_e, out i_e);
                                    fmin = WEnk_Inf.JyoFMin[minyno] + (WEnk_Inf.JyoFMax[minyno] - WEnk_Inf.JyoFMin[minyno]) * (dx[mj - 1] - WEnk_Inf.JyoMin[minyno]) / (WEnk_Inf.JyoMax[minyno] - WEnk_Inf.JyoMin[minyno]);
                                    fmax = WEnk_Inf.JyoFMin[minyno] + (WEnk_Inf.JyoFMax[minyno] - WEnk_Inf.JyoFMin[minyno]) * (dx[mj] - WEnk_Inf.JyoMin[minyno]) / (WEnk_Inf.JyoMax[minyno] - WEnk_Inf.JyoMin[minyno]);
                                    kB = (int)(fmin * pAn[minyno] * WEnk_Inf.MojiSize[5] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                                    kE = (int)(fmax * pAn[minyno] * WEnk_Inf.MojiSize[5] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                                    i_b -= kB;
                                    i_e -= kE;
                                    // A segment is skipped only when both of its ends lie beyond
                                    // the same panel edge; a partly visible segment is still
                                    // drawn.
                                    if (x_b >= cntx || x_e >= cntx)
                                    {
                                        if (i_b >= cnty || i_e >= cnty)
                                        {
                                            if (x_b <= cntx + picpanel.Width || x_e <= cntx + picpanel.Width)
                                            {
                                                if (i_b <= cnty + picpanel.Height || i_e <= cnty + picpanel.Height)
                                                {
                                                    g.DrawLine(pen, x_b - cntx, i_b - cnty, x_e - cntx, i_e - cnty);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Arrows are spaced r apart. With d = width·1000/ZumenScale, the
                                // width is split into ceil(d) equal steps. Example: width 5.05 at
                                // ZumenScale 100 gives d = 50.5, 51 steps and r ≈ 0.099. kB, the
                                // arrowhead half-width, is a third of a step in pixels.
                                if ((int)((dx[len - 1] - dx[0]) * scale) > 1)
                                {
                                    d = (dx[len - 1] - dx[0]) * 1000 / WEnk_Inf.ZumenScale;
                                    r = d / (System.Math.Ceiling(d - 0.00000001));
                                    r = r / 1000 * WEnk_Inf.ZumenScale;
                                    kB = (int)(r / 3.0 * scale);
                                    // dn only grows, so mj only moves forward and each arrow
                                    // resumes the segment search where the previous one stopped.
                                    // The 1e-8 slack lets the last arrow land on dx[len-1].
                                    for (mj = 1, dn = dx[0]; dn < dx[len - 1] + 0.00000001; dn += r)
                                    {
                                        for (; mj < len - 1; mj++)
                                        {
                                            if (dn < dx[mj])
                                            {
                                                break;
                                            }
                                        }
                                        // The outline y at dn is interpolated on segment mj, and
                                        // the load at dn is interpolated on the JyoMin–JyoMax line
                                        // as for the profile.
                                        f = dh[mj - 1] + (dh[mj] - dh[mj - 1]) * (dn - dx[mj - 1]) / (dx[mj] - dx[mj - 1]);
                                        Gamen.disp_xy(dn, f, out x_b, out i_b);
                                        fmax = WEnk_Inf.JyoFMin[minyno] + (WEnk_Inf.JyoFMax[minyno] - WEnk_Inf.JyoFMin[minyno]) * (dn - WEnk_Inf.JyoMin[minyno]) / (WEnk_Inf.JyoMax[minyno] - WEnk_Inf.JyoMin[minyno]);
                                        kE = (int)(fmax * pAn[minyno] * WEnk_Inf.MojiSize[5] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                                        // An arrow is drawn only if its x is on the panel and
                                        // either its base or its top is within the panel's height.
                                        if (x_b >= cntx && x_b <= cntx + picpanel.Width)
                                        {
                                            if (i_b >= cnty || i_b - kE >= cnty)
                                            {
                                                if (i_b <= cnty + picpanel.Height || i_b - kE <= cnty + picpanel.Height)
                                                {
                                                    // Each arrow is a vertical stem from the profile
                                                    // down to the outline, plus two strokes meeting at
                                                    // the outline point, so the head (sizef2/3 pixels
                                                    // tall) points at the ground.
                                                    g.DrawLine(pen, x_b - cntx, i_b - kE - cnty, x_b - cntx, i_b - cnty);
                                                    g.DrawLine(pen, (float)(x_b - cntx - kB), i_b - cnty - sizef2 / 3.0f, (float)(x_b - cntx), (float)(i_b - cnty));
                                                    g.DrawLine(pen, (float)(x_b - cntx + kB), i_b - cnty - sizef2 / 3.0f, (float)(x_b - cntx), (float)(i_b - cnty));
                                                }
                                            }
                                        }
                                    }
                                }
                                if (sizef2 >= 1 && cnt != 0)
                                {
                                    //--- 載荷図寸法線
                                    if (WEnk_Inf.CalFlag == 2 || WEnk_Inf.CalFlag == 4)
                                    {
                                        // The dimension line is placed relative to the enabled
                                        // labels: the minimum label's y for cnt 1, the maximum's
                                        // for 2, and the larger of the two for 3.
                                        if (cnt == 1)
                                        {
                                            f = WEnk_Inf.DrawJyoNXY[minyno].y;
                                        }
                                        else if (cnt == 2)
                                        {
                                            f = WEnk_Inf.DrawJyoXXY[minyno].y;
                                        }
                                        else
                                        {
                                            f = System.Math.Max(WEnk_Inf.DrawJyoNXY[minyno].y, WEnk_Inf.DrawJyoXXY[minyno].y);
                                        }
                                        // One text height, converted back to model units, is added
                                        // so the line clears the labels it is based on.
                                        f += WEnk_Inf.MojiSize[1] / 1000.0 * WEnk_Inf.ZumenScale;
                                        Gamen.disp_xy(WEnk_Inf.JyoMin[minyno], f, out x_b, out i_b);
                                        Gamen.disp_xy(WEnk_Inf.JyoMax[minyno], f, out x_e, out i_e);
                                        if (x_b >= cntx || x_e >= cntx)
                                        {
                                            if (x_b <= cntx + picpanel.Width || x_e <= cntx + picpanel.Width)
                                            {
                                                // Only the left end's y is tested against the panel;
                                                // in x, the line is accepted if either end is
                                                // inside.
                                                if (i_b >= cnty && i_b <= cnty + picpanel.Height)
                                                {
                                                    // Leaders run from the outline's first and last
                                                    // vertices to the ends of the dimension line, each
                                                    // stopping half a text height short of the outline
                                                    // point.
                                                    Gamen.disp_xy(WEnk_Inf.JyoMin[minyno], dh[0], out check_str_xy_mj, out check_str_xy_mi);
                                                    g.DrawLine(pen, check_str_xy_mj - cntx, check_str_xy_mi - (float)sizef2 * 0.5f - cnty, x_b - cntx, i_b - (float)sizef2 * 0.2f - cnty);
                                                    Gamen.disp_xy(WEnk_Inf.JyoMax[minyno], dh[len - 1], out check_str_xy_mj, out check_str_xy_mi);
                                                    g.DrawLine(pen, check_str_xy_mj - cntx, check_str_xy_mi - (float)sizef2 * 0.5f - cnty, x_e - cntx, i_e - (float)sizef2 * 0.2f - cnty);
                                                    g.DrawLine(pen, x_b - cntx, i_b - cnty, x_e - cntx, i_e - cnty);
                                                    // Both arrowheads point outward: strokes at the left
                                                    // end open to the right and those at the right end
                                                    // open to the left, 0.5·sizef2 long and ±0.2·sizef2
                                                    // wide.
                                                    g.DrawLine(pen, x_b - cntx, i_b - cnty, x_b + (float)sizef2 * 0.5f - cntx, i_b - (float)sizef2 * 0.2f - cnty);
                                                    g.DrawLine(pen, x_b - cntx, i_b - cnty, x_b + (float)sizef2 * 0.5f - cntx, i_b + (float)sizef2 * 0.2f - cnty);
                                                    g.DrawLine(pen, x_e - cntx, i_e - cnty, x_e - (float)sizef2 * 0.5f - cntx, i_e - (float)sizef2 * 0.2f - cnty);
                                                    g.DrawLine(pen, x_e - cntx, i_e - cnty, x_e - (float)sizef2 * 0.5f - cntx, i_e + (float)sizef2 * 0.2f - cnty);
                                                    font = new System.Drawing.Font("ＭＳ ゴシック", sizef2, System.Drawing.GraphicsUnit.Pixel);
                                                    Gamen.disp_xy((WEnk_Inf.JyoMin[minyno] + WEnk_Inf.JyoMax[minyno]) * 0.5, f, out x_b, out i_b);
                                                    // The loaded width JyoMax − JyoMin is printed with
                                                    // three decimals, centred above the middle of the
                                                    // line.
                                                    stPrint = System.String.Format("{0:F3} m", (WEnk_Inf.JyoMax[minyno] - WEnk_Inf.JyoMin[minyno]));
                                                    sizef = g.MeasureString(stPrint, font, num, System.Drawing.StringFormat.GenericTypographic);
                                                    g.DrawString(stPrint, font, solidBrush, (float)(x_b - cntx) - (float)sizef.Width * 0.5f, (float)(i_b - cnty) - (float)sizef.Height * 1.25f, System.Drawing.StringFormat.GenericTypographic);
                                                    font.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The pen and brush are released only here; every early return above happens before
            // they are created.
            LnChkF = null;
            checkP = null;
            BlkChkF = null;
            dh = null;
            dx = null;
            pAn = null;
            pen.Dispose();
            solidBrush.Dispose();
        }
        //----------------------------
        // 水圧表示
        //----------------------------
        private void disp_suiF(System.Drawing.Graphics g, int cntx, int cnty, int sw)
        {
            // Draws up to three water-pressure loads SuiF[i]. Each is shown as a small cross at
            // (SuiX, SuiY) and a horizontal arrow, whose length follows the factored force, with
            // its head at DrawSuiXY.x on the same height and a kN/m label. A load is drawn only
            // with a positive force, DrawSuiSw ≥ 0 and CalMinF.GetConSui(i) ≥ 0, and sw with
            // Sel_Sno splits the loads between the lime and yellow passes.
            System.Drawing.Pen pen;
            System.Drawing.SolidBrush solidBrush;
            System.Drawing.Font font;
            string stPrint;
            System.Drawing.SizeF sizef;
            float sizef2;
            int num = System.Int32.MaxValue;
            int i, xx, xb, xe;
            double[] pAn;
            double scale = Gamen.GetScale();
            // Skipped when display flag 13 is off, the arrow-length factor MojiSize[6] is zero,
            // CalSw is 0, or the text would be less than one pixel high.
            if (WEnk_Inf.DispFlag[13] == 0)
            {
                return;
            }
            if (WEnk_Inf.MojiSize[6] < 0.00000001)
            {
                return;
            }
            if (WEnk_Inf.CalSw == 0)
            {
                return;
            }
            sizef2 = (float)(WEnk_Inf.MojiSize[1] / 1000.0 * WEnk_Inf.ZumenScale * scale);
            if (sizef2 < 1)
            {
                return;
            }
            font = new System.Drawing.Font("ＭＳ ゴシック", sizef2, System.Drawing.GraphicsUnit.Pixel);
            pAn = new double[3];
            for (i = 0; i < 3; i++)
            {
                pAn[i] = 1.0;
            }
            // Water loads take their factors from PAnzenVal[0..2], while surcharge loads use
            // [3..5].
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
            {
                for (i = 0; i < 3; i++)
                {
                    pAn[i] = WEnk_Inf.PAnzenVal[i];
                }
            }
            if (sw == 0)
            {
                pen = new System.Drawing.Pen(System.Drawing.Color.Lime);
                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Lime);
            }
            else
            {
                pen = new System.Drawing.Pen(System.Drawing.Color.Yellow);
                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
            }
            for (i = 0; i < 3; i++)
            {
                if (WEnk_Inf.SuiF[i] >= 0.00000001 && WEnk_Inf.DrawSuiSw[i] >= 0 && CalMinF.GetConSui(i) >= 0)
                {
                    if (sw == 0 && i == Sel_Sno || sw != 0 && i != Sel_Sno)
                    {
                        continue;
                    }
                    // xe holds a screen y here and below. The cross spans 4 pixels and is drawn
                    // only when its centre is on the panel.
                    Gamen.disp_xy(WEnk_Inf.SuiX[i], WEnk_Inf.SuiY[i], out xb, out xe);
                    if (xb >= cntx && xb <= cntx + picpanel.Width && xe >= cnty && xe <= cnty + picpanel.Height)
                    {
                        g.DrawLine(pen, xb - cntx - 2, xe - cnty - 2, xb - cntx + 2, xe - cnty + 2);
                        g.DrawLine(pen, xb - cntx - 2, xe - cnty + 2, xb - cntx + 2, xe - cnty - 2);
                    }
                    // Example: SuiF 10, pAn 1, MojiSize[6] 100, ZumenScale 100, scale 1 gives
                    // 10·100/1000·100 = 100 pixels. An arrow shorter than one pixel is not drawn,
                    // and neither is its label.
                    xx = (int)(WEnk_Inf.SuiF[i] * pAn[i] * WEnk_Inf.MojiSize[6] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                    if (xx >= 1)
                    {
                        Gamen.disp_xy(WEnk_Inf.DrawSuiXY[i].x, WEnk_Inf.SuiY[i], out xb, out xe);
                        // When GetDistMin() is 1 the tail extends right and the head at xb points
                        // left; otherwise the tail extends left and the head points right.
                        if (CalMinF.GetDistMin() == 1)
                        {
                            xx = xb + xx;
                        }
                        else
                        {
                            xx = xb - xx;
                        }
                        // The arrow and its label are drawn only if the horizontal span overlaps
                        // the panel and the row lies within its height.
                        if (System.Math.Max(xb, xx) >= cntx && xe >= cnty && System.Math.Min(xb, xx) <= cntx + picpanel.Width && xe <= cnty + picpanel.Height)
                        {
                            g.DrawLine(pen, xb - cntx, xe - cnty, xx - cntx, xe - cnty);
                            // DrawKeta[4] gives the decimals of the factored force.
                            stPrint = System.String.Format("{0:F" + ((WEnk_Inf.DrawKeta[4]).ToString()) + "} kN/m", e_marume(WEnk_Inf.SuiF[i] * pAn[i], 4));
                            sizef = g.MeasureString(stPrint, font, num, System.Drawing.StringFormat.GenericTypographic);
                            if (CalMinF.GetDistMin() == 1)
                            {
                                // The head strokes are sizef2 long and ±0.2·sizef2 wide and meet
                                // at xb.
                                g.DrawLine(pen, xb - cntx + sizef2, xe - cnty - sizef2 * 0.2f, (float)(xb - cntx), (float)(xe - cnty));
                                g.DrawLine(pen, xb - cntx + sizef2, xe - cnty + sizef2 * 0.2f, (float)(xb - cntx), (float)(xe - cnty));
                                // DrawSuiSw picks the label position: 2 centres it below the
                                // arrow, 3 places it past the tail end one text height away, and
                                // any other value centres it above.
                                if (WEnk_Inf.DrawSuiSw[i] == 2)
                                {
                                    g.DrawString(stPrint, font, solidBrush, (float)(xb + xx) * 0.5f - cntx - (float)sizef.Width * 0.5f, (float)(xe - cnty) + (float)sizef.Height * 0.25f, System.Drawing.StringFormat.GenericTypographic);
                                }
                                else if (WEnk_Inf.DrawSuiSw[i] == 3)
                                {
                                    g.DrawString(stPrint, font, solidBrush, xx - cntx + (float)sizef.Height, (float)(xe - cnty) - (float)sizef.Height * 0.5f, System.Drawing.StringFormat.GenericTypographic);
                                }
                                else
                                {
                                    g.DrawString(stPrint, font, solidBrush, (float)(xb + xx) * 0.5f - cntx - (float)sizef.Width * 0.5f, (float)(xe - cnty) - (float)sizef.Height * 1.25f, System.Drawing.StringFormat.GenericTypographic);
                                }
                            }
                            else
                            {
                                g.DrawLine(pen, xb - cntx - sizef2, xe - cnty - sizef2 * 0.2f, (float)(xb - cntx), (float)(xe - cnty));
                                g.DrawLine(pen, xb - cntx - sizef2, xe - cnty + sizef2 * 0.2f, (float)(xb - cntx), (float)(xe - cnty));
                                if (WEnk_Inf.DrawSuiSw[i] == 2)
                                {
                                    g.DrawString(stPrint, font, solidBrush, (float)(xb + xx) * 0.5f - cntx - (float)sizef.Width * 0.5f, (float)(xe - cnty) + (float)sizef.Height * 0.25f, System.Drawing.StringFormat.GenericTypographic);
                                }
                                else if (WEnk_Inf.DrawSuiSw[i] == 3)
                                {
                                    // With the tail to the left, the mode-3 label is right-aligned
                                    // so it ends one text height before the tail.
                                    g.DrawString(stPrint, font, solidBrush, xx - cntx - (float)sizef.Height - (float)sizef.Width, (float)(xe - cnty) - (float)sizef.Height * 0.5f, System.Drawing.StringFormat.GenericTypographic);
                                }
                                else
                                {
                                    g.DrawString(stPrint, font, solidBrush, (float)(xb + xx) * 0.5f - cntx - (float)sizef.Width * 0.5f, (float)(xe - cnty) - (float)sizef.Height * 1.25f, System.Drawing.StringFormat.GenericTypographic);
                                }
                            }
                        }
                    }
                }
            }
            // The pen, brush and font are released only here; each early return above happens
            // before they are created.
            pen.Dispose();
            solidBrush.Dispose();
            font.Dispose();
            pAn = null;
        }
        //----------------------------
        // 矢板単位面積軸力表示
        //----------------------------
        private void disp_yaita(System.Drawing.Graphics g, int cntx, int cnty)
        {
            // Draws a sheet pile from (X, YT) down to (X, YN): as a thick red line under flag 15
            // and, under flag 16, as its force distribution along depth. The distribution appears
            // as horizontal red hatches joined by an envelope, with value labels, and index
            // Sel_Yno is redrawn in yellow. Nothing is drawn unless YT is above YN.
            if (Yaita_Inf.YT < Yaita_Inf.YN + 0.00000001)
            {
                return;
            }
            int i_cx, i_cy, i_nx, i_ny;
            if (WEnk_Inf.DispFlag[15] != 0)
            {
                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red);
                pen.Width = 5;
                Gamen.disp_xy(Yaita_Inf.X, Yaita_Inf.YT, out i_cx, out i_cy);
                Gamen.disp_xy(Yaita_Inf.X, Yaita_Inf.YN, out i_nx, out i_ny);
                // The pile line is skipped only when both ends lie beyond the same panel edge.
                if (i_cx >= cntx || i_nx >= cntx)
                {
                    if (i_cy >= cnty || i_ny >= cnty)
                    {
                        if (i_cx <= cntx + picpanel.Width || i_nx <= cntx + picpanel.Width)
                        {
                            if (i_cy <= cnty + picpanel.Height || i_ny <= cnty + picpanel.Height)
                            {
                                g.DrawLine(pen, i_cx - cntx, i_cy - cnty, i_nx - cntx, i_ny - cnty);
                            }
                        }
                    }
                }
                pen.Dispose();
            }
            if (WEnk_Inf.DispFlag[16] != 0)
            {
                System.Drawing.SolidBrush solidBrush;
                System.Drawing.Font font;
                string stPrint;
                System.Drawing.SizeF sizef;
                float sizef2;
                int num = System.Int32.MaxValue;
                int i, len, i_bx, i_by;
                double scale = Gamen.GetScale();
                double an = 1.0;
                // The force values are scaled by PAnzenVal[11] under the same switches the other
                // loads use.
                if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
                {
                    an = WEnk_Inf.PAnzenVal[11];
                }
                // The distribution needs at least one point, a first depth DHk[0] not below YN, a
                // nonzero length factor MojiSize[8] and CalSw set. Each failed check returns from
                // the whole method.
                if (Yaita_Inf.DCnt <= 0 || Yaita_Inf.DHk[0] < Yaita_Inf.YN)
                {
                    return;
                }
                if (WEnk_Inf.MojiSize[8] < 0.00000001)
                {
                    return;
                }
                if (WEnk_Inf.CalSw == 0)
                {
                    return;
                }
                // Works on copies so that truncation at YN leaves Yaita_Inf unchanged; dc is the
                // number of points used.
                int dc = Yaita_Inf.DCnt;
                double[] dh = new double[dc];
                double[] pp = new double[dc];
                for (i = 0; i < Yaita_Inf.DCnt; i++)
                {
                    dh[i] = Yaita_Inf.DHk[i];
                    pp[i] = Yaita_Inf.DPp[i] * an;
                }
                // The copy is cut at the pile bottom: the first point below YN gets its value
                // interpolated to YN and becomes the last point. Example: dh = [10,5,0], pp =
                // [0,10,20], YN = 3 gives pp[2] = 10 + 10·(3−5)/(0−5) = 14, dh[2] = 3, dc = 3. If
                // no point lies below YN, all DCnt points are kept.
                for (i = 1; i < Yaita_Inf.DCnt; i++)
                {
                    if (dh[i] < Yaita_Inf.YN)
                    {
                        pp[i] = pp[i - 1] + (pp[i] - pp[i - 1]) * (Yaita_Inf.YN - dh[i - 1]) / (dh[i] - dh[i - 1]);
                        dh[i] = Yaita_Inf.YN;
                        dc = i + 1;
                        break;
                    }
                }
                // Each point gets a hatch from the pile axis to a tip offset horizontally by its
                // scaled value: to the left when GetDistMin() is 1, to the right otherwise.
                for (i_bx = i_by = 0, i = 0; i < dc; i++)
                {
                    Gamen.disp_xy(Yaita_Inf.X, dh[i], out i_cx, out i_cy);
                    len = (int)(pp[i] * WEnk_Inf.MojiSize[8] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                    if (CalMinF.GetDistMin() == 1)
                    {
                        i_nx = i_cx - len;
                        i_ny = i_cy;
                    }
                    else
                    {
                        i_nx = i_cx + len;
                        i_ny = i_cy;
                    }
                    // i_bx and i_by hold the previous tip, so from the second point on,
                    // consecutive tips are joined into the envelope.
                    if (i > 0)
                    {
                        if (i_bx >= cntx || i_nx >= cntx)
                        {
                            if (i_by >= cnty || i_ny >= cnty)
                            {
                                if (i_bx <= cntx + picpanel.Width || i_nx <= cntx + picpanel.Width)
                                {
                                    if (i_by <= cnty + picpanel.Height || i_ny <= cnty + picpanel.Height)
                                    {
                                        g.DrawLine(System.Drawing.Pens.Red, i_bx - cntx, i_by - cnty, i_nx - cntx, i_ny - cnty);
                                    }
                                }
                            }
                        }
                    }
                    if (i_cx >= cntx || i_nx >= cntx)
                    {
                        if (i_cy >= cnty || i_ny >= cnty)
                        {
                            if (i_cx <= cntx + picpanel.Width || i_nx <= cntx + picpanel.Width)
                            {
                                if (i_cy <= cnty + picpanel.Height || i_ny <= cnty + picpanel.Height)
                                {
                                    // The selected hatch is left out here and drawn after the loop
                                    // in yellow, so it is not overdrawn in red.
                                    if (i != Sel_Yno)
                                    {
                                        g.DrawLine(System.Drawing.Pens.Red, i_cx - cntx, i_cy - cnty, i_nx - cntx, i_ny - cnty);
                                    }
                                }
                            }
                        }
                    }
                    i_bx = i_nx;
                    i_by = i_ny;
                }
                // A Sel_Yno outside 0..dc−1, for example -1 or a point removed by the cut at YN,
                // draws no highlight.
                if (Sel_Yno >= 0 && Sel_Yno < dc)
                {
                    Gamen.disp_xy(Yaita_Inf.X, dh[Sel_Yno], out i_cx, out i_cy);
                    len = (int)(pp[Sel_Yno] * WEnk_Inf.MojiSize[8] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                    if (CalMinF.GetDistMin() == 1)
                    {
                        i_nx = i_cx - len;
                        i_ny = i_cy;
                    }
                    else
                    {
                        i_nx = i_cx + len;
                        i_ny = i_cy;
                    }
                    if (i_cx >= cntx || i_nx >= cntx)
                    {
                        if (i_cy >= cnty || i_ny >= cnty)
                        {
                            if (i_cx <= cntx + picpanel.Width || i_nx <= cntx + picpanel.Width)
                            {
                                if (i_cy <= cnty + picpanel.Height || i_ny <= cnty + picpanel.Height)
                                {
                                    g.DrawLine(System.Drawing.Pens.Yellow, i_cx - cntx, i_cy - cnty, i_nx - cntx, i_ny - cnty);
                                }
                            }
                        }
                    }
                }
                // Labels are skipped by returning when the text would be less than one pixel high;
                // the lines are already drawn by then.
                sizef2 = (float)(WEnk_Inf.MojiSize[1] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                if (sizef2 < 1)
                {
                    return;
                }
                font = new System.Drawing.Font("ＭＳ ゴシック", sizef2, System.Drawing.GraphicsUnit.Pixel);
                // Labels with DrawSw ≥ 0 are printed at DrawXY with DrawKeta[6] decimals and no
                // unit, centred, and only when the anchor is on the panel. A brush is created and
                // released for each label: yellow for Sel_Yno, red otherwise.
                for (i = 0; i < dc; i++)
                {
                    if (Yaita_Inf.DrawSw[i] >= 0)
                    {
                        stPrint = System.String.Format("{0:F" + ((WEnk_Inf.DrawKeta[6]).ToString()) + "}", e_marume(pp[i], 6));
                        sizef = g.MeasureString(stPrint, font, num, System.Drawing.StringFormat.GenericTypographic);
                        Gamen.disp_xy(Yaita_Inf.DrawXY[i].x, Yaita_Inf.DrawXY[i].y, out i_cx, out i_cy);
                        if (i_cx >= cntx && i_cx <= cntx + picpanel.Width && i_cy >= cnty && i_cy <= cnty + picpanel.Height)
                        {
                            if (i == Sel_Yno)
                            {
                                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Yellow);
                            }
                            else
                            {
                                solidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
                            }
                            g.DrawString(stPrint, font, solidBrush, (float)(i_cx - cntx) - (float)sizef.Width * 0.5f, (float)(i_cy - cnty) - (float)sizef.Height * 0.5f, System.Drawing.StringFormat.GenericTypographic);
                            solidBrush.Dispose();
                        }
                    }
                }
                font.Dispose();
                dh = null;
                pp = null;
            }
        }
        #endregion
    }
}
