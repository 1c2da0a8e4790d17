using System;
using System.Windows.Forms;

namespace WENKSI
{
	/// <summary>
	/// 安定検討計算中の進度表示（モードレス）
	/// </summary>
	public partial class CalDlg : Form
	{
		/// <summary>
		/// 中断要求。計算ループが Application.DoEvents の後に調べ、1 なら計算を打ち切る。
		/// </summary>
		public int CalCancel;

		public CalDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 中断
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// The dialog stays open; the calculation closes it when it stops.
			this.CalCancel = 1;
		}
	}
}
