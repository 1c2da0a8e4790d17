/*
 * Declares the state held by MainFrm, a Windows Forms window. The state includes numeric arrays,
 * public references to model, drawing and calculation objects, selection indices, view and print
 * settings, and the menu, toolbar, status bar, scroll bar and drawing controls. No field has an
 * initializer. Every array and string therefore starts as null, every number at zero and every
 * bool at false until something assigns it. Public fields can be read and replaced by any class
 * that holds the form, so they act as state shared across the program.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// MAXKS starts at 0 like every other int field here, because nothing in these declarations
        /// gives it a value.
        /// </summary>
        private int MAXKS;
        /// <summary>
        /// Six one-dimensional double arrays share the CUST prefix. Each is null until assigned and
        /// has its own Length, so an index valid in one is valid in another only if both were
        /// created with the same size.
        /// </summary>
        private double[] CUSTS;
        private double[] CUSTW;
        private double[] CUSTQ;
        private double[] CUSTT;
        private double[] CUSTC;
        private double[] CUSTF;
        /// <summary>
        /// This is a rectangular two-dimensional array. With sizes 3 and 4 the indexes run over
        /// [0..2, 0..3], and every row has the same length, unlike a jagged double[][].
        /// </summary>
        private double[,] CUSW3;
        /// <summary>
        /// These two fields are private, so only MainFrm touches them. Rectangle is a struct, so
        /// MainFormPosition starts as X=0, Y=0, Width=0, Height=0 (IsEmpty is true) rather than
        /// null.
        /// </summary>
        private int MainFormStyle;
        private Rectangle MainFormPosition;
        /// <summary>
        /// This uses the older StatusBar control. s_panel1 and s_panel2 appear in it only after
        /// being added to its Panels collection with ShowPanels set to true.
        /// </summary>
        private StatusBar statusBar1;
        private StatusBarPanel s_panel1;
        private StatusBarPanel s_panel2;
        /// <summary>
        /// The model and calculation objects are public fields, not properties. Any class holding
        /// the form can swap one directly, and no code runs when that happens.
        /// </summary>
        public CWEnk_Inf WEnk_Inf;
        public CYaita_Inf Yaita_Inf;
        public CGamen Gamen;
        public CSokuten Sokuten;
        public CLine Line;
        public CBlock Block;
        public CCalMinF CalMinF;
        public CDigitalMap DigitalMap;
        /// <summary>
        /// This is a second, independent field of type CDigitalMap. Assigning either DigitalMap or
        /// DgtalMap_B leaves the other field unchanged, and the name DgtalMap_B must be used as
        /// spelled.
        /// </summary>
        public CDigitalMap DgtalMap_B;
        public CCalWork CalWork;
        public CCalKoten CalKoten;
        /// <summary>
        /// Creating this array only allocates slots. Each element stays at its default until it is
        /// assigned one by one.
        /// </summary>
        public CCalBAtusa[] CalBAtusa;
        public CContPara ContPara;
        public CContGroup ContGroup;
        public CTriLine TriLine;
        public CContHgtPos ContHgtPos;
        /// <summary>
        /// TriNo is a count stored apart from the Tri tables, which keep their own sizes. Loops
        /// must stay below both TriNo and each array's bounds.
        /// </summary>
        public int TriNo;
        public int[,] TriNum;
        public int[,] TriPnt;
        /// <summary>
        /// float holds about seven significant digits. For example, 1234567.89 stored here becomes
        /// 1234567.875, so comparing against a double of the same quantity can differ in the last
        /// places.
        /// </summary>
        public float[] TriZMin;
        public float[] TriZMax;
        /// <summary>
        /// A bool field has no unset state distinct from false.
        /// </summary>
        public bool DataFlag;
        private int Chm_Switch;
        /// <summary>
        /// Data_FilePath starts as null, not an empty string, so checks on it must handle null.
        /// Data_Version is private while the path is public.
        /// </summary>
        public string Data_FilePath;
        private int Data_Version;
        /// <summary>
        /// Assigning an array copies only its reference. Any outside code holding the same Disp_Sw,
        /// Sels_Pno or Sels_Lno array sees element changes at once.
        /// </summary>
        public int[] Disp_Sw;
        public int[] Sels_Pno;
        public int[] Sels_Lno;
        /// <summary>
        /// Nine public selection ints start at 0, which is also the first valid array index. A 0
        /// alone therefore cannot tell an unassigned value from a selection of the first element.
        /// </summary>
        public int Sel_Pno;
        public int Sel_Lno;
        public int Sel_Bno;
        public int Sel_Jno;
        public int Sel_Sno;
        public int Sel_Yno;
        public int Sel_Cno;
        public int Sel_Pn2;
        public int Sel_Ln2;
        /// <summary>
        /// Point and Rectangle are structs, so movePoint, startPoint and M_Move start at (0,0) or
        /// empty rather than null. Assigning one of them to another copies the values.
        /// </summary>
        private Point movePoint;
        private Rectangle M_Move;
        private Point startPoint;
        private CPointD oldPnt;
        /// <summary>
        /// newCnt and newPnt are stored separately. newPnt.Length and newCnt agree only if the code
        /// that fills the array also updates the count.
        /// </summary>
        private int newCnt;
        private CPointD[] newPnt;
        /// <summary>
        /// short covers -32768 to 32767. C# does arithmetic on short values as int, so storing a
        /// result back into dWheelFlag needs an explicit cast.
        /// </summary>
        private short dWheelFlag;
        /// <summary>
        /// These flags and saved values are plain fields, separate from hScrollBar1 and
        /// vScrollBar1. They do not follow a bar's Value unless it is copied into them.
        /// </summary>
        private bool hScrollFlag;
        private bool vScrollFlag;
        private int hScrollValue;
        private int vScrollValue;
        /// <summary>
        /// XYDlg, LineDlg and BlockDlg are private while NenDlg is public. Only NenDlg can be
        /// reached from other classes through the form.
        /// </summary>
        private XYTBL XYDlg;
        private LineTBL LineDlg;
        private BlockSet BlockDlg;
        public NenTBL NenDlg;
        private double Off_Kyori;
        private double Cal_ErrX;
        /// <summary>
        /// Each of these nine private arrays is followed below by a same-stem cnt int and max int.
        /// The array's Length and those two ints are stored independently, so code that grows or
        /// shrinks an array must update both ints to match.
        /// </summary>
        private CLtype[] Ltype;
        private CLayer[] Layer;
        private CDline[] Dline;
        private CPlline[] Plline;
        private CAploff[] Aploff;
        private CGcir[] Gcir;
        private CArohd[] Arohd;
        private CVkanji[] Vkanji;
        private CJun[] Jun;
        private int Ltypecnt;
        private int Layercnt;
        private int Dlinecnt;
        private int Pllinecnt;
        private int Aploffcnt;
        private int Gcircnt;
        private int Arohdcnt;
        private int Vkanjicnt;
        private int Juncnt;
        private int Ltypemax;
        private int Layermax;
        private int Dlinemax;
        private int Pllinemax;
        private int Aploffmax;
        private int Gcirmax;
        private int Arohdmax;
        private int Vkanjimax;
        private int Junmax;
        /// <summary>
        /// PrintAction is an enum with PrintToFile, PrintToPreview and PrintToPrinter, and an
        /// unassigned PAction reads as PrintToFile, its zero value. The fully qualified type name
        /// behaves the same as the short one, since System.Drawing.Printing is imported.
        /// </summary>
        private System.Drawing.Printing.PrintAction PAction;
        private bool PreviewNewLoad;
        /// <summary>
        /// Font is IDisposable. A Font held in newFont keeps its GDI+ handle until Dispose is
        /// called on it, and assigning a new Font to the field does not dispose the previous one.
        /// </summary>
        private bool ColorMode;
        private Font newFont;
        private double Msy;
        /// <summary>
        /// RectangleF stores float values, so it has the same precision limit of about seven digits
        /// as TriZMin and TriZMax. The double fields that follow do not share that limit.
        /// </summary>
        private RectangleF ScreenRecF;
        /// <summary>
        /// These six doubles start at 0.0 and keep about 15 to 16 significant digits.
        /// </summary>
        private double Ox;
        private double Oy;
        private double P_x0;
        private double P_y0;
        private double P_xb;
        private double P_yb;
        /// <summary>
        /// From here on the fields are Windows Forms controls and components. Their identifiers
        /// contain Japanese text, which C# accepts, and must be referenced exactly as spelled.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイルFToolStripMenuItem;
        private ToolStripMenuItem 新規作成NToolStripMenuItem;
        private ToolStripMenuItem 開くOToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 上書き保存SToolStripMenuItem;
        private ToolStripMenuItem 名前を付けて保存AToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorRecent;
        private ToolStripMenuItem 条件読み込みJToolStripMenuItem;
        private ToolStripMenuItem ブロック読み込みBToolStripMenuItem;
        private ToolStripMenuItem 地形読み込みTToolStripMenuItem;
        private ToolStripMenuItem dXF読み込みDToolStripMenuItem;
        private ToolStripMenuItem 最近使ったファイル1ToolStripMenuItem;
        private ToolStripMenuItem 最近使ったファイル2ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 印刷PToolStripMenuItem;
        private ToolStripMenuItem 印刷プレビューVToolStripMenuItem;
        private ToolStripMenuItem プリンタの設定RToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 作図データファイル出力ToolStripMenuItem;
        private ToolStripMenuItem 最近使ったファイル3ToolStripMenuItem;
        private ToolStripMenuItem 最近使ったファイル4ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem アプリケーションの終了XToolStripMenuItem;
        private ToolStripMenuItem dXFファイル出力DToolStripMenuItem;
        private ToolStripMenuItem BFOファイル出力BToolStripMenuItem;
        private ToolStripMenuItem 表示VToolStripMenuItem;
        private ToolStripMenuItem 拡大ToolStripMenuItem;
        private ToolStripMenuItem 縮小ToolStripMenuItem;
        private ToolStripMenuItem 移動ToolStripMenuItem;
        private ToolStripMenuItem 全体ToolStripMenuItem;
        private ToolStripMenuItem 再表示ToolStripMenuItem;
        private ToolStripMenuItem 基準画面ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem 設定情報ToolStripMenuItem;
        private ToolStripMenuItem グリッドToolStripMenuItem;
        private ToolStripMenuItem 作図枠ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem ツールバーTToolStripMenuItem;
        private ToolStripMenuItem ステータスバーSToolStripMenuItem;
        private ToolStripMenuItem 設定SToolStripMenuItem;
        /// <summary>
        /// Toolbar buttons are separate objects from the menu items with the same stem, such as
        /// 新規作成NToolStripButton and 新規作成NToolStripMenuItem. Enabled, Checked or Visible set on one
        /// does not change the other.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton 新規作成NToolStripButton;
        private ToolStripButton 開くOToolStripButton;
        private ToolStripButton 上書き保存SToolStripButton;
        private ToolStripButton 印刷PToolStripButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton 操作説明HToolStripButton;
        private ToolStripMenuItem ヘルプHToolStripMenuItem;
        private ToolStripMenuItem 操作説明HToolStripMenuItem;
        private ToolStripMenuItem 商品概説GToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem バージョン情報AToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        /// <summary>
        /// The extra space before the name is only whitespace and does not change the identifier.
        /// </summary>
        private ToolStripMenuItem  更新履歴の確認RToolStripMenuItem;
        private ToolStripMenuItem 最新バージョンの確認UToolStripMenuItem;
        private ToolStripMenuItem 起動時に最新バージョンをチェックCToolStripMenuItem;
        private ToolStripMenuItem 編集EToolStripMenuItem;
        private ToolStripMenuItem ブロックBToolStripMenuItem;
        private ToolStripMenuItem 計算CToolStripMenuItem;
        /// <summary>
        /// The file dialogs report the user's choice through the ShowDialog result and FileName.
        /// printDocument1 raises PrintPage once per page while printing, and a PrintDialog or
        /// PrintPreviewDialog works on whatever PrintDocument is set as its Document.
        /// </summary>
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private PrintDocument printDocument1;
        private ToolStripMenuItem 計算条件ToolStripMenuItem;
        private ToolStripMenuItem すべり円線ToolStripMenuItem;
        private ToolStripMenuItem 作図条件ToolStripMenuItem;
        private ToolStripMenuItem 表示条件ToolStripMenuItem;
        private ToolStripMenuItem 円弧中心領域ToolStripMenuItem;
        private ToolStripMenuItem 作図ZToolStripMenuItem;
        private ToolStripMenuItem 作図枠配置ToolStripMenuItem;
        private ToolStripMenuItem 安定検討計算ToolStripMenuItem;
        private ToolStripMenuItem 結果表示ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem 帳票印刷ToolStripMenuItem;
        /// <summary>
        /// Panels group child controls, so the controls inside hpanel or vpanel move and hide with
        /// their panel.
        /// </summary>
        private Panel hpanel;
        private Panel vpanel;
        private ToolStripMenuItem 座標編集マウスToolStripMenuItem;
        private ToolStripMenuItem 座標追加ToolStripMenuItem;
        private ToolStripMenuItem 座標移動ToolStripMenuItem;
        private ToolStripMenuItem 座標削除ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem 線分追加マウスToolStripMenuItem;
        private ToolStripMenuItem 線分削除マウスToolStripMenuItem;
        private ToolStripMenuItem 境界線編集マウスToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem 交点計算マウスToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem 座標編集表形式ToolStripMenuItem;
        private ToolStripMenuItem 線分編集表形式ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem 結線チェックToolStripMenuItem;
        private ToolStripMenuItem ブロック追加ToolStripMenuItem;
        private ToolStripMenuItem ブロック移動ToolStripMenuItem;
        private ToolStripMenuItem ブロック削除ToolStripMenuItem;
        private ToolStripMenuItem ブロック複写ToolStripMenuItem;
        private ToolStripMenuItem ブロック変更ToolStripMenuItem;
        private ToolStripMenuItem 業務名配置ToolStripMenuItem;
        private ToolStripMenuItem 境界線作図切替ToolStripMenuItem;
        private ToolStripMenuItem 土質条件ToolStripMenuItem;
        private ToolStripMenuItem 上載荷重配置ToolStripMenuItem;
        private ToolStripMenuItem 水平外力配置ToolStripMenuItem;
        private ToolStripMenuItem 矢板受働土圧配置ToolStripMenuItem;
        private ToolStripMenuItem 縦配置ToolStripMenuItem;
        private ToolStripMenuItem 横配置ToolStripMenuItem;
        private ToolStripMenuItem すべり円追加記入ToolStripMenuItem;
        private ToolStripMenuItem 安全率配置ToolStripMenuItem;
        private ToolStripMenuItem 境界線追加ToolStripMenuItem;
        private ToolStripMenuItem 不切線追加ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限線小追加ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限線大追加ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限点小追加ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限点大追加ToolStripMenuItem;
        private ToolStripMenuItem 境界線削除ToolStripMenuItem;
        private ToolStripMenuItem 不切線削除ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限線小削除ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限線大削除ToolStripMenuItem;
        private ToolStripMenuItem 円弧制限点小削除ToolStripMenuItem1;
        private ToolStripMenuItem 円弧制限点大削除ToolStripMenuItem;
        private ToolStripMenuItem 矢板ToolStripMenuItem;
        /// <summary>
        /// A ContextMenuStrip appears only when set as a control's ContextMenuStrip or shown with
        /// Show. Its items, such as ブロック変更2ToolStripMenuItem, are objects distinct from the
        /// main-menu items whose names lack the 2.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ブロック変更2ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem 土質条件2ToolStripMenuItem;
        private ToolStripMenuItem 上載荷重配置2ToolStripMenuItem;
        private ToolStripMenuItem 水平外力配置2ToolStripMenuItem;
        private ToolStripMenuItem 矢板受働土圧配置2ToolStripMenuItem;
        /// <summary>
        /// These four controls are public, so other classes can draw into or resize the picture box
        /// and move the bars. Code may set a bar's Value anywhere from Minimum to Maximum, but user
        /// scrolling stops at Maximum minus LargeChange plus 1. With Maximum 100 and LargeChange
        /// 10, the user reaches only 91.
        /// </summary>
        public PictureBox pictureBox1;
        public HScrollBar hScrollBar1;
        public VScrollBar vScrollBar1;
        public Panel picpanel;
        private ToolStripMenuItem 作図線追加ToolStripMenuItem;
        private ToolStripMenuItem 作図線削除ToolStripMenuItem;
        private ToolStripMenuItem 自動切替ToolStripMenuItem;
        private ToolStripMenuItem 編集モードToolStripMenuItem;
        private ToolStripMenuItem 作図モードToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator16;
        /// <summary>
        /// Jyo1 through Jyo6 are six items, and JyoB1 through JyoB6 below are six more. Sui and
        /// SuiB have three items each.
        /// </summary>
        private ToolStripMenuItem Jyo1ToolStripMenuItem;
        private ToolStripMenuItem Jyo2ToolStripMenuItem;
        private ToolStripMenuItem Jyo3ToolStripMenuItem;
        private ToolStripMenuItem Jyo4ToolStripMenuItem;
        private ToolStripMenuItem Jyo5ToolStripMenuItem;
        private ToolStripMenuItem Jyo6ToolStripMenuItem;
        private ToolStripMenuItem 縦配置2ToolStripMenuItem;
        private ToolStripMenuItem 横配置2ToolStripMenuItem;
        private ToolStripMenuItem JyoB1ToolStripMenuItem;
        private ToolStripMenuItem JyoB2ToolStripMenuItem;
        private ToolStripMenuItem JyoB3ToolStripMenuItem;
        private ToolStripMenuItem JyoB4ToolStripMenuItem;
        private ToolStripMenuItem JyoB5ToolStripMenuItem;
        private ToolStripMenuItem JyoB6ToolStripMenuItem;
        private ToolStripMenuItem Sui1ToolStripMenuItem;
        private ToolStripMenuItem Sui2ToolStripMenuItem;
        private ToolStripMenuItem Sui3ToolStripMenuItem;
        private ToolStripMenuItem SuiB1ToolStripMenuItem;
        private ToolStripMenuItem SuiB2ToolStripMenuItem;
        private ToolStripMenuItem SuiB3ToolStripMenuItem;
        /// <summary>
        /// There are eighteen items here: 矢線の上, 矢線の下 and 矢線の後 for each of the suffixes 1, 2, 3, B1,
        /// B2 and B3.
        /// </summary>
        private ToolStripMenuItem 矢線の上1ToolStripMenuItem;
        private ToolStripMenuItem 矢線の下1ToolStripMenuItem;
        private ToolStripMenuItem 矢線の後1ToolStripMenuItem;
        private ToolStripMenuItem 矢線の上2ToolStripMenuItem;
        private ToolStripMenuItem 矢線の下2ToolStripMenuItem;
        private ToolStripMenuItem 矢線の後2ToolStripMenuItem;
        private ToolStripMenuItem 矢線の上3ToolStripMenuItem;
        private ToolStripMenuItem 矢線の下3ToolStripMenuItem;
        private ToolStripMenuItem 矢線の後3ToolStripMenuItem;
        private ToolStripMenuItem 矢線の上B1ToolStripMenuItem;
        private ToolStripMenuItem 矢線の下B1ToolStripMenuItem;
        private ToolStripMenuItem 矢線の後B1ToolStripMenuItem;
        private ToolStripMenuItem 矢線の上B2ToolStripMenuItem;
        private ToolStripMenuItem 矢線の下B2ToolStripMenuItem;
        private ToolStripMenuItem 矢線の後B2ToolStripMenuItem;
        private ToolStripMenuItem 矢線の上B3ToolStripMenuItem;
        private ToolStripMenuItem 矢線の下B3ToolStripMenuItem;
        private ToolStripMenuItem 矢線の後B3ToolStripMenuItem;
        /// <summary>
        /// Yaita1 through Yaita32 are 32 separate item fields, and YaitaB1 through YaitaB32 add 32
        /// more. Each is its own object, so state set on Yaita5 has no effect on YaitaB5.
        /// </summary>
        private ToolStripMenuItem Yaita1ToolStripMenuItem;
        private ToolStripMenuItem Yaita2ToolStripMenuItem;
        private ToolStripMenuItem Yaita3ToolStripMenuItem;
        private ToolStripMenuItem Yaita4ToolStripMenuItem;
        private ToolStripMenuItem Yaita5ToolStripMenuItem;
        private ToolStripMenuItem Yaita6ToolStripMenuItem;
        private ToolStripMenuItem Yaita7ToolStripMenuItem;
        private ToolStripMenuItem Yaita8ToolStripMenuItem;
        private ToolStripMenuItem Yaita9ToolStripMenuItem;
        private ToolStripMenuItem Yaita10ToolStripMenuItem;
        private ToolStripMenuItem Yaita11ToolStripMenuItem;
        private ToolStripMenuItem Yaita12ToolStripMenuItem;
        private ToolStripMenuItem Yaita13ToolStripMenuItem;
        private ToolStripMenuItem Yaita14ToolStripMenuItem;
        private ToolStripMenuItem Yaita15ToolStripMenuItem;
        private ToolStripMenuItem Yaita16ToolStripMenuItem;
        private ToolStripMenuItem Yaita17ToolStripMenuItem;
        private ToolStripMenuItem Yaita18ToolStripMenuItem;
        private ToolStripMenuItem Yaita19ToolStripMenuItem;
        private ToolStripMenuItem Yaita20ToolStripMenuItem;
        private ToolStripMenuItem Yaita21ToolStripMenuItem;
        private ToolStripMenuItem Yaita22ToolStripMenuItem;
        private ToolStripMenuItem Yaita23ToolStripMenuItem;
        private ToolStripMenuItem Yaita24ToolStripMenuItem;
        private ToolStripMenuItem Yaita25ToolStripMenuItem;
        private ToolStripMenuItem Yaita26ToolStripMenuItem;
        private ToolStripMenuItem Yaita27ToolStripMenuItem;
        private ToolStripMenuItem Yaita28ToolStripMenuItem;
        private ToolStripMenuItem Yaita29ToolStripMenuItem;
        private ToolStripMenuItem Yaita30ToolStripMenuItem;
        private ToolStripMenuItem Yaita31ToolStripMenuItem;
        private ToolStripMenuItem Yaita32ToolStripMenuItem;
        private ToolStripMenuItem YaitaB1ToolStripMenuItem;
        private ToolStripMenuItem YaitaB2ToolStripMenuItem;
        private ToolStripMenuItem YaitaB3ToolStripMenuItem;
        private ToolStripMenuItem YaitaB4ToolStripMenuItem;
        private ToolStripMenuItem YaitaB5ToolStripMenuItem;
        private ToolStripMenuItem YaitaB6ToolStripMenuItem;
        private ToolStripMenuItem YaitaB7ToolStripMenuItem;
        private ToolStripMenuItem YaitaB8ToolStripMenuItem;
        private ToolStripMenuItem YaitaB9ToolStripMenuItem;
        private ToolStripMenuItem YaitaB10ToolStripMenuItem;
        private ToolStripMenuItem YaitaB11ToolStripMenuItem;
        private ToolStripMenuItem YaitaB12ToolStripMenuItem;
        private ToolStripMenuItem YaitaB13ToolStripMenuItem;
        private ToolStripMenuItem YaitaB14ToolStripMenuItem;
        private ToolStripMenuItem YaitaB15ToolStripMenuItem;
        private ToolStripMenuItem YaitaB16ToolStripMenuItem;
        private ToolStripMenuItem YaitaB17ToolStripMenuItem;
        private ToolStripMenuItem YaitaB18ToolStripMenuItem;
        private ToolStripMenuItem YaitaB19ToolStripMenuItem;
        private ToolStripMenuItem YaitaB20ToolStripMenuItem;
        private ToolStripMenuItem YaitaB21ToolStripMenuItem;
        private ToolStripMenuItem YaitaB22ToolStripMenuItem;
        private ToolStripMenuItem YaitaB23ToolStripMenuItem;
        private ToolStripMenuItem YaitaB24ToolStripMenuItem;
        private ToolStripMenuItem YaitaB25ToolStripMenuItem;
        private ToolStripMenuItem YaitaB26ToolStripMenuItem;
        private ToolStripMenuItem YaitaB27ToolStripMenuItem;
        private ToolStripMenuItem YaitaB28ToolStripMenuItem;
        private ToolStripMenuItem YaitaB29ToolStripMenuItem;
        private ToolStripMenuItem YaitaB30ToolStripMenuItem;
        private ToolStripMenuItem YaitaB31ToolStripMenuItem;
        private ToolStripMenuItem YaitaB32ToolStripMenuItem;
        private ToolStripMenuItem 線分の端点を変更ToolStripMenuItem;
        private ToolStripMenuItem 合成ToolStripMenuItem;
        private ToolStripMenuItem 分割ToolStripMenuItem;
        private ToolStripMenuItem オフセットToolStripMenuItem;
        private ToolStripMenuItem 交点追加ToolStripMenuItem;
        private ToolStripMenuItem 交点移動ToolStripMenuItem;
        private ToolStripMenuItem 垂線の足追加ToolStripMenuItem;
        private ToolStripMenuItem 垂線の足移動ToolStripMenuItem;
        private ToolStripMenuItem 水平交点追加ToolStripMenuItem;
        private ToolStripMenuItem 水平交点移動ToolStripMenuItem;
        private ToolStripMenuItem 垂直交点追加ToolStripMenuItem;
        private ToolStripMenuItem 垂直交点移動ToolStripMenuItem;
        private ToolStripMenuItem 単線ToolStripMenuItem;
        private ToolStripMenuItem 連続線ToolStripMenuItem;
        /// <summary>
        /// A PrintPreviewDialog renders pages by running its document's print events into memory
        /// instead of sending them to a printer. A PrintDialog changes the PrinterSettings of the
        /// document it is given.
        /// </summary>
        private PrintDialog printDialog1;
        private PrintPreviewDialog printPreviewDialog1;
        private ToolStripSeparator 座標入力ToolStripSeparator;
        private ToolStripButton 座標入力ToolStripButton;
        private ToolStripButton 帳票印刷ToolStripButton;
        private ToolStripButton 印刷プレビューVToolStripButton;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripButton 拡大ToolStripButton;
        private ToolStripButton 縮小ToolStripButton;
        private ToolStripButton 移動ToolStripButton;
        private ToolStripButton 全体ToolStripButton;
        private ToolStripButton 再表示ToolStripButton;
        private ToolStripButton 基準画面ToolStripButton;
        /// <summary>
        /// These entries are distinct objects from 座標編集表形式ToolStripMenuItem and
        /// 線分編集表形式ToolStripMenuItem declared earlier.
        /// </summary>
        private ToolStripMenuItem 座標編集表形式2ToolStripMenuItem;
        private ToolStripMenuItem 線分編集表形式2ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripMenuItem コンター編集KToolStripMenuItem;
        private ToolStripMenuItem コンター発生ToolStripMenuItem;
        private ToolStripMenuItem 数値記入ToolStripMenuItem;
        private ToolStripMenuItem ブロック色設定ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripMenuItem 残留水位線ToolStripMenuItem;
        private ToolStripMenuItem 粘着力基準線ToolStripMenuItem;
        /// <summary>
        /// colorDialog1 returns the picked colour through its Color property after ShowDialog
        /// returns OK. It and the next field are public, and that next field is the only public
        /// menu item declared here.
        /// </summary>
        public ColorDialog colorDialog1;
        public ToolStripMenuItem ブロック塗りつぶしToolStripMenuItem;
        /// <summary>
        /// Each of these four is a separate item object from 残留水位線ToolStripMenuItem and
        /// 粘着力基準線ToolStripMenuItem above, so enabling or checking one leaves those unchanged.
        /// </summary>
        private ToolStripMenuItem 残留水位線表形式ToolStripMenuItem;
        private ToolStripMenuItem 残留水位線水平交点追加ToolStripMenuItem;
        private ToolStripMenuItem 粘着力基準線表形式ToolStripMenuItem;
        private ToolStripMenuItem 粘着力基準線水平交点追加ToolStripMenuItem;
    }
}
