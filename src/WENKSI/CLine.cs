//------------------------
//　線分情報クラス
//------------------------
using System.Windows.Forms;
namespace WENKSI;

/// <summary>
/// Fixed pool of GlobalObjects.MAX_LINE line slots. A negative Flag marks a free slot, and my_Count
/// bounds the scans. Initial must run before use, because the constructor leaves every slot null.
/// </summary>
public class CLine
{
    private int my_Count;
    private int my_MaxCount;
    private CLineZokusei[] Line;

    public CLine()
    {
        my_MaxCount = GlobalObjects.MAX_LINE;
        Line = new CLineZokusei[my_MaxCount];
    }

    public void Initial()
    {
        my_Count = 0;
        for (int i = 0; i < my_MaxCount; i++)
        {
            Line[i] = new CLineZokusei();
        }
    }

    public int GetCount()
    {
        return my_Count;
    }

    public void SetCount(int cnt)
    {
        my_Count = cnt;
    }

    public int GetMaxCount()
    {
        return my_MaxCount;
    }

    public void SetMaxCount(int cnt)
    {
        my_MaxCount = cnt;
    }

    public CLineZokusei GetZokusei(int ln)
    {
        return Line[ln];
    }

    public CLineZokusei GetCopy(int ln)
    {
        return Line[ln].Clone();
    }

    /// <summary>
    /// Copies only PnoSt, PnoEd, Flag and DrawSw into the existing slot object.
    /// </summary>
    public void SetCopy(int ln, CLineZokusei lz)
    {
        Line[ln].SetPnoSt(lz.GetPnoSt());
        Line[ln].SetPnoEd(lz.GetPnoEd());

        Line[ln].SetFlag(lz.GetFlag());
        Line[ln].SetDrawSw(lz.GetDrawSw());
    }

    /*------------------------*/
    /*  線分重複判定　反転含む*/
    /*------------------------*/
    //重複していれば　　-1
    //重複していなければ 0
    public int ChkLine(int sno, int eno, int fsw)
    {
        // Orders the end numbers first, so (5, 2) is tested as (2, 5). It returns -1 only when a
        // used line of type fsw has exactly these start and end numbers, and 0 otherwise.
        if (sno > eno)
        {
            int wrk = sno;
            sno = eno;
            eno = wrk;
        }

        for (int i = 0; i < my_Count; i++)
        {
            CLineZokusei ln = GetZokusei(i);
            // A negative Flag means the slot is free, so that slot is skipped.
            if (0 <= ln.GetFlag())
            {
                if (fsw == ln.GetFlag()) //タイプ
                {
                    int st = ln.GetPnoSt();
                    int ed = ln.GetPnoEd();
                    if (st == sno && ed == eno)
                    {
                        return -1;
                    }
                }
            }
        }
        return 0;
    }

    /*--------------------*/
    /*  線分情報　追加    */
    /*--------------------*/
    //追加エラー時　-１
    //正常終了時　　 線分番号
    public int AddLine(CLineZokusei nz)
    {
        // Stores nz in the lowest slot with a negative Flag, reusing gaps left by DelLine, and
        // returns that index; when no slot is free it shows a warning and returns -1.
        int i;
        for (i = 0; i < my_MaxCount; i++)
        {
            CLineZokusei wkln = GetZokusei(i);
            if (0 > wkln.GetFlag())
                break;
        }
        if (i == my_MaxCount)
        {
            MessageBox.Show("線分数が上限（" + GetMaxCount() + string.Format("）に達しています。"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return -1;
        }
        SetCopy(i, nz);
        if (i >= my_Count)
            my_Count++;
        return i;
    }

    // 線分情報　削除
    public void DelLine(int ln)
    {
        // Overwrites the slot with a new default CLineZokusei; my_Count is not lowered.
        CLineZokusei nz = new CLineZokusei();
        SetCopy(ln, nz);
    }

    /*------------------------*/
    /* 線分情報　ソート削除 */
    /*------------------------*/
    //引数は削除する線分配列
    public void SortDelLine(int[] deline, int dcnt)
    {
        if (dcnt < 1)
            return;

        int scnt, pln, mln;
        int cnt = my_Count;
        scnt = 0;
        pln = dcnt - 1;
        mln = cnt - 1;
        while (true)
        {
            if (pln < scnt)
                break;

            // The last slot is not the highest number still to delete, so that line is kept by
            // moving it into the lowest pending slot.
            if (mln > deline[pln]) //削除配列の最後の要素 大
            {
                SetCopy(deline[scnt], GetCopy(mln));
                Line[mln].SetFlag(-1);
                mln--;
                scnt++;
            }
            else //削除配列の最後の要素 小
            {
                // The last slot is itself the highest number still to delete, so it is simply
                // freed.
                Line[mln].SetFlag(-1);
                mln--;
                pln--;
            }
            // Each pass removes exactly one slot from the end, so cnt ends at my_Count minus the
            // number of entries processed.
            cnt--;
        }
        my_Count = cnt;
    }
}
