using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI;

public partial class XYTBL : Form
{
    private IContainer components;

    private Button btnCancel;

    public myDataGridView dgvSokuten;

    private DataGridViewTextBoxColumn PointX;

    private DataGridViewTextBoxColumn PointY;

    private Button btnOk;

    private Label label36;

    private ContextMenuStrip contextMenuStrip1;

    private ToolStripMenuItem 座標削除ToolStripMenuItem;

    private Button btnCsvIn;

    private Button btnCsvOut;

    private OpenFileDialog openFileDialog1;

    private SaveFileDialog saveFileDialog1;

    private Label label1;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Both buttons set DialogResult. Enter and Escape map to OK and Cancel, so OK always reaches
    /// the duplicate check in FormClosing.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        btnCancel = new System.Windows.Forms.Button();
        dgvSokuten = new WENKSI.myDataGridView();
        PointX = new System.Windows.Forms.DataGridViewTextBoxColumn();
        PointY = new System.Windows.Forms.DataGridViewTextBoxColumn();
        contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
        座標削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        btnOk = new System.Windows.Forms.Button();
        label36 = new System.Windows.Forms.Label();
        btnCsvIn = new System.Windows.Forms.Button();
        btnCsvOut = new System.Windows.Forms.Button();
        openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        label1 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)dgvSokuten).BeginInit();
        contextMenuStrip1.SuspendLayout();
        SuspendLayout();
        btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        btnCancel.Location = new System.Drawing.Point(268, 435);
        btnCancel.Name = "btnCancel";
        btnCancel.Size = new System.Drawing.Size(90, 20);
        btnCancel.TabIndex = 4;
        btnCancel.Text = "キャンセル";
        btnCancel.UseVisualStyleBackColor = true;
        dgvSokuten.AllowUserToResizeColumns = false;
        dgvSokuten.AllowUserToResizeRows = false;
        dgvSokuten.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
        dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        dgvSokuten.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
        dgvSokuten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dgvSokuten.Columns.AddRange(PointX, PointY);
        dgvSokuten.ContextMenuStrip = contextMenuStrip1;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        dgvSokuten.DefaultCellStyle = dataGridViewCellStyle2;
        dgvSokuten.Location = new System.Drawing.Point(12, 12);
        dgvSokuten.MultiSelect = false;
        dgvSokuten.Name = "dgvSokuten";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        dgvSokuten.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        dgvSokuten.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
        dgvSokuten.RowTemplate.Height = 21;
        dgvSokuten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
        dgvSokuten.Size = new System.Drawing.Size(250, 443);
        dgvSokuten.TabIndex = 0;
        dgvSokuten.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgvSokuten_CellEndEdit);
        dgvSokuten.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgvSokuten_RowEnter);
        dgvSokuten.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(dgvSokuten_RowLeave);
        dgvSokuten.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(dgvSokuten_RowPostPaint);
        dgvSokuten.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(dgvSokuten_RowValidated);
        PointX.Frozen = true;
        PointX.HeaderText = "Ｘ（m）";
        PointX.Name = "PointX";
        PointX.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        PointX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        PointX.Width = 88;
        PointY.Frozen = true;
        PointY.HeaderText = "Ｙ（m）";
        PointY.Name = "PointY";
        PointY.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        PointY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        PointY.Width = 88;
        contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 座標削除ToolStripMenuItem });
        contextMenuStrip1.Name = "contextMenuStrip1";
        contextMenuStrip1.Size = new System.Drawing.Size(119, 26);
        座標削除ToolStripMenuItem.Name = "座標削除ToolStripMenuItem";
        座標削除ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
        座標削除ToolStripMenuItem.Text = "座標削除";
        座標削除ToolStripMenuItem.Click += new System.EventHandler(座標削除ToolStripMenuItem_Click);
        btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
        btnOk.Location = new System.Drawing.Point(268, 406);
        btnOk.Name = "btnOk";
        btnOk.Size = new System.Drawing.Size(90, 20);
        btnOk.TabIndex = 3;
        btnOk.Text = "OK";
        btnOk.UseVisualStyleBackColor = true;
        label36.AutoSize = true;
        label36.Location = new System.Drawing.Point(10, 459);
        label36.Name = "label36";
        label36.Size = new System.Drawing.Size(195, 24);
        label36.TabIndex = 85;
        label36.Text = "※右クリックで、「座標削除」が行えます。\r\n　（行の詰め替えは行いません。）\r\n";
        btnCsvIn.Location = new System.Drawing.Point(268, 12);
        btnCsvIn.Name = "btnCsvIn";
        btnCsvIn.Size = new System.Drawing.Size(90, 20);
        btnCsvIn.TabIndex = 1;
        btnCsvIn.Text = "CSV入力...";
        btnCsvIn.UseVisualStyleBackColor = true;
        btnCsvIn.Click += new System.EventHandler(btnCsvIn_Click);
        btnCsvOut.Location = new System.Drawing.Point(268, 41);
        btnCsvOut.Name = "btnCsvOut";
        btnCsvOut.Size = new System.Drawing.Size(90, 20);
        btnCsvOut.TabIndex = 2;
        btnCsvOut.Text = "CSV出力...";
        btnCsvOut.UseVisualStyleBackColor = true;
        btnCsvOut.Click += new System.EventHandler(btnCsvOut_Click);
        openFileDialog1.FileName = "openFileDialog1";
        label1.Location = new System.Drawing.Point(266, 66);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(98, 67);
        label1.TabIndex = 86;
        label1.Text = "<線分がある場合>\r\nCSV編集時、点番号を変更しないでください。\r\n";
        base.AcceptButton = btnOk;
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.CancelButton = btnCancel;
        base.ClientSize = new System.Drawing.Size(369, 494);
        base.Controls.Add(label1);
        base.Controls.Add(btnCsvOut);
        base.Controls.Add(btnCsvIn);
        base.Controls.Add(label36);
        base.Controls.Add(btnCancel);
        base.Controls.Add(dgvSokuten);
        base.Controls.Add(btnOk);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "XYTBL";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        Text = "座標編集";
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(XYTBL_FormClosing);
        base.Load += new System.EventHandler(XYTBL_Load);
        ((System.ComponentModel.ISupportInitialize)dgvSokuten).EndInit();
        contextMenuStrip1.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
