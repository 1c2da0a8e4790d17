namespace WENKSI
{
	partial class CircJkn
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
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtCalAreaXF0 = new System.Windows.Forms.TextBox();
			this.txtCalAreaXF1 = new System.Windows.Forms.TextBox();
			this.txtCalAreaXF2 = new System.Windows.Forms.TextBox();
			this.txtCalAreaXN = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtCalAreaYF0 = new System.Windows.Forms.TextBox();
			this.txtCalAreaYF1 = new System.Windows.Forms.TextBox();
			this.txtCalAreaYF2 = new System.Windows.Forms.TextBox();
			this.txtCalAreaYN = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtCalRF0 = new System.Windows.Forms.TextBox();
			this.txtCalRF1 = new System.Windows.Forms.TextBox();
			this.txtCalRF2 = new System.Windows.Forms.TextBox();
			this.chkCalS4F = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtCalTFX = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtCalTFY = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rdoCalS2F1 = new System.Windows.Forms.RadioButton();
			this.rdoCalS2F2 = new System.Windows.Forms.RadioButton();
			this.rdoCalS2F3 = new System.Windows.Forms.RadioButton();
			this.rdoCalS2F4 = new System.Windows.Forms.RadioButton();
			this.chkCalS1F = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rdoCalS3F1 = new System.Windows.Forms.RadioButton();
			this.rdoCalS3F2 = new System.Windows.Forms.RadioButton();
			this.rdoCalS3F3 = new System.Windows.Forms.RadioButton();
			this.grpCalCTypeF = new System.Windows.Forms.GroupBox();
			this.rdoCalCTypeF1 = new System.Windows.Forms.RadioButton();
			this.rdoCalCTypeF2 = new System.Windows.Forms.RadioButton();
			this.lblCalCTypeF = new System.Windows.Forms.Label();
			this.grpCalGType = new System.Windows.Forms.GroupBox();
			this.rdoCalGType1 = new System.Windows.Forms.RadioButton();
			this.rdoCalGType2 = new System.Windows.Forms.RadioButton();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.grpCalCTypeF.SuspendLayout();
			this.grpCalGType.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtCalAreaXF0);
			this.groupBox1.Controls.Add(this.txtCalAreaXF1);
			this.groupBox1.Controls.Add(this.txtCalAreaXF2);
			this.groupBox1.Controls.Add(this.txtCalAreaXN);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.txtCalAreaYF0);
			this.groupBox1.Controls.Add(this.txtCalAreaYF1);
			this.groupBox1.Controls.Add(this.txtCalAreaYF2);
			this.groupBox1.Controls.Add(this.txtCalAreaYN);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Size = new System.Drawing.Size(556, 80);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "円弧中心領域";
			this.groupBox1.Name = "groupBox1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(56, 18);
			this.label1.Size = new System.Drawing.Size(60, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "始点（m）";
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(156, 18);
			this.label2.Size = new System.Drawing.Size(60, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "終点（m）";
			this.label2.Name = "label2";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(256, 18);
			this.label3.Size = new System.Drawing.Size(60, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "間隔（m）";
			this.label3.Name = "label3";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(356, 18);
			this.label4.Size = new System.Drawing.Size(24, 12);
			this.label4.TabIndex = 5;
			this.label4.Text = "点数";
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 36);
			this.label5.Size = new System.Drawing.Size(12, 12);
			this.label5.TabIndex = 6;
			this.label5.Text = "Ｘ";
			this.label5.Name = "label5";
			// 
			// txtCalAreaXF0
			// 
			this.txtCalAreaXF0.Location = new System.Drawing.Point(50, 33);
			this.txtCalAreaXF0.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaXF0.TabIndex = 7;
			this.txtCalAreaXF0.Text = "0.0000";
			this.txtCalAreaXF0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaXF0.Name = "txtCalAreaXF0";
			this.txtCalAreaXF0.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalAreaXF1
			// 
			this.txtCalAreaXF1.Location = new System.Drawing.Point(150, 33);
			this.txtCalAreaXF1.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaXF1.TabIndex = 8;
			this.txtCalAreaXF1.Text = "0.0000";
			this.txtCalAreaXF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaXF1.Name = "txtCalAreaXF1";
			this.txtCalAreaXF1.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalAreaXF2
			// 
			this.txtCalAreaXF2.Location = new System.Drawing.Point(250, 33);
			this.txtCalAreaXF2.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaXF2.TabIndex = 9;
			this.txtCalAreaXF2.Text = "0.0000";
			this.txtCalAreaXF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaXF2.Name = "txtCalAreaXF2";
			this.txtCalAreaXF2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalAreaXN
			// 
			this.txtCalAreaXN.Location = new System.Drawing.Point(350, 33);
			this.txtCalAreaXN.Size = new System.Drawing.Size(50, 19);
			this.txtCalAreaXN.TabIndex = 10;
			this.txtCalAreaXN.Text = "1";
			this.txtCalAreaXN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaXN.ReadOnly = true;
			this.txtCalAreaXN.TabStop = false;
			this.txtCalAreaXN.Name = "txtCalAreaXN";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(16, 58);
			this.label6.Size = new System.Drawing.Size(12, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "Ｙ";
			this.label6.Name = "label6";
			// 
			// txtCalAreaYF0
			// 
			this.txtCalAreaYF0.Location = new System.Drawing.Point(50, 55);
			this.txtCalAreaYF0.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaYF0.TabIndex = 12;
			this.txtCalAreaYF0.Text = "0.0000";
			this.txtCalAreaYF0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaYF0.Name = "txtCalAreaYF0";
			this.txtCalAreaYF0.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalAreaYF1
			// 
			this.txtCalAreaYF1.Location = new System.Drawing.Point(150, 55);
			this.txtCalAreaYF1.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaYF1.TabIndex = 13;
			this.txtCalAreaYF1.Text = "0.0000";
			this.txtCalAreaYF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaYF1.Name = "txtCalAreaYF1";
			this.txtCalAreaYF1.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalAreaYF2
			// 
			this.txtCalAreaYF2.Location = new System.Drawing.Point(250, 55);
			this.txtCalAreaYF2.Size = new System.Drawing.Size(88, 19);
			this.txtCalAreaYF2.TabIndex = 14;
			this.txtCalAreaYF2.Text = "0.0000";
			this.txtCalAreaYF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaYF2.Name = "txtCalAreaYF2";
			this.txtCalAreaYF2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalAreaYN
			// 
			this.txtCalAreaYN.Location = new System.Drawing.Point(350, 55);
			this.txtCalAreaYN.Size = new System.Drawing.Size(50, 19);
			this.txtCalAreaYN.TabIndex = 15;
			this.txtCalAreaYN.Text = "1";
			this.txtCalAreaYN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalAreaYN.ReadOnly = true;
			this.txtCalAreaYN.TabStop = false;
			this.txtCalAreaYN.Name = "txtCalAreaYN";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtCalRF0);
			this.groupBox2.Controls.Add(this.txtCalRF1);
			this.groupBox2.Controls.Add(this.txtCalRF2);
			this.groupBox2.Controls.Add(this.chkCalS4F);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.txtCalTFX);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.txtCalTFY);
			this.groupBox2.Location = new System.Drawing.Point(12, 98);
			this.groupBox2.Size = new System.Drawing.Size(556, 76);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "半径";
			this.groupBox2.Name = "groupBox2";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(56, 18);
			this.label7.Size = new System.Drawing.Size(60, 12);
			this.label7.TabIndex = 17;
			this.label7.Text = "最小（m）";
			this.label7.Name = "label7";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(156, 18);
			this.label8.Size = new System.Drawing.Size(60, 12);
			this.label8.TabIndex = 18;
			this.label8.Text = "最大（m）";
			this.label8.Name = "label8";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(256, 18);
			this.label9.Size = new System.Drawing.Size(60, 12);
			this.label9.TabIndex = 19;
			this.label9.Text = "間隔（m）";
			this.label9.Name = "label9";
			// 
			// txtCalRF0
			// 
			this.txtCalRF0.Location = new System.Drawing.Point(50, 33);
			this.txtCalRF0.Size = new System.Drawing.Size(88, 19);
			this.txtCalRF0.TabIndex = 20;
			this.txtCalRF0.Text = "0.0000";
			this.txtCalRF0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalRF0.Name = "txtCalRF0";
			this.txtCalRF0.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalRF1
			// 
			this.txtCalRF1.Location = new System.Drawing.Point(150, 33);
			this.txtCalRF1.Size = new System.Drawing.Size(88, 19);
			this.txtCalRF1.TabIndex = 21;
			this.txtCalRF1.Text = "0.0000";
			this.txtCalRF1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalRF1.Name = "txtCalRF1";
			this.txtCalRF1.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// txtCalRF2
			// 
			this.txtCalRF2.Location = new System.Drawing.Point(250, 33);
			this.txtCalRF2.Size = new System.Drawing.Size(88, 19);
			this.txtCalRF2.TabIndex = 22;
			this.txtCalRF2.Text = "0.0000";
			this.txtCalRF2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalRF2.Name = "txtCalRF2";
			this.txtCalRF2.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// chkCalS4F
			// 
			this.chkCalS4F.AutoSize = true;
			this.chkCalS4F.Location = new System.Drawing.Point(16, 55);
			this.chkCalS4F.Size = new System.Drawing.Size(164, 16);
			this.chkCalS4F.TabIndex = 23;
			this.chkCalS4F.Text = "指定点を通る円で計算する";
			this.chkCalS4F.UseVisualStyleBackColor = true;
			this.chkCalS4F.Name = "chkCalS4F";
			this.chkCalS4F.CheckedChanged += new System.EventHandler(this.chkCalS4F_CheckedChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(222, 57);
			this.label10.Size = new System.Drawing.Size(96, 12);
			this.label10.TabIndex = 24;
			this.label10.Text = "通過点 X（m）";
			this.label10.Name = "label10";
			// 
			// txtCalTFX
			// 
			this.txtCalTFX.Location = new System.Drawing.Point(306, 54);
			this.txtCalTFX.Size = new System.Drawing.Size(88, 19);
			this.txtCalTFX.TabIndex = 25;
			this.txtCalTFX.Text = "0.0000";
			this.txtCalTFX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalTFX.Name = "txtCalTFX";
			this.txtCalTFX.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(404, 57);
			this.label11.Size = new System.Drawing.Size(48, 12);
			this.label11.TabIndex = 26;
			this.label11.Text = "Y（m）";
			this.label11.Name = "label11";
			// 
			// txtCalTFY
			// 
			this.txtCalTFY.Location = new System.Drawing.Point(444, 54);
			this.txtCalTFY.Size = new System.Drawing.Size(88, 19);
			this.txtCalTFY.TabIndex = 27;
			this.txtCalTFY.Text = "0.0000";
			this.txtCalTFY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCalTFY.Name = "txtCalTFY";
			this.txtCalTFY.Validating += new System.ComponentModel.CancelEventHandler(this.txtCalArea_Validating);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rdoCalS2F1);
			this.groupBox3.Controls.Add(this.rdoCalS2F2);
			this.groupBox3.Controls.Add(this.rdoCalS2F3);
			this.groupBox3.Controls.Add(this.rdoCalS2F4);
			this.groupBox3.Controls.Add(this.chkCalS1F);
			this.groupBox3.Location = new System.Drawing.Point(12, 180);
			this.groupBox3.Size = new System.Drawing.Size(556, 64);
			this.groupBox3.TabIndex = 28;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "計算次数（最小安全率の円中心の周辺を間隔1/2で再検討）";
			this.groupBox3.Name = "groupBox3";
			// 
			// rdoCalS2F1
			// 
			this.rdoCalS2F1.AutoSize = true;
			this.rdoCalS2F1.Location = new System.Drawing.Point(16, 18);
			this.rdoCalS2F1.Size = new System.Drawing.Size(44, 16);
			this.rdoCalS2F1.TabIndex = 29;
			this.rdoCalS2F1.TabStop = true;
			this.rdoCalS2F1.Text = "1次";
			this.rdoCalS2F1.UseVisualStyleBackColor = true;
			this.rdoCalS2F1.Name = "rdoCalS2F1";
			// 
			// rdoCalS2F2
			// 
			this.rdoCalS2F2.AutoSize = true;
			this.rdoCalS2F2.Location = new System.Drawing.Point(86, 18);
			this.rdoCalS2F2.Size = new System.Drawing.Size(44, 16);
			this.rdoCalS2F2.TabIndex = 30;
			this.rdoCalS2F2.TabStop = true;
			this.rdoCalS2F2.Text = "2次";
			this.rdoCalS2F2.UseVisualStyleBackColor = true;
			this.rdoCalS2F2.Name = "rdoCalS2F2";
			// 
			// rdoCalS2F3
			// 
			this.rdoCalS2F3.AutoSize = true;
			this.rdoCalS2F3.Location = new System.Drawing.Point(156, 18);
			this.rdoCalS2F3.Size = new System.Drawing.Size(44, 16);
			this.rdoCalS2F3.TabIndex = 31;
			this.rdoCalS2F3.TabStop = true;
			this.rdoCalS2F3.Text = "3次";
			this.rdoCalS2F3.UseVisualStyleBackColor = true;
			this.rdoCalS2F3.Name = "rdoCalS2F3";
			// 
			// rdoCalS2F4
			// 
			this.rdoCalS2F4.AutoSize = true;
			this.rdoCalS2F4.Location = new System.Drawing.Point(226, 18);
			this.rdoCalS2F4.Size = new System.Drawing.Size(44, 16);
			this.rdoCalS2F4.TabIndex = 32;
			this.rdoCalS2F4.TabStop = true;
			this.rdoCalS2F4.Text = "4次";
			this.rdoCalS2F4.UseVisualStyleBackColor = true;
			this.rdoCalS2F4.Name = "rdoCalS2F4";
			// 
			// chkCalS1F
			// 
			this.chkCalS1F.AutoSize = true;
			this.chkCalS1F.Location = new System.Drawing.Point(16, 40);
			this.chkCalS1F.Size = new System.Drawing.Size(464, 16);
			this.chkCalS1F.TabIndex = 33;
			this.chkCalS1F.Text = "1次計算で最小安全率の円中心が領域の端にある場合は、領域を広げて再計算する";
			this.chkCalS1F.UseVisualStyleBackColor = true;
			this.chkCalS1F.Name = "chkCalS1F";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.rdoCalS3F1);
			this.groupBox4.Controls.Add(this.rdoCalS3F2);
			this.groupBox4.Controls.Add(this.rdoCalS3F3);
			this.groupBox4.Location = new System.Drawing.Point(12, 250);
			this.groupBox4.Size = new System.Drawing.Size(556, 44);
			this.groupBox4.TabIndex = 34;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "すべり方向";
			this.groupBox4.Name = "groupBox4";
			// 
			// rdoCalS3F1
			// 
			this.rdoCalS3F1.AutoSize = true;
			this.rdoCalS3F1.Location = new System.Drawing.Point(16, 18);
			this.rdoCalS3F1.Size = new System.Drawing.Size(44, 16);
			this.rdoCalS3F1.TabIndex = 35;
			this.rdoCalS3F1.TabStop = true;
			this.rdoCalS3F1.Text = "自動";
			this.rdoCalS3F1.UseVisualStyleBackColor = true;
			this.rdoCalS3F1.Name = "rdoCalS3F1";
			// 
			// rdoCalS3F2
			// 
			this.rdoCalS3F2.AutoSize = true;
			this.rdoCalS3F2.Location = new System.Drawing.Point(86, 18);
			this.rdoCalS3F2.Size = new System.Drawing.Size(92, 16);
			this.rdoCalS3F2.TabIndex = 36;
			this.rdoCalS3F2.TabStop = true;
			this.rdoCalS3F2.Text = "右側へすべる";
			this.rdoCalS3F2.UseVisualStyleBackColor = true;
			this.rdoCalS3F2.Name = "rdoCalS3F2";
			// 
			// rdoCalS3F3
			// 
			this.rdoCalS3F3.AutoSize = true;
			this.rdoCalS3F3.Location = new System.Drawing.Point(206, 18);
			this.rdoCalS3F3.Size = new System.Drawing.Size(92, 16);
			this.rdoCalS3F3.TabIndex = 37;
			this.rdoCalS3F3.TabStop = true;
			this.rdoCalS3F3.Text = "左側へすべる";
			this.rdoCalS3F3.UseVisualStyleBackColor = true;
			this.rdoCalS3F3.Name = "rdoCalS3F3";
			// 
			// grpCalCTypeF
			// 
			this.grpCalCTypeF.Controls.Add(this.rdoCalCTypeF1);
			this.grpCalCTypeF.Controls.Add(this.rdoCalCTypeF2);
			this.grpCalCTypeF.Controls.Add(this.lblCalCTypeF);
			this.grpCalCTypeF.Location = new System.Drawing.Point(12, 300);
			this.grpCalCTypeF.Size = new System.Drawing.Size(556, 44);
			this.grpCalCTypeF.TabIndex = 38;
			this.grpCalCTypeF.TabStop = false;
			this.grpCalCTypeF.Text = "計算式";
			this.grpCalCTypeF.Name = "grpCalCTypeF";
			// 
			// rdoCalCTypeF1
			// 
			this.rdoCalCTypeF1.AutoSize = true;
			this.rdoCalCTypeF1.Location = new System.Drawing.Point(16, 18);
			this.rdoCalCTypeF1.Size = new System.Drawing.Size(56, 16);
			this.rdoCalCTypeF1.TabIndex = 39;
			this.rdoCalCTypeF1.TabStop = true;
			this.rdoCalCTypeF1.Text = "一般式";
			this.rdoCalCTypeF1.UseVisualStyleBackColor = true;
			this.rdoCalCTypeF1.Name = "rdoCalCTypeF1";
			// 
			// rdoCalCTypeF2
			// 
			this.rdoCalCTypeF2.AutoSize = true;
			this.rdoCalCTypeF2.Location = new System.Drawing.Point(98, 18);
			this.rdoCalCTypeF2.Size = new System.Drawing.Size(56, 16);
			this.rdoCalCTypeF2.TabIndex = 40;
			this.rdoCalCTypeF2.TabStop = true;
			this.rdoCalCTypeF2.Text = "個別式";
			this.rdoCalCTypeF2.UseVisualStyleBackColor = true;
			this.rdoCalCTypeF2.Name = "rdoCalCTypeF2";
			// 
			// lblCalCTypeF
			// 
			this.lblCalCTypeF.AutoSize = true;
			this.lblCalCTypeF.Location = new System.Drawing.Point(190, 20);
			this.lblCalCTypeF.Size = new System.Drawing.Size(396, 12);
			this.lblCalCTypeF.TabIndex = 41;
			this.lblCalCTypeF.Text = "※β=1/3.5 は、tan(βα) を用いた補正式で計算します。";
			this.lblCalCTypeF.Name = "lblCalCTypeF";
			// 
			// grpCalGType
			// 
			this.grpCalGType.Controls.Add(this.rdoCalGType1);
			this.grpCalGType.Controls.Add(this.rdoCalGType2);
			this.grpCalGType.Location = new System.Drawing.Point(12, 350);
			this.grpCalGType.Size = new System.Drawing.Size(556, 64);
			this.grpCalGType.TabIndex = 42;
			this.grpCalGType.TabStop = false;
			this.grpCalGType.Text = "水中重量の計算方法";
			this.grpCalGType.Name = "grpCalGType";
			// 
			// rdoCalGType1
			// 
			this.rdoCalGType1.AutoSize = true;
			this.rdoCalGType1.Location = new System.Drawing.Point(16, 18);
			this.rdoCalGType1.Size = new System.Drawing.Size(235, 16);
			this.rdoCalGType1.TabIndex = 43;
			this.rdoCalGType1.TabStop = true;
			this.rdoCalGType1.Text = "水中重量＝　全重量×部分係数－水重量";
			this.rdoCalGType1.UseVisualStyleBackColor = true;
			this.rdoCalGType1.Name = "rdoCalGType1";
			// 
			// rdoCalGType2
			// 
			this.rdoCalGType2.AutoSize = true;
			this.rdoCalGType2.Location = new System.Drawing.Point(16, 40);
			this.rdoCalGType2.Size = new System.Drawing.Size(235, 16);
			this.rdoCalGType2.TabIndex = 44;
			this.rdoCalGType2.TabStop = true;
			this.rdoCalGType2.Text = "全重量　＝水中重量×部分係数＋水重量";
			this.rdoCalGType2.UseVisualStyleBackColor = true;
			this.rdoCalGType2.Name = "rdoCalGType2";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(370, 424);
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 45;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Name = "btnOk";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(478, 424);
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 46;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Name = "btnCancel";
			// 
			// CircJkn
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(580, 456);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.grpCalCTypeF);
			this.Controls.Add(this.grpCalGType);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CircJkn";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "すべり円の設定";
			this.Load += new System.EventHandler(this.CircJkn_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.grpCalCTypeF.ResumeLayout(false);
			this.grpCalCTypeF.PerformLayout();
			this.grpCalGType.ResumeLayout(false);
			this.grpCalGType.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox txtCalAreaXF0;
		public System.Windows.Forms.TextBox txtCalAreaXF1;
		public System.Windows.Forms.TextBox txtCalAreaXF2;
		public System.Windows.Forms.TextBox txtCalAreaXN;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox txtCalAreaYF0;
		public System.Windows.Forms.TextBox txtCalAreaYF1;
		public System.Windows.Forms.TextBox txtCalAreaYF2;
		public System.Windows.Forms.TextBox txtCalAreaYN;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox txtCalRF0;
		public System.Windows.Forms.TextBox txtCalRF1;
		public System.Windows.Forms.TextBox txtCalRF2;
		public System.Windows.Forms.CheckBox chkCalS4F;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox txtCalTFX;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox txtCalTFY;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.RadioButton rdoCalS2F1;
		public System.Windows.Forms.RadioButton rdoCalS2F2;
		public System.Windows.Forms.RadioButton rdoCalS2F3;
		public System.Windows.Forms.RadioButton rdoCalS2F4;
		public System.Windows.Forms.CheckBox chkCalS1F;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.RadioButton rdoCalS3F1;
		public System.Windows.Forms.RadioButton rdoCalS3F2;
		public System.Windows.Forms.RadioButton rdoCalS3F3;
		public System.Windows.Forms.GroupBox grpCalCTypeF;
		public System.Windows.Forms.RadioButton rdoCalCTypeF1;
		public System.Windows.Forms.RadioButton rdoCalCTypeF2;
		public System.Windows.Forms.Label lblCalCTypeF;
		public System.Windows.Forms.GroupBox grpCalGType;
		public System.Windows.Forms.RadioButton rdoCalGType1;
		public System.Windows.Forms.RadioButton rdoCalGType2;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
