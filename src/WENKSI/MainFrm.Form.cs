/*
 * Main window logic for a drawing editor. The constructor builds the status bar and allocates the
 * data stores, dialogs and fixed-capacity drawing arrays. Load restores settings, the recent-file
 * menu and the window bounds. Paint draws layers in a fixed order chosen by the mode codes in
 * Disp_Sw. MouseMove uses the same codes to pick between drag-scrolling, an XOR rubber-band
 * rectangle, an XOR rubber line for point moves, or an offset preview. Paint and MouseMove share
 * oldPnt, newPnt/newCnt and the selected point and line numbers, so a repaint resets what the next
 * mouse move erases or draws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Microsoft.Win32;

namespace WENKSI
{
	/// <summary>
	/// MainFrm の概要の説明です。
	/// </summary>
	public partial class MainFrm : System.Windows.Forms.Form
	{
		#region "メインウィンドウ"
		#region メニュー
		/// <summary>
		/// 最近使ったファイルの表示
		/// </summary>
		private void DispRecent()
		{
			// The separator above the recent-file items is shown only when at least one entry
			// exists.
			if (GlobalObjects.recentcnt > 0)
			{
				this.toolStripSeparatorRecent.Visible = true;
			}
			else
			{
				this.toolStripSeparatorRecent.Visible = false;
			}
			// All four items are hidden first so entries dropped since the last call do not keep
			// their old visibility or text.
			this.最近使ったファイル1ToolStripMenuItem.Visible = false;
			this.最近使ったファイル2ToolStripMenuItem.Visible = false;
			this.最近使ったファイル3ToolStripMenuItem.Visible = false;
			this.最近使ったファイル4ToolStripMenuItem.Visible = false;

			// Indexes 0 to 2 map to items 1 to 3 and every index from 3 up writes item 4. For
			// example, recentcnt 2 shows items 1 and 2 with the separator and leaves items 3 and 4
			// hidden.
			for (int i = 0; i < GlobalObjects.recentcnt; i++)
			{
				if (i == 0)
				{
					this.最近使ったファイル1ToolStripMenuItem.Visible = true;
					this.最近使ったファイル1ToolStripMenuItem.Text = GlobalObjects.recentfile[i];
				}
				else if(i == 1)
				{
					this.最近使ったファイル2ToolStripMenuItem.Visible = true;
					this.最近使ったファイル2ToolStripMenuItem.Text = GlobalObjects.recentfile[i];
				}
				else if(i == 2)
				{
					this.最近使ったファイル3ToolStripMenuItem.Visible = true;
					this.最近使ったファイル3ToolStripMenuItem.Text = GlobalObjects.recentfile[i];
				}
				else
				{
					this.最近使ったファイル4ToolStripMenuItem.Visible = true;
					this.最近使ったファイル4ToolStripMenuItem.Text = GlobalObjects.recentfile[i];
				}
			}
		}
		#endregion
		#endregion

		#region フォーム処理
		/// <summary>
		/// ステータスバーの作成
		/// </summary>
		private void CreateMyStatusBar()
		{
			// Create two StatusBarPanels and add them to a StatusBar.
			// StatusBar.Dock defaults to DockStyle.Bottom so it will
			// position itself at the bottom of the form.
			this.s_panel1.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;
			// Panel 1 springs to fill whatever width panel 2 leaves, and panel 2 sizes itself to
			// its text.
			this.s_panel1.Text = "Ready...";
			this.s_panel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;

			this.s_panel2.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Raised;
			// This sample text sets panel 2's starting width for a coordinate pair. MouseMove
			// later replaces it with the live "x/y" position.
			this.s_panel2.Text = "99999999.999/99999999.999";
			this.s_panel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			
			this.statusBar1.ShowPanels = true;
			this.statusBar1.Panels.Add(this.s_panel1);
			this.statusBar1.Panels.Add(this.s_panel2);
			this.Controls.Add(this.statusBar1);
		}

		public MainFrm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The status bar objects must exist before CreateMyStatusBar sets their properties and
			// adds them to the form's controls.
			this.statusBar1 = new StatusBar();
			this.s_panel1 = new StatusBarPanel();
			this.s_panel2 = new StatusBarPanel();

			this.CreateMyStatusBar();

			//  領域確保
            WEnk_Inf = new WENKSI.CWEnk_Inf();		// 画面管理情報
            Yaita_Inf = new WENKSI.CYaita_Inf();		// 壁アイテム情報
            Gamen = new WENKSI.CGamen();			// 画面の管理

            Sokuten = new WENKSI.CSokuten();		// 測点属性
            Line = new WENKSI.CLine();			// 線属性
			Block = new WENKSI.CBlock();			// ブロック属性
			CalMinF = new WENKSI.CCalMinF();		// 各スパン最深部（等高線の色付け用データ）
			DigitalMap = new WENKSI.CDigitalMap();	// デジタルマップ（測定対象天端面）
            DgtalMap_B = new WENKSI.CDigitalMap();	// デジタルマップ（補助管理線天端面）
			CalWork = new WENKSI.CCalWork();		// 演算（点・管理線）
			CalKoten = new WENKSI.CCalKoten();		// 演算（壁内管理線用）

			ContPara = new WENKSI.CContPara();		// 等高線用ワーク（設定計数）
			ContGroup = new WENKSI.CContGroup();	// 等高線情報
			TriLine = new WENKSI.CTriLine();		// 等高線群
			ContHgtPos = new WENKSI.CContHgtPos();	// 等高線追跡情報
			TriNo = 0;			// 三角形管理テーブル用

			this.Disp_Sw = new int[2];			// 表示ボタン スイッチ
			// These arrays are sized from GetMaxCount of Sokuten and Line, so both stores must be
			// constructed first. newPnt gets one extra slot beyond the point capacity.
			this.Sels_Pno = new int[this.Sokuten.GetMaxCount()];// 選択中の測点 番号
			this.Sels_Lno = new int[this.Line.GetMaxCount()];	// 選択中の線 番号
			this.newPnt = new CPointD[Sokuten.GetMaxCount() + 1];// 測点の変更後 理論値

			this.PreviewNewLoad = true;

			// その他。。。
			this.XYDlg = new XYTBL();				// XY形式測点座標データ編集画面
            // The dialog's edit arrays use the same capacities as the point and line stores, so an
            // index valid in one is valid in the other.
            this.XYDlg.PNO = new int[this.Sokuten.GetMaxCount()];
            this.XYDlg.PXX = new double[this.Sokuten.GetMaxCount()];
            this.XYDlg.PYY = new double[this.Sokuten.GetMaxCount()];
			this.LineDlg = new LineTBL();			// 線ビュー
            this.LineDlg.LFG = new short[this.Line.GetMaxCount()];
            this.LineDlg.LST = new int[this.Line.GetMaxCount()];
            this.LineDlg.LED = new int[this.Line.GetMaxCount()];
			this.BlockDlg = new BlockSet();			// ブロック設定画面
			this.NenDlg = new NenTBL();				// 年度線設定画面

			this.XYDlg.StartPosition = FormStartPosition.CenterParent;	// 表示スタート位置
			this.LineDlg.StartPosition = FormStartPosition.CenterParent;		// 表示スタート位置
			this.BlockDlg.StartPosition = FormStartPosition.CenterParent;		// 表示スタート位置
			this.NenDlg.StartPosition = FormStartPosition.CenterParent;		// 表示スタート位置
			// Owned forms stay above the main form and are minimized and closed with it.
			this.XYDlg.Owner = this;
			this.LineDlg.Owner = this;
			this.BlockDlg.Owner = this;
			this.NenDlg.Owner = this;

			// Default offset distance for the offset preview in MouseMove. Its sign is flipped
			// there depending on which side of the line the mouse is on.
			this.Off_Kyori = 1.0;	// オフセット時 平行移動量

			#region グローバル配列(AutoCAD)
			// Every count starts at zero, and each capacity starts at its matching INC constant
			// from GlobalObjects.
			this.Ltypecnt = 0;						// 線種の数
			this.Layercnt = 0;						// レイヤの数
			this.Dlinecnt = 0;						// ＤＬＩＮＥ数
			this.Pllinecnt = 0;						// ＰＬＩＮＥ数
			this.Aploffcnt = 0;						// 要素オフセットデータ数
			this.Gcircnt = 0;						// ＧＣＩＲＣＬＥ数
			this.Arohdcnt = 0;						// ＡＲＯＨＥＡＤ数
			this.Vkanjicnt = 0;						// 文字列データ数
			this.Juncnt = 0;						// ＪＵＮ棒グラフデータ数
			this.Ltypemax = GlobalObjects.LTYPEINC;				// 線種最大数
			this.Layermax = GlobalObjects.LAYERINC;				// レイヤ最大数
			this.Dlinemax = GlobalObjects.DLINEINC;				// ＤＬＩＮＥ最大数
			this.Pllinemax = GlobalObjects.PLLINEINC;				// ＰＬＩＮＥ最大数
			this.Aploffmax = GlobalObjects.APLOFFINC;				// 要素オフセット最大数
			this.Gcirmax = GlobalObjects.GCIRINC;				// ＧＣＩＲＣＬＥ最大数
			this.Arohdmax = GlobalObjects.AROHDINC;				// ＡＲＯＨＥＡＤ最大数
			this.Vkanjimax = GlobalObjects.VKANJIINC;				// 文字列データ最大数
			this.Junmax = GlobalObjects.JUNINC;					// ＪＵＮ棒データ最大数

			// Each array is filled to its capacity with fresh instances, so no slot below the
			// maximum is null.
			this.Ltype = new CLtype[this.Ltypemax];				// 線種設定
			for (int i = 0; i < this.Ltypemax; i++)
			{
				this.Ltype[i] = new CLtype();
			}
			this.Layer = new CLayer[this.Layermax];				// レイヤ設定
			for (int i = 0; i < this.Layermax; i++)
			{
				this.Layer[i] = new CLayer();
			}
			this.Dline = new CDline[this.Dlinemax];				// ＤＬＩＮＥタグ
			for (int i = 0; i < this.Dlinemax; i++)
			{
				this.Dline[i] = new CDline();
			}
			this.Plline = new CPlline[this.Pllinemax];				// ＰＬＩＮＥタグデータ
			for (int i = 0; i < this.Pllinemax; i++)
			{
				this.Plline[i] = new CPlline();
			}
			this.Aploff = new CAploff[this.Aploffmax];				// 要素オフセットデータ
			for (int i = 0; i < this.Aploffmax; i++)
			{
				this.Aploff[i] = new CAploff();
			}
			this.Gcir = new CGcir[this.Gcirmax];				// ＧＣＩＲＣＬＥタグデータ
			for (int i = 0; i < this.Gcirmax; i++)
			{
				this.Gcir[i] = new CGcir();
			}
			this.Arohd = new CArohd[this.Arohdmax];				// ＡＲＯＨＥＡＤタグデータ
			for (int i = 0; i < this.Arohdmax; i++)
			{
				this.Arohd[i] = new CArohd();
			}
			this.Vkanji = new CVkanji[this.Vkanjimax];			// 文字列データ
			for (int i = 0; i < this.Vkanjimax; i++)
			{
				this.Vkanji[i] = new CVkanji();
			}
			this.Jun = new CJun[this.Junmax];					// ＪＵＮ棒グラフデータ
			for (int i = 0; i < this.Junmax; i++)
			{
				this.Jun[i] = new CJun();
			}
			#endregion
        }
		#endregion

		#region ロード処理
		/// <summary>
		/// 共通設定ファイルのロード
		/// </summary>
		private void MainFrm_Load(object sender, System.EventArgs e)
		{
			// Order matters. LoadRecent must run before DispRecent, which reads
			// GlobalObjects.recentcnt and recentfile.
			MenuProtect();	// データなしの状態にする（メニューで保護）
			IniRead();		// 共通設定ファイルを読み込む
			LoadRecent();	// 最近使ったファイル情報の読み込み
			DispRecent();	// 最近使ったファイルの表示

			// ウインドウ状態の復元
			if (this.MainFormStyle == (int)FormWindowState.Maximized)
			{
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				// Any stored style other than Maximized, including Minimized, is reset to Normal,
				// so the window never opens minimized.
				this.MainFormStyle = (int)FormWindowState.Normal;
				this.WindowState = FormWindowState.Normal;
			}
			this.StartPosition = FormStartPosition.WindowsDefaultBounds;	// 既定の境界線

			// クライアントウィンドウの大きさ
			if (MainFormPosition.X != 0 || MainFormPosition.Y != 0 || MainFormPosition.Width != 0 || MainFormPosition.Height != 0)
			{
				// An all-zero rectangle means no bounds were saved. Any nonzero field restores
				// them: for example X=0, Y=0, Width=800, Height=600 restores an 800x600 window at
				// the origin.
				this.StartPosition = FormStartPosition.Manual;	// デスクトップの境界は、指定したバウンズによって決定
				this.SetBounds(MainFormPosition.X, MainFormPosition.Y, MainFormPosition.Width, MainFormPosition.Height);
			}

			DataInitial1();	// 画面描き直しは後に移動
			DataInitial2();	// 画面描き直しを実行
		}

		private void MainFrm_Shown(object sender, System.EventArgs e)
		{
			// Mono: no Resize follows the status bar added after InitializeComponent (the form keeps its
			// designed size), so the picture box would cover the horizontal scroll bar
			ScrollBar_SizeChange();
			// The scroll bars are resized first because this call copies picpanel's bounds onto
			// the picture box and repaints.
			PictureBox_SizeChange();
		}
		#endregion

		#region "メイン処理"
		#region 描画
		/// <summary>
		/// 画面上の描画処理
		/// </summary>
		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// 描画原点
			int hsl = this.hScrollBar1.Value; // 横スクロールバーのつまみの現在位置
			// hsl and vsl are the scroll offsets. Every drawing position in the full area has them
			// subtracted to get viewport pixels.
			int vsl = this.vScrollBar1.Value; // 縦スクロールバーのつまみの現在位置

			try
			{
				// Mode 112 in either switch slot replaces the whole normal drawing with the
				// check-line view only.
				if (this.Disp_Sw[0] == 112 || this.Disp_Sw[1] == 112)
				{
					// ０度管理線の再描画
					this.disp_chkline(e.Graphics, hsl, vsl);
				}
				else
				{
					// Layers are drawn in this order, so each later call paints over earlier ones.
					// Blocks and contours are at the bottom, and numbers and guide lines are on
					// top.
					this.fill_block(e.Graphics, hsl, vsl);			// ブロック（ポリゴン）の表示
					this.ColorContour(e.Graphics, hsl, vsl);		// 等高線の表示
					this.disp_grid(e.Graphics, hsl, vsl);			// グリッドを描く
					this.disp_calrect(e.Graphics, hsl, vsl);		// 部分要素演算で指定した矩形を描く
					this.disp_zwaku(e.Graphics, hsl, vsl);			// 全体図枠
					this.disp_doshitu(e.Graphics, hsl, vsl);		// 土質図
                    this.disp_jyoF(e.Graphics, hsl, vsl, 0);		// 鉄筋　凡例　ライン
                    this.disp_suiF(e.Graphics, hsl, vsl, 0);		// 透水　凡例　ライン
					this.disp_answer(e.Graphics, hsl, vsl);			// 解図を描く
					this.disp_calenk(e.Graphics, hsl, vsl);			// 演算用ライン
					this.disp_calline(e.Graphics, hsl, vsl);		// 演算用ライン
					this.disp_yaita(e.Graphics, hsl, vsl);			// 壁アイテムを描く
					// Only the first switch slot selects the line rendering: 111 uses the second
					// line renderer, 110 the block-mode variant, and anything else the normal one.
					if (this.Disp_Sw[0] == 111)
					{
						// 凡例作成者の場合のラインデータ表示
						this.disp_line2(e.Graphics, hsl, vsl);		// ラインデータ（第２）を描く
					}
					else if (this.Disp_Sw[0] == 110)
					{
						// ブロック指定モードの場合のラインデータ
						this.disp_line1(e.Graphics, hsl, vsl, 1);	// ラインデータ（第１）を描く
					}
					else
					{
						// 通常の場合のラインデータ
						this.disp_line1(e.Graphics, hsl, vsl, 0);	// ラインデータ（第１）を描く
					}

					// 年度線は２つの形式がある
					if (this.NenDlg.MODE == 4)
					{
						this.disp_nen2(e.Graphics, hsl, vsl);		// 年度線情報２を描く
					}
					else
					{
						this.disp_nen1(e.Graphics, hsl, vsl);		// 年度線情報１を描く
					}

					// 釜場図。。。通常描画
					if (this.NenDlg.MODE == 3)
					{
						this.disp_zan2(e.Graphics, hsl, vsl);		// 釜場図を描く（第３）
					}
					else
					{
						this.disp_zan1(e.Graphics, hsl, vsl);		// 釜場図を描く（第１）
					}

					// 年度線指定モードの場合の測点データ
					if (this.Disp_Sw[0] == 110)
					{
						this.disp_point2(e.Graphics, hsl, vsl);		// 測点情報（補助）を描く
					}
					else
					{
						this.disp_point1(e.Graphics, hsl, vsl);		// 測点情報（通常）を描く
					}

					this.disp_block(e.Graphics, hsl, vsl);			// ブロック属性情報（数字）を表示
					this.disp_contour(e.Graphics, hsl, vsl);		// 等高線表示画面描画（数字）
					// Values at or below -99999999.0 mean there is no line to show. Only the
					// converted x is used, for a full-height vertical line: for example, x=1200
					// with hsl=1000 and an 800-pixel-wide panel draws at pixel 200.
					if (Cal_ErrX > -99999999.0)
					{
						// －９０度回転モード時 面積演算用線の位置
						int x, y;
						this.Gamen.disp_xy(Cal_ErrX, 0.0, out x, out y);	// ワールド座標を画面座標に変換
						if (x >= hsl && x <= hsl + this.picpanel.Width)
						{
							e.Graphics.DrawLine(Pens.DarkOrange, x - hsl, 0, x - hsl, this.picpanel.Height);
						}
					}
					// 天端面が演算用補助管理線だった場合の描画方法
					this.disp_jyoF(e.Graphics, hsl, vsl, 1);		// 鉄筋　凡例　変数
					this.disp_suiF(e.Graphics, hsl, vsl, 1);		// 透水　凡例　変数

					// 測点移動モードの場合、移動基準の位置を記憶
					if (this.Disp_Sw[0] == 51 || this.Disp_Sw[1] == 51 || this.Disp_Sw[0] == 53 || this.Disp_Sw[1] == 53 || this.Disp_Sw[0] == 55 || this.Disp_Sw[1] == 55 || this.Disp_Sw[0] == 57 || this.Disp_Sw[1] == 57 || this.Disp_Sw[0] == 61 || this.Disp_Sw[1] == 61)
					{
						// Each repaint in these point-move modes resets oldPnt to the selected
						// point itself. The first XOR erase in MouseMove after a repaint then
						// draws a zero-length line instead of toggling pixels the repaint already
						// cleared.
						if (this.Sel_Pno >= 0)
						{
							this.oldPnt = this.Sokuten.GetZokusei(this.Sel_Pno).GetPoint();
						}
					}
					// Draws the newCnt candidate points from newPnt as a yellow polyline. A
					// segment is skipped only when both of its ends lie beyond the same viewport
					// edge.
					if (this.Disp_Sw[0] == 97 || this.Disp_Sw[0] == 87)
					{
						int bx, by;
						this.Gamen.disp_xy(this.newPnt[0].x, this.newPnt[0].y, out bx, out by);
						// 前の測点から現在の測点までのラインを描く
						for (int i = 1; i < this.newCnt; i++)
						{
							int bx2, by2;
							this.Gamen.disp_xy(this.newPnt[i].x, this.newPnt[i].y, out bx2, out by2);
							if (bx >= hsl || bx2 >= hsl)
							{
								if (by >= vsl || by2 >= vsl)
								{
									if (bx <= hsl + this.picpanel.Width || bx2 <= hsl + this.picpanel.Width)
									{
										if (by <= vsl + this.picpanel.Height || by2 <= vsl + this.picpanel.Height)
										{
											e.Graphics.DrawLine(Pens.Yellow, bx - hsl, by - vsl, bx2 - hsl, by2 - vsl);
										}
									}
								}
							}
							// Each segment's end becomes the next segment's start, so each point
							// is converted only once.
							bx = bx2;
							by = by2;
						}
					}
					// Modes 611 and 614 draw a horizontal guide through point Sel_Pn2, and modes
					// 616 and 619 draw a vertical one. Nothing is drawn when Sel_Pn2 is negative.
					if (this.Disp_Sw[0] == 611 || this.Disp_Sw[0] == 614 || this.Disp_Sw[0] == 616 || this.Disp_Sw[0] == 619)
					{
						if (this.Sel_Pn2 >= 0)
						{
							int bx, by;
							CPointD pnt = this.Sokuten.GetZokusei(this.Sel_Pn2).GetPoint();
							this.Gamen.disp_xy(pnt.x, pnt.y, out bx, out by);
							if (this.Disp_Sw[0] == 611 || this.Disp_Sw[0] == 614)
							{
								if (by >= vsl && by <= vsl + this.picpanel.Height)
								{
									e.Graphics.DrawLine(Pens.Yellow, 0, by - vsl, this.picpanel.Width, by - vsl);
								}
							}
							else
							{
								if (bx >= hsl && bx <= hsl + this.picpanel.Width)
								{
									e.Graphics.DrawLine(Pens.Yellow, bx - hsl, 0, bx - hsl, this.picpanel.Height);
								}
							}
						}
					}
				}
			}
			catch (Exception err)
			{
				// Any exception ends this paint pass after being written to the console, so layers
				// after the failing one are not drawn.
				Console.WriteLine(err);
			}
		}
		#endregion

		#region ファイル
		/// <summary>
		/// データ変更の確認処理
		/// </summary>
		/// <returns>true:保存する or 保存しない / false:キャンセル</returns>
		private bool DataSaveConfirm()
		{
			// Returns true when there are no unsaved changes or the user picks No. Yes returns
			// true only if SdwSave succeeds. Cancel, or closing the message box, returns false.
			if (this.DataFlag == false)
			{
				// データ変更なし
				return true;
			}

			DialogResult answer = MessageBox.Show("データが変更されています。保存しますか？", Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes || answer == DialogResult.No)
			{
				if (answer == DialogResult.Yes)
				{
					// 読み込み時点のフィルタを用いて、保存する
					if (this.SdwSave() == false)
					{
						return false;
					}
				}
				return true;
			}
			else
			{
				return false;
			}
		}
		#region フォームクローズ処理
		/// <summary>
		/// 共通設定ファイルに設定値を保存
		/// </summary>
		private void MainFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is cancelled when the user cancels or saving fails. IniWrite and SaveRecent
			// run only when the close goes ahead.
			if (this.DataSaveConfirm() == false)
			{
				e.Cancel = true;
				return;
			}

			// 共通設定ファイルの設定値を保存する
			this.IniWrite();

			// 最近使ったファイル情報の保存
			this.SaveRecent(); 
		}
		#endregion
		#endregion

		#region ビューの変更
		/// <summary>
		/// 共通設定ファイルに情報を保存（フォームの位置設定）
		/// </summary>
		private void MainFrm_Move(object sender, System.EventArgs e)
		{
            // The position is recorded only in the Normal state, so maximized or minimized
            // coordinates never overwrite the rectangle MainFrm_Load restores.
            this.MainFormStyle = (int)this.WindowState;
            if (this.MainFormStyle == (int)FormWindowState.Normal)
            {
                this.MainFormPosition.X = this.Left;
                this.MainFormPosition.Y = this.Top;
            }
        }

		/// <summary>
		/// 共通設定ファイルに情報を保存（フォームのサイズ設定）
		/// </summary>
		private void MainFrm_Resize(object sender, System.EventArgs e)
		{
            // Same rule as Move, but the size is stored as well. The scroll bars and picture box
            // are then laid out again for the new client size.
            this.MainFormStyle = (int)this.WindowState;
            if (this.MainFormStyle == (int)FormWindowState.Normal)
            {
                this.MainFormPosition.X = this.Left;
                this.MainFormPosition.Y = this.Top;
                this.MainFormPosition.Width = this.Width;
                this.MainFormPosition.Height = this.Height;
            }

            ScrollBar_SizeChange();
            PictureBox_SizeChange();
        }

		/// <summary>
		/// スクロールバーの画面配置
		/// </summary>
		private void ScrollBar_SizeChange()
		{
			// The horizontal bar's width leaves room for the vertical bar's panel in the corner.
			this.hScrollBar1.Width = this.hpanel.Width - this.vpanel.Width;			// 横スクロールバー
			this.vScrollBar1.Height = this.vpanel.Height;					// 縦スクロールバー

			// A WinForms scroll bar can only reach Maximum - LargeChange + 1, so LargeChange is
			// added back below. The thumb can then reach roughly WindArea minus the viewport size:
			// for example, a WindArea of 10000 and an 800-pixel viewport give about 9200.
			this.hScrollBar1.Maximum = GlobalObjects.WindArea - this.picpanel.Width;			// 横スクロールバー
			this.vScrollBar1.Maximum = GlobalObjects.WindArea - this.picpanel.Height;			// 縦スクロールバー
			this.hScrollBar1.Maximum += this.hScrollBar1.LargeChange;		// 横スクロールバー
			this.vScrollBar1.Maximum += this.vScrollBar1.LargeChange;		// 縦スクロールバー
		}

		/// <summary>
		/// ピクチャーボックスの位置の算出
		/// </summary>
		private void PictureBox_SizeChange()
		{
			// The picture box is kept to picpanel's bounds and repainted at once rather than
			// waiting for invalidation.
			this.pictureBox1.Bounds = this.picpanel.Bounds;	// ピクチャーボックスの位置の算出
			this.pictureBox1.Refresh();
		}
		#endregion

		#region マウス操作
		#region 移動
		/// <summary>
		/// マウスの読み取り
		/// </summary>
		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// 描画原点
			int hsl = this.hScrollBar1.Value;	// 横スクロールバーのつまみの現在位置
			int vsl = this.vScrollBar1.Value;	// 縦スクロールバーのつまみの現在位置

			// ビューポート上の表示位置
            int bx = hsl + e.X;
            // bx and by are positions in the full drawing area, found by adding the scroll offsets
            // to the viewport position. mouse_xy turns them into world x and y. The status text
            // right-aligns "x/" in 12 characters, so x=12.3456, y=7.8 shows as "
            // 12.346/7.800".
            int by = vsl + e.Y;

            // ワールド座標に変換した位置
			double x, y;
            this.Gamen.mouse_xy(bx, by, out x, out y);

            // ステータスバーに表示する
            this.s_panel2.Text = string.Format("{0,12:0.000/}{1:0.000}", x, y);

			// マウスのボタンが操作された時
			if (this.Disp_Sw[0] == 16)
			{
                // スクロールバーが移動する
                if ((Math.Pow((movePoint.X - bx), 2) + Math.Pow((movePoint.Y - by), 2)) > 250)
				{
					// In mode 16, scrolling starts only once the squared distance from movePoint
					// exceeds 250, about 16 pixels. The new offset is movePoint minus the viewport
					// mouse position, which keeps the grabbed spot under the cursor: movePoint
					// (1500,900) with the mouse at (300,200) scrolls to (1200,700). Offsets
					// outside the range are ignored, not clamped.
					int x2 = movePoint.X - e.X;			// 横スクロールバーの表示位置
					int y2 = movePoint.Y - e.Y;			// 縦スクロールバーの表示位置
                    // 画面の終端
                    if (x2 >= 0 && y2 >= 0 && x2 <= (GlobalObjects.WindArea - this.picpanel.Width) 
						&& y2 <= (GlobalObjects.WindArea - this.picpanel.Height))
					{
						// スクロールバーの移動
						this.hScrollBar1.Value = x2;		// 横スクロールバーの表示位置をセットする
						this.vScrollBar1.Value = y2;		// 縦スクロールバーの表示位置をセットする
						this.pictureBox1.Refresh();			// 画面を再描画する
                    }
                }
			}
            // 四角の描いている時の動き
            else if (this.Disp_Sw[0] == 11	// 片持ち範囲
				|| this.Disp_Sw[0] == 21	// 部分要素演算１
                || this.Disp_Sw[0] == 81
				)
			{
				// The rubber-band frame is updated only while the cursor is inside the viewport.
				// Moves outside leave the last frame on screen.
				if (e.X < 0 || e.X > this.picpanel.Width)
				{
					return;
				}
				if (e.Y < 0 || e.Y > this.picpanel.Height)
				{
					return;
				}

				// ****************************************************
				// マウスの移動が0.1mm単位なので、その刻みの位置が画面上のどこの画素になるように拡大倍率によって変換する
				// ****************************************************	
				ControlPaint.DrawReversibleFrame(this.M_Move, this.BackColor, FrameStyle.Dashed);

				// The reversible-frame call just before this toggles the previous M_Move frame
				// away. Both frames are screen rectangles, so the cursor is converted to screen
				// coordinates and startPoint is held in screen coordinates too.
				Point pt = ((Control)sender).PointToScreen(new System.Drawing.Point(e.X, e.Y));
				if (this.Disp_Sw[0] == 81)
				{
					int mStrYF, mStrXF;
					double calXF2, calYF2, calscl;
					
					// Mode 81 snaps the frame size to whole steps of CalAreaXF[2] and CalAreaYF[2]
					// times the display scale. With a step of 4.0 pixels, a 10-pixel drag gives
					// 10/4=2.5, which rounds away from zero to 3, so the frame becomes 12 pixels.
					calscl = this.Gamen.GetScale();
					calXF2 = this.WEnk_Inf.CalAreaXF[2] * calscl;	// マウスの移動量のピクセル数単位の移動量
					calYF2 = this.WEnk_Inf.CalAreaYF[2] * calscl;	// マウスの移動量のピクセル数単位の移動量

					mStrYF = pt.Y - startPoint.Y;
					mStrXF = pt.X - startPoint.X;

					//マウスの移動が0.1mm単位で表示されるように座標を合わせる
					pt.Y = startPoint.Y + (Int32)Math.Round(Math.Round((double)mStrYF / calYF2, MidpointRounding.AwayFromZero) * calYF2, MidpointRounding.AwayFromZero);
					pt.X = startPoint.X + (Int32)Math.Round(Math.Round((double)mStrXF / calXF2, MidpointRounding.AwayFromZero) * calXF2, MidpointRounding.AwayFromZero);
				}

				// Width and height turn negative when dragging left or up. The same rectangle is
				// kept in M_Move so the next move can toggle it off.
				this.M_Move = new Rectangle(startPoint.X, startPoint.Y, pt.X - startPoint.X, pt.Y - startPoint.Y);
                ControlPaint.DrawReversibleFrame(this.M_Move, this.BackColor, FrameStyle.Dashed);
			}
			// 測点の移動
			else if (this.Disp_Sw[0] == 51 || this.Disp_Sw[0] == 53 || this.Disp_Sw[0] == 55 || this.Disp_Sw[0] == 57 || this.Disp_Sw[0] == 61)
            {
				// An XOR pen restores the pixels when a line is drawn twice. The segment from the
				// point to oldPnt is redrawn to erase it, then the segment from the point to the
				// cursor is drawn. oldPnt then stores the cursor's world position for the next
				// move.
				Graphics grp = this.pictureBox1.CreateGraphics();
				int sx, sy, ox, oy;
				CPointD pnt = this.Sokuten.GetZokusei(this.Sel_Pno).GetPoint();
				this.Gamen.disp_xy(pnt.x, pnt.y, out sx, out sy);
				this.Gamen.disp_xy(this.oldPnt.x, this.oldPnt.y, out ox, out oy);
				// The device context is released before the Graphics is disposed, and the pen and
				// raster mode are restored before the pen is deleted.
				IntPtr hdc = grp.GetHdc();
				int oldRop = GDI.SetROP2(hdc, drawingMode.R2_XORPEN);
				IntPtr pen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(255, 255, 0));
				IntPtr oldPen = GDI.SelectObject(hdc, pen);
				// 前回のラインを消す
				GDI.MoveToEx(hdc, sx - hsl, sy - vsl, IntPtr.Zero);
				GDI.LineTo(hdc, ox - hsl, oy - vsl);
				// 現在のラインを描く
				GDI.MoveToEx(hdc, sx - hsl, sy - vsl, IntPtr.Zero);
				GDI.LineTo(hdc, e.X, e.Y);
				GDI.SelectObject(hdc, oldPen);
				GDI.DeleteObject(pen);
				GDI.SetROP2(hdc, (drawingMode)oldRop);
				grp.ReleaseHdc(hdc);
				this.oldPnt = new CPointD(x, y);
				grp.Dispose();
            }
			// オフセット、凡例ライン作成
			else if (this.Disp_Sw[0] == 97	// 平行移動
					|| this.Disp_Sw[0] == 87)
			{
				// Mode 97 offsets the selected line. The sign of dcal_vec2 for the line and the
				// start-to-mouse vector picks the side. A result of zero leaves the previous
				// candidates unchanged.
				if (this.Disp_Sw[0] == 97)
				{
                    CLineZokusei lineData = this.Line.GetZokusei(this.Sel_Lno);
					CPointD st = this.Sokuten.GetZokusei(lineData.GetPnoSt()).GetPoint();
					CPointD ed = this.Sokuten.GetZokusei(lineData.GetPnoEd()).GetPoint();
					double dot = GlobalObjects.dcal_vec2(st.x, st.y, ed.x, ed.y, st.x, st.y, x, y);
					if (dot > 0)
					{
						this.cal_offset(2, new int[] { lineData.GetPnoSt(), lineData.GetPnoEd() }, this.Off_Kyori);	// 測点の変更候補を描く
					}
					else if (dot < 0)
					{
						this.cal_offset(2, new int[] { lineData.GetPnoSt(), lineData.GetPnoEd() }, -this.Off_Kyori);	// 測点の変更候補を描く
					}
				}
				else
				{
					// Mode 87 gets from Sel_Pline a chain of point numbers in Lcno. The loop reads
					// Lcno up to index max, so max is treated as the number of segments and the
					// chain holds max+1 points.
					int stpno, mnpno = -1;
					double dist1, distmin = 9.99999999999999e+11;
					int[] Lcno = new int[Sokuten.GetCount() + 1];
					int[] Lcno1 = new int[Line.GetCount() + 1];

					int max = this.Sel_Pline(Lcno, Lcno1, this.Sel_Pno, this.Sel_Pn2, this.Sel_Lno, this.Sel_Ln2);
					// A result of zero clears the candidates and repaints, so an earlier preview
					// disappears.
					if (max == 0)	// それらしくない場合は変更しない
					{
						Lcno = null;
						Lcno1 = null;
						this.newCnt = 0;
						this.pictureBox1.Refresh();
						return;
					}

					for (stpno = 0; stpno < max; stpno++)
					{
						CPointD st = this.Sokuten.GetZokusei(Lcno[stpno]).GetPoint();
						CPointD ed = this.Sokuten.GetZokusei(Lcno[stpno + 1]).GetPoint();

						// 線から近い場合、空振りなら始点終点間の距離
						double _x, _y;
						// Squared distances are compared, so no square root is needed. The foot
						// point from dcal_asi is used when it returns 0, and otherwise the nearer
						// endpoint.
						if (GlobalObjects.dcal_asi(st.x, st.y, ed.x, ed.y, x, y, out _x, out _y) == 0)	// XY座標が直線上にあるかどうか判定を行う
						{
							dist1 = Math.Pow(_x - x, 2) + Math.Pow(_y - y, 2);
						}
						else
						{
							dist1 = Math.Min(Math.Pow(st.x - x, 2) + Math.Pow(st.y - y, 2), Math.Pow(ed.x - x, 2) + Math.Pow(ed.y - y, 2));
						}
						// Ties go to the later segment, because a new distance replaces the old
						// one unless it is strictly larger.
						if (!(distmin < dist1))
						{
							distmin = dist1;
							mnpno = stpno;
						}
					}

					// mnpno stays -1 only when no segment's squared distance came within the
					// starting bound near 1e12.
					if (mnpno < 0)	// それらしくない場合は変更しない
					{
						Lcno = null;
						Lcno1 = null;
						this.newCnt = 0;
						this.pictureBox1.Refresh();
						return;
					}

					CPointD st1 = this.Sokuten.GetZokusei(Lcno[mnpno]).GetPoint();
					CPointD ed1 = this.Sokuten.GetZokusei(Lcno[mnpno + 1]).GetPoint();
					double scl1 = GlobalObjects.dcal_vec2(st1.x, st1.y, ed1.x, ed1.y, st1.x, st1.y, x, y);	// マウスの押下位置基準の始点終点ベクトル計算
					// The side of the nearest segment decides the offset sign for the whole chain
					// of max+1 points.
					if (scl1 > 0)
					{
						this.cal_offset(max + 1, Lcno, this.Off_Kyori);	// 測点の変更候補を描く
					}
					else if (scl1 < 0)
					{
						this.cal_offset(max + 1, Lcno, -this.Off_Kyori);	// 測点の変更候補を描く
					}
					Lcno = null;
					Lcno1 = null;
				}
				// The repaint lets the Paint handler draw the current newPnt/newCnt preview for
				// modes 97 and 87.
				this.pictureBox1.Refresh();
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
