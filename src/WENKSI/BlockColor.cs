/*
 * A dialog where the user picks four block fill colors, each held as a label's background color.
 * The Apply button writes them into the owner form's blocks. Owner must be a MainFrm, because
 * every handler casts it and the color picker uses the owner's colorDialog1. OK and Cancel only
 * close the form with a DialogResult, so block colors change only through Apply.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
	public class BlockColor : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set to true when Apply actually changes at least one block's fill color. Nothing here
        /// resets it, so it stays true after later applies.
        /// </summary>
        public bool dcheck = false;

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnBlkColor1;
		/// <summary>
		/// Public, so code outside the form can read or set this color.
		/// </summary>
		public System.Windows.Forms.Label lblBlkColor1;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Button btnBlkColor0;
		public System.Windows.Forms.Label lblBlkColor0;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnBlkColor3;
		public System.Windows.Forms.Label lblBlkColor3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnBlkColor2;
		public System.Windows.Forms.Label lblBlkColor2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label27;
		private System.ComponentModel.IContainer components;

		public BlockColor()
		{	
			InitializeComponent();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{	
			// Answering No leaves the blocks, ColorSw and the menu check untouched.
			if (DialogResult.Yes == MessageBox.Show("全ブロックの塗りつぶし色を変更します。よろしいですか？", "確認", MessageBoxButtons.YesNo))
			{	
				((MainFrm)Owner).WEnk_Inf.ColorSw = 1;
				((MainFrm)Owner).ブロック塗りつぶしToolStripMenuItem.Checked = true;

				Color c;
				CBlockZokusei p;
				for (int i=0;i<((MainFrm)Owner).Block.GetCount();i++)
                {
					p = ((MainFrm)Owner).Block.GetZokusei(i);
					// Blocks with a negative pen number are skipped and keep their fill color.
					if (0 <= p.GetPenNo())
                    {
						// The water switch value chooses the color: 1 or 2 use lblBlkColor1, 0
						// uses lblBlkColor0, 4 uses lblBlkColor3, and any other value (for example
						// 3) uses lblBlkColor2.
						if (p.GetWaterSw() == 1 || p.GetWaterSw() == 2)
							c = lblBlkColor1.BackColor;
						else if (p.GetWaterSw() == 0)
							c = lblBlkColor0.BackColor;
						else if (p.GetWaterSw() == 4)
							c = lblBlkColor3.BackColor;
						else
							c = lblBlkColor2.BackColor;
						// The color is written only when it differs, so dcheck marks a real
						// change.
						if (p.GetFillClr() != c)
                        {
							p.SetFillClr(c);
							dcheck = true;
						}
					}
				} ;
				((MainFrm)Owner).pictureBox1.Refresh();
			}
		}

		private void btnBlkColor_Click(object sender, System.EventArgs e)
		{
			// The handler dispatches on the button's Name, and any unmatched sender falls through
			// to lblBlkColor2.
			if (((Button) sender).Name == "btnBlkColor1")
			{
				((MainFrm)Owner).colorDialog1.Color = lblBlkColor1.BackColor;
				// The picker starts at the label's current color, and cancelling the picker keeps
				// that color.
				if (((MainFrm)Owner).colorDialog1.ShowDialog() == DialogResult.OK)
                {
					lblBlkColor1.BackColor = ((MainFrm)Owner).colorDialog1.Color;
                }
			}
			else if (((Button) sender).Name == "btnBlkColor0")
			{
				((MainFrm)Owner).colorDialog1.Color = lblBlkColor0.BackColor;
				if (((MainFrm)Owner).colorDialog1.ShowDialog() == DialogResult.OK)
                {
					lblBlkColor0.BackColor = ((MainFrm)Owner).colorDialog1.Color;
                }
			}
			else if (((Button) sender).Name == "btnBlkColor3")
			{
				((MainFrm)Owner).colorDialog1.Color = lblBlkColor3.BackColor;
				if (((MainFrm)Owner).colorDialog1.ShowDialog() == DialogResult.OK)
                {
					lblBlkColor3.BackColor = ((MainFrm)Owner).colorDialog1.Color;
                }
			}
			else
			{
				((MainFrm)Owner).colorDialog1.Color = lblBlkColor2.BackColor;
				if (((MainFrm)Owner).colorDialog1.ShowDialog() == DialogResult.OK)
                {
					lblBlkColor2.BackColor = ((MainFrm)Owner).colorDialog1.Color;
                }
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnBlkColor1 = new System.Windows.Forms.Button();
			this.lblBlkColor1 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.btnBlkColor0 = new System.Windows.Forms.Button();
			this.lblBlkColor0 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnBlkColor3 = new System.Windows.Forms.Button();
			this.lblBlkColor3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnBlkColor2 = new System.Windows.Forms.Button();
			this.lblBlkColor2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(130, 188);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 20);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(130, 161);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 20);
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(14, 188);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(90, 20);
			this.btnApply.TabIndex = 12;
			this.btnApply.Text = "全ブロック適用";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnBlkColor1
			// 
			this.btnBlkColor1.Location = new System.Drawing.Point(154, 9);
			this.btnBlkColor1.Name = "btnBlkColor1";
			this.btnBlkColor1.Size = new System.Drawing.Size(66, 20);
			this.btnBlkColor1.TabIndex = 2;
			this.btnBlkColor1.Text = "設定...";
			this.btnBlkColor1.UseVisualStyleBackColor = true;
			this.btnBlkColor1.Click += new System.EventHandler(this.btnBlkColor_Click);
			// 
			// lblBlkColor1
			// 
			this.lblBlkColor1.BackColor = System.Drawing.Color.LightBlue;
			this.lblBlkColor1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlkColor1.Location = new System.Drawing.Point(90, 9);
			this.lblBlkColor1.Name = "lblBlkColor1";
			this.lblBlkColor1.Size = new System.Drawing.Size(60, 19);
			this.lblBlkColor1.TabIndex = 1;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(12, 12);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(50, 12);
			this.label26.TabIndex = 0;
			this.label26.Text = "水ブロック";
			// 
			// btnBlkColor0
			// 
			this.btnBlkColor0.Location = new System.Drawing.Point(154, 38);
			this.btnBlkColor0.Name = "btnBlkColor0";
			this.btnBlkColor0.Size = new System.Drawing.Size(66, 20);
			this.btnBlkColor0.TabIndex = 5;
			this.btnBlkColor0.Text = "設定...";
			this.btnBlkColor0.UseVisualStyleBackColor = true;
			this.btnBlkColor0.Click += new System.EventHandler(this.btnBlkColor_Click);
			// 
			// lblBlkColor0
			// 
			this.lblBlkColor0.BackColor = System.Drawing.Color.Tan;
			this.lblBlkColor0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlkColor0.Location = new System.Drawing.Point(90, 38);
			this.lblBlkColor0.Name = "lblBlkColor0";
			this.lblBlkColor0.Size = new System.Drawing.Size(60, 19);
			this.lblBlkColor0.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "土ブロック";
			// 
			// btnBlkColor3
			// 
			this.btnBlkColor3.Location = new System.Drawing.Point(154, 67);
			this.btnBlkColor3.Name = "btnBlkColor3";
			this.btnBlkColor3.Size = new System.Drawing.Size(66, 20);
			this.btnBlkColor3.TabIndex = 8;
			this.btnBlkColor3.Text = "設定...";
			this.btnBlkColor3.UseVisualStyleBackColor = true;
			this.btnBlkColor3.Click += new System.EventHandler(this.btnBlkColor_Click);
			// 
			// lblBlkColor3
			// 
			this.lblBlkColor3.BackColor = System.Drawing.Color.Khaki;
			this.lblBlkColor3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlkColor3.Location = new System.Drawing.Point(90, 67);
			this.lblBlkColor3.Name = "lblBlkColor3";
			this.lblBlkColor3.Size = new System.Drawing.Size(60, 19);
			this.lblBlkColor3.TabIndex = 7;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 71);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(69, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "クラックブロック";
			// 
			// btnBlkColor2
			// 
			this.btnBlkColor2.Location = new System.Drawing.Point(154, 96);
			this.btnBlkColor2.Name = "btnBlkColor2";
			this.btnBlkColor2.Size = new System.Drawing.Size(66, 20);
			this.btnBlkColor2.TabIndex = 11;
			this.btnBlkColor2.Text = "設定...";
			this.btnBlkColor2.UseVisualStyleBackColor = true;
			this.btnBlkColor2.Click += new System.EventHandler(this.btnBlkColor_Click);
			// 
			// lblBlkColor2
			// 
			this.lblBlkColor2.BackColor = System.Drawing.Color.Silver;
			this.lblBlkColor2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBlkColor2.Location = new System.Drawing.Point(90, 96);
			this.lblBlkColor2.Name = "lblBlkColor2";
			this.lblBlkColor2.Size = new System.Drawing.Size(60, 19);
			this.lblBlkColor2.TabIndex = 10;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 100);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(74, 12);
			this.label6.TabIndex = 9;
			this.label6.Text = "構造物ブロック";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(12, 125);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(200, 24);
			this.label27.TabIndex = 107;
			this.label27.Text = "※画面では、白色：非表示\r\n                黒色：白色表示となります。";
			// 
			// BlockColor
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(238, 216);
			this.Controls.Add(this.label27);
			this.Controls.Add(this.btnBlkColor2);
			this.Controls.Add(this.lblBlkColor2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnBlkColor3);
			this.Controls.Add(this.lblBlkColor3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btnBlkColor0);
			this.Controls.Add(this.lblBlkColor0);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnBlkColor1);
			this.Controls.Add(this.lblBlkColor1);
			this.Controls.Add(this.label26);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnApply);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BlockColor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ブロック塗りつぶし色（図面）設定";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
