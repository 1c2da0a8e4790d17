/*
 * Shows the about dialog, replacing the designer's placeholder version text with
 * GlobalObjects.AppVer when the form loads.
 */
using System;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// バージョン情報。プログラム名と GlobalObjects.AppVer（起動時に設定）を表示する。
    /// </summary>
    public partial class AboutDlg : Form
    {
        public AboutDlg()
        {
            InitializeComponent();
        }

        private void AboutDlg_Load(object sender, EventArgs e)
        {
            // Read at Load, so the label shows whatever AppVer holds when the dialog opens.
            this.lblVersion.Text = "バージョン " + GlobalObjects.AppVer;
        }
    }
}
