using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
	/// <summary>
	/// すべり円の設定（円弧すべり法）
	/// </summary>
	public partial class CircJkn : Form
	{
		public CircJkn()
		{
			InitializeComponent();
		}

		private void CircJkn_Load(object sender, EventArgs e)
		{
			// 指定点を通る円
			this.chkCalS4F_CheckedChanged(sender, e);
		}

		/// <summary>
		/// 指定点を通る円
		/// </summary>
		private void chkCalS4F_CheckedChanged(object sender, EventArgs e)
		{
			// With a pass-through point the radius is the distance to that point, so the radius
			// range is not used.
			this.txtCalTFX.Enabled = this.chkCalS4F.Checked;
			this.txtCalTFY.Enabled = this.chkCalS4F.Checked;
			this.txtCalRF0.Enabled = !this.chkCalS4F.Checked;
			this.txtCalRF1.Enabled = !this.chkCalS4F.Checked;
			this.txtCalRF2.Enabled = !this.chkCalS4F.Checked;
		}

		// 円弧中心領域・半径・通過点
		private void txtCalArea_Validating(object sender, CancelEventArgs e)
		{
			double value = GlobalObjects.conv_stod(((TextBox)sender).Text);

			((TextBox)sender).Text = string.Format("{0:0.0000}", value);

			// The point counts follow the same rule as the caller uses when it opens the dialog.
			this.txtCalAreaXN.Text = AreaCount(this.txtCalAreaXF0.Text, this.txtCalAreaXF1.Text, this.txtCalAreaXF2.Text);
			this.txtCalAreaYN.Text = AreaCount(this.txtCalAreaYF0.Text, this.txtCalAreaYF1.Text, this.txtCalAreaYF2.Text);
		}

		/// <summary>
		/// 円弧中心の点数：(終点－始点)／間隔 の整数部＋1。範囲が無いか間隔が正でなければ 1。
		/// </summary>
		private static string AreaCount(string st, string ed, string pitch)
		{
			double s = GlobalObjects.conv_stod(st);
			double t = GlobalObjects.conv_stod(ed);
			double p = GlobalObjects.conv_stod(pitch);

			if (Math.Abs(t - s) > 0.00001 && p > 0.00001)
			{
				return string.Format("{0:0}", ((int)((t - s) / p + 0.00000001) + 1));
			}
			return "1";
		}
	}
}
