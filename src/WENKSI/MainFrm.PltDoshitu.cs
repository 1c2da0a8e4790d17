/*
 * Writes annotation for each block to a plot stream: a block is processed only when it has a
 * non-negative pen number and draw direction and its draw point lies inside the given window. The
 * point is converted to sheet coordinates with dcal_cvt, and every line and text item for that
 * block is placed relative to the result through p_dline and vkanji. When MojiSize[15] is
 * positive, a block with water switch 1 or 2 gets a drawn marker; other blocks get labelled
 * values, stacked one per line for draw direction 1 or run together on one line for direction 2.
 * When MojiSize[15] is not positive, only the bracketed draw number is written. The Ke, Ks and
 * tmpval scaling applies only when PAnzenSw and DispMode are both nonzero.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using AECLicense2;
using WENKSI;

namespace WENKSI
{
	public partial class MainFrm : Form
	{

        /// <summary>
        /// The window bounds are in the same coordinates as GetDrawXY and are tested before
        /// conversion, so nothing is written for blocks outside them.
        /// </summary>
        private void PltDoshitu(StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
        {
            // line_id goes to every p_dline call and lft to every vkanji call, so all output from
            // this method shares these two values.
            int line_id = 9;
            int lft = 10;
            // kaiten is zero, so dcal_cvt gets cos 1 and sin 0, which means no rotation is passed
            // in.
            double kaiten = 0;
            // moji_size serves as text height and width, as the marker size, and, multiplied by
            // 1.2, as the step between stacked lines.
            double moji_size = WEnk_Inf.MojiSize[1];

            // The encoding is used only to count bytes when offsetting the draw-number label near
            // the end.
            Encoding ENCODING_SJIS = Encoding.GetEncoding("Shift_JIS");


            // When DispFlag[11] is zero the method writes nothing at all.
            if (WEnk_Inf.DispFlag[11] == 0)
                return;
            // A text size below 0.1 also suppresses all output, including the markers and the draw
            // numbers.
            if (moji_size < 0.1)
                return;

            string txt;
            double tmpval;
            double Ke;
            double Ks;
            // Ke scales the tangent of GetF and Ks the tangent of GetSunaF; both stay 1.0 unless
            // both switches below are nonzero.
            Ke = Ks = 1.0;
            if (WEnk_Inf.PAnzenSw != 0)
            {
                if (WEnk_Inf.DispMode != 0)
                {
                    Ke = WEnk_Inf.PAnzenVal[7];
                    Ks = WEnk_Inf.PAnzenVal[16];
                }
            }

            CBlockZokusei bzok;
            CPointD pt;
            double gx, gy;
            double Zansuiline;
            double tmp;
            double temp;
            double tox, toy;
            // The loop index i is also the block index handed to get_PAnzenW and get_PAnzenS, so
            // it must match the block order.
            for (int i = 0; i < Block.GetCount(); i++)
            {
                bzok = Block.GetZokusei(i);
                // A negative pen number or draw direction marks a block that is skipped.
                if (bzok.GetPenNo() < 0 || bzok.GetDrawMuki() < 0)
                    continue;
                pt = bzok.GetDrawXY();
                // The bounds test is inclusive, so a point lying exactly on the window edge is
                // still drawn.
                if (pt.x < xxmin || pt.x > xxmax || pt.y < yymin || pt.y > yymax)
                    continue;

                // Scale 1000/ZumenScale and an offset of half the sheet size plus 10 map the model
                // point to gx, gy, the anchor used for everything drawn for this block.
                GlobalObjects.dcal_cvt(pt.x, pt.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(kaiten), Math.Sin(kaiten), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out gx, out gy);
                if (WEnk_Inf.MojiSize[15] > 0)
                {
                    // The three segments form a triangle with its apex at gx, gy and a top edge
                    // one moji_size wide at gy plus half a size.
                    if (bzok.GetWaterSw() == 1 || bzok.GetWaterSw() == 2)
                    {
                        p_dline(file, gx, gy, gx - moji_size * 0.5, gy + moji_size * 0.5, line_id);
                        p_dline(file, gx - moji_size * 0.5, gy + moji_size * 0.5, gx + moji_size * 0.5, gy + moji_size * 0.5, line_id);
                        p_dline(file, gx, gy, gx + moji_size * 0.5, gy + moji_size * 0.5, line_id);

                        // tmp takes the values 0.2, 0.4, 0.6, 0.8 and 1.0, and the 0.001 margin
                        // keeps the last step despite rounding. At 0.2 the line spans gx±moji_size
                        // at 0.2·moji_size below gy; at 1.0 it spans gx±0.2·moji_size at
                        // gy−moji_size, giving five lines that narrow downward.
                        for (tmp = 0.2; tmp < 1.0 + 0.001; tmp += 0.2)
                            p_dline(file, gx - moji_size * (1.2 - tmp), gy - moji_size * tmp, gx + moji_size * (1.2 - tmp), gy - moji_size * tmp, line_id);
                    }
                    else
                    {
                        // Zansuiline is a y level compared with the block's y extents: the part
                        // above it gets the ｗ label and the part below it gets the ｗ' label.
                        Zansuiline = ZanSuii(bzok.GetPoint().x, ZenSuii(), 0);
                        // tmpval multiplies only the c values. It uses PAnzenVal[17] when
                        // GetTutiSw is 1 or 4 and PAnzenVal[8] otherwise.
                        tmpval = 1.0;
                        if (WEnk_Inf.PAnzenSw != 0)
                        {
                            if (WEnk_Inf.DispMode != 0)
                            {
                                if (bzok.GetTutiSw() != 1 && bzok.GetTutiSw() != 4)
                                    tmpval = WEnk_Inf.PAnzenVal[8];
                                else
                                    tmpval = WEnk_Inf.PAnzenVal[17];
                            }
                        }

                        // Blocks whose minimum y exceeds their maximum y beyond the tolerance are
                        // skipped here, which also skips the number label.
                        if (bzok.GetXYMin().y > bzok.GetXYMax().y + 0.0000001)
                            continue;

                        // Direction 1 stacks items downward: the first baseline is gy−moji_size
                        // and toy drops by 1.2·moji_size after each item actually drawn.
                        if (bzok.GetDrawMuki() == 1)
                        {
                            // If the draw direction is neither 1 nor 2, nothing is written for
                            // this block even though Zansuiline was computed.
                            toy = gy;
                            //W=
                            if (bzok.GetXYMax().y > Zansuiline + 0.0000001)
                            {
                                // The precision is spliced into the format at run time; with
                                // DrawKeta[1] equal to 1 the item becomes "{0, 6:F1}",
                                // right-aligned in six characters, so 18.0 prints as "  18.0".
                                txt = "ｗ ={0, 6:F" + WEnk_Inf.DrawKeta[1] + "}" + " kN/m\\u3";
                                txt = string.Format(txt, e_marume(get_PAnzenW(i, 2, 0), 1));
                                vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                toy -= moji_size * 1.2;
                            }
                            if (bzok.GetXYMin().y < Zansuiline - 0.0000001)
                            {
                                txt = "ｗ'={0, 6:F" + WEnk_Inf.DrawKeta[1] + "}" + " kN/m\\u3";
                                txt = string.Format(txt, e_marume(get_PAnzenW(i, 3, 0), 1));
                                vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                toy -= moji_size * 1.2;
                            }
                            txt = "";
                            // When K is zero, c is a constant, printed if it is nonzero or if
                            // DrawCFSw is 1. When K is nonzero, the K term is followed by the C0
                            // term.
                            if (Math.Abs(bzok.GetK()) < 0.000001)
                            {
                                if (Math.Abs(bzok.GetC0()) < 0.000001)
                                {
                                    if (WEnk_Inf.DrawCFSw == 1)
                                        txt = "ｃ =" + string.Format("{0, 6:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetC0() * tmpval, 2)) + " kN/m\\u2";
                                }
                                else
                                    txt = "ｃ =" + string.Format("{0, 6:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetC0() * tmpval, 2)) + " kN/m\\u2";
                            }
                            else
                            {
                                txt = "ｃ =" + string.Format("{0, 6:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetK() * tmpval, 2)) + "･z";
                                // A negative C0 is printed as "-" followed by its magnitude, so
                                // the text never shows "+-".
                                if (Math.Abs(bzok.GetC0()) < 0.000001)
                                    txt += " kN/m\\u2";
                                else if (bzok.GetC0() > 0.000001)
                                    txt += "+" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetC0() * tmpval, 2)) + " kN/m\\u2";
                                else
                                    txt += "-" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(-1.0 * bzok.GetC0() * tmpval, 2)) + " kN/m\\u2";
                            }
                            // An empty txt draws nothing and leaves toy unchanged, so a suppressed
                            // item leaves no gap in the stack.
                            if (txt != "")
                            {
                                vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                toy -= moji_size * 1.2;
                            }
                            // The tangent is scaled rather than the angle. With F = 30° and Ke =
                            // 0.5, tan is 0.577, which becomes 0.289 after scaling, and atan gives
                            // about 16.1°, not 15°.
                            temp = Math.Tan(bzok.GetF() * Math.PI / 180.0);
                            temp = temp * Ke;
                            tmp = e_marume(Math.Atan(temp) / Math.PI * 180.0, 3);
                            txt = "";
                            // As with c, a zero angle appears only when DrawCFSw is 1.
                            if (Math.Abs(tmp) < 0.00000001)
                            {
                                if (WEnk_Inf.DrawCFSw == 1)
                                    txt = "φ =" + string.Format("{0, 3:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + " ﾟ";
                            }
                            else
                                txt = "φ =" + string.Format("{0, 3:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + " ﾟ";

                            if (txt != "")
                            {
                                vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                toy -= moji_size * 1.2;
                            }
                            // Ru and the whole pile section are shown only when CalFlag is 0.
                            if (WEnk_Inf.CalFlag == 0)
                            {
                                if (Math.Abs(bzok.GetRu()) > 0.000001)
                                {
                                    // Ru always uses three decimals, unlike the items whose
                                    // precision comes from DrawKeta.
                                    vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, "Ｒu=" + string.Format("{0, 6:F3}", bzok.GetRu()), 0, lft);
                                    toy -= moji_size * 1.2;
                                }
                            }
                            //杭
                            if (WEnk_Inf.CalFlag == 0)
                            {
                                // The pile section needs both a nonzero SunaSw and an SunaAs above
                                // the tolerance.
                                if (bzok.GetSunaSw() != 0)
                                {
                                    if (bzok.GetSunaAs() > 0.00000001)
                                    {
                                        txt = "（砂杭）";
                                        vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                        toy -= moji_size * 1.2;

                                        txt = "Ａs=" + string.Format("{0, 6:F3}", bzok.GetSunaAs());
                                        vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                        toy -= moji_size * 1.2;
                                        // SunaType 2 omits the ｎ line.
                                        if (WEnk_Inf.SunaType != 2)
                                        {
                                            txt = "ｎ =" + string.Format("{0, 6:F3}", bzok.GetSunaN());
                                            vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                            toy -= moji_size * 1.2;
                                        }
                                        txt = "Ｗs=" + string.Format("{0, 6:F" + WEnk_Inf.DrawKeta[1] + "}", e_marume(get_PAnzenS(i, 3, 0), 1)) + " kN/m\\u3";
                                        vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                        toy -= moji_size * 1.2;

                                        // This is the same tangent scaling as above, but it uses
                                        // Ks and GetSunaF.
                                        temp = Math.Tan(bzok.GetSunaF() * Math.PI / 180);
                                        temp = temp * Ks;
                                        tmp = e_marume(Math.Atan(temp) / Math.PI * 180.0, 3);
                                        // SunaType 2 or 4 labels the angle φm; every other type
                                        // labels it φs.
                                        if (WEnk_Inf.SunaType == 2 || WEnk_Inf.SunaType == 4)
                                            txt = "φm=" + string.Format("{0, 3:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + " ﾟ";
                                        else
                                            txt = "φs=" + string.Format("{0, 3:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + " ﾟ";
                                        vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                        toy -= moji_size * 1.2;
                                        // Only SunaType 0 or 4 adds the c/p and Ｕ lines.
                                        if (WEnk_Inf.SunaType == 0 || WEnk_Inf.SunaType == 4)
                                        {
                                            txt = "c/p=" + string.Format("{0, 6:F3}", bzok.GetSunaCP());
                                            vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                            toy -= moji_size * 1.2;
                                            txt = "Ｕ =" + string.Format("{0, 6:F3}", bzok.GetSunaU());
                                            vkanji(file, gx, toy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                                            toy -= moji_size * 1.2;
                                        }
                                    } //if bzok.GetSunaAs>0.00000001 ...
                                }
                            }
                        }
                        else if (bzok.GetDrawMuki() == 2)
                        {
                            //上から
                            txt = "";
                            // In direction 2 each item is appended to one string; each item ends
                            // with "\\m " or a space, and the unit text has no leading space,
                            // unlike direction 1.
                            if (bzok.GetXYMax().y > Zansuiline + 0.0000001)
                                txt += "ｗ=" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[1] + "}", e_marume(get_PAnzenW(i, 2, 0), 1)) + "kN/m\\u3" + "\\m ";
                            if (bzok.GetXYMin().y < Zansuiline - 0.0000001)
                                txt += "ｗ'=" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[1] + "}", e_marume(get_PAnzenW(i, 3, 0), 1)) + "kN/m\\u3" + "\\m ";
                            // The c rules match direction 1, but the fields are four characters
                            // wide.
                            if (Math.Abs(bzok.GetK()) < 0.000001)
                            {
                                if (Math.Abs(bzok.GetC0()) < 0.000001)
                                {
                                    if (WEnk_Inf.DrawCFSw == 1)
                                        txt += "ｃ=" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetC0() * tmpval, 2)) + "kN/m\\u2" + "\\m ";
                                }
                                else
                                    txt += "ｃ=" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetC0() * tmpval, 2)) + "kN/m\\u2" + "\\m ";
                            }
                            else
                            {
                                txt += "ｃ=" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetK() * tmpval, 2)) + "･z";
                                if (Math.Abs(bzok.GetC0()) < 0.000001)
                                    txt += "kN/m\\u2" + "\\m ";
                                else if (bzok.GetC0() > 0.000001)
                                    txt += "+" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(bzok.GetC0() * tmpval, 2)) + "kN/m\\u2" + "\\m ";
                                else
                                    txt += "-" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[2] + "}", e_marume(-1.0 * bzok.GetC0() * tmpval, 2)) + "kN/m\\u2" + "\\m ";
                            }
                            temp = Math.Tan(bzok.GetF() * Math.PI / 180.0);
                            temp = temp * Ke;
                            tmp = e_marume(Math.Atan(temp) / Math.PI * 180.0, 3);
                            // A zero angle again depends on DrawCFSw, and a field width of 1 lets
                            // the angle take only the width it needs.
                            if (Math.Abs(tmp) < 0.00000001)
                            {
                                if (WEnk_Inf.DrawCFSw == 1)
                                    txt += "φ=" + string.Format("{0, 1:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + "ﾟ" + " ";
                            }
                            else
                                txt += "φ=" + string.Format("{0, 1:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + "ﾟ" + " ";

                            if (WEnk_Inf.CalFlag == 0)
                            {
                                if (Math.Abs(bzok.GetRu()) > 0.000001)
                                    txt += "Ｒu=" + string.Format("{0, 4:F3}", bzok.GetRu()) + " ";
                            }

                            // The combined string is written once at gy−moji_size, and this call
                            // happens even when every item was suppressed and txt is empty.
                            vkanji(file, gx, gy - moji_size, moji_size, moji_size, 0, txt, 0, lft);

                            //杭
                            if (WEnk_Inf.CalFlag == 0)
                            {
                                if (bzok.GetSunaSw() != 0)
                                {
                                    if (bzok.GetSunaAs() > 0.00000001)
                                    {
                                        // Pile items start a new string rather than appending to
                                        // the first one.
                                        txt = "（砂杭）";
                                        //Ａs=
                                        txt += "Ａs=" + string.Format("{0, 4:F3}", bzok.GetSunaAs()) + " ";
                                        // The SunaType rules match direction 1: type 2 drops ｎ,
                                        // types 2 and 4 use φm, and types 0 and 4 add c/p and Ｕ.
                                        if (WEnk_Inf.SunaType != 2)
                                            txt += "ｎ=" + string.Format("{0, 4:F3}", bzok.GetSunaN()) + " ";
                                        txt += "Ｗs=" + string.Format("{0, 4:F" + WEnk_Inf.DrawKeta[1] + "}", e_marume(get_PAnzenS(i, 3, 0), 1)) + "kN/m\\u3" + "\\m ";

                                        temp = Math.Tan(bzok.GetSunaF() * Math.PI / 180);
                                        temp = temp * Ks;
                                        tmp = e_marume(Math.Atan(temp) / Math.PI * 180.0, 3);
                                        if (WEnk_Inf.SunaType == 2 || WEnk_Inf.SunaType == 4)
                                            //φm=xx.xx
                                            txt += "φm=" + string.Format("{0, 1:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + "ﾟ" + " ";
                                        else
                                            txt += "φs=" + string.Format("{0, 1:F" + WEnk_Inf.DrawKeta[3] + "}", tmp) + "ﾟ" + " ";
                                        if (WEnk_Inf.SunaType == 0 || WEnk_Inf.SunaType == 4)
                                        {
                                            //c/p=xx.xx
                                            txt += "c/p=" + string.Format("{0, 4:F3}", bzok.GetSunaCP()) + " ";
                                            //U=xx.xx
                                            txt += "Ｕ=" + string.Format("{0, 4:F3}", bzok.GetSunaU()) + " ";
                                        }
                                        // The pile text goes at gy−2.2·moji_size, one
                                        // 1.2·moji_size step below the first line.
                                        vkanji(file, gx, gy - moji_size * 2.2, moji_size, moji_size, 0, txt, 0, lft);

                                    } //if bzok.GetSunaAs>0.00000001 ...
                                }
                            }
                        }
                    }
                }
                else
                {
                    // This branch runs when MojiSize[15] is not positive and writes only the draw
                    // number in parentheses.
                    txt = "(" + bzok.GetDrawNo() + ")";
                    // The x position moves left by the Shift_JIS byte count times moji_size/4; for
                    // "(12)", which is 4 bytes, the text starts one moji_size left of gx.
                    vkanji(file, gx - (double)(ENCODING_SJIS.GetByteCount(txt)) * moji_size / 4.0, gy - moji_size, moji_size, moji_size, 0, txt, 0, lft);
                }
            }
        }
	}
}
