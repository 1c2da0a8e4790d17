namespace WENKSI
{
	partial class PAnzenJkn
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgvPAnzenVal = new WENKSI.myDataGridView();
			this.Koumoku = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Anzen = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgvPAnzenVal)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvPAnzenVal
			// 
			this.dgvPAnzenVal.AllowUserToAddRows = false;
			this.dgvPAnzenVal.AllowUserToDeleteRows = false;
			this.dgvPAnzenVal.AllowUserToResizeColumns = false;
			this.dgvPAnzenVal.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvPAnzenVal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvPAnzenVal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPAnzenVal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Koumoku,
			this.Anzen});
			this.dgvPAnzenVal.Location = new System.Drawing.Point(12, 12);
			this.dgvPAnzenVal.MultiSelect = false;
			this.dgvPAnzenVal.Name = "dgvPAnzenVal";
			this.dgvPAnzenVal.RowHeadersVisible = false;
			this.dgvPAnzenVal.RowTemplate.Height = 21;
			this.dgvPAnzenVal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvPAnzenVal.Size = new System.Drawing.Size(320, 426);
			this.dgvPAnzenVal.TabIndex = 0;
			this.dgvPAnzenVal.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPAnzenVal_CellEndEdit);
			// 
			// Koumoku
			// 
			this.Koumoku.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Koumoku.HeaderText = "項目";
			this.Koumoku.Name = "Koumoku";
			this.Koumoku.ReadOnly = true;
			this.Koumoku.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Koumoku.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Koumoku.Width = 210;
			// 
			// Anzen
			// 
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.Anzen.DefaultCellStyle = dataGridViewCellStyle2;
			this.Anzen.HeaderText = "部分係数";
			this.Anzen.Name = "Anzen";
			this.Anzen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Anzen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.Anzen.Width = 88;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(134, 448);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(242, 448);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// PAnzenJkn
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 480);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.dgvPAnzenVal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PAnzenJkn";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "部分係数設定";
			this.Load += new System.EventHandler(this.PAnzenJkn_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvPAnzenVal)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public WENKSI.myDataGridView dgvPAnzenVal;
		private System.Windows.Forms.DataGridViewTextBoxColumn Koumoku;
		private System.Windows.Forms.DataGridViewTextBoxColumn Anzen;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
