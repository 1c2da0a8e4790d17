/*
 * Contour settings are edited as text. Each number box is reformatted to three decimals when it
 * loses focus, extra contour values are kept as formatted strings in the list, and an OK close is
 * refused unless the pitch is positive.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// コンター発生の条件設定。呼び出し側がすべての表示値を入れ、OK の後で文字列を数値に読み戻す。
    /// </summary>
    public partial class ContrDlg : Form
    {
        public ContrDlg()
        {
            InitializeComponent();
        }

        private void ContrDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK closes are checked, so Cancel can close with any pitch.
            if (this.DialogResult == DialogResult.OK)
            {
                // コンターは開始値からピッチずつ増やして引くので、ピッチが 0 以下では終わらない。
                if (GlobalObjects.conv_stod(this.txtPitch.Text) < 1e-08)
                {
                    MessageBox.Show("ピッチは正数を指定してください。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtPitch.Focus();
                    // Cancelling the close keeps the dialog open, with focus on the pitch box.
                    e.Cancel = true;
                    return;
                }
            }
        }

        // 数値入力欄は数値に整える（呼び出し側は Convert.ToDouble で読む）
        private void txtValue_Validating(object sender, CancelEventArgs e)
        {
            // For example, "1.23456" becomes "1.235".
            double value = GlobalObjects.conv_stod(((TextBox)sender).Text);

            ((TextBox)sender).Text = string.Format("{0:0.000}", value);
        }

        //その他のコンター値　追加
        private void btnAdd_Click(object sender, EventArgs e)
        {
            double value = GlobalObjects.conv_stod(this.txtElse.Text);

            this.txtElse.Text = string.Format("{0:0.000}", value);
            // The box and the list item share one format, so 2 is added as "2.000". Repeated
            // values are not rejected.
            this.lstEList.Items.Add(string.Format("{0:0.000}", value));
        }

        //その他のコンター値　削除
        private void btnDel_Click(object sender, EventArgs e)
        {
            // With nothing selected the index is -1, which RemoveAt would not accept.
            if (this.lstEList.SelectedIndex < 0)
                return;
            this.lstEList.Items.RemoveAt(this.lstEList.SelectedIndex);
        }
    }
}
