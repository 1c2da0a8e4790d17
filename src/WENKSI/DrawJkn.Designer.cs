using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    partial class DrawJkn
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
            this.rdoFormSize0 = new System.Windows.Forms.RadioButton();
            this.rdoFormSize1 = new System.Windows.Forms.RadioButton();
            this.rdoFormSize2 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMarginTop = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMarginBottom = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMarginLeft = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMarginRight = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtZumenScale = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMojiSize0 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtMojiSize1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtMojiSize2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtMojiSize3 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtMojiSize4 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtMojiSize7 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtMojiSize9 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txtMojiSize5 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtMojiSize6 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtMojiSize8 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtDrawKeta0 = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtDrawKeta1 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.txtDrawKeta2 = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtDrawKeta3 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.txtDrawKeta4 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtDrawKeta5 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtDrawKeta6 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtDrawKeta7 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkCalMSw = new System.Windows.Forms.CheckBox();
            this.chkFlagDC2 = new System.Windows.Forms.CheckBox();
            this.chkColorSw = new System.Windows.Forms.CheckBox();
            this.chkColorMap = new System.Windows.Forms.CheckBox();
            this.grpMojiSize14 = new System.Windows.Forms.GroupBox();
            this.rdoMojiSize140 = new System.Windows.Forms.RadioButton();
            this.rdoMojiSize141 = new System.Windows.Forms.RadioButton();
            this.grpDrawEnkSw = new System.Windows.Forms.GroupBox();
            this.chkDrawEnkSw0 = new System.Windows.Forms.CheckBox();
            this.chkDrawEnkSw1 = new System.Windows.Forms.CheckBox();
            this.chkDrawEnkSw2 = new System.Windows.Forms.CheckBox();
            this.chkDrawEnkSw3 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rdoMojiSize150 = new System.Windows.Forms.RadioButton();
            this.rdoMojiSize151 = new System.Windows.Forms.RadioButton();
            this.chkDrawCFSw = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.grpMojiSize14.SuspendLayout();
            this.grpDrawEnkSw.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoFormSize0);
            this.groupBox1.Controls.Add(this.rdoFormSize1);
            this.groupBox1.Controls.Add(this.rdoFormSize2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 44);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用紙";
            // 
            // rdoFormSize0
            // 
            this.rdoFormSize0.AutoSize = true;
            this.rdoFormSize0.Location = new System.Drawing.Point(16, 18);
            this.rdoFormSize0.Name = "rdoFormSize0";
            this.rdoFormSize0.Size = new System.Drawing.Size(56, 16);
            this.rdoFormSize0.TabIndex = 0;
            this.rdoFormSize0.TabStop = true;
            this.rdoFormSize0.Text = "A4横";
            this.rdoFormSize0.UseVisualStyleBackColor = true;
            // 
            // rdoFormSize1
            // 
            this.rdoFormSize1.AutoSize = true;
            this.rdoFormSize1.Location = new System.Drawing.Point(106, 18);
            this.rdoFormSize1.Name = "rdoFormSize1";
            this.rdoFormSize1.Size = new System.Drawing.Size(56, 16);
            this.rdoFormSize1.TabIndex = 1;
            this.rdoFormSize1.TabStop = true;
            this.rdoFormSize1.Text = "B4横";
            this.rdoFormSize1.UseVisualStyleBackColor = true;
            // 
            // rdoFormSize2
            // 
            this.rdoFormSize2.AutoSize = true;
            this.rdoFormSize2.Location = new System.Drawing.Point(196, 18);
            this.rdoFormSize2.Name = "rdoFormSize2";
            this.rdoFormSize2.Size = new System.Drawing.Size(56, 16);
            this.rdoFormSize2.TabIndex = 2;
            this.rdoFormSize2.TabStop = true;
            this.rdoFormSize2.Text = "A3横";
            this.rdoFormSize2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtMarginTop);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtMarginBottom);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtMarginLeft);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtMarginRight);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(12, 62);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 70);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "余白";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "上";
            // 
            // txtMarginTop
            // 
            this.txtMarginTop.Location = new System.Drawing.Point(40, 18);
            this.txtMarginTop.Name = "txtMarginTop";
            this.txtMarginTop.Size = new System.Drawing.Size(70, 19);
            this.txtMarginTop.TabIndex = 1;
            this.txtMarginTop.Text = "0";
            this.txtMarginTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMarginTop.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(116, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "下";
            // 
            // txtMarginBottom
            // 
            this.txtMarginBottom.Location = new System.Drawing.Point(186, 18);
            this.txtMarginBottom.Name = "txtMarginBottom";
            this.txtMarginBottom.Size = new System.Drawing.Size(70, 19);
            this.txtMarginBottom.TabIndex = 4;
            this.txtMarginBottom.Text = "0";
            this.txtMarginBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMarginBottom.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(262, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "mm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "左";
            // 
            // txtMarginLeft
            // 
            this.txtMarginLeft.Location = new System.Drawing.Point(40, 43);
            this.txtMarginLeft.Name = "txtMarginLeft";
            this.txtMarginLeft.Size = new System.Drawing.Size(70, 19);
            this.txtMarginLeft.TabIndex = 7;
            this.txtMarginLeft.Text = "0";
            this.txtMarginLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMarginLeft.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(116, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(24, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "mm";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(162, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "右";
            // 
            // txtMarginRight
            // 
            this.txtMarginRight.Location = new System.Drawing.Point(186, 43);
            this.txtMarginRight.Name = "txtMarginRight";
            this.txtMarginRight.Size = new System.Drawing.Size(70, 19);
            this.txtMarginRight.TabIndex = 10;
            this.txtMarginRight.Text = "0";
            this.txtMarginRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMarginRight.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(262, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 12);
            this.label8.TabIndex = 11;
            this.label8.Text = "mm";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 143);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "作図スケール　1 /";
            // 
            // txtZumenScale
            // 
            this.txtZumenScale.Location = new System.Drawing.Point(130, 140);
            this.txtZumenScale.Name = "txtZumenScale";
            this.txtZumenScale.Size = new System.Drawing.Size(70, 19);
            this.txtZumenScale.TabIndex = 3;
            this.txtZumenScale.Text = "0";
            this.txtZumenScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZumenScale.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.txtMojiSize0);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.txtMojiSize1);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.txtMojiSize2);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.txtMojiSize3);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtMojiSize4);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.txtMojiSize7);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.txtMojiSize9);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Location = new System.Drawing.Point(12, 168);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 198);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "文字サイズ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "業務名";
            // 
            // txtMojiSize0
            // 
            this.txtMojiSize0.Location = new System.Drawing.Point(180, 18);
            this.txtMojiSize0.Name = "txtMojiSize0";
            this.txtMojiSize0.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize0.TabIndex = 1;
            this.txtMojiSize0.Text = "0.00";
            this.txtMojiSize0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize0.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(256, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "mm";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(16, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "土質条件";
            // 
            // txtMojiSize1
            // 
            this.txtMojiSize1.Location = new System.Drawing.Point(180, 43);
            this.txtMojiSize1.Name = "txtMojiSize1";
            this.txtMojiSize1.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize1.TabIndex = 4;
            this.txtMojiSize1.Text = "0.00";
            this.txtMojiSize1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize1.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(256, 46);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 12);
            this.label13.TabIndex = 5;
            this.label13.Text = "mm";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(48, 12);
            this.label14.TabIndex = 6;
            this.label14.Text = "スケール";
            // 
            // txtMojiSize2
            // 
            this.txtMojiSize2.Location = new System.Drawing.Point(180, 68);
            this.txtMojiSize2.Name = "txtMojiSize2";
            this.txtMojiSize2.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize2.TabIndex = 7;
            this.txtMojiSize2.Text = "0.00";
            this.txtMojiSize2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize2.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(256, 71);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(24, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "mm";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 96);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 12);
            this.label16.TabIndex = 9;
            this.label16.Text = "安全率（耐力作用比）";
            // 
            // txtMojiSize3
            // 
            this.txtMojiSize3.Location = new System.Drawing.Point(180, 93);
            this.txtMojiSize3.Name = "txtMojiSize3";
            this.txtMojiSize3.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize3.TabIndex = 10;
            this.txtMojiSize3.Text = "0.00";
            this.txtMojiSize3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize3.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(256, 96);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 12);
            this.label17.TabIndex = 11;
            this.label17.Text = "mm";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 121);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(144, 12);
            this.label18.TabIndex = 12;
            this.label18.Text = "最小安全率（耐力作用比）";
            // 
            // txtMojiSize4
            // 
            this.txtMojiSize4.Location = new System.Drawing.Point(180, 118);
            this.txtMojiSize4.Name = "txtMojiSize4";
            this.txtMojiSize4.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize4.TabIndex = 13;
            this.txtMojiSize4.Text = "0.00";
            this.txtMojiSize4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize4.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(256, 121);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(24, 12);
            this.label19.TabIndex = 14;
            this.label19.Text = "mm";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 146);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 12);
            this.label20.TabIndex = 15;
            this.label20.Text = "点番号";
            // 
            // txtMojiSize7
            // 
            this.txtMojiSize7.Location = new System.Drawing.Point(180, 143);
            this.txtMojiSize7.Name = "txtMojiSize7";
            this.txtMojiSize7.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize7.TabIndex = 16;
            this.txtMojiSize7.Text = "0.00";
            this.txtMojiSize7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize7.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(256, 146);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(24, 12);
            this.label21.TabIndex = 17;
            this.label21.Text = "mm";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 171);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 12);
            this.label22.TabIndex = 18;
            this.label22.Text = "コンター";
            // 
            // txtMojiSize9
            // 
            this.txtMojiSize9.Location = new System.Drawing.Point(180, 168);
            this.txtMojiSize9.Name = "txtMojiSize9";
            this.txtMojiSize9.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize9.TabIndex = 19;
            this.txtMojiSize9.Text = "0.00";
            this.txtMojiSize9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize9.Validating += new System.ComponentModel.CancelEventHandler(this.txtMojiSize_Validating);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(256, 171);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(24, 12);
            this.label23.TabIndex = 20;
            this.label23.Text = "mm";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label24);
            this.groupBox4.Controls.Add(this.txtMojiSize5);
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.txtMojiSize6);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.txtMojiSize8);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Location = new System.Drawing.Point(12, 372);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 96);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "荷重の作図スケール（荷重１当りの長さ）";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(48, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "上載荷重";
            // 
            // txtMojiSize5
            // 
            this.txtMojiSize5.Location = new System.Drawing.Point(120, 18);
            this.txtMojiSize5.Name = "txtMojiSize5";
            this.txtMojiSize5.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize5.TabIndex = 1;
            this.txtMojiSize5.Text = "0.000";
            this.txtMojiSize5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize5.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoadScale_Validating);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(196, 21);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(108, 12);
            this.label25.TabIndex = 2;
            this.label25.Text = "mm/(kN/㎡)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 46);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(48, 12);
            this.label26.TabIndex = 3;
            this.label26.Text = "水平外力";
            // 
            // txtMojiSize6
            // 
            this.txtMojiSize6.Location = new System.Drawing.Point(120, 43);
            this.txtMojiSize6.Name = "txtMojiSize6";
            this.txtMojiSize6.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize6.TabIndex = 4;
            this.txtMojiSize6.Text = "0.000";
            this.txtMojiSize6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize6.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoadScale_Validating);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(196, 46);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(108, 12);
            this.label27.TabIndex = 5;
            this.label27.Text = "mm/(kN/m)";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(16, 71);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(72, 12);
            this.label28.TabIndex = 6;
            this.label28.Text = "矢板受働土圧";
            // 
            // txtMojiSize8
            // 
            this.txtMojiSize8.Location = new System.Drawing.Point(120, 68);
            this.txtMojiSize8.Name = "txtMojiSize8";
            this.txtMojiSize8.Size = new System.Drawing.Size(70, 19);
            this.txtMojiSize8.TabIndex = 7;
            this.txtMojiSize8.Text = "0.000";
            this.txtMojiSize8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMojiSize8.Validating += new System.ComponentModel.CancelEventHandler(this.txtLoadScale_Validating);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(196, 71);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(108, 12);
            this.label29.TabIndex = 8;
            this.label29.Text = "mm/(kN/㎡)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.txtDrawKeta0);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.txtDrawKeta1);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.txtDrawKeta2);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.txtDrawKeta3);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.txtDrawKeta4);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.txtDrawKeta5);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.txtDrawKeta6);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.txtDrawKeta7);
            this.groupBox5.Location = new System.Drawing.Point(324, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(300, 218);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "小数点以下桁数";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(16, 21);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "安全率（耐力作用比）";
            // 
            // txtDrawKeta0
            // 
            this.txtDrawKeta0.Location = new System.Drawing.Point(220, 18);
            this.txtDrawKeta0.Name = "txtDrawKeta0";
            this.txtDrawKeta0.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta0.TabIndex = 1;
            this.txtDrawKeta0.Text = "0";
            this.txtDrawKeta0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta0.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(16, 45);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(72, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "単位体積重量";
            // 
            // txtDrawKeta1
            // 
            this.txtDrawKeta1.Location = new System.Drawing.Point(220, 42);
            this.txtDrawKeta1.Name = "txtDrawKeta1";
            this.txtDrawKeta1.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta1.TabIndex = 3;
            this.txtDrawKeta1.Text = "0";
            this.txtDrawKeta1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta1.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(16, 69);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(36, 12);
            this.label32.TabIndex = 4;
            this.label32.Text = "粘着力";
            // 
            // txtDrawKeta2
            // 
            this.txtDrawKeta2.Location = new System.Drawing.Point(220, 66);
            this.txtDrawKeta2.Name = "txtDrawKeta2";
            this.txtDrawKeta2.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta2.TabIndex = 5;
            this.txtDrawKeta2.Text = "0";
            this.txtDrawKeta2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta2.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(16, 93);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 12);
            this.label33.TabIndex = 6;
            this.label33.Text = "内部摩擦角";
            // 
            // txtDrawKeta3
            // 
            this.txtDrawKeta3.Location = new System.Drawing.Point(220, 90);
            this.txtDrawKeta3.Name = "txtDrawKeta3";
            this.txtDrawKeta3.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta3.TabIndex = 7;
            this.txtDrawKeta3.Text = "0";
            this.txtDrawKeta3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta3.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(16, 117);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(48, 12);
            this.label34.TabIndex = 8;
            this.label34.Text = "水平外力";
            // 
            // txtDrawKeta4
            // 
            this.txtDrawKeta4.Location = new System.Drawing.Point(220, 114);
            this.txtDrawKeta4.Name = "txtDrawKeta4";
            this.txtDrawKeta4.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta4.TabIndex = 9;
            this.txtDrawKeta4.Text = "0";
            this.txtDrawKeta4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta4.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(16, 141);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(48, 12);
            this.label35.TabIndex = 10;
            this.label35.Text = "上載荷重";
            // 
            // txtDrawKeta5
            // 
            this.txtDrawKeta5.Location = new System.Drawing.Point(220, 138);
            this.txtDrawKeta5.Name = "txtDrawKeta5";
            this.txtDrawKeta5.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta5.TabIndex = 11;
            this.txtDrawKeta5.Text = "0";
            this.txtDrawKeta5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta5.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(16, 165);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(72, 12);
            this.label36.TabIndex = 12;
            this.label36.Text = "矢板受働土圧";
            // 
            // txtDrawKeta6
            // 
            this.txtDrawKeta6.Location = new System.Drawing.Point(220, 162);
            this.txtDrawKeta6.Name = "txtDrawKeta6";
            this.txtDrawKeta6.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta6.TabIndex = 13;
            this.txtDrawKeta6.Text = "0";
            this.txtDrawKeta6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta6.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(16, 189);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(168, 12);
            this.label37.TabIndex = 14;
            this.label37.Text = "起動力・抵抗力（モーメント）";
            // 
            // txtDrawKeta7
            // 
            this.txtDrawKeta7.Location = new System.Drawing.Point(220, 186);
            this.txtDrawKeta7.Name = "txtDrawKeta7";
            this.txtDrawKeta7.Size = new System.Drawing.Size(50, 19);
            this.txtDrawKeta7.TabIndex = 15;
            this.txtDrawKeta7.Text = "0";
            this.txtDrawKeta7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDrawKeta7.Validating += new System.ComponentModel.CancelEventHandler(this.txtInt_Validating);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkCalMSw);
            this.groupBox6.Controls.Add(this.chkFlagDC2);
            this.groupBox6.Controls.Add(this.chkColorSw);
            this.groupBox6.Controls.Add(this.chkColorMap);
            this.groupBox6.Location = new System.Drawing.Point(324, 236);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(300, 68);
            this.groupBox6.TabIndex = 7;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "作図図面";
            // 
            // chkCalMSw
            // 
            this.chkCalMSw.AutoSize = true;
            this.chkCalMSw.Location = new System.Drawing.Point(16, 20);
            this.chkCalMSw.Name = "chkCalMSw";
            this.chkCalMSw.Size = new System.Drawing.Size(80, 16);
            this.chkCalMSw.TabIndex = 0;
            this.chkCalMSw.Text = "安全率一覧";
            this.chkCalMSw.UseVisualStyleBackColor = true;
            // 
            // chkFlagDC2
            // 
            this.chkFlagDC2.AutoSize = true;
            this.chkFlagDC2.Location = new System.Drawing.Point(150, 20);
            this.chkFlagDC2.Name = "chkFlagDC2";
            this.chkFlagDC2.Size = new System.Drawing.Size(80, 16);
            this.chkFlagDC2.TabIndex = 1;
            this.chkFlagDC2.Text = "コンター図";
            this.chkFlagDC2.UseVisualStyleBackColor = true;
            // 
            // chkColorSw
            // 
            this.chkColorSw.AutoSize = true;
            this.chkColorSw.Location = new System.Drawing.Point(16, 43);
            this.chkColorSw.Name = "chkColorSw";
            this.chkColorSw.Size = new System.Drawing.Size(128, 16);
            this.chkColorSw.TabIndex = 2;
            this.chkColorSw.Text = "ブロック塗りつぶし";
            this.chkColorSw.UseVisualStyleBackColor = true;
            // 
            // chkColorMap
            // 
            this.chkColorMap.AutoSize = true;
            this.chkColorMap.Location = new System.Drawing.Point(150, 43);
            this.chkColorMap.Name = "chkColorMap";
            this.chkColorMap.Size = new System.Drawing.Size(116, 16);
            this.chkColorMap.TabIndex = 3;
            this.chkColorMap.Text = "カラーコンター図";
            this.chkColorMap.UseVisualStyleBackColor = true;
            // 
            // grpMojiSize14
            // 
            // 直線すべりでは呼び出し側が使用不可にする
            this.grpMojiSize14.Controls.Add(this.rdoMojiSize140);
            this.grpMojiSize14.Controls.Add(this.rdoMojiSize141);
            this.grpMojiSize14.Location = new System.Drawing.Point(324, 310);
            this.grpMojiSize14.Name = "grpMojiSize14";
            this.grpMojiSize14.Size = new System.Drawing.Size(145, 68);
            this.grpMojiSize14.TabIndex = 8;
            this.grpMojiSize14.TabStop = false;
            this.grpMojiSize14.Text = "円弧中心の表示";
            // 
            // rdoMojiSize140
            // 
            this.rdoMojiSize140.AutoSize = true;
            this.rdoMojiSize140.Location = new System.Drawing.Point(16, 20);
            this.rdoMojiSize140.Name = "rdoMojiSize140";
            this.rdoMojiSize140.Size = new System.Drawing.Size(44, 16);
            this.rdoMojiSize140.TabIndex = 0;
            this.rdoMojiSize140.TabStop = true;
            this.rdoMojiSize140.Text = "○印";
            this.rdoMojiSize140.UseVisualStyleBackColor = true;
            // 
            // rdoMojiSize141
            // 
            this.rdoMojiSize141.AutoSize = true;
            this.rdoMojiSize141.Location = new System.Drawing.Point(16, 43);
            this.rdoMojiSize141.Name = "rdoMojiSize141";
            this.rdoMojiSize141.Size = new System.Drawing.Size(44, 16);
            this.rdoMojiSize141.TabIndex = 1;
            this.rdoMojiSize141.TabStop = true;
            this.rdoMojiSize141.Text = "格子";
            this.rdoMojiSize141.UseVisualStyleBackColor = true;
            // 
            // grpDrawEnkSw
            // 
            // 直線すべりでは呼び出し側が使用不可にする
            this.grpDrawEnkSw.Controls.Add(this.chkDrawEnkSw0);
            this.grpDrawEnkSw.Controls.Add(this.chkDrawEnkSw1);
            this.grpDrawEnkSw.Controls.Add(this.chkDrawEnkSw2);
            this.grpDrawEnkSw.Controls.Add(this.chkDrawEnkSw3);
            this.grpDrawEnkSw.Location = new System.Drawing.Point(479, 310);
            this.grpDrawEnkSw.Name = "grpDrawEnkSw";
            this.grpDrawEnkSw.Size = new System.Drawing.Size(145, 68);
            this.grpDrawEnkSw.TabIndex = 9;
            this.grpDrawEnkSw.TabStop = false;
            this.grpDrawEnkSw.Text = "安全率を記入する計算次数";
            // 
            // chkDrawEnkSw0
            // 
            this.chkDrawEnkSw0.AutoSize = true;
            this.chkDrawEnkSw0.Location = new System.Drawing.Point(16, 20);
            this.chkDrawEnkSw0.Name = "chkDrawEnkSw0";
            this.chkDrawEnkSw0.Size = new System.Drawing.Size(44, 16);
            this.chkDrawEnkSw0.TabIndex = 0;
            this.chkDrawEnkSw0.Text = "１次";
            this.chkDrawEnkSw0.UseVisualStyleBackColor = true;
            // 
            // chkDrawEnkSw1
            // 
            this.chkDrawEnkSw1.AutoSize = true;
            this.chkDrawEnkSw1.Location = new System.Drawing.Point(76, 20);
            this.chkDrawEnkSw1.Name = "chkDrawEnkSw1";
            this.chkDrawEnkSw1.Size = new System.Drawing.Size(44, 16);
            this.chkDrawEnkSw1.TabIndex = 1;
            this.chkDrawEnkSw1.Text = "２次";
            this.chkDrawEnkSw1.UseVisualStyleBackColor = true;
            // 
            // chkDrawEnkSw2
            // 
            this.chkDrawEnkSw2.AutoSize = true;
            this.chkDrawEnkSw2.Location = new System.Drawing.Point(16, 43);
            this.chkDrawEnkSw2.Name = "chkDrawEnkSw2";
            this.chkDrawEnkSw2.Size = new System.Drawing.Size(44, 16);
            this.chkDrawEnkSw2.TabIndex = 2;
            this.chkDrawEnkSw2.Text = "３次";
            this.chkDrawEnkSw2.UseVisualStyleBackColor = true;
            // 
            // chkDrawEnkSw3
            // 
            this.chkDrawEnkSw3.AutoSize = true;
            this.chkDrawEnkSw3.Location = new System.Drawing.Point(76, 43);
            this.chkDrawEnkSw3.Name = "chkDrawEnkSw3";
            this.chkDrawEnkSw3.Size = new System.Drawing.Size(44, 16);
            this.chkDrawEnkSw3.TabIndex = 3;
            this.chkDrawEnkSw3.Text = "４次";
            this.chkDrawEnkSw3.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rdoMojiSize150);
            this.groupBox7.Controls.Add(this.rdoMojiSize151);
            this.groupBox7.Location = new System.Drawing.Point(324, 384);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(300, 68);
            this.groupBox7.TabIndex = 10;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "土質条件の記入";
            // 
            // rdoMojiSize150
            // 
            this.rdoMojiSize150.AutoSize = true;
            this.rdoMojiSize150.Location = new System.Drawing.Point(16, 20);
            this.rdoMojiSize150.Name = "rdoMojiSize150";
            this.rdoMojiSize150.Size = new System.Drawing.Size(116, 16);
            this.rdoMojiSize150.TabIndex = 0;
            this.rdoMojiSize150.TabStop = true;
            this.rdoMojiSize150.Text = "各ブロックに記入";
            this.rdoMojiSize150.UseVisualStyleBackColor = true;
            // 
            // rdoMojiSize151
            // 
            this.rdoMojiSize151.AutoSize = true;
            this.rdoMojiSize151.Location = new System.Drawing.Point(16, 43);
            this.rdoMojiSize151.Name = "rdoMojiSize151";
            this.rdoMojiSize151.Size = new System.Drawing.Size(236, 16);
            this.rdoMojiSize151.TabIndex = 1;
            this.rdoMojiSize151.TabStop = true;
            this.rdoMojiSize151.Text = "ブロック番号のみ記入し、一覧表を作図";
            this.rdoMojiSize151.UseVisualStyleBackColor = true;
            // 
            // chkDrawCFSw
            // 
            this.chkDrawCFSw.AutoSize = true;
            this.chkDrawCFSw.Location = new System.Drawing.Point(336, 458);
            this.chkDrawCFSw.Name = "chkDrawCFSw";
            this.chkDrawCFSw.Size = new System.Drawing.Size(152, 16);
            this.chkDrawCFSw.TabIndex = 11;
            this.chkDrawCFSw.Text = "ｃ、φが０のときも記入";
            this.chkDrawCFSw.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(438, 484);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 20);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(534, 484);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 20);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DrawJkn
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(636, 516);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkDrawCFSw);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.grpDrawEnkSw);
            this.Controls.Add(this.grpMojiSize14);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.txtZumenScale);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrawJkn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "作図条件";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.grpMojiSize14.ResumeLayout(false);
            this.grpMojiSize14.PerformLayout();
            this.grpDrawEnkSw.ResumeLayout(false);
            this.grpDrawEnkSw.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rdoFormSize0;
        public System.Windows.Forms.RadioButton rdoFormSize1;
        public System.Windows.Forms.RadioButton rdoFormSize2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtMarginTop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtMarginBottom;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtMarginLeft;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtMarginRight;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtZumenScale;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtMojiSize0;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtMojiSize1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtMojiSize2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txtMojiSize3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtMojiSize4;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txtMojiSize7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtMojiSize9;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.TextBox txtMojiSize5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.TextBox txtMojiSize6;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox txtMojiSize8;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.TextBox txtDrawKeta0;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.TextBox txtDrawKeta1;
        private System.Windows.Forms.Label label32;
        public System.Windows.Forms.TextBox txtDrawKeta2;
        private System.Windows.Forms.Label label33;
        public System.Windows.Forms.TextBox txtDrawKeta3;
        private System.Windows.Forms.Label label34;
        public System.Windows.Forms.TextBox txtDrawKeta4;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.TextBox txtDrawKeta5;
        private System.Windows.Forms.Label label36;
        public System.Windows.Forms.TextBox txtDrawKeta6;
        private System.Windows.Forms.Label label37;
        public System.Windows.Forms.TextBox txtDrawKeta7;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.CheckBox chkCalMSw;
        public System.Windows.Forms.CheckBox chkFlagDC2;
        public System.Windows.Forms.CheckBox chkColorSw;
        public System.Windows.Forms.CheckBox chkColorMap;
        public System.Windows.Forms.GroupBox grpMojiSize14;
        public System.Windows.Forms.RadioButton rdoMojiSize140;
        public System.Windows.Forms.RadioButton rdoMojiSize141;
        public System.Windows.Forms.GroupBox grpDrawEnkSw;
        public System.Windows.Forms.CheckBox chkDrawEnkSw0;
        public System.Windows.Forms.CheckBox chkDrawEnkSw1;
        public System.Windows.Forms.CheckBox chkDrawEnkSw2;
        public System.Windows.Forms.CheckBox chkDrawEnkSw3;
        private System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.RadioButton rdoMojiSize150;
        public System.Windows.Forms.RadioButton rdoMojiSize151;
        public System.Windows.Forms.CheckBox chkDrawCFSw;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
