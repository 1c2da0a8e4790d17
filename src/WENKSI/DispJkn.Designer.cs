using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    partial class DispJkn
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
            this.chkDispFlag0 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag8 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag2 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag4 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag5 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag6 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag14 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag17 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag9 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag10 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag11 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag12 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag13 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag16 = new System.Windows.Forms.CheckBox();
            this.chkDispFlag1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGridB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGridS = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.grpDispMode = new System.Windows.Forms.GroupBox();
            this.rdoDispMode0 = new System.Windows.Forms.RadioButton();
            this.rdoDispMode1 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpDispMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDispFlag0);
            this.groupBox1.Controls.Add(this.chkDispFlag8);
            this.groupBox1.Controls.Add(this.chkDispFlag2);
            this.groupBox1.Controls.Add(this.chkDispFlag4);
            this.groupBox1.Controls.Add(this.chkDispFlag5);
            this.groupBox1.Controls.Add(this.chkDispFlag6);
            this.groupBox1.Controls.Add(this.chkDispFlag14);
            this.groupBox1.Controls.Add(this.chkDispFlag17);
            this.groupBox1.Controls.Add(this.chkDispFlag9);
            this.groupBox1.Controls.Add(this.chkDispFlag10);
            this.groupBox1.Controls.Add(this.chkDispFlag11);
            this.groupBox1.Controls.Add(this.chkDispFlag12);
            this.groupBox1.Controls.Add(this.chkDispFlag13);
            this.groupBox1.Controls.Add(this.chkDispFlag16);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示項目";
            // 
            // chkDispFlag0
            // 
            this.chkDispFlag0.AutoSize = true;
            this.chkDispFlag0.Location = new System.Drawing.Point(16, 20);
            this.chkDispFlag0.Name = "chkDispFlag0";
            this.chkDispFlag0.Size = new System.Drawing.Size(63, 16);
            this.chkDispFlag0.TabIndex = 0;
            this.chkDispFlag0.Text = "グリッド";
            this.chkDispFlag0.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag8
            // 
            this.chkDispFlag8.AutoSize = true;
            this.chkDispFlag8.Location = new System.Drawing.Point(16, 42);
            this.chkDispFlag8.Name = "chkDispFlag8";
            this.chkDispFlag8.Size = new System.Drawing.Size(60, 16);
            this.chkDispFlag8.TabIndex = 1;
            this.chkDispFlag8.Text = "作図枠";
            this.chkDispFlag8.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag2
            // 
            this.chkDispFlag2.AutoSize = true;
            this.chkDispFlag2.Location = new System.Drawing.Point(16, 64);
            this.chkDispFlag2.Name = "chkDispFlag2";
            this.chkDispFlag2.Size = new System.Drawing.Size(60, 16);
            this.chkDispFlag2.TabIndex = 2;
            this.chkDispFlag2.Text = "点番号";
            this.chkDispFlag2.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag4
            // 
            this.chkDispFlag4.AutoSize = true;
            this.chkDispFlag4.Location = new System.Drawing.Point(16, 86);
            this.chkDispFlag4.Name = "chkDispFlag4";
            this.chkDispFlag4.Size = new System.Drawing.Size(60, 16);
            this.chkDispFlag4.TabIndex = 3;
            this.chkDispFlag4.Text = "不切線";
            this.chkDispFlag4.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag5
            // 
            this.chkDispFlag5.AutoSize = true;
            this.chkDispFlag5.Location = new System.Drawing.Point(16, 108);
            this.chkDispFlag5.Name = "chkDispFlag5";
            this.chkDispFlag5.Size = new System.Drawing.Size(84, 16);
            this.chkDispFlag5.TabIndex = 4;
            this.chkDispFlag5.Text = "円弧制限線";
            this.chkDispFlag5.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag6
            // 
            this.chkDispFlag6.AutoSize = true;
            this.chkDispFlag6.Location = new System.Drawing.Point(16, 130);
            this.chkDispFlag6.Name = "chkDispFlag6";
            this.chkDispFlag6.Size = new System.Drawing.Size(84, 16);
            this.chkDispFlag6.TabIndex = 5;
            this.chkDispFlag6.Text = "円弧制限点";
            this.chkDispFlag6.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag14
            // 
            this.chkDispFlag14.AutoSize = true;
            this.chkDispFlag14.Location = new System.Drawing.Point(16, 152);
            this.chkDispFlag14.Name = "chkDispFlag14";
            this.chkDispFlag14.Size = new System.Drawing.Size(96, 16);
            this.chkDispFlag14.TabIndex = 6;
            this.chkDispFlag14.Text = "粘着力基準線";
            this.chkDispFlag14.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag17
            // 
            this.chkDispFlag17.AutoSize = true;
            this.chkDispFlag17.Location = new System.Drawing.Point(16, 174);
            this.chkDispFlag17.Name = "chkDispFlag17";
            this.chkDispFlag17.Size = new System.Drawing.Size(84, 16);
            this.chkDispFlag17.TabIndex = 7;
            this.chkDispFlag17.Text = "残留水位線";
            this.chkDispFlag17.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag9
            // 
            // 呼び出し側が計算方法（直線すべり）に応じて文字を設定し直す
            this.chkDispFlag9.AutoSize = true;
            this.chkDispFlag9.Location = new System.Drawing.Point(200, 20);
            this.chkDispFlag9.Name = "chkDispFlag9";
            this.chkDispFlag9.Size = new System.Drawing.Size(96, 16);
            this.chkDispFlag9.TabIndex = 8;
            this.chkDispFlag9.Text = "円弧中心領域";
            this.chkDispFlag9.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag10
            // 
            this.chkDispFlag10.AutoSize = true;
            this.chkDispFlag10.Location = new System.Drawing.Point(200, 42);
            this.chkDispFlag10.Name = "chkDispFlag10";
            this.chkDispFlag10.Size = new System.Drawing.Size(60, 16);
            this.chkDispFlag10.TabIndex = 9;
            this.chkDispFlag10.Text = "円弧等";
            this.chkDispFlag10.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag11
            // 
            this.chkDispFlag11.AutoSize = true;
            this.chkDispFlag11.Location = new System.Drawing.Point(200, 64);
            this.chkDispFlag11.Name = "chkDispFlag11";
            this.chkDispFlag11.Size = new System.Drawing.Size(72, 16);
            this.chkDispFlag11.TabIndex = 10;
            this.chkDispFlag11.Text = "土質条件";
            this.chkDispFlag11.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag12
            // 
            this.chkDispFlag12.AutoSize = true;
            this.chkDispFlag12.Location = new System.Drawing.Point(200, 86);
            this.chkDispFlag12.Name = "chkDispFlag12";
            this.chkDispFlag12.Size = new System.Drawing.Size(72, 16);
            this.chkDispFlag12.TabIndex = 11;
            this.chkDispFlag12.Text = "上載荷重";
            this.chkDispFlag12.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag13
            // 
            this.chkDispFlag13.AutoSize = true;
            this.chkDispFlag13.Location = new System.Drawing.Point(200, 108);
            this.chkDispFlag13.Name = "chkDispFlag13";
            this.chkDispFlag13.Size = new System.Drawing.Size(72, 16);
            this.chkDispFlag13.TabIndex = 12;
            this.chkDispFlag13.Text = "水平外力";
            this.chkDispFlag13.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag16
            // 
            this.chkDispFlag16.AutoSize = true;
            this.chkDispFlag16.Location = new System.Drawing.Point(200, 130);
            this.chkDispFlag16.Name = "chkDispFlag16";
            this.chkDispFlag16.Size = new System.Drawing.Size(96, 16);
            this.chkDispFlag16.TabIndex = 13;
            this.chkDispFlag16.Text = "矢板受働土圧";
            this.chkDispFlag16.UseVisualStyleBackColor = true;
            // 
            // chkDispFlag1
            // 
            this.chkDispFlag1.AutoSize = true;
            this.chkDispFlag1.Location = new System.Drawing.Point(28, 222);
            this.chkDispFlag1.Name = "chkDispFlag1";
            this.chkDispFlag1.Size = new System.Drawing.Size(300, 16);
            this.chkDispFlag1.TabIndex = 1;
            this.chkDispFlag1.Text = "計算後は作図モード、計算結果消去後は編集モードに自動切替";
            this.chkDispFlag1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtGridB);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtGridS);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(12, 248);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(195, 72);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "グリッド間隔";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "太線";
            // 
            // txtGridB
            // 
            this.txtGridB.Location = new System.Drawing.Point(60, 18);
            this.txtGridB.Name = "txtGridB";
            this.txtGridB.Size = new System.Drawing.Size(90, 19);
            this.txtGridB.TabIndex = 1;
            this.txtGridB.Text = "0.0";
            this.txtGridB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGridB.Validating += new System.ComponentModel.CancelEventHandler(this.txtGrid_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(156, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "m";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "細線";
            // 
            // txtGridS
            // 
            this.txtGridS.Location = new System.Drawing.Point(60, 43);
            this.txtGridS.Name = "txtGridS";
            this.txtGridS.Size = new System.Drawing.Size(90, 19);
            this.txtGridS.TabIndex = 4;
            this.txtGridS.Text = "0.0";
            this.txtGridS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGridS.Validating += new System.ComponentModel.CancelEventHandler(this.txtGrid_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(156, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "m";
            // 
            // grpDispMode
            // 
            // 部分係数を使用しない計算では呼び出し側が使用不可にする
            this.grpDispMode.Controls.Add(this.rdoDispMode0);
            this.grpDispMode.Controls.Add(this.rdoDispMode1);
            this.grpDispMode.Location = new System.Drawing.Point(217, 248);
            this.grpDispMode.Name = "grpDispMode";
            this.grpDispMode.Size = new System.Drawing.Size(195, 72);
            this.grpDispMode.TabIndex = 3;
            this.grpDispMode.TabStop = false;
            this.grpDispMode.Text = "部分係数使用時の表示";
            // 
            // rdoDispMode0
            // 
            this.rdoDispMode0.AutoSize = true;
            this.rdoDispMode0.Location = new System.Drawing.Point(16, 20);
            this.rdoDispMode0.Name = "rdoDispMode0";
            this.rdoDispMode0.Size = new System.Drawing.Size(59, 16);
            this.rdoDispMode0.TabIndex = 0;
            this.rdoDispMode0.TabStop = true;
            this.rdoDispMode0.Text = "特性値";
            this.rdoDispMode0.UseVisualStyleBackColor = true;
            // 
            // rdoDispMode1
            // 
            this.rdoDispMode1.AutoSize = true;
            this.rdoDispMode1.Location = new System.Drawing.Point(16, 44);
            this.rdoDispMode1.Name = "rdoDispMode1";
            this.rdoDispMode1.Size = new System.Drawing.Size(155, 16);
            this.rdoDispMode1.TabIndex = 1;
            this.rdoDispMode1.TabStop = true;
            this.rdoDispMode1.Text = "設計値（部分係数を考慮）";
            this.rdoDispMode1.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(226, 332);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 20);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(322, 332);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 20);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DispJkn
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 364);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpDispMode);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkDispFlag1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DispJkn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "表示条件";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpDispMode.ResumeLayout(false);
            this.grpDispMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox chkDispFlag0;
        public System.Windows.Forms.CheckBox chkDispFlag8;
        public System.Windows.Forms.CheckBox chkDispFlag2;
        public System.Windows.Forms.CheckBox chkDispFlag4;
        public System.Windows.Forms.CheckBox chkDispFlag5;
        public System.Windows.Forms.CheckBox chkDispFlag6;
        public System.Windows.Forms.CheckBox chkDispFlag14;
        public System.Windows.Forms.CheckBox chkDispFlag17;
        public System.Windows.Forms.CheckBox chkDispFlag9;
        public System.Windows.Forms.CheckBox chkDispFlag10;
        public System.Windows.Forms.CheckBox chkDispFlag11;
        public System.Windows.Forms.CheckBox chkDispFlag12;
        public System.Windows.Forms.CheckBox chkDispFlag13;
        public System.Windows.Forms.CheckBox chkDispFlag16;
        public System.Windows.Forms.CheckBox chkDispFlag1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtGridB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtGridS;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.GroupBox grpDispMode;
        public System.Windows.Forms.RadioButton rdoDispMode0;
        public System.Windows.Forms.RadioButton rdoDispMode1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
