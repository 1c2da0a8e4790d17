/*
 * Menu handlers that change how the drawing area looks and edit the calculation conditions.
 * Display changes write flags or switches into WEnk_Inf, keep the related menu check marks in
 * step, and end with pictureBox1.Refresh() so the picture is redrawn from the new state. The
 * calculation-conditions handler copies WEnk_Inf into a modal CalJkn dialog and, on OK, writes
 * back each value that changed. It grades the edit through idl.dcheck (0 none, 1 minor, 2 major),
 * which decides whether DataFlag is set and whether PltDatClr runs before the dependent menus are
 * refreshed.
 */
using System;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : System.Windows.Forms.Form
	{

        //
        //基準画面
        //
        private void 基準画面ToolStripMenuItem_Click(Object eventSender, System.EventArgs eventArgs)
        {
            // modd and modu are filled one field at a time, so CPointD is a struct here; C# lets a
            // struct local be passed only after all its fields are assigned.
            CPointD modd, modu;
            // ldd and ludd are the picture panel's far corner and origin in pixels, the target
            // area for the world rectangle below.
            CPointD ldd = new CPointD(picpanel.Width, picpanel.Height);
            CPointD ludd = new CPointD(0, 0);

            // Margins in world units: half the sheet plus 10 on the left and top/bottom, but only
            // half the sheet on the right; e.g. width 420, height 297, scale 100 gives dw 22, dwr
            // 21, dh 15.85.
            double dw = (WEnk_Inf.ZumenWidth * 0.5 + 10) * WEnk_Inf.ZumenScale / 1000;
            double dwr = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
            double dh = (WEnk_Inf.ZumenHight * 0.5 + 10) * WEnk_Inf.ZumenScale / 1000;

            // Because dw exceeds dwr by 10*scale/1000, the rectangle's centre sits that much
            // half-left of ZumenX (0.5 in the example above).
            modd.x = WEnk_Inf.ZumenX - dw;
            modd.y = WEnk_Inf.ZumenY - dh;

            modu.x = WEnk_Inf.ZumenX + dwr;
            modu.y = WEnk_Inf.ZumenY + dh;

            // Fits the world rectangle from modd to modu into the panel's pixel rectangle.
            Gamen.CalScale(modu, modd, ldd, ludd, 0);
            // Centres the view on the midpoint of the same rectangle, not on ZumenX/ZumenY, so the
            // left margin shift is kept.
            Gamen.SetZxy((modd.x + modu.x) * 0.5, (modd.y + modu.y) * 0.5);

            // Scrolls to the middle of the WindArea canvas, e.g. WindArea 10000 and panel width
            // 800 give 4600; ScrollBar.Value rejects a result outside Minimum..Maximum.
            hScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Width * 0.5);
            vScrollBar1.Value = (int)(GlobalObjects.WindArea * 0.5 - picpanel.Height * 0.5);

            pictureBox1.Refresh();

        }

        //
        //ブロック塗りつぶし
        //
        private void ブロック塗りつぶしToolStripMenuItem_CheckedChanged(Object eventSender, System.EventArgs eventArgs)
        {
            // ColorSw mirrors the check mark as 1 or 0; the repaint makes the fill setting show at
            // once.
            if (ブロック塗りつぶしToolStripMenuItem.Checked)
            {
                WEnk_Inf.ColorSw = 1;
            }
            else
            {
                WEnk_Inf.ColorSw = 0;
            }
            pictureBox1.Refresh();
        }

        //
        //
        //編集モード
        //
        private void 編集モードToolStripMenuItem_Click(Object eventSender, System.EventArgs eventArgs)
        {
            編集モードDisp();
        }
        //
        //編集モード
        //
        private void 編集モードDisp()
        {
            // Edit-mode preset: grid, legend, pen marks, soil values, block names and the created
            // drawing are shown, while the drawing frame and all the correction flags (10 to 13)
            // are off; DispFlag[1] is left as it is.
            WEnk_Inf.DispFlag[0] = 1;               //グリッド間隔
            // The flag is written before Checked, so a CheckedChanged raised by this assignment
            // reads a check state that already matches DispFlag[0].
            グリッドToolStripMenuItem.Checked = WEnk_Inf.DispFlag[0] != 0;
            WEnk_Inf.DispFlag[2] = 1;               //凡例
            WEnk_Inf.DispFlag[3] = 1;               //掘削線
            WEnk_Inf.DispFlag[4] = 1;               //作図ペンマーク
            WEnk_Inf.DispFlag[5] = 1;               //土質性状値
            WEnk_Inf.DispFlag[6] = 1;               //ブロック名
            WEnk_Inf.DispFlag[17] = 1;              //ブロック2次元線
            WEnk_Inf.DispFlag[7] = 1;               //業務名
            WEnk_Inf.DispFlag[14] = 1;              //作成図
            WEnk_Inf.DispFlag[8] = 0;               //作図枠
            // Keeps the drawing-frame check mark equal to DispFlag[8], which this mode turns off.
            作図枠ToolStripMenuItem.Checked = WEnk_Inf.DispFlag[8] != 0;
            WEnk_Inf.DispFlag[9] = 1;               //テキスト
            // Indices 10 to 13 are 0 here and 1 in drawing mode, so the two presets switch the
            // correction layers as a group.
            WEnk_Inf.DispFlag[10] = 0;              //内容修正
            WEnk_Inf.DispFlag[11] = 0;              //移動修正
            WEnk_Inf.DispFlag[12] = 0;              //テキスト移動修正
            WEnk_Inf.DispFlag[13] = 0;              //作図枠修正
            WEnk_Inf.DispFlag[15] = 1;              //作図暫定データ
            WEnk_Inf.DispFlag[16] = 0;              //入力データテキスト
            pictureBox1.Refresh();
        }
        //
        //
        //作図モード
        //
        private void 作図モードToolStripMenuItem_Click(Object eventSender, System.EventArgs eventArgs)
        {
            作図モードDisp();
        }
        //
        //作図モード
        //
        private void 作図モードDisp()
        {
            // Drawing-mode preset, the mirror of edit mode: grid, legend, pen marks, soil values,
            // block names and the created drawing go off, while the frame, corrections 10 to 13
            // and input text 16 go on; excavation line, 2-D block lines, job name, text and
            // provisional data stay 1 in both modes.
            WEnk_Inf.DispFlag[0] = 0;
            // Same flag-then-check-mark order as in edit mode keeps the grid menu item consistent.
            グリッドToolStripMenuItem.Checked = WEnk_Inf.DispFlag[0] != 0;
            WEnk_Inf.DispFlag[2] = 0;
            WEnk_Inf.DispFlag[3] = 1;
            WEnk_Inf.DispFlag[4] = 0;
            WEnk_Inf.DispFlag[5] = 0;
            WEnk_Inf.DispFlag[6] = 0;
            WEnk_Inf.DispFlag[17] = 1;
            WEnk_Inf.DispFlag[7] = 1;
            WEnk_Inf.DispFlag[14] = 0;
            WEnk_Inf.DispFlag[8] = 1;
            作図枠ToolStripMenuItem.Checked = WEnk_Inf.DispFlag[8] != 0;
            WEnk_Inf.DispFlag[9] = 1;
            WEnk_Inf.DispFlag[10] = 1;
            WEnk_Inf.DispFlag[11] = 1;
            WEnk_Inf.DispFlag[12] = 1;
            WEnk_Inf.DispFlag[13] = 1;
            WEnk_Inf.DispFlag[15] = 1;
            WEnk_Inf.DispFlag[16] = 1;
            pictureBox1.Refresh();
        }
        //
        //グリッド間隔
        //
        private void グリッドToolStripMenuItem_CheckedChanged(Object eventSender, System.EventArgs eventArgs)
        {
            // Only index 0 is touched, so toggling the grid leaves the rest of the current mode
            // preset alone.
            if (グリッドToolStripMenuItem.Checked)
            {
                WEnk_Inf.DispFlag[0] = 1;
            }
            else
            {
                WEnk_Inf.DispFlag[0] = 0;
            }
            pictureBox1.Refresh();
        }
        //
        //作図枠
        //
        private void 作図枠ToolStripMenuItem_CheckedChanged(Object eventSender, System.EventArgs eventArgs)
        {
            // The drawing frame is toggled on its own through DispFlag[8], the same slot both mode
            // presets set.
            if (作図枠ToolStripMenuItem.Checked)
            {
                WEnk_Inf.DispFlag[8] = 1;
            }
            else
            {
                WEnk_Inf.DispFlag[8] = 0;
            }
            pictureBox1.Refresh();
        }

        //
        //ツールバー
        //
        private void ツールバーTToolStripMenuItem_CheckedChanged(Object eventSender, System.EventArgs eventArgs)
        {
            // A shown or hidden tool strip changes the room left for the drawing, so the scroll
            // bars and picture box are resized after the visibility change, not before.
            if (ツールバーTToolStripMenuItem.Checked)
            {
                toolStrip1.Visible = true;
            }
            else
            {
                toolStrip1.Visible = false;
            }
            ScrollBar_SizeChange();
            PictureBox_SizeChange();
        }
        //
        //ステータスバー
        //
        private void ステータスバーSToolStripMenuItem_CheckedChanged(Object eventSender, System.EventArgs eventArgs)
        {
            // Same pattern as the toolbar handler: visibility first, then the scroll bars, then
            // the picture box.
            if (ステータスバーSToolStripMenuItem.Checked)
            {
                statusBar1.Visible = true;
            }
            else
            {
                statusBar1.Visible = false;
            }
            ScrollBar_SizeChange();
            PictureBox_SizeChange();
        }

        //
        //計算条件
        //
        private void 計算条件ToolStripMenuItem_Click(Object eventSender, System.EventArgs eventArgs)
        {
            short si;
            double dl;
            CalJkn idl;

            //最後に、作図条件になっているはずなので
            WEnk_Inf.DispFlag[14] = 1;
            // Clears both Disp_Sw switches and, with DispFlag[14] set above, forces the created
            // drawing back on before the dialog opens; these changes stay even if the dialog is
            // cancelled.
            Disp_Sw[0] = Disp_Sw[1] = 0;

            //直前のメニューによってはステータスバーが戻らない対策
            StatusMessage();

            //間際に必ず最新の状態で再描画する
            pictureBox1.Refresh();

            //WEnkSikenForm計算条件オブジェクト　インスタンスを生成
            idl = new CalJkn();
            // Owner makes the dialog belong to this form. dcheck starts at 0 and is raised below
            // as changes are found.
            idl.Owner = this;
            idl.dcheck = 0;

            //パッシブ側変数の格納
            idl.WNCNT = WEnk_Inf.NenCnt;
            // Fresh arrays of MAX_NENCHAKU entries are given to the dialog, and CPointD elements
            // are copied by value, so edits to them do not reach WEnk_Inf.NenXY or ZanXY.
            idl.WNXY = new CPointD[GlobalObjects.MAX_NENCHAKU];
            for (int i = 0; i < GlobalObjects.MAX_NENCHAKU; i++)
            {
                idl.WNXY[i] = WEnk_Inf.NenXY[i];
            }

            idl.WZCNT = WEnk_Inf.ZanCnt;
            idl.WZXY = new CPointD[GlobalObjects.MAX_NENCHAKU];
            for (int i = 0; i < GlobalObjects.MAX_NENCHAKU; i++)
            {
                idl.WZXY[i] = WEnk_Inf.ZanXY[i];
            }

            // The safety-factor values are copied the same way into an array of MAX_ANZEN entries.
            idl.WANZEN = new double[GlobalObjects.MAX_ANZEN];
            for (int i = 0; i < GlobalObjects.MAX_ANZEN; i++)
            {
                idl.WANZEN[i] = WEnk_Inf.PAnzenVal[i];
            }

            //画面データの格納
            idl.txtBikou.Text = WEnk_Inf.Bikou;

            // CalFlag 2, 4 and 5 have their own buttons; any other value shows as rdoCalFlag0, so
            // e.g. a stored 3 is read back as 0 on OK and counts as a major change.
            if (WEnk_Inf.CalFlag == 2)
                idl.rdoCalFlag2.Checked = true;
            else if (WEnk_Inf.CalFlag == 4)
                idl.rdoCalFlag4.Checked = true;
            else if (WEnk_Inf.CalFlag == 5)
                idl.rdoCalFlag5.Checked = true;
            else
                idl.rdoCalFlag0.Checked = true;

            if (WEnk_Inf.IchiranSw == 0)
                idl.rdoIchiranSw0.Checked = true;
            else
                idl.rdoIchiranSw1.Checked = true;

            idl.txtHaba.Text = string.Format("{0:0.0000}", WEnk_Inf.Haba);
            idl.txtWaterWeight.Text = string.Format("{0:0.0000}", WEnk_Inf.WaterWeight);

            if (WEnk_Inf.MarumeSw == 0)
                idl.rdoMarumeSw0.Checked = true;
            else
                idl.rdoMarumeSw1.Checked = true;

            idl.txtJyoMin0.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoMin[0]);
            idl.txtJyoMin1.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoMin[1]);
            idl.txtJyoMin2.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoMin[2]);
            idl.txtJyoMax0.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoMax[0]);
            idl.txtJyoMax1.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoMax[1]);
            idl.txtJyoMax2.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoMax[2]);

            idl.txtJyoFMin0.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoFMin[0]);
            idl.txtJyoFMin1.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoFMin[1]);
            idl.txtJyoFMin2.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoFMin[2]);
            idl.txtJyoFMax0.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoFMax[0]);
            idl.txtJyoFMax1.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoFMax[1]);
            idl.txtJyoFMax2.Text = string.Format("{0:0.0000}", WEnk_Inf.JyoFMax[2]);

            idl.txtSuiX0.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiX[0]);
            idl.txtSuiX1.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiX[1]);
            idl.txtSuiX2.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiX[2]);
            idl.txtSuiY0.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiY[0]);
            idl.txtSuiY1.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiY[1]);
            idl.txtSuiY2.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiY[2]);
            idl.txtSuiF0.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiF[0]);
            idl.txtSuiF1.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiF[1]);
            idl.txtSuiF2.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiF[2]);

            // SunaType 1 to 4 map to their buttons; anything else falls back to rdoSunaType0.
            if (WEnk_Inf.SunaType == 1)
                idl.rdoSunaType1.Checked = true;
            else if (WEnk_Inf.SunaType == 2)
                idl.rdoSunaType2.Checked = true;
            else if (WEnk_Inf.SunaType == 3)
                idl.rdoSunaType3.Checked = true;
            else if (WEnk_Inf.SunaType == 4)
                idl.rdoSunaType4.Checked = true;
            else
                idl.rdoSunaType0.Checked = true;

            if (WEnk_Inf.NenSw == 0)
                idl.rdoNenSw0.Checked = true;
            else
                idl.rdoNenSw1.Checked = true;

            idl.txtNenHk.Text = string.Format("{0:0.0000}", WEnk_Inf.NenHk);
            idl.txtSuiKh.Text = string.Format("{0:0.0000}", WEnk_Inf.SuiKh);
            idl.chkSuiKSw.Checked = WEnk_Inf.SuiKSw != 0;

            idl.txtCalFMin.Text = string.Format("{0:0.0000}", WEnk_Inf.CalFMin);
            idl.txtCalFMax.Text = string.Format("{0:0.0000}", WEnk_Inf.CalFMax);
            idl.txtCalFHan.Text = string.Format("{0:0.0000}", WEnk_Inf.CalFHan);

            if (WEnk_Inf.KidouSw == 0)
                idl.rdoKidouSw0.Checked = true;
            else
                idl.rdoKidouSw1.Checked = true;

            idl.chkPAnzenSw.Checked = WEnk_Inf.PAnzenSw != 0;

            // A form shown with ShowDialog is hidden, not disposed, when it closes, which is why
            // its controls can still be read here; on Cancel nothing is written back.
            if (idl.ShowDialog() == DialogResult.OK)
            {
                //編集されてたら、作図ブロックデータのフラグを再設定する
                if (WEnk_Inf.Bikou != idl.txtBikou.Text.Trim())
                {
                    // The trimmed text is compared and stored, so adding only leading or trailing
                    // spaces is not a change.
                    WEnk_Inf.Bikou = idl.txtBikou.Text.Trim();
                    // Level-1 change: raises dcheck from 0 to 1 but never lowers an earlier 2.
                    if (idl.dcheck == 0) idl.dcheck = 1;
                }

                if (idl.rdoCalFlag2.Checked)
                    si = 2;
                else if (idl.rdoCalFlag4.Checked)
                    si = 4;
                else if (idl.rdoCalFlag5.Checked)
                    si = 5;
                else
                    si = 0;
                // A calculation-type change is major and sets dcheck to 2 outright.
                if (WEnk_Inf.CalFlag != si)
                {
                    WEnk_Inf.CalFlag = si;
                    idl.dcheck = 2;
                }

                if (idl.rdoIchiranSw0.Checked)
                    si = 0;
                else
                    si = 1;
                if (WEnk_Inf.IchiranSw != si)
                {
                    WEnk_Inf.IchiranSw = si;
                    if (idl.dcheck == 0) idl.dcheck = 1;
                }

                dl = Convert.ToDouble(idl.txtHaba.Text);
                // Changes of 0.00001 or less are ignored, e.g. 1.5 stored and "1.50001" typed
                // leaves Haba as 1.5 and dcheck unchanged.
                if (Math.Abs(WEnk_Inf.Haba - dl) > 0.00001)
                {
                    WEnk_Inf.Haba = dl;
                    idl.dcheck = 2;
                }

                dl = Convert.ToDouble(idl.txtWaterWeight.Text);
                if (Math.Abs(WEnk_Inf.WaterWeight - dl) > 0.00001)
                {
                    CBlockZokusei za;
                    int i;

                    // WaterWeight is stored before the loop because the block updates below
                    // subtract the new value.
                    WEnk_Inf.WaterWeight = dl;
                    idl.dcheck = 2;
                    //奥行きデータの全てのブロックに関して
                    //部材間隔を変えてしまうと 許容値が飽和する可能性があるので更新させてみる
                    //0717 一応1ペン以上あって
                    i = 0;
                    // Walks every block by index from 0 to Block.GetCount()-1, fetching each
                    // block's attributes by index.
                    while (i < Block.GetCount())
                    {
                        za = Block.GetZokusei(i);
                        // Only blocks with a pen number of 0 or more and a water switch other than
                        // 1 or 2 are updated.
                        if (za.GetPenNo() >= 0 && za.GetWaterSw() != 1 && za.GetWaterSw() != 2)
                        {
                            if (za.GetWCalSw() == 0)
                            {
                                // Where the weight is not separately calculated (WCalSw 0), W3
                                // becomes W1 minus water weight, e.g. 18 - 9.8 = 8.2.
                                za.SetW3(za.GetW1() - WEnk_Inf.WaterWeight);
                            }
                            // The sand weight is updated only when WaterSw is exactly 0, so a
                            // block with another water switch value gets W3 but not SunaW3.
                            if (za.GetWaterSw() == 0 && za.GetSCalSw() == 0)
                            {
                                za.SetSunaW3(za.GetSunaW1() - WEnk_Inf.WaterWeight);
                            }
                        }
                        i++;
                    }
                }

                if (idl.rdoMarumeSw0.Checked)
                    si = 0;
                else
                    si = 1;
                if (WEnk_Inf.MarumeSw != si)
                {
                    WEnk_Inf.MarumeSw = si;
                    if (idl.dcheck == 0) idl.dcheck = 1;
                }

                // The three lower and upper limits of each group are compared one by one; any
                // single change makes the edit major.
                dl = Convert.ToDouble(idl.txtJyoMin0.Text);
                if (Math.Abs(WEnk_Inf.JyoMin[0] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoMin[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoMin1.Text);
                if (Math.Abs(WEnk_Inf.JyoMin[1] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoMin[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoMin2.Text);
                if (Math.Abs(WEnk_Inf.JyoMin[2] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoMin[2] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoMax0.Text);
                if (Math.Abs(WEnk_Inf.JyoMax[0] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoMax[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoMax1.Text);
                if (Math.Abs(WEnk_Inf.JyoMax[1] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoMax[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoMax2.Text);
                if (Math.Abs(WEnk_Inf.JyoMax[2] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoMax[2] = dl;
                    idl.dcheck = 2;
                }

                dl = Convert.ToDouble(idl.txtJyoFMin0.Text);
                if (Math.Abs(WEnk_Inf.JyoFMin[0] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoFMin[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoFMin1.Text);
                if (Math.Abs(WEnk_Inf.JyoFMin[1] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoFMin[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoFMin2.Text);
                if (Math.Abs(WEnk_Inf.JyoFMin[2] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoFMin[2] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoFMax0.Text);
                if (Math.Abs(WEnk_Inf.JyoFMax[0] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoFMax[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoFMax1.Text);
                if (Math.Abs(WEnk_Inf.JyoFMax[1] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoFMax[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtJyoFMax2.Text);
                if (Math.Abs(WEnk_Inf.JyoFMax[2] - dl) > 0.00001)
                {
                    WEnk_Inf.JyoFMax[2] = dl;
                    idl.dcheck = 2;
                }

                dl = Convert.ToDouble(idl.txtSuiX0.Text);
                if (Math.Abs(WEnk_Inf.SuiX[0] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiX[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiX1.Text);
                if (Math.Abs(WEnk_Inf.SuiX[1] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiX[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiX2.Text);
                if (Math.Abs(WEnk_Inf.SuiX[2] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiX[2] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiY0.Text);
                if (Math.Abs(WEnk_Inf.SuiY[0] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiY[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiY1.Text);
                if (Math.Abs(WEnk_Inf.SuiY[1] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiY[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiY2.Text);
                if (Math.Abs(WEnk_Inf.SuiY[2] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiY[2] = dl;
                    idl.dcheck = 2;
                }

                dl = Convert.ToDouble(idl.txtSuiF0.Text);
                if (Math.Abs(WEnk_Inf.SuiF[0] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiF[0] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiF1.Text);
                if (Math.Abs(WEnk_Inf.SuiF[1] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiF[1] = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtSuiF2.Text);
                if (Math.Abs(WEnk_Inf.SuiF[2] - dl) > 0.00001)
                {
                    WEnk_Inf.SuiF[2] = dl;
                    idl.dcheck = 2;
                }

                // Read back with the same fallback as when shown: no checked type button gives 0.
                if (idl.rdoSunaType1.Checked)
                    si = 1;
                else if (idl.rdoSunaType2.Checked)
                    si = 2;
                else if (idl.rdoSunaType3.Checked)
                    si = 3;
                else if (idl.rdoSunaType4.Checked)
                    si = 4;
                else
                    si = 0;
                if (WEnk_Inf.SunaType != si)
                {
                    WEnk_Inf.SunaType = si;
                    idl.dcheck = 2;
                }

                if (idl.rdoNenSw0.Checked)
                    si = 0;
                else
                    si = 1;
                if (WEnk_Inf.NenSw != si)
                {
                    WEnk_Inf.NenSw = si;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtNenHk.Text);
                if (Math.Abs(WEnk_Inf.NenHk - dl) > 0.00001)
                {
                    WEnk_Inf.NenHk = dl;
                    idl.dcheck = 2;
                }

                dl = Convert.ToDouble(idl.txtSuiKh.Text);
                if (Math.Abs(WEnk_Inf.SuiKh - dl) > 0.00001)
                {
                    WEnk_Inf.SuiKh = dl;
                    idl.dcheck = 2;
                }
                // The check box becomes 1 or 0 before being compared with the stored switch.
                if (idl.chkSuiKSw.Checked)
                    si = 1;
                else
                    si = 0;
                if (WEnk_Inf.SuiKSw != si)
                {
                    WEnk_Inf.SuiKSw = si;
                    idl.dcheck = 2;
                }

                dl = Convert.ToDouble(idl.txtCalFMin.Text);
                if (Math.Abs(WEnk_Inf.CalFMin - dl) > 0.00001)
                {
                    WEnk_Inf.CalFMin = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtCalFMax.Text);
                if (Math.Abs(WEnk_Inf.CalFMax - dl) > 0.00001)
                {
                    WEnk_Inf.CalFMax = dl;
                    idl.dcheck = 2;
                }
                dl = Convert.ToDouble(idl.txtCalFHan.Text);
                if (Math.Abs(WEnk_Inf.CalFHan - dl) > 0.00001)
                {
                    WEnk_Inf.CalFHan = dl;
                    // CalFHan is the only numeric field treated as a minor change.
                    if (idl.dcheck == 0) idl.dcheck = 1;
                }

                if (idl.rdoKidouSw0.Checked)
                    si = 0;
                else
                    si = 1;
                if (WEnk_Inf.KidouSw != si)
                {
                    WEnk_Inf.KidouSw = si;
                    idl.dcheck = 2;
                }
                if (idl.chkPAnzenSw.Checked)
                    si = 1;
                else
                    si = 0;
                if (WEnk_Inf.PAnzenSw != si)
                {
                    WEnk_Inf.PAnzenSw = si;
                    idl.dcheck = 2;
                }

                // Any change, minor or major, sets DataFlag; only a major change also calls
                // PltDatClr.
                if (idl.dcheck >= 1) DataFlag = true;
                if (idl.dcheck == 2) PltDatClr();
                // The dependent menus are rebuilt after all values are written, so they see the
                // new state.
                MenuJyoVal();
                MenuSuiVal();
                MenuYPpVal();
                // Job-name placement needs a nonzero CalSw and a non-empty note; the adhesion line
                // needs NenSw; the sheet-pile item is enabled only when CalFlag is 0.
                業務名配置ToolStripMenuItem.Enabled = WEnk_Inf.CalSw != 0 && WEnk_Inf.Bikou.Length != 0;
                粘着力基準線ToolStripMenuItem.Enabled = WEnk_Inf.NenSw != 0;
                矢板ToolStripMenuItem.Enabled = WEnk_Inf.CalFlag == 0;
                MenuFlagL();
                pictureBox1.Refresh();
            }
            // Dispose is called here because ShowDialog does not dispose the dialog when it
            // closes.
            idl.Dispose();
        }


    }
}
