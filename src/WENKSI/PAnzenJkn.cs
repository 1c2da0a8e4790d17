using System;
using System.Windows.Forms;

namespace WENKSI
{
	/// <summary>
	/// 部分係数設定
	/// </summary>
	public partial class PAnzenJkn : Form
	{
		/// <summary>
		/// Row captions. The caller fills the "Anzen" column in this row order: PAnzenVal[0]–[7],
		/// [16], [8], [17], [9]–[15], [18].
		/// </summary>
		private static readonly string[] KoumokuText =
		{
			"水平外力１",
			"水平外力２",
			"水平外力３",
			"上載荷重１",
			"上載荷重２",
			"上載荷重３",
			"残留水位",
			"せん断抵抗角 tanφ",
			"せん断抵抗角 tanφ（砂杭）",
			"粘着力 c",
			"粘着力 c（海底面以浅・マウンド）",
			"構造解析係数 γ",
			"矢板 許容せん断応力度",
			"矢板 受働土圧",
			"単位体積重量（構造物）",
			"単位体積重量（海底面以浅）",
			"単位体積重量（粘性土）",
			"単位体積重量（砂質土・砂杭）",
			"単位体積重量（マウンド）",
		};

		public PAnzenJkn()
		{
			InitializeComponent();
		}

		private void PAnzenJkn_Load(object sender, EventArgs e)
		{
			// The caller sets RowCount after construction, so the captions are written here.
			for (int i = 0; i < this.dgvPAnzenVal.RowCount && i < KoumokuText.Length; i++)
			{
				this.dgvPAnzenVal.Rows[i].Cells["Koumoku"].Value = KoumokuText[i];
			}
		}

		private void dgvPAnzenVal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Cells are kept as text with four decimals; the caller converts them back with
			// Convert.ToDouble.
			double val = GlobalObjects.conv_stod(this.dgvPAnzenVal.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
			this.dgvPAnzenVal.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Format("{0:0.0000}", val);
		}
	}
}
