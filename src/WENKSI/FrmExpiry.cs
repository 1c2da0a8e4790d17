using System;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// ライセンス期限のお知らせ（YMSChk.Expiry_Msg から表示）。
    /// 呼び出し側が ShowDialog の前に oDate・oDays・oEMsw を入れ、OK の後で ChkView を読む。
    /// </summary>
    public partial class FrmExpiry : Form
    {
        public string oDate;        // 期限日（LMDate そのまま）
        public int oDays;           // 残り日数
        public string oEMsw;        // 呼び出し側は常に "0" を渡す

        public FrmExpiry()
        {
            InitializeComponent();
        }

        private void FrmExpiry_Load(object sender, EventArgs e)
        {
            this.lblMsg.Text = "ライセンスの有効期限は " + this.oDate + " です。\n"
                             + "有効期限まで残り " + this.oDays.ToString() + " 日です。";
        }
    }
}
