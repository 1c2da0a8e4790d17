/*
 * Runs the calculation-conditions dialog. It enables or disables controls to match the chosen slip
 * method and rewrites numeric boxes to four decimals. When OK is pressed it validates the inputs,
 * and cancels the close on a bad entry. WNXY/WNCNT, WZXY/WZCNT and WANZEN are working copies
 * edited through the owner's shared NenDlg and a PAnzenJkn dialog, and FormClosing copies any that
 * differ into the owner's WEnk_Inf and sets dcheck to 2. The owner must be a MainFrm, because
 * every owner access casts to that type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace WENKSI
{
    public partial class CalJkn : Form
    {
        /// <summary>
        /// Tolerance for the sign and ordering checks, so values within 1e-08 of a bound count as
        /// equal, e.g. a force of -0.000000001 passes the F≧0 test.
        /// </summary>
        private const double ZERO = 1e-08;

        /// <summary>
        /// Starts at 0 and is set to 2 by FormClosing whenever a point list or partial coefficient
        /// is written back to the owner; nothing in this class resets it.
        /// </summary>
        public short dcheck = 0;

        /// <summary>
        /// Point count and points of the cohesion reference line; btnNenTBL_Click replaces them
        /// when NenDlg returns OK, so WNXY must have room for the dialog's PCNT points.
        /// </summary>
        public int WNCNT;
        public CPointD[] WNXY;

        /// <summary>
        /// Point count and points of the residual water line, refreshed by btnZanTBL_Click in the
        /// same way as WNXY.
        /// </summary>
        public int WZCNT;
        public CPointD[] WZXY;

        /// <summary>
        /// Partial coefficients by index; FormClosing reads GlobalObjects.MAX_ANZEN entries and
        /// btnPAnzenJkn_Click touches indices up to 18, so the array must be at least that long
        /// before either runs.
        /// </summary>
        public double[] WANZEN;

        public CalJkn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Neither handler fires for the initial checked state, so both are called here to set
        /// enabled states and coefficient labels; chkPAnzenSw_CheckedChanged reads WANZEN when the
        /// box is checked, so WANZEN must be assigned before the form loads.
        /// </summary>
        private void CalJkn_Load(object sender, EventArgs e)
        {
            this.rdoCalFlag_CheckedChanged(sender, e);
            chkPAnzenSw_CheckedChanged(sender, e);
        }

        //***********************************************************
        //計算条件終了処理
        //***********************************************************
        private void CalJkn_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Validation runs only for an OK close, and each failure sets e.Cancel so the dialog
            // stays open with focus on the offending box. The write-back to the owner after this
            // block runs on every close, whatever the DialogResult.
            if (this.DialogResult == DialogResult.OK)
            {
                // A reference line needs at least two points; answering Yes returns to the dialog,
                // and answering No lets the remaining checks run with fewer points.
                if (this.rdoNenSw1.Checked && this.WNCNT < 2)
                {
                    if (DialogResult.Yes == MessageBox.Show("粘着力基準線を2点以上登録するか、粘着力基準高を設定してください。\n条件入力に戻りますか？", "確認", MessageBoxButtons.YesNo))
                    {
                        this.btnNenTBL.Focus();
                        e.Cancel = true;
                        return;
                    }
                }
                if (Convert.ToDouble(this.txtHaba.Text) < ZERO)
                {
                    MessageBox.Show("スライス幅は正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    this.txtHaba.Focus();
                    e.Cancel = true;
                    return;
                }

                // Three surcharge loads, indexed 0 to 2 in the control names: X values are the
                // action range and F values the load magnitudes.
                double X1MIN = Convert.ToDouble(this.txtJyoMin0.Text);
                double X2MIN = Convert.ToDouble(this.txtJyoMin1.Text);
                double X3MIN = Convert.ToDouble(this.txtJyoMin2.Text);
                double X1MAX = Convert.ToDouble(this.txtJyoMax0.Text);
                double X2MAX = Convert.ToDouble(this.txtJyoMax1.Text);
                double X3MAX = Convert.ToDouble(this.txtJyoMax2.Text);

                double Y1MIN = Convert.ToDouble(this.txtJyoFMin0.Text);
                double Y2MIN = Convert.ToDouble(this.txtJyoFMin1.Text);
                double Y3MIN = Convert.ToDouble(this.txtJyoFMin2.Text);
                double Y1MAX = Convert.ToDouble(this.txtJyoFMax0.Text);
                double Y2MAX = Convert.ToDouble(this.txtJyoFMax1.Text);
                double Y3MAX = Convert.ToDouble(this.txtJyoFMax2.Text);
                // Any magnitude below -ZERO is rejected, and the chain below moves focus to the
                // first negative box in column order, min before max.
                if (Y1MIN < -ZERO || Y1MAX < -ZERO ||
                    Y2MIN < -ZERO || Y2MAX < -ZERO ||
                    Y3MIN < -ZERO || Y3MAX < -ZERO)
                {
                    MessageBox.Show("F≧0.0としてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (Y1MIN < -ZERO)
                        this.txtJyoFMin0.Focus();
                    else if (Y1MAX < -ZERO)
                        this.txtJyoFMax0.Focus();
                    else if (Y2MIN < -ZERO)
                        this.txtJyoFMin1.Focus();
                    else if (Y2MAX < -ZERO)
                        this.txtJyoFMax1.Focus();
                    else if (Y3MIN < -ZERO)
                        this.txtJyoFMin2.Focus();
                    else 
                        this.txtJyoFMax2.Focus();
                    e.Cancel = true;
                    return;
                }
                // The range is checked only when the load is non-zero. Example: Xmin 5, Xmax 5, F
                // 10 gives 5 > 5 - 1e-08, so the close is refused. The same Xmin and Xmax with
                // both F values 0 pass.
                if (Y1MIN > ZERO || Y1MAX > ZERO)
                {
                    if (X1MIN > X1MAX - ZERO)
                    {
                        MessageBox.Show("Xmax＞Xminとしてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtJyoMin0.Focus();
                        e.Cancel = true;
                        return;
                    }
                }
                if (Y2MIN > ZERO || Y2MAX > ZERO)
                {
                    if (X2MIN > X2MAX - ZERO)
                    {
                        MessageBox.Show("Xmax＞Xminとしてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtJyoMin1.Focus();
                        e.Cancel = true;
                        return;
                    }
                }
                if (Y3MIN > ZERO || Y3MAX > ZERO)
                {
                    if (X3MIN > X3MAX - ZERO)
                    {
                        MessageBox.Show("Xmax＞Xminとしてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.txtJyoMin2.Focus();
                        e.Cancel = true;
                        return;
                    }
                }

                // Horizontal external forces (1) to (3); only their magnitudes are sign-checked,
                // and their X and Y positions are not checked here.
                double Y7 = Convert.ToDouble(this.txtSuiF0.Text);
                double Y8 = Convert.ToDouble(this.txtSuiF1.Text);
                double Y9 = Convert.ToDouble(this.txtSuiF2.Text);
                if (Y7 < -ZERO || Y8 < -ZERO || Y9 < -ZERO)
                {
                    MessageBox.Show("F≧0.0としてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (Y7 < -ZERO)
                        this.txtSuiF0.Focus();
                    else if (Y8 < -ZERO)
                        this.txtSuiF1.Focus();
                    else
                        this.txtSuiF2.Focus();
                    e.Cancel = true;
                    return;
                }

                // Safety-factor range bounds; negatives are refused, but a reversed pair is
                // corrected rather than refused.
                double WMIN = Convert.ToDouble(this.txtCalFMin.Text);
                double WMAX = Convert.ToDouble(this.txtCalFMax.Text);
                if (WMIN < -ZERO || WMAX < -ZERO)
                {
                    MessageBox.Show("安全率≧0.0としてください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    if (WMIN < -ZERO)
                        this.txtCalFMin.Focus();
                    else
                        this.txtCalFMax.Focus();
                    e.Cancel = true;
                    return;
                }
                // Swaps the two texts and lets the close continue. Example: min 3 and max 1.5
                // become 1.5000 and 3.0000.
                if (WMIN > WMAX + ZERO)
                {
                    this.txtCalFMin.Text = string.Format("{0:0.0000}", WMAX);
                    this.txtCalFMax.Text = string.Format("{0:0.0000}", WMIN);
                }

                // These overrides run after every check has passed, so the stored values agree
                // with the enabled states rdoCalFlag_CheckedChanged shows: Bishop methods always
                // get seismic coefficient 0.
                if (this.rdoCalFlag2.Checked || this.rdoCalFlag4.Checked)
                {
                    this.txtSuiKh.Text = string.Format("{0:0.0000}", 0.0);
                    // ビショップ法
                }
                if (this.rdoCalFlag5.Checked)
                {
                    this.chkSuiKSw.Checked = false;
                    this.rdoKidouSw1.Checked = true;
                    // 直線すべり
                }
                // When partial coefficients are used, the allowable safety factor is fixed at
                // 1.0000, matching the note shown beside that box.
                if (this.chkPAnzenSw.Checked)
                {
                    //部分係数を使用する
                    this.txtCalFHan.Text = string.Format("{0:0.0000}", 1.0);
                }
            }

            // A change in count alone marks the data changed; the loop below then compares only
            // the first WNCNT points, using a tolerance of 0.00001 per coordinate.
            if (((MainFrm)(this.Owner)).WEnk_Inf.NenCnt != this.WNCNT)
            {
                ((MainFrm)(this.Owner)).WEnk_Inf.NenCnt = this.WNCNT;// 粘着力基準線
                this.dcheck = 2;
            }
            // The owner's NenXY must hold at least WNCNT entries; a differing point is replaced by
            // the working CPointD value.
            for (int I = 0; I < this.WNCNT; I++)
            {
                if (Math.Abs(((MainFrm)(this.Owner)).WEnk_Inf.NenXY[I].x - this.WNXY[I].x) > 0.00001 || Math.Abs(((MainFrm)(this.Owner)).WEnk_Inf.NenXY[I].y - this.WNXY[I].y) > 0.00001)
                {
                    ((MainFrm)(this.Owner)).WEnk_Inf.NenXY[I] = this.WNXY[I];
                    this.dcheck = 2;
                }
            }
            if (((MainFrm)(this.Owner)).WEnk_Inf.ZanCnt != this.WZCNT)
            {
                ((MainFrm)(this.Owner)).WEnk_Inf.ZanCnt = this.WZCNT;
                this.dcheck = 2;
            }
            for (int I = 0; I < this.WZCNT; I++)
            {
                if (Math.Abs(((MainFrm)(this.Owner)).WEnk_Inf.ZanXY[I].x - this.WZXY[I].x) > 0.00001 || Math.Abs(((MainFrm)(this.Owner)).WEnk_Inf.ZanXY[I].y - this.WZXY[I].y) > 0.00001)
                {
                    ((MainFrm)(this.Owner)).WEnk_Inf.ZanXY[I] = this.WZXY[I];
                    this.dcheck = 2;
                }
            }
            // Compares every coefficient up to GlobalObjects.MAX_ANZEN with the same 0.00001
            // tolerance and copies over those that differ.
            for (int I = 0; I < GlobalObjects.MAX_ANZEN; I++)
            {
                if (Math.Abs(((MainFrm)(this.Owner)).WEnk_Inf.PAnzenVal[I] - this.WANZEN[I]) > 0.00001)
                {
                    ((MainFrm)(this.Owner)).WEnk_Inf.PAnzenVal[I] = this.WANZEN[I];
                    this.dcheck = 2;
                }
            }
        }

        //***********************************************************
        //モード変更
        //***********************************************************
        private void rdoCalFlag_CheckedChanged(object sender, EventArgs e)
        {
            // The result depends only on which radio is checked now, so the repeated calls as one
            // radio unchecks and another checks leave the same state. The sheet-pile button and
            // the sand-pile formula group are enabled only for the modified Fellenius arc.
            if (this.rdoCalFlag0.Checked)
            {
                //円弧（修正フェレニウス法）
                this.btnYaitaJkn.Enabled = true; //矢板
            }
            else
            {
                this.btnYaitaJkn.Enabled = false; //矢板
            }
            if (this.rdoCalFlag5.Checked)
            {
                //直線すべり
                this.grpIchiranSw.Enabled = false;   //一覧表
            }
            else
            {
                this.grpIchiranSw.Enabled = true;    //一覧表
            }
            if (this.rdoCalFlag0.Checked)
            {
                //円弧（修正フェレニウス法）
                this.grpSunaType.Enabled = true;     //砂杭の計算式
            }
            else
            {
                this.grpSunaType.Enabled = false;    //砂杭の計算式
            }
            // The seismic coefficient box is disabled for both Bishop variants; FormClosing also
            // forces it to 0 for them.
            if (this.rdoCalFlag2.Checked || this.rdoCalFlag4.Checked)
            {
                //ビショップ法
                this.txtSuiKh.Enabled = false;            //水平震度
            }
            else
            {
                this.txtSuiKh.Enabled = true;            //水平震度
            }

            // The surcharge-inertia checkbox is enabled only when the coefficient box is enabled,
            // its value is non-zero and the method is not linear sliding. Example: Fellenius with
            // 0.2000 enables it, and 0.0000 disables it.
            if (this.txtSuiKh.Enabled)
            {
                //水平震度
                //地震時（水平震度が 0.0 でないとき）のみ。上載荷重の水平震度作用
                if (Math.Abs(Convert.ToDouble(this.txtSuiKh.Text)) < ZERO)
                {
                    this.chkSuiKSw.Enabled = false;
                }
                else if (this.rdoCalFlag5.Checked)
                {
                    //すべり崩壊の検討方法が直線すべりの場合
                    this.chkSuiKSw.Enabled = false;
                }
                else
                {
                    this.chkSuiKSw.Enabled = true;
                }
            }
            else
            {
                this.chkSuiKSw.Enabled = false;
            }
            if (this.rdoCalFlag5.Checked)
            {
                //直線すべり
                this.grpKidouSw.Enabled = false;   //起動力／モーメントの計算方法
            }
            else
            {
                this.grpKidouSw.Enabled = true;    //起動力／モーメントの計算方法
            }
        }

        //砂杭の計算式

        private void rdoSunaType_CheckedChanged(object sender, EventArgs e)
        {
            // Chooses one embedded bitmap per formula radio; the first radio, or no radio checked,
            // falls through to Suna1.
            System.String PFN;
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();

            // 砂杭の計算式
            if (this.rdoSunaType1.Checked)
            {
                PFN = "WENKSI.Resources.Suna2.bmp";
            }
            else if (this.rdoSunaType2.Checked)
            {
                PFN = "WENKSI.Resources.Suna3.bmp";
            }
            else if (this.rdoSunaType3.Checked)
            {
                PFN = "WENKSI.Resources.Suna4.bmp";
            }
            else if (this.rdoSunaType4.Checked)
            {
                PFN = "WENKSI.Resources.Suna5.bmp";
            }
            else
            {
                PFN = "WENKSI.Resources.Suna1.bmp";
            }
            // GetManifestResourceStream returns null for a name not embedded in the assembly, and
            // constructing the Bitmap from that throws, so each name must match a resource
            // exactly.
            this.picSunaType.Image = new System.Drawing.Bitmap(thisExe.GetManifestResourceStream(PFN));
        }
        //***********************************************************
        //粘着力基準線の判定
        //***********************************************************
        //   [0]:粘着力の基準高 [1]:粘着力基準線

        private void rdoNenSw_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one way of giving the cohesion reference is editable: a height typed in
            // txtNenHk, or a point list entered through btnNenTBL.
            if (this.rdoNenSw0.Checked)
            {
                //粘着力基準高を設定する
                this.txtNenHk.Enabled = true;
                this.btnNenTBL.Enabled = false;
            }
            else
            {
                this.txtNenHk.Enabled = false;
                this.btnNenTBL.Enabled = true;
            }
        }
        //***********************************************************
        //部分係数判定
        //***********************************************************

        private void chkPAnzenSw_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables the coefficient editor, locks the allowable safety factor, and
            // shows red labels holding WANZEN[6], [3] to [5] and [0] to [2]. Unchecking reverses
            // this.
            if (this.chkPAnzenSw.Checked)
            {
                this.btnPAnzenJkn.Enabled = true;  //部分係数設定ボタン
                this.txtCalFHan.Enabled = false;    //許容安全率

                this.lblZan.Text = string.Format("{0:0.0000}", this.WANZEN[6]);        //残留水位
                this.lblJyo0.Text = string.Format("{0:0.0000}", this.WANZEN[3]);     //上載荷重（慣用法）
                this.lblJyo1.Text = string.Format("{0:0.0000}", this.WANZEN[4]);     //上載荷重（フェレニウス、ビショップ法）
                this.lblJyo2.Text = string.Format("{0:0.0000}", this.WANZEN[5]);   //上載荷重（@１．５θ工法）
                this.lblSui0.Text = string.Format("{0:0.0000}", this.WANZEN[0]);     //水の奥行きβ方向砂杭間隔
                this.lblSui1.Text = string.Format("{0:0.0000}", this.WANZEN[1]);     //土の奥行きβ方向砂杭間隔
                this.lblSui2.Text = string.Format("{0:0.0000}", this.WANZEN[2]);     //土の奥行きβ方向地盤条件

                this.lblPAnzenMsg.Visible = true;
                this.lblJyo0.Visible = true;
                this.lblJyo1.Visible = true;
                this.lblJyo2.Visible = true;
                this.lblSui0.Visible = true;
                this.lblSui1.Visible = true;
                this.lblSui2.Visible = true;
            }
            else
            {
                this.btnPAnzenJkn.Enabled = false;  //部分係数設定ボタン
                this.txtCalFHan.Enabled = true;    //許容安全率

                this.lblPAnzenMsg.Visible = false;
                this.lblJyo0.Visible = false;
                this.lblJyo1.Visible = false;
                this.lblJyo2.Visible = false;
                this.lblSui0.Visible = false;
                this.lblSui1.Visible = false;
                this.lblSui2.Visible = false;
            }
        }

        /// <summary>
        /// Shared Validating handler for most numeric boxes: whatever conv_stod returns is written
        /// back with four decimals, e.g. 2.5 becomes 2.5000. e.Cancel is never set, so focus always
        /// leaves the box.
        /// </summary>
        private void txtJyoMin_Validating(object sender, CancelEventArgs e)
        {
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0000}", wVal);
        }

        //***********************************************************
        //水平震度
        //***********************************************************
        private void txtSuiKh_Validating(object sender, CancelEventArgs e)
        {
            // Same normalization as txtJyoMin_Validating, followed by a re-evaluation of the
            // surcharge-inertia checkbox, since its enabled state depends on this value.
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0000}", wVal);   //水平震度

            // Reads the text just rewritten, so a zero entered in any form leaves the checkbox
            // disabled.
            if (Math.Abs(Convert.ToDouble(this.txtSuiKh.Text)) < ZERO)
            {
                this.chkSuiKSw.Enabled = false;
            }
            else
            {
                if (this.rdoCalFlag5.Checked)
                {
                    //すべり崩壊の検討方法が直線すべりの場合
                    this.chkSuiKSw.Enabled = false;
                }
                else
                {
                    this.chkSuiKSw.Enabled = true;
                }
            }
        }
        //***********************************************************
        //残留水位線設定
        //***********************************************************
        private void btnZanTBL_Click(object sender, EventArgs e)
        {

            //残留水位線設定
            ((MainFrm)(this.Owner)).NenDlg.MODE = 1;
            ((MainFrm)(this.Owner)).NenDlg.Text = "残留水位線設定";
            // NenDlg is a single dialog owned by MainFrm and reused for both point lists. MODE 1
            // with the water-line labels marks this use, and the caption is replaced by the
            // coefficient WANZEN[6] when partial coefficients are on.
            if (this.chkPAnzenSw.Checked)
            {
                //部分係数使用
                ((MainFrm)(this.Owner)).NenDlg.lblZan.Visible = true;
                ((MainFrm)(this.Owner)).NenDlg.Text = "部分係数：" + string.Format("{0:0.0000}", this.WANZEN[6]);
            }
            else
            {
                ((MainFrm)(this.Owner)).NenDlg.lblZan.Visible = false;
            }
            ((MainFrm)(this.Owner)).NenDlg.lblZMsg.Visible = true;
            ((MainFrm)(this.Owner)).NenDlg.btnDispAll.Visible = false;   //全表示は不必要

            ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.Rows.Clear();
            ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.RowCount = this.WZCNT + 1;
            // The grid gets WZCNT + 1 rows, leaving one empty row for a new point after the
            // existing ones.
            for (int I = 0; I < this.WZCNT; I++)
            {
                ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.Rows[I].Cells["PointX"].Value = string.Format("{0:0.0000}", this.WZXY[I].x);
                ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.Rows[I].Cells["PointY"].Value = string.Format("{0:0.0000}", this.WZXY[I].y);
            }
            // On OK the count and points are taken from the dialog's PCNT, PXX and PYY; Cancel
            // leaves WZXY and WZCNT unchanged.
            if (((MainFrm)(this.Owner)).NenDlg.ShowDialog() == DialogResult.OK)
            {
                this.WZCNT = ((MainFrm)(this.Owner)).NenDlg.PCNT;
                for (int I = 0; I < ((MainFrm)(this.Owner)).NenDlg.PCNT; I++)
                {
                    this.WZXY[I] = new CPointD(((MainFrm)(this.Owner)).NenDlg.PXX[I], ((MainFrm)(this.Owner)).NenDlg.PYY[I]);
                }
            }
            // After the first showing, StartPosition becomes Manual, so later ShowDialog calls use
            // the dialog's current Location; MODE is reset to 0 for the next user of NenDlg.
            if (((MainFrm)(this.Owner)).NenDlg.StartPosition != FormStartPosition.Manual)
            ((MainFrm)(this.Owner)).NenDlg.StartPosition = FormStartPosition.Manual;
            ((MainFrm)(this.Owner)).NenDlg.MODE = 0;
        }

        //***********************************************************
        //矢板設定
        //***********************************************************
        private void btnYaitaJkn_Click(object sender, EventArgs e)
        {
            // The sheet-pile dialog reads and writes no field of this class; OK only sets the
            // owner's DataFlag, and the dialog is disposed either way.
            YaitaJkn dlg = new YaitaJkn();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ((MainFrm)(this.Owner)).DataFlag = true;
                //[矢板設定]は帳票出力のみで使用のため、計算処理自体は不要と判断
            }
            dlg.Dispose();
        }
        //***********************************************************
        //粘着力基準線設定
        //***********************************************************
        private void btnNenTBL_Click(object sender, EventArgs e)
        {
            ((MainFrm)(this.Owner)).NenDlg.MODE = 2;
            ((MainFrm)(this.Owner)).NenDlg.Text = "粘着力基準線設定";

            ((MainFrm)(this.Owner)).NenDlg.lblZan.Visible = false;
            ((MainFrm)(this.Owner)).NenDlg.lblZMsg.Visible = false;
            ((MainFrm)(this.Owner)).NenDlg.btnDispAll.Visible = false;   //全表示は不必要

            ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.Rows.Clear();
            ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.RowCount = this.WNCNT + 1;
            for (int I = 0; I < this.WNCNT; I++)
            {
                ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.Rows[I].Cells["PointX"].Value = string.Format("{0:0.0000}", this.WNXY[I].x);
                ((MainFrm)(this.Owner)).NenDlg.dgvNenXY.Rows[I].Cells["PointY"].Value = string.Format("{0:0.0000}", this.WNXY[I].y);
            }
            // Same exchange as the residual water line but with MODE 2 and WNXY. The water-line
            // labels are hidden because they belong to MODE 1.
            if (((MainFrm)(this.Owner)).NenDlg.ShowDialog() == DialogResult.OK)
            {
                this.WNCNT = ((MainFrm)(this.Owner)).NenDlg.PCNT;
                for (int I = 0; I < ((MainFrm)(this.Owner)).NenDlg.PCNT; I++)
                {
                    this.WNXY[I] = new CPointD(((MainFrm)(this.Owner)).NenDlg.PXX[I], ((MainFrm)(this.Owner)).NenDlg.PYY[I]);
                }
            }
            if (((MainFrm)(this.Owner)).NenDlg.StartPosition != FormStartPosition.Manual)
            ((MainFrm)(this.Owner)).NenDlg.StartPosition = FormStartPosition.Manual;
            ((MainFrm)(this.Owner)).NenDlg.MODE = 0;
        }
        //***********************************************************
        //部分係数
        //***********************************************************
        private void btnPAnzenJkn_Click(object sender, EventArgs e)
        {
            int I;
            PAnzenJkn dlg = new PAnzenJkn();

            // Nineteen grid rows map onto WANZEN out of array order: rows 0 to 7 hold [0] to [7],
            // row 8 [16], row 9 [8], row 10 [17], rows 11 to 17 [9] to [15], and row 18 [18].
            dlg.dgvPAnzenVal.RowCount = 19;

            for (I = 0; I < 8; I++)
            {
                dlg.dgvPAnzenVal.Rows[I].Cells["Anzen"].Value = string.Format("{0:0.0000}", this.WANZEN[I]);
            }

            dlg.dgvPAnzenVal.Rows[8].Cells["Anzen"].Value = string.Format("{0:0.0000}", this.WANZEN[16]);  //上載荷重（ビショップ法）
            dlg.dgvPAnzenVal.Rows[9].Cells["Anzen"].Value = string.Format("{0:0.0000}", this.WANZEN[8]);    //残留水位
            dlg.dgvPAnzenVal.Rows[10].Cells["Anzen"].Value = string.Format("{0:0.0000}", this.WANZEN[17]);    //地震時の上載荷重(ビショップ法)

            // Offset of 2 places WANZEN[9] in row 11 and WANZEN[15] in row 17.
            for (I = 9; I < 16; I++)
            {
                dlg.dgvPAnzenVal.Rows[I + 2].Cells["Anzen"].Value = string.Format("{0:0.0000}", this.WANZEN[I]);
            }

            var row = dlg.dgvPAnzenVal.Rows[18];
            row.Cells["Anzen"].Value = string.Format("{0:0.0000}", this.WANZEN[18]);

            // The read-back uses the same row-to-index mapping as the fill above, so each
            // coefficient returns to its own slot; on Cancel WANZEN is untouched.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                for (I = 0; I < 8; I++)
                {
                    this.WANZEN[I] = Convert.ToDouble(dlg.dgvPAnzenVal.Rows[I].Cells["Anzen"].Value);
                }
                this.WANZEN[16] = Convert.ToDouble(dlg.dgvPAnzenVal.Rows[8].Cells["Anzen"].Value);  //上載荷重（ビショップ法）
                this.WANZEN[8] = Convert.ToDouble(dlg.dgvPAnzenVal.Rows[9].Cells["Anzen"].Value);    //残留水位
                this.WANZEN[17] = Convert.ToDouble(dlg.dgvPAnzenVal.Rows[10].Cells["Anzen"].Value);    //地震時の上載荷重(ビショップ法)

                for (I = 9; I < 16; I++)
                {
                    this.WANZEN[I] = Convert.ToDouble(dlg.dgvPAnzenVal.Rows[I + 2].Cells["Anzen"].Value);
                }
                this.WANZEN[18] = Convert.ToDouble(dlg.dgvPAnzenVal.Rows[18].Cells["Anzen"].Value);

                // Refreshes the red labels with the new values, using the same indices as
                // chkPAnzenSw_CheckedChanged.
                this.lblZan.Text = string.Format("{0:0.0000}", this.WANZEN[6]);        //残留水位
                this.lblJyo0.Text = string.Format("{0:0.0000}", this.WANZEN[3]);     //上載荷重（慣用法）
                this.lblJyo1.Text = string.Format("{0:0.0000}", this.WANZEN[4]);     //上載荷重（フェレニウス、ビショップ法）
                this.lblJyo2.Text = string.Format("{0:0.0000}", this.WANZEN[5]);  //上載荷重（@１．５θ工法）
                this.lblSui0.Text = string.Format("{0:0.0000}", this.WANZEN[0]);  //水の奥行きβ方向砂杭間隔
                this.lblSui1.Text = string.Format("{0:0.0000}", this.WANZEN[1]);  //土の奥行きβ方向砂杭間隔
                this.lblSui2.Text = string.Format("{0:0.0000}", this.WANZEN[2]);  //土の奥行きβ方向地盤条件
            }
            dlg.Dispose();
        }
    }
}
