/*
 * DataGridView whose Enter key moves to the next cell as Tab does, both while a cell is being
 * edited and while moving between cells.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace WENKSI
{
    public class myDataGridView : DataGridView
    {
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected override bool ProcessDialogKey(Keys keyData)
        {
            /* 改行をタブとして扱う */
            if ((keyData & Keys.KeyCode) == Keys.Return)
            {
                // Modifier bits are masked off, so Enter with Shift or Ctrl is also treated as
                // Tab.
                return ProcessTabKey(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            /* 改行をタブとして扱う */
            if (e.KeyCode == Keys.Return)
            {
                // Enter keeps its default handling when no cell is current or the cursor is on the
                // last column of the last row.
                return this.CurrentCell == null || (this.CurrentCell.ColumnIndex == (this.ColumnCount - 1) && this.CurrentCell.RowIndex == (this.RowCount - 1))
                    ? base.ProcessDataGridViewKey(e)
                    : ProcessTabKey(e.KeyData);
            }
            return base.ProcessDataGridViewKey(e);
        }
    }
}
