/*
 * Dialog for editing a table of X/Y coordinates in metres, one point per grid row, with the row
 * index drawn in the row header as the point number. Every handler reaches the owner by casting
 * Owner to MainFrm, so the dialog must be shown with a MainFrm owner. Edits, deletions and row
 * changes update the owner's Sels_Pno flags and repaint its picture. CSV import and export use
 * Shift_JIS and write a blank row as a lone comma, so row positions survive a round trip. On OK,
 * FormClosing checks the complete rows for duplicate points and copies them into PNO, PXX and PYY
 * by row index.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WENKSI;

public partial class XYTBL : Form
{
    /// <summary>
    /// Result arrays indexed by grid row. The caller must allocate them with at least as many
    /// entries as the grid has rows, because FormClosing writes into them without resizing. Rows
    /// with an empty X or Y cell leave their entries untouched.
    /// </summary>
    public int[] PNO;

    public double[] PXX;

    public double[] PYY;

    public XYTBL()
    {
        InitializeComponent();
    }

    private void XYTBL_Load(object sender, EventArgs e)
    {
        dgvSokuten.TopLeftHeaderCell.Value = "No";
        dgvSokuten.AllowUserToAddRows = true;
        Text = "座標編集";
        dgvSokuten.CurrentCell = dgvSokuten[0, 0];
        dgvSokuten.Select();
    }

    private void XYTBL_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Only a user close or an unspecified reason is checked, so a close started by the owner
        // or by shutdown skips validation and copying.
        if (e.CloseReason != CloseReason.None && e.CloseReason != CloseReason.UserClosing)
        {
            return;
        }
        if (base.DialogResult == DialogResult.OK)
        {
            int cnt = 0;
            int[] rowNo = new int[dgvSokuten.RowCount];
            double[] px = new double[dgvSokuten.RowCount];
            double[] py = new double[dgvSokuten.RowCount];
            int i;
            for (i = 0; i < dgvSokuten.RowCount; i++)
            {
                rowNo[i] = -1;
                px[i] = 0.0;
                py[i] = 0.0;
            }
            for (i = 0; i < dgvSokuten.RowCount; i++)
            {
                // Rows missing X or Y are skipped. rowNo keeps each kept row's grid index, so the
                // compacted lists can be mapped back to rows.
                if (!dgvSokuten.Rows[i].IsNewRow && dgvSokuten.Rows[i].Cells["PointX"].Value != null && dgvSokuten.Rows[i].Cells["PointY"].Value != null)
                {
                    rowNo[cnt] = i;
                    px[cnt] = GlobalObjects.conv_stod(dgvSokuten.Rows[i].Cells["PointX"].Value);
                    py[cnt] = GlobalObjects.conv_stod(dgvSokuten.Rows[i].Cells["PointY"].Value);
                    cnt++;
                }
            }
            // With fewer than two complete points there can be no duplicate, so the sort and the
            // check are skipped.
            if (cnt >= 2)
            {
                // The code sorts a permutation of indices instead of moving px and py themselves.
                // px[i] stays paired with rowNo[i], which the copy loop at the end relies on.
                int[] order = new int[cnt];
                for (i = 0; i < cnt; i++)
                {
                    order[i] = i;
                }
                int gap = cnt;
                int j;
                do
                {
                    // This is a comb sort whose gap shrinks by 1.3 each pass, and gaps of 9 or 10
                    // become 11. For cnt = 5 the gaps run 3, 2, 1, 1 and so on. Gap 0 is clamped
                    // to 1, and the loop ends only after a gap-1 pass makes no swap.
                    gap = (int)(gap / 1.3);
                    if (gap < 1)
                    {
                        gap = 1;
                    }
                    else if (gap == 9 || gap == 10)
                    {
                        gap = 11;
                    }
                    j = 0;
                    for (i = 0; i < cnt - gap; i++)
                    {
                        int ij = i + gap;
                        // A pair stays in place if the left point has the smaller X, or an equal X
                        // (within 1E-10) and a smaller or equal Y. The result is ascending by X,
                        // then by Y.
                        if (px[order[i]] < px[order[ij]] || (Math.Abs(px[order[i]] - px[order[ij]]) < 1E-10 && (py[order[i]] < py[order[ij]] || Math.Abs(py[order[i]] - py[order[ij]]) < 1E-10)))
                        {
                            continue;
                        }
                        int w = order[i];
                        order[i] = order[ij];
                        order[ij] = w;
                        j++;
                    }
                }
                while (j != 0 || gap != 1);
                int prev = 0;
                for (i = 1; i < cnt; i++)
                {
                    // After sorting, equal points sit next to each other, so one pass over
                    // neighbours finds any duplicate. prev always trails i by one.
                    if (Math.Abs(px[order[prev]] - px[order[i]]) < 1E-10 && Math.Abs(py[order[prev]] - py[order[i]]) < 1E-10)
                    {
                        // Both row numbers are grid indices, the same numbers the row header
                        // shows. The later row gets focus, and e.Cancel keeps the dialog open for
                        // correction.
                        MessageBox.Show($"座標が重複しています。No {Math.Min(rowNo[order[prev]], rowNo[order[i]])} － No {Math.Max(rowNo[order[prev]], rowNo[order[i]])}", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        dgvSokuten.CurrentCell = dgvSokuten[0, Math.Max(rowNo[order[prev]], rowNo[order[i]])];
                        dgvSokuten.Select();
                        e.Cancel = true;
                        return;
                    }
                    prev++;
                }
            }
            for (i = 0; i < cnt; i++)
            {
                PNO[rowNo[i]] = rowNo[i];
                PXX[rowNo[i]] = px[i];
                PYY[rowNo[i]] = py[i];
            }
        }
    }

    private void dgvSokuten_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
        // The text box covers only the row-header strip of the row, shrunk by 2 pixels on each
        // side.
        Rectangle bounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgvSokuten.RowHeadersWidth, e.RowBounds.Height);
        bounds.Inflate(-2, -2);
        DataGridViewCellStyle style = (e.InheritedRowStyle.Font != null) ? e.InheritedRowStyle : ((DataGridView)sender).DefaultCellStyle;	// Mono: InheritedRowStyle は空
        TextRenderer.DrawText(e.Graphics, e.RowIndex.ToString(), style.Font, bounds, style.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
    }

    private void dgvSokuten_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // The edited value is rewritten with four decimals, such as 12.5 becoming "12.5000", so
        // the grid always holds normalised text.
        if (!dgvSokuten.CurrentRow.IsNewRow)
        {
            if (dgvSokuten.CurrentCell.Value != null)
            {
                double val = GlobalObjects.conv_stod(dgvSokuten.CurrentCell.Value);
                dgvSokuten.CurrentCell.Value = $"{val:0.0000}";
            }
            if (dgvSokuten.CurrentRow.Cells["PointX"].Value == null || dgvSokuten.CurrentRow.Cells["PointY"].Value == null)
            {
                ((MainFrm)base.Owner).pictureBox1.Refresh();
                return;
            }
            // The point is mapped to picture coordinates and compared with the scrolled view. For
            // example, with hVal = 100 and a panel width of 500, an Xp from 100 to 600 counts as
            // visible and only needs a repaint. Otherwise the owner's disp_all(1) is called
            // instead.
            int hVal = ((MainFrm)base.Owner).hScrollBar1.Value;
            int vVal = ((MainFrm)base.Owner).vScrollBar1.Value;
            double x = GlobalObjects.conv_stod(dgvSokuten.CurrentRow.Cells["PointX"].Value);
            double y = GlobalObjects.conv_stod(dgvSokuten.CurrentRow.Cells["PointY"].Value);
            ((MainFrm)base.Owner).Gamen.disp_xy(x, y, out var Xp, out var Yp);
            if (Xp >= hVal && Xp <= hVal + ((MainFrm)base.Owner).picpanel.Width && Yp >= vVal && Yp <= vVal + ((MainFrm)base.Owner).picpanel.Height)
            {
                ((MainFrm)base.Owner).pictureBox1.Refresh();
            }
            else
            {
                ((MainFrm)base.Owner).disp_all(1);
            }
        }
    }

    private void 座標削除ToolStripMenuItem_Click(object sender, EventArgs e)
    {
        // Both cells are cleared and the row itself is kept, so later rows keep their indices and
        // point numbers.
        if (!dgvSokuten.CurrentRow.IsNewRow)
        {
            dgvSokuten.CurrentRow.Cells["PointX"].Value = null;
            dgvSokuten.CurrentRow.Cells["PointY"].Value = null;
            ((MainFrm)base.Owner).pictureBox1.Refresh();
        }
    }

    private void dgvSokuten_RowValidated(object sender, DataGridViewCellEventArgs e)
    {
        // RowCount includes the new-entry row. Once it exceeds MAX_POINT, the user can no longer
        // add rows.
        if (dgvSokuten.RowCount > GlobalObjects.MAX_POINT)
        {
            dgvSokuten.AllowUserToAddRows = false;
        }
    }

    private void dgvSokuten_RowEnter(object sender, DataGridViewCellEventArgs e)
    {
        // The row index is used directly as an index into Sels_Pno: entering a row sets its flag
        // to 1, and RowLeave resets it to 0.
        if (base.Owner == null) return;	// Mono: 親フォームの破棄中、Owner が外れてから呼ばれる
        ((MainFrm)base.Owner).Sels_Pno[e.RowIndex] = 1;
        ((MainFrm)base.Owner).pictureBox1.Refresh();
    }

    private void dgvSokuten_RowLeave(object sender, DataGridViewCellEventArgs e)
    {
        if (base.Owner == null) return;	// Mono: 親フォームの破棄中、Owner が外れてから呼ばれる
        ((MainFrm)base.Owner).Sels_Pno[e.RowIndex] = 0;
        ((MainFrm)base.Owner).pictureBox1.Refresh();
    }

    private void btnCsvIn_Click(object sender, EventArgs e)
    {
        // Every slot starts at a huge sentinel value. Any slot still holding it after reading is
        // treated as an empty row.
        CPointD[] xy = new CPointD[GlobalObjects.MAX_POINT];
        for (int i = 0; i < GlobalObjects.MAX_POINT; i++)
        {
            xy[i] = new CPointD(99999999999999.9, 99999999999999.9);
        }
        openFileDialog1.DefaultExt = "csv";
        openFileDialog1.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
        openFileDialog1.FilterIndex = 1;
        openFileDialog1.FileName = "";
        if (openFileDialog1.ShowDialog() != DialogResult.OK || !File.Exists(openFileDialog1.FileName))
        {
            return;
        }
        try
        {
            using StreamReader streamReader = new StreamReader(openFileDialog1.FileName, System.Text.Encoding.GetEncoding("Shift_JIS"));
            int cnt = 0;
            while (streamReader.Peek() >= 0)
            {
                string line = streamReader.ReadLine();
                // The limit is checked before a line is used, so at most MAX_POINT lines are read.
                // A warning appears only if the file has more.
                if (cnt >= GlobalObjects.MAX_POINT)
                {
                    MessageBox.Show($"座標数が上限（{GlobalObjects.MAX_POINT}）に達しています。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                }
                // A blank line or a lone comma fills nothing, but cnt still advances, so that
                // line's position becomes an empty row and later point numbers do not shift.
                if (!(line.Trim() == "") && !(line.Trim() == ","))
                {
                    // Each non-blank line needs at least two fields, X first. A line with no comma
                    // throws and ends up in the error message below, with the grid left as it was.
                    // Extra fields are ignored.
                    string[] fields = line.Split(',');
                    xy[cnt] = new CPointD(GlobalObjects.conv_stod(fields[0]), GlobalObjects.conv_stod(fields[1]));
                }
                cnt++;
            }
            // The grid is replaced only after the whole file has parsed, so a failed read leaves
            // the existing rows intact.
            dgvSokuten.Rows.Clear();
            // The grid is sized to cnt + 1 rows, so each file line lands at its own row index.
            dgvSokuten.RowCount = cnt + 1;
            for (int i = 0; i < cnt; i++)
            {
                // The threshold 99999999999999.0 is just below the sentinel, so only slots filled
                // from the file pass.
                if (!(xy[i].x > 99999999999999.0) && !(xy[i].y > 99999999999999.0))
                {
                    dgvSokuten.Rows[i].Cells["PointX"].Value = $"{xy[i].x:0.0000}";
                    dgvSokuten.Rows[i].Cells["PointY"].Value = $"{xy[i].y:0.0000}";
                }
            }
        }
        catch
        {
            MessageBox.Show("CSVファイルを読み込めません。", "エラー", MessageBoxButtons.OK);
            dgvSokuten.Select();
            xy = null;
            return;
        }
        string fileName = openFileDialog1.FileName;
        // The title shows only the text after the last backslash of the chosen path.
        Text = "座標編集－" + fileName.Substring(fileName.LastIndexOf('\\') + 1);
        dgvSokuten.Select();
        ((MainFrm)base.Owner).disp_all(1);
        xy = null;
    }

    private void btnCsvOut_Click(object sender, EventArgs e)
    {
        int num = 0;
        string path = "";
        // The default name comes from the owner's data path, with its extension and folder
        // removed. For example, "C:\data\site.dat" gives "site.csv" in the folder "C:\data\". An
        // untitled document falls back to "無題.csv" in gSysPath.
        if (((MainFrm)base.Owner).Data_FilePath == "無題")
        {
            saveFileDialog1.FileName = "無題.csv";
        }
        else
        {
            num = ((MainFrm)base.Owner).Data_FilePath.LastIndexOf('.');
            path = ((MainFrm)base.Owner).Data_FilePath.Substring(0, num);
            num = path.LastIndexOf('\\');
            saveFileDialog1.FileName = path.Substring(num + 1) + ".csv";
        }
        saveFileDialog1.Filter = "CSVファイル|*.csv|すべてのファイル|*.*";
        saveFileDialog1.FilterIndex = 1;
        if (((MainFrm)base.Owner).Data_FilePath == "無題")
        {
            saveFileDialog1.InitialDirectory = GlobalObjects.gSysPath;
        }
        else
        {
            saveFileDialog1.InitialDirectory = path.Substring(0, num + 1);
        }
        saveFileDialog1.DefaultExt = "csv";
        if (saveFileDialog1.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        try
        {
            using StreamWriter streamWriter = new StreamWriter(saveFileDialog1.FileName, append: false, System.Text.Encoding.GetEncoding("Shift_JIS"));
            for (num = 0; num < dgvSokuten.RowCount; num++)
            {
                // The new-entry row is skipped. A row missing X or Y is written as "," so that
                // import recreates it as an empty row at the same position.
                if (!dgvSokuten.Rows[num].IsNewRow)
                {
                    if (dgvSokuten.Rows[num].Cells["PointX"].Value == null || dgvSokuten.Rows[num].Cells["PointY"].Value == null)
                    {
                        streamWriter.WriteLine(",");
                    }
                    else
                    {
                        streamWriter.WriteLine("{0},{1}", GlobalObjects.conv_stod(dgvSokuten.Rows[num].Cells["PointX"].Value), GlobalObjects.conv_stod(dgvSokuten.Rows[num].Cells["PointY"].Value));
                    }
                }
            }
        }
        catch
        {
            MessageBox.Show("CSVファイルを開けません。", "CSV", MessageBoxButtons.OK);
            dgvSokuten.Select();
            return;
        }
        string fileName = saveFileDialog1.FileName;
        Text = "座標編集－" + fileName.Substring(fileName.LastIndexOf('\\') + 1);
        dgvSokuten.Select();
    }
}
