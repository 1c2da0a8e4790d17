using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// 座標入力。測点の追加・移動のとき、点番号を表示して X、Y を数値で受け取る。
    /// </summary>
    public partial class TenTuika : Form
    {
        public TenTuika()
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
