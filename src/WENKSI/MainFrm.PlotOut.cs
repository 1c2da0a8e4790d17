/*
 * Renders the records loaded from the print file onto a GDI+ surface, and exports them either as
 * an R12 DXF file or again in the same text record format. Every output walks Jun in order, using
 * cmdkind to choose the record array and cmdnum as the index into it, so drawing order follows
 * file order. A polyline spans several Jun entries: a psw 0 point opens it, a psw 2 point ends it,
 * and the points in between are carried across loop iterations. Both exports first reload the
 * print file through PltLoad, which replaces the records in memory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		/************************************************************************************/
		/*  作図レコードの出力（印刷・プレビュー、DXF、BFO）                                */
		/*  レコードは Jun の順（ファイルに書かれた順）にたどる。                            */
		/************************************************************************************/

		// 印刷用ファイル名（PltMakeFile と同じ）
		private string PltFileName()
		{
			string SFname = GlobalObjects.gSysPath;
			if (SFname.EndsWith(@"\") == false)
			{
				SFname += @"\";
			}
			return SFname + @"SBPLOT01.PLT";
		}

		// レコードのレイヤ番号からレイヤ
		private CLayer PltLayer(int pno)
		{
			// pno is a layer number, not an index; RtnLayerNo turns it into a position among the
			// first Layercnt entries.
			return Layer[RtnLayerNo(pno, Layercnt)];
		}

		// レイヤの線種・線幅(1/100mm)・色のペン
		private Pen PltPen(int pno)
		{
			CLayer ly = PltLayer(pno);
			CLtype lt = Ltype[RtnLtypeNo(ly.lno, Ltypecnt)];
			// Width is stored in 1/100 mm and the page unit is mm, so lw 25 gives a 0.25 mm pen.
			Pen pen = new Pen(RtnColor(ly.clno), (float)(ly.lw / 100.0));
			if (lt.lt > 0 && lt.dl > 0)
			{
				// 破線の長さはペン幅の倍数で指定する
				float[] pat = new float[lt.lt];
				for (int i = 0; i < lt.lt; i++)
				{
					// Even positions are dashes and odd positions are gaps; GDI+ scales
					// DashPattern by the pen width, so each length is divided by it, e.g. rl 2, dl
					// 1 and lt 4 with a 0.25 mm pen give 8, 4, 8, 4.
					pat[i] = (float)((i % 2 == 0 ? lt.rl : lt.dl) / pen.Width);
				}
				pen.DashPattern = pat;
			}
			return pen;
		}

		// 用紙座標(mm, 上向きY)から印刷面の座標へ
		private PointF PltPnt(double x, double y)
		{
			// Ox and Oy shift the paper coordinates before Y goes through ScreenPosY; the ellipse
			// and arc code below treats the result as a downward Y axis.
			return new PointF((float)(x + Ox), (float)ScreenPosY(y + Oy));
		}

		/// <summary>
		/// 読み込んだ作図レコードを印刷面に描く（PageUnit は mm）。
		/// </summary>
		private void DrawFigure(Graphics g)
		{
			List<PointF> pl = new List<PointF>();
			for (int i = 0; i < Juncnt; i++)
			{
				int n = Jun[i].cmdnum;
				switch (Jun[i].cmdkind)
				{
					case 3:		// 線分
						using (Pen pen = PltPen(Dline[n].pno))
						{
							g.DrawLine(pen, PltPnt(Dline[n].xa, Dline[n].ya), PltPnt(Dline[n].xb, Dline[n].yb));
						}
						break;
					case 4:		// 連続線（終点で描く）
						// A start point drops any points left from a polyline that never reached
						// its end point.
						if (Plline[n].psw == 0) pl.Clear();
						pl.Add(PltPnt(Plline[n].xa, Plline[n].ya));
						if (Plline[n].psw == 2)
						{
							using (Pen pen = PltPen(Plline[n].pno))
							{
								// csw 1 joins the last point back to the first; any other value
								// leaves the run open.
								if (Plline[n].csw == 1) g.DrawPolygon(pen, pl.ToArray());
								else g.DrawLines(pen, pl.ToArray());
							}
							pl.Clear();
						}
						break;
					case 5:		// 点マーク
						using (Pen pen = PltPen(Aploff[n].pno))
						{
							// With upward Y, the top-left corner of the bounding square is (x - r,
							// y + r), which becomes the top-left corner on the downward surface.
							PointF p = PltPnt(Aploff[n].xa - Aploff[n].r, Aploff[n].ya + Aploff[n].r);
							g.DrawEllipse(pen, p.X, p.Y, (float)(Aploff[n].r * 2), (float)(Aploff[n].r * 2));
						}
						break;
					case 7:		// 円弧
						{
							CGcir c = Gcir[n];
							double r, a1, sw;
							GcirArc(c, out r, out a1, out sw);
							using (Pen pen = PltPen(c.pno))
							{
								// The angles are negated below, e.g. a1 30 and sw 90 become -30
								// and -90, so the arc still sweeps from the start point toward the
								// end point.
								PointF p = PltPnt(c.xc - r, c.yc + r);
								// 画面は下向きYなので角度の向きが逆になる
								g.DrawArc(pen, p.X, p.Y, (float)(r * 2), (float)(r * 2), (float)-a1, (float)-sw);
							}
						}
						break;
					case 8:		// 矢印
						{
							double[] ah = ArohdLines(Arohd[n]);
							using (Pen pen = PltPen(Arohd[n].pno))
							{
								for (int k = 0; k < ah.Length; k += 4)
								{
									g.DrawLine(pen, PltPnt(ah[k], ah[k + 1]), PltPnt(ah[k + 2], ah[k + 3]));
								}
							}
						}
						break;
					case 9:		// 文字列
						DrawVkanji(g, Vkanji[n]);
						break;
				}
			}
		}

		// 円弧の半径、反時計回りの開始角(度)と回転角(度, 0より大きく360以下)
		private void GcirArc(CGcir c, out double r, out double a1, out double sw)
		{
			double a2;
			// The radius comes from the start point alone; the end point contributes only its
			// angle.
			r = Math.Sqrt((c.xs - c.xc) * (c.xs - c.xc) + (c.ys - c.yc) * (c.ys - c.yc));
			a1 = Math.Atan2(c.ys - c.yc, c.xs - c.xc) * 180 / Math.PI;
			a2 = Math.Atan2(c.ye - c.yc, c.xe - c.xc) * 180 / Math.PI;
			// An ic of zero or more is treated as counterclockwise.
			if (c.ic < 0)
			{
				// 時計回りは終点から始点への反時計回りと同じ
				double w = a1; a1 = a2; a2 = w;
			}
			// Wrapping into (0, 360] turns equal start and end angles into a full circle; e.g. a1
			// 90 and a2 0 counterclockwise give -90 and then 270, while ic < 0 swaps them to 0 and
			// 90 and gives 90.
			sw = a2 - a1;
			while (sw <= 0) sw += 360;
		}

		// 矢印の線（軸と矢じり2本）を x1,y1,x2,y2 の並びで返す。矢じりは先端 (xb,yb) 側。
		private double[] ArohdLines(CArohd a)
		{
			double len = Math.Sqrt((a.xb - a.xa) * (a.xb - a.xa) + (a.yb - a.ya) * (a.yb - a.ya));
			// A zero-length arrow has no direction, so only the shaft is returned and no head is
			// drawn.
			if (len <= 0)
			{
				return new double[] { a.xa, a.ya, a.xb, a.yb };
			}
			double ux = (a.xb - a.xa) / len, uy = (a.yb - a.ya) / len;
			double bx = a.xb - ux * a.al, by = a.yb - uy * a.al;	// 矢じりの付け根
			// (ux, uy) is the unit direction and (wx, wy) is half the head width along its left
			// normal; for (0,0)-(10,0) with al 2 and aw 1, the base is (8,0) and the barbs run
			// from (8,0.5) and (8,-0.5) to (10,0).
			double wx = -uy * a.aw * 0.5, wy = ux * a.aw * 0.5;
			return new double[] {
				a.xa, a.ya, a.xb, a.yb,
				bx + wx, by + wy, a.xb, a.yb,
				bx - wx, by - wy, a.xb, a.yb };
		}

		/// <summary>
		/// 文字列を1文字ずつ描く。Shift_JIS の1バイトを全角幅の半分として送り、
		/// "\u" から "\m" までは上付き（半分の大きさ）で描く。
		/// </summary>
		private void DrawVkanji(Graphics g, CVkanji v)
		{
			// Returning here also keeps the width/height ratios below from dividing by zero.
			if (v.height <= 0 || v.width <= 0) return;
			Encoding sjis = Encoding.GetEncoding("Shift_JIS");
			PointF p = PltPnt(v.posx, v.posy);
			float h = (float)v.height;
			GraphicsState st = g.Save();
			g.TranslateTransform(p.X, p.Y);
			// Rotation is negated because the angle is counterclockwise on paper while Y on the
			// surface runs downward.
			g.RotateTransform((float)-v.rad);
			// 全角の字幅が v.width になるよう横に伸縮する（以下、横は高さ基準の単位）
			g.ScaleTransform((float)(v.width / v.height), 1.0f);
			// Spacing is given in paper mm but is applied before the horizontal scale, so it is
			// divided by that scale first; e.g. height 4, width 3 and space 1 give 1.333, which
			// the 0.75 scale turns back into 1 mm.
			double sp = v.space * v.height / v.width;
			using (Font fnt = new Font("ＭＳ ゴシック", h, GraphicsUnit.Millimeter))
			using (Font fnts = new Font("ＭＳ ゴシック", h * 0.5f, GraphicsUnit.Millimeter))
			using (SolidBrush br = new SolidBrush(RtnColor(PltLayer(v.pno).clno)))
			{
				double x = 0;
				bool up = false;
				string s = v.moji;
				for (int i = 0; i < s.Length; i++)
				{
					if (s[i] == '\\' && i + 1 < s.Length && (s[i + 1] == 'u' || s[i + 1] == 'm'))
					{
						up = (s[i + 1] == 'u');
						i++;
						continue;
					}
					string c = s.Substring(i, 1);
					// A one-byte character advances half a full-width step and a two-byte
					// character a full step, e.g. 2 and 4 when h is 4; in superscript the advance
					// is halved again.
					double w = sjis.GetByteCount(c) * h * 0.5;
					// 位置は変換で与え、文字は原点に描く
					GraphicsState st2 = g.Save();
					// DrawString places the top of the text at the origin, so moving up by h
					// brings the character's bottom close to the record's position.
					g.TranslateTransform((float)x, -h);
					g.DrawString(c, up ? fnts : fnt, br, 0, 0, StringFormat.GenericTypographic);
					g.Restore(st2);
					x += (up ? w * 0.5 : w) + sp;
				}
			}
			g.Restore(st);
		}

		/************************************************************************************/
		/*  DXF 出力                                                                        */
		/************************************************************************************/

		private static void DxfOut(StreamWriter f, int code, string val)
		{
			// Each group takes two lines: the code right-aligned in three columns, then its value.
			f.WriteLine(code.ToString().PadLeft(3));
			f.WriteLine(val);
		}

		private static void DxfOut(StreamWriter f, int code, double val)
		{
			// Invariant culture keeps the decimal point a period; the format forces at least one
			// decimal and rounds to six places, e.g. 2 gives 2.0 and 1.23456789 gives 1.234568.
			DxfOut(f, code, val.ToString("0.0#####", CultureInfo.InvariantCulture));
		}

		private static void DxfOut(StreamWriter f, int code, int val)
		{
			DxfOut(f, code, val.ToString().PadLeft(6));
		}

		private void DxfEnt(StreamWriter f, string ent, int pno)
		{
			DxfOut(f, 0, ent);
			DxfOut(f, 8, PltLayer(pno).name);
		}

		/// <summary>
		/// Points use the code triplet code, code+10 and code+20, so 10 gives 10/20/30 and 11 gives
		/// 11/21/31, with Z fixed at 0.
		/// </summary>
		private void DxfXY(StreamWriter f, int code, double x, double y)
		{
			DxfOut(f, code, x);
			DxfOut(f, code + 10, y);
			DxfOut(f, code + 20, 0.0);
		}

		private void DxfLine(StreamWriter f, double xa, double ya, double xb, double yb, int pno)
		{
			DxfEnt(f, "LINE", pno);
			DxfXY(f, 10, xa, ya);
			DxfXY(f, 11, xb, yb);
		}

		// 印刷用ファイルの作図レコードを読み込む（読めなければ知らせる）
		private bool PltLoad(string kind)
		{
			// When the read fails, a message shows the file path under the caller's caption, and
			// the caller then writes nothing.
			if (MySerialize(PltFileName()))
				return true;
			MessageBox.Show("印刷ファイル[" + PltFileName() + "]を読み込めません。", kind, MessageBoxButtons.OK);
			return false;
		}

		/// <summary>
		/// 印刷用ファイルを読み込み、作図レコードを DXF(R12 形式, 文字は Shift_JIS)で書く。
		/// 座標は用紙上の mm。
		/// </summary>
		private void Put_Dxf(string PathName)
		{
			if (PltLoad("DXF") == false)
				return;
			try
			{
				using (StreamWriter f = new StreamWriter(PathName, false, Encoding.GetEncoding("Shift_JIS")))
				{
					int i;
					DxfOut(f, 0, "SECTION");
					DxfOut(f, 2, "HEADER");
					DxfOut(f, 9, "$ACADVER");
					// AC1009 marks R12, and ANSI_932 declares the Shift_JIS code page that the
					// writer uses for names and text.
					DxfOut(f, 1, "AC1009");
					DxfOut(f, 9, "$DWGCODEPAGE");
					DxfOut(f, 3, "ANSI_932");
					DxfOut(f, 0, "ENDSEC");

					DxfOut(f, 0, "SECTION");
					DxfOut(f, 2, "TABLES");
					DxfOut(f, 0, "TABLE");
					DxfOut(f, 2, "LTYPE");
					DxfOut(f, 70, Ltypecnt);
					for (i = 0; i < Ltypecnt; i++)
					{
						DxfOut(f, 0, "LTYPE");
						DxfOut(f, 2, Ltype[i].name);
						DxfOut(f, 70, 0);
						DxfOut(f, 3, "");
						// 72 = 65 is the alignment code 'A'; 73 is the element count and 40 is the
						// pattern length, written as rl + dl.
						DxfOut(f, 72, 65);
						DxfOut(f, 73, Ltype[i].lt);
						DxfOut(f, 40, Ltype[i].lt > 0 ? Ltype[i].rl + Ltype[i].dl : 0.0);
						for (int k = 0; k < Ltype[i].lt; k++)
						{
							// DXF marks dashes as positive and gaps as negative, alternating in
							// the same order as the printing pen.
							DxfOut(f, 49, k % 2 == 0 ? Ltype[i].rl : -Ltype[i].dl);
						}
					}
					DxfOut(f, 0, "ENDTAB");
					DxfOut(f, 0, "TABLE");
					DxfOut(f, 2, "LAYER");
					DxfOut(f, 70, Layercnt);
					for (i = 0; i < Layercnt; i++)
					{
						DxfOut(f, 0, "LAYER");
						DxfOut(f, 2, Layer[i].name);
						DxfOut(f, 70, 0);
						DxfOut(f, 62, Layer[i].clno);
						// The layer's line type number is resolved to a name through RtnLtypeNo,
						// because DXF links layers to line types by name.
						DxfOut(f, 6, Ltype[RtnLtypeNo(Layer[i].lno, Ltypecnt)].name);
					}
					DxfOut(f, 0, "ENDTAB");
					DxfOut(f, 0, "ENDSEC");

					DxfOut(f, 0, "SECTION");
					DxfOut(f, 2, "ENTITIES");
					for (i = 0; i < Juncnt; i++)
					{
						int n = Jun[i].cmdnum;
						switch (Jun[i].cmdkind)
						{
							case 3:
								DxfLine(f, Dline[n].xa, Dline[n].ya, Dline[n].xb, Dline[n].yb, Dline[n].pno);
								break;
							case 4:
								// The POLYLINE header is written only at a start point: 66 = 1
								// says vertices follow, the 10 point is a dummy, and 70 = 1 closes
								// the shape when csw is 1; a psw 2 point then ends the run with
								// SEQEND.
								if (Plline[n].psw == 0)
								{
									DxfEnt(f, "POLYLINE", Plline[n].pno);
									DxfOut(f, 66, 1);
									DxfXY(f, 10, 0.0, 0.0);
									DxfOut(f, 70, Plline[n].csw == 1 ? 1 : 0);
								}
								DxfEnt(f, "VERTEX", Plline[n].pno);
								DxfXY(f, 10, Plline[n].xa, Plline[n].ya);
								if (Plline[n].psw == 2)
								{
									DxfEnt(f, "SEQEND", Plline[n].pno);
								}
								break;
							case 5:
								// Point marks become plain circles, and the mark kind pk is not
								// exported.
								DxfEnt(f, "CIRCLE", Aploff[n].pno);
								DxfXY(f, 10, Aploff[n].xa, Aploff[n].ya);
								DxfOut(f, 40, Aploff[n].r);
								break;
							case 7:
								{
									CGcir c = Gcir[n];
									double r, a1, sw;
									GcirArc(c, out r, out a1, out sw);
									// GcirArc never returns more than 360, so only a full sweep
									// becomes a CIRCLE.
									DxfEnt(f, sw >= 360 ? "CIRCLE" : "ARC", c.pno);
									DxfXY(f, 10, c.xc, c.yc);
									DxfOut(f, 40, r);
									if (sw < 360)
									{
										// Angles are moved into [0, 360) for the counterclockwise
										// ARC, e.g. a1 -90 with sw 270 gives a start of 270 and an
										// end of 180.
										DxfOut(f, 50, (a1 + 360) % 360);
										DxfOut(f, 51, (a1 + sw + 360) % 360);
									}
								}
								break;
							case 8:
								{
									double[] ah = ArohdLines(Arohd[n]);
									for (int k = 0; k < ah.Length; k += 4)
									{
										DxfLine(f, ah[k], ah[k + 1], ah[k + 2], ah[k + 3], Arohd[n].pno);
									}
								}
								break;
							case 9:
								{
									CVkanji v = Vkanji[n];
									// 上付きの指定（\u, \m）は外して普通の文字にする
									string s = v.moji.Replace("\\u", "").Replace("\\m", "");
									DxfEnt(f, "TEXT", v.pno);
									DxfXY(f, 10, v.posx, v.posy);
									DxfOut(f, 40, v.height);
									DxfOut(f, 1, s);
									// rad is already in degrees, and group 41 is the width factor,
									// e.g. width 3 on height 4 gives 0.75.
									DxfOut(f, 50, v.rad);
									DxfOut(f, 41, v.width / v.height);
								}
								break;
						}
					}
					DxfOut(f, 0, "ENDSEC");
					DxfOut(f, 0, "EOF");
				}
			}
			catch
			{
				MessageBox.Show("DXFファイル[" + PathName + "]を作成できません。", "DXF", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// BFO 出力。形式を決める資料がないため、印刷用ファイルの作図レコードを同じ
		/// テキスト形式（LT LY DL LL AP GC AH VJ、Shift_JIS）で書き出す。
		/// MySerialize で読み戻せば同じレコードになる。
		/// </summary>
		private void Put_Bfo(string PathName)
		{
			if (PltLoad("BFO") == false)
				return;
			try
			{
				using (StreamWriter f = new StreamWriter(PathName, false, Encoding.GetEncoding("Shift_JIS")))
				{
					// 先頭の2件は MySerialize が自分で登録する既定の線種とレイヤなので書かない
					for (int i = 2; i < Juncnt; i++)
					{
						// Kinds 1 and 2 are written here as LT and LY, unlike DrawFigure and
						// Put_Dxf, which pass over them in the Jun walk; any kind not listed is
						// dropped.
						int n = Jun[i].cmdnum;
						switch (Jun[i].cmdkind)
						{
							case 1: p_ltype(f, Ltype[n].rl, Ltype[n].dl, Ltype[n].lt, Ltype[n].lno, Ltype[n].name); break;
							case 2: p_layer(f, Layer[n].lno, Layer[n].lw, Layer[n].clno, Layer[n].pno, Layer[n].name); break;
							case 3: p_dline(f, Dline[n].xa, Dline[n].ya, Dline[n].xb, Dline[n].yb, Dline[n].pno); break;
							case 4: p_plline(f, Plline[n].xa, Plline[n].ya, Plline[n].psw, Plline[n].csw, Plline[n].pno); break;
							case 5: p_aploff(f, Aploff[n].xa, Aploff[n].ya, Aploff[n].r, Aploff[n].pk, Aploff[n].pno); break;
							case 7: p_gcir(f, Gcir[n].xs, Gcir[n].ys, Gcir[n].xc, Gcir[n].yc, Gcir[n].xe, Gcir[n].ye, Gcir[n].ic, Gcir[n].pno); break;
							case 8: p_arohd(f, Arohd[n].xa, Arohd[n].ya, Arohd[n].xb, Arohd[n].yb, Arohd[n].al, Arohd[n].aw, Arohd[n].ic, Arohd[n].pno); break;
							case 9: vkanji(f, Vkanji[n].posx, Vkanji[n].posy, Vkanji[n].height, Vkanji[n].width, Vkanji[n].space, Vkanji[n].moji, Vkanji[n].rad, Vkanji[n].pno); break;
						}
					}
				}
			}
			catch
			{
				MessageBox.Show("BFOファイル[" + PathName + "]を作成できません。", "BFO", MessageBoxButtons.OK);
			}
		}
	}
}
