/*
 * Two MainFrm helpers. StatusMessage reads the current mode in Disp_Sw[0] and sets the status-bar
 * text, the form cursor and whether the coordinate-input toolbar items are shown. PltMakeFile
 * works out the drawing's bounding box from the WEnk_Inf sheet settings and writes SBPLOT01.PLT
 * under GlobalObjects.gSysPath in Shift_JIS. It writes a title line, then scale, extent, size,
 * line-type and layer records, then a fixed sequence of block writers that mostly receive the same
 * bounds. In mode 0 it also passes the file path to MySerialize. It returns false if the file
 * cannot be created or MySerialize fails.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace WENKSI
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		// ステータス／カーソル切り替え
		private void StatusMessage() {
			// Each branch tests an exact mode value, except the 400–431 range, so branch order
			// only matters for the range. Any mode not listed, such as 1 or 99, falls to the final
			// else and shows the same prompt as mode 0.
			if(Disp_Sw[0] == 0)           s_panel1.Text = "右クリックで一部メニューを表示します";
			else if(Disp_Sw[0] == 10)     s_panel1.Text = "拡大";
			else if(Disp_Sw[0] == 20)     s_panel1.Text = "縮小";
			else if(Disp_Sw[0] == 11)     s_panel1.Text = "領域拡大";
			else if(Disp_Sw[0] == 21)     s_panel1.Text = "領域縮小";
			else if(Disp_Sw[0] == 15 || Disp_Sw[0] == 16) s_panel1.Text = "移動－ドラッグして移動";
			else if(Disp_Sw[0] == 30)     s_panel1.Text = "ブロック追加－ブロック内を指定";
			else if(Disp_Sw[0] == 31)     s_panel1.Text = "ブロック移動－移動するブロック基準点を指定";
			else if(Disp_Sw[0] == 32)     s_panel1.Text = "ブロック移動－ブロック基準点の移動先を指定（決定：右クリック）";
			else if(Disp_Sw[0] == 33)     s_panel1.Text = "ブロック削除－ブロック基準点を指定";
			else if(Disp_Sw[0] == 34)     s_panel1.Text = "ブロック複写－複写元のブロック基準点を指定";
			else if(Disp_Sw[0] == 35 || Disp_Sw[0] == 36) s_panel1.Text = "ブロック複写－ブロック基準点の複写先を指定（決定：右クリック）";
			else if(Disp_Sw[0] == 37)     s_panel1.Text = "ブロック変更－ブロック基準点を指定";
			else if(Disp_Sw[0] == 40)     s_panel1.Text = "座標追加";
			else if(Disp_Sw[0] == 41)     s_panel1.Text = "座標移動－移動する点を指定";
			else if(Disp_Sw[0] == 42)     s_panel1.Text = "座標移動－移動先を指定（決定：右クリック）";
			else if(Disp_Sw[0] == 43)     s_panel1.Text = "座標削除";
			else if(Disp_Sw[0] == 50)     s_panel1.Text = "境界線追加－開始点を指定";
			else if(Disp_Sw[0] == 51)     s_panel1.Text = "境界線追加－終了点を指定";
			else if(Disp_Sw[0] == 52)     s_panel1.Text = "不切線追加－開始点を指定";
			else if(Disp_Sw[0] == 53)     s_panel1.Text = "不切線追加－終了点を指定";
			else if(Disp_Sw[0] == 54)     s_panel1.Text = "円弧制限線（小）追加－開始点を指定";
			else if(Disp_Sw[0] == 55)     s_panel1.Text = "円弧制限線（小）追加－終了点を指定（開始点を指定すると水平線）";
			else if(Disp_Sw[0] == 56)     s_panel1.Text = "円弧制限線（大）追加－開始点を指定";
			else if(Disp_Sw[0] == 57)     s_panel1.Text = "円弧制限線（大）追加－終了点を指定（開始点を指定すると水平線）";
			else if(Disp_Sw[0] == 58)     s_panel1.Text = "円弧制限点（小）追加";
			else if(Disp_Sw[0] == 59)     s_panel1.Text = "円弧制限点（大）追加";
			else if(Disp_Sw[0] == 60)     s_panel1.Text = "作図線追加－開始点を指定";
			else if(Disp_Sw[0] == 61)     s_panel1.Text = "作図線追加－終了点を指定";
			else if(Disp_Sw[0] == 70)     s_panel1.Text = "境界線削除";
			else if(Disp_Sw[0] == 71)     s_panel1.Text = "不切線削除";
			else if(Disp_Sw[0] == 72)     s_panel1.Text = "円弧制限線（小）削除";
			else if(Disp_Sw[0] == 73)     s_panel1.Text = "円弧制限線（大）削除";
			else if(Disp_Sw[0] == 74)     s_panel1.Text = "円弧制限点（小）削除";
			else if(Disp_Sw[0] == 75)     s_panel1.Text = "円弧制限点（大）削除";
			else if(Disp_Sw[0] == 76)     s_panel1.Text = "作図線削除";
			else if(Disp_Sw[0] == 90)     s_panel1.Text = "境界線端点変更－境界線の端点を指定";
			else if(Disp_Sw[0] == 91)     s_panel1.Text = "境界線端点変更－変更先の点を指定";
			else if(Disp_Sw[0] == 92)     s_panel1.Text = "境界線合成－線分１を指定";
			else if(Disp_Sw[0] == 93)     s_panel1.Text = "境界線合成－線分２を指定";
			else if(Disp_Sw[0] == 94)     s_panel1.Text = "境界線分割－線分を指定";
			else if(Disp_Sw[0] == 95)     s_panel1.Text = "境界線分割－分割点を指定";
			else if(Disp_Sw[0] == 96)     s_panel1.Text = "境界線オフセット（単線）－線分を指定";
			else if(Disp_Sw[0] == 97)     s_panel1.Text = "境界線オフセット（単線）－追加線分を選択（決定：左クリック）";
			else if(Disp_Sw[0] == 85)     s_panel1.Text = "境界線オフセット（連続線）－連続線分の始点を指定";
			else if(Disp_Sw[0] == 86)     s_panel1.Text = "境界線オフセット（連続線）－連続線分を終点を指定";
			else if(Disp_Sw[0] == 87)     s_panel1.Text = "境界線オフセット（連続線）－追加線分を選択（決定：左クリック）";
			else if(Disp_Sw[0] == 600)    s_panel1.Text = "交点追加（境界線）－線分１を指定";
			else if(Disp_Sw[0] == 601)    s_panel1.Text = "交点追加（境界線）－線分２を指定";
			else if(Disp_Sw[0] == 602)    s_panel1.Text = "交点移動（境界線）－移動する点を指定";
			else if(Disp_Sw[0] == 603)    s_panel1.Text = "交点移動（境界線）－線分１を指定";
			else if(Disp_Sw[0] == 604)    s_panel1.Text = "交点移動（境界線）－線分２を指定";
			else if(Disp_Sw[0] == 605)    s_panel1.Text = "垂線の足追加（境界線）－基準線を指定";
			else if(Disp_Sw[0] == 606)    s_panel1.Text = "垂線の足追加（境界線）－垂直に下ろす点を指定";
			else if(Disp_Sw[0] == 607)    s_panel1.Text = "垂線の足移動（境界線）－移動する点を指定";
			else if(Disp_Sw[0] == 608)    s_panel1.Text = "垂線の足移動（境界線）－基準線を指定";
			else if(Disp_Sw[0] == 609)    s_panel1.Text = "垂線の足移動（境界線）－垂直に下ろす点を指定";
			else if(Disp_Sw[0] == 610)    s_panel1.Text = "水平交点追加（境界線）－交点を計算する線分を指定";
			else if(Disp_Sw[0] == 611)    s_panel1.Text = "水平交点追加（境界線）－水平基準点を指定";
			else if(Disp_Sw[0] == 612)    s_panel1.Text = "水平交点移動（境界線）－移動する点を指定";
			else if(Disp_Sw[0] == 613)    s_panel1.Text = "水平交点移動（境界線）－交点を計算する線分を指定";
			else if(Disp_Sw[0] == 614)    s_panel1.Text = "水平交点移動（境界線）－水平基準点を指定";
			else if(Disp_Sw[0] == 615)    s_panel1.Text = "垂直交点追加（境界線）－交点を計算する線分を指定";
			else if(Disp_Sw[0] == 616)    s_panel1.Text = "垂直交点追加（境界線）－垂直基準点を指定";
			else if(Disp_Sw[0] == 617)    s_panel1.Text = "垂直交点移動（境界線）－移動する点を指定";
			else if(Disp_Sw[0] == 618)    s_panel1.Text = "垂直交点移動（境界線）－交点を計算する線分を指定";
			else if(Disp_Sw[0] == 619)    s_panel1.Text = "垂直交点移動（境界線）－垂直基準点を指定";
			else if(Disp_Sw[0] == 140 || Disp_Sw[0] == 145)	s_panel1.Text = "水平交点追加－交点を計算する線分（境界線）を指定";
			else if(Disp_Sw[0] == 80 || Disp_Sw[0] == 81)	s_panel1.Text = "円弧中心領域－ドラッグして領域指定";
			else if(Disp_Sw[0] == 100)    s_panel1.Text = "枠配置－枠中心を指定";
			else if(Disp_Sw[0] == 105)    s_panel1.Text = "業務名配置－左上を指定（枠外指定：消去）";
			else if(Disp_Sw[0] == 112)    s_panel1.Text = "結線チェック";
			else if(Disp_Sw[0] == 120)	s_panel1.Text = "境界線作図切替－境界線を指定";
			else if(Disp_Sw[0] == 130 || Disp_Sw[0] == 135) s_panel1.Text = "土質条件（ブロック番号）配置－ブロック基準点を指定";
			else if(Disp_Sw[0] == 131 || Disp_Sw[0] == 136) s_panel1.Text = "土質条件（ブロック番号）配置－左上を指定（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 200)    s_panel1.Text = "上載荷重１（左）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 201)    s_panel1.Text = "上載荷重１（右）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 202)    s_panel1.Text = "上載荷重２（左）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 203)    s_panel1.Text = "上載荷重２（右）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 204)    s_panel1.Text = "上載荷重３（左）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 205)    s_panel1.Text = "上載荷重３（右）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 300)    s_panel1.Text = "水平外力１（上）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 301)    s_panel1.Text = "水平外力１（下）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 302)    s_panel1.Text = "水平外力１（後）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 303)    s_panel1.Text = "水平外力２（上）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 304)    s_panel1.Text = "水平外力２（下）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 305)    s_panel1.Text = "水平外力２（後）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 306)    s_panel1.Text = "水平外力３（上）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 307)    s_panel1.Text = "水平外力３（下）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 308)    s_panel1.Text = "水平外力３（後）配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] >= 400 && Disp_Sw[0] <= 431) s_panel1.Text = "矢板受働土圧配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 500)    s_panel1.Text = "すべり円追加－円弧中心を指定";
			else if(Disp_Sw[0] == 505)    s_panel1.Text = "安全率配置－円弧中心を指定";
			else if(Disp_Sw[0] == 506)    s_panel1.Text = "安全率配置（決定：右クリック、枠外指定：消去）";
			else if(Disp_Sw[0] == 700)    s_panel1.Text = "コンター数値記入－記入位置を指定";
			else s_panel1.Text = "右クリックで一部メニューを表示します";
			// Cursors are built from resources embedded in the executing assembly, so the names
			// must match the assembly's manifest resource names exactly.
			System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
			// Only modes 10, 20, 15 and 16 get a custom cursor: 10 and 20 share cursor1, while 15
			// and 16 show the open and grabbing pan cursors. Every other mode resets to the
			// default, so an earlier custom cursor never lingers.
			if(Disp_Sw[0] == 0)	this.Cursor = Cursors.Default;
			else if(Disp_Sw[0] == 10 || Disp_Sw[0] == 20)		this.Cursor = new Cursor(a.GetManifestResourceStream("WENKSI.Resources.cursor1.cur"));
			else if(Disp_Sw[0] == 15)		this.Cursor = new Cursor(a.GetManifestResourceStream("WENKSI.Resources.panopen.cur"));
			else if(Disp_Sw[0] == 16)		this.Cursor = new Cursor(a.GetManifestResourceStream("WENKSI.Resources.pangrab.cur"));
			else this.Cursor = Cursors.Default;
			// The coordinate-input separator and button are shown only in modes 40 and 42, whose
			// prompts ask for a coordinate to add or a move destination. They are hidden in every
			// other mode.
			if(Disp_Sw[0] == 40 || Disp_Sw[0] == 42){
				座標入力ToolStripSeparator.Visible = 座標入力ToolStripButton.Visible = true;
			} else {
				座標入力ToolStripSeparator.Visible = 座標入力ToolStripButton.Visible = false;
			}
		}

		/************************************************************************************/
		/*【関 数 名】  PltMakeFile                                  */
		/*【機　能】  SBPLOT01.PLT作成  */
		/*【引　数】         モード  */
		/*【戻 り 値】                                                                      */
		/*【備　考】                                                                        */
		/************************************************************************************/
		private bool PltMakeFile(int mode) {
			Ox = WEnk_Inf.MarginLeft;	//左余白
			Oy = WEnk_Inf.MarginBottom;	//印刷原点

			//計算プレビュー印刷用ファイル作成
			double W, H, DX0, DX1, DY0, DY1;

			System.IO.StreamWriter Strm;
			string SFname;
			string Fname;

			// Half the sheet size scaled by ZumenScale/1000. For example, ZumenWidth 400 and
			// ZumenScale 500 give W = 400*500/1000*0.5 = 100.
			W = (double)WEnk_Inf.ZumenWidth * (double)WEnk_Inf.ZumenScale / 1000.0 * 0.5;	//図面半幅 (M)
			H = (double)WEnk_Inf.ZumenHight * (double)WEnk_Inf.ZumenScale / 1000.0 * 0.5;	//図面半高 (M)
			// The bounds are centred on (ZumenX, ZumenY). With ZumenX 50 and W 100, DX0 = -50 and
			// DX1 = 150. Every block writer except PltWaku and PltCalEnk receives these four
			// values.
			DX0 = WEnk_Inf.ZumenX - W;
			DX1 = WEnk_Inf.ZumenX + W;
			DY0 = WEnk_Inf.ZumenY - H;
			DY1 = WEnk_Inf.ZumenY + H;

			//計算プレビュー用ファイル
			SFname = GlobalObjects.gSysPath;
			// Adds a trailing backslash only if it is missing, so a path that already ends in one
			// does not get a doubled separator. For example, "X" becomes "X\SBPLOT01.PLT" and "X\"
			// gives the same result.
			if(SFname.EndsWith(@"\") == false){
				SFname += @"\";
			}
			SFname += @"SBPLOT01.PLT";

			Fname = SFname;
			try {
				// The false argument overwrites any existing SBPLOT01.PLT instead of appending to
				// it.
				Strm = new System.IO.StreamWriter(Fname, false, Encoding.GetEncoding("Shift_JIS"));
			} catch {
				// Any exception while opening the file shows the path in a message box and returns
				// false before anything is written. MySerialize is not reached.
				MessageBox.Show("印刷ファイル[" + Fname + "]を作成できません。", "PLT", MessageBoxButtons.OK);
				return false;
			}

			// The title line comes first. CalFlag 5 takes priority and always gives the
			// comparison-drawing title, even if FlagDC or ColorMap would select the contour title.
			// Otherwise FlagDC 2 or 3, or ColorMap 1, selects the contour title, and every
			// remaining case falls back to the comparison title.
			if(WEnk_Inf.CalFlag == 5){
				//図名
				Strm.WriteLine("計算対照図");
			} else if(WEnk_Inf.FlagDC == 2 || WEnk_Inf.FlagDC == 3 || WEnk_Inf.ColorMap == 1){
				//図名
				Strm.WriteLine("コンター図");
			} else {
				//図名
				Strm.WriteLine("計算対照図");
			}

			// The header records are written in this fixed order, before any block output.
			p_scale(Strm, 1, 0d, 0d, 0d);
			// The extent is the sheet size plus 10 in width and 20 in height.
			p_extent(Strm, 0.0d, 0.0d, (WEnk_Inf.ZumenWidth + 10d), (WEnk_Inf.ZumenHight + 20d));
			// The size adds both margins to the same padded dimensions. For example, ZumenWidth
			// 400 with left and right margins of 20 and 10 gives 400+20+10+10 = 440.
			p_size(Strm, (WEnk_Inf.ZumenWidth + WEnk_Inf.MarginLeft + WEnk_Inf.MarginRight + 10), (WEnk_Inf.ZumenHight + WEnk_Inf.MarginBottom + WEnk_Inf.MarginTop + 20));
			// The line type is written before the layers.
			p_ltype(Strm, 2d, 1d, 2, 1, "HIDDEN20-10");
			// Sixteen layers numbered 1 to 16 are written in order, each named with its own
			// number. Layers 1 and 7 pass 25, layer 12 passes 18 and the rest pass 13. Only layer
			// 15 passes 1 as its first argument.
			p_layer(Strm, 0, 25, 7, 1, "1");
			p_layer(Strm, 0, 13, 7, 2, "2");
			p_layer(Strm, 0, 13, 7, 3, "3");
			p_layer(Strm, 0, 13, 7, 4, "4");
			p_layer(Strm, 0, 13, 7, 5, "5");
			p_layer(Strm, 0, 13, 7, 6, "6");
			p_layer(Strm, 0, 25, 7, 7, "7");
			p_layer(Strm, 0, 13, 7, 8, "8");
			p_layer(Strm, 0, 13, 7, 9, "9");
			p_layer(Strm, 0, 13, 7, 10, "10");
			p_layer(Strm, 0, 13, 7, 11, "11");
			p_layer(Strm, 0, 18, 7, 12, "12");
			p_layer(Strm, 0, 13, 7, 13, "13");
			p_layer(Strm, 0, 13, 7, 14, "14");
			p_layer(Strm, 1, 13, 7, 15, "15");
			p_layer(Strm, 0, 13, 7, 16, "16");

			//枠ブロック
			PltWaku(Strm);
			//座標点ブロック
			PltPoint(Strm, DX0, DX1, DY0, DY1);
			//境界線ブロック
			PltLine(Strm, DX0, DX1, DY0, DY1);
			//残留線ブロック
			PltZan(Strm, DX0, DX1, DY0, DY1);
			//円弧制限線ブロック
			PltCalEnk(Strm);
			//作図線ブロック
			PltCalLine(Strm, DX0, DX1, DY0, DY1);
			//擬似矢板ブロック
			PltYaita(Strm, DX0, DX1, DY0, DY1);
			//解析線・解析点ブロック
			PltAnswer(Strm, DX0, DX1, DY0, DY1);
			//解析用円・領域ブロック
			PltCalRect(Strm, DX0, DX1, DY0, DY1);
			//土質ブロック	
			PltDoshitu(Strm, DX0, DX1, DY0, DY1);
			//上載荷重・指定荷重ブロック
			PltJyoF(Strm, DX0, DX1, DY0, DY1);
			//水平外力ブロック
			PltSuiF(Strm, DX0, DX1, DY0, DY1);

			//コンター数値ブロック
			PltContour(Strm, DX0, DX1, DY0, DY1);
			// Closing flushes all buffered block output to disk before MySerialize is handed the
			// same path.
			Strm.Close();

			// Only mode 0 calls MySerialize. Any other mode returns true once the file is written,
			// and in mode 0 a MySerialize failure makes the whole call return false.
			if(mode == 0){
				if(MySerialize(SFname) == false) return false;	//印刷情報保存
			}

			// Reached only after the file is written and, in mode 0, MySerialize has succeeded.
			return true;
		}
	}
}
