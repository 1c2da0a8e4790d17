namespace WENKSI {

    partial class MainFrm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                _memFile.Close();
            }
            base.Dispose(disposing);
        }


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規作成NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条件読み込みJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブロック読み込みBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.地形読み込みTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dXF読み込みDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.上書き保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.名前を付けて保存AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.印刷PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.印刷プレビューVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プリンタの設定RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.作図データファイル出力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dXFファイル出力DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BFOファイル出力BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRecent = new System.Windows.Forms.ToolStripSeparator();
            this.最近使ったファイル1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったファイル2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったファイル3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最近使ったファイル4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.アプリケーションの終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべり円線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.残留水位線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.残留水位線表形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.残留水位線水平交点追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘着力基準線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘着力基準線表形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘着力基準線水平交点追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧中心領域ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表示VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拡大ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.縮小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.基準画面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.ブロック塗りつぶしToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.自動切替ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集モードToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図モードToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.設定情報ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.グリッドToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図枠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ツールバーTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ステータスバーSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.座標編集マウスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.座標追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.座標移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.座標削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.線分追加マウスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.境界線追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不切線追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限線小追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限線大追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限点小追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限点大追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図線追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分削除マウスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.境界線削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.不切線削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限線小削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限線大削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限点小削除ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.円弧制限点大削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図線削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.境界線編集マウスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分の端点を変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.合成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分割ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オフセットToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.単線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.連続線ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交点計算マウスToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交点追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.交点移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂線の足追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂線の足移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平交点追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平交点移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直交点追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直交点移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.座標編集表形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分編集表形式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.結線チェックToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブロックBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ブロック色設定ToolStripMenuItem =	new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.ブロック追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブロック移動ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブロック削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブロック複写ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ブロック変更ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.計算CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.安定検討計算ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.結果表示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.帳票印刷ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.作図枠配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.業務名配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.境界線作図切替ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.土質条件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.縦配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.横配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上載荷重配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Jyo1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Jyo2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Jyo3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Jyo4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Jyo5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Jyo6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平外力配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sui1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の上1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の下1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の後1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sui2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の上2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の下2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の後2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sui3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の上3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の下3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の後3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢板受働土圧配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita13ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita14ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita17ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita18ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita19ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita21ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita22ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita23ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita24ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita26ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita27ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita28ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita29ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita31ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Yaita32ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.すべり円追加記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.安全率配置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター編集KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.コンター発生ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数値記入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作説明HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.商品概説GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.更新履歴の確認RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最新バージョンの確認UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.起動時に最新バージョンをチェックCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.新規作成NToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.開くOToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.上書き保存SToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.印刷PToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.印刷プレビューVToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.拡大ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.縮小ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.移動ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.全体ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.再表示ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.基準画面ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.帳票印刷ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.操作説明HToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.座標入力ToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.座標入力ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.hpanel = new System.Windows.Forms.Panel();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.vpanel = new System.Windows.Forms.Panel();
            this.picpanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.座標編集表形式2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.線分編集表形式2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.ブロック変更2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.土質条件2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.縦配置2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.横配置2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上載荷重配置2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JyoB1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JyoB2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JyoB3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JyoB4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JyoB5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.JyoB6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平外力配置2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuiB1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の上B1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の下B1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の後B1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuiB2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の上B2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の下B2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の後B2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SuiB3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の上B3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の下B3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢線の後B3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矢板受働土圧配置2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB13ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB14ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB16ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB17ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB18ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB19ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB21ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB22ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB23ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB24ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB26ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB27ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB28ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB29ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB31ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.YaitaB32ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			

            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.hpanel.SuspendLayout();
            this.vpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.設定SToolStripMenuItem,
            this.表示VToolStripMenuItem,
            this.編集EToolStripMenuItem,
            this.ブロックBToolStripMenuItem,
            this.計算CToolStripMenuItem,
            this.作図ZToolStripMenuItem,
            this.コンター編集KToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(512, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
						
			// 
			// ファイルFToolStripMenuItem
			//
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成NToolStripMenuItem,
            this.開くOToolStripMenuItem,
            this.条件読み込みJToolStripMenuItem,
            this.ブロック読み込みBToolStripMenuItem,
            this.地形読み込みTToolStripMenuItem,
            this.dXF読み込みDToolStripMenuItem,
            this.toolStripSeparator1,
            this.上書き保存SToolStripMenuItem,
            this.名前を付けて保存AToolStripMenuItem,
            this.toolStripSeparator3,
            this.印刷PToolStripMenuItem,
            this.印刷プレビューVToolStripMenuItem,
            this.プリンタの設定RToolStripMenuItem,
            this.toolStripSeparator4,
            this.作図データファイル出力ToolStripMenuItem,
            this.toolStripSeparatorRecent,
            this.最近使ったファイル1ToolStripMenuItem,
            this.最近使ったファイル2ToolStripMenuItem,
            this.最近使ったファイル3ToolStripMenuItem,
            this.最近使ったファイル4ToolStripMenuItem,
            this.toolStripSeparator2,
			this.アプリケーションの終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Size = new System.Drawing.Size(85, 22);
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 新規作成NToolStripMenuItem
            // 
            this.新規作成NToolStripMenuItem.Name = "新規作成NToolStripMenuItem";
            this.新規作成NToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.新規作成NToolStripMenuItem.Text = "新規作成(&N)";
            this.新規作成NToolStripMenuItem.Click += new System.EventHandler(this.新規作成NToolStripMenuItem_Click);
            // 
            // 開くOToolStripMenuItem
            // 
            this.開くOToolStripMenuItem.Name = "開くOToolStripMenuItem";
            this.開くOToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.開くOToolStripMenuItem.Text = "開く(&O)...";
            this.開くOToolStripMenuItem.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // 条件読み込みJToolStripMenuItem
            // 
            this.条件読み込みJToolStripMenuItem.Name = "条件読み込みJToolStripMenuItem";
            this.条件読み込みJToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.条件読み込みJToolStripMenuItem.Text = "条件読み込み(&J)...";
            this.条件読み込みJToolStripMenuItem.Click += new System.EventHandler(this.条件読み込みJToolStripMenuItem_Click);
            // 
            // ブロック読み込みBToolStripMenuItem
            // 
            this.ブロック読み込みBToolStripMenuItem.Name = "ブロック読み込みBToolStripMenuItem";
            this.ブロック読み込みBToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.ブロック読み込みBToolStripMenuItem.Text = "ブロック読み込み(&B)...";
            this.ブロック読み込みBToolStripMenuItem.Click += new System.EventHandler(this.条件読み込みJToolStripMenuItem_Click);
            // 
            // 地形読み込みTToolStripMenuItem
            // 
            this.地形読み込みTToolStripMenuItem.Name = "地形読み込みTToolStripMenuItem";
            this.地形読み込みTToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.地形読み込みTToolStripMenuItem.Text = "地形読み込み(&T)...";
            this.地形読み込みTToolStripMenuItem.Click += new System.EventHandler(this.条件読み込みJToolStripMenuItem_Click);
            // 
            // dXF読み込みDToolStripMenuItem
            // 
            this.dXF読み込みDToolStripMenuItem.Name = "dXF読み込みDToolStripMenuItem";
            this.dXF読み込みDToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.dXF読み込みDToolStripMenuItem.Text = "DXF読み込み(&D)...";
            this.dXF読み込みDToolStripMenuItem.Click += new System.EventHandler(this.dXF読み込みDToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(223, 6);
            // 
            // 上書き保存SToolStripMenuItem
            // 
            this.上書き保存SToolStripMenuItem.Name = "上書き保存SToolStripMenuItem";
            this.上書き保存SToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.上書き保存SToolStripMenuItem.Text = "上書き保存(&S)";
            this.上書き保存SToolStripMenuItem.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // 名前を付けて保存AToolStripMenuItem
            // 
            this.名前を付けて保存AToolStripMenuItem.Name = "名前を付けて保存AToolStripMenuItem";
            this.名前を付けて保存AToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.名前を付けて保存AToolStripMenuItem.Text = "名前を付けて保存(&A)...";
            this.名前を付けて保存AToolStripMenuItem.Click += new System.EventHandler(this.名前を付けて保存AToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(223, 6);
            // 
            // 印刷PToolStripMenuItem
            // 
            this.印刷PToolStripMenuItem.Name = "印刷PToolStripMenuItem";
            this.印刷PToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.印刷PToolStripMenuItem.Text = "図面印刷(&P)...";
            this.印刷PToolStripMenuItem.Click += new System.EventHandler(this.印刷PToolStripMenuItem_Click);
            // 
            // 印刷プレビューVToolStripMenuItem
            // 
            this.印刷プレビューVToolStripMenuItem.Name = "印刷プレビューVToolStripMenuItem";
            this.印刷プレビューVToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.印刷プレビューVToolStripMenuItem.Text = "図面プレビュー(&V)";
            this.印刷プレビューVToolStripMenuItem.Click += new System.EventHandler(this.印刷プレビューVToolStripMenuItem_Click);
            // 
            // プリンタの設定RToolStripMenuItem
            // 
            this.プリンタの設定RToolStripMenuItem.Name = "プリンタの設定RToolStripMenuItem";
            this.プリンタの設定RToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.プリンタの設定RToolStripMenuItem.Text = "プリンタの設定(&R)...";
            this.プリンタの設定RToolStripMenuItem.Click += new System.EventHandler(this.プリンタの設定RToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(223, 6);
            // 
            // 作図データファイル出力ToolStripMenuItem
            // 
            this.作図データファイル出力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dXFファイル出力DToolStripMenuItem,
            this.BFOファイル出力BToolStripMenuItem});
            this.作図データファイル出力ToolStripMenuItem.Name = "作図データファイル出力ToolStripMenuItem";
            this.作図データファイル出力ToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.作図データファイル出力ToolStripMenuItem.Text = "作図データファイル出力";
            // 
            // dXFファイル出力DToolStripMenuItem
            // 
            this.dXFファイル出力DToolStripMenuItem.Name = "dXFファイル出力DToolStripMenuItem";
            this.dXFファイル出力DToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.dXFファイル出力DToolStripMenuItem.Text = "DXFファイル出力(&D)";
            this.dXFファイル出力DToolStripMenuItem.Click += new System.EventHandler(this.dXFファイル出力DToolStripMenuItem_Click);
            // 
            // BFOファイル出力BToolStripMenuItem
            // 
            this.BFOファイル出力BToolStripMenuItem.Name = "BFOファイル出力BToolStripMenuItem";
            this.BFOファイル出力BToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.BFOファイル出力BToolStripMenuItem.Text = "BFOファイル出力(&B)";
            this.BFOファイル出力BToolStripMenuItem.Click += new System.EventHandler(this.BFOファイル出力BToolStripMenuItem_Click);
            // 
            // toolStripSeparatorRecent
            // 
            this.toolStripSeparatorRecent.Name = "toolStripSeparatorRecent";
            this.toolStripSeparatorRecent.Size = new System.Drawing.Size(223, 6);
            // 
            // 最近使ったファイル1ToolStripMenuItem
            this.最近使ったファイル1ToolStripMenuItem.Name = "最近使ったファイル1ToolStripMenuItem";
            this.最近使ったファイル1ToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.最近使ったファイル1ToolStripMenuItem.Text = "最近使ったファイル1";
            this.最近使ったファイル1ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったファイルToolStripMenuItem_Click);
            // 
            this.最近使ったファイル2ToolStripMenuItem.Name = "最近使ったファイル2ToolStripMenuItem";
            this.最近使ったファイル2ToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.最近使ったファイル2ToolStripMenuItem.Text = "最近使ったファイル2";
            this.最近使ったファイル2ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったファイルToolStripMenuItem_Click);
            // 
            this.最近使ったファイル3ToolStripMenuItem.Name = "最近使ったファイル3ToolStripMenuItem";
            this.最近使ったファイル3ToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.最近使ったファイル3ToolStripMenuItem.Text = "最近使ったファイル3";
            this.最近使ったファイル3ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったファイルToolStripMenuItem_Click);
            // 
            this.最近使ったファイル4ToolStripMenuItem.Name = "最近使ったファイル4ToolStripMenuItem";
            this.最近使ったファイル4ToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.最近使ったファイル4ToolStripMenuItem.Text = "最近使ったファイル4";
            this.最近使ったファイル4ToolStripMenuItem.Click += new System.EventHandler(this.最近使ったファイルToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(223, 6);
            // 
            // アプリケーションの終了XToolStripMenuItem
            // 
            this.アプリケーションの終了XToolStripMenuItem.Name = "アプリケーションの終了XToolStripMenuItem";
            this.アプリケーションの終了XToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.アプリケーションの終了XToolStripMenuItem.Text = "アプリケーションの終了(&X)";
            this.アプリケーションの終了XToolStripMenuItem.Click += new System.EventHandler(this.アプリケーションの終了XToolStripMenuItem_Click);
            // 
            // 設定SToolStripMenuItem
            // 
            this.設定SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.計算条件ToolStripMenuItem,
            this.すべり円線ToolStripMenuItem,
            this.作図条件ToolStripMenuItem,
            this.表示条件ToolStripMenuItem,
            this.toolStripSeparator21,
            this.残留水位線ToolStripMenuItem,
            this.粘着力基準線ToolStripMenuItem,
            this.矢板ToolStripMenuItem,
            this.円弧中心領域ToolStripMenuItem});
            this.設定SToolStripMenuItem.Name = "設定SToolStripMenuItem";
            this.設定SToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.設定SToolStripMenuItem.Text = "設定(&S)";
            // 
            // 計算条件ToolStripMenuItem
            // 
            this.計算条件ToolStripMenuItem.Name = "計算条件ToolStripMenuItem";
            this.計算条件ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.計算条件ToolStripMenuItem.Text = "計算条件";
            this.計算条件ToolStripMenuItem.Click += new System.EventHandler(this.計算条件ToolStripMenuItem_Click);
            // 
            // すべり円線ToolStripMenuItem
            // 
            this.すべり円線ToolStripMenuItem.Name = "すべり円線ToolStripMenuItem";
            this.すべり円線ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.すべり円線ToolStripMenuItem.Text = "すべり円／線";
            this.すべり円線ToolStripMenuItem.Click += new System.EventHandler(this.すべり円線ToolStripMenuItem_Click);
            // 
            // 作図条件ToolStripMenuItem
            // 
            this.作図条件ToolStripMenuItem.Name = "作図条件ToolStripMenuItem";
            this.作図条件ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.作図条件ToolStripMenuItem.Text = "作図条件";
            this.作図条件ToolStripMenuItem.Click += new System.EventHandler(this.作図条件ToolStripMenuItem_Click);
            // 
            // 表示条件ToolStripMenuItem
            // 
            this.表示条件ToolStripMenuItem.Name = "表示条件ToolStripMenuItem";
            this.表示条件ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.表示条件ToolStripMenuItem.Text = "表示条件";
            this.表示条件ToolStripMenuItem.Click += new System.EventHandler(this.表示条件ToolStripMenuItem_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(145, 6);
            // 
            // 残留水位線ToolStripMenuItem
            // 
            this.残留水位線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.残留水位線表形式ToolStripMenuItem,
            this.残留水位線水平交点追加ToolStripMenuItem});
            this.残留水位線ToolStripMenuItem.Name = "残留水位線ToolStripMenuItem";
            this.残留水位線ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.残留水位線ToolStripMenuItem.Text = "残留水位線";
            // 
            // 残留水位線表形式ToolStripMenuItem
            // 
            this.残留水位線表形式ToolStripMenuItem.Name = "残留水位線表形式ToolStripMenuItem";
            this.残留水位線表形式ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.残留水位線表形式ToolStripMenuItem.Text = "表形式";
            this.残留水位線表形式ToolStripMenuItem.Click += new System.EventHandler(this.残留水位線表形式ToolStripMenuItem_Click);
            // 
            // 残留水位線水平交点追加ToolStripMenuItem
            // 
            this.残留水位線水平交点追加ToolStripMenuItem.Name = "残留水位線水平交点追加ToolStripMenuItem";
            this.残留水位線水平交点追加ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.残留水位線水平交点追加ToolStripMenuItem.Text = "水平交点追加";
            this.残留水位線水平交点追加ToolStripMenuItem.Click += new System.EventHandler(this.残留水位線水平交点追加ToolStripMenuItem_Click);
            // 
            // 粘着力基準線ToolStripMenuItem
            // 
            this.粘着力基準線ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.粘着力基準線表形式ToolStripMenuItem,
            this.粘着力基準線水平交点追加ToolStripMenuItem});
            this.粘着力基準線ToolStripMenuItem.Name = "粘着力基準線ToolStripMenuItem";
            this.粘着力基準線ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.粘着力基準線ToolStripMenuItem.Text = "粘着力基準線";
            // 
            // 粘着力基準線表形式ToolStripMenuItem
            // 
            this.粘着力基準線表形式ToolStripMenuItem.Name = "粘着力基準線表形式ToolStripMenuItem";
            this.粘着力基準線表形式ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.粘着力基準線表形式ToolStripMenuItem.Text = "表形式";
            this.粘着力基準線表形式ToolStripMenuItem.Click += new System.EventHandler(this.粘着力基準線表形式ToolStripMenuItem_Click);
            // 
            // 粘着力基準線水平交点追加ToolStripMenuItem
            // 
            this.粘着力基準線水平交点追加ToolStripMenuItem.Name = "粘着力基準線水平交点追加ToolStripMenuItem";
            this.粘着力基準線水平交点追加ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.粘着力基準線水平交点追加ToolStripMenuItem.Text = "水平交点追加";
            this.粘着力基準線水平交点追加ToolStripMenuItem.Click += new System.EventHandler(this.粘着力基準線水平交点追加ToolStripMenuItem_Click);
            // 
            // 矢板ToolStripMenuItem
            // 
            this.矢板ToolStripMenuItem.Name = "矢板ToolStripMenuItem";
            this.矢板ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.矢板ToolStripMenuItem.Text = "矢板";
            this.矢板ToolStripMenuItem.Click += new System.EventHandler(this.矢板ToolStripMenuItem_Click);
            // 
            // 円弧中心領域ToolStripMenuItem
            // 
            this.円弧中心領域ToolStripMenuItem.Name = "円弧中心領域ToolStripMenuItem";
            this.円弧中心領域ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.円弧中心領域ToolStripMenuItem.Text = "円弧中心領域";
            this.円弧中心領域ToolStripMenuItem.Click += new System.EventHandler(this.円弧中心領域ToolStripMenuItem_Click);
            // 
            // 表示VToolStripMenuItem
            // 
            this.表示VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.拡大ToolStripMenuItem,
            this.縮小ToolStripMenuItem,
            this.移動ToolStripMenuItem,
            this.全体ToolStripMenuItem,
            this.再表示ToolStripMenuItem,
            this.基準画面ToolStripMenuItem,
            this.toolStripSeparator20,
            this.ブロック塗りつぶしToolStripMenuItem,
			this.toolStripSeparator5,
            this.自動切替ToolStripMenuItem,
			this.toolStripSeparator16,
            this.設定情報ToolStripMenuItem,
            this.toolStripSeparator6,
            this.ツールバーTToolStripMenuItem,
            this.ステータスバーSToolStripMenuItem});
            this.表示VToolStripMenuItem.Name = "表示VToolStripMenuItem";
            this.表示VToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.表示VToolStripMenuItem.Text = "表示(&V)";
            // 
            // 拡大ToolStripMenuItem
            // 
            this.拡大ToolStripMenuItem.Name = "拡大ToolStripMenuItem";
            this.拡大ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.拡大ToolStripMenuItem.Text = "拡大";
            this.拡大ToolStripMenuItem.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
			// 縮小ToolStripMenuItem
            // 
            this.縮小ToolStripMenuItem.Name = "縮小ToolStripMenuItem";
            this.縮小ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.縮小ToolStripMenuItem.Text = "縮小";
            this.縮小ToolStripMenuItem.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 移動ToolStripMenuItem
            // 
            this.移動ToolStripMenuItem.Name = "移動ToolStripMenuItem";
            this.移動ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.移動ToolStripMenuItem.Text = "移動";
            this.移動ToolStripMenuItem.Click += new System.EventHandler(this.移動ToolStripMenuItem_Click);
            // 
            // 全体ToolStripMenuItem
            // 
            this.全体ToolStripMenuItem.Name = "全体ToolStripMenuItem";
            this.全体ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.全体ToolStripMenuItem.Text = "全体";
            this.全体ToolStripMenuItem.Click += new System.EventHandler(this.全体ToolStripMenuItem_Click);
            // 
            // 再表示ToolStripMenuItem
            // 
            this.再表示ToolStripMenuItem.Name = "再表示ToolStripMenuItem";
            this.再表示ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.再表示ToolStripMenuItem.Text = "再表示";
            this.再表示ToolStripMenuItem.Click += new System.EventHandler(this.再表示ToolStripMenuItem_Click);
            // 
            // 基準画面ToolStripMenuItem
            // 
            this.基準画面ToolStripMenuItem.Name = "基準画面ToolStripMenuItem";
            this.基準画面ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.基準画面ToolStripMenuItem.Text = "基準画面";
            this.基準画面ToolStripMenuItem.Click += new System.EventHandler(this.基準画面ToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(181, 6);
            // 
            // ブロック塗りつぶしToolStripMenuItem
            // 
            this.ブロック塗りつぶしToolStripMenuItem.Checked = true;
            this.ブロック塗りつぶしToolStripMenuItem.CheckOnClick = true;
            this.ブロック塗りつぶしToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ブロック塗りつぶしToolStripMenuItem.Name = "ブロック塗りつぶしToolStripMenuItem";
            this.ブロック塗りつぶしToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ブロック塗りつぶしToolStripMenuItem.Text = "ブロック塗りつぶし";
            this.ブロック塗りつぶしToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ブロック塗りつぶしToolStripMenuItem_CheckedChanged);
			// 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(181, 6);
			this.toolStripSeparator5.Visible = false;
			//
			//自動切替ToolStripMenuItem
			//
			this.自動切替ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.編集モードToolStripMenuItem,
			this.作図モードToolStripMenuItem});
            this.自動切替ToolStripMenuItem.Name = "自動切替ToolStripMenuItem";
            this.自動切替ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.自動切替ToolStripMenuItem.Text = "自動切替";
			this.自動切替ToolStripMenuItem.Visible = false;

			this.編集モードToolStripMenuItem.Name = "編集モードToolStripMenuItem";
            this.編集モードToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.編集モードToolStripMenuItem.Text = "編集モード";
            this.編集モードToolStripMenuItem.Click += new System.EventHandler(this.編集モードToolStripMenuItem_Click);

			this.作図モードToolStripMenuItem.Name = "作図モードToolStripMenuItem";
            this.作図モードToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.作図モードToolStripMenuItem.Text = "作図モード";
            this.作図モードToolStripMenuItem.Click += new System.EventHandler(this.作図モードToolStripMenuItem_Click);

			//
			//設定情報ToolStripMenuItem
			// 
			this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(181, 6);
			this.toolStripSeparator16.Visible = false;
			 
			this.設定情報ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.グリッドToolStripMenuItem,
            this.作図枠ToolStripMenuItem});
            this.設定情報ToolStripMenuItem.Name = "設定情報ToolStripMenuItem";
            this.設定情報ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.設定情報ToolStripMenuItem.Text = "設定情報";
			this.設定情報ToolStripMenuItem.Visible = false;
            // 
            // グリッドToolStripMenuItem
            // 
            this.グリッドToolStripMenuItem.Name = "グリッドToolStripMenuItem";
			this.グリッドToolStripMenuItem.Checked = true;
            this.グリッドToolStripMenuItem.CheckOnClick = true;
            this.グリッドToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.グリッドToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.グリッドToolStripMenuItem.Text = "グリッド";
			this.グリッドToolStripMenuItem.CheckedChanged += new System.EventHandler(this.グリッドToolStripMenuItem_CheckedChanged);
            // 
            // 作図枠ToolStripMenuItem
            // 
            this.作図枠ToolStripMenuItem.Name = "作図枠ToolStripMenuItem";
			this.作図枠ToolStripMenuItem.Checked = true;
            this.作図枠ToolStripMenuItem.CheckOnClick = true;
            this.作図枠ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.作図枠ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.作図枠ToolStripMenuItem.Text = "作図枠";
			this.作図枠ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.作図枠ToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(181, 6);
            // 
            // ツールバーTToolStripMenuItem
            // 
            this.ツールバーTToolStripMenuItem.Checked = true;
            this.ツールバーTToolStripMenuItem.CheckOnClick = true;
            this.ツールバーTToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ツールバーTToolStripMenuItem.Name = "ツールバーTToolStripMenuItem";
            this.ツールバーTToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.ツールバーTToolStripMenuItem.Text = "ツールバー(&T)";
			this.ツールバーTToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ツールバーTToolStripMenuItem_CheckedChanged);
            // 
            // ステータスバーSToolStripMenuItem
            // 
            this.ステータスバーSToolStripMenuItem.Checked = true;
            this.ステータスバーSToolStripMenuItem.CheckOnClick = true;
            this.ステータスバーSToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ステータスバーSToolStripMenuItem.Name = "ステータスバーSToolStripMenuItem";
            this.ステータスバーSToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
			this.ステータスバーSToolStripMenuItem.Text = "ステータスバー(&S)";
			this.ステータスバーSToolStripMenuItem.CheckedChanged += new System.EventHandler(this.ステータスバーSToolStripMenuItem_CheckedChanged);
            // 
            // 編集EToolStripMenuItem
            // 
            this.編集EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.座標編集マウスToolStripMenuItem,
            this.toolStripSeparator11,
            this.線分追加マウスToolStripMenuItem,
            this.線分削除マウスToolStripMenuItem,
            this.toolStripSeparator12,
            this.境界線編集マウスToolStripMenuItem,
            this.交点計算マウスToolStripMenuItem,
            this.toolStripSeparator13,
            this.座標編集表形式ToolStripMenuItem,
            this.線分編集表形式ToolStripMenuItem,
            this.toolStripSeparator14,
            this.結線チェックToolStripMenuItem});
            this.編集EToolStripMenuItem.Name = "編集EToolStripMenuItem";
            this.編集EToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.編集EToolStripMenuItem.Text = "編集(&E)";
            // 
            // 座標編集マウスToolStripMenuItem
            // 
            this.座標編集マウスToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.座標追加ToolStripMenuItem,
            this.座標移動ToolStripMenuItem,
            this.座標削除ToolStripMenuItem});
            this.座標編集マウスToolStripMenuItem.Name = "座標編集マウスToolStripMenuItem";
            this.座標編集マウスToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.座標編集マウスToolStripMenuItem.Text = "座標編集－マウス";
            // 
            // 座標追加ToolStripMenuItem
            // 
            this.座標追加ToolStripMenuItem.Name = "座標追加ToolStripMenuItem";
            this.座標追加ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.座標追加ToolStripMenuItem.Text = "追加";
            this.座標追加ToolStripMenuItem.Click += new System.EventHandler(this.座標追加ToolStripMenuItem_Click);
            // 
            // 座標移動ToolStripMenuItem
            // 
            this.座標移動ToolStripMenuItem.Name = "座標移動ToolStripMenuItem";
            this.座標移動ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.座標移動ToolStripMenuItem.Text = "移動";
            this.座標移動ToolStripMenuItem.Click += new System.EventHandler(this.座標移動ToolStripMenuItem_Click);
            // 
            // 座標削除ToolStripMenuItem
            // 
            this.座標削除ToolStripMenuItem.Name = "座標削除ToolStripMenuItem";
            this.座標削除ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.座標削除ToolStripMenuItem.Text = "削除";
            this.座標削除ToolStripMenuItem.Click += new System.EventHandler(this.座標削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(181, 6);
          
            // 
            // 線分追加マウスToolStripMenuItem
            // 
            this.線分追加マウスToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.境界線追加ToolStripMenuItem,
            this.不切線追加ToolStripMenuItem,
            this.円弧制限線小追加ToolStripMenuItem,
            this.円弧制限線大追加ToolStripMenuItem,
            this.円弧制限点小追加ToolStripMenuItem,
            this.円弧制限点大追加ToolStripMenuItem,
            this.作図線追加ToolStripMenuItem});
            this.線分追加マウスToolStripMenuItem.Name = "線分追加マウスToolStripMenuItem";
            this.線分追加マウスToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.線分追加マウスToolStripMenuItem.Text = "線分追加－マウス";
            // 
            // 境界線追加ToolStripMenuItem
            // 
            this.境界線追加ToolStripMenuItem.Name = "境界線追加ToolStripMenuItem";
            this.境界線追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.境界線追加ToolStripMenuItem.Text = "境界線";
            this.境界線追加ToolStripMenuItem.Click += new System.EventHandler(this.境界線追加ToolStripMenuItem_Click);
            // 
            // 不切線追加ToolStripMenuItem
            // 
            this.不切線追加ToolStripMenuItem.Name = "不切線追加ToolStripMenuItem";
            this.不切線追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.不切線追加ToolStripMenuItem.Text = "不切線";
            this.不切線追加ToolStripMenuItem.Click += new System.EventHandler(this.不切線追加ToolStripMenuItem_Click);
            // 
            // 円弧制限線小追加ToolStripMenuItem
            // 
            this.円弧制限線小追加ToolStripMenuItem.Name = "円弧制限線小追加ToolStripMenuItem";
            this.円弧制限線小追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限線小追加ToolStripMenuItem.Text = "円弧制限線（小）";
            this.円弧制限線小追加ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限線小追加ToolStripMenuItem_Click);
            // 
            // 円弧制限線大追加ToolStripMenuItem
            // 
            this.円弧制限線大追加ToolStripMenuItem.Name = "円弧制限線大追加ToolStripMenuItem";
            this.円弧制限線大追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限線大追加ToolStripMenuItem.Text = "円弧制限線（大）";
            this.円弧制限線大追加ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限線大追加ToolStripMenuItem_Click);
            // 
            // 円弧制限点小追加ToolStripMenuItem
            // 
            this.円弧制限点小追加ToolStripMenuItem.Name = "円弧制限点小追加ToolStripMenuItem";
            this.円弧制限点小追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限点小追加ToolStripMenuItem.Text = "円弧制限点（小）";
            this.円弧制限点小追加ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限点小追加ToolStripMenuItem_Click);
            // 
            // 円弧制限点大追加ToolStripMenuItem
            // 
            this.円弧制限点大追加ToolStripMenuItem.Name = "円弧制限点大追加ToolStripMenuItem";
            this.円弧制限点大追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限点大追加ToolStripMenuItem.Text = "円弧制限点（大）";
            this.円弧制限点大追加ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限点大追加ToolStripMenuItem_Click);
            // 
            // 作図線追加ToolStripMenuItem
            // 
            this.作図線追加ToolStripMenuItem.Name = "作図線追加ToolStripMenuItem";
            this.作図線追加ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.作図線追加ToolStripMenuItem.Text = "作図線";
            this.作図線追加ToolStripMenuItem.Click += new System.EventHandler(this.作図線追加ToolStripMenuItem_Click);
            // 
            // 線分削除マウスToolStripMenuItem
            // 
            this.線分削除マウスToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.境界線削除ToolStripMenuItem,
            this.不切線削除ToolStripMenuItem,
            this.円弧制限線小削除ToolStripMenuItem,
            this.円弧制限線大削除ToolStripMenuItem,
            this.円弧制限点小削除ToolStripMenuItem1,
            this.円弧制限点大削除ToolStripMenuItem,
            this.作図線削除ToolStripMenuItem});
            this.線分削除マウスToolStripMenuItem.Name = "線分削除マウスToolStripMenuItem";
            this.線分削除マウスToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.線分削除マウスToolStripMenuItem.Text = "線分削除－マウス";
            // 
            // 境界線削除ToolStripMenuItem
            // 
            this.境界線削除ToolStripMenuItem.Name = "境界線削除ToolStripMenuItem";
            this.境界線削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.境界線削除ToolStripMenuItem.Text = "境界線";
            this.境界線削除ToolStripMenuItem.Click += new System.EventHandler(this.境界線削除ToolStripMenuItem_Click);
            // 
            // 不切線削除ToolStripMenuItem
            // 
            this.不切線削除ToolStripMenuItem.Name = "不切線削除ToolStripMenuItem";
            this.不切線削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.不切線削除ToolStripMenuItem.Text = "不切線";
            this.不切線削除ToolStripMenuItem.Click += new System.EventHandler(this.不切線削除ToolStripMenuItem_Click);
            // 
            // 円弧制限線小削除ToolStripMenuItem
            // 
            this.円弧制限線小削除ToolStripMenuItem.Name = "円弧制限線小削除ToolStripMenuItem";
            this.円弧制限線小削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限線小削除ToolStripMenuItem.Text = "円弧制限線（小）";
            this.円弧制限線小削除ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限線小削除ToolStripMenuItem_Click);
            // 
            // 円弧制限線大削除ToolStripMenuItem
            // 
            this.円弧制限線大削除ToolStripMenuItem.Name = "円弧制限線大削除ToolStripMenuItem";
            this.円弧制限線大削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限線大削除ToolStripMenuItem.Text = "円弧制限線（大）";
            this.円弧制限線大削除ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限線大削除ToolStripMenuItem_Click);
            // 
            // 円弧制限点小削除ToolStripMenuItem1
            // 
            this.円弧制限点小削除ToolStripMenuItem1.Name = "円弧制限点小削除ToolStripMenuItem1";
            this.円弧制限点小削除ToolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.円弧制限点小削除ToolStripMenuItem1.Text = "円弧制限点（小）";
            this.円弧制限点小削除ToolStripMenuItem1.Click += new System.EventHandler(this.円弧制限点小削除ToolStripMenuItem1_Click);
            // 
            // 円弧制限点大削除ToolStripMenuItem
            // 
            this.円弧制限点大削除ToolStripMenuItem.Name = "円弧制限点大削除ToolStripMenuItem";
            this.円弧制限点大削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.円弧制限点大削除ToolStripMenuItem.Text = "円弧制限点（大）";
            this.円弧制限点大削除ToolStripMenuItem.Click += new System.EventHandler(this.円弧制限点大削除ToolStripMenuItem_Click);
            // 
            // 作図線削除ToolStripMenuItem
            // 
            this.作図線削除ToolStripMenuItem.Name = "作図線削除ToolStripMenuItem";
            this.作図線削除ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.作図線削除ToolStripMenuItem.Text = "作図線";
            this.作図線削除ToolStripMenuItem.Click += new System.EventHandler(this.作図線削除ToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(181, 6);
            // 
            // 境界線編集マウスToolStripMenuItem
            // 
            this.境界線編集マウスToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.線分の端点を変更ToolStripMenuItem,
            this.合成ToolStripMenuItem,
            this.分割ToolStripMenuItem,
            this.オフセットToolStripMenuItem});
            this.境界線編集マウスToolStripMenuItem.Name = "境界線編集マウスToolStripMenuItem";
            this.境界線編集マウスToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.境界線編集マウスToolStripMenuItem.Text = "境界線編集－マウス";
            // 
            // 線分の端点を変更ToolStripMenuItem
            // 
            this.線分の端点を変更ToolStripMenuItem.Name = "線分の端点を変更ToolStripMenuItem";
            this.線分の端点を変更ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.線分の端点を変更ToolStripMenuItem.Text = "端点変更";
            this.線分の端点を変更ToolStripMenuItem.Click += new System.EventHandler(this.端点変更ToolStripMenuItem_Click);
            // 
            // 合成ToolStripMenuItem
            // 
            this.合成ToolStripMenuItem.Name = "合成ToolStripMenuItem";
            this.合成ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.合成ToolStripMenuItem.Text = "合成";
            this.合成ToolStripMenuItem.Click += new System.EventHandler(this.合成ToolStripMenuItem_Click);
            // 
            // 分割ToolStripMenuItem
            // 
            this.分割ToolStripMenuItem.Name = "分割ToolStripMenuItem";
            this.分割ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.分割ToolStripMenuItem.Text = "分割";
            this.分割ToolStripMenuItem.Click += new System.EventHandler(this.分割ToolStripMenuItem_Click);
            // 
            // オフセットToolStripMenuItem
            // 
            this.オフセットToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.単線ToolStripMenuItem,
            this.連続線ToolStripMenuItem});
            this.オフセットToolStripMenuItem.Name = "オフセットToolStripMenuItem";
            this.オフセットToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.オフセットToolStripMenuItem.Text = "オフセット";
            // 
            // 単線ToolStripMenuItem
            // 
            this.単線ToolStripMenuItem.Name = "単線ToolStripMenuItem";
            this.単線ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.単線ToolStripMenuItem.Text = "単線";
            this.単線ToolStripMenuItem.Click += new System.EventHandler(this.オフセット単線ToolStripMenuItem_Click);
            // 
            // 連続線ToolStripMenuItem
            // 
            this.連続線ToolStripMenuItem.Name = "連続線ToolStripMenuItem";
            this.連続線ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.連続線ToolStripMenuItem.Text = "連続線";
            this.連続線ToolStripMenuItem.Click += new System.EventHandler(this.オフセット連続線ToolStripMenuItem_Click);
            // 
            // 交点計算マウスToolStripMenuItem
            // 
            this.交点計算マウスToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.交点追加ToolStripMenuItem,
            this.交点移動ToolStripMenuItem,
            this.垂線の足追加ToolStripMenuItem,
            this.垂線の足移動ToolStripMenuItem,
            this.水平交点追加ToolStripMenuItem,
            this.水平交点移動ToolStripMenuItem,
            this.垂直交点追加ToolStripMenuItem,
            this.垂直交点移動ToolStripMenuItem});
            this.交点計算マウスToolStripMenuItem.Name = "交点計算マウスToolStripMenuItem";
            this.交点計算マウスToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.交点計算マウスToolStripMenuItem.Text = "交点計算－マウス";
            // 
            // 交点追加ToolStripMenuItem
            // 
            this.交点追加ToolStripMenuItem.Name = "交点追加ToolStripMenuItem";
            this.交点追加ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.交点追加ToolStripMenuItem.Text = "交点追加";
            this.交点追加ToolStripMenuItem.Click += new System.EventHandler(this.交点追加ToolStripMenuItem_Click);
            // 
            // 交点移動ToolStripMenuItem
            // 
            this.交点移動ToolStripMenuItem.Name = "交点移動ToolStripMenuItem";
            this.交点移動ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.交点移動ToolStripMenuItem.Text = "交点移動";
            this.交点移動ToolStripMenuItem.Click += new System.EventHandler(this.交点移動ToolStripMenuItem_Click);
            // 
            // 垂線の足追加ToolStripMenuItem
            // 
            this.垂線の足追加ToolStripMenuItem.Name = "垂線の足追加ToolStripMenuItem";
            this.垂線の足追加ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.垂線の足追加ToolStripMenuItem.Text = "垂線の足追加";
            this.垂線の足追加ToolStripMenuItem.Click += new System.EventHandler(this.垂線の足追加ToolStripMenuItem_Click);
            // 
            // 垂線の足移動ToolStripMenuItem
            // 
            this.垂線の足移動ToolStripMenuItem.Name = "垂線の足移動ToolStripMenuItem";
            this.垂線の足移動ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.垂線の足移動ToolStripMenuItem.Text = "垂線の足移動";
            this.垂線の足移動ToolStripMenuItem.Click += new System.EventHandler(this.垂線の足移動ToolStripMenuItem_Click);
            // 
            // 水平交点追加ToolStripMenuItem
            // 
            this.水平交点追加ToolStripMenuItem.Name = "水平交点追加ToolStripMenuItem";
            this.水平交点追加ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.水平交点追加ToolStripMenuItem.Text = "水平交点追加";
            this.水平交点追加ToolStripMenuItem.Click += new System.EventHandler(this.水平交点追加ToolStripMenuItem_Click);
            // 
            // 水平交点移動ToolStripMenuItem
            // 
            this.水平交点移動ToolStripMenuItem.Name = "水平交点移動ToolStripMenuItem";
            this.水平交点移動ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.水平交点移動ToolStripMenuItem.Text = "水平交点移動";
            this.水平交点移動ToolStripMenuItem.Click += new System.EventHandler(this.水平交点移動ToolStripMenuItem_Click);
            // 
            // 垂直交点追加ToolStripMenuItem
            // 
            this.垂直交点追加ToolStripMenuItem.Name = "垂直交点追加ToolStripMenuItem";
            this.垂直交点追加ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.垂直交点追加ToolStripMenuItem.Text = "垂直交点追加";
            this.垂直交点追加ToolStripMenuItem.Click += new System.EventHandler(this.垂直交点追加ToolStripMenuItem_Click);
            // 
            // 垂直交点移動ToolStripMenuItem
            // 
            this.垂直交点移動ToolStripMenuItem.Name = "垂直交点移動ToolStripMenuItem";
            this.垂直交点移動ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.垂直交点移動ToolStripMenuItem.Text = "垂直交点移動";
            this.垂直交点移動ToolStripMenuItem.Click += new System.EventHandler(this.垂直交点移動ToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(181, 6);
            // 
            // 座標編集表形式ToolStripMenuItem
            // 
            this.座標編集表形式ToolStripMenuItem.Name = "座標編集表形式ToolStripMenuItem";
            this.座標編集表形式ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.座標編集表形式ToolStripMenuItem.Text = "座標編集－表形式";
            this.座標編集表形式ToolStripMenuItem.Click += new System.EventHandler(this.座標編集表形式ToolStripMenuItem_Click);
            // 
            // 線分編集表形式ToolStripMenuItem
            // 
            this.線分編集表形式ToolStripMenuItem.Name = "線分編集表形式ToolStripMenuItem";
            this.線分編集表形式ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.線分編集表形式ToolStripMenuItem.Text = "線分編集－表形式";
            this.線分編集表形式ToolStripMenuItem.Click += new System.EventHandler(this.線分編集表形式ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(181, 6);
            // 
            // 結線チェックToolStripMenuItem
            // 
            this.結線チェックToolStripMenuItem.Name = "結線チェックToolStripMenuItem";
            this.結線チェックToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.結線チェックToolStripMenuItem.Text = "結線チェック";
            this.結線チェックToolStripMenuItem.Click += new System.EventHandler(this.結線チェックToolStripMenuItem_Click);
            // 
            // ブロックBToolStripMenuItem
            // 
            this.ブロックBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ブロック色設定ToolStripMenuItem,
			this.toolStripSeparator19,
            this.ブロック追加ToolStripMenuItem,
            this.ブロック移動ToolStripMenuItem,
            this.ブロック削除ToolStripMenuItem,
            this.ブロック複写ToolStripMenuItem,
            this.ブロック変更ToolStripMenuItem});
            this.ブロックBToolStripMenuItem.Name = "ブロックBToolStripMenuItem";
            this.ブロックBToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.ブロックBToolStripMenuItem.Text = "ブロック(&B)";
            //
			// ブロック色設定ToolStripMenuItem
			//
            this.ブロック色設定ToolStripMenuItem.Name = "ブロック色設定ToolStripMenuItem";
            this.ブロック色設定ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ブロック色設定ToolStripMenuItem.Text = "色設定";
            this.ブロック色設定ToolStripMenuItem.Click += new System.EventHandler(this.ブロック色設定ToolStripMenuItem_Click);
			//
			// toolStripSeparator19
			// 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(109, 6);
			//
			// ブロック追加ToolStripMenuItem
			// 
            this.ブロック追加ToolStripMenuItem.Name = "ブロック追加ToolStripMenuItem";
            this.ブロック追加ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ブロック追加ToolStripMenuItem.Text = "追加";
            this.ブロック追加ToolStripMenuItem.Click += new System.EventHandler(this.ブロック追加ToolStripMenuItem_Click);
            // 
            // ブロック移動ToolStripMenuItem
            // 
            this.ブロック移動ToolStripMenuItem.Name = "ブロック移動ToolStripMenuItem";
            this.ブロック移動ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ブロック移動ToolStripMenuItem.Text = "移動";
            this.ブロック移動ToolStripMenuItem.Click += new System.EventHandler(this.ブロック移動ToolStripMenuItem_Click);
            // 
            // ブロック削除ToolStripMenuItem
            // 
            this.ブロック削除ToolStripMenuItem.Name = "ブロック削除ToolStripMenuItem";
            this.ブロック削除ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ブロック削除ToolStripMenuItem.Text = "削除";
            this.ブロック削除ToolStripMenuItem.Click += new System.EventHandler(this.ブロック削除ToolStripMenuItem_Click);
            // 
            // ブロック複写ToolStripMenuItem
            // 
            this.ブロック複写ToolStripMenuItem.Name = "ブロック複写ToolStripMenuItem";
            this.ブロック複写ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ブロック複写ToolStripMenuItem.Text = "複写";
            this.ブロック複写ToolStripMenuItem.Click += new System.EventHandler(this.ブロック複写ToolStripMenuItem_Click);
            // 
            // ブロック変更ToolStripMenuItem
            // 
            this.ブロック変更ToolStripMenuItem.Name = "ブロック変更ToolStripMenuItem";
            this.ブロック変更ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.ブロック変更ToolStripMenuItem.Text = "変更";
            this.ブロック変更ToolStripMenuItem.Click += new System.EventHandler(this.ブロック変更ToolStripMenuItem_Click);
            // 
            // 計算CToolStripMenuItem
            // 
            this.計算CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.安定検討計算ToolStripMenuItem,
            this.結果表示ToolStripMenuItem,
            this.toolStripSeparator10,
            this.帳票印刷ToolStripMenuItem});
            this.計算CToolStripMenuItem.Name = "計算CToolStripMenuItem";
            this.計算CToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.計算CToolStripMenuItem.Text = "計算(&C)";
            // 
            // 安定検討計算ToolStripMenuItem
            // 
            this.安定検討計算ToolStripMenuItem.Name = "安定検討計算ToolStripMenuItem";
            this.安定検討計算ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.安定検討計算ToolStripMenuItem.Text = "安定検討計算";
            this.安定検討計算ToolStripMenuItem.Click += new System.EventHandler(this.安定検討計算ToolStripMenuItem_Click);
            // 
            // 結果表示ToolStripMenuItem
            // 
            this.結果表示ToolStripMenuItem.Name = "結果表示ToolStripMenuItem";
            this.結果表示ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.結果表示ToolStripMenuItem.Text = "結果表示";
            this.結果表示ToolStripMenuItem.Click += new System.EventHandler(this.結果表示ToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(145, 6);
            // 
            // 帳票印刷ToolStripMenuItem
            // 
            this.帳票印刷ToolStripMenuItem.Name = "帳票印刷ToolStripMenuItem";
            this.帳票印刷ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.帳票印刷ToolStripMenuItem.Text = "計算書印刷";
            this.帳票印刷ToolStripMenuItem.Click += new System.EventHandler(this.計算書印刷ToolStripMenuItem_Click);
            // 
            // 作図ZToolStripMenuItem
            // 
            this.作図ZToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.作図枠配置ToolStripMenuItem,
            this.業務名配置ToolStripMenuItem,
            this.境界線作図切替ToolStripMenuItem,
            this.土質条件ToolStripMenuItem,
            this.上載荷重配置ToolStripMenuItem,
            this.水平外力配置ToolStripMenuItem,
            this.矢板受働土圧配置ToolStripMenuItem,
            this.すべり円追加記入ToolStripMenuItem,
            this.安全率配置ToolStripMenuItem});
            this.作図ZToolStripMenuItem.Name = "作図ZToolStripMenuItem";
            this.作図ZToolStripMenuItem.Size = new System.Drawing.Size(62, 22);
            this.作図ZToolStripMenuItem.Text = "作図(&Z)";
            // 
            // 作図枠配置ToolStripMenuItem
            // 
            this.作図枠配置ToolStripMenuItem.Name = "作図枠配置ToolStripMenuItem";
            this.作図枠配置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.作図枠配置ToolStripMenuItem.Text = "作図枠配置";
            this.作図枠配置ToolStripMenuItem.Click += new System.EventHandler(this.作図枠配置ToolStripMenuItem_Click);
            // 
            // 業務名配置ToolStripMenuItem
            // 
            this.業務名配置ToolStripMenuItem.Name = "業務名配置ToolStripMenuItem";
            this.業務名配置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.業務名配置ToolStripMenuItem.Text = "業務名配置";
            this.業務名配置ToolStripMenuItem.Click += new System.EventHandler(this.業務名配置ToolStripMenuItem_Click);
            // 
            // 境界線作図切替ToolStripMenuItem
            // 
            this.境界線作図切替ToolStripMenuItem.Name = "境界線作図切替ToolStripMenuItem";
            this.境界線作図切替ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.境界線作図切替ToolStripMenuItem.Text = "境界線作図切替";
            this.境界線作図切替ToolStripMenuItem.Click += new System.EventHandler(this.境界線作図切替ToolStripMenuItem_Click);
            // 
            // 土質条件ToolStripMenuItem
            // 
            this.土質条件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.縦配置ToolStripMenuItem,
            this.横配置ToolStripMenuItem});
            this.土質条件ToolStripMenuItem.Name = "土質条件ToolStripMenuItem";
            this.土質条件ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.土質条件ToolStripMenuItem.Text = "土質条件";
            // 
            // 縦配置ToolStripMenuItem
            // 
            this.縦配置ToolStripMenuItem.Name = "縦配置ToolStripMenuItem";
            this.縦配置ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.縦配置ToolStripMenuItem.Text = "縦配置";
            this.縦配置ToolStripMenuItem.Click += new System.EventHandler(this.土質配置ToolStripMenuItem_Click);
            // 
            // 横配置ToolStripMenuItem
            // 
            this.横配置ToolStripMenuItem.Name = "横配置ToolStripMenuItem";
            this.横配置ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.横配置ToolStripMenuItem.Text = "横配置";
            this.横配置ToolStripMenuItem.Click += new System.EventHandler(this.土質配置ToolStripMenuItem_Click);
            // 
            // 上載荷重配置ToolStripMenuItem
            // 
            this.上載荷重配置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Jyo1ToolStripMenuItem,
            this.Jyo2ToolStripMenuItem,
            this.Jyo3ToolStripMenuItem,
            this.Jyo4ToolStripMenuItem,
            this.Jyo5ToolStripMenuItem,
            this.Jyo6ToolStripMenuItem});
            this.上載荷重配置ToolStripMenuItem.Name = "上載荷重配置ToolStripMenuItem";
            this.上載荷重配置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.上載荷重配置ToolStripMenuItem.Text = "上載荷重配置";
            // 
            // Jyo1ToolStripMenuItem
            // 
            this.Jyo1ToolStripMenuItem.Name = "Jyo1ToolStripMenuItem";
            this.Jyo1ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.Jyo1ToolStripMenuItem.Text = "（1L）   0.000";
            this.Jyo1ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // Jyo2ToolStripMenuItem
            // 
            this.Jyo2ToolStripMenuItem.Name = "Jyo2ToolStripMenuItem";
            this.Jyo2ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.Jyo2ToolStripMenuItem.Text = "（1R）   0.000";
            this.Jyo2ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // Jyo3ToolStripMenuItem
            // 
            this.Jyo3ToolStripMenuItem.Name = "Jyo3ToolStripMenuItem";
            this.Jyo3ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.Jyo3ToolStripMenuItem.Text = "（2L）   0.000";
            this.Jyo3ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // Jyo4ToolStripMenuItem
            // 
            this.Jyo4ToolStripMenuItem.Name = "Jyo4ToolStripMenuItem";
            this.Jyo4ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.Jyo4ToolStripMenuItem.Text = "（2R）   0.000";
            this.Jyo4ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // Jyo5ToolStripMenuItem
            // 
            this.Jyo5ToolStripMenuItem.Name = "Jyo5ToolStripMenuItem";
            this.Jyo5ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.Jyo5ToolStripMenuItem.Text = "（3L）   0.000";
            this.Jyo5ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // Jyo6ToolStripMenuItem
            // 
            this.Jyo6ToolStripMenuItem.Name = "Jyo6ToolStripMenuItem";
            this.Jyo6ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.Jyo6ToolStripMenuItem.Text = "（3R）   0.000";
            this.Jyo6ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // 水平外力配置ToolStripMenuItem
            // 
            this.水平外力配置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Sui1ToolStripMenuItem,
            this.Sui2ToolStripMenuItem,
            this.Sui3ToolStripMenuItem});
            this.水平外力配置ToolStripMenuItem.Name = "水平外力配置ToolStripMenuItem";
            this.水平外力配置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.水平外力配置ToolStripMenuItem.Text = "水平外力配置";
            // 
            // Sui1ToolStripMenuItem
            // 
            this.Sui1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矢線の上1ToolStripMenuItem,
            this.矢線の下1ToolStripMenuItem,
            this.矢線の後1ToolStripMenuItem});
            this.Sui1ToolStripMenuItem.Name = "Sui1ToolStripMenuItem";
            this.Sui1ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.Sui1ToolStripMenuItem.Text = "（1）   0.000";
            // 
            // 矢線の上1ToolStripMenuItem
            // 
            this.矢線の上1ToolStripMenuItem.Name = "矢線の上1ToolStripMenuItem";
            this.矢線の上1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の上1ToolStripMenuItem.Text = "矢線の上";
            this.矢線の上1ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の下1ToolStripMenuItem
            // 
            this.矢線の下1ToolStripMenuItem.Name = "矢線の下1ToolStripMenuItem";
            this.矢線の下1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の下1ToolStripMenuItem.Text = "矢線の下";
            this.矢線の下1ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の後1ToolStripMenuItem
            // 
            this.矢線の後1ToolStripMenuItem.Name = "矢線の後1ToolStripMenuItem";
            this.矢線の後1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の後1ToolStripMenuItem.Text = "矢線の後";
            this.矢線の後1ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // Sui2ToolStripMenuItem
            // 
            this.Sui2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矢線の上2ToolStripMenuItem,
            this.矢線の下2ToolStripMenuItem,
            this.矢線の後2ToolStripMenuItem});
            this.Sui2ToolStripMenuItem.Name = "Sui2ToolStripMenuItem";
            this.Sui2ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.Sui2ToolStripMenuItem.Text = "（2）   0.000";
            // 
            // 矢線の上2ToolStripMenuItem
            // 
            this.矢線の上2ToolStripMenuItem.Name = "矢線の上2ToolStripMenuItem";
            this.矢線の上2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の上2ToolStripMenuItem.Text = "矢線の上";
            this.矢線の上2ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の下2ToolStripMenuItem
            // 
            this.矢線の下2ToolStripMenuItem.Name = "矢線の下2ToolStripMenuItem";
            this.矢線の下2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の下2ToolStripMenuItem.Text = "矢線の下";
            this.矢線の下2ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の後2ToolStripMenuItem
            // 
            this.矢線の後2ToolStripMenuItem.Name = "矢線の後2ToolStripMenuItem";
            this.矢線の後2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の後2ToolStripMenuItem.Text = "矢線の後";
            this.矢線の後2ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // Sui3ToolStripMenuItem
            // 
            this.Sui3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矢線の上3ToolStripMenuItem,
            this.矢線の下3ToolStripMenuItem,
            this.矢線の後3ToolStripMenuItem});
            this.Sui3ToolStripMenuItem.Name = "Sui3ToolStripMenuItem";
            this.Sui3ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.Sui3ToolStripMenuItem.Text = "（3）   0.000";
            // 
            // 矢線の上3ToolStripMenuItem
            // 
            this.矢線の上3ToolStripMenuItem.Name = "矢線の上3ToolStripMenuItem";
            this.矢線の上3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の上3ToolStripMenuItem.Text = "矢線の上";
            this.矢線の上3ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の下3ToolStripMenuItem
            // 
            this.矢線の下3ToolStripMenuItem.Name = "矢線の下3ToolStripMenuItem";
            this.矢線の下3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の下3ToolStripMenuItem.Text = "矢線の下";
            this.矢線の下3ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の後3ToolStripMenuItem
            // 
            this.矢線の後3ToolStripMenuItem.Name = "矢線の後3ToolStripMenuItem";
            this.矢線の後3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の後3ToolStripMenuItem.Text = "矢線の後";
            this.矢線の後3ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢板受働土圧配置ToolStripMenuItem
            // 
            this.矢板受働土圧配置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Yaita1ToolStripMenuItem,
            this.Yaita2ToolStripMenuItem,
            this.Yaita3ToolStripMenuItem,
            this.Yaita4ToolStripMenuItem,
            this.Yaita5ToolStripMenuItem,
            this.Yaita6ToolStripMenuItem,
            this.Yaita7ToolStripMenuItem,
            this.Yaita8ToolStripMenuItem,
            this.Yaita9ToolStripMenuItem,
            this.Yaita10ToolStripMenuItem,
            this.Yaita11ToolStripMenuItem,
            this.Yaita12ToolStripMenuItem,
            this.Yaita13ToolStripMenuItem,
            this.Yaita14ToolStripMenuItem,
            this.Yaita15ToolStripMenuItem,
            this.Yaita16ToolStripMenuItem,
            this.Yaita17ToolStripMenuItem,
            this.Yaita18ToolStripMenuItem,
            this.Yaita19ToolStripMenuItem,
            this.Yaita20ToolStripMenuItem,
            this.Yaita21ToolStripMenuItem,
            this.Yaita22ToolStripMenuItem,
            this.Yaita23ToolStripMenuItem,
            this.Yaita24ToolStripMenuItem,
            this.Yaita25ToolStripMenuItem,
            this.Yaita26ToolStripMenuItem,
            this.Yaita27ToolStripMenuItem,
            this.Yaita28ToolStripMenuItem,
            this.Yaita29ToolStripMenuItem,
            this.Yaita30ToolStripMenuItem,
            this.Yaita31ToolStripMenuItem,
            this.Yaita32ToolStripMenuItem});
            this.矢板受働土圧配置ToolStripMenuItem.Name = "矢板受働土圧配置ToolStripMenuItem";
            this.矢板受働土圧配置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.矢板受働土圧配置ToolStripMenuItem.Text = "矢板受働土圧配置";
            // 
            // Yaita1ToolStripMenuItem
            // 
            this.Yaita1ToolStripMenuItem.Name = "Yaita1ToolStripMenuItem";
            this.Yaita1ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita1ToolStripMenuItem.Text = "   0.000";
            this.Yaita1ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita2ToolStripMenuItem
            // 
            this.Yaita2ToolStripMenuItem.Name = "Yaita2ToolStripMenuItem";
            this.Yaita2ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita2ToolStripMenuItem.Text = "   0.000";
            this.Yaita2ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita3ToolStripMenuItem
            // 
            this.Yaita3ToolStripMenuItem.Name = "Yaita3ToolStripMenuItem";
            this.Yaita3ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita3ToolStripMenuItem.Text = "   0.000";
            this.Yaita3ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita4ToolStripMenuItem
            // 
            this.Yaita4ToolStripMenuItem.Name = "Yaita4ToolStripMenuItem";
            this.Yaita4ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita4ToolStripMenuItem.Text = "   0.000";
            this.Yaita4ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita5ToolStripMenuItem
            // 
            this.Yaita5ToolStripMenuItem.Name = "Yaita5ToolStripMenuItem";
            this.Yaita5ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita5ToolStripMenuItem.Text = "   0.000";
            this.Yaita5ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita6ToolStripMenuItem
            // 
            this.Yaita6ToolStripMenuItem.Name = "Yaita6ToolStripMenuItem";
            this.Yaita6ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita6ToolStripMenuItem.Text = "   0.000";
            this.Yaita6ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita7ToolStripMenuItem
            // 
            this.Yaita7ToolStripMenuItem.Name = "Yaita7ToolStripMenuItem";
            this.Yaita7ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita7ToolStripMenuItem.Text = "   0.000";
            this.Yaita7ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita8ToolStripMenuItem
            // 
            this.Yaita8ToolStripMenuItem.Name = "Yaita8ToolStripMenuItem";
            this.Yaita8ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita8ToolStripMenuItem.Text = "   0.000";
            this.Yaita8ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita9ToolStripMenuItem
            // 
            this.Yaita9ToolStripMenuItem.Name = "Yaita9ToolStripMenuItem";
            this.Yaita9ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita9ToolStripMenuItem.Text = "   0.000";
            this.Yaita9ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita10ToolStripMenuItem
            // 
            this.Yaita10ToolStripMenuItem.Name = "Yaita10ToolStripMenuItem";
            this.Yaita10ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita10ToolStripMenuItem.Text = "   0.000";
            this.Yaita10ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita11ToolStripMenuItem
            // 
            this.Yaita11ToolStripMenuItem.Name = "Yaita11ToolStripMenuItem";
            this.Yaita11ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita11ToolStripMenuItem.Text = "   0.000";
            this.Yaita11ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita12ToolStripMenuItem
            // 
            this.Yaita12ToolStripMenuItem.Name = "Yaita12ToolStripMenuItem";
            this.Yaita12ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita12ToolStripMenuItem.Text = "   0.000";
            this.Yaita12ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita13ToolStripMenuItem
            // 
            this.Yaita13ToolStripMenuItem.Name = "Yaita13ToolStripMenuItem";
            this.Yaita13ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita13ToolStripMenuItem.Text = "   0.000";
            this.Yaita13ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita14ToolStripMenuItem
            // 
            this.Yaita14ToolStripMenuItem.Name = "Yaita14ToolStripMenuItem";
            this.Yaita14ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita14ToolStripMenuItem.Text = "   0.000";
            this.Yaita14ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita15ToolStripMenuItem
            // 
            this.Yaita15ToolStripMenuItem.Name = "Yaita15ToolStripMenuItem";
            this.Yaita15ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita15ToolStripMenuItem.Text = "   0.000";
            this.Yaita15ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita16ToolStripMenuItem
            // 
            this.Yaita16ToolStripMenuItem.Name = "Yaita16ToolStripMenuItem";
            this.Yaita16ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita16ToolStripMenuItem.Text = "   0.000";
            this.Yaita16ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita17ToolStripMenuItem
            // 
            this.Yaita17ToolStripMenuItem.Name = "Yaita17ToolStripMenuItem";
            this.Yaita17ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita17ToolStripMenuItem.Text = "   0.000";
            this.Yaita17ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita18ToolStripMenuItem
            // 
            this.Yaita18ToolStripMenuItem.Name = "Yaita18ToolStripMenuItem";
            this.Yaita18ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita18ToolStripMenuItem.Text = "   0.000";
            this.Yaita18ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita19ToolStripMenuItem
            // 
            this.Yaita19ToolStripMenuItem.Name = "Yaita19ToolStripMenuItem";
            this.Yaita19ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita19ToolStripMenuItem.Text = "   0.000";
            this.Yaita19ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita20ToolStripMenuItem
            // 
            this.Yaita20ToolStripMenuItem.Name = "Yaita20ToolStripMenuItem";
            this.Yaita20ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita20ToolStripMenuItem.Text = "   0.000";
            this.Yaita20ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita21ToolStripMenuItem
            // 
            this.Yaita21ToolStripMenuItem.Name = "Yaita21ToolStripMenuItem";
            this.Yaita21ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita21ToolStripMenuItem.Text = "   0.000";
            this.Yaita21ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita22ToolStripMenuItem
            // 
            this.Yaita22ToolStripMenuItem.Name = "Yaita22ToolStripMenuItem";
            this.Yaita22ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita22ToolStripMenuItem.Text = "   0.000";
            this.Yaita22ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita23ToolStripMenuItem
            // 
            this.Yaita23ToolStripMenuItem.Name = "Yaita23ToolStripMenuItem";
            this.Yaita23ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita23ToolStripMenuItem.Text = "   0.000";
            this.Yaita23ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita24ToolStripMenuItem
            // 
            this.Yaita24ToolStripMenuItem.Name = "Yaita24ToolStripMenuItem";
            this.Yaita24ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita24ToolStripMenuItem.Text = "   0.000";
            this.Yaita24ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita25ToolStripMenuItem
            // 
            this.Yaita25ToolStripMenuItem.Name = "Yaita25ToolStripMenuItem";
            this.Yaita25ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita25ToolStripMenuItem.Text = "   0.000";
            this.Yaita25ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita26ToolStripMenuItem
            // 
            this.Yaita26ToolStripMenuItem.Name = "Yaita26ToolStripMenuItem";
            this.Yaita26ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita26ToolStripMenuItem.Text = "   0.000";
            this.Yaita26ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita27ToolStripMenuItem
            // 
            this.Yaita27ToolStripMenuItem.Name = "Yaita27ToolStripMenuItem";
            this.Yaita27ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita27ToolStripMenuItem.Text = "   0.000";
            this.Yaita27ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita28ToolStripMenuItem
            // 
            this.Yaita28ToolStripMenuItem.Name = "Yaita28ToolStripMenuItem";
            this.Yaita28ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita28ToolStripMenuItem.Text = "   0.000";
            this.Yaita28ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita29ToolStripMenuItem
            // 
            this.Yaita29ToolStripMenuItem.Name = "Yaita29ToolStripMenuItem";
            this.Yaita29ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita29ToolStripMenuItem.Text = "   0.000";
            this.Yaita29ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita30ToolStripMenuItem
            // 
            this.Yaita30ToolStripMenuItem.Name = "Yaita30ToolStripMenuItem";
            this.Yaita30ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita30ToolStripMenuItem.Text = "   0.000";
            this.Yaita30ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita31ToolStripMenuItem
            // 
            this.Yaita31ToolStripMenuItem.Name = "Yaita31ToolStripMenuItem";
            this.Yaita31ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita31ToolStripMenuItem.Text = "   0.000";
            this.Yaita31ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // Yaita32ToolStripMenuItem
            // 
            this.Yaita32ToolStripMenuItem.Name = "Yaita32ToolStripMenuItem";
            this.Yaita32ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.Yaita32ToolStripMenuItem.Text = "   0.000";
            this.Yaita32ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // すべり円追加記入ToolStripMenuItem
            // 
            this.すべり円追加記入ToolStripMenuItem.Name = "すべり円追加記入ToolStripMenuItem";
            this.すべり円追加記入ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.すべり円追加記入ToolStripMenuItem.Text = "すべり円追加記入";
            this.すべり円追加記入ToolStripMenuItem.Click += new System.EventHandler(this.すべり円追加記入ToolStripMenuItem_Click);
            // 
            // 安全率配置ToolStripMenuItem
            // 
            this.安全率配置ToolStripMenuItem.Name = "安全率配置ToolStripMenuItem";
            this.安全率配置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.安全率配置ToolStripMenuItem.Text = "安全率配置";
            this.安全率配置ToolStripMenuItem.Click += new System.EventHandler(this.安全率配置ToolStripMenuItem_Click);
			// 
			// コンター編集KToolStripMenuItem
			// 
            this.コンター編集KToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.コンター発生ToolStripMenuItem,
            this.数値記入ToolStripMenuItem});
            this.コンター編集KToolStripMenuItem.Name = "コンター編集KToolStripMenuItem";
            this.コンター編集KToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.コンター編集KToolStripMenuItem.Text = "コンター編集(&K)";
            // 
            // コンター発生ToolStripMenuItem
            // 
            this.コンター発生ToolStripMenuItem.Name = "コンター発生ToolStripMenuItem";
            this.コンター発生ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.コンター発生ToolStripMenuItem.Text = "コンター発生";
            this.コンター発生ToolStripMenuItem.Click += new System.EventHandler(this.コンター発生ToolStripMenuItem_Click);
            // 
            // 数値記入ToolStripMenuItem
            // 
            this.数値記入ToolStripMenuItem.Name = "数値記入ToolStripMenuItem";
            this.数値記入ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.数値記入ToolStripMenuItem.Text = "数値記入";
            this.数値記入ToolStripMenuItem.Click += new System.EventHandler(this.数値記入ToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作説明HToolStripMenuItem,
            this.商品概説GToolStripMenuItem,
            this.toolStripSeparator8,
            this.バージョン情報AToolStripMenuItem,
            this.toolStripSeparator9,
            this.更新履歴の確認RToolStripMenuItem,
            this.最新バージョンの確認UToolStripMenuItem,
            this.起動時に最新バージョンをチェックCToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // 操作説明HToolStripMenuItem
            // 
            this.操作説明HToolStripMenuItem.Name = "操作説明HToolStripMenuItem";
            this.操作説明HToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.操作説明HToolStripMenuItem.Text = "操作説明(&H)";
            this.操作説明HToolStripMenuItem.Click += new System.EventHandler(this.操作説明HToolStripMenuItem_Click);
            // 
            // 商品概説GToolStripMenuItem
            // 
            this.商品概説GToolStripMenuItem.Name = "商品概説GToolStripMenuItem";
            this.商品概説GToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.商品概説GToolStripMenuItem.Text = "商品概説(&G)";
            this.商品概説GToolStripMenuItem.Click += new System.EventHandler(this.商品概説GToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(283, 6);
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(283, 6);
            // 
            // 更新履歴の確認RToolStripMenuItem
            // 
            this.更新履歴の確認RToolStripMenuItem.Name = "更新履歴の確認RToolStripMenuItem";
            this.更新履歴の確認RToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.更新履歴の確認RToolStripMenuItem.Text = "更新履歴の確認(&R)";
            this.更新履歴の確認RToolStripMenuItem.Click += new System.EventHandler(this.更新履歴の確認RToolStripMenuItem_Click);
            // 
            // 最新バージョンの確認UToolStripMenuItem
            // 
            this.最新バージョンの確認UToolStripMenuItem.Name = "最新バージョンの確認UToolStripMenuItem";
            this.最新バージョンの確認UToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.最新バージョンの確認UToolStripMenuItem.Text = "最新バージョンの確認(&U)";
            this.最新バージョンの確認UToolStripMenuItem.Click += new System.EventHandler(this.最新バージョンの確認UToolStripMenuItem_Click);
            // 
            // 起動時に最新バージョンをチェックCToolStripMenuItem
            // 
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Checked = true;
            this.起動時に最新バージョンをチェックCToolStripMenuItem.CheckOnClick = true;
            this.起動時に最新バージョンをチェックCToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Name = "起動時に最新バージョンをチェックCToolStripMenuItem";
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Size = new System.Drawing.Size(286, 22);
            this.起動時に最新バージョンをチェックCToolStripMenuItem.Text = "起動時に最新バージョンをチェック(&C)";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成NToolStripButton,
            this.開くOToolStripButton,
            this.上書き保存SToolStripButton,
            this.印刷PToolStripButton,
            this.印刷プレビューVToolStripButton,
            this.toolStripSeparator17,
            this.拡大ToolStripButton,
            this.縮小ToolStripButton,
            this.移動ToolStripButton,
            this.全体ToolStripButton,
            this.再表示ToolStripButton,
            this.基準画面ToolStripButton,
            this.toolStripSeparator,
            this.帳票印刷ToolStripButton,
            this.toolStripSeparator7,
            this.操作説明HToolStripButton,
            this.座標入力ToolStripSeparator,
			this.座標入力ToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(512, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
			
            // 
            // 新規作成NToolStripButton
            // 
            this.新規作成NToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.新規作成NToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("新規作成NToolStripButton.Image")));
            this.新規作成NToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.新規作成NToolStripButton.Name = "新規作成NToolStripButton";
            this.新規作成NToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.新規作成NToolStripButton.Text = "新規作成(&N)";
            this.新規作成NToolStripButton.Click += new System.EventHandler(this.新規作成NToolStripMenuItem_Click);
            // 
            // 開くOToolStripButton
            // 
            this.開くOToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.開くOToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("開くOToolStripButton.Image")));
            this.開くOToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.開くOToolStripButton.Name = "開くOToolStripButton";
            this.開くOToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.開くOToolStripButton.Text = "開く(&O)";
            this.開くOToolStripButton.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // 上書き保存SToolStripButton
            // 
            this.上書き保存SToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.上書き保存SToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("上書き保存SToolStripButton.Image")));
            this.上書き保存SToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.上書き保存SToolStripButton.Name = "上書き保存SToolStripButton";
            this.上書き保存SToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.上書き保存SToolStripButton.Text = "上書き保存(&S)";
            this.上書き保存SToolStripButton.Click += new System.EventHandler(this.上書き保存SToolStripMenuItem_Click);
            // 
            // 印刷PToolStripButton
            // 
            this.印刷PToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.印刷PToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("印刷PToolStripButton.Image")));
            this.印刷PToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.印刷PToolStripButton.Name = "印刷PToolStripButton";
            this.印刷PToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.印刷PToolStripButton.Text = "図面印刷(&P)";
            this.印刷PToolStripButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.印刷PToolStripButton_MouseDown);
            // 
            // 印刷プレビューVToolStripButton
            // 
            this.印刷プレビューVToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.印刷プレビューVToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("印刷プレビューVToolStripButton.Image")));
            this.印刷プレビューVToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.印刷プレビューVToolStripButton.Name = "印刷プレビューVToolStripButton";
            this.印刷プレビューVToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.印刷プレビューVToolStripButton.Text = "図面プレビュー(&V)";
            this.印刷プレビューVToolStripButton.Click += new System.EventHandler(this.印刷プレビューVToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(6, 25);
            // 
            // 拡大ToolStripButton
            // 
            this.拡大ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.拡大ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("拡大ToolStripButton.Image")));
            this.拡大ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.拡大ToolStripButton.Name = "拡大ToolStripButton";
            this.拡大ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.拡大ToolStripButton.Text = "拡大";
            this.拡大ToolStripButton.Click += new System.EventHandler(this.拡大ToolStripMenuItem_Click);
            // 
            // 縮小ToolStripButton
            // 
            this.縮小ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.縮小ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("縮小ToolStripButton.Image")));
            this.縮小ToolStripButton.ImageTransparentColor = System.Drawing.Color.Black;
            this.縮小ToolStripButton.Name = "縮小ToolStripButton";
            this.縮小ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.縮小ToolStripButton.Text = "縮小";
            this.縮小ToolStripButton.Click += new System.EventHandler(this.縮小ToolStripMenuItem_Click);
            // 
            // 移動ToolStripButton
            // 
            this.移動ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.移動ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("移動ToolStripButton.Image")));
            this.移動ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.移動ToolStripButton.Name = "移動ToolStripButton";
            this.移動ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.移動ToolStripButton.Text = "移動";
            this.移動ToolStripButton.Click += new System.EventHandler(this.移動ToolStripMenuItem_Click);
            // 
            // 全体ToolStripButton
            // 
            this.全体ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.全体ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("全体ToolStripButton.Image")));
            this.全体ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.全体ToolStripButton.Name = "全体ToolStripButton";
            this.全体ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.全体ToolStripButton.Text = "全表示";
            this.全体ToolStripButton.Click += new System.EventHandler(this.全体ToolStripMenuItem_Click);
            // 
            // 再表示ToolStripButton
            // 
            this.再表示ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.再表示ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("再表示ToolStripButton.Image")));
            this.再表示ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.再表示ToolStripButton.Name = "再表示ToolStripButton";
            this.再表示ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.再表示ToolStripButton.Text = "再表示";
            this.再表示ToolStripButton.Click += new System.EventHandler(this.再表示ToolStripMenuItem_Click);
            // 
            // 基準画面ToolStripButton
            // 
            this.基準画面ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.基準画面ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("基準画面ToolStripButton.Image")));
            this.基準画面ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.基準画面ToolStripButton.Name = "基準画面ToolStripButton";
            this.基準画面ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.基準画面ToolStripButton.Text = "基準画面";
            this.基準画面ToolStripButton.Click += new System.EventHandler(this.基準画面ToolStripMenuItem_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // 帳票印刷ToolStripButton
            // 
            this.帳票印刷ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.帳票印刷ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("帳票印刷ToolStripButton.Image")));
            this.帳票印刷ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.帳票印刷ToolStripButton.Name = "帳票印刷ToolStripButton";
            this.帳票印刷ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.帳票印刷ToolStripButton.Text = "計算書印刷";
            this.帳票印刷ToolStripButton.Click += new System.EventHandler(this.計算書印刷ToolStripMenuItem_Click);
            //
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // 操作説明HToolStripButton
            // 
            this.操作説明HToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.操作説明HToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("操作説明HToolStripButton.Image")));
            this.操作説明HToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.操作説明HToolStripButton.Name = "操作説明HToolStripButton";
            this.操作説明HToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.操作説明HToolStripButton.Text = "操作説明(&H)";
            this.操作説明HToolStripButton.Click += new System.EventHandler(this.操作説明HToolStripMenuItem_Click);
			// 
			// 座標入力ToolStripSeparator
			// 
            this.座標入力ToolStripSeparator.Name = "座標入力ToolStripSeparator";
            this.座標入力ToolStripSeparator.Size = new System.Drawing.Size(6, 25);
			// 
			// 座標入力ToolStripButton
			// 
            this.座標入力ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.座標入力ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("座標入力ToolStripButton.Image")));
            this.座標入力ToolStripButton.ImageTransparentColor = System.Drawing.Color.White;
            this.座標入力ToolStripButton.Name = "座標入力ToolStripButton";
            this.座標入力ToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.座標入力ToolStripButton.Text = "座標入力";
            this.座標入力ToolStripButton.Click += new System.EventHandler(this.座標入力ToolStripButton_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.LargeChange = 200;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 0);
			this.hScrollBar1.Maximum = 134217728;// 1024 * 1024 * 128;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(492, 20);
            this.hScrollBar1.SmallChange = 50;
            this.hScrollBar1.TabIndex = 3;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
            // 
            // hpanel
            // 
            this.hpanel.BackColor = System.Drawing.SystemColors.Control;
            this.hpanel.Controls.Add(this.hScrollBar1);
            this.hpanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hpanel.Location = new System.Drawing.Point(0, 346);
            this.hpanel.Margin = new System.Windows.Forms.Padding(0);
            this.hpanel.Name = "hpanel";
            this.hpanel.Size = new System.Drawing.Size(512, 20);
            this.hpanel.TabIndex = 9;
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.LargeChange = 200;
            this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
			this.vScrollBar1.Maximum = 134217728;//1024 * 1024 * 128;
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(20, 297);
            this.vScrollBar1.SmallChange = 50;
            this.vScrollBar1.TabIndex = 10;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // vpanel
            // 
            this.vpanel.BackColor = System.Drawing.SystemColors.Control;
            this.vpanel.Controls.Add(this.vScrollBar1);
            this.vpanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.vpanel.Location = new System.Drawing.Point(492, 51);
            this.vpanel.Margin = new System.Windows.Forms.Padding(0);
            this.vpanel.Name = "vpanel";
            this.vpanel.Size = new System.Drawing.Size(20, 295);
            this.vpanel.TabIndex = 11;
            // 
            // picpanel
            // 
            this.picpanel.BackColor = System.Drawing.SystemColors.Control;
            this.picpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picpanel.Location = new System.Drawing.Point(0, 51);
            this.picpanel.Margin = new System.Windows.Forms.Padding(0);
            this.picpanel.Name = "picpanel";
            this.picpanel.Size = new System.Drawing.Size(492, 295);
            this.picpanel.TabIndex = 12;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(0, 49);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(492, 297);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.座標編集表形式2ToolStripMenuItem,
            this.線分編集表形式2ToolStripMenuItem,
            this.toolStripSeparator18,
            this.ブロック変更2ToolStripMenuItem,
			this.toolStripSeparator15,
            this.土質条件2ToolStripMenuItem,
            this.上載荷重配置2ToolStripMenuItem,
            this.水平外力配置2ToolStripMenuItem,
            this.矢板受働土圧配置2ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(203, 170);
            // 
            // 座標編集表形式2ToolStripMenuItem
            // 
            this.座標編集表形式2ToolStripMenuItem.Name = "座標編集表形式2ToolStripMenuItem";
            this.座標編集表形式2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.座標編集表形式2ToolStripMenuItem.Text = "座標編集－表形式";
            this.座標編集表形式2ToolStripMenuItem.Click += new System.EventHandler(this.座標編集表形式ToolStripMenuItem_Click);
            // 
            // 線分編集表形式2ToolStripMenuItem
            // 
            this.線分編集表形式2ToolStripMenuItem.Name = "線分編集表形式2ToolStripMenuItem";
            this.線分編集表形式2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.線分編集表形式2ToolStripMenuItem.Text = "線分編集－表形式";
            this.線分編集表形式2ToolStripMenuItem.Click += new System.EventHandler(this.線分編集表形式ToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(199, 6);
            // 
            // ブロック変更2ToolStripMenuItem
            // 
            this.ブロック変更2ToolStripMenuItem.Name = "ブロック変更2ToolStripMenuItem";
            this.ブロック変更2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.ブロック変更2ToolStripMenuItem.Text = "ブロック－変更";
            this.ブロック変更2ToolStripMenuItem.Click += new System.EventHandler(this.ブロック変更ToolStripMenuItem_Click);
            //
			// toolStripSeparator15
			// 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(199, 6);
            // 
            // 土質条件2ToolStripMenuItem
            // 
            this.土質条件2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.縦配置2ToolStripMenuItem,
            this.横配置2ToolStripMenuItem});
            this.土質条件2ToolStripMenuItem.Name = "土質条件2ToolStripMenuItem";
            this.土質条件2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.土質条件2ToolStripMenuItem.Text = "作図－土質条件";
            // 
            // 縦配置2ToolStripMenuItem
            // 
            this.縦配置2ToolStripMenuItem.Name = "縦配置2ToolStripMenuItem";
            this.縦配置2ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.縦配置2ToolStripMenuItem.Text = "縦配置";
            this.縦配置2ToolStripMenuItem.Click += new System.EventHandler(this.土質配置ToolStripMenuItem_Click);
            // 
            // 横配置2ToolStripMenuItem
            // 
            this.横配置2ToolStripMenuItem.Name = "横配置2ToolStripMenuItem";
            this.横配置2ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.横配置2ToolStripMenuItem.Text = "横配置";
            this.横配置2ToolStripMenuItem.Click += new System.EventHandler(this.土質配置ToolStripMenuItem_Click);
            // 
            // 上載荷重配置2ToolStripMenuItem
            // 
            this.上載荷重配置2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.JyoB1ToolStripMenuItem,
            this.JyoB2ToolStripMenuItem,
            this.JyoB3ToolStripMenuItem,
            this.JyoB4ToolStripMenuItem,
            this.JyoB5ToolStripMenuItem,
            this.JyoB6ToolStripMenuItem});
            this.上載荷重配置2ToolStripMenuItem.Name = "上載荷重配置2ToolStripMenuItem";
            this.上載荷重配置2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.上載荷重配置2ToolStripMenuItem.Text = "作図－上載荷重配置";
            // 
            // JyoB1ToolStripMenuItem
            // 
            this.JyoB1ToolStripMenuItem.Name = "JyoB1ToolStripMenuItem";
            this.JyoB1ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.JyoB1ToolStripMenuItem.Text = "（1L）   0.000";
            this.JyoB1ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // JyoB2ToolStripMenuItem
            // 
            this.JyoB2ToolStripMenuItem.Name = "JyoB2ToolStripMenuItem";
            this.JyoB2ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.JyoB2ToolStripMenuItem.Text = "（1R）   0.000";
            this.JyoB2ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // JyoB3ToolStripMenuItem
            // 
            this.JyoB3ToolStripMenuItem.Name = "JyoB3ToolStripMenuItem";
            this.JyoB3ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.JyoB3ToolStripMenuItem.Text = "（2L）   0.000";
            this.JyoB3ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // JyoB4ToolStripMenuItem
            // 
            this.JyoB4ToolStripMenuItem.Name = "JyoB4ToolStripMenuItem";
            this.JyoB4ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.JyoB4ToolStripMenuItem.Text = "（2R）   0.000";
            this.JyoB4ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // JyoB5ToolStripMenuItem
            // 
            this.JyoB5ToolStripMenuItem.Name = "JyoB5ToolStripMenuItem";
            this.JyoB5ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.JyoB5ToolStripMenuItem.Text = "（3L）   0.000";
            this.JyoB5ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // JyoB6ToolStripMenuItem
            // 
            this.JyoB6ToolStripMenuItem.Name = "JyoB6ToolStripMenuItem";
            this.JyoB6ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.JyoB6ToolStripMenuItem.Text = "（3R）   0.000";
            this.JyoB6ToolStripMenuItem.Click += new System.EventHandler(this.JyoToolStripMenuItem_Click);
            // 
            // 水平外力配置2ToolStripMenuItem
            // 
            this.水平外力配置2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SuiB1ToolStripMenuItem,
            this.SuiB2ToolStripMenuItem,
            this.SuiB3ToolStripMenuItem});
            this.水平外力配置2ToolStripMenuItem.Name = "水平外力配置2ToolStripMenuItem";
            this.水平外力配置2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.水平外力配置2ToolStripMenuItem.Text = "作図－水平外力配置";
            // 
            // SuiB1ToolStripMenuItem
            // 
            this.SuiB1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矢線の上B1ToolStripMenuItem,
            this.矢線の下B1ToolStripMenuItem,
            this.矢線の後B1ToolStripMenuItem});
            this.SuiB1ToolStripMenuItem.Name = "SuiB1ToolStripMenuItem";
            this.SuiB1ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.SuiB1ToolStripMenuItem.Text = "（1）   0.000";
            // 
            // 矢線の上B1ToolStripMenuItem
            // 
            this.矢線の上B1ToolStripMenuItem.Name = "矢線の上B1ToolStripMenuItem";
            this.矢線の上B1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の上B1ToolStripMenuItem.Text = "矢線の上";
            this.矢線の上B1ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の下B1ToolStripMenuItem
            // 
            this.矢線の下B1ToolStripMenuItem.Name = "矢線の下B1ToolStripMenuItem";
            this.矢線の下B1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の下B1ToolStripMenuItem.Text = "矢線の下";
            this.矢線の下B1ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の後B1ToolStripMenuItem
            // 
            this.矢線の後B1ToolStripMenuItem.Name = "矢線の後B1ToolStripMenuItem";
            this.矢線の後B1ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の後B1ToolStripMenuItem.Text = "矢線の後";
            this.矢線の後B1ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // SuiB2ToolStripMenuItem
            // 
            this.SuiB2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矢線の上B2ToolStripMenuItem,
            this.矢線の下B2ToolStripMenuItem,
            this.矢線の後B2ToolStripMenuItem});
            this.SuiB2ToolStripMenuItem.Name = "SuiB2ToolStripMenuItem";
            this.SuiB2ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.SuiB2ToolStripMenuItem.Text = "（2）   0.000";
            // 
            // 矢線の上B2ToolStripMenuItem
            // 
            this.矢線の上B2ToolStripMenuItem.Name = "矢線の上B2ToolStripMenuItem";
            this.矢線の上B2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の上B2ToolStripMenuItem.Text = "矢線の上";
            this.矢線の上B2ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の下B2ToolStripMenuItem
            // 
            this.矢線の下B2ToolStripMenuItem.Name = "矢線の下B2ToolStripMenuItem";
            this.矢線の下B2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の下B2ToolStripMenuItem.Text = "矢線の下";
            this.矢線の下B2ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の後B2ToolStripMenuItem
            // 
            this.矢線の後B2ToolStripMenuItem.Name = "矢線の後B2ToolStripMenuItem";
            this.矢線の後B2ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の後B2ToolStripMenuItem.Text = "矢線の後";
            this.矢線の後B2ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // SuiB3ToolStripMenuItem
            // 
            this.SuiB3ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.矢線の上B3ToolStripMenuItem,
            this.矢線の下B3ToolStripMenuItem,
            this.矢線の後B3ToolStripMenuItem});
            this.SuiB3ToolStripMenuItem.Name = "SuiB3ToolStripMenuItem";
            this.SuiB3ToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.SuiB3ToolStripMenuItem.Text = "（3）   0.000";
            // 
            // 矢線の上B3ToolStripMenuItem
            // 
            this.矢線の上B3ToolStripMenuItem.Name = "矢線の上B3ToolStripMenuItem";
            this.矢線の上B3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の上B3ToolStripMenuItem.Text = "矢線の上";
            this.矢線の上B3ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の下B3ToolStripMenuItem
            // 
            this.矢線の下B3ToolStripMenuItem.Name = "矢線の下B3ToolStripMenuItem";
            this.矢線の下B3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の下B3ToolStripMenuItem.Text = "矢線の下";
            this.矢線の下B3ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢線の後B3ToolStripMenuItem
            // 
            this.矢線の後B3ToolStripMenuItem.Name = "矢線の後B3ToolStripMenuItem";
            this.矢線の後B3ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.矢線の後B3ToolStripMenuItem.Text = "矢線の後";
            this.矢線の後B3ToolStripMenuItem.Click += new System.EventHandler(this.SuiToolStripMenuItem_Click);
            // 
            // 矢板受働土圧配置2ToolStripMenuItem
            // 
            this.矢板受働土圧配置2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.YaitaB1ToolStripMenuItem,
            this.YaitaB2ToolStripMenuItem,
            this.YaitaB3ToolStripMenuItem,
            this.YaitaB4ToolStripMenuItem,
            this.YaitaB5ToolStripMenuItem,
            this.YaitaB6ToolStripMenuItem,
            this.YaitaB7ToolStripMenuItem,
            this.YaitaB8ToolStripMenuItem,
            this.YaitaB9ToolStripMenuItem,
            this.YaitaB10ToolStripMenuItem,
            this.YaitaB11ToolStripMenuItem,
            this.YaitaB12ToolStripMenuItem,
            this.YaitaB13ToolStripMenuItem,
            this.YaitaB14ToolStripMenuItem,
            this.YaitaB15ToolStripMenuItem,
            this.YaitaB16ToolStripMenuItem,
            this.YaitaB17ToolStripMenuItem,
            this.YaitaB18ToolStripMenuItem,
            this.YaitaB19ToolStripMenuItem,
            this.YaitaB20ToolStripMenuItem,
            this.YaitaB21ToolStripMenuItem,
            this.YaitaB22ToolStripMenuItem,
            this.YaitaB23ToolStripMenuItem,
            this.YaitaB24ToolStripMenuItem,
            this.YaitaB25ToolStripMenuItem,
            this.YaitaB26ToolStripMenuItem,
            this.YaitaB27ToolStripMenuItem,
            this.YaitaB28ToolStripMenuItem,
            this.YaitaB29ToolStripMenuItem,
            this.YaitaB30ToolStripMenuItem,
            this.YaitaB31ToolStripMenuItem,
            this.YaitaB32ToolStripMenuItem});
            this.矢板受働土圧配置2ToolStripMenuItem.Name = "矢板受働土圧配置2ToolStripMenuItem";
            this.矢板受働土圧配置2ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.矢板受働土圧配置2ToolStripMenuItem.Text = "作図－矢板受働土圧配置";
            // 
            // YaitaB1ToolStripMenuItem
            // 
            this.YaitaB1ToolStripMenuItem.Name = "YaitaB1ToolStripMenuItem";
            this.YaitaB1ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB1ToolStripMenuItem.Text = "   0.000";
            this.YaitaB1ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB2ToolStripMenuItem
            // 
            this.YaitaB2ToolStripMenuItem.Name = "YaitaB2ToolStripMenuItem";
            this.YaitaB2ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB2ToolStripMenuItem.Text = "   0.000";
            this.YaitaB2ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB3ToolStripMenuItem
            // 
            this.YaitaB3ToolStripMenuItem.Name = "YaitaB3ToolStripMenuItem";
            this.YaitaB3ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB3ToolStripMenuItem.Text = "   0.000";
            this.YaitaB3ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB4ToolStripMenuItem
            // 
            this.YaitaB4ToolStripMenuItem.Name = "YaitaB4ToolStripMenuItem";
            this.YaitaB4ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB4ToolStripMenuItem.Text = "   0.000";
            this.YaitaB4ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB5ToolStripMenuItem
            // 
            this.YaitaB5ToolStripMenuItem.Name = "YaitaB5ToolStripMenuItem";
            this.YaitaB5ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB5ToolStripMenuItem.Text = "   0.000";
            this.YaitaB5ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB6ToolStripMenuItem
            // 
            this.YaitaB6ToolStripMenuItem.Name = "YaitaB6ToolStripMenuItem";
            this.YaitaB6ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB6ToolStripMenuItem.Text = "   0.000";
            this.YaitaB6ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB7ToolStripMenuItem
            // 
            this.YaitaB7ToolStripMenuItem.Name = "YaitaB7ToolStripMenuItem";
            this.YaitaB7ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB7ToolStripMenuItem.Text = "   0.000";
            this.YaitaB7ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB8ToolStripMenuItem
            // 
            this.YaitaB8ToolStripMenuItem.Name = "YaitaB8ToolStripMenuItem";
            this.YaitaB8ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB8ToolStripMenuItem.Text = "   0.000";
            this.YaitaB8ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB9ToolStripMenuItem
            // 
            this.YaitaB9ToolStripMenuItem.Name = "YaitaB9ToolStripMenuItem";
            this.YaitaB9ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB9ToolStripMenuItem.Text = "   0.000";
            this.YaitaB9ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB10ToolStripMenuItem
            // 
            this.YaitaB10ToolStripMenuItem.Name = "YaitaB10ToolStripMenuItem";
            this.YaitaB10ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB10ToolStripMenuItem.Text = "   0.000";
            this.YaitaB10ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB11ToolStripMenuItem
            // 
            this.YaitaB11ToolStripMenuItem.Name = "YaitaB11ToolStripMenuItem";
            this.YaitaB11ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB11ToolStripMenuItem.Text = "   0.000";
            this.YaitaB11ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB12ToolStripMenuItem
            // 
            this.YaitaB12ToolStripMenuItem.Name = "YaitaB12ToolStripMenuItem";
            this.YaitaB12ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB12ToolStripMenuItem.Text = "   0.000";
            this.YaitaB12ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB13ToolStripMenuItem
            // 
            this.YaitaB13ToolStripMenuItem.Name = "YaitaB13ToolStripMenuItem";
            this.YaitaB13ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB13ToolStripMenuItem.Text = "   0.000";
            this.YaitaB13ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB14ToolStripMenuItem
            // 
            this.YaitaB14ToolStripMenuItem.Name = "YaitaB14ToolStripMenuItem";
            this.YaitaB14ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB14ToolStripMenuItem.Text = "   0.000";
            this.YaitaB14ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB15ToolStripMenuItem
            // 
            this.YaitaB15ToolStripMenuItem.Name = "YaitaB15ToolStripMenuItem";
            this.YaitaB15ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB15ToolStripMenuItem.Text = "   0.000";
            this.YaitaB15ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB16ToolStripMenuItem
            // 
            this.YaitaB16ToolStripMenuItem.Name = "YaitaB16ToolStripMenuItem";
            this.YaitaB16ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB16ToolStripMenuItem.Text = "   0.000";
            this.YaitaB16ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB17ToolStripMenuItem
            // 
            this.YaitaB17ToolStripMenuItem.Name = "YaitaB17ToolStripMenuItem";
            this.YaitaB17ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB17ToolStripMenuItem.Text = "   0.000";
            this.YaitaB17ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB18ToolStripMenuItem
            // 
            this.YaitaB18ToolStripMenuItem.Name = "YaitaB18ToolStripMenuItem";
            this.YaitaB18ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB18ToolStripMenuItem.Text = "   0.000";
            this.YaitaB18ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB19ToolStripMenuItem
            // 
            this.YaitaB19ToolStripMenuItem.Name = "YaitaB19ToolStripMenuItem";
            this.YaitaB19ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB19ToolStripMenuItem.Text = "   0.000";
            this.YaitaB19ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB20ToolStripMenuItem
            // 
            this.YaitaB20ToolStripMenuItem.Name = "YaitaB20ToolStripMenuItem";
            this.YaitaB20ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB20ToolStripMenuItem.Text = "   0.000";
            this.YaitaB20ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB21ToolStripMenuItem
            // 
            this.YaitaB21ToolStripMenuItem.Name = "YaitaB21ToolStripMenuItem";
            this.YaitaB21ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB21ToolStripMenuItem.Text = "   0.000";
            this.YaitaB21ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB22ToolStripMenuItem
            // 
            this.YaitaB22ToolStripMenuItem.Name = "YaitaB22ToolStripMenuItem";
            this.YaitaB22ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB22ToolStripMenuItem.Text = "   0.000";
            this.YaitaB22ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB23ToolStripMenuItem
            // 
            this.YaitaB23ToolStripMenuItem.Name = "YaitaB23ToolStripMenuItem";
            this.YaitaB23ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB23ToolStripMenuItem.Text = "   0.000";
            this.YaitaB23ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB24ToolStripMenuItem
            // 
            this.YaitaB24ToolStripMenuItem.Name = "YaitaB24ToolStripMenuItem";
            this.YaitaB24ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB24ToolStripMenuItem.Text = "   0.000";
            this.YaitaB24ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB25ToolStripMenuItem
            // 
            this.YaitaB25ToolStripMenuItem.Name = "YaitaB25ToolStripMenuItem";
            this.YaitaB25ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB25ToolStripMenuItem.Text = "   0.000";
            this.YaitaB25ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB26ToolStripMenuItem
            // 
            this.YaitaB26ToolStripMenuItem.Name = "YaitaB26ToolStripMenuItem";
            this.YaitaB26ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB26ToolStripMenuItem.Text = "   0.000";
            this.YaitaB26ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB27ToolStripMenuItem
            // 
            this.YaitaB27ToolStripMenuItem.Name = "YaitaB27ToolStripMenuItem";
            this.YaitaB27ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB27ToolStripMenuItem.Text = "   0.000";
            this.YaitaB27ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB28ToolStripMenuItem
            // 
            this.YaitaB28ToolStripMenuItem.Name = "YaitaB28ToolStripMenuItem";
            this.YaitaB28ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB28ToolStripMenuItem.Text = "   0.000";
            this.YaitaB28ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB29ToolStripMenuItem
            // 
            this.YaitaB29ToolStripMenuItem.Name = "YaitaB29ToolStripMenuItem";
            this.YaitaB29ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB29ToolStripMenuItem.Text = "   0.000";
            this.YaitaB29ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB30ToolStripMenuItem
            // 
            this.YaitaB30ToolStripMenuItem.Name = "YaitaB30ToolStripMenuItem";
            this.YaitaB30ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB30ToolStripMenuItem.Text = "   0.000";
            this.YaitaB30ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB31ToolStripMenuItem
            // 
            this.YaitaB31ToolStripMenuItem.Name = "YaitaB31ToolStripMenuItem";
            this.YaitaB31ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB31ToolStripMenuItem.Text = "   0.000";
            this.YaitaB31ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // YaitaB32ToolStripMenuItem
            // 
            this.YaitaB32ToolStripMenuItem.Name = "YaitaB32ToolStripMenuItem";
            this.YaitaB32ToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.YaitaB32ToolStripMenuItem.Text = "   0.000";
            this.YaitaB32ToolStripMenuItem.Click += new System.EventHandler(this.YaitaToolStripMenuItem_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.ShowIcon = false;
            this.printPreviewDialog1.Visible = false;
            this.printPreviewDialog1.Load += new System.EventHandler(this.printPreviewDialog1_Load);

			this.colorDialog1.AnyColor = true;
			this.colorDialog1.Color = System.Drawing.Color.White;
			this.colorDialog1.FullOpen = true;

            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(512, 366);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.picpanel);
            this.Controls.Add(this.vpanel);
            this.Controls.Add(this.hpanel);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "斜面安定検討2007－無題";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.Shown += new System.EventHandler(this.MainFrm_Shown);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MainFrm_MouseWheel);
            this.Move += new System.EventHandler(this.MainFrm_Move);
            this.Resize += new System.EventHandler(this.MainFrm_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.hpanel.ResumeLayout(false);
            this.vpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
