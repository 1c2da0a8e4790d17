/*
 * Modal dialog holding the settings for the straight-line slip method: start point X/Y, slip angle
 * range and pitch, horizontal force position, second-pass refinement, slip direction, formula type
 * and underwater-weight method. Every numeric text box shares one Validating handler that rewrites
 * its text with four decimals. When the dialog closes with OK, the FormClosing handler checks the
 * angle range and pitch and can cancel the close. The formula picture is loaded from embedded
 * bitmaps only while the formula group is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace WENKSI
{
    /// <summary>
    /// すべり線の設定－直線すべり法（始点＋すべり角）
    /// </summary>
	public class LineJkn1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Public controls can be set and read by code outside the form. Private ones only lay out
		/// labels, groups and buttons.
		/// </summary>
		public System.Windows.Forms.TextBox txtCalAreaLY;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtCalAreaLX;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.TextBox txtCalRL12;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox txtCalRL11;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox txtCalRL10;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtCalHXL;
		public System.Windows.Forms.CheckBox chkCalS2L;
		public System.Windows.Forms.GroupBox grpCalCTypeL;
		private System.Windows.Forms.PictureBox picCalCTypeL;
		public System.Windows.Forms.RadioButton rdoCalCTypeL2;
		public System.Windows.Forms.RadioButton rdoCalCTypeL1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.GroupBox grpCalGTypeL;
		public System.Windows.Forms.RadioButton rdoCalGTypeL2;
		public System.Windows.Forms.RadioButton rdoCalGTypeL1;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.RadioButton rdoCalS1L0;
		public System.Windows.Forms.RadioButton rdoCalS1L2;
		public System.Windows.Forms.RadioButton rdoCalS1L1;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;

		public LineJkn1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout only. OK and Cancel set DialogResult, which LineJkn1_FormClosing checks before it
		/// validates anything.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtCalAreaLY = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCalAreaLX = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label35 = new System.Windows.Forms.Label();
			this.txtCalRL12 = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCalRL11 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtCalRL10 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCalHXL = new System.Windows.Forms.TextBox();
			this.chkCalS2L = new System.Windows.Forms.CheckBox();
			this.grpCalCTypeL = new System.Windows.Forms.GroupBox();
			this.label36 = new System.Windows.Forms.Label();
			this.picCalCTypeL = new System.Windows.Forms.PictureBox();
			this.rdoCalCTypeL2 = new System.Windows.Forms.RadioButton();
			this.rdoCalCTypeL1 = new System.Windows.Forms.RadioButton();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpCalGTypeL = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.rdoCalGTypeL2 = new System.Windows.Forms.RadioButton();
			this.rdoCalGTypeL1 = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rdoCalS1L0 = new System.Windows.Forms.RadioButton();
			this.rdoCalS1L2 = new System.Windows.Forms.RadioButton();
			this.rdoCalS1L1 = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpCalCTypeL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCalCTypeL)).BeginInit();
			this.grpCalGTypeL.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtCalAreaLY
			// 
			this.txtCalAreaLY.Location = new System.Drawing.Point(148, 44);
			this.txtCalAreaLY.Name = "txtCalAreaLY";
			this.txtCalAreaLY.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaLY.TabIndex = 45;
			this.txtCalAreaLY.Text = "0.0000";
			this.txtCalAreaLY.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 47);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 12);
			this.label5.TabIndex = 44;
			this.label5.Text = "Y（m）";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 12);
			this.label2.TabIndex = 42;
			this.label2.Text = "X（m）";
			// 
			// txtCalAreaLX
			// 
			this.txtCalAreaLX.Location = new System.Drawing.Point(148, 19);
			this.txtCalAreaLX.Name = "txtCalAreaLX";
			this.txtCalAreaLX.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaLX.TabIndex = 43;
			this.txtCalAreaLX.Text = "0.0000";
			this.txtCalAreaLX.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtCalAreaLY);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtCalAreaLX);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(555, 76);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "すべり開始点";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label35);
			this.groupBox2.Controls.Add(this.txtCalRL12);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtCalRL11);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txtCalRL10);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(12, 94);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(555, 102);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "すべり角度";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(255, 21);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(272, 40);
			this.label35.TabIndex = 94;
			this.label35.Text = "※円弧制限線・点で、左右のすべり方向を決定します。\r\n\u3000 必ず、設定してください。\r\n";
			// 
			// txtCalRL12
			// 
			this.txtCalRL12.Location = new System.Drawing.Point(148, 69);
			this.txtCalRL12.Name = "txtCalRL12";
			this.txtCalRL12.Size = new System.Drawing.Size(88, 19);
			this.txtCalRL12.TabIndex = 47;
			this.txtCalRL12.Text = "1.0000";
			this.txtCalRL12.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 72);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(78, 12);
			this.label6.TabIndex = 46;
			this.label6.Text = "ピッチΔα（度）";
			// 
			// txtCalRL11
			// 
			this.txtCalRL11.Location = new System.Drawing.Point(148, 44);
			this.txtCalRL11.Name = "txtCalRL11";
			this.txtCalRL11.Size = new System.Drawing.Size(88, 19);
			this.txtCalRL11.TabIndex = 45;
			this.txtCalRL11.Text = "89.0000";
			this.txtCalRL11.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(7, 47);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(62, 12);
			this.label11.TabIndex = 44;
			this.label11.Text = "αmax（度）";
			// 
			// txtCalRL10
			// 
			this.txtCalRL10.Location = new System.Drawing.Point(148, 19);
			this.txtCalRL10.Name = "txtCalRL10";
			this.txtCalRL10.Size = new System.Drawing.Size(88, 19);
			this.txtCalRL10.TabIndex = 43;
			this.txtCalRL10.Text = "1.0000";
			this.txtCalRL10.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(7, 22);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 12);
			this.label7.TabIndex = 42;
			this.label7.Text = "αmin（度）";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 210);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(137, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "水平外力作用位置\u3000X（m）";
			// 
			// txtCalHXL
			// 
			this.txtCalHXL.Location = new System.Drawing.Point(160, 207);
			this.txtCalHXL.Name = "txtCalHXL";
			this.txtCalHXL.Size = new System.Drawing.Size(88, 19);
			this.txtCalHXL.TabIndex = 4;
			this.txtCalHXL.Text = "0.0000";
			this.txtCalHXL.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// chkCalS2L
			// 
			this.chkCalS2L.AutoSize = true;
			this.chkCalS2L.Location = new System.Drawing.Point(21, 240);
			this.chkCalS2L.Name = "chkCalS2L";
			this.chkCalS2L.Size = new System.Drawing.Size(376, 16);
			this.chkCalS2L.TabIndex = 56;
			this.chkCalS2L.Text = "すべり角の2次分割（最小安全率のすべり角の前後をピッチ1/10で再検討）";
			this.chkCalS2L.UseVisualStyleBackColor = true;
			// 
			// grpCalCTypeL
			// 
			this.grpCalCTypeL.Controls.Add(this.label36);
			this.grpCalCTypeL.Controls.Add(this.picCalCTypeL);
			this.grpCalCTypeL.Controls.Add(this.rdoCalCTypeL2);
			this.grpCalCTypeL.Controls.Add(this.rdoCalCTypeL1);
			this.grpCalCTypeL.Location = new System.Drawing.Point(12, 363);
			this.grpCalCTypeL.Name = "grpCalCTypeL";
			this.grpCalCTypeL.Size = new System.Drawing.Size(555, 92);
			this.grpCalCTypeL.TabIndex = 59;
			this.grpCalCTypeL.TabStop = false;
			this.grpCalCTypeL.Text = "計算式";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(170, 21);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(183, 12);
			this.label36.TabIndex = 84;
			this.label36.Text = "※現在、基準に個別式はありません。\r\n";
			// 
			// picCalCTypeL
			// 
			this.picCalCTypeL.Location = new System.Drawing.Point(9, 41);
			this.picCalCTypeL.Name = "picCalCTypeL";
			this.picCalCTypeL.Size = new System.Drawing.Size(535, 40);
			this.picCalCTypeL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picCalCTypeL.TabIndex = 62;
			this.picCalCTypeL.TabStop = false;
			// 
			// rdoCalCTypeL2
			// 
			this.rdoCalCTypeL2.AutoSize = true;
			this.rdoCalCTypeL2.Location = new System.Drawing.Point(90, 19);
			this.rdoCalCTypeL2.Name = "rdoCalCTypeL2";
			this.rdoCalCTypeL2.Size = new System.Drawing.Size(59, 16);
			this.rdoCalCTypeL2.TabIndex = 1;
			this.rdoCalCTypeL2.TabStop = true;
			this.rdoCalCTypeL2.Text = "個別式";
			this.rdoCalCTypeL2.UseVisualStyleBackColor = true;
			this.rdoCalCTypeL2.CheckedChanged += new System.EventHandler(this.rdoCalCTypeL_CheckedChanged);
			// 
			// rdoCalCTypeL1
			// 
			this.rdoCalCTypeL1.AutoSize = true;
			this.rdoCalCTypeL1.Location = new System.Drawing.Point(8, 19);
			this.rdoCalCTypeL1.Name = "rdoCalCTypeL1";
			this.rdoCalCTypeL1.Size = new System.Drawing.Size(59, 16);
			this.rdoCalCTypeL1.TabIndex = 0;
			this.rdoCalCTypeL1.TabStop = true;
			this.rdoCalCTypeL1.Text = "一般式";
			this.rdoCalCTypeL1.UseVisualStyleBackColor = true;
			this.rdoCalCTypeL1.CheckedChanged += new System.EventHandler(this.rdoCalCTypeL_CheckedChanged);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(477, 536);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 64;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(369, 536);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 63;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// grpCalGTypeL
			// 
			this.grpCalGTypeL.Controls.Add(this.label3);
			this.grpCalGTypeL.Controls.Add(this.rdoCalGTypeL2);
			this.grpCalGTypeL.Controls.Add(this.rdoCalGTypeL1);
			this.grpCalGTypeL.Location = new System.Drawing.Point(12, 461);
			this.grpCalGTypeL.Name = "grpCalGTypeL";
			this.grpCalGTypeL.Size = new System.Drawing.Size(555, 69);
			this.grpCalGTypeL.TabIndex = 62;
			this.grpCalGTypeL.TabStop = false;
			this.grpCalGTypeL.Text = "水中重量の計算方法";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(249, 44);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(205, 12);
			this.label3.TabIndex = 85;
			this.label3.Text = "※通常、直線すべりはこちらを使用します。\r\n";
			// 
			// rdoCalGTypeL2
			// 
			this.rdoCalGTypeL2.AutoSize = true;
			this.rdoCalGTypeL2.Location = new System.Drawing.Point(8, 42);
			this.rdoCalGTypeL2.Name = "rdoCalGTypeL2";
			this.rdoCalGTypeL2.Size = new System.Drawing.Size(235, 16);
			this.rdoCalGTypeL2.TabIndex = 1;
			this.rdoCalGTypeL2.TabStop = true;
			this.rdoCalGTypeL2.Text = "全重量\u3000＝水中重量×部分係数＋水重量";
			this.rdoCalGTypeL2.UseVisualStyleBackColor = true;
			// 
			// rdoCalGTypeL1
			// 
			this.rdoCalGTypeL1.AutoSize = true;
			this.rdoCalGTypeL1.Location = new System.Drawing.Point(8, 20);
			this.rdoCalGTypeL1.Name = "rdoCalGTypeL1";
			this.rdoCalGTypeL1.Size = new System.Drawing.Size(235, 16);
			this.rdoCalGTypeL1.TabIndex = 0;
			this.rdoCalGTypeL1.TabStop = true;
			this.rdoCalGTypeL1.Text = "水中重量＝\u3000全重量×部分係数－水重量";
			this.rdoCalGTypeL1.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rdoCalS1L0);
			this.groupBox3.Controls.Add(this.rdoCalS1L2);
			this.groupBox3.Controls.Add(this.rdoCalS1L1);
			this.groupBox3.Location = new System.Drawing.Point(12, 267);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(555, 90);
			this.groupBox3.TabIndex = 58;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "すべり方向";
			// 
			// rdoCalS1L0
			// 
			this.rdoCalS1L0.AutoSize = true;
			this.rdoCalS1L0.Location = new System.Drawing.Point(8, 63);
			this.rdoCalS1L0.Name = "rdoCalS1L0";
			this.rdoCalS1L0.Size = new System.Drawing.Size(214, 16);
			this.rdoCalS1L0.TabIndex = 2;
			this.rdoCalS1L0.TabStop = true;
			this.rdoCalS1L0.Text = "すべり開始点の上下ともにすべり面とする";
			this.rdoCalS1L0.UseVisualStyleBackColor = true;
			// 
			// rdoCalS1L2
			// 
			this.rdoCalS1L2.AutoSize = true;
			this.rdoCalS1L2.Location = new System.Drawing.Point(8, 41);
			this.rdoCalS1L2.Name = "rdoCalS1L2";
			this.rdoCalS1L2.Size = new System.Drawing.Size(192, 16);
			this.rdoCalS1L2.TabIndex = 1;
			this.rdoCalS1L2.TabStop = true;
			this.rdoCalS1L2.Text = "すべり開始点より下をすべり面とする";
			this.rdoCalS1L2.UseVisualStyleBackColor = true;
			// 
			// rdoCalS1L1
			// 
			this.rdoCalS1L1.AutoSize = true;
			this.rdoCalS1L1.Location = new System.Drawing.Point(8, 19);
			this.rdoCalS1L1.Name = "rdoCalS1L1";
			this.rdoCalS1L1.Size = new System.Drawing.Size(192, 16);
			this.rdoCalS1L1.TabIndex = 0;
			this.rdoCalS1L1.TabStop = true;
			this.rdoCalS1L1.Text = "すべり開始点より上をすべり面とする";
			this.rdoCalS1L1.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Red;
			this.label4.Location = new System.Drawing.Point(254, 210);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(231, 12);
			this.label4.TabIndex = 85;
			this.label4.Text = "→ 計算条件で設定するため、ここでの設定は×\r\n";
			// 
			// LineJkn1
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(582, 568);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.grpCalGTypeL);
			this.Controls.Add(this.grpCalCTypeL);
			this.Controls.Add(this.chkCalS2L);
			this.Controls.Add(this.txtCalHXL);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LineJkn1";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "すべり線の設定－直線すべり法（始点＋すべり角）";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LineJkn1_FormClosing);
			this.Load += new System.EventHandler(this.LineJkn1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpCalCTypeL.ResumeLayout(false);
			this.grpCalCTypeL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCalCTypeL)).EndInit();
			this.grpCalGTypeL.ResumeLayout(false);
			this.grpCalGTypeL.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}


        private void LineJkn1_Load(object sender, System.EventArgs e)
        {
            // A caller can disable the formula group before showing the dialog. CheckedChanged
            // then skips loading an image, and this clears any image already there.
            if (this.grpCalCTypeL.Enabled == false)
            {
                this.picCalCTypeL.Image = null;
            }
        }

        private void LineJkn1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            double temp1;
            double temp2;
            double temp3;

            // Only an OK close is validated, so Cancel or the close box can dismiss the dialog
            // even with bad angles.
            if (this.DialogResult != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            temp1 = Convert.ToDouble(this.txtCalRL10.Text);
            temp2 = Convert.ToDouble(this.txtCalRL11.Text);
            temp3 = Convert.ToDouble(this.txtCalRL12.Text);
            // The tolerance is 1e-8. A negative pitch is rejected. A pitch of zero passes only
            // when αmin equals αmax, so min 30, max 30, pitch 0 is accepted, but min 1, max 89,
            // pitch 0 is rejected.
            if (temp3 < -0.00000001)
            {
                MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCalRL12.Focus();
                // Cancelling the close keeps the dialog open with the focus on the box to correct.
                e.Cancel = true;
                return;
            }
            else
            {
                if (temp3 < 0.00000001)
                {
                    if (System.Math.Abs(temp2 - temp1) > 0.00000001)
                    {
                        MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtCalRL12.Focus();
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // αmin may exceed αmax by at most 1e-8, so min 45 with max 30 is rejected.
            if (temp1 > (temp2 + 0.00000001))
            {
                MessageBox.Show("αmax≧αminとしてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtCalRL10.Focus();
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Never sets e.Cancel, so focus is never held. The parsed value is written back with four
        /// decimals, so a value of 12.5 shows as 12.5000.
        /// </summary>
        private void txtCalArea_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Double fr_value;

            fr_value = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0000}", fr_value);
        }

        /// <summary>
        /// Both formula radios share this handler, so it runs for the button being unchecked as
        /// well as the one being checked. Each run reloads the image for the button that is checked
        /// at that moment.
        /// </summary>
        private void rdoCalCTypeL_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.grpCalCTypeL.Enabled == true)
            {
                string name;
                Assembly myAssembly = Assembly.GetExecutingAssembly();

                if (this.rdoCalCTypeL1.Checked == true)
                {
                    name = "WENKSI.Resources.LIppan.bmp";
                }
                else
                {
                    name = "WENKSI.Resources.LKobetu.bmp";
                }
                // The name must match a resource embedded in this assembly.
                this.picCalCTypeL.Image = new Bitmap(myAssembly.GetManifestResourceStream(name));
            }
        }
    }
}
