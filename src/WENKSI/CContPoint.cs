//---------------------
//　等高線通過点情報
//---------------------
using System;
namespace WENKSI;

/// <summary>
/// One point on a contour line; the constructor runs Initial, so xy starts at the origin and
/// StringFlag at 0.
/// </summary>
public class CContPoint
{
    public CPointD xy;       //X座標・Y座標
    public Int16 StringFlag; //文字線判定　0:通常 1:文字線

    public CContPoint()
    {
        Initial();
    }

    /// <summary>
    /// Shallow copy made with MemberwiseClone.
    /// </summary>
    public CContPoint Clone()
    {
        return (CContPoint)MemberwiseClone();
    }

    public void Initial()
    {
        xy = new CPointD(0.0, 0.0);
        StringFlag = 0;
    }
}
