/*
 * Draws a lime overlay on the panel's Graphics: the outer and inner borders of a drawing frame
 * centred on ZumenX/ZumenY, a title built from the calculation flags, a scale label, coordinate
 * ticks along two edges, a results table in the top-right corner and, when MojiSize[15] is
 * negative, a soil property table of the drawable Block entries sorted by DrawNo. A note string at
 * DrawBikouXY is drawn last. Every frame size is a WEnk_Inf value multiplied by ZumenScale/1000
 * and by Gamen.GetScale(), so the overlay zooms with the view. cntx/cnty are subtracted from each
 * screen coordinate just before drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        //画面表示
        private void disp_zwaku(Graphics g, int cntx, int cnty)
        {
            //図面枠等を描く
            Font fnt;
            // moji is one string buffer reused for the title, the scale label, the tick labels,
            // every table row and every soil row; each use overwrites it before it is drawn.
            string moji;
            SizeF size;
            // f0 is recomputed before each block as a pixel font height. In the table blocks it is
            // also the layout unit: a row is 1.2 × f0 high and columns sit at 14, 8 and 6.5 × f0
            // from the right edge.
            float f0;
            // Passed as the layout width to MeasureString so measured strings are not wrapped;
            // int.MaxValue puts no limit on the width.
            int MaxWidth = int.MaxValue;
            // zd holds the attributes of the block currently being counted, compared in the sort,
            // or formatted into a soil row.
            CBlockZokusei zd = null;
            // kj becomes true once any sand-layer row is formatted, and that adds the legend line
            // under the soil table.
            bool kj = false;

            // sx, sy are the screen position of the frame centre, later reused for the note
            // anchor; sx1, sy1 are screen positions of the title anchor and of each tick.
            int sx, sy, sx1, sy1;
            int iy, iy1;
            double dx, dy, ps, scale;
            CPointD pt1, pt2;
            // dl and dx2 carry two meanings: in the tick block they are the label interval and the
            // first tick x, in the soil table they are the friction-angle factors for ordinary and
            // sand layers. dy is likewise first a tick y and then the per-block strength factor.
            double dl, dx2, dy2, dk, gamma;
            // Both are y coordinates despite their names: ply marks where the results table ends
            // and plx is the running row position.
            float plx, ply;
            // PBlockNo maps display order to block indices; it is filled with 0..n-1 and then
            // sorted by DrawNo.
            int[] PBlockNo;
            int ix1, ix2, ijkl, iout;
            // it, dnx, dny and dnp are frame dimensions in pixels; it is later reused as the
            // second index of each sort comparison.
            int it, dnx, dny, dnp;
            Rectangle rect;
            // scale is read once and multiplied into every size below.
            scale = Gamen.GetScale();

            //書式
            StringFormat GenericTypographic, frmSonota;

            // frmSonota adds MeasureTrailingSpaces, so the two trailing spaces of the scale label
            // count towards its measured width and the right-aligned text ends short of the frame
            // border.
            frmSonota = StringFormat.GenericTypographic;
            frmSonota.FormatFlags = (frmSonota.FormatFlags | StringFormatFlags.MeasureTrailingSpaces);

            // The title is measured with the same typographic format it is drawn with, so
            // subtracting half the measured size centres it.
            GenericTypographic = StringFormat.GenericTypographic;

            // When DispFlag[8] is 0 nothing at all is drawn, including the note at the end.
            if (WEnk_Inf.DispFlag[8] == 0)  // 詳細表示
            {
                return;
            }

            // Every frame size follows one chain: half the frame width or height, optionally plus
            // 10, times ZumenScale/1000 and then times scale. With ZumenWidth 400, ZumenScale 100
            // and scale 1: dnx = 200 × 0.1 = 20 and it = 210 × 0.1 = 21, so the outer frame
            // reaches one band further left than the inner area.
            it = (int)((WEnk_Inf.ZumenWidth * 0.5 + 10.0) * WEnk_Inf.ZumenScale / 1000.0 * scale);
            dnx = (int)(WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000.0 * scale);
            dny = (int)((WEnk_Inf.ZumenHight * 0.5 + 10.0) * WEnk_Inf.ZumenScale / 1000.0 * scale);
            // dnp is the width of the band between outer and inner borders; title, scale label,
            // ticks and tick labels are all placed as fractions of it.
            dnp = (int)(10.0 * WEnk_Inf.ZumenScale / 1000.0 * scale);

            // Converts the frame's model centre to screen coordinates; sx and sy still include the
            // scroll offset, which is why cntx/cnty are subtracted in each draw call.
            Gamen.disp_xy(WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, out sx, out sy);

            // The outer rectangle runs from one band left of the inner area (sx − it) to the inner
            // right edge (sx + dnx), and vertically from sy − dny to sy + dny, which includes a
            // dnp band at top and bottom.
            rect = new Rectangle((int)(sx - it - cntx), (int)(sy - dny - cnty), (int)(it + dnx), (int)(2.0 * dny));
            // If the outer frame lies wholly outside the clip region the method returns at once,
            // so ticks, tables and the note are skipped as well.
            if (!g.IsVisible(rect)) { return; }
            g.DrawRectangle(Pens.Lime, rect);
            // Top inner border, one band below the outer top and across the full outer width, so
            // the title band spans the whole frame.
            g.DrawLine(Pens.Lime, sx - it - cntx, sy - dny + dnp - cnty, sx + dnx - cntx, sy - dny + dnp - cnty);
            // Bottom inner border, one band above the outer bottom, starting at the inner left
            // edge rather than the outer one.
            g.DrawLine(Pens.Lime, sx - (int)(dnx) - cntx, sy + dny - dnp - cnty, sx + dnx - cntx, sy + dny - dnp - cnty);
            // Left inner border between the two horizontal borders, leaving a dnp-wide strip to
            // its left.
            g.DrawLine(Pens.Lime, sx - (int)(dnx) - cntx, sy - dny + dnp - cnty, sx - (int)(dnx) - cntx, sy + dny - dnp - cnty);

            // The title depends on CalFlag: 5 gives a fixed title; 2, 4 and every other value
            // choose one of three method names, which then get one of two suffixes.
            if (WEnk_Inf.CalFlag == 5)
            {
                moji = "直 線 す べ り 計 算 対 照 図";
            }
            else
            {
                if (WEnk_Inf.CalFlag == 2) { moji = "円形すべり（ビショップ法）"; }
                else if (WEnk_Inf.CalFlag == 4) { moji = "円形すべり（ビショップ法 β=1/3.5）"; }
                else { moji = "円形すべり（修正フェレニウス法）"; }

                // The contour suffix is chosen when FlagDC is 2 or 3 or ColorMap is 1; any other
                // combination gets the comparison-figure suffix.
                if (WEnk_Inf.FlagDC == 2 || WEnk_Inf.FlagDC == 3 ||
                    WEnk_Inf.ColorMap == 1)
                {
                    moji += "コンター図";
                }
                else
                {
                    moji += "計算対照図";
                }
            }

            // " Check" is appended only when PAnzenSw is set and DispMode is 0.
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode == 0)
            {
                moji += " Check";
            }


            // The title is 8 frame units high: with ZumenScale 100 and scale 1 that is 0.8 px, so
            // no title appears until the view is zoomed in far enough for f0 to pass 1.
            f0 = (float)(8.0 * WEnk_Inf.ZumenScale / 1000.0 * scale);

            if (f0 > 1.0)
            {
                // The anchor is the centre of the top band: x = sx − dnp/2 lies midway between the
                // outer left edge (sx − dnx − dnp) and the right edge (sx + dnx), and y is half a
                // band below the outer top.
                sx1 = sx - dnp / 2;
                sy1 = sy - dny + dnp / 2;
                // Compares the untranslated anchor with the visible window from cntx to cntx +
                // picpanel.Width and cnty to cnty + picpanel.Height; the title is drawn only while
                // its centre point is on screen.
                if (sx1 >= cntx && sx1 <= cntx + picpanel.Width &&
                    sy1 >= cnty && sy1 <= cnty + picpanel.Height)
                {
                    fnt = new Font("ＭＳ ゴシック", f0, GraphicsUnit.Pixel);
                    size = g.MeasureString(moji, fnt, MaxWidth, GenericTypographic);
                    g.DrawString(moji, fnt, Brushes.Lime, (float)(sx1 - cntx - size.Width * 0.5), (float)(sy1 - cnty - size.Height * 0.5), StringFormat.GenericTypographic);
                    fnt.Dispose();
                }
            }

            // The scale label uses MojiSize[2] as its height in frame units, converted to pixels
            // by the same ZumenScale/1000 × scale factor.
            f0 = (float)(WEnk_Inf.MojiSize[2] / 1000.0 * WEnk_Inf.ZumenScale * scale);

            if (f0 > 1.0)
            {
                fnt = new Font("ＭＳ ゴシック", f0, GraphicsUnit.Pixel);
                moji = string.Format("Scale 1:{0}  ", WEnk_Inf.ZumenScale);
                size = g.MeasureString(moji, fnt, MaxWidth, frmSonota);
                // Right-aligned on the outer right edge, with the text bottom at 90 % of the top
                // band's height, so it sits inside the band just above the inner border.
                g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - cntx - size.Width), (float)(sy - dny + dnp * 0.9 - cnty - size.Height), StringFormat.GenericTypographic);
                fnt.Dispose();
            }

            // Tick labels are 3 frame units high, since 0.003 × ZumenScale equals 3/1000 ×
            // ZumenScale.
            f0 = (float)(0.003 * WEnk_Inf.ZumenScale * scale);
            if (f0 > 1.0)
            {
                // ps, the tick pitch in model units, grows in steps with ZumenScale: 200 gives ps
                // = 2.0, 1000 gives 10.0, and anything above 5000 gives 100.
                if (WEnk_Inf.ZumenScale <= 10) { ps = 0.1; }
                else if (WEnk_Inf.ZumenScale <= 30) { ps = 0.2; }
                else if (WEnk_Inf.ZumenScale <= 50) { ps = 0.5; }
                else if (WEnk_Inf.ZumenScale <= 100) { ps = 1.0; }
                else if (WEnk_Inf.ZumenScale <= 300) { ps = 2.0; }
                else if (WEnk_Inf.ZumenScale <= 500) { ps = 5.0; }
                else if (WEnk_Inf.ZumenScale <= 1000) { ps = 10.0; }
                else if (WEnk_Inf.ZumenScale <= 3000) { ps = 20.0; }
                else if (WEnk_Inf.ZumenScale <= 5000) { ps = 50.0; }
                else { ps = 100.0; }

                // Every fifth tick gets a label, except for ps = 0.5 where every fourth does,
                // giving dl = 2.0 instead of 2.5; the range test avoids comparing the double to
                // 0.5 exactly.
                if (ps > 0.49 && ps < 0.51) { dl = ps * 4.0; }
                else { dl = ps * 5.0; }

                fnt = new Font("ＭＳ ゴシック", f0, GraphicsUnit.Pixel);
                // pt1 and pt2 are the minimum and maximum corners of the inner area in model
                // coordinates: the same half sizes as dnx/dny, but without the added 10 and
                // without scale, because disp_xy does the screen conversion.
                pt1 = new CPointD(WEnk_Inf.ZumenX - WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000.0,
                                  WEnk_Inf.ZumenY - WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000.0);
                pt2 = new CPointD(WEnk_Inf.ZumenX + WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000.0,
                                  WEnk_Inf.ZumenY + WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000.0);
                // The first tick is the smallest multiple of ps not below pt1.x. The −1e-8 keeps a
                // start that lies on a multiple only up to rounding from moving a step further:
                // pt1.x = 14.0000000001 with ps = 2 gives ceiling(6.99999999…) = 7, a first tick
                // at 14 rather than 16.
                dx2 = Math.Ceiling(pt1.x / ps - 0.00000001) * ps;
                // Ticks come from repeated addition, so dx drifts slightly from exact multiples;
                // the loop stops before pt2.x, so a tick exactly on the far edge is not drawn.
                for (dx = dx2; dx < pt2.x; dx += ps)
                {
                    Gamen.disp_xy(dx, pt1.y, out sx1, out sy1);
                    // Each tick is a stroke from the edge point, dnp × 0.1 long, extending
                    // downward on screen (increasing y).
                    g.DrawLine(Pens.Lime, (float)(sx1 - cntx), (float)(sy1 - cnty), (float)(sx1 - cntx), (float)(sy1 + dnp * 0.1 - cnty));
                    // IEEERemainder returns a value between −dl/2 and dl/2, so its absolute value
                    // is small whether dx lies just above or just below a multiple of dl: with ps
                    // = 2 and dl = 10, dx = 9.999999 and 10.000001 are both labelled, dx = 12 is
                    // not.
                    if (Math.Abs(Math.IEEERemainder(dx, dl)) < 0.001)
                    {
                        // One decimal is printed only when the label interval is below 1, which
                        // happens only for ps = 0.1 (dl = 0.5); ps = 0.2 gives dl = 1.0 and
                        // integer labels.
                        if (dl < 0.99) { moji = string.Format("{0:0.0}", dx); }
                        else { moji = string.Format("{0:0}", dx); }
                        size = g.MeasureString(moji, fnt, MaxWidth, StringFormat.GenericTypographic);
                        // The label is centred horizontally on the tick and starts 0.2 band below
                        // the edge.
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx1 - cntx - size.Width * 0.5), (float)(sy1 + dnp * 0.2 - cnty), StringFormat.GenericTypographic);
                    }
                }

                // The same procedure for the vertical edge at pt1.x: tick strokes extend left, and
                // labels end 0.2 band left of the edge, vertically centred on their tick.
                dy2 = Math.Ceiling(pt1.y / ps - 0.00000001) * ps;
                for (dy = dy2; dy < pt2.y; dy += ps)
                {
                    Gamen.disp_xy(pt1.x, dy, out sx1, out sy1);
                    g.DrawLine(Pens.Lime, (float)(sx1 - cntx), (float)(sy1 - cnty), (float)(sx1 - dnp * 0.1 - cntx), (float)(sy1 - cnty));
                    if (Math.Abs(Math.IEEERemainder(dy, dl)) < 0.001)
                    {
                        if (dl < 0.99) { moji = string.Format("{0:0.0}", dy); }
                        else { moji = string.Format("{0:0}", dy); }
                        size = g.MeasureString(moji, fnt, MaxWidth, StringFormat.GenericTypographic);
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx1 - dnp * 0.2 - cntx - size.Width), (float)(sy1 - cnty - size.Height * 0.5), StringFormat.GenericTypographic);
                    }
                }
                fnt.Dispose();
            }

            // gamma stays 1 unless PAnzenSw is set; then PAnzenVal[9] is both multiplied into the
            // γ·F rows and printed as the factor row.
            gamma = 1.0;
            if (WEnk_Inf.PAnzenSw != 0)
            {
                gamma = WEnk_Inf.PAnzenVal[9];
            }

            // The results table uses MojiSize[4] as its text height; it is 14 f0 wide, its right
            // edge on the frame's right edge and its top on the inner top border.
            f0 = (float)(WEnk_Inf.MojiSize[4] / 1000.0 * WEnk_Inf.ZumenScale * scale);
            if (f0 > 1.0)
            {
                fnt = new Font("ＭＳ ゴシック", f0, GraphicsUnit.Pixel);

                // Five layouts are tried in order: CalFlag 0 with CalCTypeF 1 and PAnzenSw;
                // CalFlag 2 or 4 with PAnzenSw; CalFlag 5 with CalCTypeL 1 and PAnzenSw; any other
                // CalFlag except 5; and the remaining CalFlag 5 cases. Each draws only when its
                // rectangle is visible, but always sets ply for the soil table.
                if (WEnk_Inf.CalFlag == 0 &&
                    WEnk_Inf.CalCTypeF == 1 && WEnk_Inf.PAnzenSw != 0)
                {
                    // ply is the y of this table's bottom border: 10 rows of 1.2 f0 make 12 f0,
                    // plus one row when Yaita_Inf.CalFlag is 2 or 3. The soil table starts one row
                    // below ply.
                    ply = (float)(sy - dny + dnp + f0 * 12.0 - cnty);
                    if (Yaita_Inf.CalFlag == 2 ||
                        Yaita_Inf.CalFlag == 3)
                    {
                        ply += (float)(f0 * 1.2);
                    }

                    // Visibility is tested with the full 13.2 f0 height even when the extra row is
                    // absent.
                    rect = new Rectangle(sx + dnx - (int)(f0 * 14.0f) - cntx, sy - dny + dnp - cnty, (int)(f0 * 14.0f), (int)(f0 * 13.2f));
                    if (g.IsVisible(rect))
                    {
                        // Horizontal rules fall every 1.2 f0. A rule starting at 8 f0 crosses only
                        // the right part, so the centre X and Y rows share one label cell, closed
                        // on its right by the vertical at 8 f0 from 2.4 to 4.8.
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8.0 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 12.0 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 12.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8.0 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        // 安全率・補強土の張力表示に変更
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 12 - cnty));
                        // The vertical at 6.5 f0 separates labels from values; with the outer
                        // vertical at 14 f0 the label column is 7.5 f0 wide and the value column
                        // 6.5 f0.
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 12 - cnty));
                        // The extra Yaita_Inf row closes at 13.2 f0 and extends both verticals
                        // down to it.
                        if (Yaita_Inf.CalFlag == 2 ||
                            Yaita_Inf.CalFlag == 3)
                        {
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 13.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 13.2 - cnty));
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 12.0 - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 13.2 - cnty));
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 12.0 - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 13.2 - cnty));
                        }

                        // Every row is built in two ways: when CalSw is 0 a fixed constant is
                        // formatted instead of a CalMinF value, so the grid and labels still
                        // appear without results.
                        if (WEnk_Inf.CalSw == 0)
                        {
                            // The format string is assembled at run time: with DrawKeta[0] = 2 it
                            // becomes "{0, 12:F2}", which right-aligns the value in 12 characters
                            // with two decimals, so 1.2345 prints as eight spaces followed by
                            // "1.23".
                            moji = string.Format("照査パラメータF{0, 12:F" + WEnk_Inf.DrawKeta[0] + "}",
                              99.0);
                        }
                        else
                        {
                            // e_marume receives the same index (0) as the DrawKeta entry that sets
                            // the decimals; the moment and force rows pair index 7 with
                            // DrawKeta[7] the same way.
                            moji = string.Format("照査パラメータF{0, 12:F" + WEnk_Inf.DrawKeta[0] + "}",
                              e_marume(CalMinF.GetFF(), 0));
                        }
                        // Text starts at the table's left edge, 0.1 f0 below its row's top rule;
                        // later rows use 1.3, 2.5, 3.7 … f0, that is row × 1.2 + 0.1.
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("耐力作用比 γ･F{0, 12:F" + WEnk_Inf.DrawKeta[0] + "}",
                              99.0);
                        }
                        else
                        {
                            // γ·F multiplies GetFF() by gamma before rounding: F 1.25 with gamma
                            // 0.9 gives 1.125.
                            moji = string.Format("耐力作用比 γ･F{0, 12:F" + WEnk_Inf.DrawKeta[0] + "}",
                              e_marume(CalMinF.GetFF() * gamma, 0));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 1.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("円形中心     X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            // Circle centre and radius rows use a fixed three-decimal format
                            // instead of a DrawKeta entry.
                            moji = string.Format("円形中心     X {0, 12:F3}",
                              CalMinF.GetCXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 2.5 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetCXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 3.7 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("半    径     R {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("半    径     R {0, 12:F3}",
                              CalMinF.GetRR());
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 4.9 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("解析部分係数 γ{0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            // The factor row prints gamma itself, with three decimals and no
                            // e_marume call.
                            moji = string.Format("解析部分係数 γ{0, 12:F3}",
                              gamma);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 6.1 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起動モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("起動モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 7.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵抗モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵抗モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 8.5 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            // The force rows divide the moments by the radius GetRR(): a moment of
                            // 5000 on a radius of 20 prints 250.
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA() / CalMinF.GetRR(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 9.7 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA() / CalMinF.GetRR(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14.0 - cntx), (float)(sy - dny + dnp + f0 * 10.9 - cnty), StringFormat.GenericTypographic);

                        // The last row depends on Yaita_Inf.CalFlag: 2 and 3 both print GetMRY()
                        // divided by the radius under different labels; other values add no row.
                        if (Yaita_Inf.CalFlag == 2)
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("矢板土圧抵抗力 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                  99999.0);
                            }
                            else
                            {
                                moji = string.Format("矢板土圧抵抗力 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                  e_marume(CalMinF.GetMRY() / CalMinF.GetRR(),
                                      7));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 12.1 - cnty), StringFormat.GenericTypographic);
                        }
                        else if (Yaita_Inf.CalFlag == 3)
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("矢板せん断抵抗 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                  99999.0);
                            }
                            else
                            {
                                moji = string.Format("矢板せん断抵抗 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                  e_marume(CalMinF.GetMRY() / CalMinF.GetRR(),
                                      7));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 12.1 - cnty), StringFormat.GenericTypographic);
                        }
                    }
                }
                else if ((WEnk_Inf.CalFlag == 2 || WEnk_Inf.CalFlag == 4) && WEnk_Inf.PAnzenSw != 0)
                { //上に安全率とパラメータ表示(２図積み）
                    // For this layout 9 rows end at 10.8 f0, plus one for the γ·F row when
                    // CalCTypeF is 1.
                    ply = (float)(sy - dny + dnp + f0 * 10.8 - cnty);
                    if (WEnk_Inf.CalCTypeF == 1)  // 全体解析
                    {
                        ply += (float)(f0 * 1.2);
                    }

                    // The rectangle always uses 12 f0 height, which covers the taller variant.
                    rect = new Rectangle(sx + dnx - (int)(f0 * 14.0f) - cntx, sy - dny + dnp - cnty, (int)(f0 * 14.0f), (int)(f0 * 12.0f));
                    if (g.IsVisible(rect))
                    {
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty));
                        // The grid depends on CalCTypeF: with 1 the γ·F row pushes the X/Y pair to
                        // rows 3–4 (full rule at 2.4, partial at 3.6); otherwise the pair is rows
                        // 2–3 (partial rule at 2.4, full at 3.6).
                        if (WEnk_Inf.CalCTypeF == 1) // 全体解析
                        {
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty));
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        }
                        else
                        { // 個別解析
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty));
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        }
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                        if (WEnk_Inf.CalCTypeF == 1)
                        {
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        }
                        else
                        {
                            // Without the γ·F row the shared-label vertical runs from 1.2 to 3.6
                            // instead of 2.4 to 4.8.
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        }
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                        // The CalCTypeF 1 variant has a tenth row, closed at 12 f0 with both
                        // verticals extended.
                        if (WEnk_Inf.CalCTypeF == 1)
                        { // 全体解析
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 12 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 12 - cnty));
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 12 - cnty));
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 12 - cnty));
                        }

                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("照査パラメータF{0, 12:F" + WEnk_Inf.DrawKeta[0] + "}",
                              99.0);
                        }
                        else
                        {
                            moji = string.Format("照査パラメータF{0, 12:F" + WEnk_Inf.DrawKeta[0] + "}",
                                e_marume(CalMinF.GetFF(), 0));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);

                        // plx starts at the first row's text y and moves down 1.2 f0 when the γ·F
                        // row is drawn, so later rows are placed relative to it: X lands at 1.3 f0
                        // without γ·F and 2.5 f0 with it. plx already has cnty subtracted, so
                        // these DrawString calls do not subtract it again.
                        plx = (float)(sy - dny + dnp + f0 * 0.1 - cnty);
                        if (WEnk_Inf.CalCTypeF == 1)  // 全体解析
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("耐力作用比 γ･F{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  99.0);
                            }
                            else
                            {
                                moji = string.Format("耐力作用比 γ･F{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  e_marume(CalMinF.GetFF() * gamma, 0));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.3 - cnty), StringFormat.GenericTypographic);
                            plx += (float)(f0 * 1.2);
                        }
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("円形中心     X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("円形中心     X {0, 12:F3}",
                              CalMinF.GetCXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 1.2), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetCXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 2.4), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("半    径     R {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("半    径     R {0, 12:F3}",
                              CalMinF.GetRR());
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 3.6), StringFormat.GenericTypographic);
                        // With CalCTypeF 1 the gamma row keeps the label used by the other
                        // layouts; otherwise a different label is printed for the same gamma
                        // value.
                        if (WEnk_Inf.CalCTypeF == 1)
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("解析部分係数 γ{0, 12:F3}",
                                  999.0);
                            }
                            else
                            {
                                moji = string.Format("解析部分係数 γ{0, 12:F3}",
                                  gamma);
                            }
                        }
                        else
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("構造解析係数 γ{0, 12:F3}",
                                  999.0);
                            }
                            else
                            {
                                moji = string.Format("構造解析係数 γ{0, 12:F3}",
                                  gamma);
                            }
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 4.8), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起動モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("起動モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 6.0), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵抗モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵抗モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 7.2), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA() / CalMinF.GetRR(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 8.4), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA() / CalMinF.GetRR(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(plx + f0 * 9.6), StringFormat.GenericTypographic);
                    }
                }
                else if (WEnk_Inf.CalFlag == 5 && WEnk_Inf.CalCTypeL == 1 && WEnk_Inf.PAnzenSw != 0)
                { // 直線すべり
                    // Linear layout with PAnzenSw: 9 rows ending at 10.8 f0, where ply is set.
                    ply = (float)(sy - dny + dnp + f0 * 10.8 - cnty);
                    rect = new Rectangle(sx + dnx - (int)(f0 * 14.0f) - cntx, sy - dny + dnp - cnty, (int)(f0 * 14.0f), (int)(f0 * 10.8f));
                    if (g.IsVisible(rect))
                    {
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                        // Partial rules at 3.6 and 6.0 pair the start X/Y and end X/Y rows, and
                        // the vertical at 8 f0 spans both pairs from 2.4 to 7.2.
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));

                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("照査パラメータF{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                              99.0);
                        }
                        else
                        {
                            moji = string.Format("照査パラメータF{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                              e_marume(CalMinF.GetFF(), 0));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("耐力作用比 γ･F{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                              99.0);
                        }
                        else
                        {
                            moji = string.Format("耐力作用比 γ･F{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                              e_marume(CalMinF.GetFF() * gamma,
                                  0));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("すべり開始点 X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            // The start point comes from GetCXY(), the getter the circular layouts
                            // use for the centre, and the end point from GetDXY().
                            moji = string.Format("すべり開始点 X {0, 12:F3}",
                              CalMinF.GetCXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 2.5 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetCXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 3.7 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("すべり終了点 X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("すべり終了点 X {0, 12:F3}",
                              CalMinF.GetDXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 4.9 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetDXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 6.1 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("解析部分係数 γ{0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("解析部分係数 γ{0, 12:F3}",
                              gamma);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            // Unlike the circular layouts, the force rows here print GetMDA() and
                            // GetMRA() without dividing by a radius, and there are no moment rows.
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.5 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.7 - cnty), StringFormat.GenericTypographic);
                    }
                }
                else if (WEnk_Inf.CalFlag != 5)
                {
                    // Fallback for every CalFlag other than 5 not matched above, for example any
                    // case with PAnzenSw 0: 8 rows ending at 9.6 f0, plus one when CalFlag is 0
                    // and Yaita_Inf.CalFlag is 2 or 3.
                    ply = (float)(sy - dny + dnp + f0 * 9.6 - cnty);
                    if (WEnk_Inf.CalFlag == 0)
                    {
                        if (Yaita_Inf.CalFlag == 2 ||
                            Yaita_Inf.CalFlag == 3)
                        {
                            ply += (float)(f0 * 1.2);
                        }
                    }

                    // The rectangle uses 10.8 f0 height whether or not the extra row is drawn.
                    rect = new Rectangle(sx + dnx - (int)(f0 * 14.0f) - cntx, sy - dny + dnp - cnty, (int)(f0 * 14.0f), (int)(f0 * 10.8f));
                    if (g.IsVisible(rect))
                    {
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty));
                        // Here the X/Y pair is rows 2–3, so the shared-label vertical runs from
                        // 1.2 to 3.6.
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty));
                        if (WEnk_Inf.CalFlag == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2 ||
                                Yaita_Inf.CalFlag == 3)
                            {
                                g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                                g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                                g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 9.6 - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 10.8 - cnty));
                            }
                        }

                        // The first row shows GetFF() in both cases; only its label depends on
                        // PAnzenSw.
                        if (WEnk_Inf.PAnzenSw != 0)
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("耐力作用比 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  99.0);
                            }
                            else
                            {
                                moji = string.Format("耐力作用比 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  e_marume(CalMinF.GetFF(),
                                      0));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);
                        }
                        else
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("最小安全率 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  99.0);
                            }
                            else
                            {
                                moji = string.Format("最小安全率 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  e_marume(CalMinF.GetFF(),
                                      0));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);
                        }

                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("円形中心     X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("円形中心     X {0, 12:F3}",
                              CalMinF.GetCXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetCXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 2.5 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("半    径     R {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("半    径     R {0, 12:F3}",
                              CalMinF.GetRR());
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 3.7 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起動モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("起動モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 4.9 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵抗モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵抗モーメント {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA(),
                                  7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 6.1 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.5 - cnty), StringFormat.GenericTypographic);
                        // The Yaita_Inf row is added only for CalFlag 0; CalFlag 2 or 4 cases that
                        // reach this layout get no such row.
                        if (WEnk_Inf.CalFlag == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2)
                            {
                                if (WEnk_Inf.CalSw == 0)
                                {
                                    moji = string.Format("矢板土圧抵抗力 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                      99999.0);
                                }
                                else
                                {
                                    moji = string.Format("矢板土圧抵抗力 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                      e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                                }
                                g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.7 - cnty), StringFormat.GenericTypographic);
                            }
                            else if (Yaita_Inf.CalFlag == 3)
                            {
                                if (WEnk_Inf.CalSw == 0)
                                {
                                    moji = string.Format("矢板せん断抵抗 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                      99999.0);
                                }
                                else
                                {
                                    moji = string.Format("矢板せん断抵抗 {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                                      e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                                }
                                g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 9.7 - cnty), StringFormat.GenericTypographic);
                            }
                        }
                    }
                }
                else
                {  // 直線すべりの時
                    // The remaining CalFlag 5 cases: 7 rows ending at 8.4 f0, where the start and
                    // end pairs are rows 2–3 and 4–5, joined by the vertical at 8 f0 from 1.2 to
                    // 6.0.
                    ply = (float)(sy - dny + dnp + f0 * 8.4 - cnty);
                    rect = new Rectangle(sx + dnx - (int)(f0 * 14.0f) - cntx, sy - dny + dnp - cnty, (int)(f0 * 14.0f), (int)(f0 * 8.4f));
                    if (g.IsVisible(rect))
                    {
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 2.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 3.6 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 4.8 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 7.2 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty), (float)(sx + dnx - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 1.2 - cnty), (float)(sx + dnx - f0 * 8 - cntx), (float)(sy - dny + dnp + f0 * 6.0 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));
                        g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp - cnty), (float)(sx + dnx - f0 * 6.5 - cntx), (float)(sy - dny + dnp + f0 * 8.4 - cnty));

                        if (WEnk_Inf.PAnzenSw != 0)
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("耐力作用比 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  99.0);
                            }
                            else
                            {
                                moji = string.Format("耐力作用比 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  e_marume(CalMinF.GetFF(), 0));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);
                        }
                        else
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                moji = string.Format("最小安全率 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  99.0);
                            }
                            else
                            {
                                moji = string.Format("最小安全率 Fmin{0, 12:F" + $"{WEnk_Inf.DrawKeta[0]}" + "}",
                                  e_marume(CalMinF.GetFF(), 0));
                            }
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 0.1 - cnty), StringFormat.GenericTypographic);
                        }

                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("すべり開始点 X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("すべり開始点 X {0, 12:F3}",
                              CalMinF.GetCXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 1.3 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetCXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 2.5 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("すべり終了点 X {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("すべり終了点 X {0, 12:F3}",
                              CalMinF.GetDXY().x);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 3.7 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              999.0);
                        }
                        else
                        {
                            moji = string.Format("             Y {0, 12:F3}",
                              CalMinF.GetDXY().y);
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 4.9 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("起  動  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMDA(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 6.1 - cnty), StringFormat.GenericTypographic);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              99999.0);
                        }
                        else
                        {
                            moji = string.Format("抵  抗  力     {0, 12:F" + $"{WEnk_Inf.DrawKeta[7]}" + "}",
                              e_marume(CalMinF.GetMRA(), 7));
                        }
                        g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 14 - cntx), (float)(sy - dny + dnp + f0 * 7.3 - cnty), StringFormat.GenericTypographic);
                    }
                }


                // The soil table is drawn only when MojiSize[15] is negative. It reuses the
                // results table font and starts from ply, so it sits below whichever layout ran,
                // 24 f0 wide against the right edge.
                if (WEnk_Inf.MojiSize[15] < 0) // Default -1
                {  // 地盤諸元の表示
                    iout = 0;
                    // Counts the blocks that will appear: a non-negative pen number and a non-zero
                    // draw flag. The count only sizes the visibility rectangle; hidden blocks stay
                    // in PBlockNo and are skipped when rows are drawn.
                    for (ijkl = 0; ijkl < Block.GetCount(); ijkl++)  // 印刷するブロックの個数を取り出す
                    {
                        zd = Block.GetZokusei(ijkl);
                        if (zd.GetPenNo() < 0 || zd.GetDrawFlag() == 0)
                        {
                            continue;
                        }
                        iout++;
                    }

                    if (iout > 0)
                    {
                        // The rectangle spans iout rows of 1.2 f0, starting one row below ply.
                        rect = new Rectangle(sx + dnx - (int)(f0 * 24.0f) - cntx, (int)(ply + f0 * 1.2f), (int)(f0 * 24.0f), (int)(iout * f0 * 1.2f));
                        if (g.IsVisible(rect))
                        {
                            // PBlockNo holds every block index, not just the iout visible ones, so
                            // the sort and draw loops run over all GetCount() entries.
                            iy = Block.GetCount();
                            PBlockNo = new int[iy];
                            for (ijkl = 0; ijkl < iy; ijkl++)
                            {
                                PBlockNo[ijkl] = ijkl;
                            }

                            // Comb sort of the index array, ascending by GetDrawNo() with ties
                            // ordered by block index. The gap shrinks by 1.3 each pass, and the
                            // loop ends only after a pass with gap 1 makes no swap. With 5 blocks
                            // the gaps are 3, 2, 1, then 1 again until a pass finds nothing to
                            // swap. With one visible block or none, the order stays by index.
                            if (iout > 1)  // ブロック の No.が２以上ある
                            {
                                ix1 = iy;
                                do
                                {
                                    ix1 = (int)(ix1 / 1.3);
                                    if (ix1 < 1)
                                    {
                                        ix1 = 1;
                                    }
                                    else if (ix1 == 9 || ix1 == 10)
                                    {
                                        // Gaps of 9 and 10 are replaced by 11, the well-known
                                        // comb-sort variant that skips those two sizes.
                                        ix1 = 11;
                                    }

                                    iy1 = 0;
                                    for (ijkl = 0; ijkl < iy - ix1; ijkl++)
                                    {
                                        it = ijkl + ix1;
                                        zd = Block.GetZokusei(PBlockNo[ijkl]);
                                        CBlockZokusei zt = Block.GetZokusei(PBlockNo[it]);
                                        // A pair already in order (smaller DrawNo first, or equal
                                        // DrawNo with the smaller index first) is left alone;
                                        // every other pair is swapped.
                                        if (zd.GetDrawNo() < zt.GetDrawNo())
                                        {
                                            continue;
                                        }
                                        if (zd.GetDrawNo() == zt.GetDrawNo() && PBlockNo[ijkl] < PBlockNo[it])
                                        {
                                            continue;
                                        }
                                        // 入れ替え
                                        ix2 = PBlockNo[ijkl];
                                        PBlockNo[ijkl] = PBlockNo[it];
                                        PBlockNo[it] = ix2;
                                        // iy1 counts swaps in this pass; a non-zero count forces
                                        // another pass even at gap 1.
                                        iy1++;
                                    }
                                } while (iy1 != 0 || ix1 != 1);
                            }

                            // dl and dx2 default to 1 so friction angles print unchanged; in
                            // PAnzenSw mode with DispMode non-zero they become PAnzenVal[7] for
                            // ordinary layers and PAnzenVal[16] for sand layers.
                            dl = 1.0;
                            dx2 = 1.0;
                            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
                            {
                                dl = WEnk_Inf.PAnzenVal[7];
                                dx2 = WEnk_Inf.PAnzenVal[16];
                            }

                            // 地盤諸元描画の罫線
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 24 - cntx), (float)(ply + f0 * 1.2), (float)(sx + dnx - cntx), (float)(ply + f0 * 1.2));

                            // Header columns are number, W1, W2, C0, K and φ; PAnzenSw mode adds a
                            // k or d suffix by DispMode, and the factors below are applied only
                            // when DispMode is non-zero.
                            if (WEnk_Inf.PAnzenSw == 0)
                            {
                                moji = "  No     W1      W2      C0        K      φ";
                            }
                            else
                            {
                                if (WEnk_Inf.DispMode == 0)
                                {
                                    moji = "  No     W1k     W2k     C0k       Kk     φk";
                                }
                                else
                                {
                                    moji = "  No     W1d     W2d     C0d       Kd     φd";
                                }
                            }
                            // The header sits between the top rule and the rule 1.2 f0 below it.
                            g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 24 - cntx), (float)(ply + f0 * 1.3), StringFormat.GenericTypographic);

                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 24 - cntx), (float)(ply + f0 * 2.4), (float)(sx + dnx - cntx), (float)(ply + f0 * 2.4));

                            // From here ply is the table's top rule and plx the bottom of the
                            // header row, where the first data row begins.
                            ply = (float)(ply + f0 * 1.2);
                            plx = (float)(ply + f0 * 1.2);
                            // Walks the blocks in sorted order, skipping the same hidden blocks
                            // the count left out.
                            for (ijkl = 0; ijkl < iy; ijkl++)
                            {
                                zd = Block.GetZokusei(PBlockNo[ijkl]);
                                if (zd.GetPenNo() < 0 || zd.GetDrawFlag() == 0)
                                {
                                    continue; // 印刷するブロック
                                }
                                // Stops before a row would cross the bottom inner border (sy + dny
                                // − dnp), so a long list is cut off and the verticals end at the
                                // last row drawn.
                                if (plx + f0 * 1.2f > (float)(sy + dny - dnp - cnty))
                                {
                                    break;
                                }

                                // dy scales C0 and K: 1 by default, and in PAnzenSw mode with
                                // DispMode non-zero PAnzenVal[8], or PAnzenVal[17] when
                                // GetTutiSw() is 1 or 4.
                                dy = 1.0;
                                if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
                                {
                                    if (zd.GetTutiSw() != 1 && zd.GetTutiSw() != 4)
                                    {
                                        dy = WEnk_Inf.PAnzenVal[8];
                                    }
                                    else
                                    {
                                        // 補強土の時はF_COEFF::GAMACHINは使わないので領域をずらして使う
                                        dy = WEnk_Inf.PAnzenVal[17];
                                    }
                                }

                                // Layers with GetSunaSw() of 0 print get_PAnzenW(block, 1, 0)
                                // directly; sand layers print a blended W1 and a marker.
                                if (zd.GetSunaSw() == 0)  // 砂層の判定
                                { // 砂層でない
                                    moji = string.Format("{0, 5} {1, 7:F" + WEnk_Inf.DrawKeta[1] + "} ",
                                      zd.GetDrawNo(), e_marume(get_PAnzenW(PBlockNo[ijkl], 1, 0),
                                          1));
                                }
                                else
                                {
                                    //砂層
                                    kj = true;
                                    // The sand W1 is weighted by GetSunaAs(): with W 18,
                                    // get_PAnzenS 20 and As 0.25, dk = 20 × 0.25 + 18 × 0.75 =
                                    // 18.5.
                                    dx = get_PAnzenW(PBlockNo[ijkl], 1, 0);
                                    dk = get_PAnzenS(PBlockNo[ijkl], 1, 0) *
                                         zd.GetSunaAs() + dx * (1.0 - zd.GetSunaAs());

                                    // " *" plus a width-3 number fills the same five characters as
                                    // the width-5 number of ordinary rows, keeping the columns
                                    // aligned.
                                    moji = string.Format(" *{0, 3} {1, 7:F" + WEnk_Inf.DrawKeta[1] + "} ",
                                      zd.GetDrawNo(), e_marume(dk, 1));
                                }

                                // W2 comes from get_PAnzenW with second argument 2; a rounded
                                // value within 1e-8 of zero prints as dashes padded to the column
                                // width, seven characters plus the separating space.
                                dk = e_marume(get_PAnzenW(PBlockNo[ijkl], 2, 0), 1);
                                if (Math.Abs(dk) < 0.00000001)
                                {
                                    moji = moji + "   ---- ";
                                }
                                else
                                {
                                    moji = moji + string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[1] + "} ",
                                      dk);
                                }

                                // C0 is multiplied by dy before rounding; a zero result is dashed
                                // with padding matching its 9-wide column plus the space.
                                dk = e_marume(zd.GetC0() * dy, 2);
                                if (Math.Abs(dk) < 0.00000001)
                                {
                                    moji = moji + "     ---- ";
                                }
                                else
                                {
                                    moji = moji + string.Format("{0, 9:F" + WEnk_Inf.DrawKeta[2] + "} ",
                                      dk);
                                }

                                // K is scaled by the same dy as C0 and shares its DrawKeta entry,
                                // but uses a 7-wide column.
                                dk = e_marume(zd.GetK() * dy, 2);
                                if (Math.Abs(dk) < 0.00000001)
                                {
                                    moji = moji + "   ---- ";
                                }
                                else
                                {
                                    moji = moji + string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[2] + "} ",
                                      dk);
                                }

                                if (zd.GetSunaSw() == 0)
                                {
                                    // The friction angle is scaled through its tangent: φ 30° with
                                    // dl 0.8 gives tan 0.577 × 0.8 = 0.462, and the arctangent
                                    // brings it back as about 24.8°. With dl 1 the angle is
                                    // unchanged.
                                    dx = Math.Tan(zd.GetF() * Math.PI / 180.0);
                                    dx = dx * dl;    // 地盤の安全率
                                    dk = e_marume(Math.Atan(dx) / Math.PI * 180.0, 3);
                                    if (Math.Abs(dk) < 0.00000001)
                                    {
                                        moji = moji + "   ---- ";
                                    }
                                    else
                                    {
                                        moji = moji + string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[3] + "}",
                                          dk);
                                    }
                                }
                                else
                                {
                                    //砂層
                                    dx = Math.Tan(zd.GetSunaF() * Math.PI / 180.0);
                                    // Sand layers use GetSunaF() with the dx2 factor, and print
                                    // the result even when it is zero.
                                    dx = dx * dx2;   // 砂層の時は再計算
                                    dk = e_marume(Math.Atan(dx) / Math.PI * 180.0, 3);
                                    moji = moji + string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[3] + "}",
                                      dk);
                                }

                                // Row text starts 0.1 f0 below the row top; a rule is drawn under
                                // each row and plx moves down one row.
                                g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 24 - cntx), (float)(plx + f0 * 0.1), StringFormat.GenericTypographic);
                                g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 24 - cntx), (float)(plx + f0 * 1.2), (float)(sx + dnx - cntx), (float)(plx + f0 * 1.2));
                                plx = (float)(plx + f0 * 1.2);
                            } // for(ijkl

                            // Column dividers at 24, 21, 17, 13, 8 and 4 f0 from the right edge
                            // run from the top rule to the bottom of the last row drawn.
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 24 - cntx), ply, (float)(sx + dnx - f0 * 24 - cntx), plx);
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 21 - cntx), ply, (float)(sx + dnx - f0 * 21 - cntx), plx);
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 17 - cntx), ply, (float)(sx + dnx - f0 * 17 - cntx), plx);
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 13 - cntx), ply, (float)(sx + dnx - f0 * 13 - cntx), plx);
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 8 - cntx), ply, (float)(sx + dnx - f0 * 8 - cntx), plx);
                            g.DrawLine(Pens.Lime, (float)(sx + dnx - f0 * 4 - cntx), ply, (float)(sx + dnx - f0 * 4 - cntx), plx);
                            //砂層があれば
                            if (kj == true)
                            {
                                // The asterisk legend goes in the row space below the table, only
                                // when at least one sand row was formatted.
                                moji = " * : 砂杭を含む土層";
                                g.DrawString(moji, fnt, Brushes.Lime, (float)(sx + dnx - f0 * 24 - cntx), (float)(plx + f0 * 0.1), StringFormat.GenericTypographic);
                            }
                            PBlockNo = null;
                        }  // IsVisible(rect
                    } // if(iout > 0) // 出力するブロックがあれば
                }  // Default -1

                // Releases the font created for the results table, which the soil table also used.
                fnt.Dispose();
            }

            // The note is independent of the tables; it returns early when the text is empty,
            // disabled by a negative DrawBikouSw, too small, or anchored outside the panel.
            if (WEnk_Inf.Bikou.Length == 0)
            {
                return;
            }

            if (WEnk_Inf.DrawBikouSw < 0)
            {
                return;
            }

            f0 = (float)(WEnk_Inf.MojiSize[0] / 1000.0 * WEnk_Inf.ZumenScale * scale);
            // This test returns only below 1 px, so unlike the other text blocks the note is still
            // drawn at exactly 1 px.
            if (f0 < 1.0)
            {
                return;
            }

            // The note anchor is a model point, converted like the frame centre and tested against
            // the visible window the same way as the title anchor.
            Gamen.disp_xy(WEnk_Inf.DrawBikouXY.x, WEnk_Inf.DrawBikouXY.y, out sx, out sy);
            if (sx < cntx || sx > cntx + picpanel.Width ||
                sy < cnty || sy > cnty + picpanel.Height)
            {
                return;
            }

            fnt = new Font("ＭＳ ゴシック", f0, GraphicsUnit.Pixel);
            // The note is drawn with its top-left corner at the anchor rather than centred on it.
            g.DrawString(WEnk_Inf.Bikou, fnt, Brushes.Lime, (float)(sx - cntx), (float)(sy - cnty), StringFormat.GenericTypographic);

            fnt.Dispose();
        }
    }
}
