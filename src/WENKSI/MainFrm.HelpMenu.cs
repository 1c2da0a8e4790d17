/*
 * Two Help-menu handlers that work through the updater files in GlobalObjects.gSysPath. One reads
 * the seventh line of AutoVerUp.inf as Shift_JIS and opens it through the shell. The other
 * confirms saving, runs AutoVerUp.exe /update, waits for it, and closes the form on exit code 3.
 */
using System;
using System.Windows.Forms;

using System.IO;
using System.Text;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        private void 更新履歴の確認RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sLine = "";
            string strTmp = GlobalObjects.gSysPath;
            // Adds the backslash only when missing, so both "C:\App" and "C:\App\" give
            // "C:\App\AutoVerUp.inf".
            if (strTmp.EndsWith("\\") == false)
            {
                strTmp += "\\";
            }
            strTmp += "AutoVerUp.inf";

            try
            {
                using (StreamReader sr = new StreamReader(strTmp, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Skips six lines and takes the trimmed seventh; a shorter file makes ReadLine
                    // return null, Trim throws, and the catch below reports it.
                    sr.ReadLine();
                    sr.ReadLine();
                    sr.ReadLine();
                    sr.ReadLine();
                    sr.ReadLine();
                    sr.ReadLine();
                    sLine = sr.ReadLine().Trim();
                }
            }
            catch
            {
                MessageBox.Show("AutoVerUp.infが読み込めませんでした。", "エラー", MessageBoxButtons.OK);
            }
            // Launches nothing on a read failure or a blank seventh line.
            if (sLine != "")
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                try
                {
                    p.StartInfo.FileName = sLine;
                    p.StartInfo.Verb = "Open";
                    p.Start();
                }
                catch { }
            } 

        }

        private void 最新バージョンの確認UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if( DataSaveConfirm() == false ) {
                return;
            }
            string strBaseDir = System.Environment.CurrentDirectory;
            // The relative name AutoVerUp.exe is resolved against the system folder, and the
            // swallowed exceptions still let the old directory be restored at the end.
            System.Environment.CurrentDirectory = GlobalObjects.gSysPath;

            System.Diagnostics.Process p = new System.Diagnostics.Process();
            try
            {
                p.StartInfo.FileName = "AutoVerUp.exe";
                p.StartInfo.Arguments = "/update";
                p.StartInfo.Verb = "Open";
                p.Start();
                // Blocks the UI thread until the updater exits.
                p.WaitForExit();
                if (p.ExitCode != 0) {
                    // Other non-zero exit codes are ignored.
                    if (p.ExitCode == 3) {
                        // 正常に更新完了したので、プログラムを終了する。
                        if (DataFlag == true) {
                            // 現時点でもデータが変更されてる場合は、（文句言われても）データ破棄で終了する。
                            DataFlag = false;
                        }
                        this.Close();
                    }
                }
            }
            catch { }

            System.Environment.CurrentDirectory = strBaseDir;

        }
    }
}
