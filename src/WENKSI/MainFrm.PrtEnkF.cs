/*
 * Builds report work files for circular slip results from answer{n}.csv files in the current
 * directory. prt_enkf first finds the highest-numbered result file that has data rows. For each
 * pass from 1 up to that one, it reads the rows, writes a per-center listing, and folds the rows
 * into a grid of the smallest FF per (Y, X) center. It writes that grid as PDT tables, PFM layout
 * files and a CSV. The last pass also writes a summary of CalMinF, plus sheet-pile output driven
 * by Yaita_Inf. Settings come from the shared WEnk_Inf, and any open or parse failure shows a
 * message and returns.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// All file names here are relative, so they resolve against the process's current
        /// directory. On every failure path the method shows a MessageBox and returns at once, and
        /// files already written by earlier steps stay as written. CalWork is overwritten row by
        /// row while reading, so its fields hold the last row read when the method ends.
        /// </summary>
        private void prt_enkf()
        {
            // sw is reassigned several times in turn: first SB_ANS{n}0.PDT, then SB_ANS{n}1.PDT,
            // and on the last pass SB_ANS{n}2.PDT. Each one is closed before the next assignment
            // on the normal path.
            StreamWriter sw;
            string filname, temstr, buf;
            // After the search loop this holds the zero-based index of the last pass to print, or
            // -1 when no answer file has a data row. The pass loop then runs pnt from 0 up to it.
            int constKeiyaku = 0;
            int pnt;
            double Ox, Oy;
            StreamWriter sw1, sw2;

            CCalValue DMap;
            CPointD WKPrt;

            string headnam, tailnam, sbfnam, mapnam;
            int i, j, k;
            int l1cnt, l2cnt;
            int inform, datanum;
            // Scratch values with several roles. In the grid sort ENKY0 is only a swap temporary.
            // In the sheet-pile section ENKR0 is an angle, ENKY0 a crossing height and ENKR1 the
            // bottom of a height band. ENKY1/ENKX hold clipped pressures and ENKH0/ENKH1 the
            // matching heights.
            double ENKX, ENKY0, ENKY1, ENKR0, ENKR1, ENKH0, ENKH1;
            // work1 collects distinct X centers in the order they are first met. work2 collects
            // distinct Y centers, which the comb sort keeps in descending order. On the last pass
            // both are reallocated for the sheet-pile profile points.
            double[] work1, work2;
            // work4[row, col] holds the smallest FF found for center (work2[row], work1[col]),
            // with 999999.9 meaning no value. work3 holds the RR that gave that minimum, filled
            // only when IchiranSw is nonzero.
            double[,] work3, work4;

            // CalAreaXF[2] is used as the grid step along X. Any value below 0.00001, including
            // zero or a negative, falls back to 1.0, so the cell-count division below never
            // divides by zero.
            double bubnX=WEnk_Inf.CalAreaXF[2];
            if (bubnX < 0.00001) bubnX = 1.0;
            double bubnY = WEnk_Inf.CalAreaYF[2];
            if (bubnY < 0.00001) bubnY = 1.0;

                // temstr is the bare document name shown on every report header. For a path such
                // as C:\work\slope.dat, the extension is cut at the last dot and the folder at the
                // last backslash, giving slope.
                if (Data_FilePath == "無題")
                {
                    temstr = "無題";
                }
                else
                {
                    buf = Data_FilePath;
                    buf = buf.Substring(0, buf.LastIndexOf('.'));
                    temstr = buf.Substring(buf.LastIndexOf('\\') + 1);
                }

                // Extents start inverted so that the first qualifying point sets both min and max.
                // Only DigitalMap entries whose GetDM() is 1 take part.
                double maxX = -999999.9;
                double minX = 999999.9;
                double maxY = -999999.9;
                double minY = 999999.9;
                for (i = 0; i < DigitalMap.GetCount(); i++)
                {
                    DMap = DigitalMap.GetValue(i);
                    if (DMap.GetDM() == 1)
                    {
                        WKPrt = DMap.GetCXY();
                        minX = Math.Min(minX, WKPrt.x);
                        maxX = Math.Max(maxX, WKPrt.x);
                        minY = Math.Min(minY, WKPrt.y);
                        maxY = Math.Max(maxY, WKPrt.y);
                    }
                }
                // Both ranges stay inverted only when no entry had GetDM() == 1. In that case
                // nothing is printed and no file is touched.
                if (minX > maxX + 0.00001 && minY > maxY + 0.00001) return; /* 範囲外 */

                // Cells per axis are span / step + 2, with 0.1 added before Floor to absorb
                // rounding. For example, Y from 0 to 10 with step 2 gives Floor(5.1) + 2 = 7 rows.
                int cy = (int)Math.Floor((maxY - minY) / bubnY + 0.1) + 2;
                int cx = (int)Math.Floor((maxX - minX) / bubnX + 0.1) + 2;
                // Every array gets at least 5 slots even for a tiny or single-point area. Rows and
                // columns are then filled by appending each distinct center value met in the CSV.
                work2 = new double[Math.Max(cy, 5)];
                work1 = new double[Math.Max(cx, 5)];
                work4 = new double[Math.Max(cy, 5), Math.Max(cx, 5)];
                work3 = new double[Math.Max(cy, 5), Math.Max(cx, 5)];

                // Searches from the highest-numbered answer file downward. A file that is missing,
                // or whose header is followed by nothing, moves the search one step lower. The
                // first file with a data row stops it, so constKeiyaku ends on that index.
                for (constKeiyaku = GlobalObjects.MAX_ENKSW - 1; constKeiyaku >= 0; constKeiyaku--)
                {
                    filname = string.Format("answer{0}.csv", constKeiyaku + 1);
                    if (File.Exists(filname))
                    {
                        try
                        {
                            using (var sr = new StreamReader(filname, System.Text.Encoding.GetEncoding("Shift_JIS")))
                            {
                                // The first line is a header. Peek() < 0 right after it means the
                                // file holds no data rows, and continue leaves the using block,
                                // disposing the reader before trying the next lower number.
                                sr.ReadLine();
                                if (sr.Peek() < 0) continue;
                                break;
                            }
                        }
                        catch
                        {
                            MessageBox.Show("計算結果ファイル[" + filname + "]を開けません。",
                                "CSV", MessageBoxButtons.OK);
                            work2 = null;
                            work1 = null;
                            work3 = null;
                            work4 = null;
                            return;
                        }
                    }
                }
                // Reached when the countdown passed index 0 without a break, meaning no answer
                // file has data. Nothing is written.
                if (constKeiyaku < 0)
                {
                    work2 = null;
                    work1 = null;
                    work3 = null;
                    work4 = null;
                    return;
                }
                // Passes run in rising order from answer1.csv. The first missing file ends the
                // loop even if higher-numbered files exist. A file with only a header is skipped
                // without writing any output for that pass.
                for (pnt = 0; pnt <= constKeiyaku; pnt++)
                {
                    filname = string.Format("answer{0}.csv", pnt + 1);
                    if (!File.Exists(filname)) break;
                    try
                    {
                        using (var sr = new StreamReader(filname, System.Text.Encoding.GetEncoding("Shift_JIS")))
                        {
                            sr.ReadLine();
                            // This first open only tests for data rows. The file is reopened below
                            // for the real read, so the reader here is disposed straight away.
                            if (sr.Peek() < 0) continue;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("計算結果ファイル[" + filname + "]を開けません。",
                            "CSV", MessageBoxButtons.OK);
                        work2 = null;
                        work1 = null;
                        work3 = null;
                        work4 = null;
                        return;
                    }

                    // The sentinel reset covers the whole array, not just l2cnt by l1cnt, because
                    // rows are appended afresh on each pass and could land in cells filled by an
                    // earlier pass.
                    for (i = 0; i < Math.Max(cy, 5); i++)
                    {
                        for (j = 0; j < Math.Max(cx, 5); j++)
                        {
                            work4[i, j] = 999999.9;
                        }
                    }

                    // l1cnt and l2cnt count the distinct X and Y centers seen so far in this pass.
                    // They also act as the next free column and row index in work1/work2 and
                    // work4.
                    l1cnt = 0;
                    l2cnt = 0;
                    // Names join pass number and sheet digit with no separator, so pass 1 gives
                    // SB_ANS10.PDT for this listing and SB_ANS11.PDT below.
                    sbfnam = $"SB_ANS{pnt + 1}0.PDT";
                    try
                    {
                        sw = new StreamWriter(sbfnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    }
                    catch
                    {
                        MessageBox.Show("作業ファイル[" + sbfnam + "]を作成できません。",
                        "PDT", MessageBoxButtons.OK);
                        work2 = null;
                        work1 = null;
                        work3 = null;
                        work4 = null;
                        return;
                    }
                    // Header lines: a title with the pass number, then CalDate and CalTime parts,
                    // each left-aligned in 4 characters, followed by the document name.
                    sw.WriteLine("修正フェレニウス({0}次) 計算結果一覧表", pnt + 1);
                    sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}",
                        WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2],
                        WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2],
                        temstr);
                    sw.WriteLine("$T");
                    sw.WriteLine("$0  SB_CH01.PFM");
                    sw.WriteLine("00  " + WEnk_Inf.Bikou);
                    // The heading template depends on the mode. SB_CH02 is used when PAnzenSw is
                    // 0, SB_CH02P when PAnzenSw is set and CalCTypeF is 1, and SB_CH02Q otherwise.
                    // Each gets the pass number as field 01 under both a $0 and a $H line.
                    if (WEnk_Inf.PAnzenSw == 0)
                    {
                        sw.WriteLine("$0  SB_CH02.PFM");
                        sw.WriteLine("01  {0,3}", pnt + 1);
                        sw.WriteLine("$H  SB_CH02.PFM");
                        sw.WriteLine("01  {0,3}", pnt + 1);
                    }
                    else if (WEnk_Inf.CalCTypeF == 1)
                    {
                        sw.WriteLine("$0  SB_CH02P.PFM");
                        sw.WriteLine("01  {0,3}", pnt + 1);
                        sw.WriteLine("$H  SB_CH02P.PFM");
                        sw.WriteLine("01  {0,3}", pnt + 1);
                    }
                    else
                    {
                        sw.WriteLine("$0  SB_CH02Q.PFM");
                        sw.WriteLine("01  {0,3}", pnt + 1);
                        sw.WriteLine("$H  SB_CH02Q.PFM");
                        sw.WriteLine("01  {0,3}", pnt + 1);
                    }

                    filname = string.Format("answer{0}.csv", pnt + 1);
                    try
                    {
                        using (var sr = new StreamReader(filname, System.Text.Encoding.GetEncoding("Shift_JIS")))
                        {
                            // Ox and Oy hold the previous row's center so each row can tell
                            // whether X or Y changed. They start at 0, so a first row with nonzero
                            // X takes the X-changed template.
                            Ox = Oy = 0.0;
                            sr.ReadLine();

                            while (sr.Peek() >= 0)
                            {
                                var lines = sr.ReadLine().Split(',');
                                CalWork.CXY.x = Convert.ToDouble(lines[0]);
                                CalWork.CXY.y = Convert.ToDouble(lines[1]);
                                CalWork.RR = Convert.ToDouble(lines[2]);
                                CalWork.MRFA = Convert.ToDouble(lines[15]);
                                CalWork.MRC = Convert.ToDouble(lines[16]);
                                CalWork.MRA = Convert.ToDouble(lines[17]);
                                CalWork.MDA = Convert.ToDouble(lines[25]);
                                CalWork.FF = Convert.ToDouble(lines[26]);
                                // The row template depends on what changed from the previous row.
                                // A new X picks CG01, the same X with a new Y picks CG02, and the
                                // same center picks CG03, each within 0.00001. For rows (1,2),
                                // (1,3), (1,3) that gives CG01, CG02, CG03. The P variants are
                                // used only when PAnzenSw is set and CalCTypeF is 1.
                                if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeF != 1)
                                {
                                    if (Math.Abs(CalWork.CXY.x - Ox) > 0.00001)
                                    {
                                        sw.WriteLine("$0  SB_CG01.PFM");
                                    }
                                    else if (Math.Abs(CalWork.CXY.y - Oy) > 0.00001)
                                    {
                                        sw.WriteLine("$0  SB_CG02.PFM");
                                    }
                                    else
                                    {
                                        sw.WriteLine("$0  SB_CG03.PFM");
                                    }
                                }
                                else
                                {
                                    if (Math.Abs(CalWork.CXY.x - Ox) > 0.00001)
                                    {
                                        sw.WriteLine("$0  SB_CG01P.PFM");
                                    }
                                    else if (Math.Abs(CalWork.CXY.y - Oy) > 0.00001)
                                    {
                                        sw.WriteLine("$0  SB_CG02P.PFM");
                                    }
                                    else
                                    {
                                        sw.WriteLine("$0  SB_CG03P.PFM");
                                    }
                                }
                                sw.WriteLine("01  {0,6:F2}", CalWork.CXY.x);
                                sw.WriteLine("02  {0,6:F2}", CalWork.CXY.y);
                                sw.WriteLine("03  {0,6:F2}", CalWork.RR);
                                // When PAnzenSw is nonzero, the moment values are printed divided
                                // by RR. With CalCTypeF 1, field 08 becomes FF times PAnzenVal[9]
                                // and the raw FF moves to field 09.
                                if (WEnk_Inf.PAnzenSw == 0)
                                {
                                    // The format string is built at run time from the digit
                                    // setting. With DrawKeta[7] = 3 it becomes {0,10:F3}, which is
                                    // width 10 with 3 decimals. The value first passes through
                                    // e_marume with the same index 7.
                                    sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRFA, 7));
                                    sw.WriteLine("05  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRC, 7));
                                    sw.WriteLine("06  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRA, 7));
                                    sw.WriteLine("07  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MDA, 7));
                                    sw.WriteLine("08  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalWork.FF, 0));
                                }
                                else
                                {
                                    sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRFA / CalWork.RR, 7));
                                    sw.WriteLine("05  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRC / CalWork.RR, 7));
                                    sw.WriteLine("06  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRA / CalWork.RR, 7));
                                    sw.WriteLine("07  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MDA / CalWork.RR, 7));
                                    if (WEnk_Inf.CalCTypeF == 1)
                                    {
                                        sw.WriteLine("08  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}",
                                            e_marume(CalWork.FF * WEnk_Inf.PAnzenVal[9], 0));
                                        sw.WriteLine("09  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalWork.FF, 0));
                                    }
                                    else
                                    {
                                        sw.WriteLine("08  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalWork.FF, 0));
                                    }
                                }
                                Ox = CalWork.CXY.x;
                                Oy = CalWork.CXY.y;

                                // Looks up this row's Y among the rows known so far, within
                                // 0.00001. When none matches, i equals l2cnt and the Y is appended
                                // as a new row, so i is the row index either way.
                                for (i = 0; i < l2cnt; i++)
                                {
                                    if (Math.Abs(CalWork.CXY.y - work2[i]) < 0.00001) break;
                                }
                                if (i == l2cnt)
                                {
                                    work2[l2cnt] = CalWork.CXY.y;
                                    l2cnt++;
                                }
                                // Same lookup for X. A new X is appended as a column, and j ends
                                // as the column index. Columns are never sorted, so they keep
                                // first-seen file order.
                                for (j = 0; j < l1cnt; j++)
                                {
                                    if (Math.Abs(CalWork.CXY.x - work1[j]) < 0.00001) break;
                                }
                                if (j == l1cnt)
                                {
                                    work1[l1cnt] = CalWork.CXY.x;
                                    l1cnt++;
                                }
                                // Keeps the smallest FF per grid cell. The 1e-8 margin means a tie
                                // does not replace the stored value, so RR in work3 stays with the
                                // first row that reached the minimum.
                                if (work4[i, j] - 0.00000001 > CalWork.FF)
                                {
                                    work4[i, j] = CalWork.FF;
                                    if (WEnk_Inf.IchiranSw != 0) work3[i, j] = CalWork.RR;
                                }
                                // A comb sort runs after every row, putting the Y rows in
                                // descending order. Each swap moves the whole work4 row, and the
                                // work3 row when present, so each cell stays matched to its Y. The
                                // next row's lookup searches work2 again, so moved indices do no
                                // harm.
                                if (l1cnt != 0 && l2cnt != 0)
                                {
                                    j = l2cnt;
                                    do
                                    {
                                        // The gap shrinks by 1.3 each round and is never below 1,
                                        // with 9 or 10 raised to 11. For 20 rows the gaps go 15,
                                        // 11, 8, 6, 4, 3, 2, 1. The loop ends only after a pass
                                        // with gap 1 makes no swap.
                                        j = (int)(j / 1.3);
                                        if (j < 1) j = 1;
                                        else if (j == 9 || j == 10) j = 11;
                                        inform = 0;
                                        for (i = 0; i < l2cnt - j; i++)
                                        {
                                            datanum = i + j;
                                            // Swapping on <= moves the larger Y toward the front.
                                            // Only the first l1cnt columns are swapped, since
                                            // later columns hold no data yet.
                                            if (work2[i] <= work2[datanum])
                                            {
                                                ENKY0 = work2[i];
                                                work2[i] = work2[datanum];
                                                work2[datanum] = ENKY0;
                                                for (k = 0; k < l1cnt; k++)
                                                {
                                                    ENKY0 = work4[i, k];
                                                    work4[i, k] = work4[datanum, k];
                                                    work4[datanum, k] = ENKY0;

                                                    if (WEnk_Inf.IchiranSw != 0)
                                                    {
                                                        ENKY0 = work3[i, k];
                                                        work3[i, k] = work3[datanum, k];
                                                        work3[datanum, k] = ENKY0;
                                                    }
                                                }
                                                inform++;
                                            }
                                        }
                                    } while (inform != 0 || j != 1);
                                }
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("計算結果ファイル[" + filname + "]を開けません。",
                            "CSV", MessageBoxButtons.OK);
                        work2 = null;
                        work1 = null;
                        work3 = null;
                        work4 = null;
                        return;
                    }
                    // The listing file ends with these three marker lines before it is closed.
                    sw.WriteLine("$H");
                    sw.WriteLine("$F");
                    sw.WriteLine("$L");
                    sw.Close();

                    // The grid table for this pass. Its title depends on PAnzenSw, and the same
                    // date header follows.
                    sbfnam = $"SB_ANS{pnt + 1}1.PDT";
                    try
                    {
                        sw = new StreamWriter(sbfnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    }
                    catch
                    {
                        MessageBox.Show("作業ファイル[" + sbfnam + "]を作成できません。",
                        "PDT", MessageBoxButtons.OK);
                        work2 = null;
                        work1 = null;
                        work3 = null;
                        work4 = null;
                        return;
                    }
                    if (WEnk_Inf.PAnzenSw == 0)
                    {
                        sw.WriteLine("修正フェレニウス({0}次) 安全率一覧表", pnt + 1);
                    }
                    else
                    {
                        sw.WriteLine("修正フェレニウス({0}次) 耐力作用比一覧表", pnt + 1);
                    }
                    sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}",
                        WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2],
                        WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2],
                        temstr);

                    // Columns are printed in sheets of up to 8 X values. datanum is the end of
                    // this sheet, exclusive. With 19 X values the sheets cover columns 0-7, 8-15
                    // and 16-18, and j / 8 gives sheet digits 0, 1, 2.
                    for (j = 0; j < l1cnt; j += 8)
                    {
                        datanum = j + 8;
                        if (datanum > l1cnt) datanum = l1cnt;
                        // Per-sheet layout name. For pass 1, sheet 0 this is SB_CH10.PFM. SB_CJ,
                        // SB_CI and SB_CG below follow the same pattern.
                        tailnam = $"SB_CH{pnt + 1}{j / 8}.PFM";
                        try
                        {
                            sw1 = new StreamWriter(tailnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                        }
                        catch
                        {
                            MessageBox.Show("作業ファイル[" + tailnam + "]を作成できません。",
                            "PFM", MessageBoxButtons.OK);
                            work2 = null;
                            work1 = null;
                            work3 = null;
                            work4 = null;
                            return;
                        }
                        sw1.WriteLine("円形すべり(修正フェレニウス法)ヘッダーファイル");
                        // The count line gives datanum - j + 1 columns: the label column plus one
                        // per X in the sheet. The loops after it repeat one entry per data column,
                        // with a closing entry for the label column.
                        sw1.WriteLine("2,{0},0,0", datanum - j + 1);
                        for (i = j; i < datanum; i++) sw1.Write("8,");
                        sw1.WriteLine("8");
                        sw1.Write("2");
                        for (i = j; i < datanum; i++) sw1.Write(",@");
                        sw1.Write(Environment.NewLine);
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            sw1.Write("［ 円形すべり 安全率一覧表 ］ {0}次格子", pnt + 1);
                        }
                        else
                        {
                            sw1.Write("［ 円形すべり 耐力作用比一覧表 ］ {0}次格子", pnt + 1);
                        }
                        for (i = j; i < datanum; i++) sw1.Write(",@");
                        sw1.Write(Environment.NewLine);
                        sw1.Write("0400");
                        for (i = j; i < datanum; i++) sw1.Write(",@");
                        sw1.Write(Environment.NewLine);
                        for (i = j; i < datanum; i++) sw1.Write("3,");
                        sw1.WriteLine("3");
                        sw1.Write("Ｙ＼Ｘ");
                        // Column header placeholders are numbered from 1 within the sheet. An
                        // 8-column sheet writes $01^^^ through $08^^^, matching the 01..08 field
                        // numbers that the PDT lines use for X values.
                        for (i = j; i < datanum; i++) sw1.Write(",$0{0}^^^", i - j + 1);
                        sw1.Write(Environment.NewLine);
                        sw1.Write("4444");
                        for (i = j; i < datanum; i++)
                        {
                            if (i == datanum - 1)
                            {
                                sw1.Write(",1444");
                            }
                            else
                            {
                                sw1.Write(",1414");
                            }
                        }
                        sw1.Write(Environment.NewLine);
                        sw1.Close();

                        // A second header layout, SB_CJ, is written only when PAnzenSw is set and
                        // CalCTypeF is 1. In that mode a second table of unscaled FF is printed
                        // after the scaled one, and that table opens with this header.
                        if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1)
                        {
                            headnam = $"SB_CJ{pnt + 1}{j / 8}.PFM";
                            try
                            {
                                sw1 = new StreamWriter(headnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                            }
                            catch
                            {
                                MessageBox.Show("作業ファイル[" + headnam + "]を作成できません。",
                                "PFM", MessageBoxButtons.OK);
                                work2 = null;
                                work1 = null;
                                work3 = null;
                                work4 = null;
                                return;
                            }
                            sw1.WriteLine("円形すべり(修正フェレニウス法)ヘッダーファイル");
                            sw1.WriteLine("2,{0},0,0", datanum - j + 1);
                            for (i = j; i < datanum; i++) sw1.Write("8,");
                            sw1.WriteLine("8");
                            sw1.Write("2");
                            for (i = j; i < datanum; i++) sw1.Write(",@");
                            sw1.Write(Environment.NewLine);
                            sw1.Write("［ 円形すべり 照査パラメータ一覧表 ］ {0}次格子", pnt + 1);
                            for (i = j; i < datanum; i++) sw1.Write(",@");
                            sw1.Write(Environment.NewLine);
                            sw1.Write("0400");
                            for (i = j; i < datanum; i++) sw1.Write(",@");
                            sw1.Write(Environment.NewLine);
                            for (i = j; i < datanum; i++) sw1.Write("3,");
                            sw1.WriteLine("3");
                            sw1.Write("Ｙ＼Ｘ");
                            for (i = j; i < datanum; i++) sw1.Write(",$0{0}^^^", i - j + 1);
                            sw1.Write(Environment.NewLine);
                            sw1.Write("4444");
                            for (i = j; i < datanum; i++)
                            {
                                if (i == datanum - 1)
                                {
                                    sw1.Write(",1444");
                                }
                                else
                                {
                                    sw1.Write(",1414");
                                }
                            }
                            sw1.Write(Environment.NewLine);
                            sw1.Close();
                        }

                        // SB_CI is the same header shape with a blank title row. It is the layout
                        // named by the $H line, and by the $0 line of every sheet after the first.
                        headnam = $"SB_CI{pnt + 1}{j / 8}.PFM";
                        try
                        {
                            sw1 = new StreamWriter(headnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                        }
                        catch
                        {
                            MessageBox.Show("作業ファイル[" + headnam + "]を作成できません。",
                            "PFM", MessageBoxButtons.OK);
                            work2 = null;
                            work1 = null;
                            work3 = null;
                            work4 = null;
                            return;
                        }
                        sw1.WriteLine("円形すべり(修正フェレニウス法)ヘッダーファイル");
                        sw1.WriteLine("2,{0},0,0", datanum - j + 1);
                        for (i = j; i < datanum; i++) sw1.Write("8,");
                        sw1.WriteLine("8");
                        sw1.Write("2");
                        for (i = j; i < datanum; i++) sw1.Write(",@");
                        sw1.Write(Environment.NewLine);
                        sw1.Write(" ");
                        for (i = j; i < datanum; i++) sw1.Write(",@");
                        sw1.Write(Environment.NewLine);
                        sw1.Write("0400");
                        for (i = j; i < datanum; i++) sw1.Write(",@");
                        sw1.Write(Environment.NewLine);
                        for (i = j; i < datanum; i++) sw1.Write("3,");
                        sw1.WriteLine("3");
                        sw1.Write("Ｙ＼Ｘ");
                        for (i = j; i < datanum; i++) sw1.Write(",$0{0}^^^", i - j + 1);
                        sw1.Write(Environment.NewLine);
                        sw1.Write("4444");
                        for (i = j; i < datanum; i++)
                        {
                            if (i == datanum - 1)
                            {
                                sw1.Write(",1444");
                            }
                            else
                            {
                                sw1.Write(",1414");
                            }
                        }
                        sw1.Write(Environment.NewLine);
                        sw1.Close();

                        // The data row layout for this sheet. With IchiranSw 0 each Y row has one
                        // line of values. Otherwise it has two lines, the FF row ($0n fields) and
                        // an ( R ) row ($1n fields), which is why the count line says 2 instead of
                        // 1.
                        mapnam = $"SB_CG{pnt + 1}{j / 8}.PFM";
                        try
                        {
                            sw1 = new StreamWriter(mapnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                        }
                        catch
                        {
                            MessageBox.Show("作業ファイル[" + mapnam + "]を作成できません。",
                            "PFM", MessageBoxButtons.OK);
                            work2 = null;
                            work1 = null;
                            work3 = null;
                            work4 = null;
                            return;
                        }
                        sw1.WriteLine("円形すべり(修正フェレニウス法)データファイル");
                        if (WEnk_Inf.IchiranSw == 0)
                        {
                            sw1.WriteLine("1,{0},0,0", datanum - j + 1);
                            for (i = j; i < datanum; i++) sw1.Write("8,");
                            sw1.WriteLine("8");
                            for (i = j; i < datanum; i++) sw1.Write("1,");
                            sw1.WriteLine("1");
                            sw1.Write("$00^^^");
                            for (i = j; i < datanum; i++) sw1.Write(",$0{0}^^^", i - j + 1);
                            sw1.Write(Environment.NewLine);
                            sw1.Write("4141");
                            for (i = j; i < datanum; i++)
                            {
                                if (i == datanum - 1)
                                {
                                    sw1.Write(",1141");
                                }
                                else
                                {
                                    sw1.Write(",1111");
                                }
                            }
                            sw1.Write(Environment.NewLine);
                            sw1.Write("4441");
                            for (i = j; i < datanum; i++)
                            {
                                if (i == datanum - 1)
                                {
                                    sw1.Write(",1441");
                                }
                                else
                                {
                                    sw1.Write(",1411");
                                }
                            }
                        }
                        else
                        {
                            sw1.WriteLine("2,{0},0,0", datanum - j + 1);
                            for (i = j; i < datanum; i++) sw1.Write("8,");
                            sw1.WriteLine("8");
                            for (i = j; i < datanum; i++) sw1.Write("1,");
                            sw1.WriteLine("1");
                            sw1.Write("$00^^^");
                            for (i = j; i < datanum; i++) sw1.Write(",$0{0}^^^", i - j + 1);
                            sw1.Write(Environment.NewLine);
                            sw1.Write("4041");
                            for (i = j; i < datanum; i++)
                            {
                                if (i == datanum - 1)
                                {
                                    sw1.Write(",1041");
                                }
                                else
                                {
                                    sw1.Write(",1011");
                                }
                            }
                            sw1.Write(Environment.NewLine);
                            for (i = j; i < datanum; i++) sw1.Write("1,");
                            sw1.WriteLine("1");
                            sw1.Write("( R )");
                            for (i = j; i < datanum; i++) sw1.Write(",$1{0}^^^", i - j + 1);
                            sw1.Write(Environment.NewLine);
                            sw1.Write("4140");
                            for (i = j; i < datanum; i++)
                            {
                                if (i == datanum - 1)
                                {
                                    sw1.Write(",1140");
                                }
                                else
                                {
                                    sw1.Write(",1110");
                                }
                            }
                            sw1.Write(Environment.NewLine);
                            sw1.Write("4440");
                            for (i = j; i < datanum; i++)
                            {
                                if (i == datanum - 1)
                                {
                                    sw1.Write(",1440");
                                }
                                else
                                {
                                    sw1.Write(",1410");
                                }
                            }
                        }
                        sw1.Write(Environment.NewLine);
                        sw1.Close();

                        // The $R value is 4 or 5, rising by one when the R rows are included. This
                        // matches the extra line in the SB_CG layout.
                        if (WEnk_Inf.IchiranSw == 0)
                        {
                            sw.WriteLine("$R  4");
                        }
                        else
                        {
                            sw.WriteLine("$R  5");
                        }

                        // Each sheet writes an opening SB_CH00 line, then a $H header with the X
                        // values, then the same X values under a $0 header. The first sheet uses
                        // its SB_CH title layout, and later sheets reuse the SB_CI layout.
                        sw.WriteLine("$0  SB_CH00.PFM");
                        sw.WriteLine("$H  {0}", headnam);
                        for (i = j; i < datanum; i++)
                        {
                            sw.WriteLine("0{0}  {1,6:F2}", i - j + 1, work1[i]);
                        }
                        if (j == 0)
                        {
                            sw.WriteLine("$0  " + tailnam);
                        }
                        else
                        {
                            sw.WriteLine("$0  " + headnam);
                        }
                        for (i = j; i < datanum; i++)
                        {
                            sw.WriteLine("0{0}  {1,6:F2}", i - j + 1, work1[i]);
                        }
                        // One block per Y row, in the sorted descending order. Field 00 is the Y
                        // value, and fields 01..08 are the cells of this sheet.
                        for (k = 0; k < l2cnt; k++)
                        {
                            sw.WriteLine("$0  " + mapnam);
                            sw.WriteLine("00  {0,6:F2}", work2[k]);
                            for (i = j; i < datanum; i++)
                            {
                                // A cell still at the 999999.9 sentinel had no result for that
                                // center and prints as a dash placeholder. No R line is written
                                // for it.
                                if (work4[k, i] > 999999.0)
                                {
                                    sw.WriteLine("0{0}   -----", i - j + 1);
                                }
                                else
                                {
                                    // In PAnzenSw with CalCTypeF 1 mode, this first table shows FF
                                    // times PAnzenVal[9]. The table below repeats the grid with
                                    // the raw FF.
                                    if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1)
                                    {
                                        sw.WriteLine("0{0}  {1,6:F" + WEnk_Inf.DrawKeta[0] + "}" , i - j + 1,
                                            e_marume(work4[k, i] * WEnk_Inf.PAnzenVal[9], 0));
                                    }
                                    else
                                    {
                                        sw.WriteLine("0{0}  {1,6:F" + WEnk_Inf.DrawKeta[0] + "}", i - j + 1,
                                            e_marume(work4[k, i], 0));
                                    }
                                    if (WEnk_Inf.IchiranSw != 0)
                                    {
                                        sw.WriteLine("1{0}  {1,6:F2}", i - j + 1, work3[k, i]);
                                    }
                                }

                            }
                        }
                        sw.WriteLine("$H");
                    }
                    // Second pass over the same sheets for the unscaled FF table. Here mapnam
                    // names the SB_CJ header, and sbfnam is reused for the SB_CG row layout name.
                    if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1)
                    {
                        for (j = 0; j < l1cnt; j += 8)
                        {
                            datanum = j + 8;
                            if (datanum > l1cnt) datanum = l1cnt;
                            mapnam = $"SB_CJ{pnt + 1}{j / 8}.PFM";
                            headnam = $"SB_CI{pnt + 1}{j / 8}.PFM";
                            sbfnam = $"SB_CG{pnt + 1}{j / 8}.PFM";

                            if (WEnk_Inf.IchiranSw == 0)
                            {
                                sw.WriteLine("$R  4");
                            }
                            else
                            {
                                sw.WriteLine("$R  5");
                            }

                            // The first sheet of this second table opens with a $1 marker on
                            // SB_CH00 instead of $0, and uses the SB_CJ header for its first $0
                            // column line.
                            if (j == 0)
                            {
                                sw.WriteLine("$1  SB_CH00.PFM");
                            }
                            else
                            {
                                sw.WriteLine("$0  SB_CH00.PFM");
                            }
                            sw.WriteLine("$H  {0}", headnam);
                            for (i = j; i < datanum; i++)
                            {
                                sw.WriteLine("0{0}  {1,6:F2}", i - j + 1, work1[i]);
                            }
                            if (j == 0)
                            {
                                sw.WriteLine("$0  " + mapnam);
                            }
                            else
                            {
                                sw.WriteLine("$0  " + headnam);
                            }
                            for (i = j; i < datanum; i++)
                            {
                                sw.WriteLine("0{0}  {1,6:F2}", i - j + 1, work1[i]);
                            }
                            for (k = 0; k < l2cnt; k++)
                            {
                                sw.WriteLine("$0  " + sbfnam);
                                sw.WriteLine("00  {0,6:F2}", work2[k]);
                                for (i = j; i < datanum; i++)
                                {
                                    if (work4[k, i] > 999999.0)
                                    {
                                        sw.WriteLine("0{0}   -----", i - j + 1);
                                    }
                                    else
                                    {
                                        sw.WriteLine("0{0}  {1,6:F" + WEnk_Inf.DrawKeta[0] + "}", i - j + 1,
                                            e_marume(work4[k, i], 0));
                                        if (WEnk_Inf.IchiranSw != 0)
                                        {
                                            sw.WriteLine("1{0}  {1,6:F2}", i - j + 1, work3[k, i]);
                                        }
                                    }

                                }
                            }
                            sw.WriteLine("$H");
                        }
                    }
                    sw.Close();

                    // Plain CSV of the whole grid with every column, not split into sheets. The
                    // first row holds the X values, and each later row holds a Y value followed by
                    // its cells.
                    filname = $"SB_ANS{pnt + 1}1.CSV";
                    try
                    {
                        sw2 = new StreamWriter(filname, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    }
                    catch
                    {
                        MessageBox.Show("作業ファイル[" + filname + "]を作成できません。",
                            "CSV", MessageBoxButtons.OK);
                        work2 = null;
                        work1 = null;
                        work3 = null;
                        work4 = null;
                        return;
                    }
                    sw2.Write("Ｙ＼Ｘ");
                    for (j = 0; j < l1cnt; j++) sw2.Write(",{0:0.00}", work1[j]);
                    sw2.Write(Environment.NewLine);
                    for (k = 0; k < l2cnt; k++)
                    {
                        sw2.Write("{0:0.00}", work2[k]);
                        for (j = 0; j < l1cnt; j++)
                        {
                            // In the CSV, empty cells print as 0 formatted with the FF digit
                            // count, not as a dash. The FF values are unscaled here in every mode.
                            if (work4[k, j] > 999999.0)
                            {
                                sw2.Write(",{0,6:F" + WEnk_Inf.DrawKeta[0] + "}", 0.0);
                            }
                            else
                            {
                                sw2.Write(",{0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(work4[k, j], 0));
                            }
                        }
                        sw2.Write(Environment.NewLine);
                    }
                    sw2.Close();

                    // Only the last pass writes the minimum summary file, from CalMinF. For pass 3
                    // that is SB_ANS32.PDT.
                    if (pnt == constKeiyaku)
                    {
                        sbfnam = $"SB_ANS{pnt + 1}2.PDT";
                        try
                        {
                            sw = new StreamWriter(sbfnam, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                        }
                        catch
                        {
                            MessageBox.Show("作業ファイル[" + sbfnam + "]を作成できません。",
                            "PDT", MessageBoxButtons.OK);
                            work2 = null;
                            work1 = null;
                            work3 = null;
                            work4 = null;
                            return;
                        }
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            sw.WriteLine("修正フェレニウス({0}次) 最小安全率", pnt + 1);
                        }
                        else
                        {
                            sw.WriteLine("修正フェレニウス({0}次) 最小耐力作用比", pnt + 1);
                        }
                        sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}",
                            WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2],
                            WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2],
                            temstr);

                        sw.WriteLine("$0  SB_CH00.PFM");
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            sw.WriteLine("$0  SB_CH51.PFM");
                        }
                        else
                        {
                            sw.WriteLine("$0  SB_CH51P.PFM");
                        }
                        sw.WriteLine("08  {0,3}", pnt + 1);
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            sw.WriteLine("$H  SB_CH51.PFM");
                        }
                        else
                        {
                            sw.WriteLine("$H  SB_CH51P.PFM");
                        }
                        sw.WriteLine("08  {0,3}", pnt + 1);

                        // The summary template is picked by mode (plain, P or Q, as in the
                        // heading) and by the sheet-pile case. CalFlag 2 or 3 switches to the 52
                        // or 53 variant, but only when CalMinF.GetMRY() exceeds 0.00001.
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                            {
                                sw.WriteLine("$0  SB_CG52.PFM");
                            }
                            else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                            {
                                sw.WriteLine("$0  SB_CG53.PFM");
                            }
                            else
                            {
                                sw.WriteLine("$0  SB_CG51.PFM");
                            }
                        }
                        else
                        {
                            if (WEnk_Inf.CalCTypeF == 1)
                            {
                                if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CG52P.PFM");
                                }
                                else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CG53P.PFM");
                                }
                                else
                                {
                                    sw.WriteLine("$0  SB_CG51P.PFM");
                                }
                            }
                            else
                            {
                                if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CG52Q.PFM");
                                }
                                else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CG53Q.PFM");
                                }
                                else
                                {
                                    sw.WriteLine("$0  SB_CG51Q.PFM");
                                }
                            }
                        }

                        // Field 09 carries the sheet-pile moment under the same CalFlag and MRY
                        // test. It is divided by RR when PAnzenSw is set.
                        if (Yaita_Inf.CalFlag == 2 || Yaita_Inf.CalFlag == 3)
                        {
                            if (CalMinF.GetMRY() > 0.00001)
                            {
                                if (WEnk_Inf.PAnzenSw == 0)
                                {
                                    sw.WriteLine("09  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRY(), 7));
                                }
                                else
                                {
                                    sw.WriteLine("09  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                                }
                            }

                        }
                        // The minimum FF always goes in field 00. The moments follow as fields
                        // 01..04, divided by RR when PAnzenSw is set. With CalCTypeF 1, field 10
                        // adds FF times PAnzenVal[9] and field 08 shows that factor.
                        sw.WriteLine("00  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalMinF.GetFF(), 0));
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRFA(), 7));
                            sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRC(), 7));
                            sw.WriteLine("03  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRA(), 7));
                            sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMDA(), 7));
                        }
                        else
                        {
                            if (WEnk_Inf.CalCTypeF == 1)
                            {
                                sw.WriteLine("10  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}",
                                    e_marume(CalMinF.GetFF() * WEnk_Inf.PAnzenVal[9], 0));
                                sw.WriteLine("08  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
                            }
                            sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRFA() / CalMinF.GetRR(), 7));
                            sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRC() / CalMinF.GetRR(), 7));
                            sw.WriteLine("03  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
                            sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                        }
                        // The center and radius of the minimum circle, printed with three
                        // decimals.
                        sw.WriteLine("05  {0,8:F3}", CalMinF.GetCXY().x);
                        sw.WriteLine("06  {0,8:F3}", CalMinF.GetCXY().y);
                        sw.WriteLine("07  {0,8:F3}", CalMinF.GetRR());

                        // The check block template is chosen the same way as the summary: SB_CD5x
                        // when PAnzenSw is 0, otherwise SB_CF5xA or SB_CF5xB by CalCTypeF. Check
                        // fields follow only in the PAnzenSw case.
                        if (WEnk_Inf.PAnzenSw == 0)
                        {
                            if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                            {
                                sw.WriteLine("$0  SB_CD52.PFM");
                            }
                            else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                            {
                                sw.WriteLine("$0  SB_CD53.PFM");
                            }
                            else
                            {
                                sw.WriteLine("$0  SB_CD51.PFM");
                            }
                        }
                        else
                        {
                            if (WEnk_Inf.CalCTypeF == 1)
                            {
                                if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CF52A.PFM");
                                }
                                else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CF53A.PFM");
                                }
                                else
                                {
                                    sw.WriteLine("$0  SB_CF51A.PFM");
                                }
                            }
                            else
                            {
                                if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CF52B.PFM");
                                }
                                else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                                {
                                    sw.WriteLine("$0  SB_CF53B.PFM");
                                }
                                else
                                {
                                    sw.WriteLine("$0  SB_CF51B.PFM");
                                }
                            }
                            sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
                            sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                            if (WEnk_Inf.CalCTypeF == 1)
                            {
                                sw.WriteLine("03  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
                                sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA() / CalMinF.GetRR(), 7));
                                // Both sides are compared after rounding through e_marume, with a
                                // 1e-8 margin so equal values count as ≧. For example, MRA/RR =
                                // 120 and factor 1.2 times MDA/RR = 100 gives 120 > 119.99999999,
                                // so the ≧ sign is printed.
                                if (e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7) > e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA() / CalMinF.GetRR(), 7) - 0.00000001)
                                {
                                    sw.WriteLine("05   ≧ ");
                                }
                                else
                                {
                                    sw.WriteLine("05   ＜ ");
                                }
                            }
                            else
                            {
                                if (e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7) > e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7) - 0.00000001)
                                {
                                    sw.WriteLine("05   ≧ ");
                                }
                                else
                                {
                                    sw.WriteLine("05   ＜ ");
                                }
                            }
                        }
                        // A SuiKh above 0.00001 labels the case as seismic (地震時). Zero or below
                        // labels it ordinary (常時).
                        if (WEnk_Inf.SuiKh > 0.00001)
                        {
                            sw.WriteLine("06  地震時");
                        }
                        else
                        {
                            sw.WriteLine("06  常時");
                        }

                        // Sheet-pile output for CalFlag 2, written only when the minimum circle
                        // has a sheet-pile moment. Field 00 is the angle at the pile position in
                        // degrees.
                        if (Yaita_Inf.CalFlag == 2 && CalMinF.GetMRY() > 0.00001)
                        {
                            sw.WriteLine("$0  SB_CC62.PFM");
                            // The angle comes from the horizontal offset between pile X and the
                            // circle center over the radius. An offset of 5 with R 10 gives
                            // Asin(0.5) = 30 degrees.
                            sw.WriteLine("00  {0,8:F3}",
                                Math.Asin(Math.Abs(Yaita_Inf.X - CalMinF.GetCXY().x) / CalMinF.GetRR()) * 180.0 / Math.PI);
                            sw.WriteLine("01  {0,8:F3}", Yaita_Inf.FLm1);
                            if (WEnk_Inf.PAnzenSw == 0)
                            {
                                sw.WriteLine("02  θ ");
                            }
                            else
                            {
                                sw.WriteLine("02  α ");
                            }
                            // ENKY0 is the height where the circle's lower arc meets the pile
                            // line: center Y minus R·cos(angle). With center Y 20, R 10 and 30
                            // degrees that is about 11.34. ENKR1 lies FLm1 below it and bounds the
                            // band over which pressure is summed.
                            ENKR0 = Math.Asin(Math.Abs(Yaita_Inf.X - CalMinF.GetCXY().x) / CalMinF.GetRR());
                            ENKY0 = CalMinF.GetCXY().y - CalMinF.GetRR() * Math.Cos(ENKR0);
                            ENKR1 = ENKY0 - Yaita_Inf.FLm1;
                            // Reused to collect the clipped profile points. There is at most one
                            // point per segment plus a final bottom point, so DCnt slots are
                            // enough.
                            work1 = new double[Yaita_Inf.DCnt];
                            work2 = new double[Yaita_Inf.DCnt];
                            bool ToFindAll = false;
                            datanum = 0;
                            Ox = Oy = 0.0;
                            ENKX = ENKH1 = 0.0;
                            // Walks the profile segments (DHk heights, DPp pressures) and skips
                            // any segment lying wholly above ENKY0 or wholly below ENKR1. Parts
                            // that stick out of the band are cut off by linear interpolation at
                            // the band edge.
                            for (j = 0; j < Yaita_Inf.DCnt - 1; j++)
                            {
                                if (Yaita_Inf.DHk[j] > ENKY0 - 0.000001 && Yaita_Inf.DHk[j + 1] > ENKY0 - 0.000001) continue;
                                if (Yaita_Inf.DHk[j] < ENKR1 + 0.000001 && Yaita_Inf.DHk[j + 1] < ENKR1 + 0.000001) continue;
                                if (Yaita_Inf.DHk[j] > ENKY0)
                                {
                                    // Interpolates pressure at the top edge. A segment from height
                                    // 12 with pressure 2 to height 8 with pressure 6, cut at ENKY0
                                    // 10, gives 2 + 4·(10−12)/(8−12) = 4.
                                    ENKY1 = Yaita_Inf.DPp[j] + (Yaita_Inf.DPp[j + 1] - Yaita_Inf.DPp[j]) * (ENKY0 - Yaita_Inf.DHk[j]) /
                                        (Yaita_Inf.DHk[j + 1] - Yaita_Inf.DHk[j]);
                                    ENKH0 = ENKY0;
                                }
                                else
                                {
                                    ENKY1 = Yaita_Inf.DPp[j];
                                    ENKH0 = Yaita_Inf.DHk[j];
                                }
                                if (Yaita_Inf.DHk[j + 1] < ENKR1)
                                {
                                    ENKX = Yaita_Inf.DPp[j + 1] + (Yaita_Inf.DPp[j] - Yaita_Inf.DPp[j + 1]) * (ENKR1 - Yaita_Inf.DHk[j + 1]) /
                                        (Yaita_Inf.DHk[j] - Yaita_Inf.DHk[j + 1]);
                                    ENKH1 = ENKR1;
                                }
                                else
                                {
                                    ENKX = Yaita_Inf.DPp[j + 1];
                                    ENKH1 = Yaita_Inf.DHk[j + 1];
                                }

                                // Each clipped trapezoid is split into two triangles. Ox sums
                                // their areas, and Oy sums area times centroid height, at
                                // (2·H0+H1)/3 for the top-pressure triangle and (H0+2·H1)/3 for
                                // the other. For H0 10, H1 6 and pressures 2 and 4, the areas are
                                // 4 and 8 and the centroid is 280/3 ÷ 12 ≈ 7.78.
                                Ox += ENKY1 * (ENKH0 - ENKH1) / 2.0;
                                Oy += ENKY1 * (ENKH0 - ENKH1) / 2.0 * (ENKH0 + ENKH0 + ENKH1) / 3.0;
                                Ox += ENKX * (ENKH0 - ENKH1) / 2.0;
                                Oy += ENKX * (ENKH0 - ENKH1) / 2.0 * (ENKH0 + ENKH1 + ENKH1) / 3.0;
                                work1[datanum] = ENKH0;
                                work2[datanum] = ENKY1;
                                datanum++;
                                ToFindAll = true;
                            }
                            // After the walk, the bottom point of the last used segment is
                            // appended, so the listed points run from band top to band bottom.
                            if (ToFindAll)
                            {
                                work1[datanum] = ENKH1;
                                work2[datanum] = ENKX;
                                datanum++;
                            }
                            // Oy becomes the resultant's height only when the total area is
                            // meaningful. Otherwise both are reported as 0.
                            if (Ox > 0.0001)
                            {
                                Oy /= Ox;
                            }
                            else
                            {
                                Ox = Oy = 0.0;
                            }
                            // One SB_CC63 block per profile point, with height in 00 and pressure
                            // in 01.
                            for (j = 0; j < datanum; j++)
                            {
                                sw.WriteLine("$0  SB_CC63.PFM");
                                sw.WriteLine("00  {0,8:F3}", work1[j]);
                                sw.WriteLine("01  {0,8:F3}", work2[j]);
                            }
                            // Resultant block: area in 00, and the centroid depth below the
                            // crossing point in 01. Then come radius, cosine of the angle, the
                            // lever arm from the circle center down to the centroid, and the
                            // sheet-pile moment. The PAnzenSw variant adds PAnzenVal[11] and the
                            // moment per radius.
                            if (WEnk_Inf.PAnzenSw == 0)
                            {
                                sw.WriteLine("$0  SB_CC64.PFM");
                                sw.WriteLine("00  {0,8:F3}", Ox);
                                sw.WriteLine("01  {0,8:F3}", ENKY0 - Oy);
                                sw.WriteLine("02  {0,8:F3}", CalMinF.GetRR());
                                sw.WriteLine("03  {0,8:F5}", Math.Cos(ENKR0));
                                sw.WriteLine("04  {0,8:F3}", CalMinF.GetCXY().y - Oy);
                                sw.WriteLine("05  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRY(), 7));
                            }
                            else
                            {
                                sw.WriteLine("$0  SB_CC66.PFM");
                                sw.WriteLine("00  {0,8:F3}", Ox);
                                sw.WriteLine("01  {0,8:F3}", ENKY0 - Oy);
                                sw.WriteLine("02  {0,8:F3}", CalMinF.GetRR());
                                sw.WriteLine("03  {0,8:F5}", Math.Cos(ENKR0));
                                sw.WriteLine("04  {0,8:F3}", CalMinF.GetCXY().y - Oy);
                                sw.WriteLine("05  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}",
                                    e_marume(CalMinF.GetMRY(), 7));
                                sw.WriteLine("06  {0,6:F3}", WEnk_Inf.PAnzenVal[11]);
                                sw.WriteLine("07  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}",
                                    e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                            }
                            work2 = null;
                            work1 = null;
                        }
                        else if (Yaita_Inf.CalFlag == 3 && CalMinF.GetMRY() > 0.00001)
                        {
                            // Sheet-pile output for CalFlag 3, under the same MRY test. It uses
                            // the same angle and prints Tau times A, then that product divided by
                            // cos of the angle. In PAnzenSw mode it adds PAnzenVal[10] and MRY per
                            // radius. Field 10 labels the angle θ or α.
                            ENKR0 = Math.Asin(Math.Abs(Yaita_Inf.X - CalMinF.GetCXY().x) / CalMinF.GetRR());
                            if (WEnk_Inf.PAnzenSw == 0)
                            {
                                sw.WriteLine("$0  SB_CC61.PFM");
                                sw.WriteLine("00  {0,8:F3}", ENKR0 * 180.0 / Math.PI);
                                sw.WriteLine("01  {0,8}", Yaita_Inf.Tau);
                                sw.WriteLine("02  {0,8:F5}", Yaita_Inf.A);
                                sw.WriteLine("03  {0,8:F3}", Yaita_Inf.Tau * Yaita_Inf.A);
                                sw.WriteLine("04  {0,8:F5}", Math.Cos(ENKR0));
                                sw.WriteLine("05  {0,8:F3}", Yaita_Inf.Tau * Yaita_Inf.A / Math.Cos(ENKR0));
                                sw.WriteLine("06  {0,8:F3}", CalMinF.GetRR());
                                sw.WriteLine("07  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRY(), 7));
                                sw.WriteLine("10  θ ");
                            }
                            else
                            {
                                sw.WriteLine("$0  SB_CC65.PFM");
                                sw.WriteLine("00  {0,8:F3}", ENKR0 * 180.0 / Math.PI);
                                sw.WriteLine("01  {0,8}", Yaita_Inf.Tau);
                                sw.WriteLine("02  {0,8:F5}", Yaita_Inf.A);
                                sw.WriteLine("03  {0,8:F3}", Yaita_Inf.Tau * Yaita_Inf.A);
                                sw.WriteLine("04  {0,8:F5}", Math.Cos(ENKR0));
                                sw.WriteLine("05  {0,8:F3}", Yaita_Inf.Tau * Yaita_Inf.A / Math.Cos(ENKR0));
                                sw.WriteLine("06  {0,8:F3}", CalMinF.GetRR());
                                sw.WriteLine("07  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRY(), 7));
                                sw.WriteLine("08  {0,6:F3}", WEnk_Inf.PAnzenVal[10]);
                                sw.WriteLine("09  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}",
                                    e_marume(CalMinF.GetMRY() / CalMinF.GetRR(), 7));
                                sw.WriteLine("10  α ");
                            }
                        }
                        // Closes the summary file with a $H marker. Nothing after this point runs
                        // for earlier passes, since the whole block is limited to the last pass.
                        sw.WriteLine("$H");
                        sw.Close();
                    }
                }
                // The grid arrays are dropped after the last pass. On the error paths above the
                // same four lines run before each return.
                work2 = null;
                work1 = null;
                work3 = null;
                work4 = null;
        }
    }
}
