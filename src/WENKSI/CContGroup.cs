/*
 * Keeps a growable array of contour polylines, with a used count, a capacity and a growth step,
 * and finds the stored segment nearest a given point. Callers set the capacity and step through
 * the setters, call NewMemPolyLine to allocate, then fill the entries through the index-based
 * setters. ExtMemPolyLine enlarges the array and copies back the used entries. Setters check the
 * index against capacity, while count, Z and point readers check it against the used count, so
 * slots can be filled before the count is raised.
 */
using System;
namespace WENKSI;
public class CContGroup
{
    // *** private メンバ
    private int my_Count;             // 線素数
    private int my_MaxCount;          // 線素数(確保メモリ数)
    private int my_IncCnt;            // 確保メモリ増加量
    private CContPolyLine[] PolyLine; // ポリライン指針
   
    
    public CContGroup()
    {

    }

    // **************************
    // * ContGroupクラス初期処理　*
    // **************************
    public void Initial()
    {
        // The step is reset to zero, so ExtMemPolyLine grows nothing until SetmyIncCnt is called
        // again.
        my_Count = 0;
        my_MaxCount = 0;
        my_IncCnt = 0;

        PolyLine = null;
    }
    // *******************************
    // * getset
    // *******************************
    public int GetmyCount()
    {
        return my_Count;
    }
    public void SetmyCount(int cnt)
    {
        my_Count = cnt;
    }
    public int GetmyMaxCount()
    {
        return my_MaxCount;
    }
    public void SetmyMaxCount(int cnt)
    {
        my_MaxCount = cnt;
    }
    public void SetmyIncCnt(int cnt)
    {
        my_IncCnt = cnt;
    }
    // **************************
    // * メモリ処理　　　　　　　　  *
    // **************************
    public void NewMemPolyLine()
    {
        int i;

        // With zero or negative capacity no array is built, and PolyLine keeps whatever it held
        // before.
        if (my_MaxCount <= 0)  return;

        // Replaces the old array with new empty polylines, which drops all earlier content;
        // ExtMemPolyLine keeps the old reference before calling this.
        PolyLine = new CContPolyLine[my_MaxCount];

        for (i = 0; i < my_MaxCount; i++)
        {
            PolyLine[i] = new CContPolyLine();
        }
    }
    // **************************
    // * メモリ処理　　　　　　　　  *
    // **************************
    public void ExtMemPolyLine()
    {
        // Capacity grows before the checks. For example, capacity 10, step 5 and count 10 give 15,
        // then 10 entries are copied back. With step 0 and count equal to capacity, the method
        // returns below without any change.
        my_MaxCount += my_IncCnt;

        if (my_MaxCount <= 0) return;
        if (my_MaxCount <= my_Count) return;

        // With no used entries there is nothing to keep, so a plain allocation is enough.
        if (my_Count <= 0)
        {
            NewMemPolyLine();
            return;
        }

        CContPolyLine[] pPolyLine; // ポリライン格納バッファ確保指針
        int i;

        // *** メモリ確保 ***
        pPolyLine = PolyLine;       // 一時的に現在の線格納メモリポインタを退避

        NewMemPolyLine();           // 線格納メモリを確保する

        // *** データ回復 ***
        for (i = 0; i < my_Count; i++)
        {
            // Copies the count, Z and every point of each old entry into the fresh slot.
            SetCopy(i, (pPolyLine[i]));
        }
        pPolyLine = null;          // 一時的に退避したポインタの開放
    }
    // ********************
    // * メモリ開放 　　　　*
    // ********************
    public void DelMemPolyLine()
    {
        PolyLine = null;
    }
    // **************************
    // * 線素データ点数取得　　　*
    // **************************
    public int PGetCount(int index)
    {
        // An index outside the used range reads as zero points instead of throwing.
        if (index < 0 || index >= my_Count) return 0;

        return PolyLine[index].GetCount();
    }
    // **************************
    // * 線素データ点数設定　　　*
    // **************************
    public void PSetCount(int index, int cnt)
    {
        if (index < 0 || index >= my_MaxCount) return;

        PolyLine[index].SetCount(cnt);
    }
    // ********************
    // * 線素データ取得　　*
    // ********************
    public CContPolyLine GetCopy(int index)
    {
        // An index outside capacity gives a new empty polyline; otherwise a Clone of the stored
        // entry is returned.
        if (index < 0 || index >= my_MaxCount) return (new CContPolyLine());
        
        return (PolyLine[index].Clone());
    }
    // ********************
    // * 線素データ設定　　*
    // ********************
    public void SetCopy(int index, CContPolyLine CLine)
    {
        // Bounds are checked against capacity, so a slot beyond my_Count can be written; the used
        // count must be raised separately with SetmyCount.
        if (index < 0 || index >= my_MaxCount) return;
        
        PolyLine[index].SetCount(CLine.GetCount());
        PolyLine[index].SetZ(CLine.GetZ());
            
        PolyLine[index].NewMemPoint();

        for (int i = 0; i < CLine.GetCount(); i++)
        {
            PolyLine[index].SetCopy(i,CLine.GetCopy(i));
        }      
    }
    // **************************
    // * 点列データメモリ確保　　*
    // **************************
    public void PNewMemPoint(int index)
    {
        if (index < 0 || index >= my_MaxCount) return;

        PolyLine[index].NewMemPoint();
    }

    // ********************
    // * 線素Z値取得　　　*
    // ********************
    public double PGetZ(int index)
    {
        if (index < 0 || index >= my_Count) return 0;

        return PolyLine[index].GetZ();
    }
    // ********************
    // * 線素Z値設定　　　*
    // ********************
    public void PSetZ(int index, double z)
    {
        if (index < 0 || index >= my_MaxCount) return;

        PolyLine[index].SetZ(z);
    }
    // ********************
    // * 点情報取得　　　　*
    // ********************
    public CContPoint PGetContPoint(int index, int i)
    {
        if (index < 0 || index >= my_Count) return (new CContPoint());
        
        return (PolyLine[index].GetContPoint(i));
    }
    // ********************
    // * 点情報取得　　　　*
    // ********************
    public CContPoint PGetCopy(int index, int i)
    {
        if (index < 0 || index >= my_Count) return(new CContPoint());
        
        return (PolyLine[index].GetCopy(i));
    }
    // ********************
    // * 点情報設定　　　　*
    // ********************
    public void PSetCopy(int index, int i, CContPoint CPoint)
    {
        if (index < 0 || index >= my_MaxCount) return;

        PolyLine[index].SetCopy(i, CPoint);
    }

    // **************************
    // * 連続線の線探索 　　　　　*
    // **************************
    public void CoLineSearch(double mx, double my, double ms,
        out int grno, out int pno)
    {
        int i, j, cntall, cntpt;
        double k, kk, xk, yk;
        CPointD pa, pb;

        // Example with ms = 1: the accepted distance is 2, and the prefilter box is ±4 around (mx,
        // my). Only segments whose start point lies in that box are measured.
        double tol = 2 * ms;

        cntall = GetmyCount();                         // 連続線グループ総数の取得

        // Both outputs stay -1 when no segment lies within the tolerance.
        grno = pno = -1;

        kk = tol;

        for (i = 0; i < cntall; i++)
        {
            cntpt = PGetCount(i);                       // 点列数の取得

            // Segments are point pairs j and j+1, so a polyline with fewer than two points adds
            // none; pno is the index of the segment's start point.
            for (j = 0; j < cntpt - 1; j++)
            {
                pa = PGetContPoint(i, j).xy;              // 点列データの取得

                if ((pa.x >= mx - 2 * tol && pa.x <= mx + 2 * tol) &&
                    (pa.y >= my - 2 * tol && pa.y <= my + 2 * tol))
                {
                    pb = PGetContPoint(i, j + 1).xy;

                    // When dcal_asi returns 0, its output point (xk, yk) is used; otherwise the
                    // distance to the nearer endpoint is used.
                    if (GlobalObjects.dcal_asi(pa.x, pa.y, pb.x, pb.y, mx, my, out xk, out yk) == 0)
                    {
                        k = Math.Sqrt(Math.Pow(xk - mx, 2) + Math.Pow(yk - my, 2));
                    }
                    else
                    {
                        k = Math.Min(
                            Math.Sqrt(Math.Pow(pa.x - mx, 2) + Math.Pow(pa.y - my, 2)),
                            Math.Sqrt(Math.Pow(pb.x - mx, 2) + Math.Pow(pb.y - my, 2)));
                    }
                    // Because of >=, a segment exactly at the tolerance is accepted, and a later
                    // segment at an equal distance replaces an earlier one.
                    if (kk >= k)
                    {
                        kk = k;
                        grno = i;
                        pno = j;
                    }
                }
            }
        }
    }
}
