/*
 * Menu handlers for the main form's edit commands, working on shared form state rather than on
 * their own data. Most handlers follow one pattern: set display flags in WEnk_Inf.DispFlag, write
 * a mode code into Disp_Sw[0] and zero the step counter Disp_Sw[1], clear the point and line
 * selection arrays and single-selection indices, then call StatusMessage and repaint pictureBox1.
 * The two table editors copy point or line data into the reusable XYDlg or LineDlg grids and show
 * them modally. On OK they write every slot back from the dialog's arrays, trim the stored counts
 * and set DataFlag only when something differed. The calculation handler passes its checks, finds
 * each block's boundary with get_BlkArea and deletes old result files. It then picks a solver by
 * WEnk_Inf.CalFlag and builds a summary message from the result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.IO;

using AngleType = System.Single;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        // ---------------------------------------------------------------
        //  芥A
        // ---------------------------------------------------------------
        private void 分割ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The split, offset, intersection and perpendicular handlers below all use this same
            // opening. They differ only in the mode code and in which selection indices they
            // reset.
            WEnk_Inf.DispFlag[3] = (short)1;

            // Disp_Sw[0] holds the active mode code and Disp_Sw[1] its step. Zeroing the step
            // means the new command starts at its first step, even if an earlier command was left
            // part-way through.
            Disp_Sw[0] = 94;
            Disp_Sw[1] = 0;
            // Every slot up to Line.GetMaxCount is cleared, not only the used count. Marks left
            // beyond the current line count therefore cannot come back when more lines are added.
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }
            // -1 stands for "no line selected", because 0 is a valid line index.
            Sel_Lno = -1;

            // StatusMessage runs after the mode fields are set, so the status text reflects the
            // new mode.
            StatusMessage();

            // The repaint makes cleared selection highlights disappear at once instead of on the
            // next paint.
            pictureBox1.Refresh();
        }
        private void オフセット単線ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 96;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }
            Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }
        private void オフセット連続線ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 確認
            ChkLPInfo(1);

            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 85;
            Disp_Sw[1] = 0;
            // This mode clears both point and line selections. Each loop uses the capacity of its
            // own container, Sokuten or Line.
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }
            // The chained assignment resets both single-selection indices to -1 in one statement.
            Sel_Pno = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();


        }
        private void 交点追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 600;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }
            Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();


        }
        private void 交点移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 602;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            Sel_Pno = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();


        }
        // 2009/02/18
        private void 垂線の足追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 605;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            // Only the line index is reset here, although the point selection flags above are
            // cleared.
            Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }
        private void 垂線の足移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 607;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            Sel_Pno = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }
        private void 水平交点追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 610;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            // The add variants reset Sel_Pn2 and Sel_Lno. The move variants at 191 and 233 also
            // reset Sel_Pno.
            Sel_Pn2 = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();


        }
        private void 水平交点移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 612;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            Sel_Pno = Sel_Pn2 = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }
        private void 垂直交点追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 615;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            Sel_Pn2 = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }
        private void 垂直交点移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[3] = (short)1;
            Disp_Sw[0] = 617;
            Disp_Sw[1] = 0;
            for (int i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            for (int i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            Sel_Pno = Sel_Pn2 = Sel_Lno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }

        //--------------------------------------------------
        // 座標編集
        //--------------------------------------------------
        private void 座標編集表形式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // j ends up as one past the highest index that still holds a valid entry, and that
            // value becomes the stored count.
            int i, j;
            // setflag latches true at the first difference and is never cleared. After that,
            // comparisons are skipped, but every slot is still written back.
            bool setflag = false;

            // The mode is zeroed and the view repainted before the dialog opens, so no
            // half-finished command is drawn behind it.
            WEnk_Inf.DispFlag[2] = (short)1;
            Disp_Sw[0] = Disp_Sw[1] = (short)0;

            for (i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }
            StatusMessage();

            pictureBox1.Refresh();
            // Mode 110 is set only after the repaint. It stays in force for as long as the modal
            // dialog is open and is reset to 0 at the end.
            Disp_Sw[0] = 110;

            // The dialog's buffers are preset across the whole capacity to PNO -1, so any slot the
            // dialog does not fill reads as empty on write-back.
            for (i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                XYDlg.PNO[i] = -1;
                XYDlg.PXX[i] = 0;
                XYDlg.PYY[i] = 0;
            }
            XYDlg.dgvSokuten.Rows.Clear();
            // The grid gets one row per stored point plus one extra row.
            XYDlg.dgvSokuten.RowCount = Sokuten.GetCount() + 1;
            for (i = 0; i < Sokuten.GetCount(); i++)
            {
                CSokutenZokusei Zoku = Sokuten.GetZokusei(i);
                // A point with a negative pen number is an empty slot, so its row is left blank.
                if (Zoku.GetPenNo() >= 0)
                {
                    // Coordinates are shown with four decimals; for example, 12.3456789 appears as
                    // "12.3457".
                    XYDlg.dgvSokuten.Rows[i].Cells["PointX"].Value = string.Format("{0:0.0000}", Zoku.GetPoint().x);
                    XYDlg.dgvSokuten.Rows[i].Cells["PointY"].Value = string.Format("{0:0.0000}", Zoku.GetPoint().y);
                }
            }
            // Only OK writes data back. On cancel, the handler still fixes the dialog position,
            // resets the mode and clears the selection.
            if (XYDlg.ShowDialog() == DialogResult.OK)
            {
                // OKがクリック
                // もし、データにかわりがなければDataFlagをかえない
                j = 0;

                // The loop runs over the full capacity. Slots the dialog filled beyond the old
                // count are stored, and slots it left at -1 become empty.
                for (i = 0; i < Sokuten.GetMaxCount(); i++)
                {
                    CSokutenZokusei Zoku = Sokuten.GetZokusei(i);

                    // データがないと思う
                    if (setflag == false)
                    {
                        // A different pen number counts as a change, and this includes a point
                        // added (-1 to 0 or more) or removed.
                        if (Zoku.GetPenNo() != XYDlg.PNO[i])
                        {
                            setflag = true;
                        }
                        else if (Zoku.GetPenNo() >= 0)
                        {
                            // Coordinates are compared only when the pen numbers match and are
                            // valid. Differences of 1e-05 or less are ignored, so 10.0 against
                            // 10.000004 counts as unchanged.
                            if ((Math.Abs(Zoku.GetPoint().x - XYDlg.PXX[i]) > 1e-05) ||
                              (Math.Abs(Zoku.GetPoint().y - XYDlg.PYY[i]) > 1e-05))
                            {
                                setflag = true;
                            }
                        }
                    }
                    // 確実に変更する
                    Zoku.SetPenNo(XYDlg.PNO[i]);
                    // Each slot is overwritten whatever setflag says, so after OK the stored
                    // points match the dialog's buffers.
                    Zoku.SetPoint(new CPointD(XYDlg.PXX[i], XYDlg.PYY[i]));

                    // For example, if valid points sit at 0, 1 and 4, j becomes 5. The empty slots
                    // 2 and 3 stay inside the count rather than being packed together.
                    if (XYDlg.PNO[i] >= 0)
                    {
                        j = i + 1;
                    }
                }

                Sokuten.SetCount(j);    // 測点データ数

                // 測点数が変わっている場合は線分も削除
                // 無効な測点を参照する線分を削除
                j = 0;
                // Any line whose start or end point was emptied in the dialog is deleted. The
                // dialog's PNO array is checked, and that now matches the stored points.
                for (i = 0; i < Line.GetCount(); i++)
                {
                    CLineZokusei lZoku = Line.GetZokusei(i);
                    // A negative flag marks an empty line slot, so those slots are skipped.
                    if (lZoku.GetFlag() >= 0)
                    {
                        // Point numbers from the line are used directly as indices into XYDlg.PNO.
                        if (XYDlg.PNO[lZoku.GetPnoSt()] < 0 ||
                          XYDlg.PNO[lZoku.GetPnoEd()] < 0)
                        {
                            Line.DelLine(i);
                        }
                        // The flag is read again after a possible DelLine, so j advances only for
                        // lines that still have a non-negative flag.
                        if (lZoku.GetFlag() >= 0)
                        {
                            j = i + 1;
                        }
                    }
                }
                // The line count is trimmed to one past the last surviving line, the same way as
                // the point count.
                Line.SetCount(j);

                // データ番号変更Flag
                if (setflag == true)
                {
                    // PltDatClr and DataFlag are applied only on a real change. Pressing OK
                    // without edits leaves DataFlag as it was.
                    PltDatClr();      // 使用法クリア
                    DataFlag = true;
                }
            }
            // The dialog instance is reused between calls. Once StartPosition is Manual, WinForms
            // shows it at its current Location, which is wherever it was last left.
            if (XYDlg.StartPosition != FormStartPosition.Manual)
            {
                // ダイアログの位置を保存
                // 次からはここで保存した位置に表示
                XYDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            }
            // Mode 110 ends here whether the dialog returned OK or not.
            Disp_Sw[0] = 0;

            for (i = 0; i < Sokuten.GetMaxCount(); i++)
            {
                Sels_Pno[i] = (short)0;
            }

            pictureBox1.Refresh();
        }
        //--------------------------------------------------
        // 線分編集
        //--------------------------------------------------
        private void 線分編集表形式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i, j, k;
            bool setflag = false;
            CLineZokusei Zoku;
            // snwk is sized to the current line count and collects the indices of lines whose flag
            // falls outside the valid range.
            int[] snwk = new int[Line.GetCount()];	// 未定義分格納

            k = 0;
            for (i = 0; i < Line.GetCount(); i++)
            {
                Zoku = Line.GetZokusei(i);
                // Valid flags run from 1 to 7. For example, flags {3, 0, 8, 5} give snwk = {1, 2}
                // and k = 2.
                if (Zoku.GetFlag() < 1 || Zoku.GetFlag() > 7)
                {
                    snwk[k] = i;
                    k++;
                }
            }
            // SortDelLine receives the k collected indices. Line.GetCount is read again
            // afterwards, when the grid is sized.
            Line.SortDelLine(snwk, k);	// 無効な線分を詰める
            snwk = null;

            // 作図Off
            WEnk_Inf.DispFlag[2] =
              WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[4] =
              WEnk_Inf.DispFlag[5] =
              WEnk_Inf.DispFlag[6] = (short)1;
            // Display flags 2 through 6 are set, and the mode is zeroed before the repaint, as in
            // the point editor.
            Disp_Sw[0] = Disp_Sw[1] = (short)0;

            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }
            StatusMessage();

            pictureBox1.Refresh();
            // Mode 111 stays in force while the line dialog is open and is reset to 0 at the end.
            Disp_Sw[0] = 111;

            // LFG -1 marks an empty slot, and LST and LED default to point 0, so rows the dialog
            // does not fill read as empty.
            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                LineDlg.LFG[i] = -1;
                LineDlg.LST[i] = 0;
                LineDlg.LED[i] = 0;
            }

            LineDlg.dgvLine.Rows.Clear();
            LineDlg.dgvLine.RowCount = Line.GetCount() + 1;
            for (i = 0; i < Line.GetCount(); i++)
            {
                Zoku = Line.GetZokusei(i);
                // Only lines with a flag from 1 to 7 are shown. Other rows stay blank.
                if (Zoku.GetFlag() >= 1 && Zoku.GetFlag() <= 7)
                {
                    LineDlg.dgvLine.Rows[i].Cells["Flag"].Value = Zoku.GetFlag();
                    LineDlg.dgvLine.Rows[i].Cells["PnoSt"].Value = Zoku.GetPnoSt();
                    LineDlg.dgvLine.Rows[i].Cells["PnoEd"].Value = Zoku.GetPnoEd();
                }
            }

            if (LineDlg.ShowDialog() == DialogResult.OK)
            {
                // OKがクリック
                // もし、データにかわりがなければDataFlagをかえない
                j = 0;
                for (i = 0; i < Line.GetMaxCount(); i++)
                {
                    Zoku = Line.GetZokusei(i);

                    // データがないと思う
                    if (setflag == false)
                    {
                        // A flag change, including a line added or removed, counts as a change.
                        // Start and end point numbers are compared exactly, because they are
                        // integers.
                        if (Zoku.GetFlag() != LineDlg.LFG[i])
                        {
                            setflag = true;
                        }
                        else if (Zoku.GetFlag() >= 0)
                        {
                            if ((Zoku.GetPnoSt() != LineDlg.LST[i]) ||
                              (Zoku.GetPnoEd() != LineDlg.LED[i]))
                            {
                                setflag = true;
                            }
                        }
                    }
                    // 確実に変更する
                    Zoku.SetFlag(LineDlg.LFG[i]);
                    // Every slot is overwritten and gets SetDrawSw(1), even slots that stay empty.
                    Zoku.SetPnoSt(LineDlg.LST[i]);
                    Zoku.SetPnoEd(LineDlg.LED[i]);
                    Zoku.SetDrawSw(1);

                    // As in the point editor, empty slots below the last valid line stay inside
                    // the count.
                    if (LineDlg.LFG[i] >= 0)
                    {
                        j = i + 1;
                    }
                }

                Line.SetCount(j);

                // データ番号変更Flag
                if (setflag == true)
                {
                    // PltDatClr and DataFlag follow only a detected difference.
                    PltDatClr();      // 使用法クリア
                    DataFlag = true;
                }
            }
            // This keeps LineDlg at its last position on the next call, as with XYDlg.
            if (LineDlg.StartPosition != System.Windows.Forms.FormStartPosition.Manual)
            {
                // ダイアログの位置を保存
                // 次からはここで保存した位置に表示
                LineDlg.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            }
            Disp_Sw[0] = 0;

            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = (short)0;
            }

            pictureBox1.Refresh();
        }
        //--------------------------------------------------
        // 結線チェック
        //--------------------------------------------------
        private void 結線チェックToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the mode code changes here. Disp_Sw[1], the display flags and the selection
            // arrays keep their current values.
            Disp_Sw[0] = 112;

            StatusMessage();

            pictureBox1.Refresh();
        }
        //-------------------------------------------------
        // ブロック色設定
        //-------------------------------------------------
        private void ブロック色設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BlockColor ArgS;

            // Display flags 3 and 7 are set to 1 before the colour dialog is shown.
            WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[7] = (short)1;

            Disp_Sw[0] = Disp_Sw[1] = (short)0;

            StatusMessage();

            pictureBox1.Refresh();

            // A new dialog is created on each call, owned by this form, and disposed at the end.
            // XYDlg and LineDlg, by contrast, are reused.
            ArgS = new BlockColor();
            ArgS.Owner = this;

            // データ 色 とりあえず色設定
            ArgS.dcheck = false;
            // The four labels are loaded with the current colours. The index order is 1, 0, 3, 2,
            // and each label keeps its own index on write-back.
            ArgS.lblBlkColor1.BackColor = Block.BlkColor[1];    // スベリ面ブロック色
            ArgS.lblBlkColor0.BackColor = Block.BlkColor[0];           // 両端固定
            ArgS.lblBlkColor3.BackColor = Block.BlkColor[3];           // 上端地表面
            ArgS.lblBlkColor2.BackColor = Block.BlkColor[2];           // 上端水位面
            if (ArgS.ShowDialog() == DialogResult.OK)
            {
                // Each colour is compared and stored separately, so only the ones the user changed
                // are written.
                if (Block.BlkColor[1] != ArgS.lblBlkColor1.BackColor)
                {
                    Block.BlkColor[1] = ArgS.lblBlkColor1.BackColor;    // スベリ面
                    ArgS.dcheck = true;
                }
                if (Block.BlkColor[0] != ArgS.lblBlkColor0.BackColor)
                {
                    Block.BlkColor[0] = ArgS.lblBlkColor0.BackColor;    // 両端固定
                    ArgS.dcheck = true;
                }
                if (Block.BlkColor[3] != ArgS.lblBlkColor3.BackColor)
                {
                    Block.BlkColor[3] = ArgS.lblBlkColor3.BackColor;    // 上端地表面
                    ArgS.dcheck = true;
                }
                if (Block.BlkColor[2] != ArgS.lblBlkColor2.BackColor)
                {
                    Block.BlkColor[2] = ArgS.lblBlkColor2.BackColor;    // 上端水位面
                    ArgS.dcheck = true;
                }
            }

            // dcheck can only become true inside the OK branch, so a cancelled dialog never sets
            // DataFlag.
            if (ArgS.dcheck == true)
            {
                DataFlag = true;
            }
            // The dialog is disposed because this call created it.
            ArgS.Dispose();
        }

        private void ブロック追加ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;

            // The block commands set display flags 3 and 7 and differ only in their mode code: 30,
            // 31, 33, 34 or 37.
            WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[7] = (short)1;
            // 追加
            Disp_Sw[0] = 30;
            Disp_Sw[1] = 0;
            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = 0;  // 線分 選択flag
            }
            // -1 means no block is selected yet for the new command.
            Sel_Bno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }

        private void ブロック移動ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;

            WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[7] = (short)1;
            // 移動
            Disp_Sw[0] = 31;
            Disp_Sw[1] = 0;
            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = 0;  // 線分 選択flag
            }
            Sel_Bno = -1;

            StatusMessage();

            pictureBox1.Refresh();

        }

        private void ブロック削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[7] = (short)1;
            // 削除
            Disp_Sw[0] = 33;
            Disp_Sw[1] = 0;
            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = 0;
            }
            Sel_Bno = -1;

            StatusMessage();

            pictureBox1.Refresh();
        }

        private void ブロック複写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[7] = (short)1;
            // 複写
            Disp_Sw[0] = 34;
            Disp_Sw[1] = 0;
            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = 0;
            }

            Sel_Bno = -1;

            StatusMessage();

            pictureBox1.Refresh();


        }

        private void ブロック変更ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;
            WEnk_Inf.DispFlag[3] =
              WEnk_Inf.DispFlag[7] = (short)1;
            // 変更
            Disp_Sw[0] = 37;
            Disp_Sw[1] = 0;
            for (i = 0; i < Line.GetMaxCount(); i++)
            {
                Sels_Lno[i] = 0;
            }

            Sel_Bno = -1;

            StatusMessage();

            pictureBox1.Refresh();


        }

        //-------------------------------------------------
        // 安定検討計算
        //-------------------------------------------------
        private void 安定検討計算ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // error receives the chosen solver's result. A negative value aborts the run.
            int error;
            // 2009/04/26
            if (ProtectCPP.check_key(0) < 0)
            {
                // When check_key(0) is negative, the handler always returns without calculating.
                // ProtectType, venvtype, the message and MenuProtect change only when ProtectType
                // is neither 2 nor 99.
                if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                {
                    ProtectValues.ProtectType = -1; 		// 計算及び、アニメーションに戻れない
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、計算できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    MenuProtect();
                }
                return;
            }
            // The circle-centre area check is skipped when CalFlag is 5.
            if (WEnk_Inf.CalFlag != 5)
            {
                // The area counts as unset only if all four bounds are within 1e-05 of zero. XF =
                // {0, 0} with YF = {0, 0} prompts the user, but XF = {0, 10} does not. Answering
                // Yes continues anyway.
                if ((Math.Abs(WEnk_Inf.CalAreaXF[0]) < 1e-05) && (Math.Abs(WEnk_Inf.CalAreaXF[1]) < 1e-05) &&
                  (Math.Abs(WEnk_Inf.CalAreaYF[0]) < 1e-05) && (Math.Abs(WEnk_Inf.CalAreaYF[1]) < 1e-05))
                {	// 少なくとも１つが設定されていない場合 その２
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show("円弧中心領域を設定していない可能性があります（0.0, 0.0）\nこのまま続けますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return;
                    }
                }
            }
            if (WEnk_Inf.CalFlag == 0)
            {	// 矢板計算
                // This applies only to CalFlag 0 with Yaita_Inf.CalFlag nonzero. The top height YT
                // must exceed YN by more than 1e-08, so YT = YN = 5.0 triggers the prompt.
                if (Yaita_Inf.CalFlag != 0 && Yaita_Inf.YT < Yaita_Inf.YN + 1e-08)
                {
                    if (System.Windows.Forms.DialogResult.No == MessageBox.Show("矢板の検討を行う場合、天端高＞根入れ高としてください。このまま続けますか？", "確認", System.Windows.Forms.MessageBoxButtons.YesNo))
                    {
                        return;	// ダメ
                    }
                }
            }

            int i, k, cnt = 0, icnt, ibase;
            double a, b;
            string strFilePath;
            string strFileName;
            CBlockZokusei Zoku;
            CPointD pmax = new CPointD(0, 0), pmin = new CPointD(0, 0);

            // zkb collects bad block indices, and ban holds each block's point count plus one.
            // fwk2 keeps a copy of fwk for each block, so every row is sized like fwk.
            int[] zkb = new int[Block.GetCount()];
            int[] fwk = new int[Sokuten.GetCount() + 1];
            int[] sno = new int[Line.GetCount()];
            int[] ban = new int[Block.GetCount()];	// 内部未定義ブロック数
            int[,] fwk2 = new int[Block.GetCount(), Sokuten.GetCount() + 1];

            // 2013/6/14 計算前にオフセット連続線があるかどうか確認する
            ChkLPInfo(1);		// 確実な確認ではない

            // チェック
            for (ibase = 0; ibase < Block.GetCount(); ibase++)
            {
                Zoku = Block.GetZokusei(ibase);
                // Blocks with a negative pen number are skipped and keep ban = 0.
                if (Zoku.GetPenNo() >= 0)
                {
                    // get_BlkArea works from the block's reference point and fills fwk. A return
                    // of 0 or less makes ban 1 or less, which marks the block as bad.
                    ban[ibase] = get_BlkArea(fwk, sno, Zoku.GetPoint().x, Zoku.GetPoint().y) + 1;
                    if (ban[ibase] <= 1)
                    {
                        zkb[cnt] = ibase;	// 不良ブロック番号
                        cnt++;
                    }
                    else
                    {
                        // ban[ibase] entries are copied, which is one more than the bounding-box
                        // loop below reads.
                        for (i = 0; i < ban[ibase]; i++)
                        {	// ブロック格納
                            fwk2[ibase, i] = fwk[i];
                        }
                        // The bounds start at ±1e14, so the first point read replaces both the
                        // minimum and the maximum.
                        pmin = new CPointD(1.0E+14, 1.0E+14); pmax = new CPointD(-1.0E+14, -1.0E+14);
                        for (i = 0; i < ban[ibase] - 1; i++)
                        {
                            pmax.x = Math.Max(pmax.x, Sokuten.GetZokusei(fwk2[ibase, i]).GetPoint().x);	// MAX
                            pmin.x = Math.Min(pmin.x, Sokuten.GetZokusei(fwk2[ibase, i]).GetPoint().x);	// min
                            pmax.y = Math.Max(pmax.y, Sokuten.GetZokusei(fwk2[ibase, i]).GetPoint().y);	// MAX
                            pmin.y = Math.Min(pmin.y, Sokuten.GetZokusei(fwk2[ibase, i]).GetPoint().y);	// min
                        }
                        // 取得データを登録
                        Zoku.SetXYMin(pmin);
                        // The bounding box over the block's first ban-1 boundary points is stored
                        // on the block's attributes.
                        Zoku.SetXYMax(pmax);
                    }
                }
            }
            if (cnt > 0)
            {
                // 不良ブロック有り
                strFilePath = "ブロック番号（";
                // All indices but the last get a "、" separator, and the last closes the bracket.
                // zkb = {2, 5} lists "2、5".
                for (i = 0; i < cnt - 1; i++)
                {
                    strFilePath = strFilePath + string.Format("{0}、", zkb[i]);
                }
                strFilePath = strFilePath + string.Format("{0}）\nブロック領域が取得できません。境界線を修正してください。", zkb[cnt - 1]);
                System.Windows.Forms.MessageBox.Show(strFilePath, "エラー", System.Windows.Forms.MessageBoxButtons.OK);
                sno = null;
                fwk = null;
                zkb = null;
                ban = null;
                fwk2 = null;
                return;
            }
            sno = null;
            fwk = null;
            zkb = null;

            // answer1.csv to answer{MAX_ENKSW}.csv are deleted from gSysPath, with a backslash
            // added if the path lacks one. File.Delete ignores a missing file, but any exception
            // stops the whole calculation.
            for (i = 0; i < GlobalObjects.MAX_ENKSW; i++)
            {	// 2013/06/07
                strFilePath = GlobalObjects.gSysPath;
                if (!strFilePath.EndsWith("\\"))
                {
                    strFilePath += "\\";
                }
                strFilePath = strFilePath + string.Format("answer{0}.csv", i + 1);
                try
                {
                    System.IO.File.Delete(strFilePath);
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("計算結果ファイル[" + strFilePath + "]を作成できません。", "CSV", MessageBoxButtons.OK);
                    ban = null;
                    fwk2 = null;
                    return;
                }
            }
            // ここで出力するかどうか調べる
            icnt = 0;
            strFilePath = GlobalObjects.gSysPath;
            if (!strFilePath.EndsWith("\\"))
            {
                strFilePath += "\\";
            }
            try
            {
                // The second line of SLICE_CSV.TXT, read as Shift_JIS, gives icnt. Any failure is
                // swallowed, including a missing file or text that is not a number.
                using (System.IO.StreamReader fstream = new System.IO.StreamReader(strFilePath + "SLICE_CSV.TXT", System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    fstream.ReadLine(); 					// ヘッダ
                    icnt = Convert.ToInt32(fstream.ReadLine());
                }
            }
            catch { }
            // A nonzero icnt also clears SLICE_CHK1.CSV and SLICE_CHK2.CSV. Any failure to delete
            // them aborts the run in the same way.
            if (icnt != 0)
            {
                // 削除する
                for (i = 0; i < 2; i++)
                {
                    strFileName = string.Format("SLICE_CHK{0}.CSV", i + 1);
                    try
                    {
                        System.IO.File.Delete(strFilePath + strFileName);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("計算結果ファイル[" + strFilePath + strFileName + "]を作成できません。", "CSV", MessageBoxButtons.OK);
                        ban = null;
                        fwk2 = null;
                        return;
                    }
                }
            }

            // The mode is reset and plot data cleared before the solver runs, so the view repaints
            // without the old results.
            Disp_Sw[0] = Disp_Sw[1] = (short)0;
            StatusMessage();
            // ここでクリアしておく（使用済みエリア）
            PltDatClr();      // 使用法クリア

            pictureBox1.Refresh();

            // A new CCalBAtusa is created for each block before every run.
            CalBAtusa = new CCalBAtusa[Block.GetCount()];	// 初期化
            for (i = 0; i < Block.GetCount(); i++)
            {
                CalBAtusa[i] = new CCalBAtusa();
            }
            // CalFlag 0 uses cal_enkf, and 2 and 4 use cal_enkb with icnt. Any other value, 5
            // included, uses cal_line.
            if (WEnk_Inf.CalFlag == 0)
            {
                error = cal_enkf(ban, fwk2);
            }
            else if (WEnk_Inf.CalFlag == 2)
            {
                error = cal_enkb(ban, fwk2, icnt);
            }
            else if (WEnk_Inf.CalFlag == 4)
            {
                error = cal_enkb(ban, fwk2, icnt);
            }
            else
            {
                error = cal_line(ban, fwk2);
            }
            // On a negative result, CalMinF, DigitalMap and DgtalMap_B are reinitialised and the
            // view repainted before returning.
            if (error < 0)
            {
                System.Windows.Forms.MessageBox.Show("処理を中断しました。", "中断", MessageBoxButtons.OK);
                CalMinF.Initial();
                DigitalMap.Initial();
                DgtalMap_B.Initial();
                CalBAtusa = null;
                ban = null;
                fwk2 = null;
                pictureBox1.Refresh();
                return;
            }
            // 2013/06/09 結果取得

            if (CalMinF.GetFF() > 999999)
            {
                // A factor above 999999 is treated as no result. Unlike the error path, the maps
                // are not reinitialised here.
                MessageBox.Show("計算結果を得られませんでした。", "失敗", MessageBoxButtons.OK);
                CalBAtusa = null;
                ban = null;
                fwk2 = null;
                return;
            }
            // チェック 水平堅固ブロックに作用する力
            if (WEnk_Inf.CalFlag != 5)
            {
                KindFSet();	// 2012/09/17
            }
            // 2013/06/11 2種類の結果収束チェック
            k = DgtalMap_BChk();
            // Both the found factor and the required factor CalFHan pass through e_marume(…, 0)
            // first. The 1e-08 margin means equal values count as OK.
            a = e_marume(CalMinF.GetFF(), 0);
            b = e_marume(WEnk_Inf.CalFHan, 0);
            if (a < b - 1e-08)
            {
                // The decimal count comes from DrawKeta[0]. A value of 2, for example, builds
                // "{0:F2}", which shows 1.234 as "1.23".
                strFilePath = string.Format("計算結果：判定({0:F" + WEnk_Inf.DrawKeta[0].ToString() + "} ＜ {1:F" + WEnk_Inf.DrawKeta[0].ToString() + "}) OUT", a, b);
            }
            else
            {
                strFilePath = string.Format("計算結果：判定({0:F" + WEnk_Inf.DrawKeta[0].ToString() + "} ≧ {1:F" + WEnk_Inf.DrawKeta[0].ToString() + "}) OK", a, b);
            }
            // A positive count from DgtalMap_BChk adds a note that some grid cells did not
            // converge.
            if (k > 0)
            {
                strFilePath += "\n※計算が収束せず、結果が出ていない格子が存在します。";
            }
            // -99999999.9 is the "nothing recorded" value for Cal_ErrX. It is restored after
            // reporting, so the same X is not reported again on the next run.
            if (Cal_ErrX > -99999999.0)
            {
                strFilePath += string.Format("\n※X＝ {0:0.00} [m]の断面でブロック間に空気(または水)が存在しました。", Cal_ErrX);
                Cal_ErrX = -99999999.9;
            }
            // Three SuiF entries are checked, and the note is added at most once: at the first
            // entry whose force is positive and whose GetConSui is negative.
            for (i = 0; i < 3; i++)
            {
                if (WEnk_Inf.SuiF[i] > 1e-05)
                {
                    if (CalMinF.GetConSui(i) < 0)
                    {
                        strFilePath += "\n※水平外力の作用位置Ｘがすべり円（線）外のため、作用しませんでした。";
                        break;
                    }
                }
            }
            MessageBox.Show(strFilePath, "終了", MessageBoxButtons.OK);
            CalBAtusa = null;
            ban = null;
            fwk2 = null;
            // CalSw = 1 and MenuCalEx follow only a completed run, after the result message is
            // closed.
            WEnk_Inf.CalSw = (short)1;
            MenuCalEx();
            // The calculation time is stored field by field, with the year kept as its offset from
            // 2000.
            DateTime sTime = System.DateTime.Now;
            WEnk_Inf.CalDate[0] = sTime.Year - 2000;
            WEnk_Inf.CalDate[1] = sTime.Month;
            WEnk_Inf.CalDate[2] = sTime.Day;
            WEnk_Inf.CalTime[0] = sTime.Hour;
            WEnk_Inf.CalTime[1] = sTime.Minute;
            WEnk_Inf.CalTime[2] = sTime.Second;
            // 2009/04/26
            if (WEnk_Inf.CalFlag != 5)
            {
                // The arc display switch is applied to DigitalMap only when CalFlag is not 5.
                DigitalMap.SetDrawAnswer(WEnk_Inf.DrawEnkSw);	// 円弧表示ON/OFFコントロール
            }
            MenuSuiVal();		// コメントの為
            // With DispFlag[1] set, 作図モードDisp handles the redraw. Otherwise, result display flags
            // 8, 10 to 13 and 16 are set, DataFlag is set and the view is repainted.
            if (WEnk_Inf.DispFlag[1] != 0)
            {
                作図モードDisp();
            }
            else
            {
                WEnk_Inf.DispFlag[8] =
                  WEnk_Inf.DispFlag[10] =
                  WEnk_Inf.DispFlag[11] =
                  WEnk_Inf.DispFlag[12] =
                  WEnk_Inf.DispFlag[13] =
                  WEnk_Inf.DispFlag[16] = (short)1;
                DataFlag = true; pictureBox1.Refresh();
            }
        }
    }
}
