/*
 * Searches a grid of trial circle centers and radii, splits each circle's run between consecutive
 * intersection points into vertical strips, computes values per strip and writes one row per
 * result to answer{n}.csv, then repeats with the center grid widened or narrowed around the
 * current minimum. cal_enkf drives the search and relies on helpers for intersections (r_ktn_enk
 * into CalKoten), strip values (r_atusa, r_cut, keisan_cv) and output (cal_ans_cv, put_ans_cv),
 * sharing state through CalWork, CalMinF and WEnk_Inf. NenKijun and ZanSuii interpolate elevation
 * polylines at an x, and ZenSuii takes the highest top of blocks with water switch 1 or 2.
 * KindFSet grids the data map and clears the attribute of strict local minima before building
 * triangles, and DgtalMap_BChk marks points of DgtalMap_B that fall on the main data map.
 */
using System;
using System.IO;

using System.Windows.Forms;

using AECLicense2;


namespace WENKSI
{
	public partial class MainFrm : Form
	{
		/// <summary>
		/// 年代基準面標高の取得
		/// </summary>
		// 引数：X座標
		// 戻値：年代基準面標高 m
		private double NenKijun(double xc)
		{
			double	EL;
			// With the switch off, or on with no points, the constant NenHk is the answer for
			// every x.
			if (WEnk_Inf.NenSw == 0)	return WEnk_Inf.NenHk;	// [0] 基準地盤標高線データ利用しない
			if (WEnk_Inf.NenCnt < 1)	return WEnk_Inf.NenHk;	// [1] 基準地盤標高線データ利用するが点数ゼロ

			// Linear interpolation along NenXY, whose x values are scanned in ascending order;
			// outside the polyline the end y values are held. E.g. points (0,10),(10,20) and xc=4
			// give 10+10*4/10 = 14.
			if (WEnk_Inf.NenXY[0].x > xc) return WEnk_Inf.NenXY[0].y; // [2] 前端部より左側
			for (int i = 1; i < WEnk_Inf.NenCnt; i++)
			{
				// The 1e-7 tolerance lets an xc equal to a vertex x use the segment ending there,
				// which yields that vertex's y.
				if (WEnk_Inf.NenXY[i].x + 0.0000001 > xc)
				{
					EL = WEnk_Inf.NenXY[i-1].y + (WEnk_Inf.NenXY[i].y - WEnk_Inf.NenXY[i-1].y) * (xc - WEnk_Inf.NenXY[i-1].x) / (WEnk_Inf.NenXY[i].x - WEnk_Inf.NenXY[i-1].x);
					return EL;
				}
			}
			// xc lies right of the last point, so the last y is held.
			return WEnk_Inf.NenXY[WEnk_Inf.NenCnt-1].y;// [2] 後端部より右側
		}
		/// <summary>
		/// 残留水位線標高の取得
		/// </summary>
		// 引数：X座標
		// 戻値：残留水位線標高 m
		private double ZanSuii(double xc, double ZenH, int mode)
		{
			// DispMode is saved because mode 1 forces it to 1 only while K is chosen; it is
			// restored before any return, so callers see no change.
			short DispMode	= WEnk_Inf.DispMode;

			int		i;
			double	EL, K=1;

			if (mode==1) WEnk_Inf.DispMode = 1;
			// K scales only the interpolated elevation; the fallback ZenH returned with fewer than
			// two points or outside the polyline is not scaled.
			if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0) // 全応力法により表示の場合
			{
				K = WEnk_Inf.PAnzenVal[6];
			}
			if (mode==1) WEnk_Inf.DispMode = DispMode;
			if (WEnk_Inf.ZanCnt < 2)			return ZenH;		// [1] 線データ無し
			if (WEnk_Inf.ZanXY[0].x > xc)	return ZenH;		// [2] 前端部より左側
			for (i = 1; i < WEnk_Inf.ZanCnt; i++)
			{
				if (WEnk_Inf.ZanXY[i].x + 0.0000001 > xc)
				{
					// E.g. points (0,2),(10,4), xc=5 and K=1 give 2+2*5/10 = 3.
					EL = WEnk_Inf.ZanXY[i-1].y + (WEnk_Inf.ZanXY[i].y - WEnk_Inf.ZanXY[i-1].y) * (xc - WEnk_Inf.ZanXY[i-1].x) / (WEnk_Inf.ZanXY[i].x - WEnk_Inf.ZanXY[i-1].x);
					return EL * K;
				}
			}
			// Unlike NenKijun, the right side returns the whole-water level ZenH, not the last
			// polyline y.
			return ZenH;// [2] 後端部より右側
		}
		/// <summary>
		/// 全体水位線標高の取得
		/// </summary>
		// 引数：なし
		// 戻値：全体線標高 m
		private double ZenSuii()
		{
			// Starts far below any elevation so the first qualifying block sets it; only blocks
			// with a pen number and water switch 1 or 2 count, and the highest GetXYMax().y wins.
			double		ZenH = -99999.9 ;
			CBlockZokusei Bzoku;
			for (int a = 0; a < Block.GetCount(); a++)
			{
				Bzoku = Block.GetZokusei(a);
				if (Bzoku.GetPenNo() >= 0		// 要素有り
				 && (Bzoku.GetWaterSw() == 1		// 全体系
				  || Bzoku.GetWaterSw() == 2) ) {	// 残留系
					if (ZenH < Bzoku.GetXYMax().y) ZenH = Bzoku.GetXYMax().y;
				}
			}
			// No qualifying block leaves the start value, which becomes the very high level
			// 99999.0.
			if (ZenH < -99999.0)	ZenH = 99999.0;	// 全体水位線無し

			return ZenH;
		}
		/// <summary>
		/// データマップの面属性を算出
		/// </summary>
		private void KindFSet()
		{
			CCalValue	CalVal;
			CPointD		XY;

			int[,] map ;
			int			a, b, henNos, tenNos, tenNo ;
			double		x, y, minX, maxX, minY, maxY, sa, MinFF, MaxFF;

			// Grid steps reuse the center-search steps; a step near zero becomes 1 so the division
			// below cannot be by zero.
			double	Haba = WEnk_Inf.CalAreaXF[2]; if (Haba < 0.00001) Haba = 1;
			double	Take = WEnk_Inf.CalAreaYF[2]; if (Take < 0.00001) Take = 1;

//	面属性の算出
			minX=99999999.9; maxX=-99999999.9; minY=99999999.9; maxY=-99999999.9; MinFF=999999.9 ; MaxFF=-999999.9 ;
			// Only entries with DM 1 set the bounding box and the FF range stored in the map.
			for (a = 0; a < DigitalMap.GetCount(); a++)
			{
				CalVal = DigitalMap.GetValue(a);
				if (CalVal.GetDM() == 1)
				{
					XY = CalVal.GetCXY();
					minX = Math.Min(minX, XY.x); maxX = Math.Max(maxX, XY.x);
					minY = Math.Min(minY, XY.y); maxY = Math.Max(maxY, XY.y);
					MinFF = Math.Min(MinFF, CalVal.GetFF()); MaxFF = Math.Max(MaxFF, CalVal.GetFF());
				}
			}
			// No such entry leaves min above max, so both limits are stored as 0.
			if (MinFF>MaxFF) MinFF=MaxFF=0 ;
			DigitalMap.SetMin1F(MinFF) ; DigitalMap.SetMax1F(MaxFF) ;
			// A zero-width or zero-height box builds no grid, so the minimum removal and
			// Cal_Triangle are skipped too.
			if (Math.Abs(maxX - minX) < 0.00001 || Math.Abs(maxY - minY) < 0.00001)	return;	// 最大最小座標が同じなら

			// Point counts per axis, with 0.1 absorbing rounding; e.g. y from 0 to 10 with step 2
			// gives floor(5.1)+1 = 6 rows.
			henNos = (int) Math.Floor((maxY - minY) / Take + 0.1) + 1;
			tenNos = (int) Math.Floor((maxX - minX) / Haba + 0.1) + 1;

			map = new int[henNos, tenNos];

			// -1 marks grid points where SearchVal finds no map entry; the extremum test below
			// skips any cell touching one.
			for (a=0; a < henNos; a++)		for (b = 0; b < tenNos; b++) map[a, b] = -1;
			for (a = 0, y = minY; y < maxY + 0.00001; a++, y += Take)
			{
				for (b = 0, x = minX; x < maxX + 0.00001; b++, x += Haba)
				{
					tenNo = DigitalMap.SearchVal(x, y);	// データマップのマップ番号を求める
					if (tenNo >= 0)	map[a, b] =tenNo;	// 値を格納
				}
			}
			// Counts are set before NewMemLSsw allocates, then every cell, -1 included, is copied
			// with SetLSsw.
			DigitalMap.SetxxCount(tenNos);	DigitalMap.SetyyCount(henNos);
			DigitalMap.NewMemLSsw();	// メモリ確保
			for (a = 0; a < henNos; a++)
			{
				for (b = 0; b < tenNos; b++)
				{
					DigitalMap.SetLSsw(a,b,map[a,b]) ;
				}
			}
//	極値の面属性を取り消す
			for (a = 1; a < henNos - 1; a++)
			{
				for (b = 1; b < tenNos - 1; b++)
				{
					// Only interior cells with all eight neighbours present are tested; a value
					// whose FF plus 1e-5 is still below every neighbour's FF is a strict local
					// minimum and gets KindFSw 0. The LSsw copy made above is not changed by this.
					if ( map[a - 1, b - 1] >= 0 && map[a - 1, b] >= 0 && map[a - 1, b + 1] >= 0
					  && map[a	 , b - 1] >= 0 && map[a	, b] >= 0 && map[a	 , b + 1] >= 0
					  && map[a + 1, b - 1] >= 0 && map[a + 1, b] >= 0 && map[a + 1, b + 1] >= 0 )
					{

						CalVal = DigitalMap.GetValue(map[a,b]) ;
						sa = CalVal.GetFF() + 0.00001;
						if (sa < (DigitalMap.GetValue(map[a - 1, b - 1])).GetFF() && sa < (DigitalMap.GetValue(map[a - 1, b + 0])).GetFF() && sa < (DigitalMap.GetValue(map[a - 1, b + 1])).GetFF()
						 && sa < (DigitalMap.GetValue(map[a + 0, b - 1])).GetFF() && sa < (DigitalMap.GetValue(map[a + 0, b + 1])).GetFF()
						 && sa < (DigitalMap.GetValue(map[a + 1, b - 1])).GetFF() && sa < (DigitalMap.GetValue(map[a + 1, b + 0])).GetFF() && sa < (DigitalMap.GetValue(map[a + 1, b + 1])).GetFF()) {
						CalVal.SetKindFSw(0);
						}
					}
				}
			}
//	三角形データ作成
			Cal_Triangle();

			map = null;
		}

		/// <summary>
		/// 探索点と物体とのチェック処理
		/// </summary>
		private int DgtalMap_BChk()
		{
			int	okNos = 0 ;
			CCalValue	CalVal;
			CPointD		XY;
			// Only CalFlag 2 or 4 does the check; otherwise nothing is marked and 0 is returned.
			if (WEnk_Inf.CalFlag != 2 && WEnk_Inf.CalFlag != 4)	return okNos ;
			for (int a=0; a < DgtalMap_B.GetCount() ; a++)
			{
				CalVal = DgtalMap_B.GetValue(a);
				if (CalVal.GetDM() != 1)	continue ;
				XY = CalVal.GetCXY() ;
				// A point lying on a DigitalMap entry gets DrawFSw -1; the count returned is of DM
				// 1 points that do not.
				if (DigitalMap.SearchVal(XY.x, XY.y) >= 0)
				{
					CalVal.SetDrawFSw( -1 );
				}
				else
				{
					okNos++;
				}
			}
			return okNos ;
		}

		/// <summary>
		/// 計算のメイン処理部
		/// </summary>
		/// <returns>計算結果のファイル出力処理が正常終了ならゼロ</returns>
		private int  cal_enkf(int[] blkcnt, int[,] blkno)
		{
			StreamWriter sw;
			string fn;
			CBlockZokusei Bzoko;
			CLineZokusei Lzoko;
			CPointD	SXY,EXY;
			double	ZenSui;
			double	Mty_Y;
			short	KtSw;
			double[] CalTF;
			int		tCnt, a, b;
			double	Cx1, Cx2, Cy1, Cy2, Rr1, Rr2, rr, Cx, Cy, Rmin, Rmax;
			double	X1, X2, DX, Y1, Sx1, Sx2;
			double[] UAtx, UEl, DAtx, DEl;
			CPointD	XY, XY2 = default(CPointD), CGXY;
			double	ss, ss2, aa, bb;

			// The dialog is shown modeless over a disabled form; its CalCancel flag, also set by
			// failures below, is what every loop checks to stop.
			CalDlg	CalD = new CalDlg();		// 進度表示ダイアログ
			CalD.StartPosition = FormStartPosition.Manual;			// ダイアログの表示位置。フォームで設定し
			CalD.Left  = this.Left + (this.Width  - CalD.Width ) / 2;	// ダイアログの横表示位置
			CalD.Top   = this.Top  + (this.Height - CalD.Height) / 2;	// ダイアログの上下表示位置
			CalD.Owner = this;
			CalD.CalCancel = 0;
			this.Enabled = false;
			CalD.Show();

			Cx1 = WEnk_Inf.CalAreaXF[0];	// 計算範囲	円中心Ｘ始点
			Cx2 = WEnk_Inf.CalAreaXF[1];	// 計算範囲	円中心Ｘ終点
			Cy1 = WEnk_Inf.CalAreaYF[0];	// 計算範囲	円中心Ｙ始点
			Cy2 = WEnk_Inf.CalAreaYF[1];	// 計算範囲	円中心Ｙ終点
			Rr1 = WEnk_Inf.CalAreaXF[2];	// 計算範囲	円中心Ｘステップ
			// Zero steps become 1 so the center loops always advance.
			if (Rr1 < 0.00001) Rr1 = 1;
			Rr2 = WEnk_Inf.CalAreaYF[2];	// 計算範囲	円中心Ｙステップ
			if (Rr2 < 0.00001) Rr2 = 1;

//	計算終点座標の再計算
			Y1 = Cy1;
			// Cy2 is moved down onto the grid from Cy1 because the y search starts at Cy2; e.g.
			// Cy1=0, Cy2=5, step 2 give Cy2=4.
			for (Mty_Y = Cy1; Mty_Y < Cy2 + 0.00001; Mty_Y += Rr2) Y1 = Mty_Y;
			Cy2 = Y1;
//	全体水位線標高を求める
			ZenSui = ZenSuii();
//	配列用のメモリを再設定
			CalTF = new double[GlobalObjects.MAX_POINT];
			// Per-block arrays filled by r_atusa, D at the Sx1 end and U at the Sx2 end of each
			// sub-span.
			UAtx = new double[Block.GetCount()];// X
			UEl  = new double[Block.GetCount()];// Y
			DAtx = new double[Block.GetCount()];
			DEl  = new double[Block.GetCount()];
//	計算値ゼロクリア
			CalWork.DM = 0; CalWork.RR = 0; CalWork.CXY = new CPointD(0, 0); CalWork.DXY = new CPointD(0, 0); CalWork.DistMin = 1;
			CalD.label4.Text = CalD.label5.Text = CalD.label6.Text = CalD.label7.Text = "" ;

			// Each pass searches the current center grid; DM counts narrowing passes and is capped
			// by CalS2F.
			while (CalWork.DM < WEnk_Inf.CalS2F)
			{
//	計算過程ファイルの初期化
				fn = GlobalObjects.gSysPath;								// 出力作業フォルダ
				if (! fn.EndsWith("\\") )	fn += "\\";						// 最終文字が「\」でなければ
				// Pass DM=0 writes answer1.csv; a widening pass keeps DM and so rewrites the same
				// file.
				fn += string.Format ("answer{0}.csv",CalWork.DM+1) ;		// ファイル名

				try
				{
					// Failing to create the file cancels the whole search and leaves through the
					// same cleanup as a user cancel.
					sw = new StreamWriter(fn, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
				}
				catch
				{
					MessageBox.Show("計算結果ファイル[" + fn + "]を作成できません。", "CSV", MessageBoxButtons.OK);
					CalD.CalCancel = 1;
					break;
				}
				sw.WriteLine("cx,cy,rr,sx,sy,ex,ey,sr,er,csx,csy,cex,cey,mrfj,mrfw,mrf,mrc,mr,mdwj,mdww,mdwr,mdwl,mdw,mdh,mdk,md,f");
				CalD.label1.Text = string.Format("計算次数={0,2}    最大次数={1,2}    ", CalWork.DM + 1, WEnk_Inf.CalS2F);
				CalD.label2.Text = string.Format("円形中心　X ={0,8:F3} ～{1,8:F3} (step{2,8:F3} )    ", WEnk_Inf.CalAreaXF[0], WEnk_Inf.CalAreaXF[1], WEnk_Inf.CalAreaXF[2]);
				CalD.label3.Text = string.Format("　　　　　Y ={0,8:F3} ～{1,8:F3} (step{2,8:F3} )    ", WEnk_Inf.CalAreaYF[0], WEnk_Inf.CalAreaYF[1], WEnk_Inf.CalAreaYF[2]);
				CalD.Refresh();
//	計算値を探る
				for (Cx = Cx1; Cx < Cx2 + 0.00001; Cx += Rr1)
				{
					tCnt = 0;
//	試行面の通過位置をセット
					if (WEnk_Inf.CalS4F == 1) { //	[S4] 計算終点座標を通る円で計算する = "4_Teikou" 抵抗力二分法 に使われる
						// With CalS4F 1 the end coordinate's x is the first split point; oreten
						// then works on CalTF with tCnt passed by reference, and a negative result
						// cancels.
						CalTF[tCnt] = WEnk_Inf.CalTF.x;
						tCnt++;
					}
					if (oreten(CalTF,ref tCnt)<0) {
					  CalD.CalCancel=1 ;
					  break;
					}
//	y軸方向の探索
					for (Cy = Cy2; Cy > Cy1 - 0.00001; Cy -= Rr2)
					{
						// Centers for which r_area returns negative are skipped; otherwise it
						// supplies the radius range and step rr.
						if (r_area(Cx, Cy, out Rmin, out Rmax, out rr)<0) continue ;
//	半径のステップ

// 2010/04/09 座標が0.01単位になるように修正
						if (rr + 0.0001 > 1000.0)		aa = 1000;
						else if (rr + 0.0001 > 100.0)	aa = 100;
						else if (rr + 0.0001 > 10.0)	aa = 10;
						else if (rr + 0.0001 > 1.0)		aa = 1;
						else if (System.Math.Abs(rr - 0.50) < 0.01)	aa = 0.5;
						else if (rr + 0.0001 > 0.1)		aa = 0.1;
						else if (System.Math.Abs(rr - 0.05) < 0.001)	aa=0.05 ;
						else	aa = 0.01;

						// aa is a rounding unit chosen from rr's size, so the radius range snaps
						// outward to its multiples; e.g. rr=2.5, Rmin=3.7, Rmax=8.2 give aa=1,
						// X1=3, X2=9 and radii 3.7 (clamped from 3), 5.5 and 8.
						if (Math.Abs(Rmin - Rmax) < 0.0001)
						{
							X1 = X2 = Rmin;
						}
						else
						{
							X1 = Math.Floor(Rmin / aa + 0.00000001) * aa;
							X2 = Math.Ceiling(Rmax / aa - 0.00000001) * aa;
						}
						// DX steps by rr, not aa; radii outside Rmin..Rmax are clamped and
						// nonpositive ones skipped.
						for (DX = X1; DX < X2 + 0.00001; DX += rr)
						{
							if (DX < 0.00001)	continue;
							KtSw = 0;			// 処理のための変数、０：初期値　１：計算範囲外　２：回転角０

							CalWork.Initial();	// 計算用のデータ初期化
							CalWork.CXY = new CPointD(Cx, Cy);
							CalWork.RR = DX;// 半径のステップ
							if (CalWork.RR < Rmin)	CalWork.RR = Rmin;
							if (CalWork.RR > Rmax)	CalWork.RR = Rmax;
//	交点の探索
							if (r_ktn_enk(blkcnt, blkno) <0) {
								CalD.CalCancel=1;
								break;
							}
							if (CalKoten.Count >= 3/*交点数Ｃ*/)
							{
//	探索のための間隔の設定
								b = 0;	// CalTF 添え字（初期値）
								if (CalKoten.Count >= 3)
								{
									for (a = 0; a < CalKoten.Count - 1; a++)
									{
										// Consecutive points with equal x bound a vertical run
										// that gets no strips, but crossing any flag-2 line
										// (dcal_ktn returning 0) sets KtSw to 1; coincident points
										// are skipped.
										if (Math.Abs(CalKoten.XY[a].x - CalKoten.XY[a + 1].x) < 0.0000001)	// ３２　斜線を横切る時はチェックしない
										{
											if (Math.Abs(CalKoten.XY[a].y - CalKoten.XY[a + 1].y) < 0.0000001)	continue;// ３２対策
											for (tCnt = 0; tCnt < Line.GetCount(); tCnt++)
											{
												Lzoko = Line.GetZokusei(tCnt);
												if (Lzoko.GetFlag() < 0)			continue;				// [1] 無し
												if (Lzoko.GetFlag()  != 2)			continue;// L_FLAG_KOTEN 交点探索線
												SXY = Sokuten.GetZokusei(Lzoko.GetPnoSt()).GetPoint();	//交点探索線始点座標
												EXY = Sokuten.GetZokusei(Lzoko.GetPnoEd()).GetPoint();	//交点探索線終点座標
												if (GlobalObjects.dcal_ktn(CalKoten.XY[a].x, CalKoten.XY[a].y, CalKoten.XY[a + 1].x, CalKoten.XY[a + 1].y
													 , SXY.x, SXY.y, EXY.x, EXY.y
													 , out ss, out ss2) == 0)
												{
													KtSw = 1;
													break;
												}
											}
											continue;
										}
										// A span with no block, or in a block with water switch 1
										// or 4, closes the result so far: it is computed and
										// written as its own row, then KtSw and CalWork are reset.
										if (CalKoten .BlkNo [a] < 0)	// 無しの場
										{
											cal_ans_cv(KtSw, blkcnt, blkno);
											if (put_ans_cv (sw, CalD )<0) {
												CalD.CalCancel=1;
												break;
											}
											KtSw = 0;
											CalWork.Initial();
											continue;
										}
										Bzoko = Block.GetZokusei(CalKoten.BlkNo[a]);
										if (Bzoko.GetWaterSw()==1)	// 全体系
										{
											cal_ans_cv(KtSw, blkcnt, blkno);
											if (put_ans_cv (sw, CalD)<0) {
												CalD.CalCancel=1;
												break;
											}
											KtSw = 0;
											CalWork.Initial();
											continue;
										}
										if (Bzoko.GetWaterSw()==4)
										{
											cal_ans_cv(KtSw, blkcnt, blkno);
											if (put_ans_cv (sw, CalD)<0) {
												CalD.CalCancel=1;
												break;
											}
											KtSw = 0;
											CalWork.Initial();
											continue;
										}
										// Water switch 3 sets KtSw, so later spans of this circle
										// are not computed until the next flush resets it.
										if (Bzoko.GetWaterSw()==3)	// 全水用	// ２７配線修正で３を追加	// ３４追加
										{
											KtSw = 1;
											continue ;
										}
										if (KtSw == 0)// 回転角０、計算 ＶＣ交線なし
										{
											// CalTF is scanned in decreasing order: b skips
											// entries at or right of the span's start, and each
											// later entry inside the span cuts it into sub-spans
											// Sx1..Sx2.
											Sx1 = CalKoten.XY[a].x;
											while (CalTF[b]>CalKoten.XY[a].x-0.0000001) b++ ;

											while (true)
											{
												if (CalTF[b] > CalKoten.XY[a + 1].x)
												{
													Sx2 = CalTF[b];
													b++ ;
												}
												else
												{
													Sx2 = CalKoten.XY[a + 1].x;
												}
												// TFSw records that a sub-span ends on the end
												// coordinate's x.
												if (WEnk_Inf.CalS4F == 1) { //	[S4] 計算終点座標を通る円で計算する = "4_Teikou" 抵抗力二分法 に使われる
													if (Math.Abs(Sx1 - WEnk_Inf.CalTF.x) < 0.0000001 ||Math.Abs(Sx2 - WEnk_Inf.CalTF.x) < 0.0000001 ) {
														CalWork.TFSw = true;
													}
												}

//	臨時アタリ、臨時表値、フラグ
												aa = (Sx1 - Sx2) / 3.0;
												r_atusa(Sx1 - aa, DAtx, DEl,blkcnt, blkno);
												r_atusa(Sx2 + aa, UAtx, UEl,blkcnt, blkno);
												for (tCnt = 0; tCnt < Block.GetCount(); tCnt++)
												{
													if (DAtx[tCnt] > DEl[tCnt] + 0.0000001 && UAtx[tCnt] > UEl[tCnt] + 0.0000001)
													{
														aa = DAtx[tCnt] - UAtx[tCnt];
														DAtx[tCnt] = DAtx[tCnt] + aa;	UAtx[tCnt] = UAtx[tCnt] - aa;
														aa = DEl[tCnt] - UEl[tCnt] ;
														DEl[tCnt] = DEl[tCnt] + aa;	UEl[tCnt] = UEl[tCnt] - aa;
													}
												}
//	測線相当の数を算出する
												aa = Math.Ceiling((Sx1 - Sx2) / WEnk_Inf.Haba
															   - 0.00000001);
												// The sub-span is cut into the fewest equal strips
												// no wider than Haba; e.g. Sx1=10, Sx2=4.5, Haba=2
												// give 3 strips of 1.833.
												bb = (Sx1 - Sx2) / aa;

												XY.y = enk_XY(Sx1, CalWork.CXY.x, CalWork.CXY.y, CalWork.RR) ;
												XY.x = Sx1;
												// Strips run leftward from Sx1; XY and XY2 are the
												// circle points at each strip's edges, from enk_XY.
												while (XY.x > Sx2 + 0.0000001)
												{
													XY2.x = XY.x - bb;
													XY2.y = enk_XY(XY2.x, CalWork.CXY.x, CalWork.CXY.y, CalWork.RR);
													// A strip chord crossing a flag-2 line stops this
													// circle's computation through KtSw.
													for (tCnt = 0; tCnt < Line.GetCount(); tCnt++)
													{
														Lzoko = Line.GetZokusei(tCnt);
														if (Lzoko.GetFlag() < 0)		continue;				// [1] 無し
														if (Lzoko.GetFlag()  != 2)		continue;// L_FLAG_KOTEN 交点探索線
														SXY = Sokuten.GetZokusei(Lzoko.GetPnoSt()).GetPoint();	//交点探索線始点座標
														EXY = Sokuten.GetZokusei(Lzoko.GetPnoEd()).GetPoint();	//交点探索線終点座標
														if (GlobalObjects.dcal_ktn(XY.x, XY.y, XY2.x, XY2.y, SXY.x, SXY.y, EXY.x, EXY.y, out ss, out ss2) == 0)
														{
															KtSw = 1;
															break;
														}
													}
													if (KtSw != 0)	break;

													// With Yaita_Inf.CalFlag 1, a strip whose x range
													// contains Yaita_Inf.X and whose chord ends both lie
													// between YN and YT also sets KtSw.
													if (Yaita_Inf.CalFlag == 1 && XY.x + 0.0000001 > Yaita_Inf.X	&& XY2.x - 0.0000001 < Yaita_Inf.X
													 && Yaita_Inf.YT > Math.Max(XY.y, XY2.y) - 0.0000001 && Yaita_Inf.YN < Math.Min(XY.y, XY2.y) + 0.0000001)
													{
														KtSw = 1;
														break;
													}

													CGXY = new CPointD((XY.x + XY2.x) * 0.5, (XY.y + XY2.y) * 0.5);
													// CalBAtusa is reset for every block, but r_cut runs
													// only for blocks with a pen number whose x range
													// contains the strip center and whose top is above
													// it.
													for (tCnt = 0; tCnt < Block.GetCount(); tCnt++)
													{
														CalBAtusa[tCnt].Initial();
														Bzoko = Block.GetZokusei(tCnt);
														if (Bzoko.GetPenNo() < 0)			continue;	// [1] 無し
														if (Bzoko.GetXYMin().x + 0.0000001 > CGXY.x)	continue;	// [2] 右端が測線左側
														if (Bzoko.GetXYMax().x - 0.0000001 < CGXY.x)	continue;	// [3] 左端が測線右側
														if (Bzoko.GetXYMax().y - 0.0000001 < CGXY.y)	continue;	// [4] 上端が測点上側
														r_cut(tCnt, bb, CGXY.x, Sx1, Sx2, DAtx, DEl, UAtx, UEl, 0);
													}
													if (blk_check(CGXY.x) < 0) {
														CalD.CalCancel=1;
														break;
													}

													//計算値を得る	CVIAL:計算値 CVCC:コンなし計算値
													keisan_cv(CalKoten.BlkNo[a], XY, XY2, ZenSui);

													// SLXY keeps the rightmost strip start and ELXY the
													// leftmost strip end; SGXY and EGXY do the same only
													// in blocks whose water switch is neither 1 nor 2.
													if (CalWork.SLXY.x < XY.x)	CalWork.SLXY = XY;
													if (CalWork.ELXY.x > XY2.x)	CalWork.ELXY = XY2;

													Bzoko = Block.GetZokusei(CalKoten.BlkNo[a]);
													if (Bzoko.GetWaterSw() != 1 && Bzoko.GetWaterSw() != 2)	// 全体系、残留系以外
													{
														if (CalWork.SGXY.x < XY.x)	CalWork.SGXY = XY;
														if (CalWork.EGXY.x > XY2.x)	CalWork.EGXY = XY2;
													}
													XY.y = XY2.y;
													XY.x = XY.x - bb;
												}
												if (CalD.CalCancel == 1) break;
												if (KtSw != 0) break;
												// The sub-span loop ends on cancel, on KtSw, or when
												// Sx2 reached the span's end point; otherwise the
												// next split point starts a new sub-span.
												if (Math.Abs(Sx2 - CalKoten.XY[a+1].x) < 0.0000001)	break;/*交点ブロックの計算完了*/

												Sx1 = Sx2;
											}
											if	(CalD.CalCancel == 1) break;
										}
									}
//	処理中断
									Application.DoEvents ();
									if (CalD.CalCancel == 1) break ;
//	結果を出力
									cal_ans_cv(KtSw, blkcnt, blkno);
									if (put_ans_cv (sw, CalD)<0) {
										CalD.CalCancel=1;
										break;
									}
									KtSw = 0;
									CalWork.Initial();

								}
							}
						}
						if (CalD.CalCancel == 1) {
							break;
						}
					}
					if (CalD.CalCancel == 1) {
						break;
					}
				}
				sw.Close();
				// A pass also ends the search when CalMinF's FF stays above 999999, meaning no
				// usable minimum; only a cancel returns -1.
				if (CalD.CalCancel == 1 || CalMinF.GetFF() > 999999) {
						break;
				}
				bool CalFlag = false;
				// On the first pass with CalS1F 1, a minimum on a range edge widens that side by
				// one step and reruns pass 0; the upper x edge is compared with CalWork.CXY.x
				// rather than Cx2.
				if (WEnk_Inf.CalS1F == 1 && CalWork.DM == 0)
				{
					// 最小値が計算範囲の端にあれば範囲を広げる
					if (Cx2 - Cx1 > Rr1 - 0.00000001)
					{
						if (Math.Abs(CalMinF.GetCXY().x - Cx1) < 0.00000001)
						{
							Cx1 -= Rr1;
							CalFlag = true;
						}
						if (Math.Abs(CalMinF.GetCXY().x - CalWork.CXY.x) < 0.00000001)
						{
							Cx2 += Rr1;
							CalFlag = true;
						}
					}
					if (Cy2 - Cy1 > Rr2 - 0.00000001)
					{
						if (Math.Abs(CalMinF.GetCXY().y - Cy1) < 0.00000001)
						{
							Cy1 -= Rr2;
							CalFlag = true;
						}
						if (Math.Abs(CalMinF.GetCXY().y - Cy2) < 0.00000001)
						{
							Cy2 += Rr2;
							CalFlag = true;
						}
					}
				}
				if (!CalFlag)
				{
					// Otherwise each axis with a configured step and a current step above 0.0009
					// narrows to plus or minus one step around the minimum with half the step;
					// e.g. step 1 and minimum x 5 give 4..6 in steps of 0.5. When neither axis can
					// narrow, the search ends.
					if (WEnk_Inf.CalAreaXF[2] > 0.00001 && Rr1 > 0.0009)
					{
						Cx1 = CalMinF.GetCXY().x - Rr1;
						Cx2 = CalMinF.GetCXY().x + Rr1;
						Rr1 *= 0.5;
						CalFlag = true;
					}
					if (WEnk_Inf.CalAreaYF[2] > 0.00001 && Rr2 > 0.0009)
					{
						Cy1 = CalMinF.GetCXY().y - Rr2;
						Cy2 = CalMinF.GetCXY().y + Rr2;
						Rr2 *= 0.5;
						CalFlag = true;
					}
					if(!CalFlag) {
						break;
					}
					CalWork.DM++;
				}
			}

			UAtx = null;		UEl = null;
			DAtx = null;		DEl = null;
			CalTF= null;

			// The dialog may already be disposed, so it is closed only if not; the form is
			// re-enabled on every path.
			if (!CalD.IsDisposed) CalD.Close();
			this.Enabled = true;

			// set_answer runs for any uncancelled search, including one that stopped without a
			// usable minimum.
			if (CalD.CalCancel == 1) return -1;

			set_answer();

			return 0;
		}
	}
}
