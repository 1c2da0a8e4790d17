/*
 * Tests the registration dialog's closing check. Each test fills the fields, sets DialogResult to
 * OK and calls the FormClosing handler directly with new event arguments. Each instance of the
 * test class uses its own empty temp folder as the system folder, so the check that no key file
 * appears sees only what that test wrote. Dispose removes the folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>The registration dialog's checks when it closes with 登録 (OK).</summary>
    public class LicenceTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "wenksi-key-" + Guid.NewGuid().ToString("N"));

        public LicenceTests()
        {
            Directory.CreateDirectory(folder);
            GlobalObjects.gSysPath = folder;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
            // The discarded read runs the Ui.SysPath getter after gSysPath points at a folder that
            // no longer exists.
            _ = Ui.SysPath;
        }

        /// <summary>
        /// The name goes into both the user name box and the ID box, and the password is fixed. The
        /// method returns whether the handler set Cancel, which keeps the dialog open, and all
        /// message texts joined with |.
        /// </summary>
        static (bool cancelled, string message) Register(string serial, int mode, string name = "")
        {
            using (FrmSrial dlg = new FrmSrial())
            {
                Ui.Get<TextBox>(dlg, "txtSrial").Text = serial;
                Ui.Get<RadioButton>(dlg, "RdoMode" + mode).Checked = true;
                Ui.Get<TextBox>(dlg, "txtName").Text = name;
                Ui.Get<TextBox>(dlg, "txtID").Text = name;
                Ui.Get<TextBox>(dlg, "txtPass").Text = "pass";
                dlg.DialogResult = DialogResult.OK;
                // Cancel starts as false, so a true value after the call can only come from the
                // handler.
                var e = new FormClosingEventArgs(CloseReason.UserClosing, false);
                var messages = Ui.Answer(() => Ui.Call(dlg, "FrmSrial_FormClosing", dlg, e));
                return (e.Cancel, string.Join("|", messages));
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        public void TwelveCharacterSerialIsRefusedByEveryKeyAndRunsAsEvaluationVersion(int mode)
        {
            // The serial passes the format checks but every key type refuses it. Closing goes
            // ahead and leaves ProtectType at −1, venvtype at 0 and check_start negative.
            var (cancelled, message) = Register("WENK5ABCDEFG", mode, "利用者");

            Assert.False(cancelled);
            Assert.Contains("評価版ﾓｰﾄﾞで動作します。", message);
            Assert.Equal(-1, ProtectValues.ProtectType);
            Assert.Equal(0, ProtectValues.venvtype);
            Assert.True(ProtectCPP.check_start() < 0);
        }

        [Theory]
        [InlineData("WENK5ABCDEF", 1, "利用者", "シリアルナンバーは12桁です。")]
        [InlineData("ABCDEFGHIJK-", 2, "利用者", "シリアルナンバーは英数字のみです。")]
        [InlineData("XXXXXABCDEFG", 1, "利用者", "シリアルナンバーが正しくありません。")]
        [InlineData("WENK5ABCDEFG", 3, "　", "利用者名を入力してください。")]
        public void WrongEntriesKeepTheDialogOpenWithItsMessage(string serial, int mode, string name, string expected)
        {
            // Each row breaks one check: 11 characters, a hyphen, a wrong prefix, or a name made
            // only of a full-width space, which counts as empty.
            var (cancelled, message) = Register(serial, mode, name);

            Assert.True(cancelled);
            Assert.Contains(expected, message);
            Assert.False(File.Exists(Path.Combine(folder, "AECPRO.KEY")));
        }
    }
}
