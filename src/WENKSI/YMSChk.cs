/*
 * Decides whether to show a dialog about the days left before LMDate, and stores in a one-line
 * file under GlobalObjects.gSysPath whether the user chose to hide it. Expiry_Msg is the public
 * entry: it gates on ymsChkFlag, counts the days to LMDate and, inside LRDays, shows FrmExpiry
 * unless the file holds "1", then writes the checkbox result back. Expiry_Get reports a missing
 * file as "0" and an unreadable or unexpected one as "E", which Expiry_Msg deletes before showing
 * the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WENKSI
{
    // YMSChkモジュール...有寿命の時に表示する単純モジュール
    public static class YMSChk
    {
        public const String ExpiryF = "exdmsg.inf";            // 設定ファイル名
        public static String LMDate;                           // プロテクト証 日付情報
        public static String TDDate;                           // ツールダウンロードの日付情報
        public const int LRDays = 30;                          // αの言葉を出す残期間日数
        public static int g_ModeFlag = 0;

        // プロテクトメッセージ出力対象か判断する
        private static bool ymsChkFlag()
        {
            bool wResult = false;

            switch (ProtectValues.ProtectType)
            {
                case 0:
                    // Short-circuit: the serial is looked at only after LMDate parses.
                    // Substring(9, 1) needs a SerialNum of at least 10 characters, or it throws.
                    if (System.DateTime.TryParse(LMDate, out System.DateTime dtDate) == true &&
                        ProtectValues.SerialNum.Substring(9, 1) == "R")
                    {
                        wResult = true;
                    }
                    break;

                case 2:
                    // Type 2 depends only on g_ModeFlag; any other protection type returns false.
                    if (g_ModeFlag == 1)
                        wResult = true;
                    break;
            }

            return wResult;
        }

        // 非表示設定
        private static bool Expiry_Set(String wSw)
        {
            String strFPathSAVE = GlobalObjects.gSysPath;           // Appデータ格納フォルダ
            // Appends a separator so the file name joins correctly whether or not the configured
            // path ends in a backslash.
            if (strFPathSAVE.EndsWith("\\") == false)
            {
                strFPathSAVE = strFPathSAVE + "\\";
            }

            try
            {
                // StreamWriter replaces any existing file, so the file always holds just the
                // latest setting.
                using (StreamWriter sw = new StreamWriter(strFPathSAVE + ExpiryF))
                {
                    sw.WriteLine(wSw);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("例外が発生しました。\n" + e.Message, "エラー(Expiry_Set)",
                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }

        // 非表示情報取得
        private static String Expiry_Get()
        {
            String strFPathSAVE = GlobalObjects.gSysPath;           // Appデータ格納フォルダ
            if (strFPathSAVE.EndsWith("\\") == false)
            {
                strFPathSAVE = strFPathSAVE + "\\";
            }

            String wSw;
            try
            {
                using (StreamReader sr = new StreamReader(strFPathSAVE + ExpiryF))
                {
                    try
                    {
                        wSw = sr.ReadLine();
                        sr.Close();
                        // ReadLine returns null on an empty file, which also lands in the "E"
                        // branch.
                        if (wSw == "0" || wSw == "1")
                        {
                            //正常
                        }
                        else
                        {
                            //異常
                            wSw = "E";
                        }
                    }
                    catch
                    {
                        return "E";
                    }
                }

            }
            catch
            {
                // A file that cannot be opened, including a missing one, counts as "0", so the
                // dialog is still shown.
                return "0";
            }
            return wSw;
        }

        // 非表示ファイルを削除
        private static void Expiry_Kill()
        {        // Appデータ格納フォルダ
            String strFPathSAVE = GlobalObjects.gSysPath;
            if (strFPathSAVE.EndsWith("\\") == false) { strFPathSAVE = strFPathSAVE + "\\"; }
            strFPathSAVE += ExpiryF;
            if (System.IO.File.Exists(strFPathSAVE)) { System.IO.File.Delete(strFPathSAVE); }
        }

        //  ライセンスメッセージを出力する
        public static void Expiry_Msg()
        {
            if (ymsChkFlag() == false)
                return;

            // Only an empty string stops here; a null TDDate passes the check.
            if (TDDate == "")
                return;

            // LMDate must split into at least three numeric parts, read as year/month/day, or
            // int.Parse or the DateTime constructor throws.
            String[] st = LMDate.Split('/');
            DateTime objDT;
            objDT = new DateTime(int.Parse(st[0]), int.Parse(st[1]), int.Parse(st[2]));

            DateTime tod = DateTime.Now;
            // TimeSpan.Days truncates toward zero. An end date of yesterday at midnight, seen at
            // 15:00 today, is -39 hours, so Days is -1 and days is 0, and the dialog still shows;
            // two days back gives -63 hours, then -2, then -1, and the method returns.
            int days = (objDT - tod).Days + 1;

            if (days < 0)
                return;

            if (days < LRDays)
            {
                String wSw;
                wSw = Expiry_Get();
                // Only an explicit "1" suppresses the dialog; "0" and "E" both show it.
                if (wSw != "1")
                {    //非表示設定されていなければ
                    if (wSw == "E")
                    {
                        Expiry_Kill();
                    }
                    FrmExpiry f = new FrmExpiry();
                    f.oDays = days;
                    f.oDate = LMDate;
                    f.oEMsw = "0";
                    // If the dialog is not closed with OK, wSw keeps the value read from the file,
                    // and that value is written back unchanged.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        CheckState csR = f.ChkView.CheckState;
                        if (csR == CheckState.Checked)
                        {
                            wSw = "1";
                        }
                        else
                        {
                            wSw = "0";
                        }
                    }
                    f.Dispose();
                    // If the write fails, the file is removed, so the next call treats the setting
                    // as "0".
                    if (Expiry_Set(wSw) == false)
                    {
                        Expiry_Kill();
                    }
                }
            }
            else
            {
                // Once 30 or more days remain, the file is deleted, so a stored "1" does not carry
                // over to the next time the count drops below LRDays.
                Expiry_Kill();
            }
            return;
        }
    }
}
