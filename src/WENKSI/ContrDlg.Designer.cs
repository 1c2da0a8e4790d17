namespace WENKSI
{
    partial class ContrDlg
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
            this.lblMin1F = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMax1F = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtZ1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtZ2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPitch = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtElse = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lstEList = new System.Windows.Forms.ListBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtClrR1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtClrR2 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblMin1F);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblMax1F);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "計算結果の安全率";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "最小値";
            // 
            // lblMin1F
            // 
            this.lblMin1F.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMin1F.Location = new System.Drawing.Point(60, 19);
            this.lblMin1F.Name = "lblMin1F";
            this.lblMin1F.Size = new System.Drawing.Size(80, 20);
            this.lblMin1F.TabIndex = 1;
            this.lblMin1F.Text = "0.000";
            this.lblMin1F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "最大値";
            // 
            // lblMax1F
            // 
            this.lblMax1F.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMax1F.Location = new System.Drawing.Point(210, 19);
            this.lblMax1F.Name = "lblMax1F";
            this.lblMax1F.Size = new System.Drawing.Size(80, 20);
            this.lblMax1F.TabIndex = 3;
            this.lblMax1F.Text = "0.000";
            this.lblMax1F.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtZ1);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtZ2);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtPitch);
            this.groupBox2.Location = new System.Drawing.Point(12, 68);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 75);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "コンター";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "範囲";
            // 
            // txtZ1
            // 
            this.txtZ1.Location = new System.Drawing.Point(60, 19);
            this.txtZ1.Name = "txtZ1";
            this.txtZ1.Size = new System.Drawing.Size(80, 19);
            this.txtZ1.TabIndex = 1;
            this.txtZ1.Text = "0.000";
            this.txtZ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ1.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(167, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "～";
            // 
            // txtZ2
            // 
            this.txtZ2.Location = new System.Drawing.Point(210, 19);
            this.txtZ2.Name = "txtZ2";
            this.txtZ2.Size = new System.Drawing.Size(80, 19);
            this.txtZ2.TabIndex = 3;
            this.txtZ2.Text = "0.000";
            this.txtZ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtZ2.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "ピッチ";
            // 
            // txtPitch
            // 
            this.txtPitch.Location = new System.Drawing.Point(60, 44);
            this.txtPitch.Name = "txtPitch";
            this.txtPitch.Size = new System.Drawing.Size(80, 19);
            this.txtPitch.TabIndex = 5;
            this.txtPitch.Text = "0.100";
            this.txtPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPitch.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtElse);
            this.groupBox3.Controls.Add(this.btnAdd);
            this.groupBox3.Controls.Add(this.lstEList);
            this.groupBox3.Controls.Add(this.btnDel);
            this.groupBox3.Location = new System.Drawing.Point(12, 149);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 124);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "その他のコンター値";
            // 
            // txtElse
            // 
            this.txtElse.Location = new System.Drawing.Point(60, 19);
            this.txtElse.Name = "txtElse";
            this.txtElse.Size = new System.Drawing.Size(80, 19);
            this.txtElse.TabIndex = 0;
            this.txtElse.Text = "0.000";
            this.txtElse.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtElse.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(150, 17);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lstEList
            // 
            this.lstEList.FormattingEnabled = true;
            this.lstEList.ItemHeight = 12;
            this.lstEList.Location = new System.Drawing.Point(60, 46);
            this.lstEList.Name = "lstEList";
            this.lstEList.Size = new System.Drawing.Size(80, 64);
            this.lstEList.TabIndex = 2;
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(150, 46);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 23);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = "削除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.txtClrR1);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.txtClrR2);
            this.groupBox4.Location = new System.Drawing.Point(12, 279);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 50);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "色分け（安全率）";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "範囲";
            // 
            // txtClrR1
            // 
            this.txtClrR1.Location = new System.Drawing.Point(60, 19);
            this.txtClrR1.Name = "txtClrR1";
            this.txtClrR1.Size = new System.Drawing.Size(80, 19);
            this.txtClrR1.TabIndex = 1;
            this.txtClrR1.Text = "0.000";
            this.txtClrR1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtClrR1.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(167, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "～";
            // 
            // txtClrR2
            // 
            this.txtClrR2.Location = new System.Drawing.Point(210, 19);
            this.txtClrR2.Name = "txtClrR2";
            this.txtClrR2.Size = new System.Drawing.Size(80, 19);
            this.txtClrR2.TabIndex = 3;
            this.txtClrR2.Text = "0.000";
            this.txtClrR2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtClrR2.Validating += new System.ComponentModel.CancelEventHandler(this.txtValue_Validating);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(156, 339);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ContrDlg
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 374);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContrDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "コンター発生";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContrDlg_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblMin1F;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblMax1F;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtZ1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox txtZ2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtPitch;
        private System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.TextBox txtElse;
        private System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.ListBox lstEList;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txtClrR1;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtClrR2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
