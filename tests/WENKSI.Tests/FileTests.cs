/*
 * Tests the File menu by calling the form's document methods directly on a sample section under
 * the system folder. It covers opening the file, and reopening it from the recent-file list after
 * it is gone. It also covers reading only its conditions, blocks or terrain, refusing to save in
 * evaluation mode, and the save question on new and exit.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>ファイル: open, recent files, reading parts of another file, save, new, exit.</summary>
    public class FileTests
    {
        /// <summary>
        /// The path is rebuilt from Ui.SysPath on every read, so it follows any change to the
        /// system folder.
        /// </summary>
        static string Section => Path.Combine(Ui.SysPath, "data", "section.sdw");

        [Fact]
        public void OpenShowsTheSectionAndRemembersTheFile()
        {
            using (MainFrm frm = Ui.Start())
            {
                Ui.Call(frm, "SdwOpen", Section);

                Assert.EndsWith("section.sdw", frm.Text);
                Assert.Equal(8, frm.Sokuten.GetCount());
                Assert.Equal(2, frm.Block.GetCount());
                // Opening puts the file at the head of the recent list.
                Assert.Equal(Section, GlobalObjects.recentfile[0]);
                Assert.Equal("試験断面（盛土）", frm.WEnk_Inf.Bikou.Trim());
            }
        }

        [Fact]
        public void RecentFileThatIsGoneIsReportedAndDropped()
        {
            using (MainFrm frm = Ui.Start())
            {
                string gone = Path.Combine(Path.GetTempPath(), "gone.sdw");
                // A temp copy is opened first so that it enters the recent list, and it is deleted
                // before its menu entry is used.
                File.Copy(Section, gone, true);
                Ui.Call(frm, "SdwOpen", gone);
                File.Delete(gone);

                // A fresh menu item whose text is the deleted path is passed as the sender.
                var messages = Ui.Answer(() => Ui.Call(frm, "最近使ったファイルToolStripMenuItem_Click", new ToolStripMenuItem(gone), System.EventArgs.Empty));

                Assert.Contains("が見つかりませんでした。", messages[0]);
                // Only the first recentcnt slots form the list, and the path must be gone from
                // them.
                Assert.DoesNotContain(gone, GlobalObjects.recentfile.Take(GlobalObjects.recentcnt));
            }
        }

        /// <summary>
        /// kind selects what OpenDocument1 reads. points and blocks are the counts expected from
        /// the 8-point, 2-block section.
        /// </summary>
        [Theory]
        [InlineData(1, 0, 0)]   // 条件読み込み: 条件だけ
        [InlineData(2, 0, 2)]   // ブロック読み込み: ブロックだけ
        [InlineData(3, 8, 0)]   // 地形読み込み: 点と線だけ
        public void ReadingPartOfAnotherFileTakesOnlyThatPart(int kind, int points, int blocks)
        {
            using (MainFrm frm = Ui.Start())
            {
                Assert.True((bool)Ui.Call(frm, "OpenDocument1", Section, kind));

                Assert.Equal(points, frm.Sokuten.GetCount());
                Assert.Equal(blocks, frm.Block.GetCount());
                // The remark comes only with the conditions (kind 1); with the other kinds it
                // stays empty.
                Assert.Equal(kind == 1 ? "試験断面（盛土）" : "", frm.WEnk_Inf.Bikou.Trim());
            }
        }

        [Fact]
        public void EvaluationVersionRefusesToSave()
        {
            using (MainFrm frm = Ui.Open())
            {
                string path = Path.Combine(Path.GetTempPath(), "saved.sdw");
                bool saved = true;
                // saved starts as true, so the assertion fails if the call never assigns it.
                var messages = Ui.Answer(() => saved = (bool)Ui.Call(frm, "SaveDocument1", path));

                Assert.False(saved);
                Assert.Contains("評価版のため、保存できません。", messages[0]);
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void ExitAsksToSaveChangedDataAndCancelKeepsTheWindow()
        {
            // The form is not in a using block, because exiting with No disposes it, as the last
            // assertion checks.
            MainFrm frm = Ui.Open();
            frm.DataFlag = true;

            // Cancel on the save question stops the exit.
            var messages = Ui.Answer(() => Ui.Click(frm, "アプリケーションの終了XToolStripMenuItem_Click"), DialogResult.Cancel);
            Assert.Contains("データが変更されています。保存しますか？", messages[0]);
            Assert.False(frm.IsDisposed);

            // New with No discards the changes and empties the points. DataFlag is set again
            // afterwards so that exit asks once more.
            Ui.Answer(() => Ui.Click(frm, "新規作成NToolStripMenuItem_Click"), DialogResult.No);
            Assert.Equal(0, frm.Sokuten.GetCount());

            frm.DataFlag = true;
            Ui.Answer(() => Ui.Click(frm, "アプリケーションの終了XToolStripMenuItem_Click"), DialogResult.No);
            Assert.True(frm.IsDisposed);
        }
    }
}
