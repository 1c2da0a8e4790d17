/*
 * Collects sheet-pile settings and a table of elevation and passive earth pressure pairs in a
 * modal dialog, and on OK turns that table into the public arrays PH and PP with count PCNT. The
 * grid is filled by typing, by the insert/delete context menu, or by btnImport_Click reading a
 * text file. Cell and text-box handlers reformat entries to fixed decimals when the user leaves
 * them. YaitaJkn_FormClosing is the only place that writes PCNT, PH and PP, so callers should read
 * them only after the dialog returns OK. GlobalObjects.MAX_ANZEN caps the row count in both the
 * grid handlers and the import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WENKSI
{
/// <summary>
/// A fixed-size dialog whose public controls (text boxes, radio buttons, labels) are left for the
/// caller to preset or read back.
/// </summary>
public class YaitaJkn : Form
{
	//矢板土圧個々データ入力フォーム
	public int DRSW;
	/// <summary>
	/// Number of distinct points held in PH and PP after OK. It is 0 when no row has both cells
	/// filled, and in that case PH and PP keep whatever they held before.
	/// </summary>
	public int PCNT; //矢板
	/// <summary>
	/// Elevations sorted from highest to lowest, parallel to PP, with length PCNT.
	/// </summary>
	public double[] PH;
	public double[] PP;
	private System.ComponentModel.IContainer components;

	private void YaitaJkn_Load(Object sender, System.EventArgs e)
	{

		// Row numbers are drawn by dgvDoatu_RowPostPaint; this header labels that column.
		dgvDoatu.TopLeftHeaderCell.Value = "No";

		//行が上限に達していない
		this.dgvDoatu.AllowUserToAddRows = true;
	}

	private void YaitaJkn_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
	{

		int P0;

		// Sized by RowCount, which includes the blank new row, so there is always room for every
		// complete row packed in at index NX.
		double[] Ph = new double[dgvDoatu.RowCount];
		double[] Pp = new double[dgvDoatu.RowCount];

		int NX = 0; //確定するPhPpの個数
		int[] IDX; //ソート用
		int wNUM1;
		int wNUM2;
		int Swk;
		int HitC;

		// Closing by Cancel or any other way leaves PCNT, PH and PP unchanged.
		if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
			return;

		//矢板個々の数分ループ
		for (P0 = 0; P0 <= dgvDoatu.RowCount - 1; P0++)
		{
			Ph[P0] = 0;
			Pp[P0] = 0;
		}

		//矢板各数分ループ
		for (P0 = 0; P0 <= dgvDoatu.RowCount - 1; P0++)
		{
			//空行、NULLでない
			if (!dgvDoatu.Rows[P0].IsNewRow && dgvDoatu.Rows[P0].Cells["DHk"].Value != null && dgvDoatu.Rows[P0].Cells["DPp"].Value != null)
			{
				// Only rows with both cells filled are counted. They are packed to the front in
				// grid order, so Ph[0..NX-1] hold real points.
				Ph[NX] = GlobalObjects.conv_stod(dgvDoatu.Rows[P0].Cells["DHk"].Value);
				Pp[NX] = GlobalObjects.conv_stod(dgvDoatu.Rows[P0].Cells["DPp"].Value);
				// A pressure below -1e-8 stops the close and puts the cursor on that row's
				// pressure column; tiny negative rounding is tolerated.
				if (Pp[NX] < -1.0E-08d)
				{
					MessageBox.Show("受働土圧強度≧0.0としてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					//入力に誤りあり
					dgvDoatu.CurrentCell = dgvDoatu[1, P0];
					dgvDoatu.Select();
					//フォーカスを移す
					//元のフォームに戻る
					e.Cancel = true;
					return;
				}
				//データ件数更新
				NX = NX + 1;
			}
		}

		//個々の矢板の指定が0件
		if (NX == 0)
		{
			//ライブラリからの入力
			PCNT = 0;
			// With no points, PCNT becomes 0 and the dialog is allowed to close.
			return;
		}
		else if (NX == 1)
		{
			// A single point is rejected; zero points or at least two are accepted.
			MessageBox.Show("0点 もしくは 2点以上登録してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			//入力に誤りあり
			dgvDoatu.Select();
			//フォーカスを移す
			//元のフォームに戻る
			e.Cancel = true;
			return;
		}

		//PHによる降順
		//データを配列に格納
		IDX = new int[NX - 1 + 1];
		// IDX holds indices into Ph and Pp, so the sort moves only indices and the original row
		// positions stay known.
		for (P0 = 0; P0 <= NX - 1; P0++)
		{
			IDX[P0] = P0;
		}

		// This is a comb sort. The gap shrinks by a factor of 1.3 each pass and gaps 9 and 10
		// become 11; for example, NX = 5 gives gaps 3, 2, 1, 1 and so on. It ends only after a
		// gap-1 pass makes no swap.
		wNUM1 = NX;
		do
		{
			wNUM1 = (int)(wNUM1 / 1.3);
			if (wNUM1 < 1)
				wNUM1 = 1;
			if (wNUM1 == 9 || wNUM1 == 10)
				wNUM1 = 11;
			HitC = 0;
			for (P0 = 0; P0 <= NX - 1 - wNUM1; P0++)
			{
				wNUM2 = (int)(P0 + wNUM1);
				if (!(Ph[(IDX[P0])] > Ph[(IDX[wNUM2])]))
				{
					// The swap happens when the later elevation is higher, or when the elevations
					// match within 1e-10 and the later pressure is higher. The result is elevation
					// descending, then pressure descending, which places exact duplicates next to
					// each other.
					if (!(Math.Abs(Ph[(IDX[P0])] - Ph[(IDX[wNUM2])]) < 1.0E-10d) || (!(Pp[(IDX[P0])] > Pp[(IDX[wNUM2])]) && !(Math.Abs(Pp[(IDX[P0])] - Pp[(IDX[wNUM2])]) < 1.0E-10d)))
					{
						Swk = IDX[P0];
						IDX[P0] = IDX[wNUM2];
						IDX[wNUM2] = Swk;
						HitC = HitC + 1;
					}
				}
			}
		}
		while (!(HitC == 0 && wNUM1 == 1));

		//重複座標削除
		PCNT = 1;

		// wNUM1 points at the kept point of the current run of equal pairs. PCNT starts at 1 for
		// the first point.
		wNUM1 = 0;
		for (P0 = 1; P0 <= NX - 1; P0++)
		{
			// Of two duplicates, the one with the larger original index is overwritten with
			// -99999999.999 in both arrays, and wNUM1 moves to the survivor. For example, if rows
			// 0 and 2 are both (5.0, 10.0), row 0 is kept and row 2 is marked.
			if (Math.Abs(Ph[(IDX[wNUM1])] - Ph[(IDX[P0])]) < 1.0E-10d && Math.Abs(Pp[(IDX[wNUM1])] - Pp[(IDX[P0])]) < 1.0E-10d)
			{
				//重複している点
				Ph[Math.Max(IDX[wNUM1], IDX[P0])] = -99999999.999d;
				Pp[Math.Max(IDX[wNUM1], IDX[P0])] = -99999999.999d;
				if (IDX[wNUM1] > IDX[P0])
					wNUM1 = P0;
			}
			else
			{
				//重複していない点
				wNUM1 = P0;
				PCNT = PCNT + 1;
			}
		}

		// This is reached only with NX ≥ 2, so PCNT == 1 means every point duplicated a single
		// one.
		if (PCNT == 1)
		{
			MessageBox.Show("重複点を削除して、2点以上登録してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			//入力に誤りあり
			dgvDoatu.Select();
			//フォーカスを移す
			//元のフォームに戻る
			e.Cancel = true;
			return;
		}


		//入力データからソートしたPHPP配列に格納をして、PH,PPとしてはこの値を使う
		//データを配列に格納
		for (P0 = 0; P0 <= NX - 1; P0++)
		{
			IDX[P0] = P0;
		}

		// A second sort by elevation only. Marked points fall to the end as long as every real
		// elevation lies above the marker, so the first PCNT indices are the survivors.
		wNUM1 = NX;
		do
		{
			wNUM1 = (int)(wNUM1 / 1.3);
			if (wNUM1 < 1)
				wNUM1 = 1;
			if (wNUM1 == 9 || wNUM1 == 10)
				wNUM1 = 11;
			HitC = 0;
			for (P0 = 0; P0 <= NX - 1 - wNUM1; P0++)
			{
				wNUM2 = (int)(P0 + wNUM1);
				if (!(Ph[(IDX[P0])] > Ph[(IDX[wNUM2])]))
				{
					// Equal elevations are ordered by original index (input order), not by
					// pressure as in the first sort.
					if (!(Math.Abs(Ph[(IDX[P0])] - Ph[(IDX[wNUM2])]) < 1.0E-10d) || IDX[P0] >= IDX[wNUM2])
					{
						Swk = IDX[P0];
						IDX[P0] = IDX[wNUM2];
						IDX[wNUM2] = Swk;
						HitC = HitC + 1;
					}
				}
			}
		}
		while (!(HitC == 0 && wNUM1 == 1));


		//PH(PCNT DIM)、PP(PCNT DIM)に格納
		PH = new double[PCNT];
		PP = new double[PCNT];

		// Only the first PCNT sorted entries are copied; the marked duplicates are dropped.
		for (P0 = 0; P0 <= PCNT - 1; P0++)
		{
			PH[P0] = Ph[(IDX[P0])];
			PP[P0] = Pp[(IDX[P0])];
		}

	}

	private void txtX_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{

		// Shared by txtX, txtYT, txtYN and txtFLm1 (see InitializeComponent). It rewrites the text
		// with four decimals and never cancels validation.
		double value = GlobalObjects.conv_stod(((TextBox) sender).Text);
		((TextBox) sender).Text = string.Format("{0:0.0000}", value);

	}

	private void txtTau_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{

		// Rewrites the text as a whole number.
		double value = GlobalObjects.conv_stod(((TextBox) sender).Text);
		((TextBox) sender).Text = string.Format("{0:0}", value);
	}

	private void txtA_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
	{

		//数値として正しいかの確認
		double value = GlobalObjects.conv_stod(((TextBox) sender).Text);
		((TextBox) sender).Text = string.Format("{0:0.00000}", value);
	}

	private void dgvDoatu_RowPostPaint(System.Object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
	{


		// The rectangle covers the row header, shrunk by 2 px on every side. The drawn number is
		// the 0-based RowIndex.
		Rectangle rctTarget = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, this.dgvDoatu.RowHeadersWidth, e.RowBounds.Height);
		rctTarget.Inflate(-2, -2);

		//インデックスを右寄せ・中央で描画
		DataGridViewCellStyle style = (e.InheritedRowStyle.Font != null) ? e.InheritedRowStyle : ((DataGridView)sender).DefaultCellStyle;	// Mono: InheritedRowStyle は空
		// Falls back to the grid's default style when the inherited row style has no font.
		TextRenderer.DrawText(e.Graphics, (e.RowIndex).ToString(), style.Font, rctTarget, style.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

	}

	private void dgvDoatu_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{

		// The new row and empty cells are skipped, so the blank row stays blank and null is never
		// converted.
		if (dgvDoatu.CurrentRow.IsNewRow) return;

		if (dgvDoatu.CurrentCell.Value == null)
			return;

		double value = GlobalObjects.conv_stod(dgvDoatu.CurrentCell.Value);
		dgvDoatu.CurrentCell.Value = string.Format("{0:0.0000}", value);

	}

	private void 行挿入ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{

		//新規行の場合は
		if (dgvDoatu.CurrentRow.IsNewRow)
			return;

		//行数の上限に達した場合は、処理を終了
		if (!dgvDoatu.AllowUserToAddRows)
			return;
		// RowCount includes the new row; insertion is refused once it exceeds MAX_ANZEN.
		if (dgvDoatu.RowCount > GlobalObjects.MAX_ANZEN)
			return;

		//1行挿入
		dgvDoatu.Rows.Insert((dgvDoatu.CurrentCell.RowIndex), new object[] {
		
		});

		//新規に挿入した行へ移動
		dgvDoatu.CurrentCell = (dgvDoatu[(dgvDoatu.CurrentCell.ColumnIndex), dgvDoatu.CurrentCell.RowIndex - 1]);

	}


	private void 行削除ToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
	{

		int R0; //削除前のセル位置

		//新規行の場合は
		if (dgvDoatu.CurrentRow.IsNewRow)
			return;

		//削除する行のインデックスを取得しておく
		R0 = dgvDoatu.CurrentCell.RowIndex;

		//行数が上限の場合は、行追加を抑止しているので、処理を行う前に、行追加可能にする
		if (!dgvDoatu.AllowUserToAddRows && dgvDoatu.RowCount >= GlobalObjects.MAX_ANZEN)
			dgvDoatu.AllowUserToAddRows = true;

		//選択している行を削除
		dgvDoatu.Rows.RemoveAt(dgvDoatu.CurrentCell.RowIndex);

		//次の行にフォーカスが移る場合は、削除した行の移動先にフォーカスを移す
		if (R0 != dgvDoatu.CurrentCell.RowIndex)
			dgvDoatu.CurrentCell = (dgvDoatu[(dgvDoatu.CurrentCell.ColumnIndex), R0]);

	}

	private void dgvDoatu_RowValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
	{

		//行数の上限に達した場合は、さらに行を追加させない
		if (dgvDoatu.RowCount > GlobalObjects.MAX_ANZEN)
			dgvDoatu.AllowUserToAddRows = false;

	}

	private void btnImport_Click(System.Object sender, System.EventArgs e)
	{

		int G0;
		int DR_CNT; //データ件数
		double[] Ph = new double[GlobalObjects.MAX_ANZEN];
		double[] Pp = new double[GlobalObjects.MAX_ANZEN];

		//Inputから予めデータを格納しておいて、個別に読み込むときにゼロクリアー
		for (G0 = 0; G0 <= GlobalObjects.MAX_ANZEN - 1; G0++)
		{
			Ph[(int) G0] = 0;
			Pp[(int) G0] = 0;
		}

		openFileDialog1.DefaultExt = "dat";
		openFileDialog1.Filter = "DATファイル|*.dat|すべてのファイル|*.*";
		openFileDialog1.FilterIndex = 1;
		openFileDialog1.FileName = "EXP_ENK?.DAT";

		// OpenFileDialogコントロールのShowDialogメソッドでダイアログを表示する

		if (openFileDialog1.ShowDialog() == DialogResult.OK && System.IO.File.Exists(openFileDialog1.FileName))
		{
			try
			{


				string input_rec = "";
				using (System.IO.StreamReader sr = new System.IO.StreamReader(openFileDialog1.FileName, Encoding.GetEncoding("Shift_JIS")))
				{

					// Every text box is reset. txtX and txtTau are never read from the file, so
					// they stay at these defaults.
					txtX.Text = "0.0000";
					txtYT.Text = "0.0000";
					txtYN.Text = "0.0000";
					txtTau.Text = "0";
					txtA.Text = "0.00000";
					txtFLm1.Text = "0.0000";

					//クリアー
					dgvDoatu.Rows.Clear();

					// The file has four header lines, read in order into txtYT, txtYN, txtA and
					// txtFLm1, followed by one "elevation,pressure" pair per line.
					input_rec = sr.ReadLine();
					txtYT.Text = string.Format("{0:0.0000}", Convert.ToDouble(input_rec));

					input_rec = sr.ReadLine();
					txtYN.Text = string.Format("{0:0.0000}", Convert.ToDouble(input_rec));

					input_rec = sr.ReadLine();
					// The file value is divided by 1e4; for example, 25 in the file shows as
					// 0.00250.
					txtA.Text = string.Format("{0:0.00000}", Convert.ToDouble(input_rec) / 1.0E+04d);

					input_rec = sr.ReadLine();
					txtFLm1.Text = string.Format("{0:0.0000}", Convert.ToDouble(input_rec));

					DR_CNT = 0;
					while (sr.Peek() >= 0)
					{
						input_rec = sr.ReadLine();
						string[] Array1 = input_rec.Split(new char[] {',' });

						// The limit is checked before storing, and any remaining lines are dropped
						// after the warning.
						if (DR_CNT >= GlobalObjects.MAX_ANZEN)
						{
							MessageBox.Show(string.Format("土圧数が上限（{0}）に達しています。", GlobalObjects.MAX_ANZEN), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;

						}
						Ph[(int) DR_CNT] = Convert.ToDouble(Array1[0]);
						Pp[(int) DR_CNT] = Convert.ToDouble(Array1[1]);
						//同じ入力値の場合には読み込まない。
						if (DR_CNT >= 1 && Math.Abs(Ph[(int) DR_CNT] - Ph[(int) (DR_CNT - 1)]) < 1.0E-10d && Math.Abs(Pp[(int) DR_CNT] - Pp[(int) (DR_CNT - 1)]) < 1.0E-10d)
						{

						}
						else
						{
							DR_CNT = DR_CNT + 1;
						}

					}

					// One extra row is added for the blank new row at the end.
					dgvDoatu.RowCount = DR_CNT + 1;
					for (G0 = 0; G0 <= DR_CNT - 1; G0++)
					{
						dgvDoatu.Rows[(int) G0].Cells["DHk"].Value = string.Format("{0:0.0000}", Ph[(int) G0]);
						dgvDoatu.Rows[(int) G0].Cells["DPp"].Value = string.Format("{0:0.0000}", Pp[(int) G0]);
					}

					DRSW = 1;
				}

			}
			catch
			{
				// Any read or parse failure, such as a bad number or a line without a comma, ends
				// here. The grid and text boxes may already be cleared or partly filled, and the
				// title stays unchanged.
				MessageBox.Show("矢板ファイルを読み込めません。", "エラー", MessageBoxButtons.OK);
				Pp = null;
				Ph = null;
				return;
			}

			string st = openFileDialog1.FileName;
			// The title shows the file name after the last backslash.
			this.Text = "矢板設定－" + st.Substring(st.LastIndexOf('\\') + 1);

		}

		Pp = null;
		Ph = null;

	}



	public YaitaJkn() : base()
	{
		// Builds the controls and attaches every event handler; no handler runs before this call.
		InitializeComponent();
	}


	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	//Windows フォーム デザイナで必要です。
	private System.Windows.Forms.GroupBox groupBox4;
	public System.Windows.Forms.RadioButton rdoCalFlag3;
	public System.Windows.Forms.RadioButton rdoCalFlag2;
	public System.Windows.Forms.RadioButton rdoCalFlag1;
	public System.Windows.Forms.RadioButton rdoCalFlag0;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.Label label34;
	public System.Windows.Forms.TextBox txtX;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label label4;
	public System.Windows.Forms.TextBox txtYN;
	private System.Windows.Forms.Label label5;
	private System.Windows.Forms.Label label1;
	public System.Windows.Forms.TextBox txtYT;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.Label label6;
	public System.Windows.Forms.TextBox txtFLm1;
	private System.Windows.Forms.Label label7;
	private System.Windows.Forms.Label label8;
	public System.Windows.Forms.TextBox txtA;
	private System.Windows.Forms.Label label9;
	private System.Windows.Forms.Label label10;
	public System.Windows.Forms.TextBox txtTau;
	private System.Windows.Forms.Label label11;
	public myDataGridView dgvDoatu;
	private System.Windows.Forms.Label label36;
	private System.Windows.Forms.Button btnCancel;
	private System.Windows.Forms.Button btnOk;
	private System.Windows.Forms.Button btnImport;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem 行挿入ToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem 行削除ToolStripMenuItem;
	public System.Windows.Forms.Label lblPAnzenMsg;
	public System.Windows.Forms.Label lblTau;
	public System.Windows.Forms.Label lblDPp;
	private System.Windows.Forms.OpenFileDialog openFileDialog1;
	private System.Windows.Forms.DataGridViewTextBoxColumn DHk;
	private System.Windows.Forms.DataGridViewTextBoxColumn DPp;
	/// <summary>
	/// Attaches the Validating, CellEndEdit, RowPostPaint, RowValidated, Click, Load and
	/// FormClosing handlers. btnOk and btnCancel set the DialogResult that FormClosing checks.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
		System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
		this.groupBox4 = new System.Windows.Forms.GroupBox();
		this.rdoCalFlag3 = new System.Windows.Forms.RadioButton();
		this.rdoCalFlag2 = new System.Windows.Forms.RadioButton();
		this.rdoCalFlag1 = new System.Windows.Forms.RadioButton();
		this.rdoCalFlag0 = new System.Windows.Forms.RadioButton();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.label4 = new System.Windows.Forms.Label();
		this.txtYN = new System.Windows.Forms.TextBox();
		this.label5 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.txtYT = new System.Windows.Forms.TextBox();
		this.label3 = new System.Windows.Forms.Label();
		this.label34 = new System.Windows.Forms.Label();
		this.txtX = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.lblTau = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.txtFLm1 = new System.Windows.Forms.TextBox();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.txtA = new System.Windows.Forms.TextBox();
		this.label9 = new System.Windows.Forms.Label();
		this.label10 = new System.Windows.Forms.Label();
		this.txtTau = new System.Windows.Forms.TextBox();
		this.label11 = new System.Windows.Forms.Label();
		this.label36 = new System.Windows.Forms.Label();
		this.btnCancel = new System.Windows.Forms.Button();
		this.btnOk = new System.Windows.Forms.Button();
		this.btnImport = new System.Windows.Forms.Button();
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.行挿入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.行削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.lblPAnzenMsg = new System.Windows.Forms.Label();
		this.lblDPp = new System.Windows.Forms.Label();
		this.dgvDoatu = new WENKSI.myDataGridView();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.DHk = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.DPp = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.groupBox4.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.contextMenuStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize) this.dgvDoatu).BeginInit();
		this.SuspendLayout();
		//
		//groupBox4
		//
		this.groupBox4.Controls.Add(this.rdoCalFlag3);
		this.groupBox4.Controls.Add(this.rdoCalFlag2);
		this.groupBox4.Controls.Add(this.rdoCalFlag1);
		this.groupBox4.Controls.Add(this.rdoCalFlag0);
		this.groupBox4.Location = new System.Drawing.Point(12, 25);
		this.groupBox4.Name = "groupBox4";
		this.groupBox4.Size = new System.Drawing.Size(246, 112);
		this.groupBox4.TabIndex = 57;
		this.groupBox4.TabStop = false;
		this.groupBox4.Text = "矢板の取り扱い";
		//
		//rdoCalFlag3
		//
		this.rdoCalFlag3.AutoSize = true;
		this.rdoCalFlag3.Location = new System.Drawing.Point(8, 85);
		this.rdoCalFlag3.Name = "rdoCalFlag3";
		this.rdoCalFlag3.Size = new System.Drawing.Size(146, 16);
		this.rdoCalFlag3.TabIndex = 3;
		this.rdoCalFlag3.TabStop = true;
		this.rdoCalFlag3.Text = "矢板のせん断耐力を考慮";
		this.rdoCalFlag3.UseVisualStyleBackColor = true;
		//
		//rdoCalFlag2
		//
		this.rdoCalFlag2.AutoSize = true;
		this.rdoCalFlag2.Location = new System.Drawing.Point(8, 63);
		this.rdoCalFlag2.Name = "rdoCalFlag2";
		this.rdoCalFlag2.Size = new System.Drawing.Size(138, 16);
		this.rdoCalFlag2.TabIndex = 2;
		this.rdoCalFlag2.TabStop = true;
		this.rdoCalFlag2.Text = "矢板の受働土圧を考慮";
		this.rdoCalFlag2.UseVisualStyleBackColor = true;
		//
		//rdoCalFlag1
		//
		this.rdoCalFlag1.AutoSize = true;
		this.rdoCalFlag1.Location = new System.Drawing.Point(8, 41);
		this.rdoCalFlag1.Name = "rdoCalFlag1";
		this.rdoCalFlag1.Size = new System.Drawing.Size(108, 16);
		this.rdoCalFlag1.TabIndex = 1;
		this.rdoCalFlag1.TabStop = true;
		this.rdoCalFlag1.Text = "矢板を横切らない";
		this.rdoCalFlag1.UseVisualStyleBackColor = true;
		//
		//rdoCalFlag0
		//
		this.rdoCalFlag0.AutoSize = true;
		this.rdoCalFlag0.Location = new System.Drawing.Point(8, 19);
		this.rdoCalFlag0.Name = "rdoCalFlag0";
		this.rdoCalFlag0.Size = new System.Drawing.Size(99, 16);
		this.rdoCalFlag0.TabIndex = 0;
		this.rdoCalFlag0.TabStop = true;
		this.rdoCalFlag0.Text = "矢板を無視する";
		this.rdoCalFlag0.UseVisualStyleBackColor = true;
		//
		//groupBox1
		//
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.txtYN);
		this.groupBox1.Controls.Add(this.label5);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Controls.Add(this.txtYT);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.label34);
		this.groupBox1.Controls.Add(this.txtX);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Location = new System.Drawing.Point(12, 143);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(246, 100);
		this.groupBox1.TabIndex = 58;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "矢板の位置";
		//
		//label4
		//
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(200, 71);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(14, 12);
		this.label4.TabIndex = 102;
		this.label4.Text = "m";
		//
		//txtYN
		//
		this.txtYN.Location = new System.Drawing.Point(108, 68);
		this.txtYN.Name = "txtYN";
		this.txtYN.Size = new System.Drawing.Size(88, 19);
		this.txtYN.TabIndex = 101;
		this.txtYN.Text = "0.0000";
		this.txtYN.Validating += new System.ComponentModel.CancelEventHandler(this.txtX_Validating);
		//
		//label5
		//
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(6, 71);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(76, 12);
		this.label5.TabIndex = 103;
		this.label5.Text = "矢板根入れ高";
		//
		//label1
		//
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(200, 46);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(14, 12);
		this.label1.TabIndex = 99;
		this.label1.Text = "m";
		//
		//txtYT
		//
		this.txtYT.Location = new System.Drawing.Point(108, 43);
		this.txtYT.Name = "txtYT";
		this.txtYT.Size = new System.Drawing.Size(88, 19);
		this.txtYT.TabIndex = 98;
		this.txtYT.Text = "0.0000";
		this.txtYT.Validating += new System.ComponentModel.CancelEventHandler(this.txtX_Validating);
		//
		//label3
		//
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(6, 46);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(65, 12);
		this.label3.TabIndex = 100;
		this.label3.Text = "矢板天端高";
		//
		//label34
		//
		this.label34.AutoSize = true;
		this.label34.Location = new System.Drawing.Point(200, 21);
		this.label34.Name = "label34";
		this.label34.Size = new System.Drawing.Size(14, 12);
		this.label34.TabIndex = 96;
		this.label34.Text = "m";
		//
		//txtX
		//
		this.txtX.Location = new System.Drawing.Point(108, 18);
		this.txtX.Name = "txtX";
		this.txtX.Size = new System.Drawing.Size(88, 19);
		this.txtX.TabIndex = 95;
		this.txtX.Text = "0.0000";
		this.txtX.Validating += new System.ComponentModel.CancelEventHandler(this.txtX_Validating);
		//
		//label2
		//
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(6, 21);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(69, 12);
		this.label2.TabIndex = 97;
		this.label2.Text = "矢板位置　Ｘ";
		//
		//groupBox2
		//
		this.groupBox2.Controls.Add(this.lblTau);
		this.groupBox2.Controls.Add(this.label6);
		this.groupBox2.Controls.Add(this.txtFLm1);
		this.groupBox2.Controls.Add(this.label7);
		this.groupBox2.Controls.Add(this.label8);
		this.groupBox2.Controls.Add(this.txtA);
		this.groupBox2.Controls.Add(this.label9);
		this.groupBox2.Controls.Add(this.label10);
		this.groupBox2.Controls.Add(this.txtTau);
		this.groupBox2.Controls.Add(this.label11);
		this.groupBox2.Location = new System.Drawing.Point(12, 249);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(246, 109);
		this.groupBox2.TabIndex = 59;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "矢板の諸元";
		//
		//lblTau
		//
		this.lblTau.AutoSize = true;
		this.lblTau.ForeColor = System.Drawing.Color.Red;
		this.lblTau.Location = new System.Drawing.Point(130, 12);
		this.lblTau.Name = "lblTau";
		this.lblTau.Size = new System.Drawing.Size(37, 12);
		this.lblTau.TabIndex = 98;
		this.lblTau.Text = "1.0000\r\n";
		//
		//label6
		//
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(200, 80);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(14, 12);
		this.label6.TabIndex = 102;
		this.label6.Text = "m";
		//
		//txtFLm1
		//
		this.txtFLm1.Location = new System.Drawing.Point(108, 77);
		this.txtFLm1.Name = "txtFLm1";
		this.txtFLm1.Size = new System.Drawing.Size(88, 19);
		this.txtFLm1.TabIndex = 101;
		this.txtFLm1.Text = "0.0000";
		this.txtFLm1.Validating += new System.ComponentModel.CancelEventHandler(this.txtX_Validating);
		//
		//label7
		//
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(6, 80);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(97, 12);
		this.label7.TabIndex = 103;
		this.label7.Text = "ｌm1/3 or π/(3β)";
		//
		//label8
		//
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(200, 55);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(32, 12);
		this.label8.TabIndex = 99;
		this.label8.Text = "㎡/m";
		//
		//txtA
		//
		this.txtA.Location = new System.Drawing.Point(108, 52);
		this.txtA.Name = "txtA";
		this.txtA.Size = new System.Drawing.Size(88, 19);
		this.txtA.TabIndex = 98;
		this.txtA.Text = "0.00000";
		this.txtA.Validating += new System.ComponentModel.CancelEventHandler(this.txtA_Validating);
		//
		//label9
		//
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(6, 55);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(65, 12);
		this.label9.TabIndex = 100;
		this.label9.Text = "矢板断面積";
		//
		//label10
		//
		this.label10.AutoSize = true;
		this.label10.Location = new System.Drawing.Point(200, 30);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(37, 12);
		this.label10.TabIndex = 96;
		this.label10.Text = "kN/㎡";
		//
		//txtTau
		//
		this.txtTau.Location = new System.Drawing.Point(108, 27);
		this.txtTau.Name = "txtTau";
		this.txtTau.Size = new System.Drawing.Size(88, 19);
		this.txtTau.TabIndex = 95;
		this.txtTau.Text = "0";
		this.txtTau.Validating += new System.ComponentModel.CancelEventHandler(this.txtTau_Validating);
		//
		//label11
		//
		this.label11.AutoSize = true;
		this.label11.Location = new System.Drawing.Point(6, 30);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(97, 12);
		this.label11.TabIndex = 97;
		this.label11.Text = "許容せん断応力度";
		//
		//label36
		//
		this.label36.AutoSize = true;
		this.label36.Location = new System.Drawing.Point(262, 421);
		this.label36.Name = "label36";
		this.label36.Size = new System.Drawing.Size(239, 24);
		this.label36.TabIndex = 85;
		this.label36.Text = "※標高の降順に入力してください。\r\n※右クリックで、「行挿入」、「行削除」が行えます。";
		//
		//btnCancel
		//
		this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btnCancel.Location = new System.Drawing.Point(137, 396);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(90, 20);
		this.btnCancel.TabIndex = 88;
		this.btnCancel.Text = "キャンセル";
		this.btnCancel.UseVisualStyleBackColor = true;
		//
		//btnOk
		//
		this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.btnOk.Location = new System.Drawing.Point(29, 396);
		this.btnOk.Name = "btnOk";
		this.btnOk.Size = new System.Drawing.Size(90, 20);
		this.btnOk.TabIndex = 87;
		this.btnOk.Text = "OK";
		this.btnOk.UseVisualStyleBackColor = true;
		//
		//btnImport
		//
		this.btnImport.Location = new System.Drawing.Point(29, 368);
		this.btnImport.Name = "btnImport";
		this.btnImport.Size = new System.Drawing.Size(90, 20);
		this.btnImport.TabIndex = 86;
		this.btnImport.Text = "インポート...";
		this.btnImport.UseVisualStyleBackColor = true;
		this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
		//
		//contextMenuStrip1
		//
		this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.行挿入ToolStripMenuItem,
			this.行削除ToolStripMenuItem
		});
		this.contextMenuStrip1.Name = "contextMenuStrip1";
		this.contextMenuStrip1.Size = new System.Drawing.Size(107, 48);
		//
		//行挿入ToolStripMenuItem
		//
		this.行挿入ToolStripMenuItem.Name = "行挿入ToolStripMenuItem";
		this.行挿入ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
		this.行挿入ToolStripMenuItem.Text = "行挿入";
		this.行挿入ToolStripMenuItem.Click += new System.EventHandler(this.行挿入ToolStripMenuItem_Click);
		//
		//行削除ToolStripMenuItem
		//
		this.行削除ToolStripMenuItem.Name = "行削除ToolStripMenuItem";
		this.行削除ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
		this.行削除ToolStripMenuItem.Text = "行削除";
		this.行削除ToolStripMenuItem.Click += new System.EventHandler(this.行削除ToolStripMenuItem_Click);
		//
		//lblPAnzenMsg
		//
		this.lblPAnzenMsg.AutoSize = true;
		this.lblPAnzenMsg.ForeColor = System.Drawing.Color.Red;
		this.lblPAnzenMsg.Location = new System.Drawing.Point(10, 434);
		this.lblPAnzenMsg.Name = "lblPAnzenMsg";
		this.lblPAnzenMsg.Size = new System.Drawing.Size(240, 12);
		this.lblPAnzenMsg.TabIndex = 96;
		this.lblPAnzenMsg.Text = "※赤字で表示されている数値は、部分係数です。";
		//
		//lblDPp
		//
		this.lblDPp.AutoSize = true;
		this.lblDPp.ForeColor = System.Drawing.Color.Red;
		this.lblDPp.Location = new System.Drawing.Point(416, 9);
		this.lblDPp.Name = "lblDPp";
		this.lblDPp.Size = new System.Drawing.Size(37, 12);
		this.lblDPp.TabIndex = 97;
		this.lblDPp.Text = "1.0000\r\n";
		//
		//dgvDoatu
		//
		this.dgvDoatu.AllowUserToResizeColumns = false;
		this.dgvDoatu.AllowUserToResizeRows = false;
		this.dgvDoatu.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
		DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
		DataGridViewCellStyle1.BackColor = SystemColors.Control;
		DataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		DataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
		DataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
		DataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
		DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
		this.dgvDoatu.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
		this.dgvDoatu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgvDoatu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.DHk,
			this.DPp
		});
		this.dgvDoatu.ContextMenuStrip = this.contextMenuStrip1;
		DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		DataGridViewCellStyle2.BackColor = SystemColors.Window;
		DataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		DataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
		DataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
		DataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
		DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.dgvDoatu.DefaultCellStyle = DataGridViewCellStyle2;
		this.dgvDoatu.Location = new System.Drawing.Point(264, 25);
		this.dgvDoatu.MultiSelect = false;
		this.dgvDoatu.Name = "dgvDoatu";
		DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		DataGridViewCellStyle3.BackColor = SystemColors.Control;
		DataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		DataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
		DataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
		DataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
		DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
		this.dgvDoatu.RowHeadersDefaultCellStyle = DataGridViewCellStyle3;
		this.dgvDoatu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
		this.dgvDoatu.RowTemplate.Height = 21;
		this.dgvDoatu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		this.dgvDoatu.Size = new System.Drawing.Size(250, 391);
		this.dgvDoatu.TabIndex = 60;
		this.dgvDoatu.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDoatu_CellEndEdit);
		this.dgvDoatu.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDoatu_RowPostPaint);
		this.dgvDoatu.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDoatu_RowValidated);
		//
		//openFileDialog1
		//
		this.openFileDialog1.FileName = "openFileDialog1";
		//
		//DHk
		//
		this.DHk.Frozen = true;
		this.DHk.HeaderText = "標高（m）";
		this.DHk.Name = "DHk";
		this.DHk.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.DHk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.DHk.Width = 88;
		//
		//DPp
		//
		this.DPp.Frozen = true;
		this.DPp.HeaderText = "受働土圧強度（kN/㎡）";
		this.DPp.Name = "DPp";
		this.DPp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
		this.DPp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
		this.DPp.Width = 88;
		//
		//YaitaJkn
		//
		this.AcceptButton = this.btnOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.btnCancel;
		this.ClientSize = new System.Drawing.Size(532, 459);
		this.Controls.Add(this.lblDPp);
		this.Controls.Add(this.lblPAnzenMsg);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOk);
		this.Controls.Add(this.btnImport);
		this.Controls.Add(this.label36);
		this.Controls.Add(this.dgvDoatu);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.groupBox4);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "YaitaJkn";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "矢板設定";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.YaitaJkn_FormClosing);
		this.Load += new System.EventHandler(this.YaitaJkn_Load);
		this.groupBox4.ResumeLayout(false);
		this.groupBox4.PerformLayout();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		this.contextMenuStrip1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize) this.dgvDoatu).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

}
}
