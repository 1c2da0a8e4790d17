using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// 水平交点追加。交点の高さ Y と、同じ X 座標の点があるとき前（rdoPIn1）と後のどちらに
    /// 入れるかを受け取る。
    /// </summary>
    public partial class NenY : Form
    {
        public NenY()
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
