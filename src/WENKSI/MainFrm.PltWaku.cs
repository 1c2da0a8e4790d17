/*
 * Writes the sheet layout for a slope calculation drawing into the plot stream. It draws the outer
 * frame, the title, the scale note, tick marks and numbers along the bottom and left edges, a
 * result table in the top-right corner, an optional table of soil layers below it, and an optional
 * remark text. Every call writes to the same StreamWriter, so the output order is the order of the
 * calls. Model coordinates become sheet positions through GlobalObjects.dcal_cvt, centred on
 * ZumenX/ZumenY with the factor 1000/ZumenScale. Table rows are offsets from the plot area's
 * top-right corner in steps of 1.2 × MojiSize[4]. The result table's bottom edge, kept in y1,
 * becomes the top of the layer table.
 */
using System;
using System.IO;
using System.Text;

namespace WENKSI
{
    public partial class MainFrm
    {
        /// <summary>
        /// Draws all of the sheet furniture in one pass and returns early at several points. If
        /// DispFlag[8] is 0, nothing at all is written, the remark included. Results are read from
        /// CalMinF only when CalSw is nonzero; otherwise fixed placeholder numbers are printed so
        /// the table keeps its shape. Most vertical positions are measured down from ZumenHight +
        /// 10, the top of the plot area, and most horizontal positions left from ZumenWidth + 10,
        /// its right edge.
        /// </summary>
        private void PltWaku(StreamWriter file)
        {
            // Pen value passed as the last argument of the tick, table and text calls. fineling is
            // used only for the remark text at the end, and pen_color only for the frame and the
            // title.
            int bolder = 1;
            int fineling = 2;
            int pen_color = 14;     //線の色
            double rad;
            // rad stays 0 for the whole method, so every dcal_cvt call below receives cos 1 and
            // sin 0 and applies no rotation.
            rad = 0;

            // Used only for GetByteCount, to measure text width in bytes. In Shift_JIS a
            // full-width Japanese character counts as two bytes and a half-width one as one, which
            // is the width ratio the centring and right-alignment arithmetic relies on.
            Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");

            string msg;

            // zok and zok2 hold block attributes. In the layer table's sort they hold the two
            // entries being compared, and in the row loop zok holds the row being printed.
            CBlockZokusei zok;
            CBlockZokusei zok2;

            // Becomes true once a sand-pile row has been printed in the layer table, and then
            // triggers the single footnote row under that table.
            bool flag0;

            flag0 = false;

            //作図枠
            if (WEnk_Inf.DispFlag[8] == 0) return;
            // The outer frame is ZumenWidth + 10 wide and ZumenHight + 20 high. The four calls
            // visit (0,0), (W+10,0), (W+10,H+20) and (0,H+20), with third arguments 0, 1, 1 and 2.
            p_plline(file, 0, 0, 0, bolder, pen_color); p_plline(file, WEnk_Inf.ZumenWidth + 10, 0, 1, bolder, pen_color);
            p_plline(file, WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 20, 1, bolder, pen_color);
            p_plline(file, 0, WEnk_Inf.ZumenHight + 20, 2, bolder, pen_color);
            // This line at H+10 separates a 10-unit title band at the top from the plot area below
            // it. The result table further down hangs from this line.
            p_dline(file, 0, WEnk_Inf.ZumenHight + 10, WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10, pen_color);//水平線(標題)
            // Together with the vertical line below, this leaves a 10-unit strip along the bottom
            // and the left for tick numbers. The plot area is therefore (10,10)–(W+10,H+10), which
            // is why dcal_cvt is given the centre W*0.5+10, H*0.5+10.
            p_dline(file, 10, 10, WEnk_Inf.ZumenWidth + 10, 10, pen_color);       //水平線(文字用)
            p_dline(file, 10, 10, 10, WEnk_Inf.ZumenHight + 10, pen_color);     //垂直線(文字用)
            // CalFlag 5 gets a fixed title. Any other value picks one of three method names (2, 4,
            // or anything else) and then one of two suffixes.
            if (WEnk_Inf.CalFlag == 5)
            {
                msg = "直 線 す べ り 計 算 対 照 図";
            }
            else
            {
                if (WEnk_Inf.CalFlag == 2)
                {
                    msg = "円形すべり（ビショップ法）";
                }
                else
                {
                    if (WEnk_Inf.CalFlag == 4)
                    {
                        msg = "円形すべり（ビショップ法 β=1/3.5）";
                    }
                    else
                    {
                        msg = "円形すべり（修正フェレニウス法）";
                    }
                }
                // The contour suffix is chosen when FlagDC is 2 or 3, or when ColorMap is 1;
                // otherwise the other suffix is used. A title for CalFlag 5 never gets either
                // suffix.
                if (WEnk_Inf.FlagDC == 2 || WEnk_Inf.FlagDC == 3 || WEnk_Inf.ColorMap == 1)
                {
                    msg += "コンター図";
                }
                else
                {
                    msg += "計算対照図";
                }
            }
            // The " Check" suffix is added for any CalFlag, but only when PAnzenSw is nonzero and
            // DispMode is 0.
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode == 0) msg += " Check";
            // Centres the title in the band. The x position is the middle of the sheet minus twice
            // the Shift_JIS byte count (×8/4), and the y position is the band middle H+15 minus 4,
            // half of the height 8. Example: ZumenWidth 380 and a 20-byte title give 195 − 40 =
            // 155.
            vkanji(file, (WEnk_Inf.ZumenWidth + 10) / 2 -
                sjisEnc.GetByteCount(msg) * 8 / 4, WEnk_Inf.ZumenHight + 15 - 4, 8, 8, 0, msg, 0, pen_color);

            // The two trailing spaces are counted in the byte width, so they keep the text clear
            // of the frame's right edge.
            msg = string.Format("Scale 1:{0}  ", WEnk_Inf.ZumenScale);
            // Right-aligns the scale note against the frame's right edge, one unit above the title
            // band line. Example: "Scale 1:200  " is 13 bytes; with MojiSize[2] = 3 it starts 13 ×
            // 3 / 2 = 19.5 left of W+10.
            vkanji(file, WEnk_Inf.ZumenWidth + 10 - sjisEnc.GetByteCount(msg) * WEnk_Inf.MojiSize[2] / 2, WEnk_Inf.ZumenHight + 11, WEnk_Inf.MojiSize[2], WEnk_Inf.MojiSize[2], 0, msg, 0, bolder);
            double x, y;
            int i, j;
            int fl;
            double w1, w2, w3, w4, w5, w6, wy;
            CPointD z1, z2;
            double step, width, ikisa, w;



            // Picks the tick spacing in model units from the scale, using the first threshold that
            // is not exceeded. Example: ZumenScale 250 passes the ≤100 test as false and the ≤300
            // test as true, so step is 2. Any scale above 5000 gets 100.
            if (WEnk_Inf.ZumenScale <= 10) step = 0.1;
            else
            if (WEnk_Inf.ZumenScale <= 30) step = 0.2;
            else
            if (WEnk_Inf.ZumenScale <= 50) step = 0.5;
            else
            if (WEnk_Inf.ZumenScale <= 100) step = 1;
            else
            if (WEnk_Inf.ZumenScale <= 300) step = 2;
            else
            if (WEnk_Inf.ZumenScale <= 500) step = 5;
            else
            if (WEnk_Inf.ZumenScale <= 1000) step = 10;
            else
            if (WEnk_Inf.ZumenScale <= 3000) step = 20;
            else
            if (WEnk_Inf.ZumenScale <= 5000) step = 50;
            else step = 100;

            // Labels go on every fifth tick, except when step is 0.5: the test band 0.495–0.505
            // matches only that value, and then they go on every fourth tick. Example: step 2
            // gives width 10, and step 0.5 gives width 2, so labels fall on whole numbers.
            if (step > (1.0 - 0.01) / 2 && step < (1.0 + 0.01) / 2) width = step * 4;
            else width = step * 5;

            // z1 and z2 are the model-space corners of the plot area: half the sheet size scaled
            // by ZumenScale/1000 around ZumenX/ZumenY. Example: ZumenWidth 380, ZumenHight 260,
            // scale 200, centre (50, 20) gives x from 12 to 88 and y from −6 to 46.
            z1 = new CPointD(WEnk_Inf.ZumenX - WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000.0, WEnk_Inf.ZumenY - WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000.0);
            z2 = new CPointD(WEnk_Inf.ZumenX + WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000.0, WEnk_Inf.ZumenY + WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000.0);


            // Finds the first multiple of step at or above z1.x. The 1e-8 subtraction stops a
            // value a hair above an exact multiple from skipping it. Example: 12.000000001/2 =
            // 6.0000000005 would ceil to 7 and start at 14; with the subtraction it ceils to 6 and
            // starts at 12.
            ikisa = Math.Ceiling(z1.x / step - 0.00000001) * step;

            // Walks along the bottom edge (model y = z1.y) by repeated addition. Because of this
            // accumulation, x can drift slightly from exact multiples, and the label test below
            // allows for that.
            for (x = ikisa; x < z2.x; x = x + step)
            {
                // Its out values w1 and w2 are used as sheet positions. The origin, the factor
                // 1000/ZumenScale and the sheet centre are the same here, in the y loop and for
                // the remark, so all three line up.
                GlobalObjects.dcal_cvt(x, z1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(rad), Math.Sin(rad), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out w1, out w2);
                // Each tick is 1 unit long and points down from the plot's bottom edge into the
                // label strip.
                p_dline(file, w1, w2, w1, w2 - 1, bolder);
                // Math.IEEERemainder rounds the quotient to the nearest integer, so an x just
                // below a multiple of width gives a tiny negative remainder rather than nearly
                // width. Taking the absolute value against 0.001 therefore accepts both sides.
                // Example: width 10 and x = 29.9999999 gives about −1e-7, so the tick is labelled.
                if (Math.Abs(Math.IEEERemainder(x, width)) < 0.001)
                {

                    // One decimal is shown only when width is below 0.99, which happens only for
                    // step 0.1 (width 0.5). Step 0.2 gives width 1.0 and whole-number labels.
                    if (width < 0.99) msg = string.Format("{0:0.0}", x);
                    else msg = string.Format("{0:0}", x);
                    // Labels use a fixed size of 3 and sit at sheet y 5, the middle of the 10-unit
                    // bottom strip. The x offset is 0.75 per character, so "120" starts 2.25 left
                    // of its tick.
                    vkanji(file, w1 - msg.Length * 3.0 / 4, 5, 3, 3, 0, msg, 0, bolder);
                }
            }
            // Same first-multiple rule as for x, applied to the vertical range. The loop then
            // walks up the left edge at model x = z1.x.
            ikisa = Math.Ceiling(z1.y / step - 0.00000001) * step;
            for (y = ikisa; y < z2.y; y = y + step)
            {
                GlobalObjects.dcal_cvt(z1.x, y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(rad), Math.Sin(rad), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out w1, out w2);
                // Left-edge ticks are 1 unit long and point left into the label strip.
                p_dline(file, w1, w2, w1 - 1, w2, bolder);
                if (Math.Abs(Math.IEEERemainder(y, width)) < 0.001)
                {

                    if (width < 0.99) msg = string.Format("{0:0.0}", y);
                    else msg = string.Format("{0:0}", y);
                    // Right-aligns the label so it ends 2 units left of the tick line, at 1.5 per
                    // character. The 1.5 drop puts the text beside the tick rather than above it.
                    vkanji(file, w1 - 2 - msg.Length * 3.0 / 2, w2 - 1.5, 3, 3, 0, msg, 0, bolder);
                }
            }
            // wy is the text height of every table and the unit for all table geometry: rows are
            // 1.2 × wy tall, and columns are placed at multiples of wy left of the right edge.
            wy = WEnk_Inf.MojiSize[4];
            // w is the factor printed in the γ row and used to form γ·F. It is 1 unless PAnzenSw
            // is nonzero, in which case it is PAnzenVal[9].
            w = 1;
            if (WEnk_Inf.PAnzenSw != 0)
            {
                w = WEnk_Inf.PAnzenVal[9];
            }
            // In every branch below, y1 is set to the result table's bottom edge so the layer
            // table can start under it. y2 is a moving row position in the CalFlag 2/4 branch and
            // in the layer table.
            double y1, y2;


            // This branch applies only to CalFlag 0 with CalCTypeF 1 and PAnzenSw set. It draws a
            // 10-row table, 12 × wy tall, from the top-right corner, plus an eleventh row for the
            // sheet-pile value when Yaita_Inf.CalFlag is 2 or 3.
            if (WEnk_Inf.CalFlag == 0 && WEnk_Inf.CalCTypeF == 1 && WEnk_Inf.PAnzenSw != 0)
            {
                //手引き(土木工学会方式）
                y1 = WEnk_Inf.ZumenHight + 10 - wy * 12;     //上
                // Moves the table bottom down one row so the layer table clears the extra
                // sheet-pile row drawn further down.
                if (Yaita_Inf.CalFlag == 2 || Yaita_Inf.CalFlag == 3)
                {
                    y1 = y1 - wy * 1.2;
                }
                // Horizontal row lines run from 14 × wy left of the right edge to the edge itself.
                // The table has no separate right border because its right side lies on x =
                // ZumenWidth + 10, the frame's right side.
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 1.2, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 2.4, bolder);
                // This line starts only at 8 × wy, so it does not cross the label cell, which the
                // X and Y rows of the circle centre share. The label column keeps one merged cell
                // for "X" and "Y".
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                    WEnk_Inf.ZumenHight + 10 - wy * 3.6,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 4.8,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 6,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 6, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 7.2,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 7.2, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 8.4,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 9.6,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 9.6, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 10.8,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 12,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 12, bolder);

                // The short vertical at 8 × wy closes the merged label cell of the centre X/Y
                // rows, between 2.4 and 4.8 × wy.
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                    WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                    WEnk_Inf.ZumenWidth + 10 - wy * 8,
                    WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);

                // Left border of the table, then the divider at 6.5 × wy between the label text
                // and the value column. Both run the full ten rows.
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 0,
                    WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 12, bolder);
                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                    WEnk_Inf.ZumenHight + 10 - wy * 0,
                    WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                    WEnk_Inf.ZumenHight + 10 - wy * 12, bolder);
                // The extra row for the sheet-pile value: its bottom line plus the two verticals
                // extended from 12 to 13.2 × wy. Its text is written near the end of this branch
                // only when Yaita_Inf.CalFlag is exactly 2 or 3.
                if (Yaita_Inf.CalFlag == 2 || Yaita_Inf.CalFlag == 3)
                {
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 13.2,
                    WEnk_Inf.ZumenWidth + 10,
                    WEnk_Inf.ZumenHight + 10 - wy * 13.2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 12,
                    WEnk_Inf.ZumenWidth + 10 - wy * 14,
                    WEnk_Inf.ZumenHight + 10 - wy * 13.2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                    WEnk_Inf.ZumenHight + 10 - wy * 12,
                    WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                    WEnk_Inf.ZumenHight + 10 - wy * 13.2, bolder);
                }

                // The format string is built at run time so DrawKeta[0] sets the decimals.
                // Example: DrawKeta[0] = 2 gives "{0, 12:F2}", and 1.2345 prints right-aligned in
                // 12 characters as "        1.23". With CalSw 0 the fixed 99.0 is shown instead.
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("照査パラメータF" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                }
                else
                {
                    msg = string.Format("照査パラメータF" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                }
                // Text sits 0.1 × wy above the bottom line of its row. The first row spans 0 to
                // 1.2 × wy below the top, so its text is at 1.1 × wy; each later row adds 1.2.
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("耐力作用比 γ･F" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                }
                else
                {
                    // The second row shows F from GetFF multiplied by w. Here w is PAnzenVal[9],
                    // since this branch requires PAnzenSw to be nonzero. Example: F 1.30 and w
                    // 1.10 print 1.43 before rounding by e_marume.
                    msg = string.Format("耐力作用比 γ･F" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF() * w, 0));
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 2.3, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("円形中心     X {0, 12:F3}", 999.0);
                }

                else
                {
                    // Coordinates and the radius always use three decimals (F3), unlike the F and
                    // force rows, whose decimals come from DrawKeta.
                    msg = string.Format("円形中心     X {0, 12:F3}", CalMinF.GetCXY().x);
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 3.5, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("             Y {0, 12:F3}", 999.0);
                }
                else
                {
                    msg = string.Format("             Y {0, 12:F3}", CalMinF.GetCXY().y);
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 4.7, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("半    径     R {0, 12:F3}", 999.0);
                }
                else
                {
                    msg = string.Format("半    径     R {0, 12:F3}", CalMinF.GetRR());
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 5.9, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("解析部分係数 γ{0, 12:F3}", 999.0);
                }
                else
                {
                    // The γ row prints w, the same factor that produced γ·F above.
                    msg = string.Format("解析部分係数 γ{0, 12:F3}", w);
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 7.1, wy, wy, 0, msg, 0, bolder);

                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("起動モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        99999.0);
                }
                else
                {
                    // The second argument of e_marume matches the DrawKeta index used in the same
                    // format string: 0 for the F values, 7 for moments and forces, and 1, 2 and 3
                    // in the layer table.
                    msg = string.Format("起動モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        e_marume(CalMinF.GetMDA(), 7));
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 8.3, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("抵抗モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        99999.0);
                }
                else
                {
                    msg = string.Format("抵抗モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        e_marume(CalMinF.GetMRA(), 7));
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 9.5, wy, wy, 0, msg, 0, bolder);

                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        99999.0);
                }
                else
                {
                    // The force rows divide each moment by GetRR(), the value printed as the
                    // radius R. Example: moment 5000 and R 25 print 200.
                    msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 10.7, wy, wy, 0, msg, 0, bolder);
                if (WEnk_Inf.CalSw == 0)
                {
                    msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        99999.0);
                }
                else
                {
                    msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                        e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
                }
                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 11.9, wy, wy, 0, msg, 0, bolder);

                // Only one of the two sheet-pile rows can appear, chosen by Yaita_Inf.CalFlag.
                // Both show GetMRY divided by the radius, in the row 13.1 × wy below the top.
                if (Yaita_Inf.CalFlag == 2)
                {
                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("矢板土圧抵抗力 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            99999.0);
                    }
                    else
                    {
                        msg = string.Format("矢板土圧抵抗力 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 13.1, wy, wy, 0, msg, 0, bolder);
                }
                else if (Yaita_Inf.CalFlag == 3)
                {
                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("矢板せん断抵抗 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            99999.0);
                    }
                    else
                    {
                        msg = string.Format("矢板せん断抵抗 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 13.1, wy, wy, 0, msg, 0, bolder);
                }
            }
            else
            {
                // This branch applies to circular methods 2 or 4 with PAnzenSw set. The base table
                // is 9 rows (10.8 × wy); CalCTypeF 1 adds a γ·F row as the second row, pushing
                // everything below it down by 1.2 × wy.
                if ((WEnk_Inf.CalFlag == 2 || WEnk_Inf.CalFlag == 4) && WEnk_Inf.PAnzenSw != 0)
                {
                    y1 = WEnk_Inf.ZumenHight + 10 - wy * 10.8;     //上
                    if (WEnk_Inf.CalCTypeF == 1)
                    {
                        // y1 is lowered by the height of the γ·F row, which appears only when
                        // CalCTypeF is 1.
                        y1 = y1 - wy * 1.2;
                    }
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 1.2, bolder);

                    // The row lines depend on CalCTypeF. With the γ·F row present, the merged X/Y
                    // cell is at 2.4–4.8 × wy, so the partial line is at 3.6; without it the cell
                    // is at 1.2–3.6, so the partial line is at 2.4.
                    if (WEnk_Inf.CalCTypeF == 1)
                    {
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                    }
                    else
                    {
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                    }
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 4.8,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 6,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 6, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 7.2,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 7.2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 8.4,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 9.6,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 9.6, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 10.8,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                    // The vertical closing the merged X/Y label cell follows the same shift:
                    // 2.4–4.8 × wy with the γ·F row, 1.2–3.6 without it.
                    if (WEnk_Inf.CalCTypeF == 1)
                    {
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                            WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);
                    }
                    else
                    {
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                            WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                    }
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 0,
                        WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                        WEnk_Inf.ZumenHight + 10 - wy * 0,
                        WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                        WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);

                    // The tenth row's lines are added below 10.8 × wy only in the CalCTypeF 1
                    // layout, matching the lowered y1.
                    if (WEnk_Inf.CalCTypeF == 1)
                    {
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 12,
                        WEnk_Inf.ZumenWidth + 10,
                        WEnk_Inf.ZumenHight + 10 - wy * 12, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 10.8,
                        WEnk_Inf.ZumenWidth + 10 - wy * 14,
                        WEnk_Inf.ZumenHight + 10 - wy * 12, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                        WEnk_Inf.ZumenHight + 10 - wy * 10.8,
                        WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                        WEnk_Inf.ZumenHight + 10 - wy * 12, bolder);
                    }

                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("照査パラメータF" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                    }
                    else
                    {
                        msg = string.Format("照査パラメータF" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                    // y2 tracks where the rows after the first would start. It begins 0.1 × wy
                    // below the top so each later text lands 0.1 × wy above its row line. Example:
                    // without the γ·F row, centre X is written at y2 − 2.2wy = H+10 − 2.3wy.
                    y2 = WEnk_Inf.ZumenHight + 10 - wy * 0.1;
                    if (WEnk_Inf.CalCTypeF == 1)
                    {
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("耐力作用比 γ･F" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                        }
                        else
                        {
                            msg = string.Format("耐力作用比 γ･F" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF() * w, 0));
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 2.3, wy, wy, 0, msg, 0, bolder);
                        // After the γ·F row is written, every remaining row is shifted down by one
                        // row height through y2.
                        y2 = y2 - wy * 1.2;
                    }




                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("円形中心     X {0, 12:F3}", 999.0);
                    }

                    else
                    {
                        msg = string.Format("円形中心     X {0, 12:F3}", CalMinF.GetCXY().x);
                    }
                    // From here on, positions are relative to y2, so the same calls serve both
                    // layouts.
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 2.2, wy, wy, 0, msg, 0, bolder);
                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("             Y {0, 12:F3}", 999.0);
                    }
                    else
                    {
                        msg = string.Format("             Y {0, 12:F3}", CalMinF.GetCXY().y);
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 3.4, wy, wy, 0, msg, 0, bolder);
                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("半    径     R {0, 12:F3}", 999.0);
                    }
                    else
                    {
                        msg = string.Format("半    径     R {0, 12:F3}", CalMinF.GetRR());
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 4.6, wy, wy, 0, msg, 0, bolder);
                    // The γ row's label depends on CalCTypeF, but the value printed is w in both
                    // cases.
                    if (WEnk_Inf.CalCTypeF == 1)
                    {
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("解析部分係数 γ{0, 12:F3}", 999.0);
                        }
                        else
                        {
                            msg = string.Format("解析部分係数 γ{0, 12:F3}", w);
                        }
                    }
                    else
                    {
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("構造解析係数 γ{0, 12:F3}", 999.0);
                        }
                        else
                        {
                            msg = string.Format("構造解析係数 γ{0, 12:F3}", w);
                        }
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 5.8, wy, wy, 0, msg, 0, bolder);

                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("起動モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            99999.0);
                    }
                    else
                    {
                        msg = string.Format("起動モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            e_marume(CalMinF.GetMDA(), 7));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 7, wy, wy, 0, msg, 0, bolder);
                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("抵抗モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            99999.0);
                    }
                    else
                    {
                        msg = string.Format("抵抗モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            e_marume(CalMinF.GetMRA(), 7));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 8.2, wy, wy, 0, msg, 0, bolder);

                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            99999.0);
                    }
                    else
                    {
                        msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 9.4, wy, wy, 0, msg, 0, bolder);
                    if (WEnk_Inf.CalSw == 0)
                    {
                        msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            99999.0);
                    }
                    else
                    {
                        msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                            e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
                    }
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, y2 - wy * 10.6, wy, wy, 0, msg, 0, bolder);
                }
                else
                {
                    // CalFlag 5 is the straight-line slip case. Instead of a centre and radius it
                    // prints a start point from GetCXY and an end point from GetDXY, and its force
                    // rows print the values as returned, without dividing by a radius.
                    if (WEnk_Inf.CalFlag == 5)
                    {
                        // With CalCTypeL 1 and PAnzenSw set, the table has 9 rows (10.8 × wy): F,
                        // γ·F, start X/Y, end X/Y, γ, and the two forces.
                        if (WEnk_Inf.CalCTypeL == 1 && WEnk_Inf.PAnzenSw != 0)
                        {
                            y1 = WEnk_Inf.ZumenHight + 10 - wy * 10.8;     //上
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 1.2, bolder);

                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 2.4, bolder);
                            // The lines at 3.6 and 6 × wy start at 8 × wy, splitting the start and
                            // end points into two merged X/Y label cells. The vertical below spans
                            // both cells, from 2.4 to 7.2 × wy.
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 3.6,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);

                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 4.8,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 6,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 6, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 7.2,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 7.2, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 8.4,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 9.6,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 9.6, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 10.8,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                                WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 7.2, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 0,
                                WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                                WEnk_Inf.ZumenHight + 10 - wy * 0,
                                WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                                WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);

                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("照査パラメータF" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                            }
                            else
                            {
                                msg = string.Format("照査パラメータF" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("耐力作用比 γ･F" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                            }
                            else
                            {
                                msg = string.Format("耐力作用比 γ･F" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF() * w, 0));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 2.3, wy, wy, 0, msg, 0, bolder);
                            // GetCXY supplies the start point here, the same getter the circular
                            // branches use for the circle centre.
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("すべり開始点 X {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("すべり開始点 X {0, 12:F3}", CalMinF.GetCXY().x);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 3.5, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("             Y {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("             Y {0, 12:F3}", CalMinF.GetCXY().y);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 4.7, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("すべり終了点 X {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("すべり終了点 X {0, 12:F3}", CalMinF.GetDXY().x);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 5.9, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("             Y {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("             Y {0, 12:F3}", CalMinF.GetDXY().y);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 7.1, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("解析部分係数 γ{0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("解析部分係数 γ{0, 12:F3}", w);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 8.3, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    99999.0);
                            }
                            else
                            {
                                // Unlike the circular branches, GetMDA and GetMRA are printed
                                // directly, with no division by GetRR.
                                msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    e_marume(CalMinF.GetMDA(), 7));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 9.5, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    99999.0);
                            }
                            else
                            {
                                msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    e_marume(CalMinF.GetMRA(), 7));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 10.7, wy, wy, 0, msg, 0, bolder);
                        }
                        else
                        {
                            // The other straight-line layout has 7 rows (8.4 × wy): F, start X/Y,
                            // end X/Y, and the two forces. It has no γ rows, and its merged cells
                            // are at 1.2–3.6 and 3.6–6 × wy.
                            y1 = WEnk_Inf.ZumenHight + 10 - wy * 8.4;     //上

                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 1.2, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 2.4, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 3.6,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 4.8,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 6,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 6, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 7.2,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 7.2, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 8.4,
                                WEnk_Inf.ZumenWidth + 10,
                                WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);
                            // One vertical at 8 × wy closes both merged X/Y label cells, from 1.2
                            // down to 6 × wy.
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                                WEnk_Inf.ZumenWidth + 10 - wy * 8,
                                WEnk_Inf.ZumenHight + 10 - wy * 6, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 0,
                                WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                                WEnk_Inf.ZumenHight + 10 - wy * 0,
                                WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                                WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);

                            // Only the label of the first row depends on PAnzenSw; the value is
                            // GetFF either way. The row position and the placeholder are the same
                            // in both cases.
                            if (WEnk_Inf.PAnzenSw != 0)
                            {
                                if (WEnk_Inf.CalSw == 0)
                                {
                                    msg = string.Format("耐力作用比 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                                }
                                else
                                {
                                    msg = string.Format("耐力作用比 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                                }
                                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                            }
                            else
                            {
                                if (WEnk_Inf.CalSw == 0)
                                {
                                    msg = string.Format("最小安全率 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                                }
                                else
                                {
                                    msg = string.Format("最小安全率 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                                }
                                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                            }
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("すべり開始点 X {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("すべり開始点 X {0, 12:F3}", CalMinF.GetCXY().x);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 2.3, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("             Y {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("             Y {0, 12:F3}", CalMinF.GetCXY().y);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 3.5, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("すべり終了点 X {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("すべり終了点 X {0, 12:F3}", CalMinF.GetDXY().x);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 4.7, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("             Y {0, 12:F3}", 999.0);
                            }
                            else
                            {
                                msg = string.Format("             Y {0, 12:F3}", CalMinF.GetDXY().y);
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 5.9, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    99999.0);
                            }
                            else
                            {
                                msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    e_marume(CalMinF.GetMDA(), 7));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 7.1, wy, wy, 0, msg, 0, bolder);
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    99999.0);
                            }
                            else
                            {
                                msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                    e_marume(CalMinF.GetMRA(), 7));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 8.3, wy, wy, 0, msg, 0, bolder);
                        }
                    }
                    else
                    {
                        // This is the remaining case: any CalFlag other than 5 that did not match
                        // the two earlier conditions. It draws an 8-row table (9.6 × wy) with F,
                        // centre X/Y, R, the two moments and the two forces.
                        y1 = WEnk_Inf.ZumenHight + 10 - wy * 9.6;
                        // The sheet-pile row is added only when CalFlag is 0. Other CalFlag values
                        // get no sheet-pile row even if Yaita_Inf.CalFlag is 2 or 3.
                        if (WEnk_Inf.CalFlag == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2 || Yaita_Inf.CalFlag == 3)
                            {
                                y1 = y1 - wy * 1.2;
                            }
                        }


                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 1.2, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 2.4, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 4.8,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 4.8, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 6,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 6, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 7.2,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 7.2, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 8.4,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 8.4, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 9.6,
                            WEnk_Inf.ZumenWidth + 10,
                            WEnk_Inf.ZumenHight + 10 - wy * 9.6, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 1.2,
                            WEnk_Inf.ZumenWidth + 10 - wy * 8,
                            WEnk_Inf.ZumenHight + 10 - wy * 3.6, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 0,
                            WEnk_Inf.ZumenWidth + 10 - wy * 14,
                            WEnk_Inf.ZumenHight + 10 - wy * 9.6, bolder);
                        p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                            WEnk_Inf.ZumenHight + 10 - wy * 0,
                            WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                            WEnk_Inf.ZumenHight + 10 - wy * 9.6, bolder);
                        // Draws the ninth row's bottom line and extends both verticals to 10.8 ×
                        // wy under the same condition that lowered y1.
                        if (WEnk_Inf.CalFlag == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2 || Yaita_Inf.CalFlag == 3)
                            {
                                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                               WEnk_Inf.ZumenHight + 10 - wy * 10.8,
                               WEnk_Inf.ZumenWidth + 10,
                               WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 9.6,
                                WEnk_Inf.ZumenWidth + 10 - wy * 14,
                                WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                                p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                                WEnk_Inf.ZumenHight + 10 - wy * 9.6,
                                WEnk_Inf.ZumenWidth + 10 - wy * 6.5,
                                WEnk_Inf.ZumenHight + 10 - wy * 10.8, bolder);
                            }
                        }

                        // As in the straight-line branch, PAnzenSw chooses only the label of the
                        // first row, not its value.
                        if (WEnk_Inf.PAnzenSw != 0)
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("耐力作用比 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                            }
                            else
                            {
                                msg = string.Format("耐力作用比 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                        }
                        else
                        {
                            if (WEnk_Inf.CalSw == 0)
                            {
                                msg = string.Format("最小安全率 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", 99.0);
                            }
                            else
                            {
                                msg = string.Format("最小安全率 Fmin" + "{0, 12:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                            }
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                        }

                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("円形中心     X {0, 12:F3}", 999.0);
                        }
                        else
                        {
                            msg = string.Format("円形中心     X {0, 12:F3}", CalMinF.GetCXY().x);
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 2.3, wy, wy, 0, msg, 0, bolder);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("             Y {0, 12:F3}", 999.0);
                        }
                        else
                        {
                            msg = string.Format("             Y {0, 12:F3}", CalMinF.GetCXY().y);
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 3.5, wy, wy, 0, msg, 0, bolder);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("半    径     R {0, 12:F3}", 999.0);
                        }
                        else
                        {
                            msg = string.Format("半    径     R {0, 12:F3}", CalMinF.GetRR());
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 4.7, wy, wy, 0, msg, 0, bolder);

                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("起動モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                99999.0);
                        }
                        else
                        {
                            msg = string.Format("起動モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                e_marume(CalMinF.GetMDA(), 7));
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 5.9, wy, wy, 0, msg, 0, bolder);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("抵抗モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                99999.0);
                        }
                        else
                        {
                            msg = string.Format("抵抗モーメント " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                e_marume(CalMinF.GetMRA(), 7));
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 7.1, wy, wy, 0, msg, 0, bolder);

                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                99999.0);
                        }
                        else
                        {
                            // The forces here are again the moments divided by GetRR, as in the
                            // other circular layouts.
                            msg = string.Format("起  動  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 8.3, wy, wy, 0, msg, 0, bolder);
                        if (WEnk_Inf.CalSw == 0)
                        {
                            msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                99999.0);
                        }
                        else
                        {
                            msg = string.Format("抵  抗  力     " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
                        }
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 9.5, wy, wy, 0, msg, 0, bolder);

                        // The sheet-pile text is written 10.7 × wy below the top, inside the row
                        // drawn at 9.6–10.8. It is written only for Yaita_Inf.CalFlag 2 or 3.
                        if (WEnk_Inf.CalFlag == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2)
                            {
                                if (WEnk_Inf.CalSw == 0)
                                {
                                    msg = string.Format("矢板土圧抵抗力 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                        99999.0);
                                }
                                else
                                {
                                    msg = string.Format("矢板土圧抵抗力 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                        e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                                }
                                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 10.7, wy, wy, 0, msg, 0, bolder);
                            }
                            else if (Yaita_Inf.CalFlag == 3)
                            {
                                if (WEnk_Inf.CalSw == 0)
                                {
                                    msg = string.Format("矢板せん断抵抗 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                        99999.0);
                                }
                                else
                                {
                                    msg = string.Format("矢板せん断抵抗 " + "{0, 12:F" + WEnk_Inf.DrawKeta[7].ToString() + "}",
                                        e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                                }
                                vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 14, WEnk_Inf.ZumenHight + 10 - wy * 10.7, wy, wy, 0, msg, 0, bolder);
                            }
                        }
                    }
                }
            }

            // The layer table is drawn only when MojiSize[15] is negative; a zero or positive
            // value skips it and goes straight to the remark. It is placed under the result table,
            // starting from y1.
            if (WEnk_Inf.MojiSize[15] < 0.0)
            {
                //作図順位の表
                fl = 0;
                // Counts the blocks that will produce a row: PenNo at least 0 and DrawFlag
                // nonzero. If none qualify, no table, not even its header, is drawn.
                for (i = 0; i < Block.GetCount(); i++)
                {
                    zok = Block.GetZokusei(i);
                    if (zok.GetPenNo() >= 0 && zok.GetDrawFlag() != 0)
                    {
                        fl++;
                    }
                }
                if (fl > 0)
                {
                    //DrawNo順に並べ替える
                    int n = Block.GetCount();
                    // jun is a permutation of all block indices, undrawn ones included; the row
                    // loop filters them out later. Only jun is sorted, while the blocks themselves
                    // stay in place.
                    int[] jun = new int[n];
                    for (i = 0; i < n; i++)
                    {
                        jun[i] = i;
                    }
                    // Sorting is skipped when at most one block is drawable, since its row order
                    // cannot change.
                    if (fl > 1)
                    {
                        int ii, flag;

                        int gap = n;

                        // Comb sort on DrawNo. The gap shrinks by a factor of 1.3 each pass and
                        // the loop ends only after a pass with gap 1 makes no swap. Example: n =
                        // 20 gives gaps 15, 11, 8, 6, 4, 3, 2, 1, then 1 until no swap happens.
                        do
                        {
                            gap = (int)(gap / 1.3);
                            if (gap < 1) gap = 1;
                            // A gap of 9 or 10 is replaced by 11, the usual comb-sort variant that
                            // avoids a slow shrink sequence. Example: n = 13 gives 13/1.3 = 10,
                            // which becomes 11.
                            if (gap == 9 || gap == 10) gap = 11;
                            flag = 0;
                            for (i = 0; i < (n - gap); i++)
                            {
                                ii = i + gap;
                                zok = Block.GetZokusei(jun[i]);
                                zok2 = Block.GetZokusei(jun[ii]);
                                if (zok.GetDrawNo() >= zok2.GetDrawNo())
                                {
                                    // A strictly larger DrawNo always swaps. Equal DrawNo values
                                    // swap only when the earlier slot holds the larger block
                                    // index, so ties end up in ascending block order and the
                                    // result does not depend on the starting order.
                                    if (zok.GetDrawNo() != zok2.GetDrawNo() || jun[i] >= jun[ii])
                                    {
                                        j = jun[i];
                                        jun[i] = jun[ii];
                                        jun[ii] = j;
                                        flag++;
                                    }
                                }
                            }
                        } while (flag != 0 || gap != 1);
                    }
                    // w6 and w5 scale the tangent of the friction angle, for ordinary layers and
                    // sand-pile layers respectively. They stay 1 unless PAnzenSw is nonzero and
                    // DispMode is nonzero.
                    w6 = 1.0;
                    w5 = 1.0;
                    if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
                    {
                        w6 = WEnk_Inf.PAnzenVal[7];
                        w5 = WEnk_Inf.PAnzenVal[16];
                    }
                    // The table is 24 × wy wide and hangs from the right edge. Its top line is one
                    // row below y1, leaving a blank row between the result table and this one.
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 24,
                        y1 - wy * 1.2,
                        WEnk_Inf.ZumenWidth + 10, y1 - wy * 1.2, bolder);
                    // The header's column names get a k suffix when DispMode is 0, a d suffix
                    // otherwise, and none when PAnzenSw is 0. These are the same cases that decide
                    // the factors applied to the values below.
                    if (WEnk_Inf.PAnzenSw == 0) msg = "  No     W1      W2      C0        K      φ";
                    else
                        if (WEnk_Inf.DispMode == 0) msg = "  No     W1k     W2k     C0k       Kk     φk";
                    else msg = "  No     W1d     W2d     C0d       Kd     φd";
                    vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 24, y1 - wy * 2.3, wy, wy, 0, msg, 0, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 24,
                        y1 - wy * 2.4, WEnk_Inf.ZumenWidth + 10, y1 - wy * 2.4, bolder);
                    // After these two lines, y1 is the table's top line and y2 the header's bottom
                    // line. y2 then moves down one row per printed layer, and both are used for
                    // the column verticals at the end.
                    y1 = y1 - wy * 1.2;
                    y2 = y1 - wy * 1.2;
                    // Rows are visited in sorted DrawNo order through jun. Blocks that fail the
                    // PenNo/DrawFlag test use no row.
                    for (j = 0; j < n; j++)
                    {
                        i = jun[j];
                        zok = Block.GetZokusei(i);
                        if (zok.GetPenNo() >= 0 && zok.GetDrawFlag() != 0)
                        {
                            // Stops before a row whose bottom would fall below y = 10, the plot
                            // area's lower edge. The remaining layers are not shown, but the
                            // verticals and the footnote still follow.
                            if (y2 - wy * 1.2 < 10) break;
                            w2 = 1.0;
                            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
                            {
                                // The factor for C0 and K depends on the layer's TutiSw. Values 1
                                // and 4 use PAnzenVal[17] and any other value uses PAnzenVal[8],
                                // but only in the PAnzenSw/DispMode case; otherwise it is 1.
                                if (zok.GetTutiSw() != 1 && zok.GetTutiSw() != 4) w2 = WEnk_Inf.PAnzenVal[8];
                                else w2 = WEnk_Inf.PAnzenVal[17];
                            }

                            if (zok.GetSunaSw() == 0)
                            {
                                // The {0, 5} number field and the " *" + {0, 3} field below are
                                // both 5 characters wide, so sand-pile rows keep the same columns
                                // as the others.
                                msg = string.Format("{0, 5} {1, 7:F" + WEnk_Inf.DrawKeta[1].ToString() + "} ", zok.GetDrawNo(),
                                e_marume(get_PAnzenW(i, 1, 0), 1));
                            }
                            else
                            {
                                flag0 = true;
                                w3 = get_PAnzenW(i, 1, 0);
                                // The first weight column of a sand-pile layer is an area-weighted
                                // mix using GetSunaAs as the pile share. Example: As 0.2, soil
                                // value 18 and pile value 20 give 20 × 0.2 + 18 × 0.8 = 18.4.
                                w4 = get_PAnzenS(i, 1, 0) * zok.GetSunaAs() + w3 * (1.0 - zok.GetSunaAs());
                                msg = string.Format(" *{0, 3} {1, 7:F" + WEnk_Inf.DrawKeta[1].ToString() + "} ", zok.GetDrawNo(), e_marume(w4, 1));
                            }
                            // The second weight column, and the C0 and K columns below, print
                            // dashes instead of a number when the rounded value is within 1e-8 of
                            // zero. Each dash string is as wide as its numeric field plus the
                            // trailing space: 8 characters for width 7, 10 for width 9.
                            w3 = e_marume(get_PAnzenW(i, 2, 0), 1);
                            if (Math.Abs(w3) < 0.00000001)
                            {
                                msg += "   ---- ";
                            }
                            else
                            {
                                msg += string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[1].ToString() + "} ", w3);
                            }
                            // C0 and K are both multiplied by the TutiSw-dependent factor w2
                            // before rounding.
                            w3 = e_marume(zok.GetC0() * w2, 2);
                            if (Math.Abs(w3) < 0.00000001)
                            {
                                msg += "     ---- ";
                            }
                            else
                            {
                                msg += string.Format("{0, 9:F" + WEnk_Inf.DrawKeta[2].ToString() + "} ", w3);
                            }
                            w3 = e_marume(zok.GetK() * w2, 2);
                            if (Math.Abs(w3) < 0.00000001)
                            {
                                msg += "   ---- ";
                            }
                            else
                            {
                                msg += string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[2].ToString() + "} ", w3);
                            }
                            if (zok.GetSunaSw() == 0)
                            {
                                // The friction angle is scaled through its tangent, not directly.
                                // Example: φ 30° and w6 0.8 give tan 0.5774 × 0.8 = 0.4619, and
                                // atan of that is about 24.79°. With w6 1 the angle comes back
                                // unchanged.
                                w4 = Math.Tan(zok.GetF() * Math.PI / 180);
                                w4 = w4 * w6;
                                w3 = e_marume(Math.Atan(w4) / Math.PI * 180, 3);
                                if (Math.Abs(w3) < 0.00000001)
                                {
                                    msg += "   ---- ";
                                }
                                else
                                {
                                    msg += string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[3].ToString() + "}", w3);
                                }
                            }
                            else
                            {
                                // Sand-pile layers use GetSunaF and w5 instead. Their angle is
                                // always printed as a number, even when it is zero.
                                w4 = Math.Tan(zok.GetSunaF() * Math.PI / 180);
                                w4 = w4 * w5;
                                w3 = e_marume(Math.Atan(w4) / Math.PI * 180, 3);
                                msg += string.Format("{0, 7:F" + WEnk_Inf.DrawKeta[3].ToString() + "}", w3);
                            }
                            // Each row's text is written 0.1 × wy above the row's bottom line,
                            // which is drawn next, and y2 then steps down to that line.
                            vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 24, y2 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                            p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 24,
                                y2 - wy * 1.2, WEnk_Inf.ZumenWidth + 10, y2 - wy * 1.2, bolder);
                            y2 = y2 - wy * 1.2;
                        }
                    }
                    // Column dividers at 24, 21, 17, 13, 8 and 4 × wy run from the top line to the
                    // last row drawn. The right edge lies on the frame's right side at ZumenWidth
                    // + 10.
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 24, y1, WEnk_Inf.ZumenWidth + 10 - wy * 24, y2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 21, y1, WEnk_Inf.ZumenWidth + 10 - wy * 21, y2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 17, y1, WEnk_Inf.ZumenWidth + 10 - wy * 17, y2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 13, y1, WEnk_Inf.ZumenWidth + 10 - wy * 13, y2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 8, y1, WEnk_Inf.ZumenWidth + 10 - wy * 8, y2, bolder);
                    p_dline(file, WEnk_Inf.ZumenWidth + 10 - wy * 4, y1, WEnk_Inf.ZumenWidth + 10 - wy * 4, y2, bolder);
                    // The footnote goes one row below the last printed layer. It appears only if a
                    // sand-pile row was actually printed before any early stop.
                    if (flag0)
                    {
                        msg = " * : 砂杭を含む土層";
                        vkanji(file, WEnk_Inf.ZumenWidth + 10 - wy * 24, y2 - wy * 1.1, wy, wy, 0, msg, 0, bolder);
                    }
                }
            }

            //備考の表示
            if (WEnk_Inf.Bikou.Length == 0) return;
            // Drawing ends here with no remark when the remark text is empty, when DrawBikouSw is
            // negative, or when its text size MojiSize[0] is below 0.1.
            if (WEnk_Inf.DrawBikouSw < 0) return;
            if (WEnk_Inf.MojiSize[0] < 0.1) return;
            // The remark position is stored in model coordinates and goes through the same
            // conversion as the tick marks, so it moves with ZumenX, ZumenY and ZumenScale.
            GlobalObjects.dcal_cvt(WEnk_Inf.DrawBikouXY.x, WEnk_Inf.DrawBikouXY.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(rad), Math.Sin(rad), 1000.0 / WEnk_Inf.ZumenScale,
                WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out w1, out w2);
            // The remark is skipped when its sheet y falls outside the plot area's vertical range
            // 10 to ZumenHight + 10. Its x position is not checked.
            if (w2 < 10 || w2 > WEnk_Inf.ZumenHight + 10) return;
            // The y position is lowered by one text height, so the stored point sits one character
            // height above the y passed to vkanji. It is drawn with fineling, the only use of that
            // pen value.
            vkanji(file, w1, w2
                - WEnk_Inf.MojiSize[0], WEnk_Inf.MojiSize[0], WEnk_Inf.MojiSize[0], 0, WEnk_Inf.Bikou, 0, fineling);



        }
    }
}
