/*
 * Writes plotting records as text lines, each a two-letter kind followed by comma-separated
 * fields, and reads such lines back into growable record arrays held on MainFrm. InitMyDocument
 * zeroes every counter, Juncnt included, but keeps the arrays, so a reload overwrites the old
 * objects slot by slot. Each *Set method takes the fields already split off after the kind, grows
 * its array through PltGrow, fills the slot at its counter and only then increments the counter.
 * The field order each p_ writer emits must match the token indices its *Set reader uses.
 */
using System;
using System.IO;

namespace WENKSI
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		// メモリファイル（終了時に閉じるだけの空のストリーム）
		private MemoryStream _memFile = new MemoryStream();

		/************************************************************************************/
		/*  作図レコードの書き出し（SBPLOT01.PLT）                                          */
		/*  1行1レコード、先頭2文字がレコード種別、以降はカンマ区切り。                      */
		/*  座標・寸法は用紙上の mm、pno はレイヤ番号。                                      */
		/************************************************************************************/

		// 尺度（読み込み側では使わない）
		private void p_scale(StreamWriter file, int sc, double x, double y, double ang)
		{
			// WriteLine with a format string formats numbers through the writer's format provider,
			// which defaults to the current culture, and the readers use double.Parse and
			// int.Parse under the current culture too, so a file reads back as written only under
			// the same culture settings.
			file.WriteLine("SC{0},{1},{2},{3}", sc, x, y, ang);
		}

		// 作図範囲（読み込み側では使わない）
		private void p_extent(StreamWriter file, double xmin, double ymin, double xmax, double ymax)
		{
			file.WriteLine("EX{0},{1},{2},{3}", xmin, ymin, xmax, ymax);
		}

		// 用紙寸法（読み込み側では使わない）
		private void p_size(StreamWriter file, double w, double h)
		{
			file.WriteLine("SZ{0},{1}", w, h);
		}

		// 線種：実線長,空白長,要素数,線種番号,線種名
		private void p_ltype(StreamWriter file, double rl, double dl, int lt, int lno, string name)
		{
			file.WriteLine("LT{0},{1},{2},{3},{4}", rl, dl, lt, lno, name);
		}

		// レイヤ：線種番号,線幅(1/100mm),色番号,レイヤ番号,レイヤ名
		private void p_layer(StreamWriter file, int lno, int lw, int clno, int pno, string name)
		{
			file.WriteLine("LY{0},{1},{2},{3},{4}", lno, lw, clno, pno, name);
		}

		// 線分：始点X,Y,終点X,Y,レイヤ
		private void p_dline(StreamWriter file, double xa, double ya, double xb, double yb, int pno)
		{
			file.WriteLine("DL{0},{1},{2},{3},{4}", xa, ya, xb, yb, pno);
		}

		// 連続線の1点：X,Y,(0:始点 1:中間 2:終点),(1:閉じる),レイヤ
		private void p_plline(StreamWriter file, double xa, double ya, int psw, int csw, int pno)
		{
			file.WriteLine("LL{0},{1},{2},{3},{4}", xa, ya, psw, csw, pno);
		}

		// 点マーク（小円）：X,Y,半径,種類,レイヤ
		private void p_aploff(StreamWriter file, double xa, double ya, double r, int pk, int pno)
		{
			file.WriteLine("AP{0},{1},{2},{3},{4}", xa, ya, r, pk, pno);
		}

		// 円弧：始点X,Y,中心X,Y,終点X,Y,向き(負:時計回り 正:反時計回り),レイヤ
		private void p_gcir(StreamWriter file, double xs, double ys, double xc, double yc, double xe, double ye, int ic, int pno)
		{
			file.WriteLine("GC{0},{1},{2},{3},{4},{5},{6},{7}", xs, ys, xc, yc, xe, ye, ic, pno);
		}

		// 矢印：根元X,Y,先端X,Y,矢じり長さ,矢じり幅,種類,レイヤ
		private void p_arohd(StreamWriter file, double xa, double ya, double xb, double yb, double al, double aw, int ic, int pno)
		{
			file.WriteLine("AH{0},{1},{2},{3},{4},{5},{6},{7}", xa, ya, xb, yb, al, aw, ic, pno);
		}

		// 文字列：左下X,Y,高さ,全角幅,字間,角度(度),レイヤ,文字列
		// 文字列は最後の欄なので、カンマを含んでもよい。
		private void vkanji(StreamWriter file, double posx, double posy, double height, double width, double space, string moji, double rad, int pno)
		{
			// The record puts rad and pno before the string even though the parameters list moji
			// first; VkanjiSet reads tokens 5, 6 and 7 in this record order.
			file.WriteLine("VJ{0},{1},{2},{3},{4},{5},{6},{7}", posx, posy, height, width, space, rad, pno, moji);
		}

		/// <summary>
		/// コンター数値の配置。線分 (xa,ya)-(xb,yb) の中央に nmoji 文字（1文字 wmoji 幅）を
		/// 置くときの文字の左下位置と角度(度)を返す。dl は線分に直交する方向のずれ
		/// （負で下へ）。画面用の GlobalObjects.p_contdrw を用紙座標（上向き Y）で使う。
		/// </summary>
		private void p_cntdrw(double xa, double ya, double xb, double yb, double dat, int idt,
			int nmoji, double wmoji, double dl, out double xk, out double yk, out double rd)
		{
			// Y is negated going in so the screen routine sees a downward axis, and the width
			// passed is that of the whole string, e.g. 3 characters of 2.5 mm give 7.5.
			GlobalObjects.p_contdrw(xa, -ya, xb, -yb, dat, idt, nmoji * wmoji, dl, out xk, out yk, out rd);
			// Only the resulting Y is flipped back; xk and rd come back exactly as the routine
			// returns them.
			yk = -yk;
		}

		/************************************************************************************/
		/*  作図レコードの読み込み（MySerialize から）                                      */
		/************************************************************************************/

		// 作図データを空にする（配列はそのまま使う）
		private void InitMyDocument()
		{
			// Slots past each counter still hold old objects, which the next *Set calls overwrite
			// field by field.
			Ltypecnt = 0;
			Layercnt = 0;
			Dlinecnt = 0;
			Pllinecnt = 0;
			Aploffcnt = 0;
			Gcircnt = 0;
			Arohdcnt = 0;
			Vkanjicnt = 0;
			Juncnt = 0;
		}

		// 配列が一杯なら inc 個増やす（JunSet と同じ増やし方）
		private static T[] PltGrow<T>(T[] ary, int cnt, ref int max, int inc) where T : new()
		{
			if (cnt < max) return ary;
			// When the array is full, max grows by inc through the ref parameter so the caller's
			// limit stays in step, e.g. cnt = max = 100 with inc 50 gives a 150-slot array.
			max += inc;
			T[] wk = new T[max];
			// Every slot gets a fresh object first, because the *Set methods write into the object
			// already at the counter instead of assigning a new one.
			for (int i = 0; i < max; i++)
			{
				wk[i] = new T();
			}
			// The first cnt references are then carried over, so existing records keep their
			// objects and the extra slots stay as new empty ones.
			for (int i = 0; i < cnt; i++)
			{
				wk[i] = ary[i];
			}
			return wk;
		}

		private void LtypeSet(string[] tokens)
		{
			// A parse failure throws before Ltypecnt is incremented, so a bad line leaves the
			// count unchanged, although fields parsed before the failure stay written into the
			// spare slot.
			Ltype = PltGrow(Ltype, Ltypecnt, ref Ltypemax, GlobalObjects.LTYPEINC);
			CLtype d = Ltype[Ltypecnt];
			d.rl = double.Parse(tokens[0]);
			d.dl = double.Parse(tokens[1]);
			d.lt = int.Parse(tokens[2]);
			d.lno = int.Parse(tokens[3]);
			d.name = tokens[4];
			Ltypecnt++;
		}

		private void LayerSet(string[] tokens)
		{
			Layer = PltGrow(Layer, Layercnt, ref Layermax, GlobalObjects.LAYERINC);
			CLayer d = Layer[Layercnt];
			d.lno = int.Parse(tokens[0]);
			d.lw = int.Parse(tokens[1]);
			d.clno = int.Parse(tokens[2]);
			d.pno = int.Parse(tokens[3]);
			d.name = tokens[4];
			Layercnt++;
		}

		private void DlineSet(string[] tokens)
		{
			// A DL line needs at least five fields; with fewer, an IndexOutOfRangeException is
			// thrown before the counter moves.
			Dline = PltGrow(Dline, Dlinecnt, ref Dlinemax, GlobalObjects.DLINEINC);
			CDline d = Dline[Dlinecnt];
			d.xa = double.Parse(tokens[0]);
			d.ya = double.Parse(tokens[1]);
			d.xb = double.Parse(tokens[2]);
			d.yb = double.Parse(tokens[3]);
			d.pno = int.Parse(tokens[4]);
			Dlinecnt++;
		}

		private void PllineSet(string[] tokens)
		{
			Plline = PltGrow(Plline, Pllinecnt, ref Pllinemax, GlobalObjects.PLLINEINC);
			CPlline d = Plline[Pllinecnt];
			d.xa = double.Parse(tokens[0]);
			d.ya = double.Parse(tokens[1]);
			d.psw = int.Parse(tokens[2]);
			d.csw = int.Parse(tokens[3]);
			d.pno = int.Parse(tokens[4]);
			Pllinecnt++;
		}

		private void AploffSet(string[] tokens)
		{
			Aploff = PltGrow(Aploff, Aploffcnt, ref Aploffmax, GlobalObjects.APLOFFINC);
			CAploff d = Aploff[Aploffcnt];
			d.xa = double.Parse(tokens[0]);
			d.ya = double.Parse(tokens[1]);
			d.r = double.Parse(tokens[2]);
			d.pk = int.Parse(tokens[3]);
			d.pno = int.Parse(tokens[4]);
			Aploffcnt++;
		}

		private void GcirSet(string[] tokens)
		{
			Gcir = PltGrow(Gcir, Gcircnt, ref Gcirmax, GlobalObjects.GCIRINC);
			CGcir d = Gcir[Gcircnt];
			d.xs = double.Parse(tokens[0]);
			d.ys = double.Parse(tokens[1]);
			d.xc = double.Parse(tokens[2]);
			d.yc = double.Parse(tokens[3]);
			d.xe = double.Parse(tokens[4]);
			d.ye = double.Parse(tokens[5]);
			// ic is stored as written; GcirArc later looks only at whether it is negative.
			d.ic = int.Parse(tokens[6]);
			d.pno = int.Parse(tokens[7]);
			Gcircnt++;
		}

		private void ArohdSet(string[] tokens)
		{
			Arohd = PltGrow(Arohd, Arohdcnt, ref Arohdmax, GlobalObjects.AROHDINC);
			CArohd d = Arohd[Arohdcnt];
			d.xa = double.Parse(tokens[0]);
			d.ya = double.Parse(tokens[1]);
			d.xb = double.Parse(tokens[2]);
			d.yb = double.Parse(tokens[3]);
			d.al = double.Parse(tokens[4]);
			d.aw = double.Parse(tokens[5]);
			d.ic = int.Parse(tokens[6]);
			d.pno = int.Parse(tokens[7]);
			Arohdcnt++;
		}

		private void VkanjiSet(string[] tokens)
		{
			Vkanji = PltGrow(Vkanji, Vkanjicnt, ref Vkanjimax, GlobalObjects.VKANJIINC);
			CVkanji d = Vkanji[Vkanjicnt];
			d.posx = double.Parse(tokens[0]);
			d.posy = double.Parse(tokens[1]);
			d.height = double.Parse(tokens[2]);
			d.width = double.Parse(tokens[3]);
			d.space = double.Parse(tokens[4]);
			d.rad = double.Parse(tokens[5]);
			d.pno = int.Parse(tokens[6]);
			d.moji = tokens[7];
			Vkanjicnt++;
		}
	}
}
