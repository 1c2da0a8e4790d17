using System;
using System.Windows.Forms;

namespace WENKSI
{
	/// <summary>
	/// 計算結果表示（円弧中心ごとの最小安全率）
	/// </summary>
	public partial class AnswerTBL : Form
	{
		public AnswerTBL()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 円弧中心ごとの最小安全率を表に設定する。
		/// </summary>
		/// <param name="dgv">設定先の表</param>
		/// <param name="ycnt">行数（円弧中心Ｙの数）</param>
		/// <param name="xcnt">列数（円弧中心Ｘの数）</param>
		/// <param name="EditY">行見出しの円弧中心Ｙ座標</param>
		/// <param name="EditX">列見出しの円弧中心Ｘ座標</param>
		/// <param name="EditZ">最小安全率 [行, 列]。999999 を超える値は結果なし</param>
		public void SetDGV(DataGridView dgv, int ycnt, int xcnt, double[] EditY, double[] EditX, double[,] EditZ)
		{
			int i, j;

			dgv.Rows.Clear();
			dgv.Columns.Clear();
			dgv.TopLeftHeaderCell.Value = "Y＼X";
			for (j = 0; j < xcnt; j++)
			{
				DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
				col.HeaderText = string.Format("{0:F3}", EditX[j]);
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				col.Width = 70;
				dgv.Columns.Add(col);
			}
			dgv.RowCount = ycnt;
			for (i = 0; i < ycnt; i++)
			{
				dgv.Rows[i].HeaderCell.Value = string.Format("{0:F3}", EditY[i]);
				for (j = 0; j < xcnt; j++)
				{
					// Cells without a circle keep the 999999.9 marker and are left blank.
					if (EditZ[i, j] > 999999.0)
						dgv.Rows[i].Cells[j].Value = "";
					else
						dgv.Rows[i].Cells[j].Value = string.Format("{0:F3}", EditZ[i, j]);
				}
			}
		}
	}
}
