using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    partial class CalJkn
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtBikou = new System.Windows.Forms.TextBox();
            this.rdoCalFlag0 = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblZan = new System.Windows.Forms.Label();
            this.btnYaitaJkn = new System.Windows.Forms.Button();
            this.btnZanTBL = new System.Windows.Forms.Button();
            this.rdoCalFlag5 = new System.Windows.Forms.RadioButton();
            this.rdoCalFlag4 = new System.Windows.Forms.RadioButton();
            this.rdoCalFlag2 = new System.Windows.Forms.RadioButton();
            this.grpIchiranSw = new System.Windows.Forms.GroupBox();
            this.rdoIchiranSw1 = new System.Windows.Forms.RadioButton();
            this.rdoIchiranSw0 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHaba = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblJyo2 = new System.Windows.Forms.Label();
            this.lblJyo1 = new System.Windows.Forms.Label();
            this.lblJyo0 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtJyoFMax2 = new System.Windows.Forms.TextBox();
            this.txtJyoFMin2 = new System.Windows.Forms.TextBox();
            this.txtJyoMax2 = new System.Windows.Forms.TextBox();
            this.txtJyoMin2 = new System.Windows.Forms.TextBox();
            this.txtJyoFMax1 = new System.Windows.Forms.TextBox();
            this.txtJyoFMin1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtJyoMax1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtJyoMin1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtJyoFMax0 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtJyoFMin0 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtJyoMax0 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtJyoMin0 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSuiX2 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtSuiX1 = new System.Windows.Forms.TextBox();
            this.txtSuiX0 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.lblSui2 = new System.Windows.Forms.Label();
            this.lblSui1 = new System.Windows.Forms.Label();
            this.lblSui0 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSuiF2 = new System.Windows.Forms.TextBox();
            this.txtSuiY2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSuiF1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSuiY1 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSuiF0 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSuiY0 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.grpSunaType = new System.Windows.Forms.GroupBox();
            this.rdoSunaType4 = new System.Windows.Forms.RadioButton();
            this.rdoSunaType3 = new System.Windows.Forms.RadioButton();
            this.rdoSunaType2 = new System.Windows.Forms.RadioButton();
            this.picSunaType = new System.Windows.Forms.PictureBox();
            this.rdoSunaType1 = new System.Windows.Forms.RadioButton();
            this.rdoSunaType0 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtNenHk = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnNenTBL = new System.Windows.Forms.Button();
            this.rdoNenSw1 = new System.Windows.Forms.RadioButton();
            this.rdoNenSw0 = new System.Windows.Forms.RadioButton();
            this.txtSuiKh = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.chkSuiKSw = new System.Windows.Forms.CheckBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtCalFMin = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtCalFHan = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.grpKidouSw = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.rdoKidouSw1 = new System.Windows.Forms.RadioButton();
            this.rdoKidouSw0 = new System.Windows.Forms.RadioButton();
            this.chkPAnzenSw = new System.Windows.Forms.CheckBox();
            this.btnPAnzenJkn = new System.Windows.Forms.Button();
            this.txtWaterWeight = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rdoMarumeSw1 = new System.Windows.Forms.RadioButton();
            this.rdoMarumeSw0 = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblPAnzenMsg = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtCalFMax = new System.Windows.Forms.TextBox();
            this.groupBox4.SuspendLayout();
            this.grpIchiranSw.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpSunaType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSunaType)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.grpKidouSw.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "業務名";
            // 
            // txtBikou
            // 
            this.txtBikou.Location = new System.Drawing.Point(59, 13);
            this.txtBikou.Name = "txtBikou";
            this.txtBikou.Size = new System.Drawing.Size(783, 19);
            this.txtBikou.TabIndex = 1;
            // 
            // rdoCalFlag0
            // 
            this.rdoCalFlag0.AutoSize = true;
            this.rdoCalFlag0.Location = new System.Drawing.Point(8, 19);
            this.rdoCalFlag0.Name = "rdoCalFlag0";
            this.rdoCalFlag0.Size = new System.Drawing.Size(146, 16);
            this.rdoCalFlag0.TabIndex = 0;
            this.rdoCalFlag0.TabStop = true;
            this.rdoCalFlag0.Text = "円弧（修正フェレニウス法）";
            this.rdoCalFlag0.UseVisualStyleBackColor = true;
            this.rdoCalFlag0.CheckedChanged += new System.EventHandler(this.rdoCalFlag_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblZan);
            this.groupBox4.Controls.Add(this.btnYaitaJkn);
            this.groupBox4.Controls.Add(this.btnZanTBL);
            this.groupBox4.Controls.Add(this.rdoCalFlag5);
            this.groupBox4.Controls.Add(this.rdoCalFlag4);
            this.groupBox4.Controls.Add(this.rdoCalFlag2);
            this.groupBox4.Controls.Add(this.rdoCalFlag0);
            this.groupBox4.Location = new System.Drawing.Point(14, 44);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(331, 113);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "すべり崩壊の検討方法";
            // 
            // lblZan
            // 
            this.lblZan.AutoSize = true;
            this.lblZan.ForeColor = System.Drawing.Color.Red;
            this.lblZan.Location = new System.Drawing.Point(248, 66);
            this.lblZan.Name = "lblZan";
            this.lblZan.Size = new System.Drawing.Size(37, 12);
            this.lblZan.TabIndex = 96;
            this.lblZan.Text = "1.0000\r\n";
            this.lblZan.Visible = false;
            // 
            // btnYaitaJkn
            // 
            this.btnYaitaJkn.Location = new System.Drawing.Point(212, 43);
            this.btnYaitaJkn.Name = "btnYaitaJkn";
            this.btnYaitaJkn.Size = new System.Drawing.Size(109, 20);
            this.btnYaitaJkn.TabIndex = 6;
            this.btnYaitaJkn.Text = "矢板設定";
            this.btnYaitaJkn.UseVisualStyleBackColor = true;
            this.btnYaitaJkn.Visible = false;
            this.btnYaitaJkn.Click += new System.EventHandler(this.btnYaitaJkn_Click);
            // 
            // btnZanTBL
            // 
            this.btnZanTBL.Location = new System.Drawing.Point(212, 81);
            this.btnZanTBL.Name = "btnZanTBL";
            this.btnZanTBL.Size = new System.Drawing.Size(109, 20);
            this.btnZanTBL.TabIndex = 7;
            this.btnZanTBL.Text = "残留水位線設定";
            this.btnZanTBL.UseVisualStyleBackColor = true;
            this.btnZanTBL.Visible = false;
            this.btnZanTBL.Click += new System.EventHandler(this.btnZanTBL_Click);
            // 
            // rdoCalFlag5
            // 
            this.rdoCalFlag5.AutoSize = true;
            this.rdoCalFlag5.Location = new System.Drawing.Point(8, 86);
            this.rdoCalFlag5.Name = "rdoCalFlag5";
            this.rdoCalFlag5.Size = new System.Drawing.Size(75, 16);
            this.rdoCalFlag5.TabIndex = 4;
            this.rdoCalFlag5.TabStop = true;
            this.rdoCalFlag5.Text = "直線すべり";
            this.rdoCalFlag5.UseVisualStyleBackColor = true;
            this.rdoCalFlag5.CheckedChanged += new System.EventHandler(this.rdoCalFlag_CheckedChanged);
            // 
            // rdoCalFlag4
            // 
            this.rdoCalFlag4.AutoSize = true;
            this.rdoCalFlag4.Location = new System.Drawing.Point(8, 63);
            this.rdoCalFlag4.Name = "rdoCalFlag4";
            this.rdoCalFlag4.Size = new System.Drawing.Size(183, 16);
            this.rdoCalFlag4.TabIndex = 2;
            this.rdoCalFlag4.TabStop = true;
            this.rdoCalFlag4.Text = "円弧（簡易ビショップ法 β=1/3.5）";
            this.rdoCalFlag4.UseVisualStyleBackColor = true;
            this.rdoCalFlag4.CheckedChanged += new System.EventHandler(this.rdoCalFlag_CheckedChanged);
            // 
            // rdoCalFlag2
            // 
            this.rdoCalFlag2.AutoSize = true;
            this.rdoCalFlag2.Location = new System.Drawing.Point(8, 41);
            this.rdoCalFlag2.Name = "rdoCalFlag2";
            this.rdoCalFlag2.Size = new System.Drawing.Size(135, 16);
            this.rdoCalFlag2.TabIndex = 1;
            this.rdoCalFlag2.TabStop = true;
            this.rdoCalFlag2.Text = "円弧（簡易ビショップ法）";
            this.rdoCalFlag2.UseVisualStyleBackColor = true;
            this.rdoCalFlag2.CheckedChanged += new System.EventHandler(this.rdoCalFlag_CheckedChanged);
            // 
            // grpIchiranSw
            // 
            this.grpIchiranSw.Controls.Add(this.rdoIchiranSw1);
            this.grpIchiranSw.Controls.Add(this.rdoIchiranSw0);
            this.grpIchiranSw.Location = new System.Drawing.Point(359, 44);
            this.grpIchiranSw.Name = "grpIchiranSw";
            this.grpIchiranSw.Size = new System.Drawing.Size(205, 67);
            this.grpIchiranSw.TabIndex = 3;
            this.grpIchiranSw.TabStop = false;
            this.grpIchiranSw.Text = "安全率一覧表（帳票）の形式";
            // 
            // rdoIchiranSw1
            // 
            this.rdoIchiranSw1.AutoSize = true;
            this.rdoIchiranSw1.Location = new System.Drawing.Point(8, 41);
            this.rdoIchiranSw1.Name = "rdoIchiranSw1";
            this.rdoIchiranSw1.Size = new System.Drawing.Size(124, 16);
            this.rdoIchiranSw1.TabIndex = 1;
            this.rdoIchiranSw1.TabStop = true;
            this.rdoIchiranSw1.Text = "安全率と半径を記入";
            this.rdoIchiranSw1.UseVisualStyleBackColor = true;
            // 
            // rdoIchiranSw0
            // 
            this.rdoIchiranSw0.AutoSize = true;
            this.rdoIchiranSw0.Location = new System.Drawing.Point(8, 19);
            this.rdoIchiranSw0.Name = "rdoIchiranSw0";
            this.rdoIchiranSw0.Size = new System.Drawing.Size(104, 16);
            this.rdoIchiranSw0.TabIndex = 0;
            this.rdoIchiranSw0.TabStop = true;
            this.rdoIchiranSw0.Text = "安全率のみ記入";
            this.rdoIchiranSw0.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(587, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 12);
            this.label2.TabIndex = 94;
            this.label2.Text = "すべり計算のスライス幅";
            // 
            // txtHaba
            // 
            this.txtHaba.Location = new System.Drawing.Point(707, 118);
            this.txtHaba.Name = "txtHaba";
            this.txtHaba.Size = new System.Drawing.Size(88, 19);
            this.txtHaba.TabIndex = 5;
            this.txtHaba.Text = "0.1000";
            this.txtHaba.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblJyo2);
            this.groupBox1.Controls.Add(this.lblJyo1);
            this.groupBox1.Controls.Add(this.lblJyo0);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtJyoFMax2);
            this.groupBox1.Controls.Add(this.txtJyoFMin2);
            this.groupBox1.Controls.Add(this.txtJyoMax2);
            this.groupBox1.Controls.Add(this.txtJyoMin2);
            this.groupBox1.Controls.Add(this.txtJyoFMax1);
            this.groupBox1.Controls.Add(this.txtJyoFMin1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtJyoMax1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtJyoMin1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtJyoFMax0);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtJyoFMin0);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtJyoMax0);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtJyoMin0);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(12, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(423, 141);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "上載荷重";
            // 
            // lblJyo2
            // 
            this.lblJyo2.AutoSize = true;
            this.lblJyo2.ForeColor = System.Drawing.Color.Red;
            this.lblJyo2.Location = new System.Drawing.Point(320, 15);
            this.lblJyo2.Name = "lblJyo2";
            this.lblJyo2.Size = new System.Drawing.Size(37, 12);
            this.lblJyo2.TabIndex = 99;
            this.lblJyo2.Text = "1.0000\r\n";
            // 
            // lblJyo1
            // 
            this.lblJyo1.AutoSize = true;
            this.lblJyo1.ForeColor = System.Drawing.Color.Red;
            this.lblJyo1.Location = new System.Drawing.Point(225, 15);
            this.lblJyo1.Name = "lblJyo1";
            this.lblJyo1.Size = new System.Drawing.Size(37, 12);
            this.lblJyo1.TabIndex = 98;
            this.lblJyo1.Text = "1.0000\r\n";
            // 
            // lblJyo0
            // 
            this.lblJyo0.AutoSize = true;
            this.lblJyo0.ForeColor = System.Drawing.Color.Red;
            this.lblJyo0.Location = new System.Drawing.Point(132, 15);
            this.lblJyo0.Name = "lblJyo0";
            this.lblJyo0.Size = new System.Drawing.Size(37, 12);
            this.lblJyo0.TabIndex = 97;
            this.lblJyo0.Text = "1.0000\r\n";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(379, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 12);
            this.label12.TabIndex = 64;
            this.label12.Text = "kN/㎡";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(379, 87);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 12);
            this.label11.TabIndex = 63;
            this.label11.Text = "kN/㎡";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(379, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 12);
            this.label10.TabIndex = 62;
            this.label10.Text = "m";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(379, 37);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 12);
            this.label9.TabIndex = 61;
            this.label9.Text = "m";
            // 
            // txtJyoFMax2
            // 
            this.txtJyoFMax2.Location = new System.Drawing.Point(286, 109);
            this.txtJyoFMax2.Name = "txtJyoFMax2";
            this.txtJyoFMax2.Size = new System.Drawing.Size(88, 19);
            this.txtJyoFMax2.TabIndex = 60;
            this.txtJyoFMax2.Text = "0.0000";
            this.txtJyoFMax2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtJyoFMin2
            // 
            this.txtJyoFMin2.Location = new System.Drawing.Point(286, 84);
            this.txtJyoFMin2.Name = "txtJyoFMin2";
            this.txtJyoFMin2.Size = new System.Drawing.Size(88, 19);
            this.txtJyoFMin2.TabIndex = 59;
            this.txtJyoFMin2.Text = "0.0000";
            this.txtJyoFMin2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtJyoMax2
            // 
            this.txtJyoMax2.Location = new System.Drawing.Point(286, 59);
            this.txtJyoMax2.Name = "txtJyoMax2";
            this.txtJyoMax2.Size = new System.Drawing.Size(88, 19);
            this.txtJyoMax2.TabIndex = 58;
            this.txtJyoMax2.Text = "0.0000";
            this.txtJyoMax2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtJyoMin2
            // 
            this.txtJyoMin2.Location = new System.Drawing.Point(286, 34);
            this.txtJyoMin2.Name = "txtJyoMin2";
            this.txtJyoMin2.Size = new System.Drawing.Size(88, 19);
            this.txtJyoMin2.TabIndex = 57;
            this.txtJyoMin2.Text = "0.0000";
            this.txtJyoMin2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtJyoFMax1
            // 
            this.txtJyoFMax1.Location = new System.Drawing.Point(192, 109);
            this.txtJyoFMax1.Name = "txtJyoFMax1";
            this.txtJyoFMax1.Size = new System.Drawing.Size(88, 19);
            this.txtJyoFMax1.TabIndex = 56;
            this.txtJyoFMax1.Text = "0.0000";
            this.txtJyoFMax1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtJyoFMin1
            // 
            this.txtJyoFMin1.Location = new System.Drawing.Point(192, 84);
            this.txtJyoFMin1.Name = "txtJyoFMin1";
            this.txtJyoFMin1.Size = new System.Drawing.Size(88, 19);
            this.txtJyoFMin1.TabIndex = 55;
            this.txtJyoFMin1.Text = "0.0000";
            this.txtJyoFMin1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(289, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 12);
            this.label8.TabIndex = 54;
            this.label8.Text = "（３）";
            // 
            // txtJyoMax1
            // 
            this.txtJyoMax1.Location = new System.Drawing.Point(192, 59);
            this.txtJyoMax1.Name = "txtJyoMax1";
            this.txtJyoMax1.Size = new System.Drawing.Size(88, 19);
            this.txtJyoMax1.TabIndex = 53;
            this.txtJyoMax1.Text = "0.0000";
            this.txtJyoMax1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(194, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "（２）";
            // 
            // txtJyoMin1
            // 
            this.txtJyoMin1.Location = new System.Drawing.Point(192, 34);
            this.txtJyoMin1.Name = "txtJyoMin1";
            this.txtJyoMin1.Size = new System.Drawing.Size(88, 19);
            this.txtJyoMin1.TabIndex = 51;
            this.txtJyoMin1.Text = "0.0000";
            this.txtJyoMin1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(101, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "（１）";
            // 
            // txtJyoFMax0
            // 
            this.txtJyoFMax0.Location = new System.Drawing.Point(98, 109);
            this.txtJyoFMax0.Name = "txtJyoFMax0";
            this.txtJyoFMax0.Size = new System.Drawing.Size(88, 19);
            this.txtJyoFMax0.TabIndex = 49;
            this.txtJyoFMax0.Text = "0.0000";
            this.txtJyoFMax0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 12);
            this.label5.TabIndex = 48;
            this.label5.Text = "上載荷重 Xmax";
            // 
            // txtJyoFMin0
            // 
            this.txtJyoFMin0.Location = new System.Drawing.Point(98, 84);
            this.txtJyoFMin0.Name = "txtJyoFMin0";
            this.txtJyoFMin0.Size = new System.Drawing.Size(88, 19);
            this.txtJyoFMin0.TabIndex = 47;
            this.txtJyoFMin0.Text = "0.0000";
            this.txtJyoFMin0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 87);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 12);
            this.label13.TabIndex = 46;
            this.label13.Text = "上載荷重 Xmin";
            // 
            // txtJyoMax0
            // 
            this.txtJyoMax0.Location = new System.Drawing.Point(98, 59);
            this.txtJyoMax0.Name = "txtJyoMax0";
            this.txtJyoMax0.Size = new System.Drawing.Size(88, 19);
            this.txtJyoMax0.TabIndex = 45;
            this.txtJyoMax0.Text = "0.0000";
            this.txtJyoMax0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "作用位置 Xmax";
            // 
            // txtJyoMin0
            // 
            this.txtJyoMin0.Location = new System.Drawing.Point(98, 34);
            this.txtJyoMin0.Name = "txtJyoMin0";
            this.txtJyoMin0.Size = new System.Drawing.Size(88, 19);
            this.txtJyoMin0.TabIndex = 43;
            this.txtJyoMin0.Text = "0.0000";
            this.txtJyoMin0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 37);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(82, 12);
            this.label7.TabIndex = 42;
            this.label7.Text = "作用位置 Xmin";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtSuiX2);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.txtSuiX1);
            this.groupBox2.Controls.Add(this.txtSuiX0);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Controls.Add(this.lblSui2);
            this.groupBox2.Controls.Add(this.lblSui1);
            this.groupBox2.Controls.Add(this.lblSui0);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txtSuiF2);
            this.groupBox2.Controls.Add(this.txtSuiY2);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txtSuiF1);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.txtSuiY1);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txtSuiF0);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.txtSuiY0);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Location = new System.Drawing.Point(448, 169);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(394, 141);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "水平外力";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(52, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(335, 12);
            this.label14.TabIndex = 108;
            this.label14.Text = "※地震時、上載荷重の慣性力を含めた水平外力を設定してください。";
            this.label14.Visible = false;
            // 
            // txtSuiX2
            // 
            this.txtSuiX2.Location = new System.Drawing.Point(260, 34);
            this.txtSuiX2.Name = "txtSuiX2";
            this.txtSuiX2.Size = new System.Drawing.Size(88, 19);
            this.txtSuiX2.TabIndex = 56;
            this.txtSuiX2.Text = "0.0000";
            this.txtSuiX2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(353, 37);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(14, 12);
            this.label38.TabIndex = 107;
            this.label38.Text = "m";
            // 
            // txtSuiX1
            // 
            this.txtSuiX1.Location = new System.Drawing.Point(166, 34);
            this.txtSuiX1.Name = "txtSuiX1";
            this.txtSuiX1.Size = new System.Drawing.Size(88, 19);
            this.txtSuiX1.TabIndex = 50;
            this.txtSuiX1.Text = "0.0000";
            this.txtSuiX1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtSuiX0
            // 
            this.txtSuiX0.Location = new System.Drawing.Point(72, 34);
            this.txtSuiX0.Name = "txtSuiX0";
            this.txtSuiX0.Size = new System.Drawing.Size(88, 19);
            this.txtSuiX0.TabIndex = 41;
            this.txtSuiX0.Text = "0.0000";
            this.txtSuiX0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 37);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(64, 12);
            this.label39.TabIndex = 103;
            this.label39.Text = "作用位置 X";
            // 
            // lblSui2
            // 
            this.lblSui2.AutoSize = true;
            this.lblSui2.ForeColor = System.Drawing.Color.Red;
            this.lblSui2.Location = new System.Drawing.Point(295, 15);
            this.lblSui2.Name = "lblSui2";
            this.lblSui2.Size = new System.Drawing.Size(37, 12);
            this.lblSui2.TabIndex = 102;
            this.lblSui2.Text = "1.0000\r\n";
            // 
            // lblSui1
            // 
            this.lblSui1.AutoSize = true;
            this.lblSui1.ForeColor = System.Drawing.Color.Red;
            this.lblSui1.Location = new System.Drawing.Point(200, 15);
            this.lblSui1.Name = "lblSui1";
            this.lblSui1.Size = new System.Drawing.Size(37, 12);
            this.lblSui1.TabIndex = 101;
            this.lblSui1.Text = "1.0000\r\n";
            // 
            // lblSui0
            // 
            this.lblSui0.AutoSize = true;
            this.lblSui0.ForeColor = System.Drawing.Color.Red;
            this.lblSui0.Location = new System.Drawing.Point(107, 15);
            this.lblSui0.Name = "lblSui0";
            this.lblSui0.Size = new System.Drawing.Size(37, 12);
            this.lblSui0.TabIndex = 100;
            this.lblSui0.Text = "1.0000\r\n";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(353, 87);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 12);
            this.label16.TabIndex = 62;
            this.label16.Text = "kN/m";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(353, 62);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 12);
            this.label17.TabIndex = 61;
            this.label17.Text = "m";
            // 
            // txtSuiF2
            // 
            this.txtSuiF2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuiF2.Location = new System.Drawing.Point(260, 84);
            this.txtSuiF2.Name = "txtSuiF2";
            this.txtSuiF2.Size = new System.Drawing.Size(88, 19);
            this.txtSuiF2.TabIndex = 58;
            this.txtSuiF2.Text = "0.0000";
            this.txtSuiF2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // txtSuiY2
            // 
            this.txtSuiY2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSuiY2.Location = new System.Drawing.Point(260, 59);
            this.txtSuiY2.Name = "txtSuiY2";
            this.txtSuiY2.Size = new System.Drawing.Size(88, 19);
            this.txtSuiY2.TabIndex = 57;
            this.txtSuiY2.Text = "0.0000";
            this.txtSuiY2.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(264, 15);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(25, 12);
            this.label18.TabIndex = 54;
            this.label18.Text = "（３）";
            // 
            // txtSuiF1
            // 
            this.txtSuiF1.Location = new System.Drawing.Point(166, 84);
            this.txtSuiF1.Name = "txtSuiF1";
            this.txtSuiF1.Size = new System.Drawing.Size(88, 19);
            this.txtSuiF1.TabIndex = 53;
            this.txtSuiF1.Text = "0.0000";
            this.txtSuiF1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(169, 15);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(25, 12);
            this.label19.TabIndex = 52;
            this.label19.Text = "（２）";
            // 
            // txtSuiY1
            // 
            this.txtSuiY1.Location = new System.Drawing.Point(166, 59);
            this.txtSuiY1.Name = "txtSuiY1";
            this.txtSuiY1.Size = new System.Drawing.Size(88, 19);
            this.txtSuiY1.TabIndex = 51;
            this.txtSuiY1.Text = "0.0000";
            this.txtSuiY1.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(76, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(25, 12);
            this.label20.TabIndex = 49;
            this.label20.Text = "（１）";
            // 
            // txtSuiF0
            // 
            this.txtSuiF0.Location = new System.Drawing.Point(72, 84);
            this.txtSuiF0.Name = "txtSuiF0";
            this.txtSuiF0.Size = new System.Drawing.Size(88, 19);
            this.txtSuiF0.TabIndex = 45;
            this.txtSuiF0.Text = "0.0000";
            this.txtSuiF0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(7, 87);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 44;
            this.label23.Text = "水平外力";
            // 
            // txtSuiY0
            // 
            this.txtSuiY0.Location = new System.Drawing.Point(72, 59);
            this.txtSuiY0.Name = "txtSuiY0";
            this.txtSuiY0.Size = new System.Drawing.Size(88, 19);
            this.txtSuiY0.TabIndex = 43;
            this.txtSuiY0.Text = "0.0000";
            this.txtSuiY0.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(7, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 12);
            this.label24.TabIndex = 42;
            this.label24.Text = "作用高さ Y";
            // 
            // grpSunaType
            // 
            this.grpSunaType.Controls.Add(this.rdoSunaType4);
            this.grpSunaType.Controls.Add(this.rdoSunaType3);
            this.grpSunaType.Controls.Add(this.rdoSunaType2);
            this.grpSunaType.Controls.Add(this.picSunaType);
            this.grpSunaType.Controls.Add(this.rdoSunaType1);
            this.grpSunaType.Controls.Add(this.rdoSunaType0);
            this.grpSunaType.Location = new System.Drawing.Point(12, 316);
            this.grpSunaType.Name = "grpSunaType";
            this.grpSunaType.Size = new System.Drawing.Size(423, 102);
            this.grpSunaType.TabIndex = 69;
            this.grpSunaType.TabStop = false;
            this.grpSunaType.Text = "砂杭の計算式";
            // 
            // rdoSunaType4
            // 
            this.rdoSunaType4.AutoSize = true;
            this.rdoSunaType4.Location = new System.Drawing.Point(274, 19);
            this.rdoSunaType4.Name = "rdoSunaType4";
            this.rdoSunaType4.Size = new System.Drawing.Size(43, 16);
            this.rdoSunaType4.TabIndex = 4;
            this.rdoSunaType4.TabStop = true;
            this.rdoSunaType4.Text = "５式";
            this.rdoSunaType4.UseVisualStyleBackColor = true;
            this.rdoSunaType4.CheckedChanged += new System.EventHandler(this.rdoSunaType_CheckedChanged);
            // 
            // rdoSunaType3
            // 
            this.rdoSunaType3.AutoSize = true;
            this.rdoSunaType3.Location = new System.Drawing.Point(208, 19);
            this.rdoSunaType3.Name = "rdoSunaType3";
            this.rdoSunaType3.Size = new System.Drawing.Size(43, 16);
            this.rdoSunaType3.TabIndex = 3;
            this.rdoSunaType3.TabStop = true;
            this.rdoSunaType3.Text = "４式";
            this.rdoSunaType3.UseVisualStyleBackColor = true;
            this.rdoSunaType3.CheckedChanged += new System.EventHandler(this.rdoSunaType_CheckedChanged);
            // 
            // rdoSunaType2
            // 
            this.rdoSunaType2.AutoSize = true;
            this.rdoSunaType2.Location = new System.Drawing.Point(143, 19);
            this.rdoSunaType2.Name = "rdoSunaType2";
            this.rdoSunaType2.Size = new System.Drawing.Size(43, 16);
            this.rdoSunaType2.TabIndex = 2;
            this.rdoSunaType2.TabStop = true;
            this.rdoSunaType2.Text = "３式";
            this.rdoSunaType2.UseVisualStyleBackColor = true;
            this.rdoSunaType2.CheckedChanged += new System.EventHandler(this.rdoSunaType_CheckedChanged);
            // 
            // picSunaType
            // 
            this.picSunaType.Location = new System.Drawing.Point(9, 41);
            this.picSunaType.Name = "picSunaType";
            this.picSunaType.Size = new System.Drawing.Size(310, 50);
            this.picSunaType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSunaType.TabIndex = 62;
            this.picSunaType.TabStop = false;
            // 
            // rdoSunaType1
            // 
            this.rdoSunaType1.AutoSize = true;
            this.rdoSunaType1.Location = new System.Drawing.Point(76, 19);
            this.rdoSunaType1.Name = "rdoSunaType1";
            this.rdoSunaType1.Size = new System.Drawing.Size(43, 16);
            this.rdoSunaType1.TabIndex = 1;
            this.rdoSunaType1.TabStop = true;
            this.rdoSunaType1.Text = "２式";
            this.rdoSunaType1.UseVisualStyleBackColor = true;
            this.rdoSunaType1.CheckedChanged += new System.EventHandler(this.rdoSunaType_CheckedChanged);
            // 
            // rdoSunaType0
            // 
            this.rdoSunaType0.AutoSize = true;
            this.rdoSunaType0.Location = new System.Drawing.Point(8, 19);
            this.rdoSunaType0.Name = "rdoSunaType0";
            this.rdoSunaType0.Size = new System.Drawing.Size(43, 16);
            this.rdoSunaType0.TabIndex = 0;
            this.rdoSunaType0.TabStop = true;
            this.rdoSunaType0.Text = "１式";
            this.rdoSunaType0.UseVisualStyleBackColor = true;
            this.rdoSunaType0.CheckedChanged += new System.EventHandler(this.rdoSunaType_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.txtNenHk);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.btnNenTBL);
            this.groupBox5.Controls.Add(this.rdoNenSw1);
            this.groupBox5.Controls.Add(this.rdoNenSw0);
            this.groupBox5.Location = new System.Drawing.Point(448, 317);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(394, 102);
            this.groupBox5.TabIndex = 70;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "粘着力基準線";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(252, 64);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(136, 31);
            this.label36.TabIndex = 75;
            this.label36.Text = "[設定]-[粘着力基準線]\r\n画面で確認しながら作業可";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(232, 19);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 12);
            this.label22.TabIndex = 66;
            this.label22.Text = "m";
            // 
            // txtNenHk
            // 
            this.txtNenHk.Location = new System.Drawing.Point(138, 16);
            this.txtNenHk.Name = "txtNenHk";
            this.txtNenHk.Size = new System.Drawing.Size(88, 19);
            this.txtNenHk.TabIndex = 4;
            this.txtNenHk.Text = "0.0000";
            this.txtNenHk.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(25, 41);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(310, 12);
            this.label21.TabIndex = 64;
            this.label21.Text = "※粘着力（C=C0+K・Z）がC0となる位置（左式のZ=0となる位置）";
            // 
            // btnNenTBL
            // 
            this.btnNenTBL.Location = new System.Drawing.Point(138, 64);
            this.btnNenTBL.Name = "btnNenTBL";
            this.btnNenTBL.Size = new System.Drawing.Size(109, 20);
            this.btnNenTBL.TabIndex = 5;
            this.btnNenTBL.Text = "粘着力基準線設定";
            this.btnNenTBL.UseVisualStyleBackColor = true;
            this.btnNenTBL.Click += new System.EventHandler(this.btnNenTBL_Click);
            // 
            // rdoNenSw1
            // 
            this.rdoNenSw1.AutoSize = true;
            this.rdoNenSw1.Location = new System.Drawing.Point(8, 67);
            this.rdoNenSw1.Name = "rdoNenSw1";
            this.rdoNenSw1.Size = new System.Drawing.Size(128, 16);
            this.rdoNenSw1.TabIndex = 1;
            this.rdoNenSw1.TabStop = true;
            this.rdoNenSw1.Text = "粘着力基準線を設定\r\n";
            this.rdoNenSw1.UseVisualStyleBackColor = true;
            this.rdoNenSw1.CheckedChanged += new System.EventHandler(this.rdoNenSw_CheckedChanged);
            // 
            // rdoNenSw0
            // 
            this.rdoNenSw0.AutoSize = true;
            this.rdoNenSw0.Location = new System.Drawing.Point(8, 19);
            this.rdoNenSw0.Name = "rdoNenSw0";
            this.rdoNenSw0.Size = new System.Drawing.Size(128, 16);
            this.rdoNenSw0.TabIndex = 0;
            this.rdoNenSw0.TabStop = true;
            this.rdoNenSw0.Text = "粘着力基準高を設定\r\n";
            this.rdoNenSw0.UseVisualStyleBackColor = true;
            this.rdoNenSw0.CheckedChanged += new System.EventHandler(this.rdoNenSw_CheckedChanged);
            // 
            // txtSuiKh
            // 
            this.txtSuiKh.Location = new System.Drawing.Point(80, 430);
            this.txtSuiKh.Name = "txtSuiKh";
            this.txtSuiKh.Size = new System.Drawing.Size(88, 19);
            this.txtSuiKh.TabIndex = 72;
            this.txtSuiKh.Text = "0.0000";
            this.txtSuiKh.Validating += new System.ComponentModel.CancelEventHandler(this.txtSuiKh_Validating);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 433);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 71;
            this.label25.Text = "水平震度";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(173, 434);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(133, 12);
            this.label26.TabIndex = 73;
            this.label26.Text = "※「0.0」：常時、ビショップ法";
            // 
            // chkSuiKSw
            // 
            this.chkSuiKSw.AutoSize = true;
            this.chkSuiKSw.Location = new System.Drawing.Point(12, 464);
            this.chkSuiKSw.Name = "chkSuiKSw";
            this.chkSuiKSw.Size = new System.Drawing.Size(360, 28);
            this.chkSuiKSw.TabIndex = 74;
            this.chkSuiKSw.Text = "上載荷重の水平震度作用\r\n（抵抗力にかかる荷重の水平震度による低減に、上載荷重分も含める）";
            this.chkSuiKSw.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(27, 497);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(270, 24);
            this.label27.TabIndex = 75;
            this.label27.Text = "※上載荷重の慣性力を考慮しない場合、「作用しない」\r\n※直線すべりは、常に「作用しない」";
            // 
            // txtCalFMin
            // 
            this.txtCalFMin.Location = new System.Drawing.Point(79, 537);
            this.txtCalFMin.Name = "txtCalFMin";
            this.txtCalFMin.Size = new System.Drawing.Size(88, 19);
            this.txtCalFMin.TabIndex = 77;
            this.txtCalFMin.Text = "0.1000";
            this.txtCalFMin.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 540);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(65, 12);
            this.label28.TabIndex = 76;
            this.label28.Text = "安全率範囲";
            // 
            // txtCalFHan
            // 
            this.txtCalFHan.Location = new System.Drawing.Point(79, 567);
            this.txtCalFHan.Name = "txtCalFHan";
            this.txtCalFHan.Size = new System.Drawing.Size(88, 19);
            this.txtCalFHan.TabIndex = 79;
            this.txtCalFHan.Text = "1.0000";
            this.txtCalFHan.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(10, 570);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 97;
            this.label29.Text = "許容安全率";
            // 
            // grpKidouSw
            // 
            this.grpKidouSw.Controls.Add(this.label30);
            this.grpKidouSw.Controls.Add(this.rdoKidouSw1);
            this.grpKidouSw.Controls.Add(this.rdoKidouSw0);
            this.grpKidouSw.Location = new System.Drawing.Point(448, 425);
            this.grpKidouSw.Name = "grpKidouSw";
            this.grpKidouSw.Size = new System.Drawing.Size(394, 85);
            this.grpKidouSw.TabIndex = 80;
            this.grpKidouSw.TabStop = false;
            this.grpKidouSw.Text = "起動力／モーメントの計算方法";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(23, 63);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(202, 12);
            this.label30.TabIndex = 74;
            this.label30.Text = "※直線すべりは、常に「有効重量で計算」";
            // 
            // rdoKidouSw1
            // 
            this.rdoKidouSw1.AutoSize = true;
            this.rdoKidouSw1.Location = new System.Drawing.Point(8, 41);
            this.rdoKidouSw1.Name = "rdoKidouSw1";
            this.rdoKidouSw1.Size = new System.Drawing.Size(193, 16);
            this.rdoKidouSw1.TabIndex = 1;
            this.rdoKidouSw1.TabStop = true;
            this.rdoKidouSw1.Text = "有効重量で計算（浮力を考慮する）";
            this.rdoKidouSw1.UseVisualStyleBackColor = true;
            // 
            // rdoKidouSw0
            // 
            this.rdoKidouSw0.AutoSize = true;
            this.rdoKidouSw0.Location = new System.Drawing.Point(8, 19);
            this.rdoKidouSw0.Name = "rdoKidouSw0";
            this.rdoKidouSw0.Size = new System.Drawing.Size(191, 16);
            this.rdoKidouSw0.TabIndex = 0;
            this.rdoKidouSw0.TabStop = true;
            this.rdoKidouSw0.Text = "全重量で計算（浮力を考慮しない）";
            this.rdoKidouSw0.UseVisualStyleBackColor = true;
            // 
            // chkPAnzenSw
            // 
            this.chkPAnzenSw.AutoSize = true;
            this.chkPAnzenSw.Location = new System.Drawing.Point(9, 22);
            this.chkPAnzenSw.Name = "chkPAnzenSw";
            this.chkPAnzenSw.Size = new System.Drawing.Size(96, 16);
            this.chkPAnzenSw.TabIndex = 81;
            this.chkPAnzenSw.Text = "部分係数使用";
            this.chkPAnzenSw.UseVisualStyleBackColor = true;
            this.chkPAnzenSw.CheckedChanged += new System.EventHandler(this.chkPAnzenSw_CheckedChanged);
            // 
            // btnPAnzenJkn
            // 
            this.btnPAnzenJkn.Location = new System.Drawing.Point(111, 19);
            this.btnPAnzenJkn.Name = "btnPAnzenJkn";
            this.btnPAnzenJkn.Size = new System.Drawing.Size(109, 20);
            this.btnPAnzenJkn.TabIndex = 82;
            this.btnPAnzenJkn.Text = "部分係数設定";
            this.btnPAnzenJkn.UseVisualStyleBackColor = true;
            this.btnPAnzenJkn.Click += new System.EventHandler(this.btnPAnzenJkn_Click);
            // 
            // txtWaterWeight
            // 
            this.txtWaterWeight.Location = new System.Drawing.Point(707, 143);
            this.txtWaterWeight.Name = "txtWaterWeight";
            this.txtWaterWeight.Size = new System.Drawing.Size(88, 19);
            this.txtWaterWeight.TabIndex = 6;
            this.txtWaterWeight.Text = "10.0000";
            this.txtWaterWeight.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(587, 146);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(99, 12);
            this.label31.TabIndex = 83;
            this.label31.Text = "水の単位体積重量";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(801, 146);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 12);
            this.label32.TabIndex = 85;
            this.label32.Text = "kN/m";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label33.Location = new System.Drawing.Point(833, 143);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(11, 11);
            this.label33.TabIndex = 86;
            this.label33.Text = "3";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rdoMarumeSw1);
            this.groupBox6.Controls.Add(this.rdoMarumeSw0);
            this.groupBox6.Location = new System.Drawing.Point(580, 44);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(262, 67);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "丸め方法";
            // 
            // rdoMarumeSw1
            // 
            this.rdoMarumeSw1.AutoSize = true;
            this.rdoMarumeSw1.Location = new System.Drawing.Point(8, 41);
            this.rdoMarumeSw1.Name = "rdoMarumeSw1";
            this.rdoMarumeSw1.Size = new System.Drawing.Size(167, 16);
            this.rdoMarumeSw1.TabIndex = 1;
            this.rdoMarumeSw1.TabStop = true;
            this.rdoMarumeSw1.Text = "JISZ8401（規則B） 四捨五入";
            this.rdoMarumeSw1.UseVisualStyleBackColor = true;
            // 
            // rdoMarumeSw0
            // 
            this.rdoMarumeSw0.AutoSize = true;
            this.rdoMarumeSw0.Location = new System.Drawing.Point(8, 19);
            this.rdoMarumeSw0.Name = "rdoMarumeSw0";
            this.rdoMarumeSw0.Size = new System.Drawing.Size(167, 16);
            this.rdoMarumeSw0.TabIndex = 0;
            this.rdoMarumeSw0.TabStop = true;
            this.rdoMarumeSw0.Text = "JISZ8401（規則A） 五捨五入";
            this.rdoMarumeSw0.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(755, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 20);
            this.btnCancel.TabIndex = 89;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(755, 530);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 20);
            this.btnOk.TabIndex = 88;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnPAnzenJkn);
            this.groupBox7.Controls.Add(this.chkPAnzenSw);
            this.groupBox7.Location = new System.Drawing.Point(448, 516);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(289, 50);
            this.groupBox7.TabIndex = 81;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "部分係数";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(801, 121);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(14, 12);
            this.label34.TabIndex = 91;
            this.label34.Text = "m";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(173, 570);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(173, 12);
            this.label35.TabIndex = 92;
            this.label35.Text = "※「1.0」：部分係数を使用する場合";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(351, 115);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(230, 50);
            this.label37.TabIndex = 93;
            this.label37.Text = "※残留水位線は、飽和重量と湿潤重量の\r\n   境界線となります。\r\n※前面水位など水の影響を考慮する場合、\r\n   水ブロックを設定してください。";
            this.label37.Visible = false;
            // 
            // lblPAnzenMsg
            // 
            this.lblPAnzenMsg.AutoSize = true;
            this.lblPAnzenMsg.ForeColor = System.Drawing.Color.Red;
            this.lblPAnzenMsg.Location = new System.Drawing.Point(446, 573);
            this.lblPAnzenMsg.Name = "lblPAnzenMsg";
            this.lblPAnzenMsg.Size = new System.Drawing.Size(240, 12);
            this.lblPAnzenMsg.TabIndex = 95;
            this.lblPAnzenMsg.Text = "※赤字で表示されている数値は、部分係数です。";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(172, 540);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 96;
            this.label15.Text = "～";
            // 
            // txtCalFMax
            // 
            this.txtCalFMax.Location = new System.Drawing.Point(194, 537);
            this.txtCalFMax.Name = "txtCalFMax";
            this.txtCalFMax.Size = new System.Drawing.Size(88, 19);
            this.txtCalFMax.TabIndex = 78;
            this.txtCalFMax.Text = "9999.0000";
            this.txtCalFMax.Validating += new System.ComponentModel.CancelEventHandler(this.txtJyoMin_Validating);
            // 
            // CalJkn
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(857, 594);
            this.Controls.Add(this.txtCalFMax);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lblPAnzenMsg);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.txtWaterWeight);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.grpKidouSw);
            this.Controls.Add(this.txtCalFHan);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtCalFMin);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.chkSuiKSw);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtSuiKh);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.grpSunaType);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txtHaba);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grpIchiranSw);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.txtBikou);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalJkn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "計算条件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalJkn_FormClosing);
            this.Load += new System.EventHandler(this.CalJkn_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpIchiranSw.ResumeLayout(false);
            this.grpIchiranSw.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpSunaType.ResumeLayout(false);
            this.grpSunaType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSunaType)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.grpKidouSw.ResumeLayout(false);
            this.grpKidouSw.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtBikou;
        public System.Windows.Forms.RadioButton rdoCalFlag0;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.RadioButton rdoCalFlag5;
        public System.Windows.Forms.RadioButton rdoCalFlag4;
        public System.Windows.Forms.RadioButton rdoCalFlag2;
        private System.Windows.Forms.Button btnZanTBL;
        private System.Windows.Forms.Button btnYaitaJkn;
        private System.Windows.Forms.GroupBox grpIchiranSw;
        public System.Windows.Forms.RadioButton rdoIchiranSw1;
        public System.Windows.Forms.RadioButton rdoIchiranSw0;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtHaba;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtJyoFMax2;
        public System.Windows.Forms.TextBox txtJyoFMin2;
        public System.Windows.Forms.TextBox txtJyoMax2;
        public System.Windows.Forms.TextBox txtJyoMin2;
        public System.Windows.Forms.TextBox txtJyoFMax1;
        public System.Windows.Forms.TextBox txtJyoFMin1;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtJyoMax1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtJyoMin1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtJyoFMax0;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtJyoFMin0;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox txtJyoMax0;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtJyoMin0;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtSuiF2;
        public System.Windows.Forms.TextBox txtSuiY2;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtSuiF1;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox txtSuiY1;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txtSuiF0;
        private System.Windows.Forms.Label label23;
        public System.Windows.Forms.TextBox txtSuiY0;
        private System.Windows.Forms.Label label24;
        public System.Windows.Forms.GroupBox grpSunaType;
        public System.Windows.Forms.RadioButton rdoSunaType3;
        public System.Windows.Forms.RadioButton rdoSunaType2;
        private System.Windows.Forms.PictureBox picSunaType;
        public System.Windows.Forms.RadioButton rdoSunaType1;
        public System.Windows.Forms.RadioButton rdoSunaType0;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnNenTBL;
        public System.Windows.Forms.RadioButton rdoNenSw1;
        public System.Windows.Forms.RadioButton rdoNenSw0;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox txtNenHk;
        public System.Windows.Forms.TextBox txtSuiKh;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        public System.Windows.Forms.CheckBox chkSuiKSw;
        private System.Windows.Forms.Label label27;
        public System.Windows.Forms.TextBox txtCalFMin;
        private System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox txtCalFHan;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox grpKidouSw;
        private System.Windows.Forms.Label label30;
        public System.Windows.Forms.RadioButton rdoKidouSw1;
        public System.Windows.Forms.RadioButton rdoKidouSw0;
        public System.Windows.Forms.CheckBox chkPAnzenSw;
        private System.Windows.Forms.Button btnPAnzenJkn;
        public System.Windows.Forms.TextBox txtWaterWeight;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.RadioButton rdoMarumeSw1;
        public System.Windows.Forms.RadioButton rdoMarumeSw0;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblZan;
        private System.Windows.Forms.Label lblJyo2;
        private System.Windows.Forms.Label lblJyo1;
        private System.Windows.Forms.Label lblJyo0;
        private System.Windows.Forms.Label lblSui2;
        private System.Windows.Forms.Label lblSui1;
        private System.Windows.Forms.Label lblSui0;
        private System.Windows.Forms.Label lblPAnzenMsg;
        private System.Windows.Forms.Label label38;
        public System.Windows.Forms.TextBox txtSuiX1;
        public System.Windows.Forms.TextBox txtSuiX0;
        private System.Windows.Forms.Label label39;
        public System.Windows.Forms.TextBox txtSuiX2;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.RadioButton rdoSunaType4;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox txtCalFMax;
        private System.Windows.Forms.Label label36;
    }
}
