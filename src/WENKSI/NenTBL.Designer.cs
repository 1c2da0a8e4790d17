using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace WENKSI
{
    partial class NenTBL
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.行挿入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.行削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.dgvNenXY = new WENKSI.myDataGridView();
            this.PointX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PointY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblZan = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPoint = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPX = new System.Windows.Forms.Label();
            this.lblPY = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPIn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDispAll = new System.Windows.Forms.Button();
            this.lblZMsg = new System.Windows.Forms.Label();
            this.grpPIn = new System.Windows.Forms.GroupBox();
            this.rdoPIn2 = new System.Windows.Forms.RadioButton();
            this.rdoPIn1 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNenXY)).BeginInit();
            this.grpPIn.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.行挿入ToolStripMenuItem,
            this.行削除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(107, 48);
            // 
            // 行挿入ToolStripMenuItem
            // 
            this.行挿入ToolStripMenuItem.Name = "行挿入ToolStripMenuItem";
            this.行挿入ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.行挿入ToolStripMenuItem.Text = "行挿入";
            this.行挿入ToolStripMenuItem.Click += new System.EventHandler(this.行挿入ToolStripMenuItem_Click);
            // 
            // 行削除ToolStripMenuItem
            // 
            this.行削除ToolStripMenuItem.Name = "行削除ToolStripMenuItem";
            this.行削除ToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.行削除ToolStripMenuItem.Text = "行削除";
            this.行削除ToolStripMenuItem.Click += new System.EventHandler(this.行削除ToolStripMenuItem_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(272, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 20);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(272, 406);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 20);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 459);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(239, 24);
            this.label36.TabIndex = 84;
            this.label36.Text = "※Ｘ座標の昇順に入力してください。\r\n※右クリックで、「行挿入」、「行削除」が行えます。";
            // 
            // dgvNenXY
            // 
            this.dgvNenXY.AllowUserToResizeColumns = false;
            this.dgvNenXY.AllowUserToResizeRows = false;
            this.dgvNenXY.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvNenXY.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvNenXY.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNenXY.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PointX,
            this.PointY});
            this.dgvNenXY.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNenXY.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvNenXY.Location = new System.Drawing.Point(12, 12);
            this.dgvNenXY.MultiSelect = false;
            this.dgvNenXY.Name = "dgvNenXY";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNenXY.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNenXY.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvNenXY.RowTemplate.Height = 21;
            this.dgvNenXY.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvNenXY.Size = new System.Drawing.Size(250, 443);
            this.dgvNenXY.TabIndex = 1;
            this.dgvNenXY.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNenXY_CellEndEdit);
            this.dgvNenXY.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvNenXY_RowPostPaint);
            this.dgvNenXY.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNenXY_RowValidated);
            // 
            // PointX
            // 
            this.PointX.Frozen = true;
            this.PointX.HeaderText = "Ｘ（m）";
            this.PointX.Name = "PointX";
            this.PointX.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PointX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PointX.Width = 88;
            // 
            // PointY
            // 
            this.PointY.Frozen = true;
            this.PointY.HeaderText = "Ｙ（m）";
            this.PointY.Name = "PointY";
            this.PointY.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PointY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PointY.Width = 88;
            // 
            // lblZan
            // 
            this.lblZan.AutoSize = true;
            this.lblZan.ForeColor = System.Drawing.Color.Red;
            this.lblZan.Location = new System.Drawing.Point(271, 471);
            this.lblZan.Name = "lblZan";
            this.lblZan.Size = new System.Drawing.Size(91, 12);
            this.lblZan.TabIndex = 97;
            this.lblZan.Text = "部分係数：1.0000\r\n";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(268, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 12);
            this.label1.TabIndex = 98;
            this.label1.Text = "点No";
            // 
            // txtPoint
            // 
            this.txtPoint.Location = new System.Drawing.Point(303, 12);
            this.txtPoint.Name = "txtPoint";
            this.txtPoint.Size = new System.Drawing.Size(50, 19);
            this.txtPoint.TabIndex = 2;
            this.txtPoint.Text = "1000";
            this.txtPoint.TextChanged += new System.EventHandler(this.txtPoint_TextChanged);
            this.txtPoint.Validating += new System.ComponentModel.CancelEventHandler(this.txtPoint_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(268, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 12);
            this.label2.TabIndex = 100;
            this.label2.Text = "Ｘ";
            // 
            // lblPX
            // 
            this.lblPX.Location = new System.Drawing.Point(286, 35);
            this.lblPX.Name = "lblPX";
            this.lblPX.Size = new System.Drawing.Size(88, 12);
            this.lblPX.TabIndex = 101;
            this.lblPX.Text = "99999999.9999";
            this.lblPX.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPY
            // 
            this.lblPY.Location = new System.Drawing.Point(286, 52);
            this.lblPY.Name = "lblPY";
            this.lblPY.Size = new System.Drawing.Size(88, 12);
            this.lblPY.TabIndex = 103;
            this.lblPY.Text = "99999999.9999";
            this.lblPY.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(268, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 12);
            this.label5.TabIndex = 102;
            this.label5.Text = "Ｙ";
            // 
            // btnPIn
            // 
            this.btnPIn.Location = new System.Drawing.Point(272, 68);
            this.btnPIn.Name = "btnPIn";
            this.btnPIn.Size = new System.Drawing.Size(90, 20);
            this.btnPIn.TabIndex = 3;
            this.btnPIn.Text = "＜＜挿入";
            this.btnPIn.UseVisualStyleBackColor = true;
            this.btnPIn.Click += new System.EventHandler(this.btnPIn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(272, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 24);
            this.label3.TabIndex = 105;
            this.label3.Text = "X座標昇順位置に\r\n自動挿入";
            // 
            // btnDispAll
            // 
            this.btnDispAll.Location = new System.Drawing.Point(273, 368);
            this.btnDispAll.Name = "btnDispAll";
            this.btnDispAll.Size = new System.Drawing.Size(90, 20);
            this.btnDispAll.TabIndex = 5;
            this.btnDispAll.Text = "地形全体表示";
            this.btnDispAll.UseVisualStyleBackColor = true;
            this.btnDispAll.Click += new System.EventHandler(this.btnDispAll_Click);
            // 
            // lblZMsg
            // 
            this.lblZMsg.AutoSize = true;
            this.lblZMsg.ForeColor = System.Drawing.Color.Blue;
            this.lblZMsg.Location = new System.Drawing.Point(10, 488);
            this.lblZMsg.Name = "lblZMsg";
            this.lblZMsg.Size = new System.Drawing.Size(351, 24);
            this.lblZMsg.TabIndex = 107;
            this.lblZMsg.Text = "※残留水位線は、飽和重量と湿潤重量の境界線となります。\r\n※前面水位など水の影響を考慮する場合、水ブロックを設定してください。";
            // 
            // grpPIn
            // 
            this.grpPIn.Controls.Add(this.rdoPIn2);
            this.grpPIn.Controls.Add(this.rdoPIn1);
            this.grpPIn.Location = new System.Drawing.Point(272, 123);
            this.grpPIn.Name = "grpPIn";
            this.grpPIn.Size = new System.Drawing.Size(95, 61);
            this.grpPIn.TabIndex = 4;
            this.grpPIn.TabStop = false;
            this.grpPIn.Text = "同Ｘ座標存在";
            // 
            // rdoPIn2
            // 
            this.rdoPIn2.AutoSize = true;
            this.rdoPIn2.Checked = true;
            this.rdoPIn2.Location = new System.Drawing.Point(8, 38);
            this.rdoPIn2.Name = "rdoPIn2";
            this.rdoPIn2.Size = new System.Drawing.Size(80, 16);
            this.rdoPIn2.TabIndex = 1;
            this.rdoPIn2.TabStop = true;
            this.rdoPIn2.Text = "最後に挿入";
            this.rdoPIn2.UseVisualStyleBackColor = true;
            this.rdoPIn2.CheckedChanged += new System.EventHandler(this.rdoPIn_CheckedChanged);
            // 
            // rdoPIn1
            // 
            this.rdoPIn1.AutoSize = true;
            this.rdoPIn1.Location = new System.Drawing.Point(8, 16);
            this.rdoPIn1.Name = "rdoPIn1";
            this.rdoPIn1.Size = new System.Drawing.Size(80, 16);
            this.rdoPIn1.TabIndex = 0;
            this.rdoPIn1.TabStop = true;
            this.rdoPIn1.Text = "最初に挿入";
            this.rdoPIn1.UseVisualStyleBackColor = true;
            this.rdoPIn1.CheckedChanged += new System.EventHandler(this.rdoPIn_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 187);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 24);
            this.label4.TabIndex = 109;
            this.label4.Text = "X座標が同じ場合\r\n挿入位置を選択";
            // 
            // NenTBL
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 520);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grpPIn);
            this.Controls.Add(this.lblZMsg);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDispAll);
            this.Controls.Add(this.btnPIn);
            this.Controls.Add(this.lblPY);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblPX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPoint);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblZan);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgvNenXY);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NenTBL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "粘着力基準線設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NenTBL_FormClosing);
            this.Load += new System.EventHandler(this.NenTBL_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNenXY)).EndInit();
            this.grpPIn.ResumeLayout(false);
            this.grpPIn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public myDataGridView dgvNenXY;
        private Button btnCancel;
        private Button btnOk;
        private DataGridViewTextBoxColumn PointX;
        private DataGridViewTextBoxColumn PointY;
        private Label label36;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 行挿入ToolStripMenuItem;
        private ToolStripMenuItem 行削除ToolStripMenuItem;
        private Label label1;
        private TextBox txtPoint;
        private Label label2;
        private Label lblPX;
        private Label lblPY;
        private Label label5;
        private Button btnPIn;
        private Label label3;
        public Label lblZan;
        public Label lblZMsg;
        public Button btnDispAll;
        private GroupBox grpPIn;
        private Label label4;
        private RadioButton rdoPIn1;
        private RadioButton rdoPIn2;
    }
}
