/*
 * Turns the per-stage circle results in the answerN.csv files into print data files. Each stage is
 * processed up to the last one that has rows. For each it writes a detail listing
 * (SB_ANS{n}0.PDT), a grid of the lowest FF per circle center (SB_ANS{n}1.PDT plus its
 * SB_BH/SB_BJ/SB_BI/SB_BG layout files, split into blocks of eight x columns) and a
 * comma-separated grid (SB_ANS{n}1.CSV). After the last stage it also writes SB_ANS{n}2.PDT from
 * the overall minimum held in CalMinF. The grid buffers are sized once from DigitalMap's
 * circle-center entries and the steps in WEnk_Inf, then refilled for every stage. All files are
 * Shift_JIS, named relative to the current directory, and any open, create or read failure shows a
 * message box and ends the method, leaving stages already written in place.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WENKSI {
    public partial class MainFrm : System.Windows.Forms.Form {
		/// <summary>
		/// 逐次計算結果をCSVファイルに書出し
		/// </summary>
		private void prt_enkb() {
			// sw is reused for the three PDT outputs of each stage, ksw for each block's layout
			// files and ksw1 for the CSV grid.
			StreamWriter sw;
			String basnam;
			String fn;
			int j;
			int en = 0;
			int j1;
			double jrx;
			double jry;
			StreamWriter ksw1;
			StreamWriter ksw;
			//***
			CCalValue tpp;
			CPointD cp;
			String fname0;
			String fname1;
			String fname2;
			String fname3;
			String fname4;
			int n;
			int m;
			int l;
			int k;
			int nd;
			int nk;
			int ny;
			int nx;
			int gap;
			double mshoX;
			double xm;
			double yn;
			double fp;
			double pp;
			double[] yk;
			double[] xk;
			double[,] ff_wk;
			double[,] rad_wk;
			//***
			double mshoX0 = WEnk_Inf.CalAreaXF[2];
			if (mshoX0 < 1.0E-5)
				mshoX0 = 1.0;
			double mshoY0 = WEnk_Inf.CalAreaYF[2];
			if (mshoY0 < 1.0E-5)
				mshoY0 = 1.0;
			
			// The base name printed in every title line is the data file name without directory
			// and extension, e.g. C:\work\slope.dat gives slope; the untitled marker is used as it
			// stands.
			if (Data_FilePath == "無題")
				basnam = "無題";
			else {
				fn = Data_FilePath;
				fn = fn.Substring(0, fn.LastIndexOf('.'));
				basnam = fn.Substring(fn.LastIndexOf('\\') + 1);
			}
			//*** 円弧表示範囲 決定 ***
			xm = 999999.9;
			pp = -999999.9;
			yn = 999999.9;
			fp = -999999.9;
			for (j = 0; j < DigitalMap.GetCount(); j++) {
				tpp = DigitalMap.GetValue(j);
				if (tpp.GetDM() == 1) {   //  円弧中心座標
					cp = tpp.GetCXY();
					xm = Math.Min(xm, cp.x);
					pp = Math.Max(pp, cp.x);
					yn = Math.Min(yn, cp.y);
					fp = Math.Max(fp, cp.y);
				}
			}
			// Both tests hold only when no center entry was found and the sentinels are untouched,
			// so there is nothing to grid.
			if (xm > pp + 1.0E-5 && yn > fp + 1.0E-5)
				return;
			// Grid lines plus a margin of two: with fp-yn = 10 and a step of 2, Floor(5 + 0.1) = 5
			// and ny = 7; the +0.1 absorbs a quotient landing just under a whole number. Buffers
			// get at least five slots, and more distinct y or x values than that make the indexing
			// in the read loop throw into its catch.
			ny = (int)(Math.Floor((fp - yn) / mshoY0 + 0.1)) + 2;
			nx = (int)(Math.Floor((pp - xm) / mshoX0 + 0.1)) + 2;
			yk = new double[Math.Max(ny, 5)];
			xk = new double[Math.Max(nx, 5)];
			ff_wk = new double[Math.Max(ny, 5),Math.Max(nx, 5)];
			rad_wk = new double[Math.Max(ny, 5),Math.Max(nx, 5)];
			// Searches stage numbers from MAX_ENKSW down for the last answerN.csv that has a line
			// after its header. Missing or header-only files move on to a lower stage; break keeps
			// en at the stage found, and if none qualifies the loop leaves en at -1.
			for (en = GlobalObjects.MAX_ENKSW - 1; en >= 0; en--) {
				fname0 = String.Format("answer{0}.csv", en + 1);
				if (File.Exists(fname0)) {
					try {
						using (StreamReader dec1 = new StreamReader(fname0, Encoding.GetEncoding("Shift_JIS"))) {
							dec1.ReadLine();        // skip
							// continue and break both leave the using block, so the reader is
							// closed before the loop moves on.
							if (dec1.Peek() < 0) continue;
							else break;
						} // using
					} catch {
						MessageBox.Show("計算結果ファイル[" + fname0 + "]を開けません。", "CSV", MessageBoxButtons.OK);
						yk = null;
						xk = null;
						rad_wk = null;
						ff_wk = null;
						return;
					}
				}
			}
			// en < 0 means no stage has result rows, so nothing is written.
			if (en < 0) {          // 計算結果無
				yk = null;
				xk = null;
				rad_wk = null;
				ff_wk = null;
				return;
			}
			// Stages run in order from 1. A missing file stops all later stages, including the
			// minimum sheet at en. A file with only a header skips just that stage.
			for (j = 0; j <= en; j++) {
				fname0 = String.Format("answer{0}.csv", j + 1);
				if (!File.Exists(fname0))
					break;
				try {
					using (StreamReader dec1 = new StreamReader(fname0, Encoding.GetEncoding("Shift_JIS"))) {
						dec1.ReadLine();        // skip
						if (dec1.Peek() < 0) continue;
					} // using
				} catch {
					MessageBox.Show("計算結果ファイル[" + fname0 + "]を開けません。", "CSV", MessageBoxButtons.OK);
					yk = null;
					xk = null;
					rad_wk = null;
					ff_wk = null;
					return;
				}
				//*** 格子データ領域 クリア ***
				for (m = 0; m < Math.Max(ny, 5); m++)
					for (n = 0; n < Math.Max(nx, 5); n++)
						ff_wk[m,n] = 999999.9;
				// nd counts distinct x values in xk and nk distinct y values in yk; both restart
				// at zero per stage while the buffers keep their size. With the 999999.9 fill
				// above, a cell still at that value later means no circle with that center was
				// read.
				nd = nk = 0;
				//* 安全率 *
				fname0 = String.Format("SB_ANS{0}0.PDT", j + 1);    // 作業用
				try {
					sw = new StreamWriter(fname0, false, Encoding.GetEncoding("Shift_JIS"));
				} catch {
					MessageBox.Show("作業ファイル[" + fname0 + "]を作成できません。", "PDT", MessageBoxButtons.OK);
					yk = null;
					xk = null;
					rad_wk = null;
					ff_wk = null;
					return;
				}
				// CalFlag 2 selects the plain title and any other value the β=1/3.5 title. The
				// header template chosen next depends on PAnzenSw and CalCTypeF, and only the Q
				// variant also prints PAnzenVal[9].
				if (WEnk_Inf.CalFlag == 2)
					sw.WriteLine("簡易ビショップ({0}次) 計算結果一覧表", j + 1);
				else
					sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 計算結果一覧表", j + 1);
				sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}", WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2], WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2], basnam);
				sw.WriteLine("$T");
				sw.WriteLine("$0  SB_BH01.PFM");
				sw.WriteLine("00  {0}", WEnk_Inf.Bikou);
				if (WEnk_Inf.PAnzenSw == 0) {
					sw.WriteLine("$0  SB_BH02.PFM");
					sw.WriteLine("01  {0,3}", j + 1);
					sw.WriteLine("$H  SB_BH02.PFM");
					sw.WriteLine("01  {0,3}", j + 1);
				}
				else if (WEnk_Inf.CalCTypeF == 1) {
					sw.WriteLine("$0  SB_BH02P.PFM");
					sw.WriteLine("01  {0,3}", j + 1);
					sw.WriteLine("$H  SB_BH02P.PFM");
					sw.WriteLine("01  {0,3}", j + 1);
				}
				else {
					sw.WriteLine("$0  SB_BH02Q.PFM");
					sw.WriteLine("01  {0,3}", j + 1);
					sw.WriteLine("02  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
					sw.WriteLine("$H  SB_BH02Q.PFM");
					sw.WriteLine("01  {0,3}", j + 1);
					sw.WriteLine("02  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
				}
				// Reopened for the full read; the file was only probed for a second line above.
				fname0 = "answer" + (j + 1) + ".csv";       // 計算結果ﾌｧｲﾙ
				try {
					using (StreamReader dec0 = new StreamReader(fname0, Encoding.GetEncoding("Shift_JIS"))) {
						// jrx/jry hold the previous row's center, so the template choice can tell
						// whether x changed (BG01), only y changed (BG02) or the center repeated
						// (BG03). They start at 0, so the first row gets BG01 unless its x lies
						// within 1e-5 of 0.
						jrx = jry = 0;
						dec0.ReadLine();
						while (dec0.Peek() >= 0) {
							String[] buf = dec0.ReadLine().Split(',');
							CalWork.CXY.x = Convert.ToDouble(buf[0]);
							CalWork.CXY.y = Convert.ToDouble(buf[1]);
							CalWork.RR = Convert.ToDouble(buf[2]);
							CalWork.MRA = Convert.ToDouble(buf[17]);
							CalWork.MDA = Convert.ToDouble(buf[25]);
							CalWork.FF = Convert.ToDouble(buf[26]);
							// When PAnzenSw is nonzero and CalCTypeF is 1, the P templates are
							// used and FF is printed twice: field 06 multiplied by PAnzenVal[9]
							// and field 07 as read.
							if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeF != 1) {
								if (Math.Abs(CalWork.CXY.x - jrx) > 1.0E-5)
									sw.WriteLine("$0  SB_BG01.PFM");
								else if (Math.Abs(CalWork.CXY.y - jry) > 1.0E-5)
									sw.WriteLine("$0  SB_BG02.PFM");
								else
									sw.WriteLine("$0  SB_BG03.PFM");
							}
							else {
								if (Math.Abs(CalWork.CXY.x - jrx) > 1.0E-5)
									sw.WriteLine("$0  SB_BG01P.PFM");
								else if (Math.Abs(CalWork.CXY.y - jry) > 1.0E-5)
									sw.WriteLine("$0  SB_BG02P.PFM");
								else
									sw.WriteLine("$0  SB_BG03P.PFM");
							}
							sw.WriteLine("01  {0,6:F2}", CalWork.CXY.x);
							sw.WriteLine("02  {0,6:F2}", CalWork.CXY.y);
							sw.WriteLine("03  {0,6:F2}", CalWork.RR);
							// Moments are printed per unit radius (MRA/RR, MDA/RR) with
							// DrawKeta[7] decimals, FF with DrawKeta[0]; the format is built at
							// run time, so DrawKeta[7] = 3 gives {0,10:F3}.
							sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MRA / CalWork.RR, 7));
							sw.WriteLine("05  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalWork.MDA / CalWork.RR, 7));
							if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeF != 1)
								sw.WriteLine("06  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalWork.FF, 0));
							else {
								sw.WriteLine("06  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalWork.FF * WEnk_Inf.PAnzenVal[9], 0));
								sw.WriteLine("07  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalWork.FF, 0));
							}
							jrx = CalWork.CXY.x;
							jry = CalWork.CXY.y;
							//*** リストを作成 ***
							for (n = 0; n < nk; n++)
								if (Math.Abs(CalWork.CXY.y - yk[n]) < 1.0E-5)
									break;
							if (n == nk) {
								yk[nk] = CalWork.CXY.y;
								nk++;
							}
							for (m = 0; m < nd; m++)
								if (Math.Abs(CalWork.CXY.x - xk[m]) < 1.0E-5)
									break;
							if (m == nd) {
								xk[nd] = CalWork.CXY.x;
								nd++;
							}
							// Keeps the smallest FF per center. A new value must be lower by more
							// than 1e-8 to replace it, so on ties the first row read stays. Its
							// radius is stored only when IchiranSw is set.
							if (ff_wk[n,m] - 1.0E-8 > CalWork.FF) {
								ff_wk[n,m] = CalWork.FF;
								if (WEnk_Inf.IchiranSw != 0) {
									rad_wk[n,m] = CalWork.RR;
								}
							}
							//*** リストを降順に並替え ***
							if (nd != 0 && nk != 0) {
								// Comb sort of yk into descending order after every row, carrying
								// the matching rows of ff_wk (and rad_wk when IchiranSw is set).
								// It runs after the cell update because n from the search is only
								// valid before rows move. xk is never sorted and keeps the order
								// in which x values first appeared.
								gap = nk;
								do {
									// The gap shrinks by 1.3 per pass and becomes 11 when it would
									// be 9 or 10: nk = 12 gives 9 then 11, then 8, 6, 4, 3, 2, 1.
									// The loop ends only after a gap-1 pass with no swap.
									gap = (int)(gap / 1.3);
									if (gap < 1)
										gap = 1;
									else if (gap == 9 || gap == 10)
										gap = 11;
									l = 0;
									for (n = 0; n < nk - gap; n++) {
										m = n + gap;
										// Swaps when yk[n] is not greater than yk[m]; the search
										// above keeps y values distinct, so the result is strictly
										// descending.
										if (!(yk[n] > yk[m])) {
											mshoX = yk[n];
											yk[n] = yk[m];
											yk[m] = mshoX;
											for (k = 0; k < nd; k++) {
												mshoX = ff_wk[n,k];
												ff_wk[n,k] = ff_wk[m,k];
												ff_wk[m,k] = mshoX;
												if (WEnk_Inf.IchiranSw != 0) {
													mshoX = rad_wk[n,k];
													rad_wk[n,k] = rad_wk[m,k];
													rad_wk[m,k] = mshoX;
												}
											}
											l++;
										}//if end
									}
								} while (l != 0 || gap != 1);
							}
						}//while end
					} // using
				} catch {
					// Reached for the open failure and for any exception while parsing rows or
					// indexing the buffers.
					MessageBox.Show("計算結果ファイル[" + fname0 + "]を開けません。", "CSV", MessageBoxButtons.OK);
					yk = null;
					xk = null;
					rad_wk = null;
					ff_wk = null;
					return;
				}
				sw.WriteLine("$H");
				sw.WriteLine("$F");
				sw.WriteLine("$L");
				sw.Close();
				//*** 安全率格子 作成 ***
				fname0 = String.Format("SB_ANS{0}1.PDT", j + 1);
				try {
					sw = new StreamWriter(fname0, false, Encoding.GetEncoding("Shift_JIS"));
				} catch {
					MessageBox.Show("作業ファイル[" + fname0 + "]を作成できません。", "PDT", MessageBoxButtons.OK);
					yk = null;
					xk = null;
					rad_wk = null;
					ff_wk = null;
					return;
				}
				if (WEnk_Inf.PAnzenSw == 0)
					if (WEnk_Inf.CalFlag == 2)
						sw.WriteLine("簡易ビショップ({0}次) 安全率一覧表", j + 1);
					else
						sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 安全率一覧表", j + 1);
				else if (WEnk_Inf.CalCTypeF == 1)
					if (WEnk_Inf.CalFlag == 2)
						sw.WriteLine("簡易ビショップ({0}次) 耐力作用比一覧表", j + 1);
					else
						sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 耐力作用比一覧表", j + 1);
				else
					if(WEnk_Inf.CalFlag==2)
						sw.WriteLine("簡易ビショップ({0}次) 照査パラメータ一覧表", j + 1);
					else
						sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 照査パラメータ一覧表", j + 1);
				sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}", WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2], WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2], basnam);
				// With nd = 19, k takes 0, 8 and 16 and l becomes 8, 16 and 19, giving block
				// numbers 0, 1 and 2 in the file names. Within a block m-k+1 runs 1 to 8, so the
				// tags written as 0n and 1n stay two characters.
				for (k = 0; k < nd; k += 8) {
					l = k + 8;
					if (l > nd)
						l = nd;
					fname1 = String.Format("SB_BH{0}{1}.PFM", j + 1, (k / 8));
					try {
						ksw = new StreamWriter(fname1, false, Encoding.GetEncoding("Shift_JIS"));
					} catch {
						MessageBox.Show("作業ファイル[" + fname1 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						yk = null;
						xk = null;
						rad_wk = null;
						ff_wk = null;
						return;
					}
					if (WEnk_Inf.CalFlag == 2)
						ksw.WriteLine("円形すべり(ビショップ法)ヘッダーファイル");
					else
						ksw.WriteLine("円形すべり(ビショップ法 β=1/3.5)ヘッダーファイル");
					// The count is the block width plus one for the Y\X label column (9 for a full
					// block, 4 for a block of three), matching the l-k+1 width entries written
					// next.
					ksw.WriteLine("2,{0},0,0", l - k + 1);
					for (m = k; m < l; m++)
						ksw.Write("8,");
					ksw.WriteLine("8");
					ksw.Write("2");
					for (m = k; m < l; m++)
						ksw.Write(",@");
					ksw.Write(Environment.NewLine);
					if (WEnk_Inf.PAnzenSw == 0)
						ksw.Write("［ 円形すべり 安全率一覧表 ］ {0}次格子", j + 1);
					else if (WEnk_Inf.CalCTypeF == 1)
						ksw.Write("［ 円形すべり 耐力作用比一覧表 ］ {0}次格子", j + 1);
					else
						ksw.Write("［ 円形すべり 照査パラメータ一覧表 ］ {0}次格子", j + 1);
					for (m = k; m < l; m++)
						ksw.Write(",@");
					ksw.Write(Environment.NewLine);
					ksw.Write("0400");
					for (m = k; m < l; m++) {
						ksw.Write(",@");
					}
					ksw.Write(Environment.NewLine);
					for (m = k; m < l; m++)
						ksw.Write("3,");
					ksw.WriteLine("3");
					ksw.Write("Ｙ＼Ｘ");
					for (m = k; m < l; m++)
						ksw.Write(",$0{0}^^^", m - k + 1);
					ksw.Write(Environment.NewLine);
					ksw.Write("4444");
					// The last column of the block gets its own border code; the others share one.
					for (m = k; m < l; m++) {
						if (m == l - 1)
							ksw.Write(",1444");
						else
							ksw.Write(",1414");
					}
					ksw.Write(Environment.NewLine);
					ksw.Close();
					// SB_BJ repeats the SB_BH layout with a fixed title and is made only in the
					// mode that later writes the second, unscaled table.
					if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1) {
						fname4 = String.Format("SB_BJ{0}{1}.PFM", j + 1, (k / 8));
						try {
							ksw = new StreamWriter(fname4, false, Encoding.GetEncoding("Shift_JIS"));
						} catch {
							MessageBox.Show("作業ファイル[" + fname4 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
							yk = null;
							xk = null;
							rad_wk = null;
							ff_wk = null;
							return;
						}
						if (WEnk_Inf.CalFlag == 2)
							ksw.WriteLine("円形すべり(ビショップ法)ヘッダーファイル");
						else
							ksw.WriteLine("円形すべり(ビショップ法 β=1/3.5)ヘッダーファイル");
						ksw.WriteLine("2,{0},0,0", l - k + 1);
						for (m = k; m < l; m++)
							ksw.Write("8,");
						ksw.WriteLine("8");
						ksw.Write("2");
						for (m = k; m < l; m++)
							ksw.Write(",@");
						ksw.Write(Environment.NewLine);
						ksw.Write("［ 円形すべり 照査パラメータ一覧表 ］ {0}次格子", j + 1);
						for (m = k; m < l; m++)
							ksw.Write(",@");
						ksw.Write(Environment.NewLine);
						ksw.Write("0400");
						for (m = k; m < l; m++) {
							ksw.Write(",@");
						}
						ksw.Write(Environment.NewLine);
						for (m = k; m < l; m++)
							ksw.Write("3,");
						ksw.WriteLine("3");
						ksw.Write("Ｙ＼Ｘ");
						for (m = k; m < l; m++)
							ksw.Write(",$0{0}^^^", m - k + 1);
						ksw.Write(Environment.NewLine);
						ksw.Write("4444");
						for (m = k; m < l; m++) {
							if (m == l - 1)
								ksw.Write(",1444");
							else
								ksw.Write(",1414");
						}
						ksw.Write(Environment.NewLine);
						ksw.Close();
					}
					// SB_BI has the same layout with a blank title line; the PDT uses it as the
					// page header and as the heading for blocks after the first.
					fname3 = String.Format("SB_BI{0}{1}.PFM", j + 1, (k / 8));
					try {
						ksw = new StreamWriter(fname3, false, Encoding.GetEncoding("Shift_JIS"));
					} catch {
						MessageBox.Show("作業ファイル[" + fname3 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						yk = null;
						xk = null;
						rad_wk = null;
						ff_wk = null;
						return;
					}
					if (WEnk_Inf.CalFlag == 2)
						ksw.WriteLine("円形すべり(ビショップ法)ヘッダーファイル");
					else
						ksw.WriteLine("円形すべり(ビショップ法 β=1/3.5)ヘッダーファイル");
					ksw.WriteLine("2,{0},0,0", l - k + 1);
					for (m = k; m < l; m++)
						ksw.Write("8,");
					ksw.WriteLine("8");
					ksw.Write("2");
					for (m = k; m < l; m++)
						ksw.Write(",@");
					ksw.Write(Environment.NewLine);
					ksw.Write(" ");
					for (m = k; m < l; m++)
						ksw.Write(",@");
					ksw.Write(Environment.NewLine);
					ksw.Write("0400");
					for (m = k; m < l; m++) {
						ksw.Write(",@");
					}
					ksw.Write(Environment.NewLine);
					for (m = k; m < l; m++)
						ksw.Write("3,");
					ksw.WriteLine("3");
					ksw.Write("Ｙ＼Ｘ");
					for (m = k; m < l; m++)
						ksw.Write(",$0{0}^^^", m - k + 1);
					ksw.Write(Environment.NewLine);
					ksw.Write("4444");
					for (m = k; m < l; m++) {
						if (m == l - 1)
							ksw.Write(",1444");
						else
							ksw.Write(",1414");
					}
					ksw.Write(Environment.NewLine);
					ksw.Close();
					// SB_BG is the row layout: one value line per column when IchiranSw is 0, or
					// an extra line of 1n fields for the radius when it is set.
					fname2 = String.Format("SB_BG{0}{1}.PFM", j + 1, (k / 8));
					try {
						ksw = new StreamWriter(fname2, false, Encoding.GetEncoding("Shift_JIS"));
					} catch {
						MessageBox.Show("作業ファイル[" + fname2 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						yk = null;
						xk = null;
						rad_wk = null;
						ff_wk = null;
						return;
					}
					if (WEnk_Inf.CalFlag == 2)
						ksw.WriteLine("円形すべり(ビショップ法)データファイル");
					else
						ksw.WriteLine("円形すべり(ビショップ法 β=1/3.5)データファイル");
					if (WEnk_Inf.IchiranSw == 0) {
						ksw.WriteLine("1,{0},0,0", l - k + 1);
						for (m = k; m < l; m++)
							ksw.Write("8,");
						ksw.WriteLine("8");
						for (m = k; m < l; m++)
							ksw.Write("1,");
						ksw.WriteLine("1");
						ksw.Write("$00^^^");
						for (m = k; m < l; m++)
							ksw.Write(",$0{0}^^^", m - k + 1);
						ksw.Write(Environment.NewLine);
						ksw.Write("4141");
						for (m = k; m < l; m++)
							if (m == l - 1)
								ksw.Write(",1141");
							else
								ksw.Write(",1111");
						ksw.Write(Environment.NewLine);
						ksw.Write("4441");
						for (m = k; m < l; m++)
							if (m == l - 1)
								ksw.Write(",1441");
							else
								ksw.Write(",1411");
					}
					else {
						ksw.WriteLine("2,{0},0,0", l - k + 1);
						for (m = k; m < l; m++)
							ksw.Write("8,");
						ksw.WriteLine("8");
						for (m = k; m < l; m++)
							ksw.Write("1,");
						ksw.WriteLine("1");
						ksw.Write("$00^^^");
						for (m = k; m < l; m++)
							ksw.Write(",$0{0}^^^", m - k + 1);
						ksw.Write(Environment.NewLine);
						ksw.Write("4041");
						for (m = k; m < l; m++)
							if (m == l - 1)
								ksw.Write(",1041");
							else
								ksw.Write(",1011");
						ksw.Write(Environment.NewLine);
						for (m = k; m < l; m++)
							ksw.Write("1,");
						ksw.WriteLine("1");
						ksw.Write("( R )");
						for (m = k; m < l; m++)
							ksw.Write(",$1{0}^^^", m - k + 1);
						ksw.Write(Environment.NewLine);
						ksw.Write("4140");
						for (m = k; m < l; m++)
							if (m == l - 1)
								ksw.Write(",1140");
							else
								ksw.Write(",1110");
						ksw.Write(Environment.NewLine);
						ksw.Write("4440");
						for (m = k; m < l; m++)
							if (m == l - 1)
								ksw.Write(",1440");
							else
								ksw.Write(",1410");
					}
					ksw.Write(Environment.NewLine);
					ksw.Close();
					// Each block in the PDT: $R 4 or $R 5 follows the same IchiranSw choice as
					// SB_BG. The x headings are written for the page header and again for the
					// first heading (SB_BH for block 0, SB_BI afterwards), then one row per y in
					// descending order.
					if (WEnk_Inf.IchiranSw == 0)
						sw.WriteLine("$R  4");
					else
						sw.WriteLine("$R  5");
					sw.WriteLine("$0  SB_BH00.PFM");
					sw.WriteLine("$H  {0}", fname3);
					for (m = k; m < l; m++)
						sw.WriteLine("0{0}  {1,6:F2}", m - k + 1, xk[m]);
					if (k == 0)
						sw.WriteLine("$0  {0}", fname1);
					else
						sw.WriteLine("$0  {0}", fname3);
					for (m = k; m < l; m++)
						sw.WriteLine("0{0}  {1,6:F2}", m - k + 1, xk[m]);
					for (n = 0; n < nk; n++) {
						sw.WriteLine("$0  {0}", fname2);
						sw.WriteLine("00  {0,6:F2}", yk[n]);
						for (m = k; m < l; m++) {
							// Cells still at the 999999.9 fill print as dashes; in the P mode the
							// printed value is FF multiplied by PAnzenVal[9].
							if (ff_wk[n,m] > 999999.0)
								sw.WriteLine("0{0}   -----", m - k + 1);
							else {
								if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1) {
									sw.WriteLine("0{0}  {1,6:F" + WEnk_Inf.DrawKeta[0] + "}", m - k + 1, e_marume(ff_wk[n,m] * WEnk_Inf.PAnzenVal[9], 0));
								}
								else
									sw.WriteLine("0{0}  {1,6:F" + WEnk_Inf.DrawKeta[0] + "}", m - k + 1, e_marume(ff_wk[n,m], 0));
								if (WEnk_Inf.IchiranSw != 0) {
									sw.WriteLine("1{0}  {1,6:F2}", m - k + 1, rad_wk[n,m]);
								}
							}
						}
					}
					sw.WriteLine("$H");
				}
				// In that same mode a second full set of blocks follows with the unscaled FF and
				// SB_BJ headings; its first block opens with $1 instead of $0.
				if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1) {
					for (k = 0; k < nd; k += 8) {
						l = k + 8;
						if (l > nd)
							l = nd;
						fname4 = String.Format("SB_BJ{0}{1}.PFM", j + 1, (k / 8));
						fname3 = String.Format("SB_BI{0}{1}.PFM", j + 1, (k / 8));
						fname2 = String.Format("SB_BG{0}{1}.PFM", j + 1, (k / 8));
						if (WEnk_Inf.IchiranSw == 0)
							sw.WriteLine("$R  4");
						else
							sw.WriteLine("$R  5");
						if (k == 0)
							sw.WriteLine("$1  SB_BH00.PFM");
						else
							sw.WriteLine("$0  SB_BH00.PFM");
						sw.WriteLine("$H  {0}", fname3);
						for (m = k; m < l; m++)
							sw.WriteLine("0{0}  {1,6:F2}", m - k + 1, xk[m]);
						if (k == 0)
							sw.WriteLine("$0  {0}", fname4);
						else
							sw.WriteLine("$0  {0}", fname3);
						for (m = k; m < l; m++)
							sw.WriteLine("0{0}  {1,6:F2}", m - k + 1, xk[m]);
						for (n = 0; n < nk; n++) {
							sw.WriteLine("$0  {0}", fname2);
							sw.WriteLine("00  {0,6:F2}", yk[n]);
							for (m = k; m < l; m++) {
								if (ff_wk[n,m] > 999999.0)
									sw.WriteLine("0{0}   -----", m - k + 1);
								else {
									// Unscaled FF here, unlike the first pass.
									sw.WriteLine("0{0}  {1,6:F" + WEnk_Inf.DrawKeta[0] + "}", m - k + 1, e_marume(ff_wk[n,m], 0));
									if (WEnk_Inf.IchiranSw != 0) {
										sw.WriteLine("1{0}  {1,6:F2}", m - k + 1, rad_wk[n,m]);
									}
								}
							}
						}
						sw.WriteLine("$H");
					}
				}
				sw.Close();
				//*** Excel用安全率格子 作成 ***
				fname0 = String.Format("SB_ANS{0}1.CSV", j + 1);
				try {
					ksw1 = new StreamWriter(fname0, false, Encoding.GetEncoding("Shift_JIS"));
				} catch {
					MessageBox.Show("作業ファイル[" + fname0 + "]を作成できません。", "CSV", MessageBoxButtons.OK);
					yk = null;
					xk = null;
					rad_wk = null;
					ff_wk = null;
					return;
				}
				ksw1.Write("Ｙ＼Ｘ");
				for (m = 0; m < nd; m++)
					ksw1.Write(",{0:0.00}", xk[m]);
				ksw1.Write(Environment.NewLine);
				for (n = 0; n < nk; n++) {
					ksw1.Write("{0:0.00}", yk[n]);
					for (m = 0; m < nd; m++) {
						if (ff_wk[n,m] > 999999.0)
							ksw1.Write(",{0,6:F" + WEnk_Inf.DrawKeta[0] + "}", 0.0);
						else
							ksw1.Write(",{0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(ff_wk[n,m], 0));
					}
					ksw1.Write(Environment.NewLine);
				}
				ksw1.Close();
				// Only the last stage with data gets the minimum sheet, and its values come from
				// CalMinF, not from the grid just built.
				if (j == en) {      // 最小安全率格子 作成
					fname0 = String.Format("SB_ANS{0}2.PDT", j + 1);
					try {
						sw = new StreamWriter(fname0, false, Encoding.GetEncoding("Shift_JIS"));
					} catch {
						MessageBox.Show("作業ファイル[" + fname0 + "]を作成できません。", "PDT", MessageBoxButtons.OK);
						yk = null;
						xk = null;
						rad_wk = null;
						ff_wk = null;
						return;
					}
					if (WEnk_Inf.PAnzenSw == 0)
						if (WEnk_Inf.CalFlag == 2)
							sw.WriteLine("簡易ビショップ({0}次) 最小安全率", j + 1);
						else
							sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 最小安全率", j + 1);
					else if (WEnk_Inf.CalCTypeF == 1)
						if (WEnk_Inf.CalFlag == 2)
							sw.WriteLine("簡易ビショップ({0}次) 最小耐力作用比", j + 1);
						else
							sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 最小耐力作用比", j + 1);
					else
						if (WEnk_Inf.CalFlag == 2)
							sw.WriteLine("簡易ビショップ({0}次) 最小照査パラメータ", j + 1);
						else
							sw.WriteLine("簡易ビショップ β=1/3.5({0}次) 最小照査パラメータ", j + 1);
					sw.WriteLine("{0,-4}{1,-4}{2,-4}{3,-4}{4,-4}{5,-4}        {6}", WEnk_Inf.CalDate[0], WEnk_Inf.CalDate[1], WEnk_Inf.CalDate[2], WEnk_Inf.CalTime[0], WEnk_Inf.CalTime[1], WEnk_Inf.CalTime[2], basnam);
					sw.WriteLine("$0  SB_BH00.PFM");
					if (WEnk_Inf.PAnzenSw == 0)
						sw.WriteLine("$0  SB_BH51.PFM");
					else if (WEnk_Inf.CalCTypeF == 1)
						sw.WriteLine("$0  SB_BH51P.PFM");
					else
						sw.WriteLine("$0  SB_BH51Q.PFM");
					// The stage number is written for both the $0 and the $H template of the
					// minimum header.
					sw.WriteLine("08  {0,3}", j + 1);
					if (WEnk_Inf.PAnzenSw == 0)
						sw.WriteLine("$H  SB_BH51.PFM");
					else if (WEnk_Inf.CalCTypeF == 1)
						sw.WriteLine("$H  SB_BH51P.PFM");
					else
						sw.WriteLine("$H  SB_BH51Q.PFM");
					sw.WriteLine("08  {0,3}", j + 1);
					if (WEnk_Inf.PAnzenSw == 0)
						sw.WriteLine("$0  SB_BG51.PFM");
					else if (WEnk_Inf.CalCTypeF == 1)
						sw.WriteLine("$0  SB_BG51P.PFM");
					else
						sw.WriteLine("$0  SB_BG51Q.PFM");
					// Fields 00 to 05: FF, MRA/RR, MDA/RR, and the center and radius of the
					// minimum circle, using the same e_marume and DrawKeta indices as the listing.
					sw.WriteLine("00  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume(CalMinF.GetFF(), 0));
					sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
					sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
					sw.WriteLine("03  {0,6:F3}", CalMinF.GetCXY().x);
					sw.WriteLine("04  {0,6:F3}", CalMinF.GetCXY().y);
					sw.WriteLine("05  {0,6:F3}", CalMinF.GetRR());
					// With PAnzenSw set, PAnzenVal[9] is printed, and for CalCTypeF 1 the scaled
					// FF as well.
					if (WEnk_Inf.PAnzenSw != 0) {
						sw.WriteLine("06  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
                        if(WEnk_Inf.CalCTypeF==1)
                            sw.WriteLine("07  {0,6:F" + WEnk_Inf.DrawKeta[0] + "}",e_marume(CalMinF.GetFF()*WEnk_Inf.PAnzenVal[9],0));
					}
					// CalFlag 2 picks the 51 templates and other values the 52 ones. With PAnzenSw
					// set, both branches print MRA/RR, MDA/RR, PAnzenVal[9] and
					// PAnzenVal[9]×MDA/RR.
					if (WEnk_Inf.CalFlag == 2) {
						if (WEnk_Inf.PAnzenSw == 0)
							sw.WriteLine("$0  SB_BD51.PFM");
						else {
							if (WEnk_Inf.CalCTypeF == 1)
								sw.WriteLine("$0  SB_BF51A.PFM");
							else
								sw.WriteLine("$0  SB_BF51B.PFM");
							sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
							sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
							sw.WriteLine("03  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
							sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA() / CalMinF.GetRR(), 7));
							// Compares the e_marume results with a 1e-8 allowance, so 12.3 against
							// 12.3 prints ≧ and 12.2 against 12.3 prints ＜.
							if (e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7) > e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA() / CalMinF.GetRR(), 7) - 1.0E-8)
								sw.WriteLine("05   ≧ ");
							else
								sw.WriteLine("05   ＜ ");
						}
					}
					else {
						if (WEnk_Inf.PAnzenSw == 0)
							sw.WriteLine("$0  SB_BD52.PFM");
						else {
							if (WEnk_Inf.CalCTypeF == 1)
								sw.WriteLine("$0  SB_BF52A.PFM");
							else
								sw.WriteLine("$0  SB_BF52B.PFM");
							sw.WriteLine("01  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7));
							sw.WriteLine("02  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(CalMinF.GetMDA() / CalMinF.GetRR(), 7));
							sw.WriteLine("03  {0,6:F3}", WEnk_Inf.PAnzenVal[9]);
							sw.WriteLine("04  {0,10:F" + WEnk_Inf.DrawKeta[7] + "}", e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA() / CalMinF.GetRR(), 7));
							if (e_marume(CalMinF.GetMRA() / CalMinF.GetRR(), 7) > e_marume(WEnk_Inf.PAnzenVal[9] * CalMinF.GetMDA() / CalMinF.GetRR(), 7) - 1.0E-8)
								sw.WriteLine("05   ≧ ");
							else
								sw.WriteLine("05   ＜ ");
						}
					}
					sw.WriteLine("$H");
					sw.Close();
				}	// if (j == en)においてくくる
			}	// for (j = 0; j <= en; j++) においてくくる
			// The buffers are dropped here as on every early return; they are locals, so each call
			// sizes them again from DigitalMap.
			yk = null;
			xk = null;
			rad_wk = null;
			ff_wk = null;
		}
	}
}
