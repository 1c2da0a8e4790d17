/*
 * Renders contour data in two ways: as plot-file output and as on-screen painting. PltContour
 * writes the clipped contour polylines and their value labels to a StreamWriter through p_plline
 * and vkanji. DrawColorMap and DrawFillBlk paint a gridded colour map with a legend, and filled
 * block polygons, onto a Graphics. Every method converts world points with GlobalObjects.dcal_cvt,
 * using the WEnk_Inf drawing origin, a rotation of zero, a scale of 1000/ZumenScale and a 10-unit
 * margin. The screen painters then add Ox/Oy and flip y with ScreenPosY. RtnColor, RtnLtypeNo and
 * RtnLayerNo map stored codes to a colour or a valid index.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Works per contour group in three steps. It clips each segment to the drawing rectangle
		/// (10,10)-(ZumenWidth+10, ZumenHight+10) and gives shared endpoints one index in pt2. It
		/// then links segments through those indices and traces them into chains, each written as
		/// one p_plline sequence on layer/pen 16. A second pass places the group's formatted value
		/// on the segments flagged as label starts.
		/// </summary>
		private void PltContour (StreamWriter file, double xxmin, double xxmax, double yymin, double yymax)
		{
			bool chks2;
			int plyno = 16;
			double ang = 0;
			int n, i1, k, j, igx;
			double val, x0, y0, x1, y1, x3, y3;
			double a1, b1, c1, d1, t, t1, t2, cnt_max_x, cnt_min_x, cnt_min_y;
			CContPoint pa, pb;
			double moji = WEnk_Inf.MojiSize[9];

			// Only FlagDC values 2 and 3 produce any output; any other value writes nothing.
			if (WEnk_Inf.FlagDC != 2 && WEnk_Inf.FlagDC != 3) {
				return;
			}
			plyno = 16;
			n = ContGroup.GetmyCount();
			for (i1 = 0; i1 < n; i1++) {
				chks2 = false;
				j = ContGroup.PGetCount (i1);
				int[] poinN1;
				int ptn = 0;
				int line = 0;
				int jj, srch, ncnt, jonen, jyuten;
				// Each segment can add at most two new points, so pt2 has room for 2j+1. wpSW maps
				// a source point index to its slot in pt2 (-1 while unassigned). wpP1/wpP2 hold
				// the two pt2 slots of each kept segment.
				CPointD[] pt2 = new CPointD [2 * j + 1];
				int[] wpSW = new int [j + 1];
				int[] wpP1 = new int [j + 1];
				int[] wpP2 = new int [j + 1];

				for (k = 0; k < j; k++) {
					wpSW[k] = -1;
				}
				// a1,b1 always hold the drawing coordinates of pa. They are shifted forward with
				// pa on every path through the loop, so each point is converted only once.
				pa = ContGroup.PGetCopy (i1, 0);
				GlobalObjects.dcal_cvt (pa.xy.x, pa.xy.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
					Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10.0,
					WEnk_Inf.ZumenHight * 0.5 + 10.0, out a1, out b1);

				// 作図範囲の外になる点をカット
				for (k = 1; k < j; k++) {
					pb = ContGroup.PGetCopy (i1, k);
					GlobalObjects.dcal_cvt (pb.xy.x, pb.xy.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
						Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10.0,
						WEnk_Inf.ZumenHight * 0.5 + 10.0, out c1, out d1);
					// A segment starting at a label point is left out of the line, which leaves a
					// gap; the second pass draws the value text there.
					if (pa.StringFlag == 1) {	// 文字の開始はカット対象じゃない
						pa = pb; a1 = c1; b1 = d1; continue;
					}
					// Cheap rejection in world coordinates: both ends beyond the same side of
					// xxmin..xxmax or yymin..yymax.
					if (pa.xy.x < xxmin && pb.xy.x < xxmin) {	// 作図範囲の外
						pa = pb; a1 = c1; b1 = d1; continue;
					}
					else if (pa.xy.x > xxmax && pb.xy.x > xxmax) {// 作図範囲の外
						pa = pb; a1 = c1; b1 = d1; continue;
					}
					else if (pa.xy.y < yymin && pb.xy.y < yymin) {// 作図範囲の外
						pa = pb; a1 = c1; b1 = d1; continue;
					}
					else if (pa.xy.y > yymax && pb.xy.y > yymax) {// 作図範囲の外
						pa = pb; a1 = c1; b1 = d1; continue;
					}
					x0 = a1; y0 = b1; x1 = c1; y1 = d1;
					// l_soto works on copies of the drawing coordinates. A negative result means
					// the segment lies outside. 1 or 3 means the start was moved onto the border,
					// and 2 or 3 means the end was moved.
					igx = GlobalObjects.l_soto (ref x0, ref y0, ref x1, ref y1,
						new CPointD (10, 10), new CPointD (WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10));
					if (igx < 0) {	// 作図範囲の外
						pa = pb; a1 = c1; b1 = d1; continue;
					}
					if (igx == 1 || igx == 3) {		// 1がクリップされた
						if (ptn >= 2 * j + 1) {
							chks2 = true;
							break;
						}
						pt2[ptn] = new CPointD (x0, y0);
						jonen = ptn;
						ptn++;
					}
					else {							// 1はクリップされなかった
						// An unclipped start reuses the slot already given to that source point.
						// Consecutive segments then share a pt2 index, and the linking below
						// depends on that to join them.
						if (wpSW[k - 1] >= 0) {
							jonen = wpSW[k - 1];
						}
						else {
							if (ptn >= 2 * j + 1) {
								chks2 = true;
								break;
							}
							pt2[ptn] = new CPointD (x0, y0);
							jonen = ptn;
							ptn++;
							wpSW[k - 1] = jonen;
						}
					}
					if (igx == 2 || igx == 3) {		// 2がクリップされた
						if (ptn >= 2 * j + 1) {
							chks2 = true;
							break;
						}
						pt2[ptn] = new CPointD (x1, y1);
						jyuten = ptn;
						ptn++;
					}
					else if (k == j - 1 && Math.Abs (x1 - pt2[0].x) < 0.001 && Math.Abs (y1 - pt2[0].y) < 0.001) {
						jyuten = wpSW[0];
					}
					else if (wpSW[k] >= 0) {		// 2はクリップされなかった
						jyuten = wpSW[k];
					}
					else {
						if (ptn >= 2 * j + 1) {
							chks2 = true;
							break;
						}
						pt2[ptn] = new CPointD (x1, y1);
						jyuten =ptn;
						ptn++;
						wpSW[k] = jyuten;
					}
					// Exceeding either array capacity sets chks2, and the whole group is then
					// dropped.
					if (line >= j + 1) {
						chks2 = true;
						break;
					}
					wpP1[line] = jonen;
					wpP2[line] = jyuten;
					line++;
					pa = pb; a1 = c1; b1 = d1;
				}
				if (chks2) {
					pt2 = null;
					wpP2 = null;
					wpP1 = null;
					wpSW = null;
					continue;
				}

				int [] tencnt = new int[ptn];
				int [,] helppt = new int[ptn,2];
				for (k = 0; k < ptn; k++) {
					tencnt[k] = 0;
				}

				// tencnt counts the segments touching each point, capped at 2, and helppt records
				// their segment indices. With segments 0:(0→1) and 1:(1→2), tencnt is {1,2,1} and
				// helppt[1] is {0,1}.
				for (k = 0; k < line; k++) {
					if (tencnt[wpP1[k]] < 2) {
						helppt[wpP1[k],tencnt[wpP1[k]]] = k;
						tencnt[wpP1[k]]++;
					}
					if (tencnt[wpP2[k]] < 2) {
						helppt[wpP2[k],tencnt[wpP2[k]]] = k;
						tencnt[wpP2[k]]++;
					}
				}

				poinN1 = new int[ptn+2];		// order
				// From here wpSW is reused as a per-segment visited flag.
				for (k = 0; k < line; k++) {
					wpSW[k] = 0;
				}
				// srch drives the chain search. -999 looks for an unvisited segment with a free
				// end. -888 takes any unvisited segment with a linked end. -777 ends the group.
				srch = -999;
				jj = 0;
				jonen = 0;
				jyuten = 0;
				while (true) {
					if (srch < -990) {	// line > 0 and jyuten not found
						for (k = 0; k < line; k++) {
							if (wpSW[k] > 0) {
								continue;
							}
							// Starting at a degree-1 end means an open chain is traced from one
							// end to the other instead of from its middle. For segment 0:(0→1)
							// above, the walk starts at point 0 and heads to point 1.
							if (tencnt[wpP1[k]] == 1 || tencnt[wpP2[k]] == 1) {
								srch = -1;
								jj = k;
								if (tencnt[wpP1[k]] == 1) {
									jonen=wpP1[k];
									jyuten=wpP2[k];
									break;
								}
								else {
									jonen=wpP2[k];
									jyuten=wpP1[k];
									break;
								}
							}
						}
						if (srch == -1) {
							srch = -999;	// search again
						}
						else {
							srch = -888;	// not found
						}
					}
					// Reached only when no free end remains, so what is left is closed loops. srch
					// stays -888 afterwards, so later chains in this group skip the free-end
					// search.
					if (srch == -888) {	// jyuten not found , using no rule
						for (k = 0; k < line; k++) {
							if (wpSW[k] > 0) {
								continue;
							}
							if (tencnt[wpP1[k]] > 0 || tencnt[wpP2[k]] > 0) {
								srch = -1;
								jj = k;
								if (tencnt[wpP1[k]] > 0) {
									jonen=wpP1[k];
									jyuten=wpP2[k];
									break;
								}
								else {
									jonen=wpP2[k];
									jyuten=wpP1[k];
									break;
								}
							}
						}
						if (srch == -1) {
							srch = -888;	// search again
						}
						else {
							srch = -777;	// not found
						}
					}
					if (srch == -777) {	// all line search end
						break;
					}
					poinN1[0] = jonen;
					ncnt = 1;
					int rv;
					rv=0;
					// At a point with two segments, the walk moves to the segment that is not jj
					// and takes that segment's far end as the next jyuten.
					while (true) {
						wpSW[jj] = 1;
						if (tencnt[jyuten] > 1) {
							if (helppt[jyuten,0]==jj) {
								jj = helppt[jyuten,1];
							}
							else {
								jj = helppt[jyuten,0];
							}
							// Coming back to a visited segment means the chain closed on itself.
							// rv=1 is then passed to p_plline, and the start point is not repeated
							// at the end.
							if (wpSW[jj] > 0) {
								rv = 1;
								break;
							}
							jonen=jyuten;
							if (wpP1[jj] == jonen) {
								jyuten = wpP2[jj];
							}
							else {
								jyuten = wpP1[jj];
							}
							// A point is appended only when x or y differs from the last kept
							// point by more than 0.001.
							if (Math.Abs (pt2[poinN1[ncnt-1]].x - pt2[jonen].x) > 0.001
								|| Math.Abs (pt2[poinN1[ncnt-1]].y - pt2[jonen].y) > 0.001) {
								poinN1[ncnt] = jonen;
								ncnt++;
								// Bounds the walk to the size of poinN1.
								if (ncnt > ptn+1) {
									break;
								}
							}
						}
						else {
							// A point with one segment ends an open chain. Its far end is appended
							// unless it duplicates the last kept point.
							if (Math.Abs (pt2[poinN1[ncnt-1]].x - pt2[jyuten].x) > 0.001
								|| Math.Abs (pt2[poinN1[ncnt-1]].y - pt2[jyuten].y) > 0.001) {
								poinN1[ncnt] = jyuten;
								ncnt++;
							}
							break;
						}
					}
					// Needs at least two distinct points. Mode 0 is sent for the first point, 1
					// for middle points and 2 for the last.
					if (ncnt>1) {
						p_plline (file, pt2[poinN1[0]].x, pt2[poinN1[0]].y, 0, rv, plyno);
						for (k = 1; k < ncnt - 1; k++) {
							p_plline (file, pt2[poinN1[k]].x, pt2[poinN1[k]].y, 1, rv, plyno);
						}
						p_plline (file, pt2[poinN1[ncnt-1]].x, pt2[poinN1[ncnt-1]].y, 2, rv, plyno);
					}
				}

				poinN1 = null;
				tencnt = null;
				helppt = null;
				pt2 = null;
				wpP2 = null;
				wpP1 = null;
				wpSW = null;
			}

			// string dtprt
			n = ContGroup.GetmyCount ();
			// Label pass. Each segment whose start carries StringFlag 1 gets the group's value
			// from PGetZ, provided the segment survives the same bounds test and clip as in the
			// line pass.
			for (i1 = 0; i1 < n; i1++) {
				val = ContGroup.PGetZ (i1);
				j = ContGroup.PGetCount (i1);
				pa = ContGroup.PGetCopy (i1, 0);
				GlobalObjects.dcal_cvt (pa.xy.x, pa.xy.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
					Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10.0,
					WEnk_Inf.ZumenHight * 0.5 + 10.0, out x0, out y0);
				for (k = 1; k < j; k++) {
					pb = ContGroup.PGetCopy (i1, k);
					GlobalObjects.dcal_cvt (pb.xy.x, pb.xy.y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
						Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10.0,
						WEnk_Inf.ZumenHight * 0.5 + 10.0, out x1, out y1);

					// 文字の開始じゃあない時は、見送り
					if (pa.StringFlag != 1) {
						pa = pb; x0 = x1; y0 = y1; continue;
					}

					// 作図範囲の外になる点をカット
					if (pa.xy.x < xxmin && pb.xy.x < xxmin) {
						pa = pb; x0 = x1; y0 = y1; continue;
					}
					else if (pa.xy.x > xxmax && pb.xy.x > xxmax) {
						pa = pb; x0 = x1; y0 = y1; continue;
					}
					else if (pa.xy.y < yymin && pb.xy.y < yymin) {
						pa = pb; x0 = x1; y0 = y1; continue;
					}
					else if (pa.xy.y > yymax && pb.xy.y > yymax) {
						pa = pb; x0 = x1; y0 = y1; continue;
					}
					x3 = x0; y3 = y0; c1 = x1; d1 = y1;
					igx = GlobalObjects.l_soto (ref x3, ref y3, ref c1, ref d1,
						new CPointD (10, 10), new CPointD (WEnk_Inf.ZumenWidth + 10, WEnk_Inf.ZumenHight + 10));
					if (igx<0) {
						pa = pb; x0 = x1; y0 = y1; continue;
					}

					// The format is built from DrawKeta[0]: a value of 2 gives "{0:F2}", so the
					// rounded value prints with two decimals.
					string dtprt = String.Format ("{0:F" + WEnk_Inf.DrawKeta[0] + "}", e_marume (val, 0));
					// Orders the clipped ends so (t,t1) is the one with the larger x. cnt_max_x is
					// used here only as a temporary for the other end's y; p_cntdrw overwrites it.
					if (x3 > c1) {
						t = x3; t1 = y3;
						t2 = c1; cnt_max_x = d1;
					}
					else {
						t =c1; t1 = d1;
						t2 = x3; cnt_max_x = y3;
					}
					// p_cntdrw receives the segment, the text length and half the character size
					// as offsets. Its three outputs are passed straight to vkanji as the text
					// position and the third position value.
					p_cntdrw (t2, cnt_max_x, t, t1, ang * 180 / Math.PI, 2, dtprt.Length,
						moji / 2, -moji / 2, out cnt_max_x, out cnt_min_x, out cnt_min_y);
					vkanji (file, cnt_max_x, cnt_min_x, moji, moji, 0, dtprt, cnt_min_y, plyno);
					pa=pb;x0=x1;y0=y1;
				}
			}
		}

		/// <summary>
		/// Converts a y measured upward from the bottom of ScreenRecF into screen y, which grows
		/// downward. With Bottom 500, dat 120 gives 380.
		/// </summary>
		private double ScreenPosY (double dat)
		{
			return ScreenRecF.Bottom - dat;
		}

		/// <summary>
		/// Fixed colour table used only when ColorMode is on. Unlisted codes, and every code in
		/// monochrome mode, give black.
		/// </summary>
		private Color RtnColor (int clno)
		{
			if (ColorMode) {
				if (clno == 1) {
					return Color.Red;
				}
				else if (clno == 2) {
					return Color.Yellow;
				}
				else if (clno == 3) {
					return Color.Lime;
				}
				else if (clno == 4) {
					return Color.Aqua;
				}
				else if (clno == 5) {
					return Color.Blue;
				}
				else if (clno == 6) {
					return Color.Magenta;
				}
				else if (clno == 7) {
					return Color.Black;
				}
				else if (clno == 8) {
					return Color.Gray;
				}
				else if (clno == 9) {
					return Color.Silver;
				}
				else if (clno == 23) {
					return Color.FromArgb (192, 128, 64);
				}
				else if (clno == 30) {
					return Color.FromArgb (255, 128, 0);
				}
				else if (clno == 83)
				{
					return Color.FromArgb(128, 192, 128);
				}
				else if (clno == 150)
				{
					return Color.FromArgb(0, 128, 255);
				}
				else if (clno == 190)
				{
					return Color.FromArgb(128, 64, 255);
				}
				else if (clno == 222)
				{
					return Color.FromArgb(192, 0, 128);
				}
				else if (clno == 255) {
					return Color.White;
				}
                return Color.Black;
			}
			else {
                return Color.Black;
			}
		}

		/// <summary>
		/// Any number outside 0..maxcnt-1 falls back to 0. For example, pno 5 with maxcnt 5 returns
		/// 0.
		/// </summary>
		private int RtnLtypeNo (int pno, int maxcnt)
		{
			if (pno < 0 || pno >= maxcnt) {
				return 0;
			}
			return pno;
		}

		/// <summary>
		/// Same clamp as RtnLtypeNo: an out-of-range layer number becomes 0.
		/// </summary>
		private int RtnLayerNo (int pno, int maxcnt)
		{
			if (pno < 0 || pno >= maxcnt) {
				return 0;
			}
			return pno;
		}

		/// <summary>
		/// Paints a colour map over grid cells that have all four corner values. Each cell is split
		/// into sub-cells about 0.3 drawing units or smaller, filled by bilinear interpolation,
		/// followed by a value legend and a 41-step colour bar. Nothing is drawn if CalSw is 0,
		/// CalFlag is 5, the map is empty or ColorMap is not 1.
		/// </summary>
		private void DrawColorMap (Graphics grp)
		{
			int[] KP = new int[4];
			double ang = 0;
			if (WEnk_Inf.CalSw == 0) {
				return;
			}
			else if (WEnk_Inf.CalFlag == 5) {
				return;
			}
			else if (DigitalMap.GetCount () > 0) {
				if (WEnk_Inf.ColorMap == 1) {
					double val1, val2, a1, b1, d1, d4;
					int bunkatu1;
					int b  = 0;
					var a = new double[] {0,0,0,0,0};
					var cv = new double[] {0,0,0,0};
					var c = new CPointD[4];
					var d = new PointF[] {new PointF(0,0), new PointF(0,0), new PointF(0,0), new PointF(0,0)};
					int kp;
					double xxx, yyy, cx, cy;
					val1 = ContPara.ClrR1;
					val2 = ContPara.ClrR2;
					// When both configured limits are below 0.001, the colour range falls back to
					// the map's own minimum and maximum.
					if (val1 < 0.001 && val2 < 0.001) {
						val1 = DigitalMap.GetMin1F ();
						val2 = DigitalMap.GetMax1F ();
					}
					// Five equally spaced breakpoints are passed to RtnKDHClr. For example, 0 to 8
					// gives 0, 2, 4, 6, 8.
					for (int i = 0; i < 5; i++) {
						a[i] = val1 + (val2 - val1) / 4 * i;
					}
					// Cell sizes near zero are replaced with 1 to avoid dividing by zero below.
					b1 = WEnk_Inf.CalAreaXF[2];
					if (b1 < 0.00001) {
						b1 = 1;
					}
					d1 = WEnk_Inf.CalAreaYF[2];
					if (d1 < 0.00001) {
						d1 = 1;
					}
					// a1 is the cell width on the drawing. With b1=5 and ZumenScale=500, a1=10,
					// bunkatu1=ceil(33.3)=34, and each sub-cell is 10/34≈0.294 wide.
					a1 = b1 * 1000 / WEnk_Inf.ZumenScale;
					if (a1 > 0.3) {
						bunkatu1 = (int)Math.Ceiling (a1 * 10.0 / 3.0);
					}
					else {
						bunkatu1 = 1;
					}
					if (bunkatu1 > 1) {
						a1 = a1 / bunkatu1;
					}
					double wareabx1 = a1;
					a1 = d1 * 1000 / WEnk_Inf.ZumenScale;
					if (a1 > 0.3) {
						b = (int)Math.Ceiling (a1 * 10.0 / 3.0);
					}
					else {
						b = 1;
					}
					if (b > 1) {
						a1 = a1 / b;
					}
					double wareaby1 = a1;
					// KD holds the interpolated values on the (b+1)×(bunkatu1+1) sub-grid of the
					// current cell. Row index runs along y, column index along x.
					double[,] KD = new double [b + 2, bunkatu1 + 2];
					double g = 0;
					double stepx1 = b1 / bunkatu1;
					double stepy1 = d1 / b;
					int Kcount = DigitalMap.GetxxCount ();
					int Ycount = DigitalMap.GetyyCount ();

					// Painting is clipped to the drawing frame; ResetClip below undoes it before
					// the legend is drawn.
					grp.SetClip (new RectangleF ((float)Ox + 10, (float)ScreenPosY (WEnk_Inf.ZumenHight + Oy + 10), 
						(float)WEnk_Inf.ZumenWidth, (float)WEnk_Inf.ZumenHight));
					for (int j = 0; j < Ycount - 1; j++) {
						int ijk = 0;
						int cnt = 0;
						// KP[0],KP[1] are the left corners. They are carried over from the
						// previous cell's right corners, so only two new corners are looked up per
						// step.
						KP[0] = KP[1] = -1;
						for (int i = 0; i < Kcount - 1; i++) {
							int ichk = 0;
							KP[2] = KP[3] = -1;
							// Corner order: 0=(j,i), 1=(j+1,i), 2=(j,i+1), 3=(j+1,i+1). A negative
							// index from GetLSsw means no value.
							for (int ij = 0; ij < 4; ij++) {
								if (KP[ij] < 0) {
									if (ij == 0) {
										KP[ij] = DigitalMap.GetLSsw (j, i);
									}
									else if (ij == 1) {
										KP[ij] = DigitalMap.GetLSsw (j + 1, i);
									}
									else if (ij == 2) {
										KP[ij] = DigitalMap.GetLSsw (j, i + 1);
									}
									else {
										KP[ij] = DigitalMap.GetLSsw (j + 1, i + 1);
									}
									if (KP[ij] >= 0) {
										cv[ij] = DigitalMap.GetValue (KP[ij]).GetFF ();
									}
								}
								if (KP[ij] < 0) {
									ichk = 1;
									break;
								}
							}
							// A missing corner drops the cell and clears all carried state, so the
							// next cell starts afresh.
							if (ichk == 1) {
								KP[0] = -1;
								KP[1] = -1;
								ijk = 0;
								cnt = 0;
								continue;
							}
							CPointD P1 = DigitalMap.GetValue (KP[0]).GetCXY ();
							c[0] = P1;
							// c[] is the cell rectangle in world coordinates, starting from corner
							// 0 and stepping by b1 in x and d1 in y.
							c[1] = new CPointD (c[0].x, c[0].y + d1);
							c[2] = new CPointD (c[0].x + b1, c[0].y + d1);
							c[3] = new CPointD (c[0].x + b1, c[0].y);
							// After the first cell in a run, the left side is taken from the
							// previous right side, and only the two right corners are converted.
							if (cnt == 0) {
								for (int ij = 0; ij < 4; ij++) {
									GlobalObjects.dcal_cvt (c[ij].x, c[ij].y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
										Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10,
										WEnk_Inf.ZumenHight * 0.5 + 10, out xxx, out yyy);
									d[ij] = new PointF ((float)xxx, (float)yyy);
								}
							}
							else {
								d[0] = d[3];
								d[1] = d[2];
								for (int ij = 2; ij < 4; ij++) {
									GlobalObjects.dcal_cvt (c[ij].x, c[ij].y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
										Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10,
										WEnk_Inf.ZumenHight * 0.5 + 10, out xxx, out yyy);
									d[ij] = new PointF ((float)xxx, (float)yyy);
								}
							}
							cnt = 1;
							// The cell is skipped when its far corner is before the frame start or
							// its near corner is past the frame end.
							if (d[2].X < 10 || d[2].Y < 10 || d[0].X > WEnk_Inf.ZumenWidth + 10 || d[0].Y > WEnk_Inf.ZumenHight + 10) {
								KP[0] = -1;
								KP[1] = -1;
								ijk = 0;
							}
							else {
								// The left column is interpolated from the corners only when it
								// was not carried over from the previous cell.
								if (ijk == 0 && KP[0] >= 0 && KP[1] >= 0) {
									for (int kk = 0; kk <= b; kk++) {
										KD[kk, 0] = cv[0] + (cv[1] - cv[0]) / b * kk;
									}
								}
								if (KP[2] >= 0 && KP[3] >= 0) {
									for (int kk = 0; kk <= b; kk++) {
										KD[kk, bunkatu1] = cv[2] + (cv[3] - cv[2]) / b * kk;
									}
								}
								// Interior columns are interpolated linearly between the left and
								// right columns, giving a bilinear fill.
								for (kp = 0; kp <= b; kp++) {
									for (int ii = 1; ii < bunkatu1; ii++) {
										KD[kp, ii] = KD[kp, 0] + (KD[kp, bunkatu1] - KD[kp, 0]) / bunkatu1 * ii;
									}
								}
								for (kp = 0; kp < b; kp++) {
									for (int kk = 0; kk < bunkatu1; kk++) {
										// Sub-cell centre in world coordinates. It is converted,
										// then tested against the frame and then against
										// ScreenRecF.
										xxx = P1.x + stepx1 * kk + stepx1 * 0.5;
										yyy = P1.y + stepy1 * kp + stepy1 * 0.5;
										GlobalObjects.dcal_cvt (xxx, yyy, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
											Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10,
											WEnk_Inf.ZumenHight * 0.5 + 10, out cx, out cy);
										if (cx + wareabx1 * 0.5 < 10 || cx - wareabx1 * 0.5 > WEnk_Inf.ZumenWidth + 10) {
											continue;
										}
										if (cy + wareaby1 * 0.5 < 10 || cy - wareaby1 * 0.5 > WEnk_Inf.ZumenHight + 10) {
											continue;
										}
										d[0].X = (float)(cx - wareabx1 * 0.5 + Ox);
										d[0].Y = (float)ScreenPosY (cy + wareaby1 * 0.5 + Oy);
										d[1].X = (float)(cx + wareabx1 * 0.5 + Ox);
										d[1].Y = (float)ScreenPosY (cy - wareaby1 * 0.5 + Oy);
										if (d [1].X < ScreenRecF.Left || d [0].X > ScreenRecF.Right 
											|| d [1].Y < ScreenRecF.Top || d [0].Y > ScreenRecF.Bottom) {
											continue;
										}
										// The sub-cell colour comes from the mean of its four KD
										// corners.
										g = (KD[kp, kk] + KD[kp + 1, kk] + KD[kp, kk + 1] + KD[kp + 1, kk + 1]) / 4.0;
										Color KDH1 = RtnKDHClr (g, a, 1);
										var SB = new SolidBrush (KDH1);
										// Each fill is 0.1 larger than the sub-cell, so
										// neighbouring rectangles overlap.
										grp.FillRectangle (SB, new RectangleF (d [0].X, d [0].Y, (float)(wareabx1 + 0.1), (float)(wareaby1 + 0.1)));
										SB.Dispose ();
									}
								}
								// The right column becomes the next cell's left column, in KP, KD
								// and cv.
								KP[0] = KP[2];
								KP[1] = KP[3];
								if (KP[0] >= 0 && KP[1] >= 0) {
									ijk = 1;
									for (int kk = 0; kk <= b; kk++) {
										KD[kk, 0] = KD[kk, bunkatu1];
									}
								}
								else {
									ijk = 0;
								}
								if (KP[0] >= 0) {
									cv[0] = cv[2];
								}
								if (KP[1] >= 0) {
									cv[1] = cv[3];
								}
							}
						}
					}
					a = null;
					d = null;
					c = null;
					KP = null;
					cv = null;
					KD = null;
					grp.ResetClip ();
					// Legend values are truncated to three decimals and printed left, middle
					// (their mean) and right, below the frame's right end.
					val1 = Math.Floor (val1 * 1000) / 1000;
					val2 = Math.Floor (val2 * 1000) / 1000;
					float moji = 3.0f;
					string DataP = String.Format ("{0:0.000}", val1);
					float xpostmp = (float)(WEnk_Inf.ZumenWidth + 10 - 58.5 + Ox);
					float ypostmp = (float)ScreenPosY (-4 + Oy);
					float ypos2tmp = (float)ScreenPosY (-7 + Oy);
					// The font size is in millimetres, so the text height tracks the 3-unit bar.
					Font FontG = new Font ("ＭＳ ゴシック", moji, GraphicsUnit.Millimeter);
					grp.DrawString (DataP, FontG, Brushes.Black, xpostmp, ypostmp - moji, StringFormat.GenericTypographic);
					val1 = (val1 + val2) * 0.5;
					DataP = String.Format ("{0:0.000}", val1);
					xpostmp = (float)(WEnk_Inf.ZumenWidth + 10 - 37.75 + Ox);
					grp.DrawString (DataP, FontG, Brushes.Black, xpostmp, ypostmp - moji, StringFormat.GenericTypographic);
					DataP = String.Format ("{0:0.000}", val2);
					xpostmp = (float)(WEnk_Inf.ZumenWidth + 10 - 17 + Ox);
					grp.DrawString (DataP, FontG, Brushes.Black, xpostmp, ypostmp - moji, StringFormat.GenericTypographic);
					FontG.Dispose ();
					// The bar is drawn only when its row is vertically on screen. Strips off
					// screen horizontally are skipped, but the x position still advances.
					if (ypos2tmp > ScreenRecF.Top && ypostmp < ScreenRecF.Bottom) {
						xpostmp = (float)(WEnk_Inf.ZumenWidth + 10 - 55.5 + Ox);
						d4 = 55.5;
						// 41 strips, each 1 unit apart. The first (i=40) is red, and the colour
						// passes yellow at i=30, green at 20 and cyan at 10, ending blue at i=0.
						// ypos2tmp is used as the next strip's x.
						for (int i = 40; i >= 0; i--) {
							d4 = d4 - 1;
							ypos2tmp = (float)(WEnk_Inf.ZumenWidth + 10 - d4 + Ox);
							if (ypos2tmp < ScreenRecF.Left || xpostmp > ScreenRecF.Right) {
								xpostmp = ypos2tmp;
								continue;
							}
							Color kdh2;
							if (i == 0) {
								kdh2 = Color.FromArgb ((int)0, (int)0, (int)255);
							}
							else if (i == 1) {
								kdh2 = Color.FromArgb ((int)0, (int)25, (int)255);
							}
							else if (i == 2) {
								kdh2 = Color.FromArgb ((int)0, (int)51, (int)255);
							}
							else if (i == 3) {
								kdh2 = Color.FromArgb ((int)0, (int)76, (int)255);
							}
							else if (i == 4) {
								kdh2 = Color.FromArgb ((int)0, (int)102, (int)255);
							}
							else if (i == 5) {
								kdh2 = Color.FromArgb ((int)0, (int)127, (int)255);
							}
							else if (i == 6) {
								kdh2 = Color.FromArgb ((int)0, (int)153, (int)255);
							}
							else if (i == 7) {
								kdh2 = Color.FromArgb ((int)0, (int)178, (int)255);
							}
							else if (i == 8) {
								kdh2 = Color.FromArgb ((int)0, (int)204, (int)255);
							}
							else if (i == 9) {
								kdh2 = Color.FromArgb ((int)0, (int)230, (int)255);
							}
							else if (i == 10) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)255);
							}
							else if (i == 11) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)230);
							}
							else if (i == 12) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)204);
							}
							else if (i == 13) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)178);
							}
							else if (i == 14) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)153);
							}
							else if (i == 15) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)127);
							}
							else if (i == 16) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)102);
							}
							else if (i == 17) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)76);
							}
							else if (i == 18) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)51);
							}
							else if (i == 19) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)25);
							}
							else if (i == 20) {
								kdh2 = Color.FromArgb ((int)0, (int)255, (int)0);
							}
							else if (i == 21) {
								kdh2 = Color.FromArgb ((int)25, (int)255, (int)0);
							}
							else if (i == 22) {
								kdh2 = Color.FromArgb ((int)51, (int)255, (int)0);
							}
							else if (i == 23) {
								kdh2 = Color.FromArgb ((int)76, (int)255, (int)0);
							}
							else if (i == 24) {
								kdh2 = Color.FromArgb ((int)102, (int)255, (int)0);
							}
							else if (i == 25) {
								kdh2 = Color.FromArgb ((int)127, (int)255, (int)0);
							}
							else if (i == 26) {
								kdh2 = Color.FromArgb ((int)153, (int)255, (int)0);
							}
							else if (i == 27) {
								kdh2 = Color.FromArgb ((int)178, (int)255, (int)0);
							}
							else if (i == 28) {
								kdh2 = Color.FromArgb ((int)204, (int)255, (int)0);
							}
							else if (i == 29) {
								kdh2 = Color.FromArgb ((int)230, (int)255, (int)0);
							}
							else if (i == 30) {
								kdh2 = Color.FromArgb ((int)255, (int)255, (int)0);
							}
							else if (i == 31) {
								kdh2 = Color.FromArgb ((int)255, (int)230, (int)0);
							}
							else if (i == 32) {
								kdh2 = Color.FromArgb ((int)255, (int)204, (int)0);
							}
							else if (i == 33) {
								kdh2 = Color.FromArgb ((int)255, (int)178, (int)0);
							}
							else if (i == 34) {
								kdh2 = Color.FromArgb ((int)255, (int)153, (int)0);
							}
							else if (i == 35) {
								kdh2 = Color.FromArgb ((int)255, (int)127, (int)0);
							}
							else if (i == 36) {
								kdh2 = Color.FromArgb ((int)255, (int)102, (int)0);
							}
							else if (i == 37) {
								kdh2 = Color.FromArgb ((int)255, (int)76, (int)0);
							}
							else if (i == 38) {
								kdh2 = Color.FromArgb ((int)255, (int)51, (int)0);
							}
							else if (i == 39) {
								kdh2 = Color.FromArgb ((int)255, (int)25, (int)0);
							}
							else {
								kdh2 = Color.FromArgb ((int)255, (int)0, (int)0);
							}
							var SB = new SolidBrush (kdh2);
							grp.FillRectangle (SB, new RectangleF (xpostmp, ypostmp, 1.0f + 0.1f, 3.0f));
							SB.Dispose ();
							xpostmp = ypos2tmp;
						}
					}
				}
			}
			return;
		}

		/// <summary>
		/// Fills the outline of each block with its fill colour, clipped to the drawing frame, when
		/// ColorSw is 1. Blocks with a negative pen or a white fill are skipped.
		/// </summary>
		private void DrawFillBlk (Graphics g)
		{
			double ang = 0;
			if (WEnk_Inf.ColorSw != 1) {
				return;
			}
			int[] wpP = new int[Sokuten.GetCount () + 1];
			int[] wpL = new int[Line.GetCount ()];
			ChkLPInfo (1);
			g.SetClip (new RectangleF ((float)Ox + 10, (float)ScreenPosY (WEnk_Inf.ZumenHight + Oy + 10),
				(float)WEnk_Inf.ZumenWidth, (float)WEnk_Inf.ZumenHight));
			for (int i = 0; i < Block.GetCount (); i++) {
				CBlockZokusei tt = Block.GetZokusei (i);
				if (tt.GetPenNo () < 0) {
					continue;
				}
				else if (tt.GetFillClr () == Color.White) {
					continue;
				}
				else if (tt.GetFillClr ().R == 255 && tt.GetFillClr ().G == 255 && tt.GetFillClr ().B == 255) {
					continue;
				}
				// get_BlkArea fills wpP from the block's point. Its result plus one is used as the
				// number of Sokuten indices to read, and at least two are required.
				int c = get_BlkArea (wpP, wpL, tt.GetPoint ().x, tt.GetPoint ().y) + 1;
				if (c > 1) {
					PointF[] BlkP = new PointF[c];
					// The screen bounding box starts from ±9999 and shrinks as vertices are added.
					// It is used only to skip polygons entirely off screen.
					PointF P1 = new PointF (9999, 9999);
					PointF P2 = new PointF (-9999, -9999);
					double t1, t2;
					for (int i2 = 0; i2 < c; i2++) {
						GlobalObjects.dcal_cvt (Sokuten.GetZokusei (wpP[i2]).GetPoint ().x,
							Sokuten.GetZokusei (wpP[i2]).GetPoint ().y,
							WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos (ang),
							Math.Sin (ang), 1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10,
							WEnk_Inf.ZumenHight * 0.5 + 10, out t1, out t2);
						BlkP[i2] = new PointF ((float)(t1 + Ox), (float)ScreenPosY (t2 + Oy));
						P1 = new PointF (Math.Min (P1.X, BlkP[i2].X), Math.Min (P1.Y, BlkP[i2].Y));
						P2 = new PointF (Math.Max (P2.X, BlkP[i2].X), Math.Max (P2.Y, BlkP[i2].Y));
					}
					if (P2.X < ScreenRecF.Left || P1.X > ScreenRecF.Right
						|| P2.Y < ScreenRecF.Top || P1.Y > ScreenRecF.Bottom) {
						BlkP = null;
						continue;
					}
					var pp1 = new SolidBrush (tt.GetFillClr ());
					g.FillPolygon (pp1, BlkP);
					pp1.Dispose ();
					BlkP = null;
				}
			}
			wpL = null;
			wpP = null;
			g.ResetClip ();
		}
	}
}
