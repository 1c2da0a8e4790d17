using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// ブロック設定画面。MainFrm が一つだけ作って（BlockDlg）使い回し、表示の前に値を入れ、
    /// OK の後に読み戻す。Owner は MainFrm であること。
    /// </summary>
    public partial class BlockSet : Form
    {
        /// <summary>
        /// 塗りつぶし色の「設定色」。表示のたびに呼出し側が入れた lblFillClr の色で始まり、
        /// [設定...] で選んだ色に変わる。
        /// </summary>
        private Color SetClr;

        public BlockSet()
        {
            InitializeComponent();
        }

        //***********************************************************
        //表示
        //***********************************************************
        private void BlockSet_VisibleChanged(object sender, EventArgs e)
        {
            // The caller fills the controls while the form is hidden, so the handlers below do
            // not change values then. The enabled states and the factor labels are brought in
            // line here each time the form is shown.
            if (!this.Visible)
                return;
            this.SetClr = this.lblFillClr.BackColor;
            this.grpWaterSw12.Enabled = this.rdoWaterSw12.Checked;
            this.txtW3.ReadOnly = this.chkWCalSw.Checked;
            this.txtSunaW3.ReadOnly = this.chkSCalSw.Checked;
            chkSunaSw_CheckedChanged(sender, e);
            SetPAnzenLbl();
            SetSunaWm();
        }

        //***********************************************************
        //ブロックの種類
        //***********************************************************
        private void rdoWaterSw_CheckedChanged(object sender, EventArgs e)
        {
            // 水圧／重量の区別は水ブロックのときだけ選べる
            this.grpWaterSw12.Enabled = this.rdoWaterSw12.Checked;
            if (this.Visible)
                SetPAnzenLbl();
        }

        //***********************************************************
        //土質区分
        //***********************************************************
        private void cmbTutiSw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Visible)
                SetPAnzenLbl();
        }

        /// <summary>
        /// 単位体積重量と粘着力の部分係数（赤字）を、ブロックの種類と土質区分から表示する。
        /// 計算と同じ選び方：重量は土・クラックが土質区分で [13][14][15][18]、構造物が [12]、
        /// 水は 1.0。粘着力は海底面以浅・マウンドが [17]、それ以外が [8]。
        /// </summary>
        private void SetPAnzenLbl()
        {
            double[] pa = ((MainFrm)this.Owner).WEnk_Inf.PAnzenVal;
            int tuti = this.cmbTutiSw.SelectedIndex + 1;
            double wk = 1.0;
            if (this.rdoWaterSw0.Checked || this.rdoWaterSw4.Checked)
            {
                if (tuti == 2)
                    wk = pa[14];
                else if (tuti == 3)
                    wk = pa[15];
                else if (tuti == 4)
                    wk = pa[18];
                else
                    wk = pa[13];
            }
            else if (this.rdoWaterSw3.Checked)
            {
                wk = pa[12];
            }
            this.lblW12.Text = string.Format("{0:0.0000}", wk);
            if (tuti == 1 || tuti == 4)
                this.lblC.Text = string.Format("{0:0.0000}", pa[17]);
            else
                this.lblC.Text = string.Format("{0:0.0000}", pa[8]);
        }

        //***********************************************************
        //水中重量の自動計算
        //***********************************************************
        private void chkWCalSw_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means W3 = W1 - water unit weight, the rule MainFrm applies when the water
            // unit weight changes. The box is then read-only.
            this.txtW3.ReadOnly = this.chkWCalSw.Checked;
            if (this.Visible && this.chkWCalSw.Checked)
                CalW3();
        }

        private void chkSCalSw_CheckedChanged(object sender, EventArgs e)
        {
            this.txtSunaW3.ReadOnly = this.chkSCalSw.Checked;
            if (this.Visible && this.chkSCalSw.Checked)
                CalW3();
        }

        private void CalW3()
        {
            double ww = ((MainFrm)this.Owner).WEnk_Inf.WaterWeight;
            if (this.chkWCalSw.Checked)
                this.txtW3.Text = string.Format("{0:0.0000}", GlobalObjects.conv_stod(this.txtW1.Text) - ww);
            if (this.chkSCalSw.Checked)
                this.txtSunaW3.Text = string.Format("{0:0.0000}", GlobalObjects.conv_stod(this.txtSunaW1.Text) - ww);
        }

        private void txtW_TextChanged(object sender, EventArgs e)
        {
            // W1 and Ws feed the automatic W3 and Ws'. All weight boxes and As feed Wm.
            if (this.Visible && (sender == this.txtW1 || sender == this.txtSunaW1))
                CalW3();
            SetSunaWm();
        }

        //***********************************************************
        //砂杭
        //***********************************************************
        private void chkSunaSw_CheckedChanged(object sender, EventArgs e)
        {
            // 砂杭の入力は「砂杭を含む土層」のときだけ
            foreach (Control c in this.grpSuna.Controls)
            {
                if (c != this.chkSunaSw)
                    c.Enabled = this.chkSunaSw.Checked;
            }
        }

        /// <summary>
        /// 複合地盤の単位体積重量 Wm＝As・Ws＋(1－As)・W（飽和、水中）を表示する。
        /// </summary>
        private void SetSunaWm()
        {
            double As = GlobalObjects.conv_stod(this.txtSunaAs.Text);
            double w1 = As * GlobalObjects.conv_stod(this.txtSunaW1.Text) + (1.0 - As) * GlobalObjects.conv_stod(this.txtW1.Text);
            double w3 = As * GlobalObjects.conv_stod(this.txtSunaW3.Text) + (1.0 - As) * GlobalObjects.conv_stod(this.txtW3.Text);
            this.lblSunaWm1.Text = string.Format("飽和　{0:0.0000} kN/m³", w1);
            this.lblSunaWm3.Text = string.Format("水中　{0:0.0000} kN/m³", w3);
        }

        //***********************************************************
        //塗りつぶし色
        //***********************************************************
        private void btnFillClr_Click(object sender, EventArgs e)
        {
            ((MainFrm)this.Owner).colorDialog1.Color = this.lblFillClr.BackColor;
            if (((MainFrm)this.Owner).colorDialog1.ShowDialog() == DialogResult.OK)
            {
                this.SetClr = ((MainFrm)this.Owner).colorDialog1.Color;
                this.lblFillClr.BackColor = this.SetClr;
                this.cmbBlkColor.SelectedIndex = 0;
            }
        }

        private void cmbBlkColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The caller rebuilds the list before showing: item 0 is "設定色", the others are
            // "ブロック" + block index. Picking a block copies that block's fill colour.
            if (!this.Visible || this.cmbBlkColor.SelectedIndex < 0)
                return;
            if (this.cmbBlkColor.SelectedIndex == 0)
            {
                this.lblFillClr.BackColor = this.SetClr;
            }
            else
            {
                int bno = Convert.ToInt32(((string)this.cmbBlkColor.SelectedItem).Substring("ブロック".Length));
                this.lblFillClr.BackColor = ((MainFrm)this.Owner).Block.GetZokusei(bno).GetFillClr();
            }
        }

        //***********************************************************
        //数値の整形
        //***********************************************************
        private void txt_Validating(object sender, CancelEventArgs e)
        {
            // Non-numeric text becomes 0.0000, so the caller's Convert.ToDouble on OK gets a
            // number.
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0000}", wVal);
        }

        private void txtDrawNo_Validating(object sender, CancelEventArgs e)
        {
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0}", wVal);
        }
    }
}
