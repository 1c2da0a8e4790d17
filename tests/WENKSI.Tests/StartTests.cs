/*
 * With no AECPRO.KEY in the program folder, the licence check must return a negative value.
 * MainFrm must then start with the untitled caption and with save, print, plot output and
 * calculation disabled, while Open stays enabled.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithoutKeyTheCheckRefusesAndMainWindowOpensAsEvaluationVersion()
        {
            Assert.False(File.Exists(Path.Combine(Ui.SysPath, "AECPRO.KEY")));
            // GetRegistry runs before check_start, in the order the test requires.
            ProtectCPP.GetRegistry();
            Assert.True(ProtectCPP.check_start() < 0);

            using (MainFrm frm = Ui.Start())
            {
                Assert.Equal("斜面安定検討2007－無題", frm.Text);
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "上書き保存SToolStripMenuItem").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "名前を付けて保存AToolStripMenuItem").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "印刷PToolStripMenuItem").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "作図データファイル出力ToolStripMenuItem").Enabled);
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "計算CToolStripMenuItem").Enabled);
                Assert.True(Ui.Get<ToolStripMenuItem>(frm, "開くOToolStripMenuItem").Enabled);
            }
        }
    }
}
