/*
 * A dialog for the display settings, whose grid-interval text box rewrites its own text on
 * Validating as a number with one decimal place, so that a typed 3 becomes "3.0".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// 表示条件。呼び出し側（設定→表示条件）が WEnk_Inf.DispFlag、グリッド間隔、DispMode を
    /// 各コントロールに設定して開き、OK のときだけ読み戻す。
    /// </summary>
    public partial class DispJkn : Form
    {
        public DispJkn()
        {
            // This builds the controls, so nothing can set or read them until the constructor
            // returns.
            InitializeComponent();
        }

        //***********************************************************
        //グリッド間隔
        //***********************************************************
        private void txtGrid_Validating(object sender, CancelEventArgs e)
        {
            // 呼び出し側は Convert.ToDouble で読み戻すので、数値でない入力は 0 として書き直す
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0}", wVal);
        }
    }
}
