/*
 * Holds a point XY, a Y range and an AA value; the constructor sets nothing, so Initial must run
 * before use. Initial sets Ymin to 999999.9 and Ymax to -999999.9.
 */
namespace WENKSI;
//------------------------
//　計算用ブロック厚さデータクラス
//------------------------
public class CCalBAtusa
{
    public CPointD XY;
    public double Ymin;
    public double Ymax;
    public double AA;

    public CCalBAtusa()
    {
    }

    public void Initial()
    {
        XY = new CPointD(0.0, 0.0);
        Ymin = 999999.9;
        Ymax = -999999.9;
        AA = 0.0;
    }
}
