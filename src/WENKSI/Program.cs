/*
 * Starts the program: visual styles and text rendering are set before any window exists, the
 * program folder and version go into GlobalObjects, a failed licence check opens FrmSrial, MainFrm
 * runs until closed, then ProtectCPP.end_logout is called with ProtectValues.ProtectType.
 */
using System;
using System.Windows.Forms;

namespace WENKSI
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GlobalObjects.gSysPath = Application.StartupPath;
            GlobalObjects.AppVer = Application.ProductVersion;

            // 認証の確認（失敗したら登録画面、登録されなければ評価版で動作する）
            ProtectCPP.GetRegistry();
            if (ProtectCPP.check_start() < 0)
            {
                using (FrmSrial dlg = new FrmSrial())
                {
                    dlg.ShowDialog();
                }
            }

            Application.Run(new MainFrm());
            ProtectCPP.end_logout(ProtectValues.ProtectType);
        }
    }
}
