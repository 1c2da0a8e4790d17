/*
 * Holds three parallel arrays of one length: a Z value, a polyline number and a point number per
 * entry. Callers first set the length with SetCount and then call NewMemPZ to allocate the arrays.
 * Getters return 0, and setters do nothing, for an index outside 0..count-1. DelMemPZ drops the
 * arrays and resets the count to 0.
 */
namespace WENKSI;
//---------------------
//　等高線高さ・位置情報
//---------------------

public class CContHgtPos
{
    private int my_Count;   //格納配列数
    private double[] Z;     //Z座標
    private int[] PlyNo;    //ポリライン
    private int[] PntNo;    //通過点

    public CContHgtPos()
    {
    }

    public void Initial()
    {
        my_Count = 0;
        Z = null;
        PlyNo = PntNo = null;
    }

    public int GetCount()
    {
        return my_Count;
    }

    public void SetCount(int cnt)
    {
        my_Count = cnt;
    }

    /// <summary>
    /// With a count of 0 or less, nothing is allocated and the arrays stay as they were.
    /// </summary>
    public void NewMemPZ()
    {
        if (my_Count <= 0)
            return;
        Z = new double[my_Count];
        PlyNo = new int[my_Count];
        PntNo = new int[my_Count];
    }

    /// <summary>
    /// Does nothing when the count is already 0 or less.
    /// </summary>
    public void DelMemPZ()
    {
        if (my_Count <= 0)
            return;
        Z = null;
        PlyNo = PntNo = null;
        my_Count = 0;
    }

    public double GetZ(int index)
    {
        if (index < 0 || index >= my_Count)
            return 0.0;
        return Z[index];
    }

    public void SetZ(int index, double z)
    {
        if (index < 0 || index >= my_Count)
            return;
        Z[index] = z;
    }

    public int GetPlyNo(int index)
    {
        if (index < 0 || index >= my_Count)
            return 0;
        return PlyNo[index];
    }

    public void SetPlyNo(int index, int ply)
    {
        if (index < 0 || index >= my_Count)
            return;
        PlyNo[index] = ply;
    }

    public int GetPntNo(int index)
    {
        if (index < 0 || index >= my_Count)
            return 0;
        return PntNo[index];
    }

    public void SetPntNo(int index, int pnt)
    {
        if (index < 0 || index >= my_Count)
            return;
        PntNo[index] = pnt;
    }
}
