/*
 * Edits the straight-line slip settings: start and end point pairs with their pitches, fixed-point
 * flags, secondary subdivision, formula type and underwater weight method. On load, both
 * fixed-point handlers run so the enabled states match the check boxes. Checking a group's
 * fixed-point box disables that group's second point and pitch. Secondary subdivision is disabled
 * only when both groups are fixed. Every coordinate and pitch box is rewritten to four decimals
 * when it loses focus. Closing with OK parses all the values and keeps the dialog open if a free
 * group's pitch is not positive while its two points are apart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Reflection;


namespace WENKSI
{
	/// <summary>
	/// すべり線の設定（直線すべり法）
	/// </summary>
	public partial class LineJkn2 : Form
	{
		public LineJkn2()
		{
			InitializeComponent();
		}

		private void LineJkn2_Load(object sender, EventArgs e)
		{
			// 計算式種類
			if (!this.grpCalCTypeL.Enabled)
			{
				// While the formula group is disabled, the radio handler loads no image, so any
				// image is cleared here.
				this.picCalCTypeL.Image = null;
			}

            // 1点固定
            this.chkCalFL0_CheckedChanged(sender, e);
            // Both handlers are called directly so the enabled states follow the check boxes as
            // they stand at load, whether or not CheckedChanged has already fired.
            this.chkCalFL1_CheckedChanged(sender, e);
		}

        private void LineJkn2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Checks run only for OK; Cancel closes without parsing anything.
            if (this.DialogResult == DialogResult.OK)
            {
                // すべり開始点
                double calAreaL0X = Convert.ToDouble(this.txtCalAreaL0X.Text);
                double calAreaL0Y = Convert.ToDouble(this.txtCalAreaL0Y.Text);
                double calAreaL1X = Convert.ToDouble(this.txtCalAreaL1X.Text);
                double calAreaL1Y = Convert.ToDouble(this.txtCalAreaL1Y.Text);
                double calRL20 = Convert.ToDouble(this.txtCalRL20.Text);

                // すべり終了点
                double calAreaL2X = Convert.ToDouble(this.txtCalAreaL2X.Text);
                double calAreaL2Y = Convert.ToDouble(this.txtCalAreaL2Y.Text);
                double calAreaL3X = Convert.ToDouble(this.txtCalAreaL3X.Text);
                double calAreaL3Y = Convert.ToDouble(this.txtCalAreaL3Y.Text);
                double calRL21 = Convert.ToDouble(this.txtCalRL21.Text);

                // ピッチΔL
                if (!this.chkCalFL0.Checked)
                {
                    // Negative pitch beyond the 1e-08 tolerance is rejected whatever the points
                    // are, e.g. -0.5.
                    if (calRL20 < -1e-08)
                    {
                        MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtCalRL20.Focus();
                        // Cancelling keeps the dialog open with focus on the bad box, and return
                        // stops further checks so only one message appears.
                        e.Cancel = true;
                        return;
                    }

                    // Zero pitch is accepted only when start points 1 and 2 coincide: points (0,0)
                    // and (3,4) are 5 apart, so a pitch of 0 is rejected, while two points at
                    // (0,0) accept it.
                    if (calRL20 < 1e-08 && Math.Sqrt(Math.Pow(calAreaL0X - calAreaL1X, 2) + Math.Pow(calAreaL0Y - calAreaL1Y, 2)) > 1e-08)
                    {
                        MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtCalRL20.Focus();
                        e.Cancel = true;
                        return;
                    }
                }

                // Same two checks for the end group, using points 2 and 3 and pitch RL21, skipped
                // when that group is fixed.
                if (!this.chkCalFL1.Checked)
                {
                    if (calRL21 < -1e-08)
                    {
                        MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtCalRL21.Focus();
                        e.Cancel = true;
                        return;
                    }

                    if (calRL21 < 1e-08 && Math.Sqrt(Math.Pow(calAreaL2X - calAreaL3X, 2) + Math.Pow(calAreaL2Y - calAreaL3Y, 2)) > 1e-08)
                    {
                        MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtCalRL21.Focus();
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 1点固定
        /// </summary>
        private void chkCalFL0_CheckedChanged(object sender, EventArgs e)
        {
            // 1点固定
            if (this.chkCalFL0.Checked)
            {
                // When fixed, point 2 and the pitch of the start group cannot be edited, and
                // FormClosing skips this group's pitch check.
                this.txtCalAreaL1X.Enabled = false;
                this.txtCalAreaL1Y.Enabled = false;
                this.txtCalRL20.Enabled = false;
            }
            else
            {
                this.txtCalAreaL1X.Enabled = true;
                this.txtCalAreaL1Y.Enabled = true;
                this.txtCalRL20.Enabled = true;
            }

            // すべり開始・終了点の2次分割
            if (this.chkCalFL0.Checked && this.chkCalFL1.Checked)
            {
                // Depends on both boxes, so each handler repeats this test.
                this.chkCalS2L.Enabled = false;
            }
            else
            {
                this.chkCalS2L.Enabled = true;
            }
        }

        /// <summary>
        /// 1点固定
        /// </summary>
        private void chkCalFL1_CheckedChanged(object sender, EventArgs e)
        {
            // 1点固定
            if (this.chkCalFL1.Checked)
            {
                // Mirror of chkCalFL0_CheckedChanged for the end group.
                this.txtCalAreaL3X.Enabled = false;
                this.txtCalAreaL3Y.Enabled = false;
                this.txtCalRL21.Enabled = false;
            }
            else
            {
                this.txtCalAreaL3X.Enabled = true;
                this.txtCalAreaL3Y.Enabled = true;
                this.txtCalRL21.Enabled = true;
            }

            // すべり開始・終了点の2次分割
            if (this.chkCalFL0.Checked && this.chkCalFL1.Checked)
            {
                this.chkCalS2L.Enabled = false;
            }
            else
            {
                this.chkCalS2L.Enabled = true;
            }
        }

        // すべり線
        private void txtCalArea_Validating(object sender, CancelEventArgs e)
        {
            // The value from conv_stod is written back in four-decimal form, e.g. 1.5 becomes
            // 1.5000; e.Cancel is never set, so focus always moves on.
            double value = GlobalObjects.conv_stod(((TextBox)sender).Text);

            ((TextBox)sender).Text = string.Format("{0:0.0000}", value);
        }

        /// <summary>
        /// 計算式種類
        /// </summary>
        private void rdoCalCTypeL_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the one unchecking and the one
            // checking, and each call picks the image from the current state.
            if (this.grpCalCTypeL.Enabled)
            {
                string resName;

                Assembly myAssembly = Assembly.GetExecutingAssembly();

                if (this.rdoCalCTypeL1.Checked)
                {
					resName = "WENKSI.Resources.LIppan.bmp";
                }
                else
                {
					resName = "WENKSI.Resources.LKobetu.bmp";
				}

				// GetManifestResourceStream returns null when no embedded resource has that exact
				// name.
				this.picCalCTypeL.Image = new Bitmap(myAssembly.GetManifestResourceStream(resName));
			}
		}
	}
}
