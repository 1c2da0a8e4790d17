using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace WENKSI
{
    /// <summary>
    /// MainFrm の概要の説明です。
    /// </summary>
    public partial class MainFrm : System.Windows.Forms.Form
    {


        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Canvas position is the scroll offset plus the client point. mouse_xy maps it to
            // model coordinates for point picking.
            int cx = hScrollBar1.Value;
            int cy = vScrollBar1.Value;
            int x1 = cx + e.X;
            int y1 = cy + e.Y;
            double x1_d, y1_d;
            Gamen.mouse_xy(x1, y1, out x1_d, out y1_d);

            // Only the left button acts, and only when a mode is active (non-zero).
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Disp_Sw[0] != 0)
            {
                if (Disp_Sw[0] == 10)        // 拡大表示時、マウスクリック
                {
                    // The start is kept in screen coordinates because M_Move is converted back
                    // with RectangleToClient on release. M_Move is cleared so no stale rectangle
                    // is used.
                    startPoint = ((Control)(sender)).PointToScreen(new Point(e.X, e.Y));
                    M_Move = new Rectangle(0, 0, 0, 0);
                    Disp_Sw[0] = 11;
                    StatusMessage();
                }
                else if (Disp_Sw[0] == 20)      // 縮小表示時、マウスクリック
                {
                    startPoint = ((Control)(sender)).PointToScreen(new Point(e.X, e.Y));
                    M_Move = new Rectangle(0, 0, 0, 0);
                    Disp_Sw[0] = 21;
                    StatusMessage();
                }
                else if (Disp_Sw[0] == 15)      // 画面移動時、マウスクリック
                {
                    movePoint = new Point(x1, y1);
                    Disp_Sw[0] = 16;
                    StatusMessage();
                }
                else if (Disp_Sw[0] == 80)      // キャリブレーション範囲指定待ち時、マウスクリック
                {
                    int x, y;
                    double xx = x1_d;
                    double yy = y1_d;
                    // The click is snapped to the nearest multiple of the step in CalAreaXF[2] and
                    // CalAreaYF[2]. Example: step 5, 12.6 goes to 15, and 12.5 also goes to 15
                    // because of AwayFromZero.
                    xx = System.Math.Round(xx / WEnk_Inf.CalAreaXF[2], MidpointRounding.AwayFromZero) * WEnk_Inf.CalAreaXF[2];
                    yy = System.Math.Round(yy / WEnk_Inf.CalAreaYF[2], MidpointRounding.AwayFromZero) * WEnk_Inf.CalAreaYF[2];
                    Gamen.disp_xy(xx, yy, out x, out y);
                    // The snapped point is turned back into screen coordinates, so the rubber band
                    // starts on the grid.
                    startPoint = ((Control)(sender)).PointToScreen(new Point(x - cx, y - cy));
                    M_Move = new Rectangle(0, 0, 0, 0);
                    Disp_Sw[0] = 81;
                }
                else if (Disp_Sw[0] == 50 || Disp_Sw[0] == 52 || Disp_Sw[0] == 54 || Disp_Sw[0] == 56 || Disp_Sw[0] == 60)      // 直線・折線・円弧・矢板・水位指定
                {
                    // A miss leaves the mode unchanged. A hit marks the point and moves to the
                    // next state (50 to 51, 52 to 53, and so on) so the following clicks add
                    // segments.
                    Sel_Pno = Sokuten.SelSokuten(x1_d, y1_d);
                    if (Sel_Pno < 0)
                    {
                        return;
                    }
                    Sels_Pno[Sel_Pno] = 1;
                    Disp_Sw[0]++;
                    StatusMessage();
                    pictureBox1.Refresh();
                }
                else if (Disp_Sw[0] == 51 || Disp_Sw[0] == 53 || Disp_Sw[0] == 61)      // 地形折点選択
                {
                    Int16 flag;
                    int Pno = Sokuten.SelSokuten(x1_d, y1_d);
                    // Clicking the current point again, or clicking empty space, does nothing.
                    if (Pno < 0 || Pno == Sel_Pno)
                    {
                        return;
                    }
                    if (Disp_Sw[0] == 51)
                    {
                        flag = 1;
                    }
                    else if (Disp_Sw[0] == 53)
                    {
                        flag = 2;
                    }
                    else // == 61
                    {
                        flag = 7;
                    }
                    if (Line.ChkLine(Sel_Pno, Pno, flag) == 0)
                    {
                        CLineZokusei lz = new CLineZokusei();
                        lz.SetFlag(flag);
                        // The segment is stored lowest point first, so the click order does not
                        // matter.
                        lz.SetPnoSt(Math.Min(Sel_Pno, Pno));
                        lz.SetPnoEd(Math.Max(Sel_Pno, Pno));
                        if (Line.AddLine(lz) < 0)
                        {
                            return;
                        }
                        // Water level lines (61) keep the plot data. Every other line type clears
                        // it.
                        if (Disp_Sw[0] != 61)
                            PltDatClr();
                        DataFlag = true;
                    }
                    // The selection moves to the new point even when no segment was added, so the
                    // chain continues from the last click.
                    Sels_Pno[Sel_Pno] = 0;
                    Sel_Pno = Pno;
                    Sels_Pno[Sel_Pno] = 1;
                    pictureBox1.Refresh();
                }
                else if (Disp_Sw[0] == 55 || Disp_Sw[0] == 57)      // 円弧選択
                {
                    Int16 flag;
                    int Pno = Sokuten.SelSokuten(x1_d, y1_d);
                    if (Pno < 0)
                    {
                        return;
                    }
                    if (Disp_Sw[0] == 55)
                    {
                        flag = 3;
                    }
                    else
                    {
                        flag = 4;
                    }
                    if (Line.ChkLine(Sel_Pno, Pno, flag) == 0)
                    {
                        CLineZokusei lz = new CLineZokusei();
                        lz.SetFlag(flag);
                        lz.SetPnoSt(Math.Min(Sel_Pno, Pno));
                        lz.SetPnoEd(Math.Max(Sel_Pno, Pno));
                        if (Line.AddLine(lz) < 0)
                        {
                            return;
                        }
                        PltDatClr();
                        DataFlag = true;
                    }
                    Sels_Pno[Sel_Pno] = 0;
                    // Clicking the current arc point again ends the chain: nothing stays selected
                    // and the mode returns to 54 or 56.
                    if (Pno == Sel_Pno)
                    {
                        Sel_Pno = -1;
                        Disp_Sw[0]--;
                        StatusMessage();
                    }
                    else
                    {
                        Sel_Pno = Pno;
                        Sels_Pno[Sel_Pno] = 1;
                    }
                    pictureBox1.Refresh();
                }
                else if (Disp_Sw[0] == 58 || Disp_Sw[0] == 59)      // 円弧制限点選択
                {
                    Int16 flag;
                    int Pno = Sokuten.SelSokuten(x1_d, y1_d);
                    if (Pno < 0)
                    {
                        return;
                    }
                    if (Disp_Sw[0] == 58)
                    {
                        flag = 5;
                    }
                    else
                    {
                        flag = 6;
                    }
                    // A limit point is a one-point line (start equals end). A negative check ends
                    // the click before any confirmation.
                    if (Line.ChkLine(Pno, Pno, flag) < 0)
                    {
                        return;
                    }
                    // The point stays highlighted while the dialog is open and is cleared
                    // afterwards, whatever the answer.
                    Sels_Pno[Pno] = 1;
                    pictureBox1.Refresh();

                    if (System.Windows.Forms.DialogResult.Yes ==
                        System.Windows.Forms.MessageBox.Show("円弧制限点を追加します。よろしいですか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        // 円弧制限点の追加
                        CLineZokusei lz = new CLineZokusei();
                        lz.SetFlag(flag);
                        lz.SetPnoSt(Pno);
                        lz.SetPnoEd(Pno);
                        if (Line.AddLine(lz) < 0)
                        {
                            return;
                        }
                        PltDatClr();
                        DataFlag = true;
                    }
                    Sels_Pno[Pno] = 0;
                    pictureBox1.Refresh();

                }
            }
            return;
        }
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int cx = hScrollBar1.Value;
            int cy = vScrollBar1.Value;
            int x1 = cx + e.X;
            int y1 = cy + e.Y;

            double x1_d, y1_d; //スケールで変更された座標(計算座標を求めるため)
            Gamen.mouse_xy(x1, y1, out x1_d, out y1_d);

            if (e.Button == System.Windows.Forms.MouseButtons.Left && Disp_Sw[0] != 0)
            {
                if (Disp_Sw[0] == 16)   // 画面移動時、マウスリリース
                {
                    // movePoint is a canvas point (scroll + client), so scroll = movePoint -
                    // release position puts the grabbed point under the pointer. Example: scroll
                    // 100, press at 50 gives 150; release at 20 gives scroll 130.
                    int dX1 = movePoint.X - e.X;
                    int dY1 = movePoint.Y - e.Y;
                    // A pan that would leave the canvas is dropped. The mode still returns to 15.
                    if (dX1 >= 0 && dY1 >= 0 && dX1 <= GlobalObjects.WindArea - picpanel.Width && dY1 <= GlobalObjects.WindArea - picpanel.Height)
                    {
                        hScrollBar1.Value = dX1;
                        vScrollBar1.Value = dY1;
                        pictureBox1.Refresh();
                    }
                    Disp_Sw[0] = 15;
                    StatusMessage();
                }
                else if (Disp_Sw[0] == 11 || Disp_Sw[0] == 21)   // 拡大、縮小、マウスリリース
                {
                    Rectangle rectTmp = ((Control)(sender)).RectangleToClient(M_Move);
                    // A drag under 10 px in either direction counts as a click. It centres on the
                    // clicked point and scales by 1.2 (zoom in) or 0.8 (zoom out).
                    if (System.Math.Abs(rectTmp.Width) < 10 || System.Math.Abs(rectTmp.Height) < 10)
                    {
                        Gamen.SetZxy(x1_d, y1_d);
                        if (Disp_Sw[0] == 11)
                        {
                            Gamen.SetScale(Gamen.GetScale() * 1.2);
                        }
                        else
                        {
                            Gamen.SetScale(Gamen.GetScale() * 0.8);
                        }
                    }
                    else
                    {
                        CPointD Pjp_point = new CPointD();
                        CPointD Qjp_point = new CPointD();
                        CPointD Mjp_point = new CPointD();
                        CPointD Nhp_point = new CPointD();
                        CPointD Zhp_point = new CPointD();
                        Nhp_point.x = 0;
                        Nhp_point.y = 0;
                        double real_scale = Gamen.GetScale();
                        if (Disp_Sw[0] == 11)
                        {
                            // Min and Max normalise the rectangle, because the drag can go in any
                            // direction.
                            Pjp_point.x = cx + System.Math.Max(rectTmp.Left, rectTmp.Right);
                            Pjp_point.y = cy + System.Math.Max(rectTmp.Top, rectTmp.Bottom);
                            Qjp_point.x = cx + System.Math.Min(rectTmp.Left, rectTmp.Right);
                            Qjp_point.y = cy + System.Math.Min(rectTmp.Top, rectTmp.Bottom);
                            Mjp_point.x = (Pjp_point.x + Qjp_point.x) * 0.5;
                            Mjp_point.y = (Pjp_point.y + Qjp_point.y) * 0.5;
                            // The midpoint is converted before CalScale, so it uses the scale that
                            // was in effect when the rectangle was drawn.
                            Gamen.Cnv_G_to_K(ref Mjp_point.x, ref Mjp_point.y); //グラフを表示するときは無くても良い
                            // The extent is divided by the current scale and then fitted to the
                            // panel by CalScale in mode 0. The rectangle centre becomes the new
                            // view centre.
                            Pjp_point.x = (Pjp_point.x - Qjp_point.x) / (real_scale);
                            Pjp_point.y = (Pjp_point.y - Qjp_point.y) / (real_scale);
                            Qjp_point.x = 0;
                            Qjp_point.y = 0;
                            Zhp_point.x = picpanel.Width;

                            Zhp_point.y = picpanel.Height;
                            Gamen.CalScale(Pjp_point, Qjp_point, Zhp_point, Nhp_point, 0);
                            Gamen.SetZxy(Mjp_point.x, Mjp_point.y);
                        }
                        else
                        {
                            // Zooming out swaps roles. The dragged rectangle size is the target
                            // and the whole panel is the extent (mode 1).
                            Zhp_point.x = System.Math.Abs(rectTmp.Width);
                            Zhp_point.y = System.Math.Abs(rectTmp.Height);
                            Pjp_point.x = cx + picpanel.Width;
                            Qjp_point.x = cx;
                            Pjp_point.y = cy + picpanel.Height;
                            Qjp_point.y = cy;
                            Mjp_point.x = (Pjp_point.x + Qjp_point.x) * 0.5;
                            Mjp_point.y = (Pjp_point.y + Qjp_point.y) * 0.5;
                            Gamen.Cnv_G_to_K(ref Mjp_point.x, ref Mjp_point.y); //グラフを表示するときは無くても良い
                            Pjp_point.x = (Pjp_point.x - Qjp_point.x) / (real_scale);
                            Pjp_point.y = (Pjp_point.y - Qjp_point.y) / (real_scale);
                            Qjp_point.x = 0;
                            Qjp_point.y = 0;
                            Gamen.CalScale(Pjp_point, Qjp_point, Zhp_point, Nhp_point, 1);
                            Zhp_point.x = cx + System.Math.Max(rectTmp.Left, rectTmp.Right);
                            Zhp_point.y = cy + System.Math.Max(rectTmp.Top, rectTmp.Bottom);
                            Nhp_point.x = cx + Math.Min(rectTmp.Left, rectTmp.Right);
                            Nhp_point.y = cy + System.Math.Min(rectTmp.Top, rectTmp.Bottom);
                            Pjp_point.x = (Zhp_point.x + Nhp_point.x) * 0.5;
                            Pjp_point.y = (Zhp_point.y + Nhp_point.y) * 0.5;
                            // This rectangle centre is converted after CalScale has run.
                            Gamen.Cnv_G_to_K(ref Pjp_point.x, ref Pjp_point.y); //グラフを表示するときは無くても良い
                            // The new centre mirrors the rectangle centre about the old view
                            // centre, M + (M - P). Example: M = (10, 5), P = (12, 4) gives (8, 6).
                            Gamen.SetZxy(Mjp_point.x + Mjp_point.x - Pjp_point.x, Mjp_point.y + Mjp_point.y - Pjp_point.y);
                        }
                    }
                    // The scroll bars are recentred after any zoom. Example: WindArea 4000 and
                    // panel width 800 gives 1600.
                    hScrollBar1.Value = (int)((GlobalObjects.WindArea * 0.5) - (picpanel.Width * 0.5));//表示位置スクロールﾊﾞｰ
                    vScrollBar1.Value = (int)((GlobalObjects.WindArea * 0.5) - (picpanel.Height * 0.5));
                    // 21 goes back to 20 and 11 goes back to 10, so the next drag stays in the
                    // same mode.
                    if (Disp_Sw[0] >= 20)
                    {
                        Disp_Sw[0] = 20;
                    }
                    else
                    {
                        Disp_Sw[0] = 10;
                    }
                    StatusMessage();
                    pictureBox1.Refresh();
                }
                else if (Disp_Sw[0] == 81)   // キャリブレーション範囲指定中、マウスリリース
                {
                    Rectangle rectTmp = ((Control)(sender)).RectangleToClient(M_Move);
                    int iQ = rectTmp.Width;
                    int iP = rectTmp.Height;
                    // Both sides must exceed 10 px. Otherwise the range is left unchanged, but the
                    // mode still returns to 80.
                    if (System.Math.Abs(iQ) > 10 && System.Math.Abs(iP) > 10)
                    {
                        CPointD jp_PntTL = new CPointD();
                        CPointD jp_PntBR = new CPointD();

                        jp_PntBR.x = cx + Math.Max(rectTmp.Left, rectTmp.Right);
                        jp_PntBR.y = cy + Math.Max(rectTmp.Top, rectTmp.Bottom);
                        jp_PntTL.x = cx + System.Math.Min(rectTmp.Left, rectTmp.Right);
                        jp_PntTL.y = cy + System.Math.Min(rectTmp.Top, rectTmp.Bottom);

                        CPointD kp_PntTL = new CPointD();
                        CPointD kp_PntBR = new CPointD();
                        // Index 0 pairs the left edge with the larger canvas y, and index 1 pairs
                        // the right edge with the smaller canvas y. Both are converted to model
                        // coordinates and snapped to the same step as the click.
                        kp_PntTL.x = jp_PntTL.x;
                        kp_PntTL.y = jp_PntBR.y;
                        Gamen.Cnv_G_to_K(ref kp_PntTL.x, ref kp_PntTL.y);
                        kp_PntBR.x = jp_PntBR.x;
                        kp_PntBR.y = jp_PntTL.y;
                        Gamen.Cnv_G_to_K(ref kp_PntBR.x, ref kp_PntBR.y);

                        WEnk_Inf.CalAreaXF[0] = System.Math.Round(kp_PntTL.x / WEnk_Inf.CalAreaXF[2], MidpointRounding.AwayFromZero) * WEnk_Inf.CalAreaXF[2];
                        WEnk_Inf.CalAreaYF[0] = System.Math.Round(kp_PntTL.y / WEnk_Inf.CalAreaYF[2], MidpointRounding.AwayFromZero) * WEnk_Inf.CalAreaYF[2];
                        WEnk_Inf.CalAreaXF[1] = System.Math.Round(kp_PntBR.x / WEnk_Inf.CalAreaXF[2], MidpointRounding.AwayFromZero) * WEnk_Inf.CalAreaXF[2];
                        WEnk_Inf.CalAreaYF[1] = System.Math.Round(kp_PntBR.y / WEnk_Inf.CalAreaYF[2], MidpointRounding.AwayFromZero) * WEnk_Inf.CalAreaYF[2];

                        PltDatClr();
                        DataFlag = true;
                    }
                    Disp_Sw[0] = 80;
                    pictureBox1.Refresh();
                }
            }
            return;
        }

        // 拡大マウスホイール
        private void MainFrm_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point mp = PointToClient(MousePosition);  // Mono: e.X/e.Y are relative to the control under the pointer, not to the form
            int p_x = mp.X;
            p_x -= this.pictureBox1.Location.X;
            int p_y = mp.Y;
            p_y -= this.pictureBox1.Location.Y;

            // スケールで変更された座標(計算座標を求めるため)--------
            double kandou_x = hScrollBar1.Value + p_x;
            double kandou_y = vScrollBar1.Value + p_y;
            Gamen.Cnv_G_to_K(ref kandou_x, ref kandou_y);
            //---------------------------------------

            double old_scale = Gamen.GetScale();
            // One wheel notch is 120, and integer division counts whole notches. A delta of 240
            // scales by 0.8^2 = 0.64 or 1.2^2 = 1.44. A delta below 120 gives an exponent of 0, so
            // the scale stays the same.
            int delta = System.Math.Abs(e.Delta);
            if (e.Delta < 0)
            {
                Gamen.SetScale(old_scale * Math.Pow(0.8, delta / 120));
            }
            else
            {
                Gamen.SetScale(old_scale * Math.Pow(1.2, delta / 120));
            }

            // The model point that was under the pointer is mapped back at the new scale.
            // Subtracting the pointer offset then gives the scroll position that keeps the same
            // point under the cursor.
            Gamen.Cnv_K_to_G(ref kandou_x, ref kandou_y);

            //描画範囲のスクロールをし終わった後、表示画面の変更を行う。
            int iDx = (int)kandou_x - p_x;
            int iDy = (int)kandou_y - p_y;

            // A zoom that would need a scroll position outside 0..WindArea minus the panel size is
            // undone, not clamped.
            if (iDx < 0 || iDy < 0 || iDx > GlobalObjects.WindArea - picpanel.Width || iDy > GlobalObjects.WindArea - picpanel.Height)
            {
                Gamen.SetScale(old_scale);
            }
            else
            {
                // 再表示
                if (System.Math.Abs(vScrollBar1.Value - iDy) > 0)
                {
                    dWheelFlag = 2;
                }
                else if (System.Math.Abs((hScrollBar1.Value - iDx)) > 0)
                {
                    dWheelFlag = 1;
                }
                // The horizontal bar is set before the vertical one. With flag 2, the horizontal
                // handler must not redraw before the vertical value is in place.
                hScrollBar1.Value = iDx;
                vScrollBar1.Value = iDy;
                // 値が同じでもPictureBox1のRefreshの必要あり
                if (dWheelFlag == 0)
                {
                    pictureBox1.Refresh();
                }
            }
        }
        // スクロールバー動作
        private void hScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // ドラッグ移動中の値
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            // Scroll is raised before Value changes, so the saved value is the pre-drag one.
            // ValueChanged then puts it back and skips the redraw. The flag stays set until a
            // scroll event that is not a thumb event.
            if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.ThumbPosition)
            {
                hScrollFlag = true;
                hScrollValue = hScrollBar1.Value;   // Mono: e.OldValue is -1
            }
            else
            {
                hScrollFlag = false;
            }
            return;
        }
        private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            if (hScrollFlag == true)
            {
                // Setting the value that is already there raises no further ValueChanged, so this
                // does not recurse.
                hScrollBar1.Value = hScrollValue;
                return;
            }
            if (dWheelFlag == 0 || dWheelFlag == 1)
            {
                pictureBox1.Refresh();
                dWheelFlag = 0;
            }
            // Move is enabled only when the bar is strictly between its ends. Each handler looks
            // only at its own bar, so the bar changed last decides.
            if (hScrollBar1.Value > 0 && hScrollBar1.Value < GlobalObjects.WindArea - picpanel.Width)
            {
                移動ToolStripMenuItem.Enabled = true;
            }
            else
            {
                移動ToolStripMenuItem.Enabled = false;
            }
        }
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // ドラッグ移動中の値
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            if (e.Type == ScrollEventType.ThumbTrack || e.Type == ScrollEventType.ThumbPosition)
            {
                vScrollFlag = true;
                vScrollValue = vScrollBar1.Value;   // Mono: e.OldValue is -1
            }
            else
            {
                vScrollFlag = false;
            }
            return;
        }
        private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
        {
            if (vScrollFlag == true)
            {
                vScrollBar1.Value = vScrollValue;
                return;
            }
            if (dWheelFlag == 0 || dWheelFlag == 2)
            {
                pictureBox1.Refresh();
                dWheelFlag = 0;
            }
            if (vScrollBar1.Value > 0 && vScrollBar1.Value < GlobalObjects.WindArea - picpanel.Height)
            {
                移動ToolStripMenuItem.Enabled = true;
            }
            else
            {
                移動ToolStripMenuItem.Enabled = false;
            }
        }

        private void 新規作成NToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 修正保存の確認
            if (!DataSaveConfirm())
            {
                return;
            }
            DataInitial1();
            DataInitial2();
        }

        private void 開くOToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 修正保存の確認
            if (!DataSaveConfirm())
            {
                return;
            }

            openFileDialog1.DefaultExt = "sdw";
            openFileDialog1.Filter = "SDWファイル|*.sdw|すべてのファイル|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.FileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SdwOpen(openFileDialog1.FileName);
            }
        }

        private void 最近使ったファイルToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // 修正保存の確認
            if (!DataSaveConfirm())
            {
                return;
            }
            // The menu item text is the file path.
            string filename = sender.ToString();

            if (!File.Exists(filename))
            {
                MessageBox.Show(string.Format("{0} が見つかりませんでした。", filename),
                    Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A file that no longer exists is dropped from the recent list.
                this.RemoveRecent(filename);
                return;
            }
            SdwOpen(filename);
        }
        /// <summary>
        /// The path, recent list and title change only after a successful load. The title shows the
        /// text after the last backslash.
        /// </summary>
        private void SdwOpen(string filename)
        {
            if (!OpenDocument1(filename, 0))
            {
                return;
            }
            this.Data_FilePath = filename;
            this.AddRecent(filename);
            this.Text = "斜面安定検討2007－" + filename.Substring(filename.LastIndexOf('\\') + 1);

            DataInitial2();
        }
        private void 条件読み込みJToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int kind;
            // The kind comes from the menu item name: 1 for conditions, 2 for blocks, anything
            // else 3. Only kind 1 refreshes the menus that depend on conditions.
            if (((ToolStripMenuItem)sender).Name == "条件読み込みJToolStripMenuItem")
            {
                kind = 1;
            }
            else if (((ToolStripMenuItem)sender).Name == "ブロック読み込みBToolStripMenuItem")
            {
                kind = 2;
            }
            else
            {
                kind = 3;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "sdw";
            openFileDialog.Filter = "SDWファイル|*.sdw|すべてのファイル|*.*";
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog.FileName;
                if (!OpenDocument1(filename, kind))
                {
                    openFileDialog.Dispose();
                    return;
                }
                PltDatClr();
                if (kind == 1)
                {
                    MenuJyoVal();
                    MenuSuiVal();
                    MenuYPpVal();
                    粘着力基準線ToolStripMenuItem.Enabled = (WEnk_Inf.NenSw != 0) ? true : false;
                    矢板ToolStripMenuItem.Enabled = (WEnk_Inf.CalFlag == 0) ? true : false;
                    MenuFlagL();
                }
                disp_all(0);
                DataFlag = true; // 修正したのでtrueとする
            }
            openFileDialog.Dispose();
        }
        private void dXF読み込みDToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // データの読み込み
            if (Sokuten.GetCount() > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("地形データを置き換えます。よろしいですか？",
                    "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "dxf";
            openFileDialog.Filter = "DXFファイル|*.dxf|すべてのファイル|*.*";
            openFileDialog.FilterIndex = 1;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog.FileName;
                if (!DxfRead(filename))
                {
                    openFileDialog.Dispose();
                    return;
                }
                PltDatClr();
                disp_all(0);
                DataFlag = true; // 修正したのでtrueとする
            }
            openFileDialog.Dispose();
        }
        private void 上書き保存SToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SdwSave();
        }
        /// <summary>
        /// "無題" marks a document that has never been saved. Data older than version 3000, or a file
        /// that no longer exists, goes through Save As instead.
        /// </summary>
        private bool SdwSave()
        {
            if (this.Data_FilePath == "無題")
            {
                return (SdwNameSave());
            }

            if (File.Exists(this.Data_FilePath))
            {
                if (this.Data_Version < 3000)
                {
                    MessageBox.Show("斜面安定検討システム２のデータは上書き保存できません。", "確認", MessageBoxButtons.OK);
                    return (SdwNameSave());
                }
                else
                {
                    return (this.SaveDocument1(this.Data_FilePath));
                }
            }
            else
            {
                return (SdwNameSave());
            }
        }
        private void 名前を付けて保存AToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SdwNameSave();
        }
        private bool SdwNameSave()
        {
            int pos = 0;
            string path = "";
            if (this.Data_FilePath == "無題")
            {
                saveFileDialog1.FileName = "無題.sdw";
            }
            else
            {
                // The suggested name drops the folder and extension, and the start folder includes
                // the trailing backslash. Example: C:\w\a.b.sdw gives a.b.sdw in C:\w\.
                pos = this.Data_FilePath.LastIndexOf('.');
                path = this.Data_FilePath.Substring(0, pos);
                pos = path.LastIndexOf('\\');
                saveFileDialog1.FileName = path.Substring(pos + 1) + ".sdw";
            }
            saveFileDialog1.Filter = "SDWファイル|*.sdw|すべてのファイル|*.*";
            saveFileDialog1.FilterIndex = 1;
            if (this.Data_FilePath == "無題")
            {
                saveFileDialog1.InitialDirectory = GlobalObjects.gSysPath;
            }
            else
            {
                saveFileDialog1.InitialDirectory = path.Substring(0, pos + 1);
            }
            saveFileDialog1.DefaultExt = "sdw";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!this.SaveDocument1(saveFileDialog1.FileName))
                {
                    return (false);
                }
                this.Data_FilePath = saveFileDialog1.FileName;
                this.AddRecent(saveFileDialog1.FileName);
                string filename = saveFileDialog1.FileName;
                this.Text = "斜面安定検討2007－" + filename.Substring(filename.LastIndexOf('\\') + 1);
                return (true);
            }
            return (false);
        }

        private void 印刷PToolStrip()
        {
            // A negative key check blocks printing. Protect types 2 and 99 return silently. Any
            // other type is switched to evaluation state and the menus are updated.
            if ((ProtectCPP.check_key(2) < 0))
            {
                if ((ProtectValues.ProtectType != 2) && (ProtectValues.ProtectType != 99))
                {
                    ProtectValues.ProtectType = -1;
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、印刷できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    MenuProtect();
                }
                return;
            }
            printDialog1.UseEXDialog = true;

            if (this.printDialog1.ShowDialog() == DialogResult.OK)
            {
                // PAction records where output goes, because PrintPage offsets the preview
                // differently.
                if (printDocument1.PrinterSettings.PrintToFile == true)
                {
                    PAction = PrintAction.PrintToFile;
                }
                else
                {
                    PAction = PrintAction.PrintToPrinter;
                }
                printDocument1.Print();
            }
        }
        private void 印刷PToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            印刷PToolStrip();
        }
        private void 印刷PToolStripButton_MouseDown(object sender, MouseEventArgs e)
        {
            印刷PToolStrip();
        }
        private void 印刷プレビューVToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            PAction = PrintAction.PrintToPreview;
            if (PreviewNewLoad == true)
            {
                printPreviewDialog1.WindowState = FormWindowState.Maximized;
            }
            printPreviewDialog1.ShowDialog();
        }
        private void printPreviewDialog1_Load(object sender, EventArgs e)
        {
            // This is the Mono preview layout. The first button is replaced by one that asks for a
            // printer before printing. The handler matches this exact button object.
            ToolBar tb = printPreviewDialog1.Controls[0] as ToolBar;   // Mono のプレビューはToolBar
            if (tb != null)
            {
                if (PreviewNewLoad == true)
                {
                    ToolBarButton tbtn = new ToolBarButton();
                    tbtn.ImageIndex = tb.Buttons[0].ImageIndex;
                    tbtn.ToolTipText = tb.Buttons[0].ToolTipText;
                    tb.Buttons[0] = tbtn;   // Mono の Insert はボタンをToolBarに付けない（大きさ0で表示されない）
                    tb.ButtonClick += (s, a) => { if (a.Button == tbtn) printerselectAndPrint(s, null); };
                    PreviewNewLoad = false;
                }
                tb.Buttons[0].Enabled = (ProtectValues.venvtype != 0) ? true : false;
                return;
            }
            // This is the .NET preview layout. After the first item is removed, the rest shift
            // down, so removing index 3 four times deletes four consecutive items.
            ToolStrip ts = printPreviewDialog1.Controls[1] as ToolStrip;
            // PreviewNewLoad keeps the toolbar rebuild to once, because the same dialog is shown
            // again. Enabled is reapplied on every load.
            if (PreviewNewLoad == true)
            {
                ToolStripButton btn = new ToolStripButton();
                btn.Image = (ts.Items[0].Image.Clone() as Image);
                btn.ToolTipText = (ts.Items[0].ToolTipText);
                btn.MouseDown += new MouseEventHandler(this.printerselectAndPrint);
                ts.Items.RemoveAt(0);
                ts.Items.RemoveAt(3);
                ts.Items.RemoveAt(3);
                ts.Items.RemoveAt(3);
                ts.Items.RemoveAt(3);
                ts.Items.Insert(0, btn);
                PreviewNewLoad = false;
            }
            ts.Items[0].Enabled = (ProtectValues.venvtype != 0) ? true : false;
        }
        private void printerselectAndPrint(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            印刷PToolStrip();
            printPreviewDialog1.Close();
        }

        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The plot data is rebuilt at the start of every print job and every preview.
            PltMakeFile(0);
        }
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // PrintableArea is in hundredths of an inch. ×0.254 turns it into millimetres to match
            // PageUnit, so 100 becomes 25.4 mm.
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;
            RectangleF bounds = e.PageSettings.PrintableArea;
            // PrintableArea is not rotated for landscape, so X and Y, and Width and Height, are
            // swapped here.
            if (e.PageSettings.Landscape == true)
            {
                bounds = new RectangleF((float)(bounds.Y * 0.254), (float)(bounds.X * 0.254), (float)(bounds.Height * 0.254), (float)(bounds.Width * 0.254));
            }
            else
            {
                bounds = new RectangleF((float)(bounds.X * 0.254), (float)(bounds.Y * 0.254), (float)(bounds.Width * 0.254), (float)(bounds.Height * 0.254));
            }
            if (WEnk_Inf.ColorSw == 1 || WEnk_Inf.ColorMap == 1)
            {
                // The page colour setting and ColorMode both follow ColorSw or ColorMap.
                e.PageSettings.Color = ColorMode = true;
            }
            else
            {
                e.PageSettings.Color = ColorMode = false;
            }

            // 余白を指定した場合
            if (WEnk_Inf.MarginLeft > bounds.X && WEnk_Inf.MarginRight > bounds.X && WEnk_Inf.MarginBottom > bounds.Y && WEnk_Inf.MarginTop > bounds.Y)
            {
                ScreenRecF = new RectangleF(0, 0, (float)(e.PageBounds.Width * 0.254), (float)(e.PageBounds.Height * 0.254));   // Mono's PageSettings.Bounds leaves out the margins
                if (PAction != PrintAction.PrintToPreview)
                {
                    e.Graphics.TranslateTransform(-bounds.X, -bounds.Y);
                }
            }
            else
            {
                ScreenRecF = new RectangleF(0, 0, bounds.Width, bounds.Height);
                // Otherwise the printable area is the drawing area. Only the preview is shifted,
                // so it matches the printer origin.
                if (PAction == PrintAction.PrintToPreview)
                {
                    e.Graphics.TranslateTransform(bounds.X, bounds.Y);
                }
            }

            // Order sets layering: fills first, then the colour map, then the figure on top.
            DrawFillBlk(e.Graphics);
            DrawColorMap(e.Graphics);
            DrawFigure(e.Graphics);

            // The output is always a single page.
            e.HasMorePages = false;
        }
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
        }
        private void プリンタの設定RToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The printer setup uses the classic dialog, while printing uses the extended one.
            printDialog1.UseEXDialog = false;
            printDialog1.ShowDialog();
        }
        private void dXFファイル出力DToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int pos = 0;
            string path = "";
            if ((ProtectCPP.check_key(2) < 0))
            {
                if ((ProtectValues.ProtectType != 2) && (ProtectValues.ProtectType != 99))
                {
                    ProtectValues.ProtectType = -1;
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、出力できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    MenuProtect();
                }
                return;
            }
            // The plot data is built before the file name is asked for. If building fails, no
            // dialog appears.
            if (!PltMakeFile(1))
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (Data_FilePath == "無題")
            {
                saveFileDialog.FileName = "無題.dxf";
            }
            else
            {
                pos = Data_FilePath.LastIndexOf('.');
                path = Data_FilePath.Substring(0, pos);
                pos = path.LastIndexOf('\\');
                saveFileDialog.FileName = path.Substring(pos + 1) + ".dxf";
            }
            saveFileDialog.Filter = "DXFファイル|*.dxf|すべてのファイル|*.*";
            saveFileDialog.FilterIndex = 1;
            if (this.Data_FilePath == "無題")
            {
                saveFileDialog.InitialDirectory = GlobalObjects.gSysPath;
            }
            else
            {
                saveFileDialog.InitialDirectory = path.Substring(0, pos + 1);
            }
            saveFileDialog.DefaultExt = "dxf";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Put_Dxf(saveFileDialog.FileName);
            }
            saveFileDialog.Dispose();
        }
        
        private void BFOファイル出力BToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            int pos = 0;
            string path = "";
            if ((ProtectCPP.check_key(2) < 0))
            {
                if ((ProtectValues.ProtectType != 2) && (ProtectValues.ProtectType != 99))
                {
                    ProtectValues.ProtectType = -1;
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、出力できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    MenuProtect();
                }
                return;
            }
            if (!PltMakeFile(1))
            {
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            if (Data_FilePath == "無題")
            {
                saveFileDialog.FileName = "無題.bfo";
            }
            else
            {
                pos = Data_FilePath.LastIndexOf('.');
                path = Data_FilePath.Substring(0, pos);
                pos = path.LastIndexOf('\\');
                saveFileDialog.FileName = path.Substring(pos + 1) + ".bfo";
            }
            saveFileDialog.Filter = "BFOファイル|*.bfo|すべてのファイル|*.*";
            saveFileDialog.FilterIndex = 1;
            if (this.Data_FilePath == "無題")
            {
                saveFileDialog.InitialDirectory = GlobalObjects.gSysPath;
            }
            else
            {
                saveFileDialog.InitialDirectory = path.Substring(0, pos + 1);
            }
            saveFileDialog.DefaultExt = "bfo";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Put_Bfo(saveFileDialog.FileName);
            }
            saveFileDialog.Dispose();
        }
        private void アプリケーションの終了XToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void 拡大ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Disp_Sw[1] keeps the editing mode that was active before a view mode. Switching
            // between zoom in, zoom out and move does not overwrite it.
            if (Disp_Sw[0] != 10 && Disp_Sw[0] != 20 && Disp_Sw[0] != 15)
            {
                Disp_Sw[1] = Disp_Sw[0];
            }
            Disp_Sw[0] = 10;
            StatusMessage();
        }
        private void 縮小ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (Disp_Sw[0] != 10 && Disp_Sw[0] != 20 && Disp_Sw[0] != 15)
            {
                Disp_Sw[1] = Disp_Sw[0];
            }
            Disp_Sw[0] = 20;
            StatusMessage();
        }
        private void 移動ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (Disp_Sw[0] != 10 && Disp_Sw[0] != 20 && Disp_Sw[0] != 15)
            {
                Disp_Sw[1] = Disp_Sw[0];
            }
            Disp_Sw[0] = 15;
            StatusMessage();
        }
        private void 全体ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            disp_all(0);
        }

        private void 再表示ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            pictureBox1.Refresh();
        }


    }
}
