/*
 * Writes the straight-line slip result tables as PDT parameter files, built from the answer CSV
 * files of up to two orders. A first pass from order 2 down to 1 finds the highest order whose CSV
 * has at least one data row after its header. A second pass writes SB_ANS{n}0.PDT for each order
 * up to that one, with one form block per CSV row, loading each row into the shared CalWork fields
 * first. For the highest order only it also writes the minimum table SB_ANS{n}2.PDT from CalMinF
 * values, which this method reads but does not set. WEnk_Inf.PAnzenSw and CalCTypeL pick the form
 * names and extra items, and a file error shows a message box and ends the run.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AECLicense2;

namespace WENKSI
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        // 計算結果一覧表作成（直線すべり）
        private void prt_line()
        {
            StreamWriter sw;
            string fName;
            string fn, wk;
            // tnum ends as the highest order index to print (0 or 1), or -1 when no order has data
            // rows.
            int tnum = 0;

            // fName is the bare data file name printed on each header line, e.g.
            // "C:\work\slope.dat" first loses ".dat" and then everything up to the last backslash,
            // leaving "slope".
            if (Data_FilePath == "無題") {		// ファイル名セット
                fName = "無題";
            } else {
                wk = Data_FilePath;
                wk = wk.Substring(0, wk.LastIndexOf('.'));
                fName = wk.Substring(wk.LastIndexOf('\\') + 1);
            }
            // 最大基礎円次数セット
            tnum = 1;
            // Scans answer2.csv, then answer1.csv, and stops at the first one that exists and has
            // a row after its header. When neither qualifies, the loop runs out and tnum becomes
            // -1.
            for (tnum = 1; tnum >= 0; tnum--) {
                // 直線すべり 計算結果 CSVファイル
                fn = string.Format("answer{0}.csv", tnum + 1);
                if (File.Exists(fn)) {		// 解有りなら抜ける
                    try {
                        using (StreamReader sar = new StreamReader(fn, Encoding.GetEncoding("Shift_JIS"))) {
                            sar.ReadLine();
                            // Peek returns a negative value at end of stream, so a file holding
                            // only the header line counts as having no solution and the scan moves
                            // to the lower order.
                            if (sar.Peek() < 0) {
                                continue;
                            }
                            break;
                        }
                    } catch {
                        // An unreadable CSV in the scan aborts the whole printout before any PDT
                        // file is created.
                        MessageBox.Show("計算結果ファイル[" + fn + "]を開けません。", "CSV", MessageBoxButtons.OK);
                        return;
                    }
                }
            }
            if (tnum < 0) {					// 計算無しは抜ける
                return;
            }
            // Orders below tnum are printed too, but a missing CSV stops the loop and a
            // header-only CSV skips just that order.
            for (int i = 0; i <= tnum; i++) {
                // 直線すべり 計算結果 CSVファイル
                fn = string.Format("answer{0}.csv", i + 1);
                if (!File.Exists(fn)) {		// 解無しなら抜ける
                    break;
                }
                try {
                    using (StreamReader sar = new StreamReader(fn, Encoding.GetEncoding("Shift_JIS"))) {
                        sar.ReadLine();
                        if (sar.Peek() < 0) {
                            continue;
                        }
                    }
                } catch {
                    MessageBox.Show("計算結果ファイル[" + fn + "]を開けません。", "CSV", MessageBoxButtons.OK);
                    break;
                }
                // 結果一覧表(平面図)
                wk = string.Format("SB_ANS{0}0.PDT", i + 1);
                // The work file name carries the order, e.g. order 2 writes SB_ANS20.PDT. The name
                // is relative, so it resolves against the process's current directory, like the
                // CSV names.
                try {
                    sw = new StreamWriter(wk, false, Encoding.GetEncoding("Shift_JIS"));
                } catch {
                    MessageBox.Show("作業ファイル[" + wk + "]を作成できません。", "PDT", MessageBoxButtons.OK);
                    break;
                }
                sw.WriteLine("直線すべり({0}次) 計算結果一覧表", i + 1);			// 平面図パラメータファイル
                // Six left-aligned 4-wide fields hold the calculation date and time, then eight
                // spaces and the file name.
                sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}", WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2],
                    WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2], fName);

                sw.WriteLine("$R  2");
                sw.WriteLine("$0  SB_LH01.PFM");
                sw.WriteLine("00  {0}", WEnk_Inf.Bikou);			// 備考
                // The table header form is SB_LH02 when PAnzenSw is 0; otherwise it is SB_LH02P
                // when CalCTypeL is 1 and SB_LH02Q for any other value. The same choice repeats
                // for the $H block below.
                if (WEnk_Inf.PAnzenSw == 0) {	// 安全率計算なら
                    sw.WriteLine("$0  SB_LH02.PFM");
                }
                else {                        // 耐力作用比計算なら
                    if (WEnk_Inf.CalCTypeL == 1) {  // 地震時
                        sw.WriteLine("$0  SB_LH02P.PFM");
                    }
                    else {                          // 常時
                        sw.WriteLine("$0  SB_LH02Q.PFM");
                    }
                }
                sw.WriteLine("01  {0,3}", i + 1);
                // 結果一覧表(表面図コメントスルー)
                if (WEnk_Inf.PAnzenSw == 0) {	// 安全率計算なら
                    sw.WriteLine("$H  SB_LH02.PFM");
                }
                else {                        // 耐力作用比計算なら
                    if (WEnk_Inf.CalCTypeL == 1) {  // 地震時
                        sw.WriteLine("$H  SB_LH02P.PFM");
                    }
                    else {                          // 常時
                        sw.WriteLine("$H  SB_LH02Q.PFM");
                    }
                }
                // The order number is written again because each form block line takes its own
                // item values.
                sw.WriteLine("01  {0,3}", i + 1);
                // CSVファイルオープン
                fn = string.Format("answer{0}.csv", i + 1);
                try {
                    StreamReader sar = new StreamReader(fn, Encoding.GetEncoding("Shift_JIS"));
                    using (sar) {
                        double wCx, wCy;

                        // wCx and wCy hold the previous row's center, so the first row is compared
                        // against (0,0).
                        wCx = wCy = 0.0;
                        sar.ReadLine();
                        while (sar.Peek() >= 0) {
                            // Each row needs at least 22 comma-separated columns, since indexes up
                            // to 21 are read. A short row or a non-numeric field throws, and the
                            // catch below reports it as an open failure and ends the loop.
                            string[] str = sar.ReadLine().Split(',');
                            //平面図データ読み込み
                            CalWork.CXY.x = Convert.ToDouble(str[0]);
                            CalWork.CXY.y = Convert.ToDouble(str[1]);
                            CalWork.DXY.x = Convert.ToDouble(str[2]);
                            CalWork.DXY.y = Convert.ToDouble(str[3]);
                            CalWork.MRFA = Convert.ToDouble(str[11]);
                            CalWork.MRC = Convert.ToDouble(str[12]);
                            CalWork.MRH = Convert.ToDouble(str[13]);
                            CalWork.MRA = Convert.ToDouble(str[14]);
                            CalWork.MDA = Convert.ToDouble(str[20]);
                            CalWork.FF = Convert.ToDouble(str[21]);
                            // A row whose center differs from the previous row by more than
                            // 0.00001 in x or y starts a new center group (SB_LG01), and a row
                            // with the same center continues it (SB_LG03). The P forms are used
                            // only when PAnzenSw is nonzero and CalCTypeL is 1.
                            if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeL != 1) {
                                // 解がCx.Cyと異なる？
                                if (Math.Abs(CalWork.CXY.x - wCx) > 0.00001
                                    || Math.Abs(CalWork.CXY.y - wCy) > 0.00001) {
                                    sw.WriteLine("$0  SB_LG01.PFM");
                                }
                                else {
                                    sw.WriteLine("$0  SB_LG03.PFM");
                                }
                            } else {
                                // 解がCx.Cyと異なる？
                                if (Math.Abs(CalWork.CXY.x - wCx) > 0.00001
                                    || Math.Abs(CalWork.CXY.y - wCy) > 0.00001) {
                                    sw.WriteLine("$0  SB_LG01P.PFM");
                                }
                                else {
                                    sw.WriteLine("$0  SB_LG03P.PFM");
                                }
                            }
                            sw.WriteLine("01  {0,6:F2}", CalWork.CXY.x);
                            sw.WriteLine("02  {0,6:F2}", CalWork.CXY.y);
                            // The format string is built at run time, so DrawKeta[7] sets the
                            // decimals, e.g. DrawKeta[7] = 3 gives "{0,10:F3}". Item 04 prints the
                            // sum MRFA + MRH after e_marume with index 7.
                            sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalWork.MRFA + CalWork.MRH, 7));
                            sw.WriteLine("05  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalWork.MRC, 7));
                            sw.WriteLine("06  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalWork.MRA, 7));
                            sw.WriteLine("07  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalWork.MDA, 7));
                            if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeL != 1) {
                                // FF is printed with DrawKeta[0] decimals after e_marume with
                                // index 0.
                                sw.WriteLine("08  {0,6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalWork.FF, 0));
                            }
                            else {
                                // In the seismic resistance-ratio mode, item 08 is FF scaled by
                                // PAnzenVal[9] and item 09 keeps the unscaled FF, e.g. FF 1.10 and
                                // factor 1.2 print 1.32 and 1.10 before rounding.
                                sw.WriteLine("08  {0,6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalWork.FF * WEnk_Inf.PAnzenVal[9], 0));
                                sw.WriteLine("09  {0,6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalWork.FF, 0));
                            }
                            sw.WriteLine("10  {0,6:F2}", CalWork.DXY.x);
                            sw.WriteLine("11  {0,6:F2}", CalWork.DXY.y);

                            // This row's center is saved so the next row can tell whether it
                            // belongs to the same group.
                            wCx = CalWork.CXY.x;
                            wCy = CalWork.CXY.y;
                        }
                    }
                }
                catch {
                    MessageBox.Show("計算結果ファイル[" + fn + "]を開けません。", "CSV", MessageBoxButtons.OK);
                    break;
                }
                // "$H" closes the result list, and it must be written before Close so the file is
                // complete.
                sw.WriteLine("$H");				// 結果一覧表 終了
                sw.Close();

                // The minimum table is produced only once, for the highest order found in the
                // scan, e.g. SB_ANS22.PDT when answer2.csv has data.
                if (i == tnum) {		// 最上次項の場合
                    // 最小値の表
                    wk = string.Format("SB_ANS{0}2.PDT", i + 1);
                    try {
                        sw = new StreamWriter(wk, false, Encoding.GetEncoding("Shift_JIS"));
                    }
                    catch {
                        MessageBox.Show("作業ファイル[" + wk + "]を作成できません。", "PDT", MessageBoxButtons.OK);
                        break;
                    }
                    // The title names the minimum safety factor when PAnzenSw is 0, and the
                    // minimum resistance-to-action ratio otherwise.
                    if (WEnk_Inf.PAnzenSw == 0) {
                        sw.WriteLine("直線すべり({0}次) 最小安全率", i + 1);	// 平面図パラメータファイル
                    }
                    else {
                        sw.WriteLine("直線すべり({0}次) 最小耐力作用比", i + 1);	// 平面図パラメータファイル
                    }
                    sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}", WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2],
                          WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2], fName);

                    sw.WriteLine("$0  SB_LH00.PFM");				// 結果ヘッダ
                    if (WEnk_Inf.PAnzenSw == 0) {
                        sw.WriteLine("$0  SB_LH51.PFM");
                    }
                    else {
                        sw.WriteLine("$0  SB_LH51P.PFM");
                    }
                    sw.WriteLine("08  {0,3}", i + 1);
                    if (WEnk_Inf.PAnzenSw == 0) {
                        sw.WriteLine("$H  SB_LH51.PFM");
                    }
                    else {
                        sw.WriteLine("$H  SB_LH51P.PFM");
                    }
                    sw.WriteLine("08  {0,3}", i + 1);
                    // The minimum value form has three variants, chosen the same way as the list
                    // header.
                    if (WEnk_Inf.PAnzenSw == 0) {   // 安全率計算なら
                        sw.WriteLine("$0  SB_LG51.PFM");
                    }
                    else {                          // 耐力作用比計算なら
                        if (WEnk_Inf.CalCTypeL == 1) {  // 地震時
                            sw.WriteLine("$0  SB_LG51P.PFM");
                        }
                        else {                          // 常時
                            sw.WriteLine("$0  SB_LG51Q.PFM");
                        }
                    }
                    // Items 00 to 09 repeat the list's quantities for the minimum solution, but
                    // centers and second coordinates use a fixed 3 decimals here instead of 2.
                    sw.WriteLine("00  {0,6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF(), 0));
                    sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalMinF.GetMRFA() + CalMinF.GetMRH(), 7));
                    sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalMinF.GetMRC(), 7));
                    sw.WriteLine("03  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalMinF.GetMRA(), 7));
                    sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalMinF.GetMDA(), 7));
                    sw.WriteLine("05  {0,8:F3}", CalMinF.GetCXY().x);
                    sw.WriteLine("06  {0,8:F3}", CalMinF.GetCXY().y);
                    sw.WriteLine("08  {0,8:F3}", CalMinF.GetDXY().x);
                    sw.WriteLine("09  {0,8:F3}", CalMinF.GetDXY().y);

                    // Only in the seismic resistance-ratio case does the table also show the
                    // factor PAnzenVal[9] and the scaled minimum FF.
                    if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeL == 1) {  //耐力作用比地震時
                        sw.WriteLine("10  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
                        sw.WriteLine("11  {0,6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(CalMinF.GetFF() * WEnk_Inf.PAnzenVal[9], 0));
                    }
                    // 判定表示データ追加
                    if (WEnk_Inf.PAnzenSw == 0) {   // 安全率計算なら
                        // The safety-factor judgement form SB_LD51 takes no item lines, and the
                        // resistance-ratio forms below get MRA, MDA and a comparison sign.
                        sw.WriteLine("$0  SB_LD51.PFM");
                    }
                    else {                          // 耐力作用比計算なら
                        if (WEnk_Inf.CalCTypeL == 1) {  // 地震時
                            sw.WriteLine("$0  SB_LF51A.PFM");
                        }
                        else {                          // 常時
                            sw.WriteLine("$0  SB_LF51B.PFM");
                        }
                        sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalMinF.GetMRA(), 7));
                        sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(CalMinF.GetMDA(), 7));
                        if (WEnk_Inf.CalCTypeL == 1) {  // 地震時
                            sw.WriteLine("03  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
                            sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7].ToString() + "}", e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA(), 7));
                            // The sign is ≧ when the rounded MRA is at least the rounded
                            // PAnzenVal[9] × MDA, with a 0.00000001 slack so equal values count as
                            // ≧, e.g. factor 1.2 and MDA 100 give 120, so MRA 120.5 prints ≧ and
                            // 119.0 prints ＜.
                            if (e_marume(CalMinF.GetMRA(), 7) > (e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA(), 7) - 0.00000001)) {
                                sw.WriteLine("05   ≧ ");
                            }
                            else {
                                sw.WriteLine("05   ＜ ");
                            }
                        }
                        else {		    	// 常時
                            // In the non-seismic case MRA is compared directly with MDA, without a
                            // factor.
                            if (e_marume(CalMinF.GetMRA(), 7) > (e_marume(CalMinF.GetMDA(), 7) - 0.00000001)) {
                                sw.WriteLine("05   ≧ ");
                            }
                            else {
                                sw.WriteLine("05   ＜ ");
                            }
                        }
                    }
                    // The load case label depends only on SuiKh being above 0.00001, not on
                    // CalCTypeL, so it can differ from the form variant chosen above.
                    if (WEnk_Inf.SuiKh > 0.00001) {	// 震度有りなら地震時
                        sw.WriteLine("06  地震時");
                    }
                    else {			    	// 常時
                        sw.WriteLine("06  常時");
                    }
                    // 最小値の表 終了
                    sw.WriteLine("$H");
                    sw.Close();
                }
            } // 次項メインLoop終り
        }
    }
}
