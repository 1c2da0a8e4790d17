/*
 * Tests the Help menu. The version dialog must list the version set in GlobalObjects.AppVer, and
 * the two update commands must finish with no message box, no closed window and an unchanged
 * working directory.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    public class HelpTests
    {
        [Fact]
        public void VersionDialogShowsTheProgramVersion()
        {
            GlobalObjects.AppVer = "1.2.3";
            using (MainFrm frm = Ui.Start())
            {
                string shown = null;
                Ui.Answer<AboutDlg>(() => Ui.Click(frm, "バージョン情報AToolStripMenuItem_Click"), dlg =>
                {
                    // The texts of all direct child controls are joined with |, so the version may
                    // sit in any of them.
                    shown = string.Join("|", dlg.Controls.Cast<Control>().Select(c => c.Text));
                    return DialogResult.OK;
                });
                Assert.Contains("1.2.3", shown);
                Assert.Contains("斜面安定検討2007", shown);
            }
        }

        [Fact]
        public void UpdateCommandsRunToTheirEndWithoutAnErrorMessage()
        {
            using (MainFrm frm = Ui.Start())
            {
                // The directory is taken before the commands run, so any change they leave behind
                // shows in the last assertion.
                string folder = Environment.CurrentDirectory;
                var messages = Ui.Answer(() =>
                {
                    Ui.Click(frm, "最新バージョンの確認UToolStripMenuItem_Click");
                    Ui.Click(frm, "更新履歴の確認RToolStripMenuItem_Click");
                });
                Assert.Empty(messages);
                Assert.False(frm.IsDisposed);
                Assert.Equal(folder, Environment.CurrentDirectory);
            }
        }
    }
}
