/*
 * Fixed pool of GlobalObjects.MAX_POINT points, each paired with a block number; Initial creates
 * every point at the origin, sets each BlkNo to -1 and sets Count to 0.
 */
namespace WENKSI;
//------------------------
//　計算用格子点データクラス
//------------------------
public class CCalKoten
{
    public int Count;
    public int MaxCount;
    public CPointD[] XY;
    public int[] BlkNo;

    public CCalKoten()
    {
        MaxCount = GlobalObjects.MAX_POINT;
        XY = new CPointD[MaxCount];
        BlkNo = new int[MaxCount];
    }

    //----------------------
    //　初期データセット
    //----------------------
    public void Initial()
    {
        Count = 0;
        for (int i = 0; i < MaxCount; i++)
        {
            XY[i] = new CPointD(0.0, 0.0);
            BlkNo[i] = -1;
        }
    }
}
