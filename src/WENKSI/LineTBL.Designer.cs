using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace WENKSI
{
	partial class LineTBL
	{
		private IContainer components;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Button btnCancel;
		public myDataGridView dgvLine;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.DataGridViewTextBoxColumn Flag;
		private System.Windows.Forms.DataGridViewTextBoxColumn PnoSt;
		private System.Windows.Forms.DataGridViewTextBoxColumn PnoEd;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 線分削除ToolStripMenuItem;
		private System.Windows.Forms.Label label1;
		public short[] LFG;
		public int[] LST;
		public int[] LED;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region コンポーネント デザイナで生成されたコード

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.label36 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.線分削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dgvLine = new myDataGridView();
			this.Flag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PnoSt = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PnoEd = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvLine)).BeginInit();
			this.SuspendLayout();
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(10, 459);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(195, 24);
			this.label36.TabIndex = 89;
			this.label36.Text = "※右クリックで、「線分削除」が行えます。\r\n　（行の詰め替えは行いません。）\r\n";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(268, 435);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 88;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(268, 406);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 87;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(268, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(126, 180);
			this.label1.TabIndex = 90;
			this.label1.Text = "＜線分の種類＞\r\n1：境界線\r\n2：不切線\r\n3：円弧制限線－小\r\n4：円弧制限線－大\r\n5：円弧制限点－小\r\n6：円弧制" +
				"限点－大\r\n7：作図線\r\n\r\n※3、4の場合\r\n   始点No＝終点Noなら\r\n   水平線\r\n\r\n※5、6の場合\r\n   常に始点No＝終点" +
				"No\r\n";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.線分削除ToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(119, 26);
			// 
			// 線分削除ToolStripMenuItem
			// 
			this.線分削除ToolStripMenuItem.Name = "線分削除ToolStripMenuItem";
			this.線分削除ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
			this.線分削除ToolStripMenuItem.Text = "線分削除";
			this.線分削除ToolStripMenuItem.Click += new System.EventHandler(this.線分削除ToolStripMenuItem_Click);
			// 
			// dgvLine
			// 
			this.dgvLine.AllowUserToResizeColumns = false;
			this.dgvLine.AllowUserToResizeRows = false;
			this.dgvLine.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvLine.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvLine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvLine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Flag,
			this.PnoSt,
			this.PnoEd});
			this.dgvLine.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvLine.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgvLine.Location = new System.Drawing.Point(12, 12);
			this.dgvLine.MultiSelect = false;
			this.dgvLine.Name = "dgvLine";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvLine.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvLine.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.dgvLine.RowTemplate.Height = 21;
			this.dgvLine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvLine.Size = new System.Drawing.Size(250, 443);
			this.dgvLine.TabIndex = 86;
			this.dgvLine.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLine_CellEndEdit);
			this.dgvLine.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLine_RowEnter);
			this.dgvLine.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLine_RowLeave);
			this.dgvLine.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvLine_RowPostPaint);
			this.dgvLine.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLine_RowValidated);
			// 
			// Flag
			// 
			this.Flag.Frozen = true;
			this.Flag.HeaderText = "種類";
			this.Flag.Name = "Flag";
			this.Flag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Flag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Flag.Width = 44;
			// 
			// PnoSt
			// 
			this.PnoSt.Frozen = true;
			this.PnoSt.HeaderText = "始点No";
			this.PnoSt.Name = "PnoSt";
			this.PnoSt.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.PnoSt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.PnoSt.Width = 66;
			// 
			// PnoEd
			// 
			this.PnoEd.Frozen = true;
			this.PnoEd.HeaderText = "終点No";
			this.PnoEd.Name = "PnoEd";
			this.PnoEd.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.PnoEd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.PnoEd.Width = 66;
			// 
			// LineTBL
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(404, 492);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label36);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dgvLine);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LineTBL";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "線分編集";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LineTBL_FormClosing);
			this.Load += new System.EventHandler(this.LineTBL_Load);
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvLine)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
