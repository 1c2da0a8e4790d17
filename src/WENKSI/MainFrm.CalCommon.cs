/*
 * Processes one trial slip surface after its safety factor has been computed. It finds where a
 * slip circle or straight slip line cuts the model's boundary lines, assigns the block lying over
 * each cut segment, and measures each block's vertical extent at a given x. It also checks how
 * blocks stack, and records results to a CSV stream, two digital maps, the on-screen dialog and
 * the running minimum. The methods share form state: CalWork holds the current trial, CalKoten its
 * cut points, CalBAtusa per-block slices, CalMinF the best trial so far, and WEnk_Inf the
 * settings. r_cut consumes the ydx/ydn arrays that r_atusa fills, and blk_check reads the
 * CalBAtusa entries that r_cut writes.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : Form
	{
		private int put_ans_bp(StreamWriter file1, CalDlg dlg, int customsw, int KSCnt)
		{
			bool skip = false;
			// An FF above 999999.0 is never written out. When DM is 0 and FF is not the 999999.9
			// value, the trial still goes to DgtalMap_B with centre and TFSw only.
			if (this.CalWork.FF > 999999.0)
			{
				if (this.CalWork.DM == 0 && Math.Abs(this.CalWork.FF - 999999.9) > 0.01)
				{
					CCalValue cCalValue = new CCalValue();
					cCalValue.SetDM(Convert.ToInt16(this.CalWork.DM + 1));
					cCalValue.SetFF(this.CalWork.FF);
					cCalValue.SetCXY(this.CalWork.CXY);
					cCalValue.SetTFSw(this.CalWork.TFSw);
					if (this.DgtalMap_B.AddValue(cCalValue) < 0)
					{
						return -1;
					}
				}
				skip = true;
			}
			// Trials outside [CalFMin, CalFMax], widened by 1E-08 on each side, are also skipped.
			if (this.CalWork.FF > this.WEnk_Inf.CalFMax + 1E-08)
			{
				skip = true;
			}
			if (this.CalWork.FF < this.WEnk_Inf.CalFMin - 1E-08)
			{
				skip = true;
			}
			if (skip)
			{
				// For a skipped trial the dialog shows centre and radius with dashes in place of
				// F, and nothing is written to file1 or DigitalMap.
				dlg.label4.Text = string.Format("すべり円  (X,Y)={0,7:F3},{1,7:F3} R={2,7:F3} F=-------    ", this.CalWork.CXY.x, this.CalWork.CXY.y, this.CalWork.RR);
				dlg.Refresh();
				return 0;
			}
			// SR and ER are converted from radians to degrees in place, so CalWork holds degrees
			// after this call.
			this.CalWork.SR *= 180.0 / Math.PI;
			this.CalWork.ER *= 180.0 / Math.PI;
			// These four writes form one CSV line of 27 fields, ending with FF.
			file1.Write("{0},{1},{2},{3},{4},{5},{6},", new object[]
			{
				this.CalWork.CXY.x,
				this.CalWork.CXY.y,
				this.CalWork.RR,
				this.CalWork.SLXY.x,
				this.CalWork.SLXY.y,
				this.CalWork.ELXY.x,
				this.CalWork.ELXY.y
			});
			file1.Write("{0},{1},{2},{3},{4},{5},", new object[]
			{
				this.CalWork.SR,
				this.CalWork.ER,
				this.CalWork.SGXY.x,
				this.CalWork.SGXY.y,
				this.CalWork.EGXY.x,
				this.CalWork.EGXY.y
			});
			file1.Write("{0},{1},{2},{3},{4},", new object[]
			{
				this.CalWork.MRFJ,
				this.CalWork.MRFW,
				this.CalWork.MRFA,
				this.CalWork.MRC,
				this.CalWork.MRA
			});
			file1.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8}", new object[]
			{
				this.CalWork.MDWJ,
				this.CalWork.MDWW,
				this.CalWork.MDWR,
				this.CalWork.MDWL,
				this.CalWork.MDWA,
				this.CalWork.MDH,
				this.CalWork.MDK,
				this.CalWork.MDA,
				this.CalWork.FF
			});
			// Every trial that reaches this point is added to DigitalMap, with DM stored plus one
			// and the centre also used as the draw point.
			CCalValue cCalValue2 = new CCalValue();
			cCalValue2.SetDM(Convert.ToInt16(this.CalWork.DM + 1));
			cCalValue2.SetFF(this.CalWork.FF);
			cCalValue2.SetRR(this.CalWork.RR);
			cCalValue2.SetCXY(this.CalWork.CXY);
			cCalValue2.SetSGXY(this.CalWork.SGXY);
			cCalValue2.SetEGXY(this.CalWork.EGXY);
			cCalValue2.SetDrawFXY(this.CalWork.CXY);
			cCalValue2.SetTFSw(this.CalWork.TFSw);
			if (this.DigitalMap.AddValue(cCalValue2) < 0)
			{
				return -1;
			}
			dlg.label4.Text = string.Format("すべり円  (X,Y)={0,7:F3},{1,7:F3} R={2,7:F3} F={3,7:F3}    ", new object[]
			{
				this.CalWork.CXY.x,
				this.CalWork.CXY.y,
				this.CalWork.RR,
				this.CalWork.FF
			});
			// A trial becomes the new minimum if it has TFSw set and the current minimum does not,
			// or if both TFSw match and its FF is lower by more than 1E-08. A trial without TFSw
			// never replaces a minimum that has it.
			if ((!this.CalMinF.GetTFSw() && this.CalWork.TFSw) || (this.CalMinF.GetTFSw() == this.CalWork.TFSw && this.CalMinF.GetFF() - 1E-08 > this.CalWork.FF))
			{
				this.CalMinF.SetFF(this.CalWork.FF);
				this.CalMinF.SetRR(this.CalWork.RR);
				this.CalMinF.SetCXY(this.CalWork.CXY);
				this.CalMinF.SetSGXY(this.CalWork.SGXY);
				this.CalMinF.SetEGXY(this.CalWork.EGXY);
				this.CalMinF.SetMDA(this.CalWork.MDA);
				this.CalMinF.SetMRA(this.CalWork.MRA);
				this.CalMinF.SetDistMin(this.CalWork.DistMin);
				for (int i = 0; i < 3; i++)
				{
					this.CalMinF.SetConSui(i, this.CalWork.ConSui[i]);
				}
				this.CalMinF.SetTFSw(this.CalWork.TFSw);
				dlg.label5.Text = string.Format("最小安全率(耐力作用比)　Ｆｍｉｎ={0,8:F3}    ", this.CalWork.FF);
				dlg.label6.Text = string.Format("　　　　　　　Ｘ，Ｙ={0,8:F3},{1,8:F3}    ", this.CalWork.CXY.x, this.CalWork.CXY.y);
				dlg.label7.Text = string.Format("　　　　　　　　　Ｒ={0,8:F3}    ", this.CalWork.RR);
				// The slice check CSVs are only rewritten when a new minimum is found, so they
				// describe the latest minimum trial.
				if (customsw != 0)
				{
					double gamma = 1.0;
					string path = GlobalObjects.gSysPath;
					// Appends a backslash so the file names join onto gSysPath correctly.
					if (!path.EndsWith("\\"))
					{
						path += "\\";
					}
					try
					{
						using (StreamWriter streamWriter = new StreamWriter(path + "SLICE_CHK1.CSV", false, Encoding.GetEncoding("Shift_JIS")))
						{
							streamWriter.WriteLine("スライス毎のパラメータリスト");
							streamWriter.WriteLine("円弧中心X(m),円弧中心Y(m),半径R(m),照査パラメータF,構造解析係数γ,水平外力PH(kN/m),水平外力アーム長a(m)");
							// Water force factors default to 1.0 and gamma to 1.0. When PAnzenSw
							// is set, the factors come from PAnzenVal[0..2] and gamma from
							// PAnzenVal[9].
							double[] waterK = new double[3];
							for (int i = 0; i < 3; i++)
							{
								waterK[i] = 1.0;
							}
							if (this.WEnk_Inf.PAnzenSw != 0)
							{
								for (int i = 0; i < 3; i++)
								{
									waterK[i] = this.WEnk_Inf.PAnzenVal[i];
								}
								gamma = this.WEnk_Inf.PAnzenVal[9];
							}
							streamWriter.Write("{0:F8},{1:F8},{2:F8},{3:F8},{4:F8}", new object[]
							{
								this.CalWork.CXY.x,
								this.CalWork.CXY.y,
								this.CalWork.RR,
								this.CalWork.FF,
								gamma
							});
							for (int i = 0; i < 3; i++)
							{
								// A water entry adds two columns only if its force exceeds 1E-05
								// and ConSui for it is non-negative: the scaled force and the arm
								// CXY.y - SuiY. The column count of this line therefore varies
								// from 5 to 11.
								if (this.WEnk_Inf.SuiF[i] > 1E-05 && this.CalWork.ConSui[i] >= 0)
								{
									streamWriter.Write(",{0:F8},{1:F8}", this.WEnk_Inf.SuiF[i] * waterK[i], this.CalWork.CXY.y - this.WEnk_Inf.SuiY[i]);
								}
							}
							streamWriter.Write(Environment.NewLine);
							waterK = null;
							streamWriter.WriteLine("スライスNo,スライス幅s(m),重量w(kN/m),上載荷重q(kN/m),底面となす角θ(度),粘着力c(kN/㎡),せん断抵抗角の正接tanφ");
							// With DistMin negative the slices are listed in reverse array order
							// with the angle sign flipped, yet still numbered 1..KSCnt. For KSCnt
							// = 3, array index 2 becomes slice 1 and index 0 becomes slice 3.
							if (this.CalWork.DistMin < 0)
							{
								for (int i = KSCnt - 1; i >= 0; i--)
								{
									streamWriter.WriteLine("{0:0},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8},{6:F8}", new object[]
									{
										KSCnt - i,
										this.CUSTS[i],
										this.CUSTW[i],
										this.CUSTQ[i],
										-1.0 * this.CUSTT[i],
										this.CUSTC[i],
										this.CUSTF[i]
									});
								}
							}
							else
							{
								for (int i = 0; i < KSCnt; i++)
								{
									streamWriter.WriteLine("{0:0},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8},{6:F8}", new object[]
									{
										i + 1,
										this.CUSTS[i],
										this.CUSTW[i],
										this.CUSTQ[i],
										this.CUSTT[i],
										this.CUSTC[i],
										this.CUSTF[i]
									});
								}
							}
						}
					}
					catch
					{
						// Any exception inside the using block, not only a failed open, lands here
						// and aborts the call with -1.
						MessageBox.Show("計算結果ファイル[" + path + "SLICE_CHK1.CSV]を作成できません。", "CSV", MessageBoxButtons.OK);
						return -1;
					}
					try
					{
						using (StreamWriter streamWriter2 = new StreamWriter(path + "SLICE_CHK2.CSV", false, Encoding.GetEncoding("Shift_JIS")))
						{
							streamWriter2.WriteLine("スライス毎の重量の内訳");
							streamWriter2.WriteLine("スライスNo,ブロック（1行目：ブロックNo／2行目：単位体積重量(kN/m3)／3行目以降：重量(kN/m)）");
							// Columns follow only blocks with PenNo >= 0. The same filter is
							// applied in both header lines and every data row, so the columns stay
							// aligned.
							for (int i = 0; i < this.Block.GetCount(); i++)
							{
								CBlockZokusei zokusei = this.Block.GetZokusei(i);
								if (zokusei.GetPenNo() >= 0)
								{
									streamWriter2.Write(",{0}", zokusei.GetPenNo());
								}
							}
							streamWriter2.Write(Environment.NewLine);
							for (int i = 0; i < this.Block.GetCount(); i++)
							{
								CBlockZokusei zokusei = this.Block.GetZokusei(i);
								if (zokusei.GetPenNo() >= 0)
								{
									streamWriter2.Write(",{0}", this.get_PAnzenW(i, 3, 1));
								}
							}
							streamWriter2.Write(Environment.NewLine);
							// Same reversal rule as SLICE_CHK1: numbering stays ascending while
							// CUSW3 rows are read from KSCnt-1 down to 0.
							if (this.CalWork.DistMin < 0)
							{
								for (int i = KSCnt - 1; i >= 0; i--)
								{
									streamWriter2.Write("{0:0}", KSCnt - i);
									for (int j = 0; j < this.Block.GetCount(); j++)
									{
										CBlockZokusei zokusei = this.Block.GetZokusei(j);
										if (zokusei.GetPenNo() >= 0)
										{
											streamWriter2.Write(",{0:F8}", this.CUSW3[i, j]);
										}
									}
									streamWriter2.Write(Environment.NewLine);
								}
							}
							else
							{
								for (int i = 0; i < KSCnt; i++)
								{
									streamWriter2.Write("{0:0}", i + 1);
									for (int j = 0; j < this.Block.GetCount(); j++)
									{
										CBlockZokusei zokusei = this.Block.GetZokusei(j);
										if (zokusei.GetPenNo() >= 0)
										{
											streamWriter2.Write(",{0:F8}", this.CUSW3[i, j]);
										}
									}
									streamWriter2.Write(Environment.NewLine);
								}
							}
						}
					}
					catch
					{
						MessageBox.Show("計算結果ファイル[" + path + "SLICE_CHK2.CSV]を作成できません。", "CSV", MessageBoxButtons.OK);
						return -1;
					}
				}
			}
			dlg.Refresh();
			return 0;
		}

		/// <summary>
		/// Returns the y of the lower half of the circle at xx, i.e. cy - sqrt(cr² - (xx-cx)²).
		/// With cx=0, cy=10, cr=5 and xx=3 this is 10 - 4 = 6.
		/// </summary>
		private double enk_XY(double xx, double cx, double cy, double cr)
		{
			double result;
			// At the circle's leftmost or rightmost x the root is zero, so cy is returned
			// directly. For |xx-cx| beyond cr the root's argument is negative and the result is
			// NaN.
			if (Math.Abs(cr - Math.Abs(xx - cx)) < 1E-07)
			{
				result = cy;
			}
			else
			{
				result = cy - Math.Sqrt(cr * cr - (xx - cx) * (xx - cx));
			}
			return result;
		}

		/// <summary>
		/// Returns the y at xx on the line through (cx,cy) whose angle cr is in degrees. With cx=0,
		/// cy=2, cr=45 and xx=3 the result is 5. r_cut passes CalWork.RR here as the angle.
		/// </summary>
		private double ln_XY(double xx, double cx, double cy, double cr)
		{
			double result;
			// A near-vertical angle (±90) would make Tan blow up, so cy is returned instead.
			if (Math.Abs(Math.Abs(cr) - 90.0) < 1E-07)
			{
				result = cy;
			}
			else
			{
				result = cy + (xx - cx) * Math.Tan(cr * Math.PI / 180.0);
			}
			return result;
		}

		/// <summary>
		/// Appends candidate x coordinates to dpx from index dpcnt onward. It then sorts the whole
		/// filled range descending, drops near-duplicates, and ends with a -99999999.0 sentinel
		/// counted in dpcnt. dpx must hold at least one slot beyond the final distinct count.
		/// </summary>
		private int oreten(double[] dpx, ref int dpcnt)
		{
			this.ChkLPInfo(1);
			// Each of the three entries contributes its JyoMin and JyoMax only when one of its F
			// limits is above 1E-05. These appends are not checked against MAX_POINT.
			for (int i = 0; i < 3; i++)
			{
				if (this.WEnk_Inf.JyoFMin[i] > 1E-05 || this.WEnk_Inf.JyoFMax[i] > 1E-05)
				{
					dpx[dpcnt++] = this.WEnk_Inf.JyoMin[i];
					dpx[dpcnt++] = this.WEnk_Inf.JyoMax[i];
				}
			}
			for (int i = 0; i < this.Sokuten.GetCount(); i++)
			{
				CSokutenZokusei zokusei = this.Sokuten.GetZokusei(i);
				if (zokusei.GetPenNo() >= 0 && zokusei.GetLineCnt() != 0)
				{
					// The capacity check runs before each point is added. Reaching MAX_POINT shows
					// a message and returns -1 without sorting or adding the sentinel.
					if (dpcnt >= GlobalObjects.MAX_POINT)
					{
						MessageBox.Show(string.Format("座標数が上限（{0}）に達しました。", GlobalObjects.MAX_POINT), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return -1;
					}
					dpx[dpcnt++] = zokusei.GetPoint().x;
				}
			}
			if (dpcnt > 1)
			{
				int d;
				int j = dpcnt;
				do
				{
					// Comb sort into descending order: the gap shrinks by a factor of 1.3, with 9
					// and 10 forced to 11. The loop ends only once the gap is 1 and a full pass
					// made no swap. For 14 values the gaps run 11, 8, 6, 4, 3, 2, 1.
					j = (int)(j / 1.3);
					if (j < 1)
					{
						j = 1;
					}
					else if (j == 9 || j == 10)
					{
						j = 11;
					}
					d = 0;
					for (int i = 0; i < dpcnt - j; i++)
					{
						int ij = i + j;
						if (dpx[i] < dpx[ij])
						{
							double w = dpx[i];
							dpx[i] = dpx[ij];
							dpx[ij] = w;
							d++;
						}
					}
				}
				while (d != 0 || j != 1);
				// Keeps the first value of each run and drops later values within 1E-05 of the
				// last kept one. The sorted values 3.000001, 3, 2, 1 become 3.000001, 2, 1.
				d = 1;
				for (int i = 1; i < dpcnt; i++)
				{
					if (Math.Abs(dpx[d - 1] - dpx[i]) >= 1E-05)
					{
						dpx[d] = dpx[i];
						d++;
					}
				}
				dpcnt = d;
			}
			// The sentinel is added even when dpcnt was 0 or 1, so the count is always at least 1
			// on success.
			dpx[dpcnt] = -99999999.0;
			dpcnt++;
			return 0;
		}

		/// <summary>
		/// Gives the radius range sr..er and step pitr to try for a circle centred at (cx,cy). It
		/// returns -1 when the range is empty.
		/// </summary>
		private int r_area(double cx, double cy, out double sr, out double er, out double pitr)
		{
			// In this mode only one radius is tried: the distance from the centre to the point
			// CalTF, with step 1.
			if (this.WEnk_Inf.CalS4F == 1)
			{
				sr = (er = Math.Sqrt(Math.Pow(this.WEnk_Inf.CalTF.x - cx, 2.0) + Math.Pow(this.WEnk_Inf.CalTF.y - cy, 2.0)));
				pitr = 1.0;
				return 0;
			}
			// A step below 1E-05 would stall the radius loop, so it falls back to 1.
			pitr = this.WEnk_Inf.CalRF[2];
			if (pitr < 1E-05)
			{
				pitr = 1.0;
			}
			sr = this.WEnk_Inf.CalRF[0];
			er = this.WEnk_Inf.CalRF[1];
			double val;
			// Each Sel_Kyori_Sw call that succeeds narrows the range: modes 3 and 5 can only raise
			// sr, and modes 4 and 6 can only lower er. For example, CalRF 5..20 with results 8 and
			// 15 gives 8..15.
			if (this.Sel_Kyori_Sw(cx, cy, 3, 0, out val) >= 0)
			{
				sr = Math.Max(sr, val);
			}
			if (this.Sel_Kyori_Sw(cx, cy, 5, 1, out val) >= 0)
			{
				sr = Math.Max(sr, val);
			}
			if (this.Sel_Kyori_Sw(cx, cy, 4, 0, out val) >= 0)
			{
				er = Math.Min(er, val);
			}
			if (this.Sel_Kyori_Sw(cx, cy, 6, 0, out val) >= 0)
			{
				er = Math.Min(er, val);
			}
			// The range is empty once sr exceeds er by more than 1E-07.
			if (sr > er + 1E-07)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Builds CalKoten for the current slip circle: its bottom point plus its crossings with
		/// active lines. The points are sorted by descending x, and each span between distinct x
		/// values is tagged in BlkNo with the block it passes through. It returns -1 when the point
		/// list fills up.
		/// </summary>
		private int r_ktn_enk(int[] blkcnt, int[,] blkno)
		{
			this.CalKoten.Initial();
			// The circle's lowest point always goes in first, so every list has at least one
			// point.
			this.CalKoten.XY[this.CalKoten.Count] = new CPointD(this.CalWork.CXY.x, this.CalWork.CXY.y - this.CalWork.RR);
			this.CalKoten.Count++;
			for (int i = 0; i < this.Line.GetCount(); i++)
			{
				CLineZokusei zokusei = this.Line.GetZokusei(i);
				// Only lines whose flag is exactly 1 are intersected.
				if (0 <= zokusei.GetFlag() && 1 == zokusei.GetFlag())
				{
					CPointD point = this.Sokuten.GetZokusei(zokusei.GetPnoSt()).GetPoint();
					CPointD point2 = this.Sokuten.GetZokusei(zokusei.GetPnoEd()).GetPoint();
					double xd;
					double yd;
					double xe;
					double ye;
					// The code reads the dcal_enk result as: 0 means both crossings, 1 only the
					// first, 2 only the second. A crossing is kept only if it lies no higher than
					// the centre, i.e. on the lower arc.
					int ans = GlobalObjects.dcal_enk(point.x, point.y, point2.x, point2.y, this.CalWork.CXY.x, this.CalWork.CXY.y, this.CalWork.RR, out xd, out yd, out xe, out ye);
					if (ans == 0 || ans == 1)
					{
						if (yd < this.CalWork.CXY.y + 1E-07)
						{
							if (this.CalKoten.Count >= this.CalKoten.MaxCount)
							{
								break;
							}
							this.CalKoten.XY[this.CalKoten.Count] = new CPointD(xd, yd);
							this.CalKoten.Count++;
						}
					}
					if (ans == 0 || ans == 2)
					{
						if (ye < this.CalWork.CXY.y + 1E-07)
						{
							if (this.CalKoten.Count >= this.CalKoten.MaxCount)
							{
								break;
							}
							this.CalKoten.XY[this.CalKoten.Count] = new CPointD(xe, ye);
							this.CalKoten.Count++;
						}
					}
					double xk;
					double yk;
					// Also intersects the line with vertical rays rising from just below the
					// circle's left and right extremes, so surface points directly above the arc
					// ends are included.
					ans = GlobalObjects.dcal_ktn(point.x, point.y, point2.x, point2.y, this.CalWork.CXY.x + this.CalWork.RR, this.CalWork.CXY.y - 1E-05, this.CalWork.CXY.x + this.CalWork.RR, this.CalWork.CXY.y + 9999.0, out xk, out yk);
					if (ans == 0)
					{
						if (this.CalKoten.Count >= this.CalKoten.MaxCount)
						{
							break;
						}
						this.CalKoten.XY[this.CalKoten.Count] = new CPointD(xk, yk);
						this.CalKoten.Count++;
					}
					ans = GlobalObjects.dcal_ktn(point.x, point.y, point2.x, point2.y, this.CalWork.CXY.x - this.CalWork.RR, this.CalWork.CXY.y - 1E-05, this.CalWork.CXY.x - this.CalWork.RR, this.CalWork.CXY.y + 9999.0, out xk, out yk);
					if (ans == 0)
					{
						if (this.CalKoten.Count >= this.CalKoten.MaxCount)
						{
							break;
						}
						this.CalKoten.XY[this.CalKoten.Count] = new CPointD(xk, yk);
						this.CalKoten.Count++;
					}
				}
			}
			// A full list stops the line loop early and is reported as an error, so no partial set
			// is processed.
			if (this.CalKoten.Count >= this.CalKoten.MaxCount)
			{
				MessageBox.Show(string.Format("座標数が上限（{0}）に達しました。", this.CalKoten.MaxCount), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}
			// With fewer than 3 points there is no span to tag, and CalKoten keeps the state
			// Initial() left for BlkNo.
			if (this.CalKoten.Count < 3)
			{
				return 0;
			}
			// Comb sort by descending x. For points sharing an x, the higher one comes first right
			// of the centre and the lower one comes first left of it.
			int j = this.CalKoten.Count;
			bool swapped;
			do
			{
				j = (int)(j / 1.3);
				if (j < 1)
				{
					j = 1;
				}
				else if (j == 9 || j == 10)
				{
					j = 11;
				}
				swapped = false;
				for (int i = 0; i < this.CalKoten.Count - j; i++)
				{
					int ij = i + j;
					if (Math.Abs(this.CalKoten.XY[i].x - this.CalKoten.XY[ij].x) < 1E-07)
					{
						if (this.CalKoten.XY[i].x > this.CalWork.CXY.x && this.CalKoten.XY[i].y < this.CalKoten.XY[ij].y - 1E-07)
						{
							CPointD cPointD = this.CalKoten.XY[i];
							this.CalKoten.XY[i] = this.CalKoten.XY[ij];
							this.CalKoten.XY[ij] = cPointD;
							swapped = true;
						}
						else if (this.CalKoten.XY[i].x < this.CalWork.CXY.x && this.CalKoten.XY[i].y > this.CalKoten.XY[ij].y + 1E-07)
						{
							CPointD cPointD = this.CalKoten.XY[i];
							this.CalKoten.XY[i] = this.CalKoten.XY[ij];
							this.CalKoten.XY[ij] = cPointD;
							swapped = true;
						}
					}
					else if (this.CalKoten.XY[i].x < this.CalKoten.XY[ij].x)
					{
						CPointD cPointD = this.CalKoten.XY[i];
						this.CalKoten.XY[i] = this.CalKoten.XY[ij];
						this.CalKoten.XY[ij] = cPointD;
						swapped = true;
					}
				}
			}
			while (swapped || j != 1);
			// For each span between two distinct x values, the circle's y at the midpoint is
			// tested against each active block. The first block whose outline crossings at that x
			// bracket the point is stored in BlkNo[k]. If no block matches, BlkNo[k] is left
			// unchanged.
			for (int k = 0; k < this.CalKoten.Count - 1; k++)
			{
				if (Math.Abs(this.CalKoten.XY[k].x - this.CalKoten.XY[k + 1].x) >= 1E-07)
				{
					double xm = (this.CalKoten.XY[k].x + this.CalKoten.XY[k + 1].x) * 0.5;
					double ym = this.enk_XY(xm, this.CalWork.CXY.x, this.CalWork.CXY.y, this.CalWork.RR);
					int i;
					for (i = 0; i < this.Block.GetCount(); i++)
					{
						if (this.Block.GetZokusei(i).GetPenNo() >= 0)
						{
							double ymax = -999999.9;
							double ymin = 999999.9;
							// Consecutive entries of blkno[i] form the block's edges. Every edge
							// whose x range covers xm contributes a y, and ymax/ymin keep the
							// extremes.
							for (j = 0; j < blkcnt[i] - 1; j++)
							{
								CPointD pa = this.Sokuten.GetZokusei(blkno[i, j]).GetPoint();
								CPointD pb = this.Sokuten.GetZokusei(blkno[i, j + 1]).GetPoint();
								if ((pa.x + 1E-07 >= xm || pb.x + 1E-07 >= xm) && (pa.x - 1E-07 <= xm || pb.x - 1E-07 <= xm))
								{
									double yb;
									if (Math.Abs(pa.x - xm) < 1E-07)
									{
										yb = pa.y;
									}
									else if (Math.Abs(pb.x - xm) < 1E-07)
									{
										yb = pb.y;
									}
									else
									{
										// A near-vertical edge not touching xm at an endpoint is
										// skipped, which avoids dividing by almost zero.
										if (Math.Abs(pa.x - pb.x) <= 1E-05)
										{
											continue;
										}
										yb = pa.y + (pb.y - pa.y) * (xm - pa.x) / (pb.x - pa.x);
									}
									if (ymax < yb)
									{
										ymax = yb;
									}
									if (ymin > yb)
									{
										ymin = yb;
									}
								}
							}
							// The point must lie strictly between the block's top and bottom
							// crossings, within 1E-07.
							if (ymax - 1E-07 > ym && ym > ymin - 1E-07)
							{
								break;
							}
						}
					}
					if (i < this.Block.GetCount())
					{
						this.CalKoten.BlkNo[k] = i;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Same as r_ktn_enk but for the straight slip line from CXY to DXY. Crossings are clipped
		/// to the segment, sorted by descending x without a tie rule, and spans are tagged with
		/// blocks using the line's own midpoint y.
		/// </summary>
		private int r_ktn_ln(int[] blkcnt, int[,] blkno)
		{
			this.CalKoten.Initial();
			for (int i = 0; i < this.Line.GetCount(); i++)
			{
				CLineZokusei zokusei = this.Line.GetZokusei(i);
				if (0 <= zokusei.GetFlag() && 1 == zokusei.GetFlag())
				{
					CPointD point = this.Sokuten.GetZokusei(zokusei.GetPnoSt()).GetPoint();
					CPointD point2 = this.Sokuten.GetZokusei(zokusei.GetPnoEd()).GetPoint();
					double xk;
					double yk;
					// A dcal_ktn result of 0 or 2 counts as a crossing. There is no seed point, so
					// fewer than 2 crossings leaves nothing to tag.
					int ans = GlobalObjects.dcal_ktn(point.x, point.y, point2.x, point2.y, this.CalWork.CXY.x, this.CalWork.CXY.y, this.CalWork.DXY.x, this.CalWork.DXY.y, out xk, out yk);
					if (ans == 0 || ans == 2)
					{
						if (this.CalKoten.Count >= this.CalKoten.MaxCount)
						{
							break;
						}
						this.CalKoten.XY[this.CalKoten.Count] = new CPointD(xk, yk);
						this.CalKoten.Count++;
					}
				}
			}
			if (this.CalKoten.Count >= this.CalKoten.MaxCount)
			{
				MessageBox.Show(string.Format("座標数が上限（{0}）に達しました。", this.CalKoten.MaxCount), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return -1;
			}
			if (this.CalKoten.Count < 2)
			{
				return 0;
			}
			// Crossings beyond the segment's x range are replaced by the endpoint on that side.
			// This keeps every point within the slip line's span.
			for (int i = 0; i < this.CalKoten.Count; i++)
			{
				if (this.CalKoten.XY[i].x > Math.Max(this.CalWork.CXY.x, this.CalWork.DXY.x))
				{
					if (this.CalWork.CXY.x > this.CalWork.DXY.x)
					{
						this.CalKoten.XY[i] = this.CalWork.CXY;
					}
					else
					{
						this.CalKoten.XY[i] = this.CalWork.DXY;
					}
				}
				else if (this.CalKoten.XY[i].x < Math.Min(this.CalWork.CXY.x, this.CalWork.DXY.x))
				{
					if (this.CalWork.CXY.x > this.CalWork.DXY.x)
					{
						this.CalKoten.XY[i] = this.CalWork.DXY;
					}
					else
					{
						this.CalKoten.XY[i] = this.CalWork.CXY;
					}
				}
			}
			int k = this.CalKoten.Count;
			bool swapped;
			do
			{
				k = (int)(k / 1.3);
				if (k < 1)
				{
					k = 1;
				}
				else if (k == 9 || k == 10)
				{
					k = 11;
				}
				swapped = false;
				for (int i = 0; i < this.CalKoten.Count - k; i++)
				{
					int ik = i + k;
					if (this.CalKoten.XY[i].x < this.CalKoten.XY[ik].x)
					{
						CPointD cPointD = this.CalKoten.XY[i];
						this.CalKoten.XY[i] = this.CalKoten.XY[ik];
						this.CalKoten.XY[ik] = cPointD;
						swapped = true;
					}
				}
			}
			while (swapped || k != 1);
			for (int j = 0; j < this.CalKoten.Count - 1; j++)
			{
				if (Math.Abs(this.CalKoten.XY[j].x - this.CalKoten.XY[j + 1].x) >= 1E-07)
				{
					double xm = (this.CalKoten.XY[j].x + this.CalKoten.XY[j + 1].x) * 0.5;
					// Both span ends lie on the line, so their average y is on it too.
					double ym = (this.CalKoten.XY[j].y + this.CalKoten.XY[j + 1].y) * 0.5;
					int i;
					for (i = 0; i < this.Block.GetCount(); i++)
					{
						if (this.Block.GetZokusei(i).GetPenNo() >= 0)
						{
							double ymax = -999999.9;
							double ymin = 999999.9;
							for (k = 0; k < blkcnt[i] - 1; k++)
							{
								CPointD pa = this.Sokuten.GetZokusei(blkno[i, k]).GetPoint();
								CPointD pb = this.Sokuten.GetZokusei(blkno[i, k + 1]).GetPoint();
								if ((pa.x + 1E-07 >= xm || pb.x + 1E-07 >= xm) && (pa.x - 1E-07 <= xm || pb.x - 1E-07 <= xm))
								{
									double yb;
									if (Math.Abs(pa.x - xm) < 1E-07)
									{
										yb = pa.y;
									}
									else if (Math.Abs(pb.x - xm) < 1E-07)
									{
										yb = pb.y;
									}
									else
									{
										if (Math.Abs(pa.x - pb.x) <= 1E-05)
										{
											continue;
										}
										yb = pa.y + (pb.y - pa.y) * (xm - pa.x) / (pb.x - pa.x);
									}
									if (ymax < yb)
									{
										ymax = yb;
									}
									if (ymin > yb)
									{
										ymin = yb;
									}
								}
							}
							if (ymax - 1E-07 > ym && ym > ymin - 1E-07)
							{
								break;
							}
						}
					}
					// A span with no enclosing block keeps its previous BlkNo value.
					if (i < this.Block.GetCount())
					{
						this.CalKoten.BlkNo[j] = i;
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// For each block, finds the highest (ydx) and lowest (ydn) y where its outline crosses x =
		/// xx. A block that is inactive, missed, or has less than 1E-07 of height keeps ydx =
		/// -999999.9 and ydn = 999999.9. For example, a rectangle from y 0 to 3 spanning xx gives
		/// ydx = 3 and ydn = 0.
		/// </summary>
		private void r_atusa(double xx, double[] ydx, double[] ydn, int[] blkcnt, int[,] blkno)
		{
			for (int i = 0; i < this.Block.GetCount(); i++)
			{
				ydx[i] = -999999.9;
				ydn[i] = 999999.9;
				if (this.Block.GetZokusei(i).GetPenNo() >= 0)
				{
					double ymax = -999999.9;
					double ymin = 999999.9;
					for (int j = 0; j < blkcnt[i] - 1; j++)
					{
						CPointD pa = this.Sokuten.GetZokusei(blkno[i, j]).GetPoint();
						CPointD pb = this.Sokuten.GetZokusei(blkno[i, j + 1]).GetPoint();
						if ((pa.x + 1E-07 >= xx || pb.x + 1E-07 >= xx) && (pa.x - 1E-07 <= xx || pb.x - 1E-07 <= xx))
						{
							double yb;
							if (Math.Abs(pa.x - xx) < 1E-07)
							{
								yb = pa.y;
							}
							else if (Math.Abs(pb.x - xx) < 1E-07)
							{
								yb = pb.y;
							}
							else
							{
								if (Math.Abs(pa.x - pb.x) <= 1E-05)
								{
									continue;
								}
								yb = pa.y + (pb.y - pa.y) * (xx - pa.x) / (pb.x - pa.x);
							}
							if (ymax < yb)
							{
								ymax = yb;
							}
							if (ymin > yb)
							{
								ymin = yb;
							}
						}
					}
					if (ymax > ymin + 1E-07)
					{
						ydx[i] = ymax;
						ydn[i] = ymin;
					}
				}
			}
		}

		/// <summary>
		/// Interpolates block no's top and bottom linearly between the sections at xx1 and xx2 to
		/// the point cx. It clips them to the slip surface there, a circle when calsw is 0 and
		/// otherwise the line, and stores the slice in CalBAtusa[no] with area rl × height.
		/// </summary>
		private void r_cut(int no, double rl, double cx, double xx1, double xx2, double[] ydx1, double[] ydn1, double[] ydx2, double[] ydn2, int calsw)
		{
			// The block must be present at both sections. The sentinel values from r_atusa fail
			// this test, and CalBAtusa[no] is then left unchanged.
			if (ydx1[no] + 1E-07 > ydn1[no] && ydx2[no] + 1E-07 > ydn2[no])
			{
				// At cx = xx1 this gives ydx1 and at cx = xx2 it gives ydx2. xx1 equal to xx2
				// would divide by zero.
				double ymax = ydx1[no] + (ydx2[no] - ydx1[no]) * (xx1 - cx) / (xx1 - xx2);
				double ymin = ydn1[no] + (ydn2[no] - ydn1[no]) * (xx1 - cx) / (xx1 - xx2);
				double yc;
				if (calsw == 0)
				{
					yc = this.enk_XY(cx, this.CalWork.CXY.x, this.CalWork.CXY.y, this.CalWork.RR);
				}
				else
				{
					yc = this.ln_XY(cx, this.CalWork.CXY.x, this.CalWork.CXY.y, this.CalWork.RR);
				}
				// Only the part above the slip surface counts. With top 5, bottom 1, surface 2 and
				// rl 0.5, the area becomes 0.5 × (5-2) = 1.5. A block wholly below the surface
				// gets zero area.
				if (ymin < yc)
				{
					ymin = yc;
				}
				if (ymax < yc)
				{
					ymax = yc;
				}
				this.CalBAtusa[no].XY.x = cx;
				this.CalBAtusa[no].XY.y = (ymax + ymin) * 0.5;
				this.CalBAtusa[no].Ymax = ymax;
				this.CalBAtusa[no].Ymin = ymin;
				this.CalBAtusa[no].AA = rl * (ymax - ymin);
			}
		}

		/// <summary>
		/// Checks the blocks' slices at section xx from CalBAtusa. It returns -1 after a message if
		/// blocks overlap vertically or a crack block has soil or counted water above it, and 0
		/// otherwise.
		/// </summary>
		private int blk_check(double xx)
		{
			bool err = false;
			int[] order = new int[this.Block.GetCount()];
			for (int i = 0; i < this.Block.GetCount(); i++)
			{
				order[i] = i;
			}
			// Sorts block indexes by Ymax descending with the same comb sort, leaving CalBAtusa
			// itself in place.
			int j = this.Block.GetCount();
			bool swapped;
			do
			{
				j = (int)(j / 1.3);
				if (j < 1)
				{
					j = 1;
				}
				else if (j == 9 || j == 10)
				{
					j = 11;
				}
				swapped = false;
				for (int i = 0; i < this.Block.GetCount() - j; i++)
				{
					int ij = i + j;
					if (this.CalBAtusa[order[i]].Ymax < this.CalBAtusa[order[ij]].Ymax)
					{
						int w = order[i];
						order[i] = order[ij];
						order[ij] = w;
						swapped = true;
					}
				}
			}
			while (swapped || j != 1);
			// Walking top-down, each block with area must start no higher than the bottom of the
			// previous block with area. The first sorted block seeds the bottom even if its area
			// is zero.
			double ymin = this.CalBAtusa[order[0]].Ymin;
			for (int i = 1; i < this.Block.GetCount(); i++)
			{
				if (this.CalBAtusa[order[i]].AA >= 1E-14)
				{
					// Overlap: with blocks spanning 10..6 and then 7..2, 7 > 6, so xx is stored in
					// Cal_ErrX and the check fails.
					if (this.CalBAtusa[order[i]].Ymax > ymin + 1E-07)
					{
						this.Cal_ErrX = xx;
						MessageBox.Show(string.Format("X＝ {0:0.00} [m]の断面で {1}（又は {2}）番ブロックが複数回出現します。\nブロックを分割してください。", new object[]
						{
							xx,
							order[i - 1],
							order[i]
						}), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						err = true;
						break;
					}
					// A vertical gap between blocks does not fail the check. Only the first such
					// xx is kept in Cal_ErrX, while it still holds a value below -99999999.0.
					if (this.CalBAtusa[order[i]].Ymax < ymin - 1E-07 && this.Cal_ErrX < -99999999.0)
					{
						this.Cal_ErrX = xx;
					}
					ymin = this.CalBAtusa[order[i]].Ymin;
				}
			}
			if (err)
			{
				order = null;
				return -1;
			}
			// Second top-down pass over blocks with area. WaterSw 1 or 2 counts as water above
			// only when KidouSw is 0, and WaterSw 3 is ignored. Any WaterSw other than 1 through 4
			// counts as soil above.
			int soilAbove = 0;
			int waterAbove = 0;
			for (int i = 0; i < this.Block.GetCount(); i++)
			{
				if (this.CalBAtusa[order[i]].AA >= 1E-14)
				{
					if (this.Block.GetZokusei(order[i]).GetWaterSw() == 1 || this.Block.GetZokusei(order[i]).GetWaterSw() == 2)
					{
						if (this.WEnk_Inf.KidouSw == 0)
						{
							waterAbove = 1;
						}
					}
					else if (this.Block.GetZokusei(order[i]).GetWaterSw() != 3)
					{
						// A WaterSw 4 block with nothing counted above is accepted. With soil or
						// counted water above, the matching message is shown and the check fails.
						if (this.Block.GetZokusei(order[i]).GetWaterSw() == 4)
						{
							if (soilAbove == 0 && waterAbove == 0)
							{
								continue;
							}
							if (soilAbove != 0)
							{
								MessageBox.Show("クラックブロックの上に土ブロックを設定しないでください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else
							{
								MessageBox.Show("クラックブロックの上に水ブロックが存在します。\nクラックブロックを土ブロックに変更するか、起動力の計算方法を「有効重量」に変更して計算してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							err = true;
							break;
						}
						soilAbove = 1;
					}
				}
			}
			if (err)
			{
				order = null;
				return -1;
			}
			order = null;
			return 0;
		}
	}
}
