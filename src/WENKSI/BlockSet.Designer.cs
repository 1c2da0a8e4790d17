using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    partial class BlockSet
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
            this.rdoWaterSw0 = new System.Windows.Forms.RadioButton();
            this.rdoWaterSw12 = new System.Windows.Forms.RadioButton();
            this.grpWaterSw12 = new System.Windows.Forms.GroupBox();
            this.rdoWaterSw1 = new System.Windows.Forms.RadioButton();
            this.rdoWaterSw2 = new System.Windows.Forms.RadioButton();
            this.rdoWaterSw3 = new System.Windows.Forms.RadioButton();
            this.rdoWaterSw4 = new System.Windows.Forms.RadioButton();
            this.lblTutiSw = new System.Windows.Forms.Label();
            this.cmbTutiSw = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtW1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblW12 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtW2 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtW3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.chkWCalSw = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtC0 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblC = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtK = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtF = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lblF = new System.Windows.Forms.Label();
            this.lblRuN = new System.Windows.Forms.Label();
            this.txtRu = new System.Windows.Forms.TextBox();
            this.lblRuC = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoDrawFlag1 = new System.Windows.Forms.RadioButton();
            this.rdoDrawFlag0 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDrawNo = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblFillClr = new System.Windows.Forms.Label();
            this.btnFillClr = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbBlkColor = new System.Windows.Forms.ComboBox();
            this.grpSuna = new System.Windows.Forms.GroupBox();
            this.chkSunaSw = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtSunaAs = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSunaN = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtSunaW1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblSunaWs = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSunaW3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.chkSCalSw = new System.Windows.Forms.CheckBox();
            this.lblSunaF_t = new System.Windows.Forms.Label();
            this.txtSunaF = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lblSunaF = new System.Windows.Forms.Label();
            this.lblSunaCP = new System.Windows.Forms.Label();
            this.txtSunaCP = new System.Windows.Forms.TextBox();
            this.lblSunaU = new System.Windows.Forms.Label();
            this.txtSunaU = new System.Windows.Forms.TextBox();
            this.lblSunaWmC = new System.Windows.Forms.Label();
            this.lblSunaWm1 = new System.Windows.Forms.Label();
            this.lblSunaWm3 = new System.Windows.Forms.Label();
            this.lblPAnzenMsg = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.grpWaterSw12.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.grpSuna.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoWaterSw4);
            this.groupBox1.Controls.Add(this.rdoWaterSw3);
            this.groupBox1.Controls.Add(this.grpWaterSw12);
            this.groupBox1.Controls.Add(this.rdoWaterSw12);
            this.groupBox1.Controls.Add(this.rdoWaterSw0);
            this.groupBox1.Location = new System.Drawing.Point(12, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 110);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ブロックの種類";
            // 
            // rdoWaterSw0
            // 
            this.rdoWaterSw0.AutoSize = true;
            this.rdoWaterSw0.Location = new System.Drawing.Point(10, 18);
            this.rdoWaterSw0.Name = "rdoWaterSw0";
            this.rdoWaterSw0.TabIndex = 0;
            this.rdoWaterSw0.TabStop = true;
            this.rdoWaterSw0.Text = "土ブロック";
            this.rdoWaterSw0.UseVisualStyleBackColor = true;
            this.rdoWaterSw0.CheckedChanged += new System.EventHandler(this.rdoWaterSw_CheckedChanged);
            // 
            // rdoWaterSw12
            // 
            this.rdoWaterSw12.AutoSize = true;
            this.rdoWaterSw12.Location = new System.Drawing.Point(10, 40);
            this.rdoWaterSw12.Name = "rdoWaterSw12";
            this.rdoWaterSw12.TabIndex = 1;
            this.rdoWaterSw12.TabStop = true;
            this.rdoWaterSw12.Text = "水ブロック";
            this.rdoWaterSw12.UseVisualStyleBackColor = true;
            this.rdoWaterSw12.CheckedChanged += new System.EventHandler(this.rdoWaterSw_CheckedChanged);
            // 
            // grpWaterSw12
            // 
            this.grpWaterSw12.Controls.Add(this.rdoWaterSw2);
            this.grpWaterSw12.Controls.Add(this.rdoWaterSw1);
            this.grpWaterSw12.Location = new System.Drawing.Point(120, 12);
            this.grpWaterSw12.Name = "grpWaterSw12";
            this.grpWaterSw12.Size = new System.Drawing.Size(172, 62);
            this.grpWaterSw12.TabIndex = 2;
            this.grpWaterSw12.TabStop = false;
            this.grpWaterSw12.Text = "";
            // 
            // rdoWaterSw1
            // 
            this.rdoWaterSw1.AutoSize = true;
            this.rdoWaterSw1.Location = new System.Drawing.Point(10, 16);
            this.rdoWaterSw1.Name = "rdoWaterSw1";
            this.rdoWaterSw1.TabIndex = 0;
            this.rdoWaterSw1.TabStop = true;
            this.rdoWaterSw1.Text = "水圧として考慮";
            this.rdoWaterSw1.UseVisualStyleBackColor = true;
            // 
            // rdoWaterSw2
            // 
            this.rdoWaterSw2.AutoSize = true;
            this.rdoWaterSw2.Location = new System.Drawing.Point(10, 38);
            this.rdoWaterSw2.Name = "rdoWaterSw2";
            this.rdoWaterSw2.TabIndex = 1;
            this.rdoWaterSw2.TabStop = true;
            this.rdoWaterSw2.Text = "重量として考慮";
            this.rdoWaterSw2.UseVisualStyleBackColor = true;
            // 
            // rdoWaterSw3
            // 
            this.rdoWaterSw3.AutoSize = true;
            this.rdoWaterSw3.Location = new System.Drawing.Point(10, 62);
            this.rdoWaterSw3.Name = "rdoWaterSw3";
            this.rdoWaterSw3.TabIndex = 3;
            this.rdoWaterSw3.TabStop = true;
            this.rdoWaterSw3.Text = "構造物ブロック";
            this.rdoWaterSw3.UseVisualStyleBackColor = true;
            this.rdoWaterSw3.CheckedChanged += new System.EventHandler(this.rdoWaterSw_CheckedChanged);
            // 
            // rdoWaterSw4
            // 
            this.rdoWaterSw4.AutoSize = true;
            this.rdoWaterSw4.Location = new System.Drawing.Point(10, 84);
            this.rdoWaterSw4.Name = "rdoWaterSw4";
            this.rdoWaterSw4.TabIndex = 4;
            this.rdoWaterSw4.TabStop = true;
            this.rdoWaterSw4.Text = "クラックブロック";
            this.rdoWaterSw4.UseVisualStyleBackColor = true;
            this.rdoWaterSw4.CheckedChanged += new System.EventHandler(this.rdoWaterSw_CheckedChanged);
            // 
            // lblTutiSw
            // 
            this.lblTutiSw.AutoSize = true;
            this.lblTutiSw.Location = new System.Drawing.Point(12, 131);
            this.lblTutiSw.Name = "lblTutiSw";
            this.lblTutiSw.TabIndex = 1;
            this.lblTutiSw.Text = "土質区分";
            // 
            // cmbTutiSw
            // 
            this.cmbTutiSw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTutiSw.FormattingEnabled = true;
            this.cmbTutiSw.Items.AddRange(new object[] {
            "海底面以浅",
            "粘性土",
            "砂質土",
            "マウンド"});
            this.cmbTutiSw.Location = new System.Drawing.Point(120, 127);
            this.cmbTutiSw.Name = "cmbTutiSw";
            this.cmbTutiSw.Size = new System.Drawing.Size(110, 20);
            this.cmbTutiSw.TabIndex = 2;
            this.cmbTutiSw.SelectedIndexChanged += new System.EventHandler(this.cmbTutiSw_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 159);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "飽和重量　W1";
            // 
            // txtW1
            // 
            this.txtW1.Location = new System.Drawing.Point(120, 156);
            this.txtW1.Name = "txtW1";
            this.txtW1.Size = new System.Drawing.Size(80, 19);
            this.txtW1.TabIndex = 4;
            this.txtW1.Text = "0.0000";
            this.txtW1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.txtW1.TextChanged += new System.EventHandler(this.txtW_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(204, 159);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "kN/m³";
            // 
            // lblW12
            // 
            this.lblW12.AutoSize = true;
            this.lblW12.ForeColor = System.Drawing.Color.Red;
            this.lblW12.Location = new System.Drawing.Point(262, 171);
            this.lblW12.Name = "lblW12";
            this.lblW12.TabIndex = 6;
            this.lblW12.Text = "1.0000";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 183);
            this.label6.Name = "label6";
            this.label6.TabIndex = 7;
            this.label6.Text = "湿潤重量　W2";
            // 
            // txtW2
            // 
            this.txtW2.Location = new System.Drawing.Point(120, 180);
            this.txtW2.Name = "txtW2";
            this.txtW2.Size = new System.Drawing.Size(80, 19);
            this.txtW2.TabIndex = 8;
            this.txtW2.Text = "0.0000";
            this.txtW2.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(204, 183);
            this.label7.Name = "label7";
            this.label7.TabIndex = 9;
            this.label7.Text = "kN/m³";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 207);
            this.label8.Name = "label8";
            this.label8.TabIndex = 10;
            this.label8.Text = "水中重量　W3";
            // 
            // txtW3
            // 
            this.txtW3.Location = new System.Drawing.Point(120, 204);
            this.txtW3.Name = "txtW3";
            this.txtW3.Size = new System.Drawing.Size(80, 19);
            this.txtW3.TabIndex = 11;
            this.txtW3.Text = "0.0000";
            this.txtW3.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.txtW3.TextChanged += new System.EventHandler(this.txtW_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(204, 207);
            this.label9.Name = "label9";
            this.label9.TabIndex = 12;
            this.label9.Text = "kN/m³";
            // 
            // chkWCalSw
            // 
            this.chkWCalSw.AutoSize = true;
            this.chkWCalSw.Location = new System.Drawing.Point(120, 228);
            this.chkWCalSw.Name = "chkWCalSw";
            this.chkWCalSw.TabIndex = 13;
            this.chkWCalSw.Text = "W3＝W1－水の単位体積重量";
            this.chkWCalSw.UseVisualStyleBackColor = true;
            this.chkWCalSw.CheckedChanged += new System.EventHandler(this.chkWCalSw_CheckedChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 255);
            this.label10.Name = "label10";
            this.label10.TabIndex = 14;
            this.label10.Text = "粘着力　C0";
            // 
            // txtC0
            // 
            this.txtC0.Location = new System.Drawing.Point(120, 252);
            this.txtC0.Name = "txtC0";
            this.txtC0.Size = new System.Drawing.Size(80, 19);
            this.txtC0.TabIndex = 15;
            this.txtC0.Text = "0.0000";
            this.txtC0.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(204, 255);
            this.label11.Name = "label11";
            this.label11.TabIndex = 16;
            this.label11.Text = "kN/㎡";
            // 
            // lblC
            // 
            this.lblC.AutoSize = true;
            this.lblC.ForeColor = System.Drawing.Color.Red;
            this.lblC.Location = new System.Drawing.Point(262, 255);
            this.lblC.Name = "lblC";
            this.lblC.TabIndex = 17;
            this.lblC.Text = "1.0000";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 279);
            this.label12.Name = "label12";
            this.label12.TabIndex = 18;
            this.label12.Text = "増加率　K";
            // 
            // txtK
            // 
            this.txtK.Location = new System.Drawing.Point(120, 276);
            this.txtK.Name = "txtK";
            this.txtK.Size = new System.Drawing.Size(80, 19);
            this.txtK.TabIndex = 19;
            this.txtK.Text = "0.0000";
            this.txtK.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(204, 279);
            this.label13.Name = "label13";
            this.label13.TabIndex = 20;
            this.label13.Text = "kN/㎡/m";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(120, 300);
            this.label1.Name = "label1";
            this.label1.TabIndex = 21;
            this.label1.Text = "※粘着力　C＝C0＋K・Z";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 321);
            this.label14.Name = "label14";
            this.label14.TabIndex = 22;
            this.label14.Text = "内部摩擦角　φ";
            // 
            // txtF
            // 
            this.txtF.Location = new System.Drawing.Point(120, 318);
            this.txtF.Name = "txtF";
            this.txtF.Size = new System.Drawing.Size(80, 19);
            this.txtF.TabIndex = 23;
            this.txtF.Text = "0.0000";
            this.txtF.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(204, 321);
            this.label15.Name = "label15";
            this.label15.TabIndex = 24;
            this.label15.Text = "度";
            // 
            // lblF
            // 
            this.lblF.AutoSize = true;
            this.lblF.ForeColor = System.Drawing.Color.Red;
            this.lblF.Location = new System.Drawing.Point(262, 321);
            this.lblF.Name = "lblF";
            this.lblF.TabIndex = 25;
            this.lblF.Text = "1.0000";
            // 
            // lblRuN
            // 
            this.lblRuN.AutoSize = true;
            this.lblRuN.Location = new System.Drawing.Point(12, 345);
            this.lblRuN.Name = "lblRuN";
            this.lblRuN.TabIndex = 26;
            this.lblRuN.Text = "間隙水圧比　Ru";
            // 
            // txtRu
            // 
            this.txtRu.Location = new System.Drawing.Point(120, 342);
            this.txtRu.Name = "txtRu";
            this.txtRu.Size = new System.Drawing.Size(80, 19);
            this.txtRu.TabIndex = 27;
            this.txtRu.Text = "0.0000";
            this.txtRu.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // lblRuC
            // 
            this.lblRuC.AutoSize = true;
            this.lblRuC.Location = new System.Drawing.Point(204, 345);
            this.lblRuC.Name = "lblRuC";
            this.lblRuC.TabIndex = 28;
            this.lblRuC.Text = "※修正フェレニウス法のみ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtDrawNo);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.rdoDrawFlag0);
            this.groupBox2.Controls.Add(this.rdoDrawFlag1);
            this.groupBox2.Location = new System.Drawing.Point(330, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(280, 70);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "土質条件表（図面）";
            // 
            // rdoDrawFlag1
            // 
            this.rdoDrawFlag1.AutoSize = true;
            this.rdoDrawFlag1.Location = new System.Drawing.Point(10, 18);
            this.rdoDrawFlag1.Name = "rdoDrawFlag1";
            this.rdoDrawFlag1.TabIndex = 0;
            this.rdoDrawFlag1.TabStop = true;
            this.rdoDrawFlag1.Text = "記入する";
            this.rdoDrawFlag1.UseVisualStyleBackColor = true;
            // 
            // rdoDrawFlag0
            // 
            this.rdoDrawFlag0.AutoSize = true;
            this.rdoDrawFlag0.Location = new System.Drawing.Point(100, 18);
            this.rdoDrawFlag0.Name = "rdoDrawFlag0";
            this.rdoDrawFlag0.TabIndex = 1;
            this.rdoDrawFlag0.TabStop = true;
            this.rdoDrawFlag0.Text = "記入しない";
            this.rdoDrawFlag0.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 45);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "記入番号";
            // 
            // txtDrawNo
            // 
            this.txtDrawNo.Location = new System.Drawing.Point(100, 42);
            this.txtDrawNo.Name = "txtDrawNo";
            this.txtDrawNo.Size = new System.Drawing.Size(60, 19);
            this.txtDrawNo.TabIndex = 3;
            this.txtDrawNo.Text = "0";
            this.txtDrawNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtDrawNo_Validating);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbBlkColor);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.btnFillClr);
            this.groupBox3.Controls.Add(this.lblFillClr);
            this.groupBox3.Location = new System.Drawing.Point(330, 84);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(280, 74);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "塗りつぶし色";
            // 
            // lblFillClr
            // 
            this.lblFillClr.BackColor = System.Drawing.Color.White;
            this.lblFillClr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFillClr.Location = new System.Drawing.Point(10, 19);
            this.lblFillClr.Name = "lblFillClr";
            this.lblFillClr.Size = new System.Drawing.Size(84, 19);
            this.lblFillClr.TabIndex = 0;
            // 
            // btnFillClr
            // 
            this.btnFillClr.Location = new System.Drawing.Point(100, 18);
            this.btnFillClr.Name = "btnFillClr";
            this.btnFillClr.Size = new System.Drawing.Size(66, 20);
            this.btnFillClr.TabIndex = 1;
            this.btnFillClr.Text = "設定...";
            this.btnFillClr.UseVisualStyleBackColor = true;
            this.btnFillClr.Click += new System.EventHandler(this.btnFillClr_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 48);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "他ブロックの色";
            // 
            // cmbBlkColor
            // 
            this.cmbBlkColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlkColor.FormattingEnabled = true;
            this.cmbBlkColor.Location = new System.Drawing.Point(100, 44);
            this.cmbBlkColor.Name = "cmbBlkColor";
            this.cmbBlkColor.Size = new System.Drawing.Size(110, 20);
            this.cmbBlkColor.TabIndex = 3;
            this.cmbBlkColor.SelectedIndexChanged += new System.EventHandler(this.cmbBlkColor_SelectedIndexChanged);
            // 
            // grpSuna
            // 
            this.grpSuna.Controls.Add(this.lblSunaWm3);
            this.grpSuna.Controls.Add(this.lblSunaWm1);
            this.grpSuna.Controls.Add(this.lblSunaWmC);
            this.grpSuna.Controls.Add(this.txtSunaU);
            this.grpSuna.Controls.Add(this.lblSunaU);
            this.grpSuna.Controls.Add(this.txtSunaCP);
            this.grpSuna.Controls.Add(this.lblSunaCP);
            this.grpSuna.Controls.Add(this.lblSunaF);
            this.grpSuna.Controls.Add(this.label22);
            this.grpSuna.Controls.Add(this.txtSunaF);
            this.grpSuna.Controls.Add(this.lblSunaF_t);
            this.grpSuna.Controls.Add(this.chkSCalSw);
            this.grpSuna.Controls.Add(this.label21);
            this.grpSuna.Controls.Add(this.txtSunaW3);
            this.grpSuna.Controls.Add(this.label20);
            this.grpSuna.Controls.Add(this.lblSunaWs);
            this.grpSuna.Controls.Add(this.label19);
            this.grpSuna.Controls.Add(this.txtSunaW1);
            this.grpSuna.Controls.Add(this.label18);
            this.grpSuna.Controls.Add(this.txtSunaN);
            this.grpSuna.Controls.Add(this.label17);
            this.grpSuna.Controls.Add(this.txtSunaAs);
            this.grpSuna.Controls.Add(this.label16);
            this.grpSuna.Controls.Add(this.chkSunaSw);
            this.grpSuna.Location = new System.Drawing.Point(330, 164);
            this.grpSuna.Name = "grpSuna";
            this.grpSuna.Size = new System.Drawing.Size(280, 294);
            this.grpSuna.TabIndex = 31;
            this.grpSuna.TabStop = false;
            this.grpSuna.Text = "砂杭";
            // 
            // chkSunaSw
            // 
            this.chkSunaSw.AutoSize = true;
            this.chkSunaSw.Location = new System.Drawing.Point(10, 18);
            this.chkSunaSw.Name = "chkSunaSw";
            this.chkSunaSw.TabIndex = 0;
            this.chkSunaSw.Text = "砂杭を含む土層";
            this.chkSunaSw.UseVisualStyleBackColor = true;
            this.chkSunaSw.CheckedChanged += new System.EventHandler(this.chkSunaSw_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 45);
            this.label16.Name = "label16";
            this.label16.TabIndex = 1;
            this.label16.Text = "置換率　As";
            // 
            // txtSunaAs
            // 
            this.txtSunaAs.Location = new System.Drawing.Point(110, 42);
            this.txtSunaAs.Name = "txtSunaAs";
            this.txtSunaAs.Size = new System.Drawing.Size(70, 19);
            this.txtSunaAs.TabIndex = 2;
            this.txtSunaAs.Text = "0.0000";
            this.txtSunaAs.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.txtSunaAs.TextChanged += new System.EventHandler(this.txtW_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 69);
            this.label17.Name = "label17";
            this.label17.TabIndex = 3;
            this.label17.Text = "応力分担比　n";
            // 
            // txtSunaN
            // 
            this.txtSunaN.Location = new System.Drawing.Point(110, 66);
            this.txtSunaN.Name = "txtSunaN";
            this.txtSunaN.Size = new System.Drawing.Size(70, 19);
            this.txtSunaN.TabIndex = 4;
            this.txtSunaN.Text = "0.0000";
            this.txtSunaN.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 93);
            this.label18.Name = "label18";
            this.label18.TabIndex = 5;
            this.label18.Text = "飽和重量　Ws";
            // 
            // txtSunaW1
            // 
            this.txtSunaW1.Location = new System.Drawing.Point(110, 90);
            this.txtSunaW1.Name = "txtSunaW1";
            this.txtSunaW1.Size = new System.Drawing.Size(70, 19);
            this.txtSunaW1.TabIndex = 6;
            this.txtSunaW1.Text = "0.0000";
            this.txtSunaW1.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.txtSunaW1.TextChanged += new System.EventHandler(this.txtW_TextChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(184, 93);
            this.label19.Name = "label19";
            this.label19.TabIndex = 7;
            this.label19.Text = "kN/m³";
            // 
            // lblSunaWs
            // 
            this.lblSunaWs.AutoSize = true;
            this.lblSunaWs.ForeColor = System.Drawing.Color.Red;
            this.lblSunaWs.Location = new System.Drawing.Point(226, 105);
            this.lblSunaWs.Name = "lblSunaWs";
            this.lblSunaWs.TabIndex = 8;
            this.lblSunaWs.Text = "1.0000";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 117);
            this.label20.Name = "label20";
            this.label20.TabIndex = 9;
            this.label20.Text = "水中重量　Ws'";
            // 
            // txtSunaW3
            // 
            this.txtSunaW3.Location = new System.Drawing.Point(110, 114);
            this.txtSunaW3.Name = "txtSunaW3";
            this.txtSunaW3.Size = new System.Drawing.Size(70, 19);
            this.txtSunaW3.TabIndex = 10;
            this.txtSunaW3.Text = "0.0000";
            this.txtSunaW3.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            this.txtSunaW3.TextChanged += new System.EventHandler(this.txtW_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(184, 117);
            this.label21.Name = "label21";
            this.label21.TabIndex = 11;
            this.label21.Text = "kN/m³";
            // 
            // chkSCalSw
            // 
            this.chkSCalSw.AutoSize = true;
            this.chkSCalSw.Location = new System.Drawing.Point(110, 138);
            this.chkSCalSw.Name = "chkSCalSw";
            this.chkSCalSw.TabIndex = 12;
            this.chkSCalSw.Text = "Ws'＝Ws－水の単位体積重量";
            this.chkSCalSw.UseVisualStyleBackColor = true;
            this.chkSCalSw.CheckedChanged += new System.EventHandler(this.chkSCalSw_CheckedChanged);
            // 
            // lblSunaF_t
            // 
            this.lblSunaF_t.AutoSize = true;
            this.lblSunaF_t.Location = new System.Drawing.Point(10, 165);
            this.lblSunaF_t.Name = "lblSunaF_t";
            this.lblSunaF_t.TabIndex = 13;
            this.lblSunaF_t.Text = "内部摩擦角　φs";
            // 
            // txtSunaF
            // 
            this.txtSunaF.Location = new System.Drawing.Point(110, 162);
            this.txtSunaF.Name = "txtSunaF";
            this.txtSunaF.Size = new System.Drawing.Size(70, 19);
            this.txtSunaF.TabIndex = 14;
            this.txtSunaF.Text = "0.0000";
            this.txtSunaF.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(184, 165);
            this.label22.Name = "label22";
            this.label22.TabIndex = 15;
            this.label22.Text = "度";
            // 
            // lblSunaF
            // 
            this.lblSunaF.AutoSize = true;
            this.lblSunaF.ForeColor = System.Drawing.Color.Red;
            this.lblSunaF.Location = new System.Drawing.Point(226, 165);
            this.lblSunaF.Name = "lblSunaF";
            this.lblSunaF.TabIndex = 16;
            this.lblSunaF.Text = "1.0000";
            // 
            // lblSunaCP
            // 
            this.lblSunaCP.AutoSize = true;
            this.lblSunaCP.Location = new System.Drawing.Point(10, 189);
            this.lblSunaCP.Name = "lblSunaCP";
            this.lblSunaCP.TabIndex = 17;
            this.lblSunaCP.Text = "強度増加率　c/p";
            // 
            // txtSunaCP
            // 
            this.txtSunaCP.Location = new System.Drawing.Point(110, 186);
            this.txtSunaCP.Name = "txtSunaCP";
            this.txtSunaCP.Size = new System.Drawing.Size(70, 19);
            this.txtSunaCP.TabIndex = 18;
            this.txtSunaCP.Text = "0.0000";
            this.txtSunaCP.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // lblSunaU
            // 
            this.lblSunaU.AutoSize = true;
            this.lblSunaU.Location = new System.Drawing.Point(10, 213);
            this.lblSunaU.Name = "lblSunaU";
            this.lblSunaU.TabIndex = 19;
            this.lblSunaU.Text = "圧密度　U";
            // 
            // txtSunaU
            // 
            this.txtSunaU.Location = new System.Drawing.Point(110, 210);
            this.txtSunaU.Name = "txtSunaU";
            this.txtSunaU.Size = new System.Drawing.Size(70, 19);
            this.txtSunaU.TabIndex = 20;
            this.txtSunaU.Text = "0.0000";
            this.txtSunaU.Validating += new System.ComponentModel.CancelEventHandler(this.txt_Validating);
            // 
            // lblSunaWmC
            // 
            this.lblSunaWmC.AutoSize = true;
            this.lblSunaWmC.Location = new System.Drawing.Point(10, 238);
            this.lblSunaWmC.Name = "lblSunaWmC";
            this.lblSunaWmC.TabIndex = 21;
            this.lblSunaWmC.Text = "複合地盤の単位体積重量　Wm＝As・Ws＋(1－As)・W";
            // 
            // lblSunaWm1
            // 
            this.lblSunaWm1.AutoSize = true;
            this.lblSunaWm1.Location = new System.Drawing.Point(20, 256);
            this.lblSunaWm1.Name = "lblSunaWm1";
            this.lblSunaWm1.TabIndex = 22;
            this.lblSunaWm1.Text = "飽和　0.0000 kN/m³";
            // 
            // lblSunaWm3
            // 
            this.lblSunaWm3.AutoSize = true;
            this.lblSunaWm3.Location = new System.Drawing.Point(20, 274);
            this.lblSunaWm3.Name = "lblSunaWm3";
            this.lblSunaWm3.TabIndex = 23;
            this.lblSunaWm3.Text = "水中　0.0000 kN/m³";
            // 
            // lblPAnzenMsg
            // 
            this.lblPAnzenMsg.AutoSize = true;
            this.lblPAnzenMsg.ForeColor = System.Drawing.Color.Red;
            this.lblPAnzenMsg.Location = new System.Drawing.Point(12, 472);
            this.lblPAnzenMsg.Name = "lblPAnzenMsg";
            this.lblPAnzenMsg.TabIndex = 32;
            this.lblPAnzenMsg.Text = "※赤字で表示されている数値は、部分係数です。";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(424, 468);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 20);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(520, 468);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 20);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BlockSet
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(622, 500);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblPAnzenMsg);
            this.Controls.Add(this.grpSuna);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.lblRuC);
            this.Controls.Add(this.txtRu);
            this.Controls.Add(this.lblRuN);
            this.Controls.Add(this.lblF);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtF);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtK);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblC);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtC0);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chkWCalSw);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtW3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtW2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblW12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtW1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTutiSw);
            this.Controls.Add(this.lblTutiSw);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BlockSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ブロック設定";
            this.VisibleChanged += new System.EventHandler(this.BlockSet_VisibleChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpWaterSw12.ResumeLayout(false);
            this.grpWaterSw12.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.grpSuna.ResumeLayout(false);
            this.grpSuna.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rdoWaterSw0;
        public System.Windows.Forms.RadioButton rdoWaterSw12;
        public System.Windows.Forms.GroupBox grpWaterSw12;
        public System.Windows.Forms.RadioButton rdoWaterSw1;
        public System.Windows.Forms.RadioButton rdoWaterSw2;
        public System.Windows.Forms.RadioButton rdoWaterSw3;
        public System.Windows.Forms.RadioButton rdoWaterSw4;
        public System.Windows.Forms.Label lblTutiSw;
        public System.Windows.Forms.ComboBox cmbTutiSw;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtW1;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblW12;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtW2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox txtW3;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.CheckBox chkWCalSw;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox txtC0;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label lblC;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtK;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox txtF;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label lblF;
        public System.Windows.Forms.Label lblRuN;
        public System.Windows.Forms.TextBox txtRu;
        public System.Windows.Forms.Label lblRuC;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton rdoDrawFlag1;
        public System.Windows.Forms.RadioButton rdoDrawFlag0;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox txtDrawNo;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label lblFillClr;
        private System.Windows.Forms.Button btnFillClr;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cmbBlkColor;
        public System.Windows.Forms.GroupBox grpSuna;
        public System.Windows.Forms.CheckBox chkSunaSw;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txtSunaAs;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox txtSunaN;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox txtSunaW1;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.Label lblSunaWs;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox txtSunaW3;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.CheckBox chkSCalSw;
        public System.Windows.Forms.Label lblSunaF_t;
        public System.Windows.Forms.TextBox txtSunaF;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label lblSunaF;
        public System.Windows.Forms.Label lblSunaCP;
        public System.Windows.Forms.TextBox txtSunaCP;
        public System.Windows.Forms.Label lblSunaU;
        public System.Windows.Forms.TextBox txtSunaU;
        public System.Windows.Forms.Label lblSunaWmC;
        public System.Windows.Forms.Label lblSunaWm1;
        public System.Windows.Forms.Label lblSunaWm3;
        public System.Windows.Forms.Label lblPAnzenMsg;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
