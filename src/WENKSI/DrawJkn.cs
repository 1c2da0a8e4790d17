/*
 * Normalizes the drawing-condition text boxes when they lose focus. Each Validating handler parses
 * the box's text with GlobalObjects.conv_stod and writes it back in that field's fixed format, so
 * the caller's later Convert reads always get formatted numbers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// 作図条件。呼び出し側（設定→作図条件）が用紙、余白、作図スケール、文字サイズ、
    /// 小数点以下桁数、作図図面の各スイッチを設定して開き、OK のときだけ読み戻す。
    /// 直線すべりのとき使用不可にする項目も呼び出し側が決める。
    /// </summary>
    public partial class DrawJkn : Form
    {
        public DrawJkn()
        {
            InitializeComponent();
        }

        // 呼び出し側は Convert.ToInt32／ToInt16／ToDouble で読み戻すので、
        // 数値でない入力は 0 として、表示と同じ書式に書き直す

        //***********************************************************
        //余白、作図スケール、小数点以下桁数（整数）
        //***********************************************************
        private void txtInt_Validating(object sender, CancelEventArgs e)
        {
            // The whole-number format rounds for display, so 12.7 is shown, and later read back,
            // as "13".
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0}", wVal);
        }

        //***********************************************************
        //文字サイズ
        //***********************************************************
        private void txtMojiSize_Validating(object sender, CancelEventArgs e)
        {
            // Two decimals, so 3 becomes "3.00".
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.00}", wVal);
        }

        //***********************************************************
        //荷重の作図スケール
        //***********************************************************
        private void txtLoadScale_Validating(object sender, CancelEventArgs e)
        {
            // Three decimals, so 0.5 becomes "0.500" and any further digits are rounded off.
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.000}", wVal);
        }
    }
}
