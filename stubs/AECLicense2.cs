// スタンドイン: Web 認証クライアント（AECLicense2.Class1）の代わり。
// 認証サーバーには接続できないので、ログイン・確認・ロックはすべて拒否する。
// 保護文字列の変換は行わない（空文字列を返す）。
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace AECLicense2
{
    public class Class1
    {
        private const int REFUSED = -1;

        public int login1(int programNum, string code, string serial, string userID, string userPass, string userName, ref string userPcno, int mode)
        {
            return REFUSED;
        }

        public int LCheck(int programNum, string code, string serial, string userID, string userPass, string userName)
        {
            return REFUSED;
        }

        public int logout(int programNum, string code, string serial, string userID, string userPass, string userName)
        {
            return REFUSED;
        }

        public bool @lock(int programNum, string code, string serial, string userID, string userPass, string userName)
        {
            return false;
        }

        public bool hms(int programNum, string code, string serial, string userID, string userPass, string userName, ref long value, ref string msg, ref int mode)
        {
            return false;
        }

        public void ymd(int programNum, string code, string serial, string userID, string userPass, string userName, ref string lmDate, ref string tdDate, ref int modeFlag)
        {
        }

        public void Avoid(int programNum, string code, string serial, string userID, string userPass, string userName)
        {
        }

        /// <summary>この機器の MAC アドレスを ':' 区切りで返し、その数を返す。</summary>
        public int Get_Nic(ref string nicInfo, ref string nicList)
        {
            int count = 0;
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string mac = nic.GetPhysicalAddress().ToString();
                if (mac == "")
                    continue;
                if (count == 0)
                    nicInfo = mac;
                nicList += (count == 0 ? "" : ":") + mac;
                count++;
            }
            return count;
        }

        public string ProtectedString(string text)
        {
            return "";
        }

        public string UnProtectedString(string text)
        {
            return "";
        }

        public string getMd5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
