/*
 * Writes the drawing's plot output to a StreamWriter: Sokuten pen-number labels, Line segments,
 * the ZanXY polyline, DigitalMap arcs, the CalMinF segment, answer values and a grid over
 * DigitalMap centres. Each method first checks its switches in WEnk_Inf and returns early when its
 * layer is off. It then drops items lying wholly outside the world window xxmin..xxmax,
 * yymin..yymax. Surviving points go through GlobalObjects.dcal_cvt with a zero angle and a scale
 * of 1000 / ZumenScale. Segments are passed through GlobalObjects.l_soto against the rectangle
 * (10,10)-(ZumenWidth+10, ZumenHight+10) before p_dline writes them, and each method passes its
 * own fixed psw value to the output routines.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WENKSI
{
	partial class MainFrm
	{
		/// <summary>
		/// Labels each Sokuten entry with its pen number, using psw 3. Entries with a negative pen
		/// number or a zero line count are skipped, and only points inside the world window are
		/// written through vkanji.
		/// </summary>
		private void PltPoint(System.IO.StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			int k = 0;
			int psw = 0;
			int penno = 0;
			double mojisiz = 0;
            CSokutenZokusei sokutenzokusei;
            CPointD pp1;

			double da = 0;

			psw = 3;
			
			da = 0;
			
			// Text height comes from MojiSize[7]; a size below 0.1 means no labels are drawn at
			// all, and this is checked before the DispFlag[2] switch.
			mojisiz = WEnk_Inf.MojiSize[7];
			if (mojisiz < 0.1) {
				return;
			}
			
			if (WEnk_Inf.DispFlag[2] == 0) {
				return;
			}
			
			ChkLPInfo(13);
			for (k = 0; k < Sokuten.GetCount(); k++) {
				
				sokutenzokusei = Sokuten.GetZokusei(k);
				penno = sokutenzokusei.GetPenNo();
				if (penno >= 0) {
					if (sokutenzokusei.GetLineCnt() == 0) {
					} else {
						pp1 = sokutenzokusei.GetPoint();
						if ((pp1.x >= xxmin) && (pp1.x <= xxmax) && (pp1.y >= yymin) && (pp1.y <= yymax)) {
							
                            double ax, bx;
                            
                            // da is 0, so the rotation arguments are cos 0 = 1 and sin 0 = 0. The
                            // scale 1000 / ZumenScale turns world units into drawing units, e.g.
                            // ZumenScale 500 gives a factor of 2.
                            GlobalObjects.dcal_cvt(pp1.x, pp1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax, out bx);
                            
                            string scJitem1 = penno.ToString();
                            
							// The label is shifted left by a quarter of the text size per
							// character: pen number 12 with mojisiz 4 gives "12", moved left by 2
							// * 4 / 4 = 2.
							vkanji(file, ax - scJitem1.Length * mojisiz / 4, bx + mojisiz / 5, mojisiz, mojisiz, 0, scJitem1, 0, psw);
						}
					}
				}
			}
		}
		/// <summary>
		/// Draws Line entries whose flag is 1 or 7 as segments between their start and end Sokuten
		/// points, with psw 4. Negative flags and other values are skipped.
		/// </summary>
		private void PltLine(System.IO.StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			short ret = 0;
			int psw = 0;
			double da = 0;
            CLineZokusei linezokusei;
            CSokutenZokusei sokutenzokusei1;
            CSokutenZokusei sokutenzokusei2;
            CPointD pp1;
            CPointD pp2;
			
			int lineno = 0;
			int sokutenno = 0;
			int penno = 0;
			int srt = 0;
			int end = 0;
			
			psw = 4;
			
			da = 0;

            for (lineno = 0; lineno < Line.GetCount(); lineno++)
            {

                linezokusei = Line.GetZokusei(lineno);

                ret = linezokusei.GetFlag();
                if (ret >= 0)
                {
                    if ((ret == 1) || (ret == 7))
                    {
                        // && binds tighter than ||, so flag 7 always passes, while flag 1 also
                        // needs DispFlag[3] set and a draw switch other than -1.
                        if ((ret != 1) || (WEnk_Inf.DispFlag[3] != 0) && (linezokusei.GetDrawSw() != -1))
                        {
                            srt = linezokusei.GetPnoSt();
                            end = linezokusei.GetPnoEd();
                            sokutenzokusei1 = Sokuten.GetZokusei(srt);
                            sokutenzokusei2 = Sokuten.GetZokusei(end);
                            penno = sokutenzokusei1.GetPenNo();
                            // sokutenno holds the pen number of the end point here, not a point
                            // index. Both ends must have a non-negative pen number.
                            sokutenno = sokutenzokusei2.GetPenNo();
                            if ((penno >= 0) && (sokutenno >= 0))
                            {
                                pp1 = sokutenzokusei1.GetPoint();
                                pp2 = sokutenzokusei2.GetPoint();
                                // These four tests reject the segment only when both ends lie
                                // beyond the same edge of the world window. A segment crossing the
                                // window with both ends outside still goes on to clipping.
                                if (!((pp1.x < xxmin) && (pp2.x < xxmin)))
                                {
                                    if (!((pp1.x > xxmax) && (pp2.x > xxmax)))
                                    {
                                        if (!((pp1.y < yymin) && (pp2.y < yymin)))
                                        {
                                            if (!((pp1.y > yymax) && (pp2.y > yymax)))
                                            {

                                                double ax1, by1, ax2, by2;
                                                
                                                GlobalObjects.dcal_cvt(pp1.x, pp1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax1, out by1);
                                                GlobalObjects.dcal_cvt(pp2.x, pp2.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax2, out by2);

                                                // l_soto takes the endpoints by ref, so p_dline gets
                                                // whatever values it leaves in them; a negative
                                                // result skips the segment.
                                                if (GlobalObjects.l_soto(ref ax1, ref by1, ref ax2, ref by2, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) >= 0)
                                                {
                                                    p_dline(file, ax1, by1, ax2, by2, psw);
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
		}
		/// <summary>
		/// Draws the ZanXY polyline of ZanCnt points with psw 15, one segment per consecutive pair.
		/// </summary>
		private void PltZan(System.IO.StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			int i0 = 0;
			int psw = 0;
			double da = 0;
			double zanwari = 0;
            CPointD pp1;
            CPointD pp2;
      
			psw = 15;
			
			da = 0;
			
			// The y values are multiplied by zanwari, and x is never scaled. zanwari is
			// PAnzenVal[6] only when both PAnzenSw and DispMode are non-zero, and 1 otherwise.
			// Example: y 20 with PAnzenVal[6] 1.5 is drawn at 30.
			zanwari = 1;
			if (WEnk_Inf.PAnzenSw != 0) {
				if (WEnk_Inf.DispMode != 0) {
					zanwari = WEnk_Inf.PAnzenVal[6];
				}
			}
			
			if (WEnk_Inf.DispFlag[17] == 0) {
				return;
			}
			
			// Fewer than two points give no segment, so the method returns.
			if (WEnk_Inf.ZanCnt < 2) {
				return;
			}
			
			// pp2 holds the previous vertex and pp1 the current one. Every branch below moves pp2
			// forward, so a rejected or clipped-away segment does not break the chain.
			pp2 = new CPointD(WEnk_Inf.ZanXY[0].x, WEnk_Inf.ZanXY[0].y * zanwari);
			for (i0 = 1; i0 < WEnk_Inf.ZanCnt; i0++) {
				
				pp1 = new CPointD(WEnk_Inf.ZanXY[i0].x, WEnk_Inf.ZanXY[i0].y * zanwari);
				if ((pp2.x < xxmin) && (pp1.x < xxmin)) {
					pp2 = pp1;
				} else if ((pp2.x > xxmax) && (pp1.x > xxmax)) {
					pp2 = pp1;
				} else if ((pp2.y < yymin) && (pp1.y < yymin)) {
					pp2 = pp1;
				} else if ((pp2.y > yymax) && (pp1.y > yymax)) {
					pp2 = pp1;
				} else {
					
                    double ax2, by2, ax1, by1;
                    
                    GlobalObjects.dcal_cvt(pp2.x, pp2.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax2, out by2);
                    GlobalObjects.dcal_cvt(pp1.x, pp1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax1, out by1);

                    // l_soto may change ax2..by1 in place, which is why the next pair restarts
                    // from pp1 in world coordinates rather than from these values.
                    if (GlobalObjects.l_soto(ref ax2, ref by2, ref ax1, ref by1, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) < 0)
                    {
                        pp2 = pp1;
                    }
                    else
                    {
                        p_dline(file, ax2, by2, ax1, by1, psw);
                        pp2 = pp1;
                    }
                }
			}
		}
		/// <summary>
		/// For each selected DigitalMap value, draws two lines from its centre CXY to its start and
		/// end points plus an arc through p_gcir. The value matching CalMinF uses psw 6, and other
		/// values with a draw switch set use psw 5.
		/// </summary>
		private void PltCalEnk(System.IO.StreamWriter file)
		{
			const double eps = 1e-05;
			int j = 0;
			int psw1 = 6;
			int psw2 = 5;
			double r1 = 0;

			int penno = 0;
			
			int np = 0;
			
			int kk = 0;
			
			int[] tsokutenno = null;
			int[] tlineno = null;
			
			int[] he_en = null;
			int[,] ptsokutenno = null;
            
            CBlockZokusei blockzokusei;
            CCalValue calvalue;
            CPointD ppp1;
            CPointD ppp;
            CPointD ppp2;
            CPointD ax;
            CPointD bx;
            CPointD cx;
			
			int w = 0;
			CPointD ww;
			
			int ws = 0;
			
			double z = 0;
			int i = 0;
			
			double da = 0;
			
			int psw = 0;
			
			// Nothing is drawn when CalSw is 0, DispFlag[10] is 0 or CalFlag is 5; PltCalLine
			// handles the CalFlag 5 case instead.
			if (WEnk_Inf.CalSw == 0) {
				return;
			}
			
			if (WEnk_Inf.DispFlag[10] == 0) {
				return;
			}
			
			if (WEnk_Inf.CalFlag == 5) {
				return;
			}
			
			tsokutenno = new int[(Sokuten.GetCount() + 1)];
			tlineno = new int[Line.GetCount()];
			
			he_en = new int[Block.GetCount()];
			// ptsokutenno gives each block a row as long as tsokutenno, one slot more than there
			// are Sokuten entries. Its size therefore grows with the product of both counts.
			ptsokutenno = new int[Block.GetCount(), (Sokuten.GetCount() + 1)];
			
			ChkLPInfo(1);
			
			//ブロック毎に円強化のクリップ用シーケンスを用意
			
			// --- 円強化のクリップ用コードテーブルを作成 ---
			
			for (j = 0; j < Block.GetCount(); j++) {
				he_en[j] = 0;
			}
			
			// Only blocks with a non-negative pen number and water switch 0 or 4 get a sequence.
			// np is get_BlkArea's result plus one. When np exceeds 1, the first np entries of
			// tsokutenno are copied into the block's row and he_en[j] = np; otherwise he_en[j]
			// stays 0.
			for (j = 0; j < Block.GetCount(); j++) {
				
				blockzokusei = Block.GetZokusei(j);
				
				penno = blockzokusei.GetPenNo();
				if (penno >= 0) {
					ws = blockzokusei.GetWaterSw();
					if ((ws == 0) || (ws == 4)) {
						np = get_BlkArea(tsokutenno, tlineno, blockzokusei.GetPoint().x, blockzokusei.GetPoint().y) + 1;
						if (np <= 1) {
							he_en[j] = 0;
						} else {
							he_en[j] = np;
							for (i = 0; i < np; i++) {
								ptsokutenno[j, i] = tsokutenno[i];
							}
						}
					}
				}
			}
			
			// Once the table is built, only he_en and ptsokutenno are used below.
			tlineno = null;
            tsokutenno = null;
			
			for (j = 0; j < DigitalMap.GetCount(); j++) {
				
                calvalue = DigitalMap.GetValue(j);
				
				psw = -1;
				// A value whose centre equals CalMinF's centre within eps on both axes is drawn
				// with psw1 even if its own draw switch is off. Other values need a non-zero
				// GetDrawCSw; otherwise psw stays -1 and the value is skipped.
				if ((Math.Abs(calvalue.GetCXY().x - CalMinF.GetCXY().x) < eps) && (Math.Abs(calvalue.GetCXY().y - CalMinF.GetCXY().y) < eps)) {
					psw = psw1;
				} else if (calvalue.GetDrawCSw() != 0) {
					// 表示する時（*必ず表示指示スイッチを入れる*）
					psw = psw2;
				}
				if (psw >= 0) {
					
					
					//----- 25.9.11 -----
					
					ax = calvalue.GetSGXY();
					bx = calvalue.GetEGXY();
					
					for (kk = 0; kk < Block.GetCount(); kk++) {
						
						blockzokusei = Block.GetZokusei(kk);
						
						// Only blocks with at least four sequence entries take part, that is, at
						// least three boundary segments.
						if (he_en[kk] >= 4) {
							
							// This is a rough x overlap test. The block's lower x bound plus eps
							// must lie at or below one end, and its upper bound minus eps at or
							// above one end, not necessarily the same one.
							if ((blockzokusei.GetXYMin().x + eps <= ax.x) || (blockzokusei.GetXYMin().x + eps <= bx.x)) {
								if ((blockzokusei.GetXYMax().x - eps >= ax.x) || (blockzokusei.GetXYMax().x - eps >= bx.x)) {
									
									for (w = 0; w < 2; w++) {
										if (w == 0) {
											ww = ax;
										} else {
											ww = bx;
										}
										
										// For each boundary segment whose x span, widened by eps,
										// contains ww.x, z is the segment's y at ww.x. ww.y is
										// raised to z if lower, so the point ends on or above the
										// highest such segment. Example: segment (0,0)-(10,5) with
										// ww.x 4 gives z = 0 + 5 * 4 / 10 = 2, lifting ww.y 1 to
										// 2.
										for (i = 0; i < he_en[kk] - 1; i++) {
										
											ppp1 = Sokuten.GetZokusei(ptsokutenno[kk, i]).GetPoint();
											ppp2 = Sokuten.GetZokusei(ptsokutenno[kk, i + 1]).GetPoint();
											
											if ((ppp1.x + eps >= ww.x) || (ppp2.x + eps >= ww.x)) {
												if ((ppp1.x - eps <= ww.x) || (ppp2.x - eps <= ww.x)) {
													// A segment whose x difference is under eps has no
													// single y at ww.x, so its higher end is used and no
													// division by zero occurs.
													if (Math.Abs(ppp1.x - ppp2.x) < eps) {
														z = Math.Max(ppp1.y, ppp2.y);
													} else {
														z = ppp1.y + (ppp2.y - ppp1.y) * (ww.x - ppp1.x) / (ppp2.x - ppp1.x);
													}
													if (ww.y < z) {
														ww.y = z;
													}
												}
											}
										}
                                        // The raised y is written back to ax or bx, and the lines
                                        // below are drawn to these points.
                                        if (w == 0)
                                        {
                                            ax.y = ww.y;
                                        }
                                        else
                                        {
                                            bx.y = ww.y;
                                        }
                                    }
                                }
                            }
                        }
                    }
					
					//----- 25.9.11 -----
					
					
					double ax1, by1;
					
					// ax1, by1 is the centre in drawing coordinates, shared by both lines and the
					// arc.
					GlobalObjects.dcal_cvt(calvalue.GetCXY().x, calvalue.GetCXY().y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax1, out by1);
					
					double zzx = 0, zzy = 0;
					double bx1 = 0, bx2 = 0, bxt1 = 0, bxt2 = 0;
					
					//***********な、直線表示 16.7.4
					for (kk = 0; kk < 2; kk++) {
						if (kk == 0) {
							ppp = ax;
						} else {
							ppp = bx;
						}
						
						GlobalObjects.dcal_cvt(ppp.x, ppp.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out zzx, out zzy);
						
                        // Copies are clipped so that ax1, by1 and zzx, zzy keep their unclipped
                        // values for the steps that follow.
                        double sax1 = ax1, say1 = by1, sax2 = zzx, say2 = zzy;
                        
						if (GlobalObjects.l_soto(ref sax1, ref say1, ref sax2, ref say2, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) >= 0)
						{
							p_dline(file, sax1, say1, sax2, say2, psw);
						}
						if (kk == 0)
						{
							// cx is read again from GetSGXY or GetEGXY. A joining segment from the
							// drawn end to it is added only when the two drawing-y values differ
							// by more than 0.1.
							cx = calvalue.GetSGXY();
						}
						else
						{
							cx = calvalue.GetEGXY();
						}
						
						GlobalObjects.dcal_cvt(cx.x, cx.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out bx1, out bx2);
						
						if (Math.Abs(zzy - bx2) > 0.1) {
                            sax1 = zzx;
                            say1 = zzy;
                            sax2 = bx1;
                            say2 = bx2;
                            
							if (GlobalObjects.l_soto(ref sax1, ref say1, ref sax2, ref say2, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) >= 0)
							{
								p_dline(file, sax1, say1, sax2, say2, psw);
							}
						}
						
						// bxt1, bxt2 keep the converted start point. After the loop, bx1, bx2
						// still hold the converted end point, and both go to p_gcir together with
						// the centre.
						if (kk == 0) {
							bxt1 = bx1;
							bxt2 = bx2;
						}
					}
					
					
					// r1 is GetRR in drawing units, e.g. RR 5 at ZumenScale 500 gives 5 * 1000 /
					// 500 = 10.
					r1 = (calvalue.GetRR() * 1000) / WEnk_Inf.ZumenScale;
					// For non-negative r1, these tests pass the arc on when the x range ax1 -
					// r1..ax1 + r1 and the y range by1 - r1..by1 overlap the frame 10..ZumenWidth
					// + 10 by 10..ZumenHight + 10.
					if ((ax1 - r1 >= 10) || (ax1 + r1 >= 10)) {
						if ((by1 >= 10) || (by1 - r1 >= 10)) {
							if ((ax1 - r1 <= WEnk_Inf.ZumenWidth + 10) || (ax1 + r1 <= WEnk_Inf.ZumenWidth + 10)) {
								if ((by1 <= WEnk_Inf.ZumenHight + 10) || (by1 - r1 <= WEnk_Inf.ZumenHight + 10)) {
									p_gcir(file, bxt1, bxt2, ax1, by1, bx1, bx2, -1, psw);
								}
							}
						}
					}
					
				}
				
			}
			
			he_en = null;
			ptsokutenno = null;
		}
		/// <summary>
		/// Draws the CalMinF start-to-end segment with psw 6, but only when CalFlag is 5, the case
		/// PltCalEnk skips. CalSw and DispFlag[10] must be set, as there.
		/// </summary>
		private void PltCalLine(System.IO.StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			int psw = 0;
			double da = 0;
			
			da = 0;
			
			psw = 6;
			
			if (WEnk_Inf.CalSw == 0) {
				return;
			}
			
			if (WEnk_Inf.DispFlag[10] == 0) {
				return;
			}
			
			if (WEnk_Inf.CalFlag != 5) {
				return;
			}

            CPointD pp1 = CalMinF.GetSGXY();
            CPointD pp2 = CalMinF.GetEGXY();

            // Returns when both ends lie beyond the same window edge; other partly outside cases
            // are left to l_soto.
            if ((pp1.x < xxmin) && (pp2.x < xxmin)) {
				return;
			}
			if ((pp1.x > xxmax) && (pp2.x > xxmax)) {
				return;
			}
			if ((pp1.y < yymin) && (pp2.y < yymin)) {
				return;
			}
			if ((pp1.y > yymax) && (pp2.y > yymax)) {
				return;
			}
			
			// 表示座標に変換
			
			double ax1, by1;
			
			GlobalObjects.dcal_cvt(pp1.x, pp1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax1, out by1);
			double ax2, by2;
			GlobalObjects.dcal_cvt(pp2.x, pp2.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out ax2, out by2);

			// 領域外（クリップ外）は描かない
			if (GlobalObjects.l_soto(ref ax1, ref by1, ref ax2 , ref by2, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) >= 0)
			{
				p_dline(file, ax1, by1, ax2, by2, psw);
			}
		}
		/// <summary>
		/// When CalMSw is 1, writes DigitalMap results with psw 8. If MojiSize[14] is positive, a
		/// p_aploff mark goes at each centre; then the GetFF value is written as text at each
		/// DrawFXY.
		/// </summary>
		private void PltAnswer(System.IO.StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			int k = 0;
			int psw = 0;
			double da = 0;
			double mojisiz = 0;
            CPointD pp1;
            CCalValue calvalue;
			
			double ff = 0;

			da = 0;
			psw = 8;
			
			mojisiz = WEnk_Inf.MojiSize[3];
			
			if (WEnk_Inf.CalSw == 0) {
				return;
			}
			
			if (WEnk_Inf.DispFlag[9] == 0) {
				return;
			}
			
			if (WEnk_Inf.CalFlag == 5) {
				return;
			}
			
			// Only CalMSw 1 draws anything; with any other value the method ends without output.
			if (WEnk_Inf.CalMSw == 1) {
				if (WEnk_Inf.MojiSize[14] > 0) {
					for (k = 0; k < DigitalMap.GetCount(); k++) {
						
						calvalue = DigitalMap.GetValue(k);
						pp1 = calvalue.GetCXY();
						
						if ((pp1.x >= xxmin) && (pp1.x <= xxmax) && (pp1.y >= yymin) && (pp1.y <= yymax)) {
							
                            double pick1x, pick1y;
                            
                            GlobalObjects.dcal_cvt(pp1.x, pp1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out pick1x, out pick1y);

							p_aploff(file, pick1x, pick1y, 0.5, 11, psw);
						}
					}
				}
				
				// The size check comes after the marks, so a text size below 0.1 suppresses only
				// the values, not the marks.
				if (mojisiz < 0.1) {
					return;
				}
				
				for (k = 0; k < DigitalMap.GetCount(); k++) {
                    
                    calvalue = DigitalMap.GetValue(k);
					// Values with a negative GetDrawFSw are skipped.
					if (calvalue.GetDrawFSw() >= 0) {
						pp1 = calvalue.GetDrawFXY();
						if ((pp1.x >= xxmin) && (pp1.x <= xxmax) && (pp1.y >= yymin) && (pp1.y <= yymax)) {
							
                            double pick1x, pick1y;
                            
                            GlobalObjects.dcal_cvt(pp1.x, pp1.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out pick1x, out pick1y);
							
							string s;
							
							ff = calvalue.GetFF();
							
							// The number is right-aligned in six characters with DrawKeta[0]
							// decimals, applied to e_marume's result. Example: DrawKeta[0] 2 and a
							// result of 3.14159 give "  3.14".
							s = string.Format("{0, 6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(ff, 0));
							
							// The text starts 1.5 text heights left of the point and is offset by
							// mojisiz / 5 in y.
							vkanji(file, pick1x - mojisiz * 1.5, pick1y + mojisiz / 5, mojisiz, mojisiz, 0, s, 0, psw);
						}
					}
				}
			}
		}
		/// <summary>
		/// Draws a grid with psw 8 over each DM group's bounding box of DigitalMap centres. It
		/// requires CalSw set, MojiSize[14] negative and CalMSw 1. PltAnswer's marks need
		/// MojiSize[14] positive, so a zero gives neither.
		/// </summary>
		private void PltCalRect(System.IO.StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			const double eps = 1e-05;
			int k = 0;
			int psw = 0;
            CCalValue calvalue;
      
			int dm = 0;
            CPointD ppmin = new CPointD();
            CPointD ppmax = new CPointD();
			double pick1x = 0, pick1y = 0;
			
			double xmini = 0, ymini = 0;
			double xmaxi = 0, ymaxi = 0;
			
			double dxk = 0, dyk = 0;
			
			double da = 0;
			
			psw = 8;
			
			if (WEnk_Inf.DispFlag[9] == 0) {
				return;
			}
			
			if (WEnk_Inf.CalFlag == 5) {
				return;
			}
			
			if (WEnk_Inf.CalSw != 0) {
				
				if (WEnk_Inf.MojiSize[14] < 0) {
					
					if (WEnk_Inf.CalMSw != 1) {
						
						return;
						
					} else {
						
						// Grid spacing starts at CalAreaXF[2] and CalAreaYF[2]; a spacing below
						// eps falls back to 1.
						dxk = WEnk_Inf.CalAreaXF[2];
						if (dxk < eps) {
							dxk = 1;
						}
						
						dyk = WEnk_Inf.CalAreaYF[2];
						if (dyk < eps) {
							dyk = 1;
						}
						
						// Groups are taken in order dm = 0 .. MAX_ENKSW - 1 and match values whose
						// GetDM() is dm + 1, so DM numbers start at 1.
						for (dm = 0; dm < GlobalObjects.MAX_ENKSW; dm++) {
							
							// The ±999999.9 starting values make an empty group end with min above
							// max, which the next test skips.
							ppmin.x = 999999.9;
							ppmin.y = 999999.9;
							ppmax.x = -999999.9;
							ppmax.y = -999999.9;
                            for (k = 0; k < DigitalMap.GetCount(); k++)
                            {
                                CPointD zxy;
                                calvalue = DigitalMap.GetValue(k);
                                if (calvalue.GetDM() - 1 == dm)
                                {
                                    zxy = calvalue.GetCXY();
                                    ppmin.x = Math.Min(ppmin.x, zxy.x);
                                    ppmax.x = Math.Max(ppmax.x, zxy.x);
                                    ppmin.y = Math.Min(ppmin.y, zxy.y);
                                    ppmax.y = Math.Max(ppmax.y, zxy.y);
                                }
                            }
							
							// A group is skipped when its box has no extent on both axes, e.g. it
							// is empty or holds a single centre. A box flat in only one axis is
							// still processed.
							if ((ppmin.x > ppmax.x - eps) && (ppmin.y > ppmax.y - eps)) {
								
							} else {
								if ((ppmin.x < xxmin) && (ppmax.x < xxmin)) {
								} else {
									if ((ppmin.x > xxmax) && (ppmax.x > xxmax)) {
									} else {
										if ((ppmin.y < yymin) && (ppmax.y < yymin)) {
										} else {
											if ((ppmin.y > yymax) && (ppmax.y > yymax)) {
											} else {
												
												GlobalObjects.dcal_cvt(ppmin.x, ppmin.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out xmini, out ymini);
												GlobalObjects.dcal_cvt(ppmax.x, ppmax.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out xmaxi, out ymaxi);
												
												// Vertical lines run from ppmin.x to ppmax.x
												// inclusive (1e-08 tolerance) every dxk: ppmin.x 0,
												// ppmax.x 20 and dxk 10 give lines at 0, 10 and 20.
												// Only pick1x of the conversion is used; each line
												// spans ymini to ymaxi. A line is skipped when
												// pick1x falls outside the frame or the height is
												// 0.1 or less.
												for (double zzx = ppmin.x; zzx < ppmax.x + 1e-08; zzx += dxk)
                                                {
                                                    
                                                    double zzy = WEnk_Inf.CalAreaYF[0];
                                                    GlobalObjects.dcal_cvt(zzx, zzy, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out pick1x, out pick1y);
													if (pick1x >= 10) {
														if (pick1x <= WEnk_Inf.ZumenWidth + 10) {
															if (Math.Abs(ymini - ymaxi) > 0.1) {
																
                                                                double ax1, ay1, ax2, ay2;
                                                                
																ax1 = pick1x;
																ay1 = ymini;
																ax2 = pick1x;
																ay2 = ymaxi;
																if (GlobalObjects.l_soto(ref ax1, ref ay1, ref ax2, ref ay2, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) >= 0)
                                                                {
                                                                    p_dline(file, ax1, ay1, ax2, ay2, psw);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                
                                                // Horizontal lines mirror the vertical ones, using
                                                // only pick1y and spanning xmini to xmaxi.
                                                for (double zzy = ppmin.y; zzy < ppmax.y + 1e-08; zzy += dyk)
                                                {
                                                    
                                                    double zzx = WEnk_Inf.CalAreaXF[0];
                                                    GlobalObjects.dcal_cvt(zzx, zzy, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(da), Math.Sin(da), (1000) / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10, WEnk_Inf.ZumenHight * 0.5 + 10, out pick1x, out pick1y);
													if (pick1y >= 10) {
														if (pick1y <= WEnk_Inf.ZumenHight + 10) {
															if (Math.Abs(xmini - xmaxi) > 0.1) {

                                                                double ax1, ay1, ax2, ay2;

                                                                ax1 = xmini;
																ay1 = pick1y;
																ax2 = xmaxi;
																ay2 = pick1y;
																if (GlobalObjects.l_soto(ref ax1, ref ay1, ref ax2, ref ay2, new CPointD(0 + 10, 0 + 10), new CPointD(WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10)) >= 0)
																{
																	p_dline(file, ax1, ay1, ax2, ay2, psw);
																}
															}
														}
													}
												}
                                                
                                                // The spacing halves after each drawn group: 10,
                                                // then 5, then 2.5. Skipped groups do not halve it.
                                                // The fallback of 1, taken when the setting is below
                                                // eps, is never halved.
                                                if ((WEnk_Inf.CalAreaXF[2] > 0.001) && (dxk > 0.001)) {
                                                    dxk /= 2;
                                                }
                                                if ((WEnk_Inf.CalAreaYF[2] > 0.001) && (dyk > 0.001)) {
                                                    dyk /= 2;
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
		}
	}
}
