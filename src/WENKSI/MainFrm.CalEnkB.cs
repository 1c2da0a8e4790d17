/*
 * Searches a grid of circle centres and radii for slip circles through a slope cross-section,
 * evaluates a safety factor for each arc, and writes every candidate to a CSV file, one file per
 * pass. cal_enkb drives the search. For each centre and radius it gets the arc's passing points
 * and cuts the arc into narrow slices at the ST division points and at block edges. It calls
 * keisan_bp once per slice, which adds moments to CalWork and appends one row to the KS arrays,
 * counted by KSCnt. At each segment end, cal_ans_bp turns those rows into a factor by fixed-point
 * iteration and put_ans_bp writes it; then KSCnt, NeverCut and CalWork are reset before the next
 * segment. Factors above 999999 mark rejected arcs. After each pass the grid is extended or
 * narrowed around the centre held in CalMinF.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WENKSI
{
	/// <summary>
	/// MainFrm の概要の説明です。
	/// </summary>
	public partial class MainFrm : Form
	{
		/// <summary>
		/// 円中心枠の中の格子内の探索を行う。
		/// </summary>
		/// <param name="blkcnt">全ブロックを構成する測点数</param>
		/// <param name="blkno">ブロックを構成する測点番号</param>
		/// <param name="customsw">カスタマイズスイッチ(計算結果CSV出力用)</param>
		/// <returns>= 0:正常終了, = -1:異常終了</returns>
		private int cal_enkb(int []blkcnt, int [,]blkno, int customsw)
		{
			StreamWriter	sw;			// 計算結果ファイル出力用
			string			CalAnsName;	// 計算結果ファイル名
			CBlockZokusei	bz;			// ブロック情報オブジェクト
			CLineZokusei    lz;			// 折線要素情報オブジェクト
			CPointD			p1, p2;
			double			ZENH;		// 全水位

			// Set to 1 once the current segment crosses a layer-boundary line or a block with
			// water switch 3; while it is set, later slices of the segment are skipped and
			// cal_ans_bp stores a rejection value.
			short			NeverCut;	// 一度でも折線と交差したか
			// Number of rows filled in the KS arrays for the current segment; each keisan_bp call
			// adds one, and it is reset to 0 after every output.
			int				KSCnt;		// 最小安全率算定データ数(最大はMAXKS)

			double		[]KS20;		/// 計算データ(f)
			double		[]KS21;		/// 計算データ(cos＋sin・tanφ/Fs)
			double		[]KS22;		/// 計算データ(sin・stanφ/Fs)
			double		[]KS23;		/// 計算データ(c･Ｌ)
			double		[]KS24J;	/// 計算データ(T.Ｌｊ)
			double		[]KS24W;	/// 計算データ(T.Ｌｗ)
			double		[]ST;		/// 計算データ(Ｌ：３分割毎)

			int			i,j,k;
			double		max, min, area, work, SX, DX, x, y, xs, xe, xstep, ystep;
			double		[]P7uwA;	/// １番目の分割区間内のブロック毎の面積
			double		[]P7dwA;	/// ３番目の分割区間内のブロック毎の面積
			double		[]P7uwW;	/// １番目の分割区間内のブロック毎の浸透水面積
			double		[]P7dwW;	/// ３番目の分割区間内のブロック毎の浸透水面積

			CPointD			p, q = new CPointD(), p7;

			double			xa, ya, rmin, rmax, rstep, rs, re, rr, area2, AAA, dd;


			//　計算中のモードレスダイアログを表示
			CalDlg	CalDlg = new CalDlg();
			// The dialog is centred over this form and the form is disabled while it shows;
			// Enabled is set back to true only at the end of this method.
			CalDlg.StartPosition = FormStartPosition.Manual;
			CalDlg.Left = this.Left + (this.Width  - CalDlg.Width)  / 2;
			CalDlg.Top  = this.Top  + (this.Height - CalDlg.Height) / 2;
			CalDlg.Owner = this;
			CalDlg.CalCancel = 0;
			Enabled = false;
			CalDlg.Show();

			xs = WEnk_Inf.CalAreaXF[0];
			xe = WEnk_Inf.CalAreaXF[1];
			max = WEnk_Inf.CalAreaYF[0];
			min = WEnk_Inf.CalAreaYF[1];
			xstep = WEnk_Inf.CalAreaXF[2];
			// A step below 1.0E-5 is replaced by 1 so the grid loops always advance.
			if (xstep < 1.0E-5)
				xstep = 1;
			ystep = WEnk_Inf.CalAreaYF[2];
			if (ystep < 1.0E-5)
				ystep = 1;
			// After this loop, min holds the last grid Y reached from CalAreaYF[0] towards
			// CalAreaYF[1], and max keeps the start value. The Y loop below runs from min down to
			// max. Example: YF = 0, 10, step 3 gives min = 9 and visits 9, 6, 3, 0.
			min = max;
			for (y=WEnk_Inf.CalAreaYF[0]; y<WEnk_Inf.CalAreaYF[1]+0.00001; y+=ystep)
				min = y;

			/// 全水位線作成
			ZENH = ZenSuii();

			// Capacity of every KS and CUST array; the check before keisan_bp stops the run rather
			// than write past it.
			MAXKS = (int)(System.Math.Ceiling(2 * WEnk_Inf.CalRF[1] / WEnk_Inf.Haba)) + 
				    GlobalObjects.MAX_POINT + GlobalObjects.MAX_LINE;

			KS20 = new double [MAXKS];
			KS21 = new double [MAXKS];
			KS22 = new double [MAXKS];
			KS23 = new double [MAXKS];
			KS24J = new double [MAXKS];
			KS24W = new double [MAXKS];
			if (customsw != 0)
			{
				// The CUST arrays and CUSW3 exist only when customsw is nonzero, and keisan_bp
				// writes them only under the same condition.
				CUSTS = new double [MAXKS];
				CUSTW = new double [MAXKS];
				CUSTQ = new double [MAXKS];
				CUSTT = new double [MAXKS];
				CUSTC = new double [MAXKS];
				CUSTF = new double [MAXKS];
				CUSW3 = new double [MAXKS, Block.GetCount()];
			}

			// Division X positions for the current centre column; filled by oreten for each X.
			ST = new double [GlobalObjects.MAX_POINT];

			/// カスタマイズ用　分割区間内のブロック面積(3等分の内の1,3番目)
			P7uwA = new double [Block.GetCount()];
			P7dwA = new double [Block.GetCount()];
			P7uwW = new double [Block.GetCount()];
			P7dwW = new double [Block.GetCount()];

			// DM counts refinement passes and selects the output file name; DistMin is later set
			// to ±1 by cal_ans_bp from the rotation direction.
			CalWork.DM = 0;
			CalWork.RR = 0;
			CalWork.CXY = new CPointD(0,0);
			CalWork.DXY = new CPointD(0,0);
			CalWork.DistMin = 1;
			CalDlg.label4.Text = CalDlg.label5.Text =
			CalDlg.label6.Text = CalDlg.label7.Text = "";
			// Each pass scans the whole current grid; at the end of the pass the grid is either
			// widened or shrunk with halved steps.
			while (CalWork.DM < WEnk_Inf.CalS2F)
			{
				/// 計算結果ファイル名作成
				CalAnsName = GlobalObjects.gSysPath;
				if (!CalAnsName.EndsWith("\\"))
					CalAnsName += "\\";
				// Example: DM = 0 writes answer1.csv in the system folder, overwriting any earlier
				// file of that name.
				CalAnsName += String.Format("answer{0}.csv", CalWork.DM + 1);
				// オープン
				try
				{
					// The CSV is written in Shift_JIS; if it cannot be created, the pass stops
					// with a cancel, and the method returns -1.
					sw = new StreamWriter(CalAnsName, false, Encoding.GetEncoding("Shift_JIS"));
				}
				catch
				{
					MessageBox.Show("計算結果ファイル[" + CalAnsName + "]を作成できません。",
											"CSV", MessageBoxButtons.OK);
					CalDlg.CalCancel = 1;
					break;
				}
				// CSV出力のヘッダ
				sw.WriteLine("cx,cy,rr," +								// 半径および中心座標
									"sx,sy,ex,ey,sr,er," +				// 側点座標、側点間角度
									"csx,csy,cex,cey," +				// 待受側点座標
									"mrfj,mrfw,mrf,mrc,mr," +			// 抵抗モーメント
									"mdwj,mdww,mdwr,mdwl,mdw," +		// 下向き力によるモーメント
									"mdh,mdk,md," +						// 地震時下向き力によるモーメント
									"f");								// 安全率

				//　計算中であることを表示
				CalDlg.label1.Text = String.Format("計算次数={0,2}    最大次数={1,2}    ", CalWork.DM + 1, WEnk_Inf.CalS2F);
				CalDlg.label2.Text = String.Format("円形中心　X ={0,8:F3} ～{1,8:F3} (step{2,8:F3} )    ", WEnk_Inf.CalAreaXF[0], WEnk_Inf.CalAreaXF[1], WEnk_Inf.CalAreaXF[2]);
				CalDlg.label3.Text = String.Format("　　　　　Y ={0,8:F3} ～{1,8:F3} (step{2,8:F3} )    ", WEnk_Inf.CalAreaYF[0], WEnk_Inf.CalAreaYF[1], WEnk_Inf.CalAreaYF[2]);
				CalDlg.Refresh();

				// X runs upward from xs to xe; the 0.00001 margin keeps the last grid point
				// despite floating-point drift in the step sum.
				for (x=xs; x<xe+0.00001; x+=xstep)
				{
					KSCnt = 0;
					/// 3等分区間の分割点作成
					if (WEnk_Inf.CalS4F == 1)
					{
						// When CalS4F is 1, the X of CalTF is put first in ST so slices split
						// there and TFSw can be set below.
						ST [KSCnt] = WEnk_Inf.CalTF.x;
						KSCnt++;
					}
					if (oreten(ST, ref KSCnt) < 0)
					{
						CalDlg.CalCancel = 1;
						break;
					}

					// Centres are visited from the top grid row downward.
					for (y=min; y>max-0.00001; y-=ystep)
					{
						/// 円中心が計算対象となるかをチェックし、対象なら
						/// 探索半径最大値･最小値と刻みを、対象外なら
						/// 次の円中心座標に移動する。
						if (r_area(x, y, out rmin, out rmax, out rstep) < 0)
							continue;
						// Picks a rounding unit from the radius step so that the radius range
						// starts and ends on round values. Example: rstep = 2.5 gives unit 1, so
						// rmin 12.3 and rmax 18.7 give radii 12, 14.5 and 17; the first is then
						// clamped to 12.3.
						if (rstep + 0.0001 > 1000)
							area = 1000;
						else if (rstep + 0.0001 > 100)
							area = 100;
						else if (rstep + 0.0001 > 10)
							area = 10;
						else if (rstep + 0.0001 > 1)
							area = 1;
						else if (System.Math.Abs(rstep - 0.5) < 0.01)
							area = 0.5;
						else if (rstep + 0.0001 > 0.1)
							area = 0.1;
						else if (System.Math.Abs(rstep - 0.05) < 0.001)
							area = 0.05;
						else
							area = 0.01;
						// When the range is a single radius, only that radius is tried.
						if (System.Math.Abs(rmin - rmax) < 1.0E-4)
							rs = re = rmin;
						else
						{
							rs = System.Math.Floor(rmin / area + 1.0E-8) * area;
							re = System.Math.Ceiling(rmax / area - 1.0E-8) * area;
						}

						for (rr=rs; rr < re+0.00001; rr+=rstep)
						{
							/// 半径が0や微小値以下なら次の半径に移動する。
							if (rr < 1.0E-5)
								continue;
							// Every radius starts a fresh accumulation, so the KS rows and CalWork
							// totals never mix two circles.
							NeverCut = 0;
							KSCnt = 0;
							CalWork.Initial();	// 探索を開始する要素操作情報セット
							CalWork.CXY = new CPointD(x, y);
							CalWork.RR = rr;
							/// 半径について指定されている探索半径外の
							/// 半径を範囲内に収める
							if (CalWork.RR < rmin) CalWork.RR = rmin;
							// Clamping keeps the rounded start and end radii inside the range
							// given by r_area.
							if (CalWork.RR > rmax) CalWork.RR = rmax;

							/// 1つの円にたいしてすべての通過点及び計算データの算定を行う
							if (r_ktn_enk(blkcnt, blkno) < 0)
							{
								CalDlg.CalCancel = 1;
								break;
							}

							// r_ktn_enk puts the circle's lowest point first, so an arc with an
							// entry point and an exit point holds at least three points.
							if (CalKoten.Count >= 3)
							{
								// j indexes ST and only moves forward while k walks the passing
								// points, so each division point is used at most once per arc.
								j = 0;
								for (k=0; k<CalKoten.Count-1; k++)
								{
									// Two points with the same X form a vertical piece of arc. No
									// slice is computed for it; it is only tested against
									// layer-boundary lines (flag 2), where dcal_ktn returning 0
									// means they cross.
									if (System.Math.Abs(CalKoten.XY[k].x - CalKoten.XY[k+1].x) < 1.0E-7)
									{
										/// 通過点が同一点のときは次の通過点に
										if (System.Math.Abs(CalKoten.XY[k].y - CalKoten.XY[k+1].y) < 1.0E-7)
											continue;

										for (i=0; i<Line.GetCount(); i++)
										{
											lz = Line.GetZokusei(i);

											if (lz.GetFlag() < 0)	/// データ無し
												continue;
											if (lz.GetFlag() != 2)	/// 地層の区切り線でなければ次へ
												continue;
											p1 = Sokuten.GetZokusei(lz.GetPnoSt()).GetPoint();
											p2 = Sokuten.GetZokusei(lz.GetPnoEd()).GetPoint();
											/// 要素の線が円弧と交差するか
											if (GlobalObjects.dcal_ktn(CalKoten.XY[k].x, CalKoten.XY[k].y,
																   CalKoten.XY[k+1].x, CalKoten.XY[k+1].y,
																   p1.x, p1.y, p2.x, p2.y, out xa, out ya) == 0)
											{
												NeverCut = 1;
												break;
											}
										}
									}
									/// ブロック外の通過点ではそこまでの結果を算定・出力
									else if (CalKoten.BlkNo[k] < 0)
									{
										// A passing point outside any block ends the current
										// segment: its factor is computed and written, and the
										// accumulators are cleared for the next one.
										cal_ans_bp(NeverCut, blkcnt, blkno,	KSCnt,
											KS20, KS21, KS22, KS23, KS24J, KS24W);
										Application.DoEvents();
										if (CalDlg.CalCancel == 1)
											break;
										if (put_ans_bp(sw, CalDlg, customsw, KSCnt) < 0)
										{
											CalDlg.CalCancel = 1;
											break;
										}
										NeverCut = 0;
										KSCnt = 0;
										CalWork.Initial();
									}
									/// 区切りとなる通過点ではそこまでの結果を算定・出力
									else if (Block.GetZokusei(CalKoten.BlkNo[k]).GetWaterSw() == 1)
									{
										cal_ans_bp(NeverCut, blkcnt, blkno,	KSCnt,
											KS20, KS21, KS22, KS23, KS24J, KS24W);
										Application.DoEvents();
										if (CalDlg.CalCancel == 1)
											break;
										if (put_ans_bp(sw, CalDlg, customsw, KSCnt) < 0)
										{
											CalDlg.CalCancel = 1;
											break;
										}
										NeverCut = 0;
										KSCnt = 0;
										CalWork.Initial();
									}
									else if (Block.GetZokusei(CalKoten.BlkNo[k]).GetWaterSw() == 4)
									{
										cal_ans_bp(NeverCut, blkcnt, blkno,	KSCnt,
											KS20, KS21, KS22, KS23, KS24J, KS24W);
										Application.DoEvents();
										if (CalDlg.CalCancel == 1)
											break;
										if (put_ans_bp(sw, CalDlg, customsw, KSCnt) < 0)
										{
											CalDlg.CalCancel = 1;
											break;
										}
										NeverCut = 0;
										KSCnt = 0;
										CalWork.Initial();
									}
									/// 算定対象外のブロックを通る円弧
									else if (Block.GetZokusei(CalKoten.BlkNo[k]).GetWaterSw() == 3)
									{
										// Passing through a block with water switch 3 rejects the
										// rest of the segment.
										NeverCut = 1;
									}
									/// 折線と交差していなければ区間を算定
									else if (NeverCut == 0)
									{

										// X decreases along the arc, so SX is the right end and DX
										// the left end of each sub-interval. DX is either the next
										// ST division point or the next passing point, whichever
										// lies first.
										SX = CalKoten.XY[k].x;
										// Skips ST entries at or to the right of the start point,
										// so the next entry used lies strictly left of it.
										while (ST[j] > CalKoten.XY[k].x - 1.0E-7)
											j++;
										while (true)
										{
											/// 3等分の線のX座標か、次の円弧通過点のいずれか一致したとき
											if (ST[j] > CalKoten.XY[k+1].x)
											{
												DX = ST[j];
												j++;
											}
											else
												DX = CalKoten.XY[k+1].x;

											// TFSw is set when either end of the sub-interval lies
											// on the X of CalTF.
											if (WEnk_Inf.CalS4F == 1)
											{
												if (System.Math.Abs(SX - WEnk_Inf.CalTF.x) < 1.0E-7)
													CalWork.TFSw = true;
												else if (System.Math.Abs(DX - WEnk_Inf.CalTF.x) < 1.0E-7)
													CalWork.TFSw = true;
											}

											/// 次の円弧通過点迄，等分した土塊の幅で計算を行う

											/// ３等分する
											work = (SX - DX) / 3;

											/// それぞれの面積を算定
											r_atusa(SX - work, P7dwA, P7dwW, blkcnt, blkno);
											r_atusa(DX + work, P7uwA, P7uwW, blkcnt, blkno);

											/// ３分割の内１と３の部分を算出していて少し誤差がでる為　
											/// １，３番目の部分の面積を調整
											for (i=0; i<Block.GetCount(); i++)
											{
												// When both outer thirds hold more than their
												// seepage area, the difference is mirrored outward.
												// Example: dwA 5 and uwA 3 give AAA 2, so dwA
												// becomes 7 and uwA 1.
												if (P7dwA[i] > P7dwW[i]+1.0E-7 && P7uwA[i] > P7uwW[i]+1.0E-7)
												{
													AAA = P7dwA[i] - P7uwA[i];
													P7dwA[i] += AAA;
													P7uwA[i] -= AAA;
													AAA = P7dwW[i] - P7uwW[i];
													P7dwW[i] += AAA;
													P7uwW[i] -= AAA;
												}
											}


											/// 区間を計算データ領域に積む為の幅で分割して
											/// 計算を行う
											dd = System.Math.Ceiling((SX - DX) / WEnk_Inf.Haba - 1.0E-8);
											area2 = (SX - DX) / dd;
											// p is assigned field by field without construction,
											// which C# allows only for a struct, so later
											// assignments of p and q to CalWork copy their values.
											p.y = enk_XY(SX, CalWork.CXY.x, CalWork.CXY.y, CalWork.RR);
											p.x = SX;
											while (p.x > DX+1.0E-7)
											{
												q.x = p.x - area2;
												q.y = enk_XY(q.x, CalWork.CXY.x, CalWork.CXY.y, CalWork.RR);

												/// 分割区間が折線と交差したとき領域算定は不要
												for (i=0; i<Line.GetCount(); i++)
												{
													lz = Line.GetZokusei(i);
													if (lz.GetFlag() < 0)
														continue;
													if (lz.GetFlag() != 2)
														continue;
													p1 = Sokuten.GetZokusei(lz.GetPnoSt()).GetPoint();
													p2 = Sokuten.GetZokusei(lz.GetPnoEd()).GetPoint();
													// A slice chord crossing a layer-boundary line
													// rejects the segment; the outer loop then stops as
													// well.
													if (GlobalObjects.dcal_ktn(p.x, p.y, q.x, q.y,
																		p1.x, p1.y, p2.x, p2.y, out xa, out ya) == 0)
													{
														NeverCut = 1;
														break;
													}
												}
												if (NeverCut != 0)
											         break;

												/// 細かい分割区間の中点からブロック毎の面積を求める
												p7 = new CPointD((p.x + q.x) / 2, (p.y + q.y) / 2);
												for (i=0; i<Block.GetCount(); i++)
												{
													CalBAtusa [i].Initial();
													bz = Block.GetZokusei(i);
													if (bz.GetPenNo() < 0)
														continue;
													// A block takes part only if the midpoint lies
													// strictly inside its X range and below its top.
													if (bz.GetXYMin().x + 1.0E-7 > p7.x)
														continue;
													if (bz.GetXYMax().x - 1.0E-7 < p7.x)
														continue;
													if (bz.GetXYMax().y - 1.0E-7 < p7.y)
														continue;
													r_cut(i, area2, p7.x, SX, DX, 
														P7dwA, P7dwW, P7uwA, P7uwW, 0);
												}

												/// 具体的な算定処理の前にブロックをチェック
												if (blk_check(p7.x) < 0)
												{
													CalDlg.CalCancel = 1;
													break;
												}

												/// 最小安全率算定データ数をチェック
												if (KSCnt >= MAXKS)
												{
													CalDlg.CalCancel = 1;
													break;
												}

												keisan_bp(CalKoten.BlkNo[k], p, q,
												ZENH, ref KSCnt, KS20, KS21, KS22, KS23, KS24J, KS24W, customsw);

												/// 円弧起点，終点の更新
												if (CalWork.SLXY.x < p.x)
													CalWork.SLXY = p;
												if (CalWork.ELXY.x > q.x)
													CalWork.ELXY = q;
												if (Block.GetZokusei(CalKoten.BlkNo[k]).GetWaterSw() != 1 &&
													Block.GetZokusei(CalKoten.BlkNo[k]).GetWaterSw() != 2)
												{
													if (CalWork.SGXY.x < p.x)
														CalWork.SGXY = p;
													if (CalWork.EGXY.x > q.x)
														CalWork.EGXY = q;
												}

												/// 次の分割区間
												p.y = q.y;
												p.x -= area2;
											}

											if (CalDlg.CalCancel == 1)break;
											if (NeverCut != 0) break;

											// The inner loop ends once the slices reach the next
											// passing point; otherwise the next sub-interval
											// starts at DX.
											if (System.Math.Abs(DX - CalKoten.XY[k+1].x) < 1.0E-7)
												break;
											SX = DX;
										}
										if (CalDlg.CalCancel == 1) break;
									}
								}
								if (CalDlg.CalCancel == 1)
									break;

								// The last segment of the arc is evaluated and written here, after
								// all passing points are walked.
								cal_ans_bp(NeverCut, blkcnt, blkno,	KSCnt,
										KS20, KS21, KS22, KS23, KS24J, KS24W);
								Application.DoEvents();
								if (CalDlg.CalCancel == 1)
									break;
								/// 計算結果をファイルに格納
								if (put_ans_bp(sw, CalDlg, customsw, KSCnt) < 0)
								{
									CalDlg.CalCancel = 1;
									break;
								}

								NeverCut = 0;
								KSCnt = 0;
								CalWork.Initial();
							}
						}
						if (CalDlg.CalCancel == 1)
							break;
					}
					if (CalDlg.CalCancel == 1)
						break;
				}
				// A factor above 999999 in CalMinF means no arc gave a usable factor, so no
				// refinement is attempted.
				sw.Close();
				/// 中断したとき、または安全率が算定されなかったときは終了
				if (CalDlg.CalCancel == 1 || CalMinF.GetFF() > 999999)
					break;

				// 次数による中心が分割境界の場合処理
				bool change = false;
				// Only on the first pass, with CalS1F set: if the recorded centre lies on a grid
				// edge, the grid is extended one step past that edge. DM is then not increased, so
				// the next pass again writes answer1.csv.
				if (WEnk_Inf.CalS1F == 1 && CalWork.DM == 0)
				{
					if (xe - xs > xstep - 0.00000001)
					{
						if (System.Math.Abs(CalMinF.GetCXY().x - xs) < 0.00000001)
						{
							xs -= xstep;
							change = true;
						}
						// The right edge is tested against the centre X used last in the scan.
						if (System.Math.Abs(CalMinF.GetCXY().x - CalWork.CXY.x) < 0.00000001)
						{
							xe += xstep;
							change = true;
						}
					}
					if (min - max > ystep - 0.00000001)
					{
						if (System.Math.Abs(CalMinF.GetCXY().y - max) < 0.00000001)
						{
							max -= ystep;
							change = true;
						}
						if (System.Math.Abs(CalMinF.GetCXY().y - min) < 0.00000001)
						{
							min += ystep;
							change = true;
						}
					}
				}
				if (change == false)
				{
					// Otherwise, each axis with a nonzero configured step is recentred on the
					// CalMinF centre, spanning one step either way, with the step halved. Example:
					// xstep 1 and best X 5 give xs 4, xe 6 and xstep 0.5.
					if (WEnk_Inf.CalAreaXF[2] > 0.00001)
					{
						if (xstep > 0.0009)
						{
							xs = CalMinF.GetCXY().x - xstep;
							xe = CalMinF.GetCXY().x + xstep;
							xstep /= 2;
							change = true;
						}
					}
					if (WEnk_Inf.CalAreaYF[2] > 0.00001)
					{
						if (ystep > 0.0009)
						{
							max = CalMinF.GetCXY().y - ystep;
							min = CalMinF.GetCXY().y + ystep;
							ystep /= 2;
							change = true;
						}
					}
					// Refinement ends when neither step can be halved again, that is, when both
					// are at or below 0.0009.
					if (change == false)
						break;
					CalWork.DM++;
				}
			}

			KS24W = KS24J = KS23 = KS22 = KS21 = KS20 = null;
			if (customsw != 0)
			{
				CUSTF = CUSTC = CUSTT = CUSTQ = CUSTW = CUSTS = null;
				CUSW3 = null;
			}
			P7dwW = P7uwW = P7dwA = P7uwA = null;
			ST = null;

			// The dialog may already have been disposed by the user, so it is closed only if it
			// still exists.
			if (CalDlg.IsDisposed == false)
				CalDlg.Close();

			Enabled = true;
			// Returns -1 when any step set CalCancel, including file errors, a full KS array, or a
			// negative return from a helper.
			if (CalDlg.CalCancel == 1)
				return -1;
			return 0;
		}

		/// <summary>
		/// ブロック毎の計算結果をカスタマイズ計算に使う為の配列に格納する
		/// </summary>
		/// <param name="bno">通過点に対応するブロックNO</param>
		/// <param name="sp">算定された円弧開始点座標</param>
		/// <param name="ep">算定された円弧終了点座標</param>
		/// <param name="ZenH">全水位座標</param>
		/// <param name="KSCnt">ブロック一つの算定数</param>
		/// <param name="KS20">計算データ(f)</param>
		/// <param name="KS21">計算データ(cos＋sin・tanφ/Fs)</param>
		/// <param name="KS22">計算データ(sin・stanφ/Fs)</param>
		/// <param name="KS23">計算データ(c･Ｌ)</param>
		/// <param name="KS24J">計算データ(T.Ｌｊ)</param>
		/// <param name="KS24W">計算データ(T.Ｌｗ)</param>
		/// <param name="customsw">カスタマイズスイッチ(計算結果CSV出力用)</param>
		private void keisan_bp(int bno, CPointD sp, CPointD ep, double ZenH, ref int KSCnt,
								double []KS20, double []KS21, double []KS22, double []KS23,
								double []KS24J, double []KS24W, int customsw)
		{
			// One slice from sp on the right to ep on the left: adds its driving moments to
			// CalWork and appends one row to each KS array at index KSCnt, then increases KSCnt.
			// Without PAnzenSw, the factors cc, zz and q stay at 1. With it, they come from
			// PAnzenVal 3 to 5, 7, and 8 or 17 depending on the block's TutiSw. q and zz are
			// reused inside the block loop after zanh and W7C have used their option values.
			CBlockZokusei az = Block.GetZokusei(bno);
			int i;
			double dlt, zanh, KS9, W7C, SR, area, area2, xa, xb, ya, yb;
			double L3 = sp.x - ep.x;
			double mdwj, mdww, mdh, mdk;
			double [] cc = new double [3];
			for (i=0; i<3; i++)
				cc [i] = 1;
			double zz, q;
			zz = q = 1;
			if (WEnk_Inf.PAnzenSw != 0)
			{
				for (i=0; i<3; i++)
					cc [i] = WEnk_Inf.PAnzenVal [3 + i];
				zz = WEnk_Inf.PAnzenVal [7];
				if (az.GetTutiSw() != 1 && az.GetTutiSw() != 4)
					q = WEnk_Inf.PAnzenVal [8];
				else
					q = WEnk_Inf.PAnzenVal [17];
			}
			// zanh is the friction coefficient tan φ, with φ in degrees, scaled by zz.
			zanh = System.Math.Tan(az.GetF() * System.Math.PI / 180) * zz;
			SR = NenKijun((sp.x + ep.x) / 2);
			// Cohesion grows with depth below the reference level that NenKijun gives at the slice
			// midpoint, at rate K.
			W7C = (az.GetC0() + az.GetK() * (SR - (sp.y+ep.y) / 2)) * q;
			// dlt first holds the residual water level at the midpoint and is later reused for the
			// slice angle.
			dlt = ZanSuii((sp.x + ep.x) / 2, ZenH, 1);

			mdww = mdwj = 0;
			mdk = mdh = 0;
			/// 計算に影響するブロック面積を抽出
			for (i=0; i<Block.GetCount(); i++)
			{
				if (customsw != 0)
					CUSW3 [KSCnt, i] = 0;
				if (Block.GetZokusei(i).GetPenNo() < 0)
					continue;
				if (CalBAtusa [i].AA < 1.0E-10)
					continue;

				/// 土塊が残水位線より上にあるとき
				if (CalBAtusa [i].Ymax > dlt)
				{
					/// 土塊底辺が残水位線より上の位置
					if (CalBAtusa [i].Ymin > dlt)
						area = CalBAtusa [i].AA;
					/// 土塊底辺が残水位線より下の位置
					else
						area = CalBAtusa [i].AA * (CalBAtusa [i].Ymax - dlt) / (CalBAtusa [i].Ymax - CalBAtusa [i].Ymin);
					q = get_PAnzenW(i, 2, 1);
					area2 = area * q;		/// 強制転倒・抵抗力
					area *= q;				/// 面積・法線方向抵抗力
					mdh += area2;			/// 地震力(水平震度分については範囲指定無し)　
					mdk += area;			/// 地震力(鉛直震度分については範囲指定無し)
				}

				/// 土塊底辺が残水位線より下にあるとき
				if (CalBAtusa [i].Ymin < dlt)
				{
					/// 土塊上部が残水位線より下
					if (CalBAtusa [i].Ymax < dlt)
						area = CalBAtusa [i].AA;
					else
					///　土塊上部が残水位線より上
						area = CalBAtusa [i].AA * (dlt - CalBAtusa [i].Ymin) / (CalBAtusa [i].Ymax - CalBAtusa [i].Ymin);
					q = get_PAnzenW(i, 1, 1);
					zz = get_PAnzenW(i, 3, 1);
					area2 = area * q;		/// 強制転倒・抵抗力
					area *= zz;				/// 面積・法線方向抵抗力
					mdh += area2;
					mdk += area;			/// 面積・法線方向抵抗力
					if (customsw != 0)
						CUSW3 [KSCnt, i] = area;
				}

				/// 全水位と残水位線の間の水の重量を加算する
				ya = System.Math.Min(CalBAtusa [i].Ymax, dlt);
				yb = System.Math.Max(CalBAtusa [i].Ymin, ZenH);
				if (ya > yb + 0.0000001)
					area = CalBAtusa [i].AA * (ya - yb) / (CalBAtusa [i].Ymax - CalBAtusa [i].Ymin);
				else
					area = 0;
				mdww += WEnk_Inf.WaterWeight * area;
			}
			// sp.x is greater than ep.x, so this base angle lies between -90 and 90 degrees. SR
			// and ER keep the largest and smallest angle of the segment.
			dlt = System.Math.Atan2(sp.y - ep.y, sp.x - ep.x);			/// 通過点間角度

			if (CalWork.SR < dlt)										/// 最大通過点間角度の設定
				CalWork.SR = dlt;
			if (CalWork.ER > dlt)										/// 最小通過点間角度の設定
				CalWork.ER = dlt;

			/// 上載圧
			for (i=0; i<3; i++)
			{
				// Each of the three surcharge bands loads linearly from JyoFMin to JyoFMax across
				// JyoMin to JyoMax, and the overlap with the slice adds a trapezoid. Example: band
				// 0 to 10 with load 0 to 20, slice 6 to 4, gives 12 and 8, so 20.
				xa = System.Math.Min(sp.x, WEnk_Inf.JyoMax [i]);
				xb = System.Math.Max(ep.x, WEnk_Inf.JyoMin [i]);
				if (xa < xb + 0.0000001)
					continue;
				SR = WEnk_Inf.JyoFMin [i] * cc [i] + (WEnk_Inf.JyoFMax [i] - WEnk_Inf.JyoFMin [i]) * cc [i] *
					 (xa - WEnk_Inf.JyoMin [i]) / (WEnk_Inf.JyoMax [i] - WEnk_Inf.JyoMin [i]);
				KS9 = WEnk_Inf.JyoFMin [i] * cc [i] + (WEnk_Inf.JyoFMax [i] - WEnk_Inf.JyoFMin [i]) * cc [i] *
					  (xb - WEnk_Inf.JyoMin [i]) / (WEnk_Inf.JyoMax [i] - WEnk_Inf.JyoMin [i]);
				
				mdwj += (xa - xb) * (SR + KS9) / 2;
			}

			/// 起動力作用検討し，最大回転半径，最小角度，起動力及び
			/// 抵抗力モーメント算定
			if (WEnk_Inf.KidouSw == 1)
			{
				// With KidouSw 1 the driving moment uses the weight terms with water and
				// surcharge; otherwise it uses the mdh terms.
				CalWork.MDWA += CalWork.RR * (mdk + mdwj + mdww) * System.Math.Sin(dlt);	///　起動力（水および設計水平震度を含む）
				CalWork.MDWW += CalWork.RR * (mdk + mdww) * System.Math.Sin(dlt);		///　起動力（水，強制変形を含む）
			}
			else
			{
				CalWork.MDWA += CalWork.RR * (mdh + mdwj) * System.Math.Sin(dlt);
				CalWork.MDWW += CalWork.RR * mdh * System.Math.Sin(dlt);
			}
			CalWork.MDWJ += CalWork.RR * mdwj * System.Math.Sin(dlt);

			/// カスタマイズ用の計算データ配列作成
			if (customsw != 0)
			{
				CUSTS [KSCnt] = L3;							/// 部分円弧幅
				CUSTW [KSCnt] = mdk;						/// 部分円弧面積
				CUSTQ [KSCnt] = mdwj;						/// 部分円弧上載荷重
				CUSTT [KSCnt] = dlt * 180 / System.Math.PI;	/// 部分円弧すべり面勾配
				CUSTC [KSCnt] = W7C;						/// 部分円弧法線方向粘着力
				CUSTF [KSCnt] = zanh;						/// 部分円弧法線方向摩擦係数
			}

			/// 計算に使われるデータの作成
			if (WEnk_Inf.CalFlag == 2)		/// 中島式の場合
			{
				// The KS rows are the numerator and denominator parts that cal_ans_bp combines
				// with a trial factor. The CalFlag 2 form has no correction term.
				KS20[KSCnt] = CalWork.RR * (W7C * L3 + zanh * (mdk + mdwj));
				KS21[KSCnt] = System.Math.Cos(dlt);
				KS22[KSCnt] = System.Math.Sin(dlt) * zanh;
				KS23[KSCnt] = CalWork.RR * W7C * L3;
			}
			else                                 /// 中島式以外の場合
			{
				// The other formula scales by 1 plus tan(dlt) times the tan of dlt times the fixed
				// fraction on this line.
				area = 1 + System.Math.Tan(dlt) * System.Math.Tan(0.2857142857142857 * dlt);
				KS20[KSCnt] = CalWork.RR * (area * W7C * L3 + zanh * (mdk + mdwj));
				KS21[KSCnt] = System.Math.Cos(dlt) * area;
				KS22[KSCnt] = System.Math.Cos(dlt) * (System.Math.Tan(dlt) - System.Math.Tan(0.2857142857142857 * dlt)) * zanh;
				KS23[KSCnt] = CalWork.RR * area * W7C * L3;
			}
			KS24J[KSCnt] = CalWork.RR * zanh * mdwj;
			KS24W[KSCnt] = CalWork.RR * zanh * mdk;
			KSCnt++;

		}

		/// <summary>
		/// 比較計算用の計算データ配列を作成および最小安全率の算定
		/// </summary>
		/// <param name="NeverCut">折線と交差したかの確認(0=交差せず)</param>
		/// <param name="blkcnt">全ブロックを構成する測点数</param>
		/// <param name="blkno">ブロックを構成する測点番号</param>
		/// <param name="KSCnt">ブロック一つの算定数</param>
		/// <param name="KS20">計算データ(f)</param>
		/// <param name="KS21">計算データ(cos＋sin・tanφ/Fs)</param>
		/// <param name="KS22">計算データ(sin・stanφ/Fs)</param>
		/// <param name="KS23">計算データ(c･Ｌ)</param>
		/// <param name="KS24J">計算データ(T.Ｌｊ)</param>
		/// <param name="KS24W">計算データ(T.Ｌｗ)</param>
		private void cal_ans_bp(short NeverCut, int []blkcnt, int [,]blkno, int KSCnt, 
								double []KS20, double []KS21, double []KS22, double []KS23,
								double []KS24J, double []KS24W)
		{
			/// 折線と交差していれば算定不要により
			/// NGを入れておく
			if (NeverCut != 0)
			{
				// Every rejection stores a value above 999999: 999999.9 for crossings, seepage
				// exclusion, a zero dd or a zero driving moment; 999999.7 for a vanishing
				// denominator; 999999.8 for a result below the lower bound.
				CalWork.FF = 999999.9;
				return;
			}
			/// 浸透水計算により排除したとき
			if (CalWork.SGXY.x < CalWork.EGXY.x)
			{
				CalWork.FF = 999999.9;
				return;
			}

			int i,j,k;
			double [] cc = new double [3];
			for (j=0; j<3; j++)
				cc [j] = 1;
			double dd = 1;

			if (WEnk_Inf.PAnzenSw != 0)
			{
				for (j=0; j<3; j++)
					cc [j] = WEnk_Inf.PAnzenVal [j];
				dd = WEnk_Inf.PAnzenVal [9];
			}
			if (System.Math.Abs(dd) < 1.0E-5)	/// 比較計算時のみ適用
			{
				cc = null;
				CalWork.FF = 999999.9;
				return;
			}

			double x, y, m, l, work, area;
			// With KidouSw 0, water pressure on the two arc ends is added for blocks with water
			// switch 1. m and l are the highest and lowest block edge heights at that X, with l
			// raised to the arc point.
			if (WEnk_Inf.KidouSw == 0)
			{
				for (k=0; k<2; k++)				/// 円弧の側点検討用ループ
				{
					if (k == 0)
					{ 
						x = CalWork.SLXY.x;
						y = CalWork.SLXY.y;
					}
					else
					{ 
						x = CalWork.ELXY.x;
						y = CalWork.ELXY.y;
					}
					for (j=0; j<Block.GetCount(); j++)
					{
						if (Block.GetZokusei(j).GetPenNo() < 0)
							continue;
						if (Block.GetZokusei(j).GetWaterSw() != 1)
							continue;

						m = -999999.9;
						l = 999999.9;
						for (i=0; i<blkcnt[j]-1; i++)
						{
							CPointD p1 = Sokuten.GetZokusei(blkno[j, i]).GetPoint();
							CPointD p2 = Sokuten.GetZokusei(blkno[j, i+1]).GetPoint();

							if (p1.x + 1.0E-7 < x && p2.x + 1.0E-7 < x)
								continue;
							if (p1.x - 1.0E-7 > x && p2.x - 1.0E-7 > x)
								continue;
							if (System.Math.Abs(p1.x - x) < 1.0E-7)
								work = p1.y;
							else if (System.Math.Abs(p2.x - x) < 1.0E-7)
								work = p2.y;
							else if (System.Math.Abs(p1.x - p2.x) <= 0.00001)
								continue;
							else
								work = p1.y + (p2.y - p1.y) * (x - p1.x) / (p2.x - p1.x);

							if (m < work)
								m = work;
							if (l > work)
								l = work;
						}
						if (l + 1.0E-7 < y)
							l = y;
						if (m > l + 1.0E-7)
						{
							if (k == 0)
							{
								// Triangular pressure (m-l)²/2 acts at one third of the height
								// above l. Example: m 6, l 2, weight 1 and centre Y 10 give 8 ×
								// 6.67 ≈ 53.3.
								CalWork.MDWR += get_PAnzenW(j, 1, 1) * (m - l) * (m - l) / 2 * (CalWork.CXY.y - (m + l + l) / 3);
							}
							else
							{
								CalWork.MDWL -= get_PAnzenW(j, 1, 1) * (m - l) * (m - l) / 2 * (CalWork.CXY.y - (m + l + l) / 3);
							}
						}
					}
				}
			}
			CalWork.MDWA += CalWork.MDWR + CalWork.MDWL;
			for (j=0; j<3; j++)
			{
				// Each of the three point forces at SuiX counts only when it lies between EGXY and
				// SGXY, and its ConSui flag is then cleared.
				if (CalWork.SGXY.x + 1.0E-7 > WEnk_Inf.SuiX[j] && WEnk_Inf.SuiX[j] > CalWork.EGXY.x - 1.0E-7)
				{
					CalWork.MDH += WEnk_Inf.SuiF[j] * (CalWork.CXY.y - WEnk_Inf.SuiY[j]) * cc [j];
					CalWork.ConSui[j] = 0;
				}
			}
			cc = null;

			/// 回転方向の指定があればそれに従い，自動のときは
			/// 起動モーメントの向きで決める
			if (WEnk_Inf.CalS3F == 2)
				CalWork.DistMin = -1;
			else if (WEnk_Inf.CalS3F == 3)
				CalWork.DistMin = 1;
			else if (CalWork.MDWA < 0)
				CalWork.DistMin = -1;
			else
				CalWork.DistMin = 1;

			if (CalWork.DistMin < 0)
			{
				CalWork.MDWA *= -1;
				CalWork.MDWW *= -1;
				CalWork.MDWJ *= -1;
				CalWork.MDWR *= -1;
				CalWork.MDWL *= -1;
				for (i=0; i<KSCnt; i++)
					KS22 [i] *= -1;
			}

			CalWork.MDA = CalWork.MDWA + CalWork.MDH;
			if (System.Math.Abs(CalWork.MDA * dd) < 0.00001)
			{
				CalWork.FF = 999999.9;
				return;
			}
			// y becomes the largest |KS22/KS21| over rows with negative KS22. Any trial factor
			// above y keeps those denominators positive, so the iteration starts at y+1, and a
			// result below y is rejected.
			y = 0;
			for (i=0; i<KSCnt; i++)
			{
				if (KS22 [i] < 0)
				{
					/// tanφの最大値
					if (KS21 [i] > 0.00000001)
					{
						if (y < System.Math.Abs(KS22 [i] / KS21 [i]))
							y = System.Math.Abs(KS22 [i] / KS21 [i]);	
					}
				}
			}
			if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1)
				y /= dd;
			x = y + 1;
			area = 0;
			// This is a fixed-point iteration on the factor, limited to 100 rounds. Each round
			// sums the resisting moments for the trial value, divides by the driving moment and
			// dd, and stops within 1.0E-5. Otherwise it averages the old and new values, floored
			// at 1.0E-5.
			for (j=0; j<100; j++)
			{
				CalWork.MRA = CalWork.MRFW = CalWork.MRFJ = CalWork.MRC = 0;

				for (i=0; i<KSCnt; i++)
				{
					// When PAnzenSw is set and CalCTypeF is 1, KS22 is further divided by dd,
					// matching the division of y above.
					if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeF != 1)
					{	
						if (KS21 [i] + KS22 [i] / x > -0.00001 && KS21 [i] + KS22 [i] / x < 0.00001)
						{
							CalWork.FF = 999999.7;
							return;
						}
						CalWork.MRA  += KS20 [i] / (KS21 [i] + KS22 [i] / x);
						CalWork.MRC  += KS23 [i] / (KS21 [i] + KS22 [i] / x);
						CalWork.MRFJ += KS24J [i] / (KS21 [i] + KS22 [i] / x);
						CalWork.MRFW += KS24W [i] / (KS21 [i] + KS22 [i] / x);
					}
					else
					{
						if (KS21 [i] + KS22 [i] / dd / x > -0.00001 && KS21 [i] + KS22 [i] / dd / x < 0.00001)
						{
							CalWork.FF = 999999.7;
							return;
						}
						CalWork.MRA  += KS20 [i] / (KS21 [i] + KS22 [i] / dd / x);
						CalWork.MRC  += KS23 [i] / (KS21 [i] + KS22 [i] / dd / x);
						CalWork.MRFJ += KS24J [i] / (KS21 [i] + KS22 [i] / dd / x);
						CalWork.MRFW += KS24W [i] / (KS21 [i] + KS22 [i] / dd / x);
					}
				}
				if (CalWork.MRA < 0)
					CalWork.MRA *= -1;
				area = CalWork.MRA / CalWork.MDA / dd;
				if (x > area - 1.0E-5 && x < area + 1.0E-5)
					break;
				x = (x + area) / 2;
				if (x < 1.0E-5)
					x = 0.00001;
			}
			// After the loop, area holds the last computed factor, even if 100 rounds ran without
			// converging.
			CalWork.MRFA = CalWork.MRFJ + CalWork.MRFW;
			if (area < y + 1.0E-8)
				CalWork.FF = 999999.8;
			else
				CalWork.FF = area;
		}
	}
}
