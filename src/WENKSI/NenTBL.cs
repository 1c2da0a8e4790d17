/*
 * Dialog for editing a list of X/Y points in a grid, used with an Owner that must be a MainFrm.
 * Points can be typed in, inserted or deleted from the context menu, or copied from the owner's
 * Sokuten table by point number into their X-sorted place; in MODE 3 or 4 each edit redraws the
 * owner's pictureBox1. Closing with OK checks the rows, drops duplicate points, sorts the rest by
 * X and publishes them through PCNT, PXX and PYY, while any other close leaves those fields as
 * they were. RowValidated switches AllowUserToAddRows off at the GlobalObjects.MAX_NENCHAKU limit,
 * the row-delete handler switches it back on, and both insert paths refuse to add while it is off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WENKSI
{
    public partial class NenTBL : Form
    {
        /// <summary>
        /// Selects behaviour: 4 demands at least two points on OK, and both 3 and 4 make edits
        /// redraw the owner's pictureBox1 and let btnDispAll call disp_all.
        /// </summary>
        public int MODE;
        /// <summary>
        /// Number of distinct points written to PXX/PYY on OK; set to 0 when no complete rows exist
        /// and MODE is not 4, in which case PXX and PYY keep their previous arrays.
        /// </summary>
        public int PCNT;
        /// <summary>
        /// X values of the accepted points, length PCNT, in ascending X order; assigned only on an
        /// OK close.
        /// </summary>
        public double[] PXX;
        /// <summary>
        /// Y values matching PXX index by index.
        /// </summary>
        public double[] PYY;

        public NenTBL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RowPostPaint numbers the rows, so the corner header gets "No". The explicit
        /// txtPoint_TextChanged call fills lblPX/lblPY from point 0 and needs Owner to be a MainFrm
        /// by the time the form loads.
        /// </summary>
        private void NenTBL_Load(object sender, EventArgs e)
        {
            this.dgvNenXY.TopLeftHeaderCell.Value = ("No");
            dgvNenXY.AllowUserToAddRows = (true);
            txtPoint.Text = ("0");
            txtPoint_TextChanged(sender, e);
            dgvNenXY.CurrentCell = (dgvNenXY[0, 0]);
            dgvNenXY.Select();
        }

        private void NenTBL_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close reasons other than None and UserClosing, such as the owner or Windows closing,
            // skip all checks and never cancel.
            if ((e.CloseReason != CloseReason.None) && (e.CloseReason != CloseReason.UserClosing))
            {
                return;
            }
            // Only an OK result checks and publishes points; Cancel leaves PCNT, PXX and PYY
            // untouched.
            if (this.DialogResult == DialogResult.OK)
            {
                int i, j = 0;
                int[] si;
                double[] xarr = new double[this.dgvNenXY.RowCount];
                double[] yarr = new double[this.dgvNenXY.RowCount];

                for (i = 0; i < this.dgvNenXY.RowCount; i++)
                {
                    xarr[i] = 0.0;
                    yarr[i] = 0.0;
                }

                // Packs complete rows into the front of xarr/yarr, with j counting them; a row
                // with only X or only Y filled is skipped without a message.
                for (i = 0; i < this.dgvNenXY.RowCount; i++)
                {
                    if (!this.dgvNenXY.Rows[i].IsNewRow && this.dgvNenXY.Rows[i].Cells["PointX"].Value != null && this.dgvNenXY.Rows[i].Cells["PointY"].Value != null)
                    {
                        xarr[j] = GlobalObjects.conv_stod(this.dgvNenXY.Rows[i].Cells["PointX"].Value);
                        yarr[j] = GlobalObjects.conv_stod(this.dgvNenXY.Rows[i].Cells["PointY"].Value);
                        j++;
                    }
                }

                // Zero points is accepted except in MODE 4; exactly one point is refused in every
                // mode, and e.Cancel keeps the dialog open for more editing.
                if (j == 0)
                {
                    if (this.MODE == 4)
                    {
                        MessageBox.Show("2点以上登録してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.dgvNenXY.Select();
                        e.Cancel = (true);
                        return;
                    }
                    this.PCNT = 0;
                }
                else
                {
                    if (j == 1)
                    {
                        if (this.MODE == 4)
                        {
                            MessageBox.Show("2点以上登録してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("0点 もしくは 2点以上登録してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        this.dgvNenXY.Select();
                        e.Cancel = (true);
                        return;
                    }

                    // si holds indices into xarr/yarr, so the sorts move indices rather than
                    // values and each point's original row position stays known.
                    si = new int[j];

                    for (i = 0; i < j; i++)
                    {
                        si[i] = i;
                    }

                    int l;
                    // Comb sort of si by X, then Y: the gap shrinks by 1.3 (20 → 15 → 11 → 8 …),
                    // with 9 or 10 raised to 11, and passes repeat until a gap-1 pass makes no
                    // swap. Values within 1e-10 count as equal and are not swapped, so identical
                    // points end up next to each other.
                    int k = j;
                    int w;
                    do
                    {
                        k = (int)(k / 1.3);
                        if (k < 1)
                        {
                            k = 1;
                        }
                        else if (k == 9 || k == 10)
                        {
                            k = 11;
                        }

                        w = 0;

                        for (i = 0; i < j - k; i++)
                        {
                            l = i + k;
                            if (xarr[si[i]] < xarr[si[l]])
                            {
                                continue;
                            }
                            if (Math.Abs(xarr[si[i]] - xarr[si[l]]) < 1e-10)
                            {
                                if (yarr[si[i]] < yarr[si[l]])
                                {
                                    continue;
                                }
                                if (Math.Abs(yarr[si[i]] - yarr[si[l]]) < 1e-10)
                                {
                                    continue;
                                }
                            }
                            w = si[i];
                            si[i] = si[l];
                            si[l] = w;
                            // w becomes the swapped index plus one, so it is non-zero after any
                            // swap in the pass and makes the loop run again.
                            w++;
                        }
                    } while (w != 0 || k != 1);

                    // Walks the sorted order counting distinct points; l marks the kept point of
                    // the current run of duplicates.
                    this.PCNT = 1;
                    l = 0;

                    for (i = 1; i < j; i++)
                    {
                        if (Math.Abs(xarr[si[l]] - xarr[si[i]]) < 1e-10 && Math.Abs(yarr[si[l]] - yarr[si[i]]) < 1e-10)
                        {
                            // Of two equal points, the one from the later row is overwritten with
                            // the 9.9999999999e7 sentinel so the second sort places it after every
                            // real point whose X is below that value. If l's point was the one
                            // overwritten, l moves to i so later comparisons use the surviving
                            // earlier-row copy. Example: rows (0,0),(5,1),(0,0),(5,2) give PCNT 3
                            // and row 2 becomes the sentinel.
                            xarr[Math.Max(si[l], si[i])] = 9.9999999999e7;
                            yarr[Math.Max(si[l], si[i])] = 9.9999999999e7;
                            if (si[l] > si[i])
                            {
                                l = i;
                            }
                        }
                        else
                        {
                            l = i;
                            this.PCNT++;
                        }
                    }

                    // A single distinct point, as with two rows of the same (3,4), is refused like
                    // a single row.
                    if (this.PCNT == 1)
                    {
                        MessageBox.Show("重複点を削除して、2点以上登録してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.dgvNenXY.Select();
                        e.Cancel = (true);
                        return;
                    }

                    // Second comb sort, by X only, with near-equal X kept in ascending original
                    // row order rather than by Y, so equal-X points stay in the order entered.
                    // Sentinels sort last and are dropped by copying only the first PCNT entries;
                    // in the example PXX becomes 0,5,5 and PYY 0,1,2.
                    for (i = 0; i < j; i++)
                    {
                        si[i] = i;
                    }

                    k = j;
                    do
                    {
                        k = (int)(k / 1.3);
                        if (k < 1)
                        {
                            k = 1;
                        }
                        else if (k == 9 || k == 10)
                        {
                            k = 11;
                        }

                        w = 0;

                        for (i = 0; i < j - k; i++)
                        {
                            l = i + k;
                            if (xarr[si[i]] < xarr[si[l]])
                            {
                                continue;
                            }
                            if (Math.Abs(xarr[si[i]] - xarr[si[l]]) < 1e-10)
                            {
                                if (si[i] < si[l])
                                {
                                    continue;
                                }
                            }
                            w = si[i];
                            si[i] = si[l];
                            si[l] = w;
                            w++;
                        }
                    } while (w != 0 || k != 1);

                    this.PXX = new double[this.PCNT];
                    this.PYY = new double[this.PCNT];

                    for (i = 0; i < this.PCNT; i++)
                    {
                        this.PXX[i] = xarr[si[i]];
                        this.PYY[i] = yarr[si[i]];
                    }
                }
            }
        }

        private void dgvNenXY_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws e.RowIndex, which starts at 0, right-aligned in the row header, so the first
            // row shows 0 and the new-row placeholder gets a number too.
            Rectangle rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, this.dgvNenXY.RowHeadersWidth, e.RowBounds.Height);
            rect.Inflate(-2, -2);
            DataGridViewCellStyle style = (e.InheritedRowStyle.Font != null) ? e.InheritedRowStyle : ((DataGridView)sender).DefaultCellStyle;	// Mono: InheritedRowStyle は空
            TextRenderer.DrawText(e.Graphics, e.RowIndex.ToString(), style.Font, rect, style.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// After a data-row edit, rewrites a non-null cell as its parsed number with four decimals
        /// (12.5 shows as "12.5000"); in MODE 3/4 it also redraws the owner's pictureBox1, which
        /// needs Owner to be a MainFrm.
        /// </summary>
        private void dgvNenXY_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.dgvNenXY.CurrentRow.IsNewRow)
            {
                if (this.dgvNenXY.CurrentCell.Value != null)
                {
                    double val = GlobalObjects.conv_stod(this.dgvNenXY.CurrentCell.Value);
                    this.dgvNenXY.CurrentCell.Value = string.Format("{0:0.0000}", val);
                }
                if ((this.MODE == 3) || (this.MODE == 4))
                {
                    ((MainFrm)this.Owner).pictureBox1.Refresh();
                }
            }
        }

        /// <summary>
        /// Inserts a blank row above the current data row; refused on the new-row placeholder,
        /// while adding is off, or once RowCount exceeds MAX_NENCHAKU.
        /// </summary>
        private void 行挿入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.dgvNenXY.CurrentRow.IsNewRow)
            {
                return;
            }
            if (!this.dgvNenXY.AllowUserToAddRows)
            {
                return;
            }
            if (this.dgvNenXY.RowCount > GlobalObjects.MAX_NENCHAKU)
            {
                return;
            }
            this.dgvNenXY.Rows.Insert(this.dgvNenXY.CurrentCell.RowIndex, new object[0]);
            // The insert pushes the current cell down with its row, so RowIndex - 1 selects the
            // new blank row.
            this.dgvNenXY.CurrentCell = this.dgvNenXY[this.dgvNenXY.CurrentCell.ColumnIndex, this.dgvNenXY.CurrentCell.RowIndex - 1];
        }

        private void 行削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.dgvNenXY.CurrentRow.IsNewRow)
            {
                int old_row = this.dgvNenXY.CurrentCell.RowIndex;

                // At the cap RowValidated has removed the placeholder; turning adding back on
                // first keeps a row at old_row even when the last row is deleted. With a limit of
                // 50: 50 rows become 51, and the removal leaves 49 data rows plus the placeholder.
                if (!this.dgvNenXY.AllowUserToAddRows && this.dgvNenXY.RowCount >= GlobalObjects.MAX_NENCHAKU)
                {
                    this.dgvNenXY.AllowUserToAddRows = (true);
                }
                this.dgvNenXY.Rows.RemoveAt(this.dgvNenXY.CurrentCell.RowIndex);

                if (old_row != this.dgvNenXY.CurrentCell.RowIndex)
                {
                    // Keeps the cursor on the same row index, which now holds the row that was
                    // below the deleted one.
                    this.dgvNenXY.CurrentCell = this.dgvNenXY[this.dgvNenXY.CurrentCell.ColumnIndex, old_row];
                }
                if ((this.MODE == 3) || (this.MODE == 4))
                {
                    ((MainFrm)this.Owner).pictureBox1.Refresh();
                }
            }
        }

        private void dgvNenXY_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            // RowCount includes the placeholder, so adding stops once data rows reach
            // MAX_NENCHAKU: with 50, 50 data rows plus the placeholder make 51 and the placeholder
            // is removed.
            if (this.dgvNenXY.RowCount > GlobalObjects.MAX_NENCHAKU)
            {
                this.dgvNenXY.AllowUserToAddRows = (false);
            }
        }

        private void txtPoint_TextChanged(object sender, EventArgs e)
        {
            // Rounds the typed number to a whole point number with + 0.5 (12.6 → 13 for
            // non-negative input) and looks it up in the owner's Sokuten. A negative GetPenNo()
            // shows "－－－", which btnPIn_Click checks for before doing nothing.
            double point_no = GlobalObjects.conv_stod(this.txtPoint.Text);
            CSokutenZokusei kp = ((MainFrm)this.Owner).Sokuten.GetZokusei((int)(point_no + 0.5));

            if (kp.GetPenNo() < 0)
            {
                this.lblPX.Text = ("－－－");
                this.lblPY.Text = ("－－－");
            }
            else
            {
                this.lblPX.Text = string.Format("{0:0.0000}", kp.GetPoint().x);
                this.lblPY.Text = string.Format("{0:0.0000}", kp.GetPoint().y);
            }
        }

        private void txtPoint_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaves the box holding a whole number and never cancels; a changed text also reruns
            // txtPoint_TextChanged.
            double val = GlobalObjects.conv_stod(this.txtPoint.Text);
            this.txtPoint.Text = string.Format("{0:0}", val);
        }

        private void btnPIn_Click(object sender, EventArgs e)
        {
            // Copies the shown point into the grid at its X-sorted place, with the same row-cap
            // guards as the context-menu insert and no action while "－－－" is shown.
            if (!dgvNenXY.AllowUserToAddRows)
            {
                return;
            }
            if (dgvNenXY.RowCount > GlobalObjects.MAX_NENCHAKU)
            {
                return;
            }
            if (this.lblPX.Text == "－－－" || this.lblPY.Text == "－－－")
            {
                return;
            }

            // lblPX holds the four-decimal text from txtPoint_TextChanged, so px and the copied
            // cells both come from that rounded text.
            var px = Convert.ToDouble(this.lblPX.Text);
            int li = -1;

            // Scans rows with an X value, leaving li at the last one seen. With rdoPIn1 it stops
            // at the first X not below px - 1e-5, before equal Xs; otherwise at the first X above
            // px + 1e-5, after them. Example: X = 0, 5, 10 and px = 5 insert at row 1 or row 2.
            int j;
            for (j = 0; j < this.dgvNenXY.RowCount; j++)
            {
                if (!this.dgvNenXY.Rows[j].IsNewRow && this.dgvNenXY.Rows[j].Cells["PointX"].Value != null)
                {
                    li = j;
                    var _x = GlobalObjects.conv_stod(this.dgvNenXY.Rows[j].Cells["PointX"].Value);

                    if (this.rdoPIn1.Checked)
                    {
                        if (px - 1e-5 >= _x)
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (px + 1e-5 < _x)
                        {
                            break;
                        }
                    }
                }
            }

            // No stop means every X is smaller, or there is none yet (li = -1), so the point is
            // written to row li + 1 after Rows.Add appends a row.
            if (j == this.dgvNenXY.RowCount)
            {
                this.dgvNenXY.Rows.Add();
                this.dgvNenXY.Rows[li + 1].Cells["PointX"].Value = this.lblPX.Text;
                this.dgvNenXY.Rows[li + 1].Cells["PointY"].Value = this.lblPY.Text;
                this.dgvNenXY.CurrentCell = this.dgvNenXY[this.dgvNenXY.CurrentCell.ColumnIndex, li + 1];
            }
            else
            {
                // On a stop li equals the stopping row, so the new row goes in front of it.
                this.dgvNenXY.Rows.Insert(li, new object[0]);
                this.dgvNenXY.Rows[li].Cells["PointX"].Value = this.lblPX.Text;
                this.dgvNenXY.Rows[li].Cells["PointY"].Value = this.lblPY.Text;
                this.dgvNenXY.CurrentCell = this.dgvNenXY[this.dgvNenXY.CurrentCell.ColumnIndex, li];
            }

            this.dgvNenXY.Select();

            if ((this.MODE == 3) || (this.MODE == 4))
            {
                ((MainFrm)this.Owner).pictureBox1.Refresh();
            }
        }

        private void rdoPIn_CheckedChanged(object sender, EventArgs e)
        {
            // Returns focus to the grid after the insert order is chosen.
            this.dgvNenXY.Select();
        }

        private void btnDispAll_Click(object sender, EventArgs e)
        {
            // Focus goes back to the grid first; the owner's disp_all(0) is called only in MODE 3
            // or 4.
            this.dgvNenXY.Select();

            if ((this.MODE == 3) || (this.MODE == 4))
            {
                /* 範囲の強制変更 */
                ((MainFrm)this.Owner).disp_all(0);
            }
        }
    }
}
