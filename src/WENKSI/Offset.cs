using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// 境界線オフセットの距離入力。呼出し側は距離が使えないと txtKyori を選択して開き直す。
    /// </summary>
    public partial class Offset : Form
    {
        public Offset()
        {
            InitializeComponent();
        }

        // Non-numeric text becomes 0.0000 when the box loses focus, so the caller's
        // Convert.ToDouble on OK gets a number.
        private void txt_Validating(object sender, CancelEventArgs e)
        {
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0000}", wVal);
        }
    }
}
