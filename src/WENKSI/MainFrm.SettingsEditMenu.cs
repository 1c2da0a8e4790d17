using System;
using System.Windows.Forms;

namespace WENKSI
{
    partial class MainFrm

    {

        private void 表示条件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool upd = false;
            Disp_Sw[0] = Disp_Sw[1] = 0;

            StatusMessage();
            pictureBox1.Refresh();
            DispJkn dlg = new DispJkn();
            dlg.Owner = this;

            dlg.chkDispFlag0.Checked = (WEnk_Inf.DispFlag[0] != 0);
            dlg.chkDispFlag8.Checked = (WEnk_Inf.DispFlag[8] != 0);
            dlg.chkDispFlag1.Checked = (WEnk_Inf.DispFlag[1] != 0);
            dlg.chkDispFlag2.Checked = (WEnk_Inf.DispFlag[2] != 0);
            dlg.chkDispFlag4.Checked = (WEnk_Inf.DispFlag[4] != 0);
            dlg.chkDispFlag5.Checked = (WEnk_Inf.DispFlag[5] != 0);
            dlg.chkDispFlag6.Checked = (WEnk_Inf.DispFlag[6] != 0);
            dlg.chkDispFlag17.Checked = (WEnk_Inf.DispFlag[17] != 0);
            dlg.chkDispFlag14.Checked = (WEnk_Inf.DispFlag[14] != 0);
            if (WEnk_Inf.CalFlag == 5)
            {
                dlg.chkDispFlag9.Text = "すべり開始・終了範囲";
            }
            else
            {
                dlg.chkDispFlag9.Text = "円弧中心領域";
            }
            dlg.chkDispFlag9.Checked = (WEnk_Inf.DispFlag[9] != 0);
            dlg.chkDispFlag10.Checked = (WEnk_Inf.DispFlag[10] != 0);
            dlg.chkDispFlag11.Checked = (WEnk_Inf.DispFlag[11] != 0);
            dlg.chkDispFlag12.Checked = (WEnk_Inf.DispFlag[12] != 0);
            dlg.chkDispFlag13.Checked = (WEnk_Inf.DispFlag[13] != 0);
            dlg.chkDispFlag16.Checked = (WEnk_Inf.DispFlag[16] != 0);

            dlg.txtGridB.Text = String.Format("{0:0.0}", WEnk_Inf.GridB);
            dlg.txtGridS.Text = String.Format("{0:0.0}", WEnk_Inf.GridS);

            if (WEnk_Inf.DispMode == 0)
            {
                dlg.rdoDispMode0.Checked = true;
            }
            else
            {
                dlg.rdoDispMode1.Checked = true;
            }
            dlg.grpDispMode.Enabled = (WEnk_Inf.PAnzenSw != 0);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                short swk = (dlg.chkDispFlag0.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[0] != swk)
                {
                    WEnk_Inf.DispFlag[0] = swk;
                    upd = true;
                }
                グリッドToolStripMenuItem.Checked = (WEnk_Inf.DispFlag[0] != 0);

                swk = (dlg.chkDispFlag8.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[8] != swk)
                {
                    WEnk_Inf.DispFlag[8] = swk;
                    upd = true;
                }
                作図枠ToolStripMenuItem.Checked = (WEnk_Inf.DispFlag[8] != 0);

                swk = (dlg.chkDispFlag1.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[1] != swk)
                {
                    WEnk_Inf.DispFlag[1] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag2.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[2] != swk)
                {
                    WEnk_Inf.DispFlag[2] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag4.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[4] != swk)
                {
                    WEnk_Inf.DispFlag[4] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag5.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[5] != swk)
                {
                    WEnk_Inf.DispFlag[5] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag6.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[6] != swk)
                {
                    WEnk_Inf.DispFlag[6] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag17.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[17] != swk)
                {
                    WEnk_Inf.DispFlag[17] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag14.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[14] != swk)
                {
                    WEnk_Inf.DispFlag[14] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag9.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[9] != swk)
                {
                    WEnk_Inf.DispFlag[9] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag10.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[10] != swk)
                {
                    WEnk_Inf.DispFlag[10] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag11.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[11] != swk)
                {
                    WEnk_Inf.DispFlag[11] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag12.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[12] != swk)
                {
                    WEnk_Inf.DispFlag[12] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag13.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[13] != swk)
                {
                    WEnk_Inf.DispFlag[13] = swk;
                    upd = true;
                }
                swk = (dlg.chkDispFlag16.Checked ? (short)1 : (short)0);
                if (WEnk_Inf.DispFlag[16] != swk)
                {
                    WEnk_Inf.DispFlag[16] = swk;
                    upd = true;
                }

                double dwk = Convert.ToDouble(dlg.txtGridB.Text);
                if (Math.Abs(WEnk_Inf.GridB - dwk) > 0.01)
                {
                    WEnk_Inf.GridB = dwk;
                    upd = true;
                }
                dwk = Convert.ToDouble(dlg.txtGridS.Text);
                if (Math.Abs(WEnk_Inf.GridS - dwk) > 0.01)
                {
                    WEnk_Inf.GridS = dwk;
                    upd = true;
                }
                if (WEnk_Inf.PAnzenSw != 0)
                {
                    swk = (dlg.rdoDispMode0.Checked ? (short)0 : (short)1);
                    if (WEnk_Inf.DispMode != swk)
                    {
                        WEnk_Inf.DispMode = swk;
                        upd = true;
                        MenuJyoVal();
                        MenuSuiVal();
                        MenuYPpVal();
                    }
                }
                if (upd == true)
                {
                    DataFlag = true;
                }
                pictureBox1.Refresh();
            }
            dlg.Dispose();
        }

        private void 残留水位線表形式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            bool chg = false;

            WEnk_Inf.DispFlag[2] = WEnk_Inf.DispFlag[17] = (short)1;
            Disp_Sw[0] = Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
            NenDlg.MODE = 3;
            NenDlg.Text = "残留水位線設定";
            if (WEnk_Inf.PAnzenSw != 0)
            {
                NenDlg.lblZan.Visible = true;
                NenDlg.lblZan.Text = String.Format("部分係数：{0:0.0000}", WEnk_Inf.PAnzenVal[6]);
            }
            else
            {
                NenDlg.lblZan.Visible = false;
            }
            NenDlg.lblZMsg.Visible = true;
            NenDlg.btnDispAll.Visible = true;
            NenDlg.dgvNenXY.Rows.Clear();
            NenDlg.dgvNenXY.RowCount = WEnk_Inf.ZanCnt + 1;
            for (i = 0; i < WEnk_Inf.ZanCnt; i++)
            {
                NenDlg.dgvNenXY.Rows[i].Cells["PointX"].Value = String.Format("{0:0.0000}", WEnk_Inf.ZanXY[i].x);
                NenDlg.dgvNenXY.Rows[i].Cells["PointY"].Value = String.Format("{0:0.0000}", WEnk_Inf.ZanXY[i].y);
            }
            if (NenDlg.ShowDialog() == DialogResult.OK)
            {
                if (WEnk_Inf.ZanCnt != NenDlg.PCNT)
                {
                    WEnk_Inf.ZanCnt = NenDlg.PCNT;
                    chg = true;
                }
                for (i = 0; i < NenDlg.PCNT; i++)
                {
                    if (chg == false)
                    {
                        if (Math.Abs(WEnk_Inf.ZanXY[i].x - NenDlg.PXX[i]) > 1.0E-05 ||
                            Math.Abs(WEnk_Inf.ZanXY[i].y - NenDlg.PYY[i]) > 1.0E-05)
                        {
                            chg = true;
                        }
                    }
                    WEnk_Inf.ZanXY[i] = new CPointD(NenDlg.PXX[i], NenDlg.PYY[i]);
                }
                if (chg == true)
                {
                    PltDatClr();
                    DataFlag = true;
                }
            }
            if (NenDlg.StartPosition != FormStartPosition.Manual)
            {
                NenDlg.StartPosition = FormStartPosition.Manual;
            }
            NenDlg.MODE = 0;
            pictureBox1.Refresh();
        }
        private void 残留水位線水平交点追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WEnk_Inf.ZanCnt >= GlobalObjects.MAX_NENCHAKU)
            {
                MessageBox.Show(
                    String.Format("構成点数が上限（{0}）に達しています。", GlobalObjects.MAX_NENCHAKU),
                    "確認", MessageBoxButtons.OK);
                return;
            }
            WEnk_Inf.DispFlag[3] = WEnk_Inf.DispFlag[17] = (short)1;
            Disp_Sw[0] = 140;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            Sel_Lno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 粘着力基準線表形式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            bool chg = false;

            if (WEnk_Inf.NenSw == 0) return;

            WEnk_Inf.DispFlag[2] = WEnk_Inf.DispFlag[14] = (short)1;
            Disp_Sw[0] = Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
            NenDlg.MODE = 4;
            NenDlg.Text = "粘着力基準線設定";
            NenDlg.lblZan.Visible = false;
            NenDlg.lblZMsg.Visible = false;
            NenDlg.btnDispAll.Visible = true;
            NenDlg.dgvNenXY.Rows.Clear();
            NenDlg.dgvNenXY.RowCount = WEnk_Inf.NenCnt + 1;
            for (i = 0; i < WEnk_Inf.NenCnt; i++)
            {
                NenDlg.dgvNenXY.Rows[i].Cells["PointX"].Value = String.Format("{0:0.0000}", WEnk_Inf.NenXY[i].x);
                NenDlg.dgvNenXY.Rows[i].Cells["PointY"].Value = String.Format("{0:0.0000}", WEnk_Inf.NenXY[i].y);
            }
            if (NenDlg.ShowDialog() == DialogResult.OK)
            {
                if (WEnk_Inf.NenCnt != NenDlg.PCNT)
                {
                    WEnk_Inf.NenCnt = NenDlg.PCNT;
                    chg = true;
                }
                for (i = 0; i < NenDlg.PCNT; i++)
                {
                    if (chg == false)
                    {
                        if (Math.Abs(WEnk_Inf.NenXY[i].x - NenDlg.PXX[i]) > 1.0E-05 ||
                            Math.Abs(WEnk_Inf.NenXY[i].y - NenDlg.PYY[i]) > 1.0E-05)
                        {
                            chg = true;
                        }
                    }
                    WEnk_Inf.NenXY[i] = new CPointD(NenDlg.PXX[i], NenDlg.PYY[i]);
                }
                if (chg == true)
                {
                    PltDatClr();
                    DataFlag = true;
                }
            }
            if (NenDlg.StartPosition != FormStartPosition.Manual)
            {
                NenDlg.StartPosition = FormStartPosition.Manual;
            }
            NenDlg.MODE = 0;
            pictureBox1.Refresh();
        }
        private void 粘着力基準線水平交点追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WEnk_Inf.NenSw == 0) return;

            if (WEnk_Inf.NenCnt >= GlobalObjects.MAX_NENCHAKU)
            {
                MessageBox.Show(
                    String.Format("構成点数が上限（{0}）に達しています。", GlobalObjects.MAX_NENCHAKU),
                    "確認", MessageBoxButtons.OK);
                return;
            }
            WEnk_Inf.DispFlag[3] = WEnk_Inf.DispFlag[14] = (short)1;
            Disp_Sw[0] = 145;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            Sel_Lno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 矢板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            short sw = 0;
            short clc;
            double dvl;

            if (WEnk_Inf.CalFlag != 0)
            {
                MessageBox.Show("矢板を考慮した計算は、修正フェレニウス法でのみ可能です。",
                    "確認", MessageBoxButtons.OK);
                return;
            }

            WEnk_Inf.DispFlag[15] = 1;
            Disp_Sw[0] = Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
            YaitaJkn dlg = new YaitaJkn();
            dlg.DRSW = 0;

            if (Yaita_Inf.CalFlag == 1)
            {
                dlg.rdoCalFlag1.Checked = true;
            }
            else if (Yaita_Inf.CalFlag == 2)
            {
                dlg.rdoCalFlag2.Checked = true;
            }
            else if (Yaita_Inf.CalFlag == 3)
            {
                dlg.rdoCalFlag3.Checked = true;
            }
            else
            {
                dlg.rdoCalFlag0.Checked = true;
            }
            dlg.txtX.Text = String.Format("{0:0.0000}", Yaita_Inf.X);
            dlg.txtYT.Text = String.Format("{0:0.0000}", Yaita_Inf.YT);
            dlg.txtYN.Text = String.Format("{0:0.0000}", Yaita_Inf.YN);
            dlg.txtTau.Text = String.Format("{0:0}", Yaita_Inf.Tau);
            dlg.txtA.Text = String.Format("{0:0.00000}", Yaita_Inf.A);
            dlg.txtFLm1.Text = String.Format("{0:0.0000}", Yaita_Inf.FLm1);
            dlg.dgvDoatu.Rows.Clear();
            dlg.dgvDoatu.RowCount = Yaita_Inf.DCnt + 1;
            for (i = 0; i < Yaita_Inf.DCnt; i++)
            {
                dlg.dgvDoatu.Rows[i].Cells["DHk"].Value = String.Format("{0:0.0000}", Yaita_Inf.DHk[i]);
                dlg.dgvDoatu.Rows[i].Cells["DPp"].Value = String.Format("{0:0.0000}", Yaita_Inf.DPp[i]);
            }
            if (WEnk_Inf.PAnzenSw == 0)
            {
                dlg.lblPAnzenMsg.Visible = false;
                dlg.lblTau.Visible = false;
                dlg.lblDPp.Visible = false;
            }
            else
            {
                dlg.lblTau.Text = String.Format("{0:0.0000}", WEnk_Inf.PAnzenVal[10]);
                dlg.lblDPp.Text = String.Format("{0:0.0000}", WEnk_Inf.PAnzenVal[11]);
                dlg.lblPAnzenMsg.Visible = true;
                dlg.lblTau.Visible = true;
                dlg.lblDPp.Visible = true;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.rdoCalFlag1.Checked)
                {
                    clc = 1;
                }
                else if (dlg.rdoCalFlag2.Checked)
                {
                    clc = 2;
                }
                else if (dlg.rdoCalFlag3.Checked)
                {
                    clc = 3;
                }
                else
                {
                    clc = 0;
                }
                if (Yaita_Inf.CalFlag != clc)
                {
                    Yaita_Inf.CalFlag = clc;
                    sw = 2;
                }
                dvl = Convert.ToDouble(dlg.txtX.Text);
                if (Math.Abs(Yaita_Inf.X - dvl) > 1.0E-05)
                {
                    Yaita_Inf.X = dvl;
                    sw = 2;
                }
                dvl = Convert.ToDouble(dlg.txtYT.Text);
                if (Math.Abs(Yaita_Inf.YT - dvl) > 1.0E-05)
                {
                    Yaita_Inf.YT = dvl;
                    sw = 2;
                }
                dvl = Convert.ToDouble(dlg.txtYN.Text);
                if (Math.Abs(Yaita_Inf.YN - dvl) > 1.0E-05)
                {
                    Yaita_Inf.YN = dvl;
                    sw = 2;
                }
                dvl = Convert.ToDouble(dlg.txtTau.Text);
                if (Math.Abs(Yaita_Inf.Tau - dvl) > 0.1)
                {
                    Yaita_Inf.Tau = dvl;
                    sw = 2;
                }
                dvl = Convert.ToDouble(dlg.txtA.Text);
                if (Math.Abs(Yaita_Inf.A - dvl) > 1e-06)
                {
                    Yaita_Inf.A = dvl;
                    sw = 2;
                }
                dvl = Convert.ToDouble(dlg.txtFLm1.Text);
                if (Math.Abs(Yaita_Inf.FLm1 - dvl) > 1.0E-05)
                {
                    Yaita_Inf.FLm1 = dvl;
                    sw = 2;
                }
                if (Yaita_Inf.DCnt != dlg.PCNT)
                {
                    Yaita_Inf.DCnt = dlg.PCNT;
                    sw = 2;
                }
                for (i = 0; i < dlg.PCNT; i++)
                {
                    if (Math.Abs(Yaita_Inf.DHk[i] - dlg.PH[i]) > 1.0E-05)
                    {
                        Yaita_Inf.DHk[i] = dlg.PH[i];
                        sw = 2;
                    }
                    if (Math.Abs(Yaita_Inf.DPp[i] - dlg.PP[i]) > 1.0E-05)
                    {
                        Yaita_Inf.DPp[i] = dlg.PP[i];
                        sw = 2;
                    }
                }
                if (dlg.DRSW != 0)
                {
                    for (i = 0; i < GlobalObjects.MAX_ANZEN; i++)
                    {
                        Yaita_Inf.DrawSw[i] = -1;
                        Yaita_Inf.DrawXY[i] = new CPointD(0.0, 0.0);
                    }
                    if (sw == 0) sw = 1;
                }
                if (sw >= 1) DataFlag = true;
                if (sw == 2) PltDatClr();
                MenuYPpVal();
                pictureBox1.Refresh();
            }
            dlg.Dispose();
        }

        private void 円弧中心領域ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (WEnk_Inf.CalFlag == 5)
            {
                MessageBox.Show("直線すべりでは不要です。", "確認", MessageBoxButtons.OK);
                return;
            }
            if (WEnk_Inf.CalAreaXF[2] < 1e-08 ||
                WEnk_Inf.CalAreaYF[2] < 1e-08)
            {
                MessageBox.Show(
                    "[設定]－[すべり円／線]で、円弧中心領域のピッチが「0.0」のため、設定できません。",
                    "確認", MessageBoxButtons.OK);
                return;
            }
            WEnk_Inf.DispFlag[9] = (short)1;
            Disp_Sw[0] = 80;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();

        }

        private void 座標追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 40;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 座標移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 41;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 座標入力ToolStripButton_Click(object sender, EventArgs e)
        {
            int i, ix, iy;
            if (Disp_Sw[0] != 40 && Disp_Sw[0] != 42) return;
            CSokutenZokusei zk;
            double wrkx, wrky;
            TenTuika dlg = new TenTuika();
            dlg.Owner = this;
            if (Disp_Sw[0] == 40)
            {
                for (i = 0; i < Sokuten.GetMaxCount(); i++)
                {
                    zk = Sokuten.GetZokusei(i);
                    if (zk.GetPenNo() < 0) break;
                }
                if (i == Sokuten.GetMaxCount())
                {
                    MessageBox.Show(string.Format("座標数が上限（{0}）に達しています。", Sokuten.GetMaxCount()),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    dlg.Dispose(); return;
                }
                dlg.lblNo.Text = string.Format("{0}", i);
            }
            else if (Disp_Sw[0] == 42)
            {
                zk = Sokuten.GetZokusei(Sel_Pno);
                dlg.lblNo.Text = string.Format("{0}", zk.GetPenNo());
                dlg.txtX.Text = String.Format("{0:0.0000}", zk.GetPoint().x);
                dlg.txtY.Text = String.Format("{0:0.0000}", zk.GetPoint().y);
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                wrkx = Convert.ToDouble(dlg.txtX.Text);
                wrky = Convert.ToDouble(dlg.txtY.Text);
                if (Disp_Sw[0] == 40)
                {
                    zk = new CSokutenZokusei();
                    zk.SetPoint(new CPointD(wrkx, wrky));
                    if (Sokuten.AddSokuten(zk) < 0)
                    {
                        dlg.Dispose(); return;
                    }
                    DataFlag = true;
                }
                else if (Disp_Sw[0] == 42)
                {
                    i = Sokuten.GosaSokuten(wrkx, wrky, 0.001);
                    if (i < 0)
                    {
                        zk = Sokuten.GetZokusei(Sel_Pno);
                        zk.SetPoint(new CPointD(wrkx, wrky));
                        PltDatClr();
                        DataFlag = true;
                    }
                }
                Gamen.disp_xy(wrkx, wrky, out ix, out iy);
                if (ix < hScrollBar1.Value || ix > (hScrollBar1.Value + picpanel.Width) ||
                    iy < vScrollBar1.Value || iy > (vScrollBar1.Value + picpanel.Height))
                {
                    disp_all(0);
                }
                else
                {
                    pictureBox1.Refresh();
                }
            }
            if (Disp_Sw[0] == 42)
            {
                Sels_Pno[Sel_Pno] = 0;
                Sel_Pno = -1;
                Disp_Sw[0]--;
                StatusMessage();
                pictureBox1.Refresh();
            }
            dlg.Dispose();
        }

        private void 座標削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 43;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 境界線追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 50;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 不切線追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[4] = (short)1;
            Disp_Sw[0] = 52;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限線小追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[5] = (short)1;
            Disp_Sw[0] = 54;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限線大追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[5] = (short)1;
            Disp_Sw[0] = 56;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限点小追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[6] = (short)1;
            Disp_Sw[0] = 58;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限点大追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[6] = (short)1;
            Disp_Sw[0] = 59;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 作図線追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 60;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            Sel_Pno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }
        private void 境界線削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 70;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 不切線削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[4] = (short)1;
            Disp_Sw[0] = 71;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限線小削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[5] = (short)1;
            Disp_Sw[0] = 72;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限線大削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[5] = (short)1;
            Disp_Sw[0] = 73;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限点小削除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[6] = (short)1;
            Disp_Sw[0] = 74;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 円弧制限点大削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[6] = (short)1;
            Disp_Sw[0] = 75;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 作図線削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disp_Sw[0] = 76;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 端点変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 90;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++) Sels_Pno[i] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            Sel_Pno = Sel_Lno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 合成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 92;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++) Sels_Lno[i] = 0;
            Sel_Lno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }
    }
}
