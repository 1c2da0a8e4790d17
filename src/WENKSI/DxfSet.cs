/*
 * Lets the user choose the scale and origin for DXF import and keeps the read-only range boxes in
 * step. Both Validating handlers end in DispArea, which recomputes the range from ZMIN, ZMAX and
 * the current field texts. DispArea reads ZMIN and ZMAX, so they need values before the user can
 * edit a field. The origin boxes are rewritten to four decimals, while the scale box keeps its raw
 * text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// DXF読込設定。呼び出し側（DxfRead）が読み込んだ交点数・線分数、上限の注意、
    /// DXF座標の範囲（ZMIN／ZMAX と txtXmin～txtYmax）を設定して開き、OK のとき
    /// 倍率と原点を読み戻して、各点を 原点 ＋ DXF座標 × 倍率 に置く。
    /// </summary>
    public partial class DxfSet : Form
    {
        /// <summary>
        /// DXF座標の最大・最小。倍率や原点を変えたとき、読込範囲の表示をこれから計算し直す。
        /// </summary>
        public CPointD ZMAX, ZMIN;

        public DxfSet()
        {
            InitializeComponent();
        }

        //***********************************************************
        //倍率
        //***********************************************************
        private void txtScale_Validating(object sender, CancelEventArgs e)
        {
            // 呼び出し側は conv_stod で読むので書き直さない（数値でなければ 0 倍になる）
            this.DispArea();
        }

        //***********************************************************
        //原点
        //***********************************************************
        private void txtOrg_Validating(object sender, CancelEventArgs e)
        {
            // 呼び出し側は Convert.ToDouble で読み戻すので、数値でない入力は 0 として書き直す
            double wVal = GlobalObjects.conv_stod(((TextBox)sender).Text);
            ((TextBox)sender).Text = string.Format("{0:0.0000}", wVal);
            // Runs after the rewrite, so the range uses the normalized origin.
            this.DispArea();
        }

        //***********************************************************
        //読込範囲の表示（呼び出し側と同じ変換：原点 ＋ 4桁に丸めた DXF座標 × 倍率）
        //***********************************************************
        private void DispArea()
        {
            double fX = GlobalObjects.conv_stod(this.txtOrgX.Text);
            double fY = GlobalObjects.conv_stod(this.txtOrgY.Text);
            double fScale = GlobalObjects.conv_stod(this.txtScale.Text);
            // The scaled DXF value is rounded to four places before the origin is added. For
            // example, ZMIN.x 1.23456 at scale 2 gives 2.4691, and adding origin 100 gives
            // 102.4691.
            double x1 = fX + Math.Round(this.ZMIN.x * fScale, 4, MidpointRounding.AwayFromZero);
            double x2 = fX + Math.Round(this.ZMAX.x * fScale, 4, MidpointRounding.AwayFromZero);
            double y1 = fY + Math.Round(this.ZMIN.y * fScale, 4, MidpointRounding.AwayFromZero);
            double y2 = fY + Math.Round(this.ZMAX.y * fScale, 4, MidpointRounding.AwayFromZero);

            // 倍率が負のときは最小と最大が入れ替わる
            this.txtXmin.Text = string.Format("{0:0.0000}", Math.Min(x1, x2));
            // With scale -1, ZMIN.x 0 and ZMAX.x 10, x1 is 0 and x2 is -10, so Xmin shows -10.0000
            // and Xmax shows 0.0000.
            this.txtXmax.Text = string.Format("{0:0.0000}", Math.Max(x1, x2));
            this.txtYmin.Text = string.Format("{0:0.0000}", Math.Min(y1, y2));
            this.txtYmax.Text = string.Format("{0:0.0000}", Math.Max(y1, y2));
        }
    }
}
