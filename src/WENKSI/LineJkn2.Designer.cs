namespace WENKSI
{
	partial class LineJkn2
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.txtCalAreaL0Y = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCalAreaL0X = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkCalFL0 = new System.Windows.Forms.CheckBox();
			this.txtCalRL20 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCalAreaL1Y = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtCalAreaL1X = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chkCalFL1 = new System.Windows.Forms.CheckBox();
			this.txtCalRL21 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtCalAreaL3Y = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtCalAreaL3X = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCalAreaL2Y = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtCalAreaL2X = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpCalGTypeL = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.rdoCalGTypeL2 = new System.Windows.Forms.RadioButton();
			this.rdoCalGTypeL1 = new System.Windows.Forms.RadioButton();
			this.grpCalCTypeL = new System.Windows.Forms.GroupBox();
			this.label36 = new System.Windows.Forms.Label();
			this.picCalCTypeL = new System.Windows.Forms.PictureBox();
			this.rdoCalCTypeL2 = new System.Windows.Forms.RadioButton();
			this.rdoCalCTypeL1 = new System.Windows.Forms.RadioButton();
			this.chkCalS2L = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpCalGTypeL.SuspendLayout();
			this.grpCalCTypeL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCalCTypeL)).BeginInit();
			this.SuspendLayout();
			// 
			// txtCalAreaL0Y
			// 
			this.txtCalAreaL0Y.Location = new System.Drawing.Point(178, 44);
			this.txtCalAreaL0Y.Name = "txtCalAreaL0Y";
			this.txtCalAreaL0Y.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL0Y.TabIndex = 45;
			this.txtCalAreaL0Y.Text = "0.0000";
			this.txtCalAreaL0Y.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(141, 47);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 12);
			this.label5.TabIndex = 44;
			this.label5.Text = "Y（m）";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(89, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 12);
			this.label2.TabIndex = 42;
			this.label2.Text = "開始点１　X（m）";
			// 
			// txtCalAreaL0X
			// 
			this.txtCalAreaL0X.Location = new System.Drawing.Point(178, 19);
			this.txtCalAreaL0X.Name = "txtCalAreaL0X";
			this.txtCalAreaL0X.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL0X.TabIndex = 43;
			this.txtCalAreaL0X.Text = "0.0000";
			this.txtCalAreaL0X.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkCalFL0);
			this.groupBox1.Controls.Add(this.txtCalRL20);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtCalAreaL1Y);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtCalAreaL1X);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.txtCalAreaL0Y);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtCalAreaL0X);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(555, 102);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "すべり開始点";
			// 
			// chkCalFL0
			// 
			this.chkCalFL0.AutoSize = true;
			this.chkCalFL0.Location = new System.Drawing.Point(8, 21);
			this.chkCalFL0.Name = "chkCalFL0";
			this.chkCalFL0.Size = new System.Drawing.Size(66, 16);
			this.chkCalFL0.TabIndex = 40;
			this.chkCalFL0.Text = "1点固定";
			this.chkCalFL0.UseVisualStyleBackColor = true;
			this.chkCalFL0.CheckedChanged += new System.EventHandler(this.chkCalFL0_CheckedChanged);
			// 
			// txtCalRL20
			// 
			this.txtCalRL20.Location = new System.Drawing.Point(376, 72);
			this.txtCalRL20.Name = "txtCalRL20";
			this.txtCalRL20.Size = new System.Drawing.Size(88, 19);
			this.txtCalRL20.TabIndex = 53;
			this.txtCalRL20.Text = "1.0000";
			this.txtCalRL20.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(287, 75);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 12);
			this.label1.TabIndex = 52;
			this.label1.Text = "ピッチΔL（m）";
			// 
			// txtCalAreaL1Y
			// 
			this.txtCalAreaL1Y.Location = new System.Drawing.Point(376, 47);
			this.txtCalAreaL1Y.Name = "txtCalAreaL1Y";
			this.txtCalAreaL1Y.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL1Y.TabIndex = 51;
			this.txtCalAreaL1Y.Text = "0.0000";
			this.txtCalAreaL1Y.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(339, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(33, 12);
			this.label3.TabIndex = 50;
			this.label3.Text = "Y（m）";
			// 
			// txtCalAreaL1X
			// 
			this.txtCalAreaL1X.Location = new System.Drawing.Point(376, 22);
			this.txtCalAreaL1X.Name = "txtCalAreaL1X";
			this.txtCalAreaL1X.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL1X.TabIndex = 49;
			this.txtCalAreaL1X.Text = "0.0000";
			this.txtCalAreaL1X.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(287, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(85, 12);
			this.label4.TabIndex = 48;
			this.label4.Text = "開始点２　X（m）";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chkCalFL1);
			this.groupBox2.Controls.Add(this.txtCalRL21);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtCalAreaL3Y);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtCalAreaL3X);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtCalAreaL2Y);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txtCalAreaL2X);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Location = new System.Drawing.Point(12, 120);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(555, 102);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "すべり終了点";
			// 
			// chkCalFL1
			// 
			this.chkCalFL1.AutoSize = true;
			this.chkCalFL1.Location = new System.Drawing.Point(8, 22);
			this.chkCalFL1.Name = "chkCalFL1";
			this.chkCalFL1.Size = new System.Drawing.Size(66, 16);
			this.chkCalFL1.TabIndex = 40;
			this.chkCalFL1.Text = "1点固定";
			this.chkCalFL1.UseVisualStyleBackColor = true;
			this.chkCalFL1.CheckedChanged += new System.EventHandler(this.chkCalFL1_CheckedChanged);
			// 
			// txtCalRL21
			// 
			this.txtCalRL21.Location = new System.Drawing.Point(376, 73);
			this.txtCalRL21.Name = "txtCalRL21";
			this.txtCalRL21.Size = new System.Drawing.Size(88, 19);
			this.txtCalRL21.TabIndex = 53;
			this.txtCalRL21.Text = "1.0000";
			this.txtCalRL21.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(287, 76);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(69, 12);
			this.label8.TabIndex = 52;
			this.label8.Text = "ピッチΔL（m）";
			// 
			// txtCalAreaL3Y
			// 
			this.txtCalAreaL3Y.Location = new System.Drawing.Point(376, 48);
			this.txtCalAreaL3Y.Name = "txtCalAreaL3Y";
			this.txtCalAreaL3Y.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL3Y.TabIndex = 51;
			this.txtCalAreaL3Y.Text = "0.0000";
			this.txtCalAreaL3Y.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(339, 52);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(33, 12);
			this.label9.TabIndex = 50;
			this.label9.Text = "Y（m）";
			// 
			// txtCalAreaL3X
			// 
			this.txtCalAreaL3X.Location = new System.Drawing.Point(376, 20);
			this.txtCalAreaL3X.Name = "txtCalAreaL3X";
			this.txtCalAreaL3X.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL3X.TabIndex = 47;
			this.txtCalAreaL3X.Text = "0.0000";
			this.txtCalAreaL3X.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(287, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(85, 12);
			this.label6.TabIndex = 46;
			this.label6.Text = "終了点２　X（m）";
			// 
			// txtCalAreaL2Y
			// 
			this.txtCalAreaL2Y.Location = new System.Drawing.Point(178, 45);
			this.txtCalAreaL2Y.Name = "txtCalAreaL2Y";
			this.txtCalAreaL2Y.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL2Y.TabIndex = 45;
			this.txtCalAreaL2Y.Text = "0.0000";
			this.txtCalAreaL2Y.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(141, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(33, 12);
			this.label11.TabIndex = 44;
			this.label11.Text = "Y（m）";
			// 
			// txtCalAreaL2X
			// 
			this.txtCalAreaL2X.Location = new System.Drawing.Point(178, 20);
			this.txtCalAreaL2X.Name = "txtCalAreaL2X";
			this.txtCalAreaL2X.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaL2X.TabIndex = 43;
			this.txtCalAreaL2X.Text = "0.0000";
			this.txtCalAreaL2X.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(89, 23);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(85, 12);
			this.label7.TabIndex = 42;
			this.label7.Text = "終了点１　X（m）";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(476, 431);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 71;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(368, 431);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 70;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// grpCalGTypeL
			// 
			this.grpCalGTypeL.Controls.Add(this.label12);
			this.grpCalGTypeL.Controls.Add(this.rdoCalGTypeL2);
			this.grpCalGTypeL.Controls.Add(this.rdoCalGTypeL1);
			this.grpCalGTypeL.Location = new System.Drawing.Point(11, 356);
			this.grpCalGTypeL.Name = "grpCalGTypeL";
			this.grpCalGTypeL.Size = new System.Drawing.Size(555, 69);
			this.grpCalGTypeL.TabIndex = 69;
			this.grpCalGTypeL.TabStop = false;
			this.grpCalGTypeL.Text = "水中重量の計算方法";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(249, 44);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(205, 12);
			this.label12.TabIndex = 86;
			this.label12.Text = "※通常、直線すべりはこちらを使用します。\r\n";
			// 
			// rdoCalGTypeL2
			// 
			this.rdoCalGTypeL2.AutoSize = true;
			this.rdoCalGTypeL2.Location = new System.Drawing.Point(8, 42);
			this.rdoCalGTypeL2.Name = "rdoCalGTypeL2";
			this.rdoCalGTypeL2.Size = new System.Drawing.Size(235, 16);
			this.rdoCalGTypeL2.TabIndex = 1;
			this.rdoCalGTypeL2.TabStop = true;
			this.rdoCalGTypeL2.Text = "全重量　＝水中重量×部分係数＋水重量";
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
			this.rdoCalGTypeL1.Text = "水中重量＝　全重量×部分係数－水重量";
			this.rdoCalGTypeL1.UseVisualStyleBackColor = true;
			// 
			// grpCalCTypeL
			// 
			this.grpCalCTypeL.Controls.Add(this.label36);
			this.grpCalCTypeL.Controls.Add(this.picCalCTypeL);
			this.grpCalCTypeL.Controls.Add(this.rdoCalCTypeL2);
			this.grpCalCTypeL.Controls.Add(this.rdoCalCTypeL1);
			this.grpCalCTypeL.Location = new System.Drawing.Point(11, 258);
			this.grpCalCTypeL.Name = "grpCalCTypeL";
			this.grpCalCTypeL.Size = new System.Drawing.Size(555, 92);
			this.grpCalCTypeL.TabIndex = 68;
			this.grpCalCTypeL.TabStop = false;
			this.grpCalCTypeL.Text = "計算式";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(170, 21);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(183, 12);
			this.label36.TabIndex = 85;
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
			// chkCalS2L
			// 
			this.chkCalS2L.AutoSize = true;
			this.chkCalS2L.Location = new System.Drawing.Point(20, 232);
			this.chkCalS2L.Name = "chkCalS2L";
			this.chkCalS2L.Size = new System.Drawing.Size(430, 16);
			this.chkCalS2L.TabIndex = 67;
			this.chkCalS2L.Text = "すべり開始・終了点の2次分割（最小安全率のすべり点の前後をピッチ1/10で再検討）";
			this.chkCalS2L.UseVisualStyleBackColor = true;
			// 
			// LineJkn2
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(583, 463);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.grpCalGTypeL);
			this.Controls.Add(this.grpCalCTypeL);
			this.Controls.Add(this.chkCalS2L);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LineJkn2";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "すべり線の設定－直線すべり法";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LineJkn2_FormClosing);
			this.Load += new System.EventHandler(this.LineJkn2_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpCalGTypeL.ResumeLayout(false);
			this.grpCalGTypeL.PerformLayout();
			this.grpCalCTypeL.ResumeLayout(false);
			this.grpCalCTypeL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCalCTypeL)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.TextBox txtCalAreaL0Y;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox txtCalAreaL0X;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox txtCalRL20;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtCalAreaL1Y;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox txtCalAreaL1X;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.TextBox txtCalRL21;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox txtCalAreaL3Y;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox txtCalAreaL3X;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox txtCalAreaL2Y;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox txtCalAreaL2X;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.GroupBox grpCalGTypeL;
		public System.Windows.Forms.RadioButton rdoCalGTypeL2;
		public System.Windows.Forms.RadioButton rdoCalGTypeL1;
		public System.Windows.Forms.GroupBox grpCalCTypeL;
		private System.Windows.Forms.PictureBox picCalCTypeL;
		public System.Windows.Forms.RadioButton rdoCalCTypeL2;
		public System.Windows.Forms.RadioButton rdoCalCTypeL1;
		public System.Windows.Forms.CheckBox chkCalS2L;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.CheckBox chkCalFL0;
		public System.Windows.Forms.CheckBox chkCalFL1;
	}
}
