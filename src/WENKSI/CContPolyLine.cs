/*
 * One contour polyline: an elevation Z and an array of CContPoint. Callers set the point count
 * with SetCount, then NewMemPoint fills the array with new points. Accessors check the index
 * against the count; out of range, they return a new default point or ignore the write. Clone
 * copies the array but not the points in it, so the copy's array refers to the same CContPoint
 * objects.
 */
namespace WENKSI;
//--------------------------
//　等高線ポリライン情報
//--------------------------

public class CContPolyLine
{
    private int my_Count;   //通常点数
    private double Z;       //標高(Z座標)
    private CContPoint[] Point; //通過点構造体

    public CContPolyLine()
    {
        Initial();
    }

    public CContPolyLine Clone()
    {
        CContPolyLine CP = (CContPolyLine)MemberwiseClone();
        CP.Point = (CContPoint[])Point.Clone();
        return CP;
    }

    public void Initial()
    {
        my_Count = 0;
        Z = 0.0;
        Point = null;
    }

    public int GetCount()
    {
        return my_Count;
    }

    public void SetCount(int cnt)
    {
        my_Count = cnt;
    }

    public double GetZ()
    {
        return Z;
    }

    public void SetZ(double z)
    {
        Z = z;
    }

    public void NewMemPoint()
    {
        if (my_Count <= 0)
            return;
        Point = new CContPoint[my_Count];
        for (int i = 0; i < my_Count; i++)
        {
            Point[i] = new CContPoint();
        }
    }

    /// <summary>
    /// Returns the stored point, so changes made through it go into the line; an index out of range
    /// gives a throwaway default point.
    /// </summary>
    public CContPoint GetContPoint(int index)
    {
        if (index < 0 || index >= my_Count)
            return new CContPoint();
        return Point[index];
    }

    public CContPoint GetCopy(int index)
    {
        if (index < 0 || index >= my_Count)
            return new CContPoint();
        return Point[index].Clone();
    }

    /// <summary>
    /// Copies both fields into the existing point object rather than storing CPoint itself.
    /// </summary>
    public void SetCopy(int index, CContPoint CPoint)
    {
        if (index < 0 || index >= my_Count)
            return;
        Point[index].xy = CPoint.xy;
        Point[index].StringFlag = CPoint.StringFlag;
    }
}
