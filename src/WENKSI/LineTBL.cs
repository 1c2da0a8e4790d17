/*
 * Edits a table of line segments in which each grid row holds a kind (1 to 7), a start point
 * number and an end point number. Row enter and leave events flag the row in the owner's Sels_Lno
 * and repaint the owner's picture box, and each finished edit is rounded to whole-number text.
 * When the dialog closes with OK, the closing handler collects the complete rows, validates them
 * and sorts them to find duplicates, then writes them into LFG, LST and LED by grid row index.
 * Owner must be a MainFrm, and those three arrays must be assigned and large enough before OK is
 * pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
	/// <summary>
	/// Description of LineTable.
	/// </summary>
	public partial class LineTBL : Form
	{
		public LineTBL()
		{
			//
			// フォームデザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		void LineTBL_Load(object sender, EventArgs e)
		{
			dgvLine.TopLeftHeaderCell.Value = "No";
			dgvLine.AllowUserToAddRows = true;
			// Because new rows are allowed, the grid holds at least the placeholder row, so cell
			// [0,0] exists even when the table is empty.
			dgvLine.CurrentCell = dgvLine[0,0];
			dgvLine.Select();
		}
		void LineTBL_FormClosing(object sender, FormClosingEventArgs e)
		{
			int	LCnt, i, j, k;
			// RowCount includes the placeholder new row, so these arrays always have room for
			// every row that can be collected.
			int[] Nno = new int[dgvLine.RowCount];
			short[] lnF = new short[dgvLine.RowCount];
			int[] lnS = new int[dgvLine.RowCount];
			int[] lnE = new int[dgvLine.RowCount];

			// Only a close by the user or through the OK/Cancel DialogResult (reason None) is
			// checked; other close reasons leave the arrays untouched.
			if (!((e.CloseReason == CloseReason.None) || (e.CloseReason == CloseReason.UserClosing))) {
				return;
			}
			if (this.DialogResult == DialogResult.OK) {
				LCnt = 0;
				for (i=0; i<dgvLine.RowCount; i++) {
					Nno[i] = -1;
					lnF[i] = -1;
					lnS[i] = 0;
					lnE[i] = 0;
				}
				// A row is collected only when all three cells are set, so rows blanked by 線分削除
				// are skipped. Nno keeps the grid row: with rows 0 and 2 filled and row 1 blank,
				// LCnt is 2 and Nno is {0, 2}.
				for (i=0; i<dgvLine.RowCount; i++) {
					if (!dgvLine.Rows[i].IsNewRow) {
						if (dgvLine.Rows[i].Cells["Flag"].Value != null) {
							if (dgvLine.Rows[i].Cells["PnoSt"].Value != null) {
								if (dgvLine.Rows[i].Cells["PnoEd"].Value != null) {
									Nno[LCnt] = i;
									lnF[LCnt] = Convert.ToInt16(dgvLine.Rows[i].Cells["Flag"].Value);
									lnS[LCnt] = Convert.ToInt32(dgvLine.Rows[i].Cells["PnoSt"].Value);
									lnE[LCnt] = Convert.ToInt32(dgvLine.Rows[i].Cells["PnoEd"].Value);
									LCnt++;
								}
							}
						}
					}
				}
				// 線分テーブルに対して小規模チェック　種別、開始終了点番号、線分の重複
				for (i=0; i<LCnt; i++) {
					j = -1;
					// A negative pen number marks an unregistered point, and j is the column to
					// focus (1 for start, 2 for end).
					if (((MainFrm)Owner).Sokuten.GetZokusei(lnS[i]).GetPenNo() < 0) {
						j = 1;
					} else if (((MainFrm)Owner).Sokuten.GetZokusei(lnE[i]).GetPenNo() < 0) {
						j = 2;
					}
					if (j >= 0) {
						// 未登録の点番号は設定ミス
						MessageBox.Show("未登録の点番号は設定できません。",
						                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						dgvLine.CurrentCell = dgvLine[j, Nno[i]];
						dgvLine.Select();
						e.Cancel = true;
						return;
					}
				}
				for (i=0; i<LCnt; i++) {
					if (lnF[i] < 1 || lnF[i] > 7) {
						// 入力種別が不正
						MessageBox.Show("種類が範囲(1～7)を超えています。",
						                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						dgvLine.CurrentCell = dgvLine[0, Nno[i]];
						dgvLine.Select();
						e.Cancel = true;
						return;
					}
					// Kinds 5 and 6 need start equal to end; kinds 3 and 4 accept either; kinds 1,
					// 2 and 7 need them to differ.
					if (lnF[i] == 5 || lnF[i] == 6) {
						if (lnS[i] != lnE[i]) {
							// 円弧制限値の始点、終点は同値
							MessageBox.Show("円弧制限点は、始点＝終点としてください。",
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dgvLine.CurrentCell = dgvLine[1, Nno[i]];
							dgvLine.Select();
							e.Cancel = true;
							return;
						}
					} else if (lnF[i] != 3 && lnF[i] != 4 && lnS[i] == lnE[i]) {
						// 円弧制限値以外の始点、終点は同値禁止
						MessageBox.Show("円弧制限線・点以外は、始点≠終点としてください。",
						                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						dgvLine.CurrentCell = dgvLine[1, Nno[i]];
						dgvLine.Select();
						e.Cancel = true;
						return;
					}
				}
				// Start and end are swapped into ascending order, so 7-3 and 3-7 count as the same
				// segment; LST and LED also receive this order.
				for (i=0; i<LCnt; i++) {
					if (lnS[i] > lnE[i]) {
						j = lnS[i];
						lnS[i] = lnE[i];
						lnE[i] = j;
					}
				}
				if (LCnt >= 2) {
					// 線分の重複チェック
					int[] ww = new int[LCnt];
					for (i=0; i<LCnt; i++) ww[i] = i;
					// シェルソート（軸ずらし比較法）
					int gap = LCnt;
					int resolt;
					do {
						gap = (int)(gap / 1.3);
						if (gap < 1) {
							gap = 1;
						} else if (gap == 9 || gap == 10) {
							gap = 11;
						}
						resolt = 0;
						for (i=0; i<(LCnt - gap); i++) {
							k = i + gap;
							if (lnF[ww[i]] >= lnF[ww[k]]) {
								if (lnF[ww[i]] == lnF[ww[k]]) {
									if ((lnS[ww[i]] >= lnS[ww[k]])) {
										if ((lnS[ww[i]] == lnS[ww[k]])) {
											if (lnE[ww[i]] <= lnE[ww[k]]) {
												continue;
											}
										}
									} else {
										continue;
									}
								}
								j = ww[i];
								ww[i] = ww[k];
								ww[k] = j;
								resolt++;
							}
						}
					} while ((resolt != 0) || (gap != 1));
					// k always trails i by one, so each pair of neighbours in sorted order is
					// compared, and the cursor goes to the later of the two grid rows.
					k = 0;
					for (i=1; i<LCnt; i++) {
						if ((lnF[ww[k]] == lnF[ww[i]]) && (lnS[ww[k]] == lnS[ww[i]]) && (lnE[ww[k]] == lnE[ww[i]])) {
							// 線分重複は設定ミス
							MessageBox.Show(string.Format("線分が重複しています。No {0} － No {1}",
							                              Math.Min(Nno[ww[k]], Nno[ww[i]]), Math.Max(Nno[ww[k]], Nno[ww[i]])),
							                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dgvLine.CurrentCell = dgvLine[0, Math.Max(Nno[ww[k]], Nno[ww[i]])];
							dgvLine.Select();
							e.Cancel = true;
							return;
						}
						k++;
					}
				}
				// Only the collected rows are written, each at its own grid row index; entries for
				// other rows are not touched here.
				for (i=0; i<LCnt; i++) {
					LFG[Nno[i]] = lnF[i];
					LST[Nno[i]] = lnS[i];
					LED[Nno[i]] = lnE[i];
				}
			}
		}
		void dgvLine_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// 行番号を表示する
			Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
			                            dgvLine.RowHeadersWidth, e.RowBounds.Height);
			r.Inflate(-2,-2);
			// The row index shown is zero-based, matching Nno and the LFG/LST/LED indices.
			DataGridViewCellStyle style = (e.InheritedRowStyle.Font != null) ? e.InheritedRowStyle : ((DataGridView)sender).DefaultCellStyle;	// Mono: InheritedRowStyle は空
			TextRenderer.DrawText(e.Graphics, (e.RowIndex).ToString(), style.Font, r,
			                      style.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}
		void dgvLine_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dgvLine.CurrentRow.IsNewRow) return;

			if (dgvLine.CurrentCell.Value != null) {
				// Any input becomes whole-number text, for example 12.6 becomes "13". This makes
				// the "5"/"6" string test below reliable.
				double tmp = GlobalObjects.conv_stod(dgvLine.CurrentCell.Value);
				dgvLine.CurrentCell.Value = string.Format("{0:0}",tmp);
			}
			// 始点　終点　同値
			if (dgvLine.CurrentRow.Cells["Flag"].Value != null) {
				if (dgvLine.CurrentRow.Cells["Flag"].Value.ToString() == "5" || dgvLine.CurrentRow.Cells["Flag"].Value.ToString() == "6") {
					// Only an edit of the start copies its value to the end.
					if (dgvLine.Columns[e.ColumnIndex].Name == "PnoSt" && dgvLine.CurrentRow.Cells["PnoSt"].Value != null) {
						dgvLine.CurrentRow.Cells["PnoEd"].Value = dgvLine.CurrentRow.Cells["PnoSt"].Value;
					}
				}
			}
			((MainFrm)Owner).pictureBox1.Refresh();
		}
		void 線分削除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The row is kept so that later row numbers and array indices do not shift.
			if (dgvLine.CurrentRow.IsNewRow) return;
			// 行の詰め替えは行わずセルをNullにする
			dgvLine.CurrentRow.Cells["Flag"].Value = null;
			dgvLine.CurrentRow.Cells["PnoSt"].Value = null;
			dgvLine.CurrentRow.Cells["PnoEd"].Value = null;
			((MainFrm)Owner).pictureBox1.Refresh();
		}
		void dgvLine_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			// 行数オーバ
			if (dgvLine.RowCount > GlobalObjects.MAX_LINE) {
				// The count includes the placeholder row, and adding rows is not turned back on
				// anywhere here.
				dgvLine.AllowUserToAddRows = false;
			}
		}
		void dgvLine_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// 現在の行にカーソル
			if (Owner == null) return;	// Mono: 親フォームの破棄中、Owner が外れてから呼ばれる
			((MainFrm)Owner).Sels_Lno[e.RowIndex] = 1;
			((MainFrm)Owner).pictureBox1.Refresh();
		}
		void dgvLine_RowLeave(object sender, DataGridViewCellEventArgs e)
		{
			// 現在の行のカーソルを解除
			if (Owner == null) return;	// Mono: 親フォームの破棄中、Owner が外れてから呼ばれる
			((MainFrm)Owner).Sels_Lno[e.RowIndex] = 0;
			((MainFrm)Owner).pictureBox1.Refresh();
		}
	}
}
