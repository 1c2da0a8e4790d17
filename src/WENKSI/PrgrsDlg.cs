using System;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// コンター計算中の進捗表示。呼び出し側が Show() で出し、progressBar1 を進めながら
    /// Application.DoEvents() の合間に CalCancel を見る。
    /// </summary>
    public partial class PrgrsDlg : Form
    {
        /// <summary>
        /// 中止ボタンで 1 になる。呼び出し側が 0 に戻してから計算を始める。
        /// </summary>
        public int CalCancel;

        public PrgrsDlg()
        {
            InitializeComponent();
        }

        //中止
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.CalCancel = 1;
        }
    }
}
