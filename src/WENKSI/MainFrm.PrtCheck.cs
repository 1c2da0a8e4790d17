/*
 * Writes a printable check list of the slope stability input to the Shift_JIS work file
 * SB_CHK01.PDT, and holds two display helpers for the drawing panel. The check list is a line
 * protocol. "$0 name" and "$H name" lines name layout forms, "$R" lines carry a number, and lines
 * that start with a two-digit code fill numbered fields of the current form. prt_check reads the
 * shared Sokuten, Line, Block, WEnk_Inf and Yaita_Inf data in a fixed section order. disp_all fits
 * the view scale and scroll position to the extent of the data. RtnKDHClr turns a value into a
 * red-to-blue ramp colour across five boundaries.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace WENKSI
{
    /// <summary>
    /// MainFrm の概要の説明です。
    /// </summary>
    public partial class MainFrm : System.Windows.Forms.Form
    {

        #region Precheck用

        //プリンタ用チェックリスト
        private void prt_check(bool ASw)
        {
            // Sections are written in a fixed order: header, points, lines, calculation
            // conditions, cohesion correction, residual water level, calculation area, vertical
            // safety values and blocks. Each list section first scans for at least one active
            // entry. If it finds none, it writes nothing or only its heading form.
            CSokutenZokusei Sokuten_Zoku;
            CSokutenZokusei Sokuten2;
            CLineZokusei Ln;
            CBlockZokusei BlkZoku;

            // i serves as the found flag for each section scan and later as a loop index in the
            // block section. j is the loop index shared by all sections.
            int i;
            int j = 0;

            // Kakutyousizi is the data file name without its folder and extension, so
            // C:\work\slope1.dat gives slope1. When Data_FilePath is the untitled marker 無題, that
            // marker is used unchanged.
            string Kakutyousizi;
            if (Data_FilePath == "無題")
            {
                Kakutyousizi = "無題";
            }
            else
            {
                string W;
                W = Data_FilePath;
                // The path is cut at the last dot first and then after the last backslash, so a
                // dot in a folder name such as C:\a.b\file.dat still yields file.
                W = W.Substring(0, W.LastIndexOf('.'));
                Kakutyousizi = W.Substring(W.LastIndexOf('\\') + 1);
            }

            // 擬似ファイルに出力
            StreamWriter sw;
            // If the work file cannot be opened, a message box is shown and the method returns
            // without writing anything.
            try
            {
                // The file is created in the current working directory and overwritten, because
                // append is false. Shift_JIS encodes the Japanese labels written below.
                sw = new StreamWriter(@"SB_CHK01.PDT", false, System.Text.Encoding.GetEncoding("Shift_JIS"));
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("作業ファイル[SB_CHK01.PDT]を作成できません。", "PDT", MessageBoxButtons.OK);
                return;
            }

            sw.WriteLine("斜面の安定計算　チェックリスト");
            // The header line holds six date and time parts, each left-aligned in a four-character
            // column, followed by the file name.
            sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}", WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2], WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2], Kakutyousizi);
            // These two forms are written before every section, whatever data exists.
            sw.WriteLine("$0  SB_CHK00.PFM");
            sw.WriteLine("$0  SB_CHK01.PFM");

            //測点
            i = 0;
            // Only points with a pen number of zero or more count as present. The scan stops at
            // the first one found.
            for (j = 0; j < Sokuten.GetCount(); j++)
            {
                Sokuten_Zoku = Sokuten.GetZokusei(j);
                if (Sokuten_Zoku.GetPenNo() >= 0)
                {
                    i = 1; break;
                }
            }
            if (i > 0)
            {
                sw.WriteLine("$0  SB_CHK04.PFM");
                sw.WriteLine("$H  SB_CHK04.PFM");
                // k is the position within a three-entry row. Each row starts with a SB_CHK02
                // form, and its entries use fields 00–02, 03–05 and 06–08. For example, five
                // active points give one full row and a second row that fills only fields 00–05.
                int k = 0;
                for (j = 0; j < Sokuten.GetCount(); j++)
                {
                    Sokuten_Zoku = Sokuten.GetZokusei(j);
                    if (Sokuten_Zoku.GetPenNo() >= 0)
                    {
                        if (k == 0)
                        {
                            sw.WriteLine("$0  SB_CHK02.PFM");
                            // The pen number is right-aligned in four characters. Coordinates take
                            // eight characters with three decimals.
                            sw.WriteLine("00  {0,4}", Sokuten_Zoku.GetPenNo());
                            sw.WriteLine("01  {0,8:F3}", Sokuten_Zoku.GetPoint().x);
                            sw.WriteLine("02  {0,8:F3}", Sokuten_Zoku.GetPoint().y);
                            k++;
                        }
                        else if (k == 1)
                        {
                            sw.WriteLine("03  {0,4}", Sokuten_Zoku.GetPenNo());
                            sw.WriteLine("04  {0,8:F3}", Sokuten_Zoku.GetPoint().x);
                            sw.WriteLine("05  {0,8:F3}", Sokuten_Zoku.GetPoint().y);
                            k++;
                        }
                        else if (k == 2)
                        {
                            sw.WriteLine("06  {0,4}", Sokuten_Zoku.GetPenNo());
                            sw.WriteLine("07  {0,8:F3}", Sokuten_Zoku.GetPoint().x);
                            sw.WriteLine("08  {0,8:F3}", Sokuten_Zoku.GetPoint().y);
                            k = 0;
                        }
                    }
                }
                sw.WriteLine("$H");
            }

            // 線分
            i = 0;
            // A line is listed only if its flag is zero or more and both end points are active.
            // GetPnoSt and GetPnoEd serve as indexes into Sokuten here.
            for (j = 0; j < Line.GetCount(); j++)
            {
                Ln = Line.GetZokusei(j);
                if (Ln.GetFlag() >= 0)
                {
                    Sokuten_Zoku = Sokuten.GetZokusei(Ln.GetPnoSt());
                    Sokuten2 = Sokuten.GetZokusei(Ln.GetPnoEd());
                    if (Sokuten_Zoku.GetPenNo() >= 0 && Sokuten2.GetPenNo() >= 0)
                    {
                        i = 1; break;
                    }
                }
            }
            if (i > 0)
            {
                // Unlike the point list, this section opens with "$R 8" and the SB_CHK11 heading
                // before its list forms.
                sw.WriteLine("$R  8");
                sw.WriteLine("$0  SB_CHK11.PFM");
                sw.WriteLine("$0  SB_CHK14.PFM");
                sw.WriteLine("$H  SB_CHK14.PFM");
                // Lines are packed four per row in fields 00–11, each entry giving the flag and
                // the two end-point numbers. After the fourth entry k returns to 0, so the next
                // listable line starts a new SB_CHK12 form.
                int k = 0;
                for (j = 0; j < Line.GetCount(); j++)
                {
                    Ln = Line.GetZokusei(j);
                    if (Ln.GetFlag() >= 0)
                    {
                        Sokuten_Zoku = Sokuten.GetZokusei(Ln.GetPnoSt());
                        Sokuten2 = Sokuten.GetZokusei(Ln.GetPnoEd());
                        if (Sokuten_Zoku.GetPenNo()>=0 && Sokuten2.GetPenNo()>=0)
                        {
                            if (k == 0)
                            {
                                sw.WriteLine("$0  SB_CHK12.PFM");
                                sw.WriteLine("00  {0,4}", Ln.GetFlag());
                                sw.WriteLine("01  {0,4}", Ln.GetPnoSt());
                                sw.WriteLine("02  {0,4}", Ln.GetPnoEd());
                                k++;
                            }
                            else if (k == 1)
                            {
                                sw.WriteLine("03  {0,4}", Ln.GetFlag());
                                sw.WriteLine("04  {0,4}", Ln.GetPnoSt());
                                sw.WriteLine("05  {0,4}", Ln.GetPnoEd());
                                k++;
                            }
                            else if (k == 2)
                            {
                                sw.WriteLine("06  {0,4}", Ln.GetFlag());
                                sw.WriteLine("07  {0,4}", Ln.GetPnoSt());
                                sw.WriteLine("08  {0,4}", Ln.GetPnoEd());
                                k++;
                            }
                            else if (k == 3)
                            {
                                sw.WriteLine("09  {0,4}", Ln.GetFlag());
                                sw.WriteLine("10  {0,4}", Ln.GetPnoSt());
                                sw.WriteLine("11  {0,4}", Ln.GetPnoEd());
                                k = 0;
                            }
                        }
                    }
                }
                sw.WriteLine("$H");
            }
            else
            {
                // When no line is listable, only the SB_CHK11 heading is written, with no "$R"
                // line and no list forms.
                sw.WriteLine("$0  SB_CHK11.PFM");
            }

            //計算条件等
            sw.WriteLine("$0  SB_CHK21.PFM");
            sw.WriteLine("00  {0}", WEnk_Inf.Bikou);
            // CalFlag is written as a code: 2 gives 1, 4 gives 2, 5 gives 3, and every other value
            // gives 0.
            if (WEnk_Inf.CalFlag == 2)
            {
                sw.WriteLine("01  1");
            }
            else if (WEnk_Inf.CalFlag == 4)
            {
                sw.WriteLine("01  2");
            }
            else if (WEnk_Inf.CalFlag == 5)
            {
                sw.WriteLine("01  3");
            }
            else
            {
                sw.WriteLine("01  0");
            }
            sw.WriteLine("02  {0,8:F3}", WEnk_Inf.SuiKh);

            // Field 23 of SB_CHK21 holds a text choice. SuiKSw 0 selects the wording that leaves
            // the surcharge out of the reduction by the horizontal seismic coefficient. Any other
            // value selects the wording that includes it.
            if (WEnk_Inf.SuiKSw == 0)
            {
                sw.WriteLine("23  ※抵抗力にかかる荷重の水平震度による低減に上載荷重分を含めない");
            }
            else
            {
                sw.WriteLine("23  ※抵抗力にかかる荷重の水平震度による低減に上載荷重分も含める");
            }

            // (No.1)
            sw.WriteLine("$0  SB_CHK2A.PFM");
            // Cases No.1 to No.3 each write JyoMin, JyoMax, JyoFMin and JyoFMax from the same
            // array index. The field codes are not in output order: the JyoFMax values use codes
            // 20–22.
            sw.WriteLine("03  {0,8:F3}", WEnk_Inf.JyoMin[0]);
            sw.WriteLine("04  {0,8:F3}", WEnk_Inf.JyoMax[0]);
            sw.WriteLine("05  {0,8:F3}", WEnk_Inf.JyoFMin[0]);
            sw.WriteLine("20  {0,8:F3}", WEnk_Inf.JyoFMax[0]);
            // (No.2)
            sw.WriteLine("06  {0,8:F3}", WEnk_Inf.JyoMin[1]);
            sw.WriteLine("07  {0,8:F3}", WEnk_Inf.JyoMax[1]);
            sw.WriteLine("08  {0,8:F3}", WEnk_Inf.JyoFMin[1]);
            sw.WriteLine("21  {0,8:F3}", WEnk_Inf.JyoFMax[1]);
            // (No.3)
            sw.WriteLine("09  {0,8:F3}", WEnk_Inf.JyoMin[2]);
            sw.WriteLine("10  {0,8:F3}", WEnk_Inf.JyoMax[2]);
            sw.WriteLine("11  {0,8:F3}", WEnk_Inf.JyoFMin[2]);
            sw.WriteLine("22  {0,8:F3}", WEnk_Inf.JyoFMax[2]);

            // 水平力(No.1)
            sw.WriteLine("23  {0,8:F3}", WEnk_Inf.SuiX[0]);
            sw.WriteLine("12  {0,8:F3}", WEnk_Inf.SuiY[0]);
            sw.WriteLine("13  {0,8:F3}", WEnk_Inf.SuiF[0]);
            // 水平力(No.2)
            sw.WriteLine("24  {0,8:F3}", WEnk_Inf.SuiX[1]);
            sw.WriteLine("14  {0,8:F3}", WEnk_Inf.SuiY[1]);
            sw.WriteLine("15  {0,8:F3}", WEnk_Inf.SuiF[1]);
            // 水平力(No.3)
            sw.WriteLine("25  {0,8:F3}", WEnk_Inf.SuiX[2]);
            sw.WriteLine("16  {0,8:F3}", WEnk_Inf.SuiY[2]);
            sw.WriteLine("17  {0,8:F3}", WEnk_Inf.SuiF[2]);

            // すべり検討
            sw.WriteLine("$0  SB_CHK2B.PFM");
            sw.WriteLine("19  {0,8:F3}", WEnk_Inf.CalFMin);
            sw.WriteLine("20  {0,8:F3}", WEnk_Inf.CalFMax);
            // SunaType chooses which shear strength formula text fills field 24. Values 1 to 4
            // each have their own text. Every other value, including 0, gets the default formula.
            switch (WEnk_Inf.SunaType)
            {
            	case 1:
            		sw.WriteLine("24  τ＝(1-as)(C0+k･z)+(γm･z+Δσz)･μs･as･tan(φs)･cos2(θ)");
            	break;
            	case 2:
            		sw.WriteLine("24  τ＝(γm･z+Δσz)･tan(φm)･cos2(θ)");
            	break;
            	case 3:
            		sw.WriteLine("24  τ＝(γm･z+Δσz)･μs･as･tan(φs)･cos2(θ)");
            	break;
            	case 4:
            		sw.WriteLine("24  τ＝(1-as)(C0+k･z+Δσz･μc･Δc/Δp･U)+(γm･z+Δσz)･tan(φm)･cos2(θ)");
            	break;
            	default:
            		sw.WriteLine("24  τ＝(1-as)(C0+k･z+Δσz･μc･Δc/Δp･U)+(γs･z+μs･Δσz)･as･tan(φs)･cos2(θ)");
                break;
            }

            // Switch values are written with default formatting rather than the eight-wide,
            // three-decimal format used for measurements.
            sw.WriteLine("25  {0}", WEnk_Inf.IchiranSw);
            sw.WriteLine("26  {0,8:F3}", WEnk_Inf.CalFHan);
            sw.WriteLine("28  {0,8:F3}", WEnk_Inf.Haba);
            sw.WriteLine("29  {0}", WEnk_Inf.KidouSw);
            sw.WriteLine("30  {0,8:F3}", WEnk_Inf.WaterWeight);
            sw.WriteLine("31  {0}", WEnk_Inf.MarumeSw);

            // 粘着力補正
            if (WEnk_Inf.NenSw != 0)
            {
                // With NenSw nonzero, correction points are listed only when NenCnt is above zero;
                // otherwise this section writes nothing. With NenSw zero, a single SB_CHK27 form
                // carrying NenHk is written instead.
                if (WEnk_Inf.NenCnt > 0)
                {
                    sw.WriteLine("$R  5");
                    sw.WriteLine("$0  SB_CHK26.PFM");

                    sw.WriteLine("$0  SB_CHK04.PFM");
                    sw.WriteLine("$H  SB_CHK04.PFM");

                    int k = 0;
                    for (j = 0; j < WEnk_Inf.NenCnt; j++)
                    {
                        if (k == 0)
                        {
                            sw.WriteLine("$0  SB_CHK02.PFM");
                            // The entry number written here is the list index j, starting at 0,
                            // rather than a pen number.
                            sw.WriteLine("00  {0,4}", j);
                            sw.WriteLine("01  {0,8:F3}", WEnk_Inf.NenXY[j].x);
                            sw.WriteLine("02  {0,8:F3}", WEnk_Inf.NenXY[j].y);
                            k++;
                        }
                        else if (k == 1)
                        {
                            sw.WriteLine("03  {0,4}", j);
                            sw.WriteLine("04  {0,8:F3}", WEnk_Inf.NenXY[j].x);
                            sw.WriteLine("05  {0,8:F3}", WEnk_Inf.NenXY[j].y);
                            k++;
                        }
                        else if (k == 2)
                        {
                            sw.WriteLine("06  {0,4}", j);
                            sw.WriteLine("07  {0,8:F3}", WEnk_Inf.NenXY[j].x);
                            sw.WriteLine("08  {0,8:F3}", WEnk_Inf.NenXY[j].y);
                            k = 0;
                        }
                    }
                    sw.WriteLine("$H");
                }
            }
            else
            {
                sw.WriteLine("$0  SB_CHK27.PFM");
                sw.WriteLine("18  {0,8:F3}", WEnk_Inf.NenHk);
            }

            // 残留水位
            if (WEnk_Inf.ZanCnt > 0)
            {
                // Residual water level points use the same three-per-row layout whenever ZanCnt is
                // above zero, regardless of NenSw.
                sw.WriteLine("$R  5");
                sw.WriteLine("$0  SB_CHK28.PFM");

                sw.WriteLine("$0  SB_CHK04.PFM");
                sw.WriteLine("$H  SB_CHK04.PFM");

                int k = 0;
                for (j = 0; j < WEnk_Inf.ZanCnt; j++)
                {
                    if (k == 0)
                    {
                        sw.WriteLine("$0  SB_CHK02.PFM");
                        sw.WriteLine("00  {0,4}", j);
                        sw.WriteLine("01  {0,8:F3}", WEnk_Inf.ZanXY[j].x);
                        sw.WriteLine("02  {0,8:F3}", WEnk_Inf.ZanXY[j].y);
                        k++;
                    }
                    else if (k == 1)
                    {
                        sw.WriteLine("03  {0,4}", j);
                        sw.WriteLine("04  {0,8:F3}", WEnk_Inf.ZanXY[j].x);
                        sw.WriteLine("05  {0,8:F3}", WEnk_Inf.ZanXY[j].y);
                        k++;
                    }
                    else if (k == 2)
                    {
                        sw.WriteLine("06  {0,4}", j);
                        sw.WriteLine("07  {0,8:F3}", WEnk_Inf.ZanXY[j].x);
                        sw.WriteLine("08  {0,8:F3}", WEnk_Inf.ZanXY[j].y);
                        k = 0;
                    }
                }
                sw.WriteLine("$H");
            }

            //自立計算
            if (WEnk_Inf.CalFlag != 5)
            {
                // CalFlag 5 falls to the else branch, which writes SB_CHK29. Every other value
                // writes the area under SB_CHK22, or under SB_CHK22A when CalS4F is 1.
                if (WEnk_Inf.CalS4F == 1)
                {
                    sw.WriteLine("$0  SB_CHK22A.PFM");
                }
                else
                {
                    sw.WriteLine("$0  SB_CHK22.PFM");
                }
                sw.WriteLine("00  {0,8:F3}", WEnk_Inf.CalAreaXF[0]);
                sw.WriteLine("01  {0,8:F3}", WEnk_Inf.CalAreaXF[1]);
                sw.WriteLine("02  {0,8:F3}", WEnk_Inf.CalAreaXF[2]);
                sw.WriteLine("03  {0,8:F3}", WEnk_Inf.CalAreaYF[0]);
                sw.WriteLine("04  {0,8:F3}", WEnk_Inf.CalAreaYF[1]);
                sw.WriteLine("05  {0,8:F3}", WEnk_Inf.CalAreaYF[2]);
                // The same CalS4F test picks the extra fields. SB_CHK22A gets CalTF as fields
                // 12–13, and SB_CHK22 gets three CalRF values as fields 06–08.
                if (WEnk_Inf.CalS4F == 1)
                {
                    sw.WriteLine("12  {0,8:F3}", WEnk_Inf.CalTF.x);
                    sw.WriteLine("13  {0,8:F3}", WEnk_Inf.CalTF.y);
                }
                else
                {
                    sw.WriteLine("06  {0,8:F3}", WEnk_Inf.CalRF[0]);
                    sw.WriteLine("07  {0,8:F3}", WEnk_Inf.CalRF[1]);
                    sw.WriteLine("08  {0,8:F3}", WEnk_Inf.CalRF[2]);
                }
                sw.WriteLine("09  {0}", WEnk_Inf.CalS1F);
                sw.WriteLine("10  {0}", WEnk_Inf.CalS2F);
                sw.WriteLine("11  {0}", WEnk_Inf.CalS3F);

                // 残留水位計算
                if (WEnk_Inf.CalFlag == 0 && Yaita_Inf.YT > Yaita_Inf.YN + 1e-08)
                {
                    // This block appears only when CalFlag is 0 and YT exceeds YN by more than
                    // 1e-08. Levels that are equal within that tolerance produce no residual water
                    // form.
                    sw.WriteLine("$0  SB_CHK41.PFM");
                    sw.WriteLine("00  {0}", Yaita_Inf.CalFlag);
                    sw.WriteLine("01  {0,8:F3}", Yaita_Inf.X);
                    sw.WriteLine("02  {0,8:F3}", Yaita_Inf.YT);
                    sw.WriteLine("03  {0,8:F3}", Yaita_Inf.YN);
                    sw.WriteLine("04  {0,8:F3}", Yaita_Inf.Tau);
                    sw.WriteLine("05  {0,8:F3}", Yaita_Inf.A);
                    sw.WriteLine("06  {0,8:F3}", Yaita_Inf.FLm1);

                    // 地下水位
                    if (Yaita_Inf.DCnt > 0)
                    {
                        sw.WriteLine("$R  5");
                        sw.WriteLine("$0  SB_CHK42.PFM");

                        sw.WriteLine("$0  SB_CHK43.PFM");
                        sw.WriteLine("$H  SB_CHK43.PFM");

                        // Groundwater entries pair DHk and DPp for each index, three per row,
                        // under the SB_CHK43 heading.
                        int k = 0;
                        for (j = 0; j < Yaita_Inf.DCnt; j++)
                        {
                            if (k == 0)
                            {
                                sw.WriteLine("$0  SB_CHK02.PFM");
                                sw.WriteLine("00  {0,4}", j);
                                sw.WriteLine("01  {0,8:F3}", Yaita_Inf.DHk[j]);
                                sw.WriteLine("02  {0,8:F3}", Yaita_Inf.DPp[j]);
                                k++;
                            }
                            else if (k == 1)
                            {
                                sw.WriteLine("03  {0,4}", j);
                                sw.WriteLine("04  {0,8:F3}", Yaita_Inf.DHk[j]);
                                sw.WriteLine("05  {0,8:F3}", Yaita_Inf.DPp[j]);
                                k++;
                            }
                            else if (k == 2)
                            {
                                sw.WriteLine("06  {0,4}", j);
                                sw.WriteLine("07  {0,8:F3}", Yaita_Inf.DHk[j]);
                                sw.WriteLine("08  {0,8:F3}", Yaita_Inf.DPp[j]);
                                k = 0;
                            }
                        }
                        sw.WriteLine("$H");
                    }
                }
            }
            else
            {
                sw.WriteLine("$0  SB_CHK29.PFM");
                sw.WriteLine("00  {0,8:F3}", WEnk_Inf.CalAreaL[0].x);
                sw.WriteLine("01  {0,8:F3}", WEnk_Inf.CalAreaL[0].y);
                // When CalFL[0] is nonzero, the second point repeats CalAreaL[0] instead of
                // CalAreaL[1]. CalFL[1] does the same for CalAreaL[3] against CalAreaL[2].
                // disp_all leaves out the same two points when it sizes the view.
                if (WEnk_Inf.CalFL[0] == 0)
                {
                    sw.WriteLine("02  {0,8:F3}", WEnk_Inf.CalAreaL[1].x);
                    sw.WriteLine("03  {0,8:F3}", WEnk_Inf.CalAreaL[1].y);
                }
                else
                {
                    sw.WriteLine("02  {0,8:F3}", WEnk_Inf.CalAreaL[0].x);
                    sw.WriteLine("03  {0,8:F3}", WEnk_Inf.CalAreaL[0].y);
                }
                sw.WriteLine("04  {0,8:F3}", WEnk_Inf.CalRL2[0]);
                sw.WriteLine("05  {0,8:F3}", WEnk_Inf.CalAreaL[2].x);
                sw.WriteLine("06  {0,8:F3}", WEnk_Inf.CalAreaL[2].y);
                if (WEnk_Inf.CalFL[1] == 0)
                {
                    sw.WriteLine("07  {0,8:F3}", WEnk_Inf.CalAreaL[3].x);
                    sw.WriteLine("08  {0,8:F3}", WEnk_Inf.CalAreaL[3].y);
                }
                else
                {
                    sw.WriteLine("07  {0,8:F3}", WEnk_Inf.CalAreaL[2].x);
                    sw.WriteLine("08  {0,8:F3}", WEnk_Inf.CalAreaL[2].y);
                }
                sw.WriteLine("09  {0,8:F3}", WEnk_Inf.CalRL2[1]);
                sw.WriteLine("11  {0}", WEnk_Inf.CalS2L);
            }

            //鉛直方向
            if (WEnk_Inf.PAnzenSw != 0)
            {
                sw.WriteLine("$0  SB_CHK44.PFM");
                // Exactly 19 values are written. j+1 formatted with D2 gives the field codes 01 to
                // 19.
                for (j = 0; j < 19; j++)
                {
                    sw.WriteLine("{0:D2}  {1,8:F3}", j + 1, WEnk_Inf.PAnzenVal[j]);
                }
            }

            // ブロック
            i = 0;
            for (j = 0; j < Block.GetCount(); j++)
            {
                BlkZoku = Block.GetZokusei(j);
                if (BlkZoku.GetPenNo() >= 0)
                {
                    i = 1;
                    break;
                }
            }
            if (i > 0)
            {
                int cnt;
                int BlkSu;

                // ArPNo has one slot more than the point count, and WP has one slot per line. Both
                // go to get_BlkArea, whose return value is used as the number of filled ArPNo
                // entries.
                int[] ArPNo = new int[Sokuten.GetCount() + 1];
                int[] WP = new int[Line.GetCount()];

                // ChkLPInfo(1) runs once before the block loop, so every get_BlkArea call below
                // comes after it.
                ChkLPInfo(1);

                sw.WriteLine("$R  23");
                sw.WriteLine("$0  SB_CHK31.PFM");
                for (cnt = 0; cnt < Block.GetCount(); cnt++)
                {
                    BlkZoku = Block.GetZokusei(cnt);
                    if (BlkZoku.GetPenNo() >= 0)
                    {
                        // PAnzenSw picks SB_CHK33 over SB_CHK32. It also decides whether field 15,
                        // the soil type, is written for soil and crack blocks.
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            sw.WriteLine("$0  SB_CHK32.PFM");
                        }
                        else
                        {
                            sw.WriteLine("$0  SB_CHK33.PFM");
                        }
                        sw.WriteLine("00  {0,3}", BlkZoku.GetPenNo());
                        sw.WriteLine("01  {0,8:F3}", BlkZoku.GetPoint().x);
                        sw.WriteLine("02  {0,8:F3}", BlkZoku.GetPoint().y);
                        sw.WriteLine("03  {0,8:F3}", BlkZoku.GetW1());
                        sw.WriteLine("04  {0,8:F3}", BlkZoku.GetW2());
                        sw.WriteLine("16  {0,8:F3}", BlkZoku.GetW3());
                        sw.WriteLine("05  {0,8:F3}", BlkZoku.GetK());
                        sw.WriteLine("06  {0,8:F3}", BlkZoku.GetC0());
                        sw.WriteLine("07  {0,8:F3}", BlkZoku.GetF());
                        sw.WriteLine("20  {0,8:F3}", BlkZoku.GetRu());
                        sw.WriteLine("14  {0}", BlkZoku.GetSunaSw());
                        sw.WriteLine("08  {0,8:F3}", BlkZoku.GetSunaAs());
                        sw.WriteLine("09  {0,8:F3}", BlkZoku.GetSunaN());
                        sw.WriteLine("10  {0,8:F3}", BlkZoku.GetSunaW1());
                        sw.WriteLine("19  {0,8:F3}", BlkZoku.GetSunaW3());
                        sw.WriteLine("11  {0,8:F3}", BlkZoku.GetSunaF());
                        sw.WriteLine("17  {0,8:F3}", BlkZoku.GetSunaCP());
                        sw.WriteLine("18  {0,8:F3}", BlkZoku.GetSunaU());
                        // Field 13 labels the block by WaterSw: 1 or 2 is water, 3 is structure, 0
                        // is soil and any other value is crack. Water is split into pressure and
                        // weight only when KidouSw is not 1.
                        if (BlkZoku.GetWaterSw() == 1 || BlkZoku.GetWaterSw() == 2)
                        {
                            if (WEnk_Inf.KidouSw == 1)
                            {
                                sw.WriteLine("13  水ブロック");
                            }
                            else if (BlkZoku.GetWaterSw() == 1)
                            {
                                sw.WriteLine("13  水ブロック－水圧");
                            }
                            else
                            {
                                sw.WriteLine("13  水ブロック－重量");
                            }
                        }
                        else if (BlkZoku.GetWaterSw() == 3)
                        {
                            sw.WriteLine("13  構造物ブロック");
                        }
                        else
                        {
                            if (BlkZoku.GetWaterSw() == 0)
                            {
                                sw.WriteLine("13  土ブロック");
                            }
                            else
                            {
                                sw.WriteLine("13  クラックブロック");
                            }
                            if (WEnk_Inf.PAnzenSw != 0)
                            {
                                // TutiSw 2, 3 and 4 give clay, sandy soil and mound. Any other
                                // value gives the label for ground shallower than the sea bed.
                                if (BlkZoku.GetTutiSw() == 2)
                                {
                                    sw.WriteLine("15  粘性土");
                                }
                                else if (BlkZoku.GetTutiSw() == 3)
                                {
                                    sw.WriteLine("15  砂質土");
                                }
                                else if (BlkZoku.GetTutiSw() == 4)
                                {
                                    sw.WriteLine("15  マウンド");
                                }
                                else
                                {
                                    sw.WriteLine("15  海底面以浅");
                                }
                            }
                        }
                        // The block's reference point locates its area. BlkSu can be 0, in which
                        // case only field 12 is written for the area.
                        BlkSu = get_BlkArea(ArPNo, WP, BlkZoku.GetPoint().x, BlkZoku.GetPoint().y);

                        sw.WriteLine("12  {0,4}", BlkSu);
                        if (BlkSu != 0)
                        {
                            // Point numbers go ten per SB_CHK34 form with codes 00–09. For
                            // example, 23 points give rows of 10, 10 and 3.
                            int k = 0;
                            for (i = 0; i < BlkSu; i++)
                            {
                                if (k == 0)
                                {
                                    sw.WriteLine("$0  SB_CHK34.PFM");
                                }
                                sw.WriteLine("{0:D2}  {1,4}", k, ArPNo[i]);
                                k++;
                                if (k == 10)
                                {
                                    k = 0;
                                }
                            }
                        }
                    }
                }
                WP = null;
                ArPNo = null;
            }
            else
            {
                sw.WriteLine("$0  SB_CHK31.PFM");
            }
            // Closing the writer flushes every section to SB_CHK01.PDT.
            sw.Close();
        }

        #endregion

        /// <summary>
        /// 図面全体を表示します。
        /// </summary>
        /// <param name="edt">0...データリストから　1...座標テーブルから</param>
        public void disp_all(int edt)
        {
            // The method builds a bounding box that starts from the sentinels ±1e+14, with XYi as
            // the minimum and XYa as the maximum. It widens the box with each data set, then
            // scales and centres the view on it. XYMax is the panel size in pixels and XYOrigin
            // the panel's top-left corner.
            int i;
            CSokutenZokusei SZoku;
            CPointD XYMax = new CPointD(picpanel.Width, picpanel.Height);
            CPointD XYOrigin = new CPointD(0, 0);
            CPointD XYi = new CPointD(1e+14, 1e+14);
            CPointD XYa = new CPointD(-1e+14, -1e+14);

            //　水圧最大無限大の補正
            for (i = 0; i < 3; i++)
            {
                // Only loads with SuiF above 1e-08 count, and only their y level widens the box;
                // their x is not used.
                if (WEnk_Inf.SuiF[i] > 1e-08)
                {
                    XYa.y = Math.Max(XYa.y, WEnk_Inf.SuiY[i]);
                    XYi.y = Math.Min(XYi.y, WEnk_Inf.SuiY[i]);
                }
            }

            if (WEnk_Inf.CalFlag == 5)     // 根入れ計算
            {
                // All four CalAreaL points are included, except point 1 when CalFL[0] is nonzero
                // and point 3 when CalFL[1] is nonzero.
                for (i = 0; i < 4; i++)
                {
                    if ((i != 1 || WEnk_Inf.CalFL[0] == 0) && (i != 3 || WEnk_Inf.CalFL[1] == 0))
                    {
                        XYa.x = Math.Max(XYa.x, WEnk_Inf.CalAreaL[i].x);
                        XYa.y = Math.Max(XYa.y, WEnk_Inf.CalAreaL[i].y);
                        XYi.x = Math.Min(XYi.x, WEnk_Inf.CalAreaL[i].x);
                        XYi.y = Math.Min(XYi.y, WEnk_Inf.CalAreaL[i].y);
                    }
                }
            }
            else        // 斜面部
            {
                // Only indexes 0 and 1 of CalAreaXF and CalAreaYF contribute to the extent here.
                for (i = 0; i < 2; i++)
                {
                    XYa.x = Math.Max(XYa.x, WEnk_Inf.CalAreaXF[i]);
                    XYi.x = Math.Min(XYi.x, WEnk_Inf.CalAreaXF[i]);
                    XYa.y = Math.Max(XYa.y, WEnk_Inf.CalAreaYF[i]);
                    XYi.y = Math.Min(XYi.y, WEnk_Inf.CalAreaYF[i]);
                }
            }

            // 測点
            if (edt == 1)
            {
                CPointD PtD;
                // With edt 1, the extent comes from the coordinate grid as currently edited. The
                // new-row placeholder and rows with an empty X or Y cell are skipped, so values
                // not yet stored in Sokuten are still shown.
                for (i = 0; i < XYDlg.dgvSokuten.RowCount; i++)
                {
                    if ((XYDlg.dgvSokuten.Rows[i].IsNewRow == false) && (XYDlg.dgvSokuten.Rows[i].Cells["PointX"].Value != null) && (XYDlg.dgvSokuten.Rows[i].Cells["PointY"].Value != null))
                    {
                        PtD.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[i].Cells["PointX"].Value);
                        PtD.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[i].Cells["PointY"].Value);
                        XYa.x = Math.Max(XYa.x, PtD.x);
                        XYa.y = Math.Max(XYa.y, PtD.y);
                        XYi.x = Math.Min(XYi.x, PtD.x);
                        XYi.y = Math.Min(XYi.y, PtD.y);
                    }
                }
            }
            else
            {
                // Otherwise the stored points with a pen number of zero or more are used.
                int n = Sokuten.GetCount();
                for (i = 0; i < n; i++)
                {
                    SZoku = Sokuten.GetZokusei(i);
                    if (SZoku.GetPenNo() >= 0)
                    {
                        CPointD PtD2 = SZoku.GetPoint();
                        XYa.x = Math.Max(XYa.x, PtD2.x);
                        XYa.y = Math.Max(XYa.y, PtD2.y);
                        XYi.x = Math.Min(XYi.x, PtD2.x);
                        XYi.y = Math.Min(XYi.y, PtD2.y);
                    }
                }
            }
            // If no data reached either axis, the minimum still lies above the maximum on both.
            // The box then collapses to the origin so that CalScale receives finite values.
            if (XYi.x > XYa.x + 1e-10 && XYi.y > XYa.y + 1e-10)
            {
                XYi = new CPointD(0, 0);
                XYa = new CPointD(0, 0);
            }
            Gamen.CalScale(XYa, XYi, XYMax, XYOrigin, 0);
            // The view centre is the midpoint of the box. For example, x from 0 to 100 and y from
            // -10 to 30 give a centre of (50, 10).
            Gamen.SetZxy((XYi.x + XYa.x) * 0.5, (XYi.y + XYa.y) * 0.5);

            // The scroll bars are placed so that the panel shows the middle of the scroll area.
            // With WindArea 4000 and a panel 800 wide, the horizontal value is 2000 - 400 = 1600.
            hScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Width * 0.5);
            vScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Height * 0.5);

            // Refresh makes pictureBox1 repaint using the new scale and centre.
            pictureBox1.Refresh();
        }

        //--- 荷重強度にカーソル位置が対応する色を返します
        private Color RtnKDHClr(double h, double[] hgrd, int sw)
        {
            // The method maps h onto a colour ramp over four bands set by hgrd[0] to hgrd[4],
            // which the band tests expect in ascending order. The ramp runs red at hgrd[0], yellow
            // at hgrd[1], green at hgrd[2], cyan at hgrd[3] and blue at hgrd[4], with one channel
            // interpolated linearly inside each band. Values outside hgrd[0]..hgrd[4] get black
            // when sw is 0 and white otherwise.
            Color color;
            int n;
            if (h < hgrd[0] || h > hgrd[4])
            {
                if (sw == 0)
                {
                    color = Color.Black;
                }
                else
                {
                    color = Color.White;
                }
            }
            else
            {
                // Each band test subtracts 0.0001, so a value at or just below a boundary goes to
                // the upper band. Clamping n to 0..255 keeps the channel valid when that tolerance
                // makes the fraction slightly negative.
                if (h > hgrd[3] - 0.0001) // n <=255
                {
                    // In the top band, green falls from 255 at hgrd[3] to 0 at hgrd[4] while blue
                    // stays full, moving the colour from cyan to blue.
                    n = 255 - (int)((h - hgrd[3]) / (hgrd[4] - hgrd[3]) * 255);

                    if (n < 0)
                    {
                        n = 0;
                    }
                    else if (n > 255)
                    {
                        n = 255;
                    }
                    color = Color.FromArgb(0, n, 255);
                }
                else if (h > hgrd[2] - 0.0001)  // n > 255 and n <= 511
                {
                    // Example with hgrd {0,10,20,30,40} and h = 25: n = (25-20)/(30-20)*255 =
                    // 127.5, truncated to 127, which gives (0, 255, 127).
                    n = (int)((h - hgrd[2]) / (hgrd[3] - hgrd[2]) * 255);
                    if (n < 0)
                    {
                        n = 0;
                    }
                    else if (n > 255)
                    {
                        n = 255;
                    }
                    color = Color.FromArgb(0, 255, n);
                }
                else if (h > hgrd[1] - 0.0001)  // n > 511 and n <= 767
                {
                    // Red falls from 255 at hgrd[1] to 0 at hgrd[2], so the colour moves from
                    // yellow to green.
                    n = 255 - (int)((h - hgrd[1]) / (hgrd[2] - hgrd[1]) * 255);
                    if (n < 0)
                    {
                        n = 0;
                    }
                    else if (n > 255)
                    {
                        n = 255;
                    }
                    color = Color.FromArgb(n, 255, 0);
                }
                else     // n > 767
                {
                    // In the lowest band, green rises from 0 at hgrd[0] to 255 at hgrd[1], moving
                    // the colour from red to yellow.
                    n = (int)((h - hgrd[0]) / (hgrd[1] - hgrd[0]) * 255);
                    if (n < 0)
                    {
                        n = 0;
                    }
                    else if (n > 255)
                    {
                        n = 255;
                    }
                    color = Color.FromArgb(255, n, 0);
                }
            }
            return color;
        }
    }
}
