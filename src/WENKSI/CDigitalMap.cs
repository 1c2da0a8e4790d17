//----------------------
//　計算結果クラス
//----------------------
using System;
namespace WENKSI;

/// <summary>
/// Fixed pool of up to GlobalObjects.MAX_ANSWER results, plus an int grid LSsw and a Min1F/Max1F
/// pair. The constructor only allocates the slot array; Initial creates every slot, resets the
/// counts and drops the grid.
/// </summary>
public class CDigitalMap
{
    /// <summary>
    /// Number of stored results; AddValue appends at this index.
    /// </summary>
    private int my_Count;
    private int my_MaxCount;
    private CCalValue[] Value;

    private int xx_Count;
    private int yy_Count;
    /// <summary>
    /// Indexed [y, x]; allocated by NewMemLSsw once SetxxCount and SetyyCount have been called.
    /// </summary>
    private int[,] LSsw;
    private double Min1F;
    private double Max1F;

    public CDigitalMap()
    {
        my_MaxCount = GlobalObjects.MAX_ANSWER;
        Value = new CCalValue[my_MaxCount];
    }

    public void Initial()
    {
        my_Count = 0;
        for (int i = 0; i < my_MaxCount; i++)
        {
            Value[i] = new CCalValue();
        }

        xx_Count = yy_Count = 0;
        Min1F = Max1F = 0.0;
        LSsw = null;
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

    public int GetxxCount()
    {
        return xx_Count;
    }

    public void SetxxCount(int cnt)
    {
        xx_Count = cnt;
    }

    public int GetyyCount()
    {
        return yy_Count;
    }

    public void SetyyCount(int cnt)
    {
        yy_Count = cnt;
    }

    public double GetMin1F()
    {
        return Min1F;
    }

    public void SetMin1F(double mf)
    {
        Min1F = mf;
    }

    public double GetMax1F()
    {
        return Max1F;
    }

    public void SetMax1F(double mf)
    {
        Max1F = mf;
    }

    public CCalValue GetValue(int index)
    {
        return Value[index];
    }

    public CCalValue GetCopy(int index)
    {
        return Value[index].Clone();
    }

    /// <summary>
    /// Copies each field into the existing slot object, so references from GetValue stay valid.
    /// </summary>
    public void SetCopy(int index, CCalValue cv)
    {
        Value[index].SetDM(cv.GetDM());
        Value[index].SetFF(cv.GetFF());
        Value[index].SetRR(cv.GetRR());
        Value[index].SetCXY(cv.GetCXY());
        Value[index].SetSGXY(cv.GetSGXY());
        Value[index].SetEGXY(cv.GetEGXY());
        Value[index].SetDrawFSw(cv.GetDrawFSw());
        Value[index].SetDrawFXY(cv.GetDrawFXY());
        Value[index].SetDrawCSw(cv.GetDrawCSw());
        Value[index].SetTFSw(cv.GetTFSw());
        Value[index].SetKindFSw(cv.GetKindFSw());
    }

    /// <summary>
    /// Returns -1 for any index outside the grid.
    /// </summary>
    public int GetLSsw(int idy, int idx)
    {
        if (idx < 0 || idx >= xx_Count)
            return -1;
        if (idy < 0 || idy >= yy_Count)
            return -1;
        return LSsw[idy, idx];
    }

    public void SetLSsw(int idy, int idx, int pn)
    {
        // A write is ignored when idx ≥ xx_Count or idy ≥ yy_Count.
        if (idx < xx_Count && idy < yy_Count)
            LSsw[idy, idx] = pn;
    }

    // 最小値探索用LSsw確保
    public void NewMemLSsw()
    {
        // Both counts must be positive; otherwise LSsw is left as it was.
        if (xx_Count <= 0 || yy_Count <= 0)
            return;
        LSsw = new int[yy_Count, xx_Count];
    }

    /// <summary>
    /// Returns the index of the stored result whose CXY is nearest to (mx, my), whatever its DM, or
    /// -1 when none is stored; on a tie the lower index wins.
    /// </summary>
    public int SelValue(double mx, double my)
    {
        int i;
        double dis;
        double dismim = 999999999.99;
        int selbd = -1;

        for (i = 0; i < my_Count; i++)
        {
            CPointD cp = GetValue(i).GetCXY();
            dis = Math.Sqrt(Math.Pow(cp.x - mx, 2.0) + Math.Pow(cp.y - my, 2.0));
            if (dis < dismim)
            {
                selbd = i;
                dismim = dis;
            }
        }
        return (selbd);
    }

    /// <summary>
    /// Returns the first result with DM 1 whose CXY lies within 0.00001 of (mx, my) on both axes,
    /// or -1. Example: a query at (10, 5.000005) matches a stored (10, 5).
    /// </summary>
    public int SearchVal(double mx, double my)
    {
        int i;
        int selbd = -1;
        for (i = 0; i < my_Count; i++)
        {
            CCalValue cv = GetValue(i);
            if (cv.GetDM() != 1)
                continue;
            CPointD tcp = cv.GetCXY();
            if (Math.Abs(tcp.x - mx) <= 0.00001 && Math.Abs(tcp.y - my) <= 0.00001)
            {
                selbd = i;
                break;
            }
        }
        return (selbd);
    }

    /// <summary>
    /// Keeps at most one result per CXY, matched within 1e-8 on each axis, and returns the index
    /// written or kept. At a match: a new TFSw true replaces an old false; a new false never
    /// replaces an old true; with equal TFSw the new entry replaces the old only if its FF is lower
    /// by more than 1e-7. Example: an old FF of 1.20 is replaced by 1.15, but with 1.25 the old
    /// index is returned untouched.
    /// </summary>
    public int AddValue(CCalValue nv)
    {
        int i;
        CPointD chkPd;

        chkPd = nv.GetCXY();

        for (i = 0; i < my_Count; i++)
        {
            CCalValue cv = GetValue(i);
            CPointD cp = cv.GetCXY();
            if (Math.Abs(chkPd.x - cp.x) < 0.00000001 && Math.Abs(chkPd.y - cp.y) < 0.00000001)
            {
                if (nv.GetTFSw() == true && cv.GetTFSw() == false)
                {
                    // The break leaves i at the matched index, so SetCopy below overwrites that
                    // entry.
                    break;
                }
                else if (nv.GetTFSw() == false && cv.GetTFSw() == true)
                {
                    return i;
                }
                if (nv.GetFF() < cv.GetFF() - 0.0000001)
                {
                    break;
                }
                else
                    return i;
            }
        }
        // The limit applies only when appending; replacing a matched entry still works when the
        // pool is full.
        if (i == my_Count && my_Count == my_MaxCount)
        {
            System.Windows.Forms.MessageBox.Show("計算結果数が上限（"+GetMaxCount()+string.Format("）に達しています。"),System.Windows.Forms.Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning);
            return -1;
        }
        SetCopy(i, nv);
        // The count grows only when the result was appended rather than replacing an entry.
        if (i >= my_Count)
            my_Count++;

        return i;
    }

    /// <summary>
    /// For each result with DM in 1..GlobalObjects.MAX_ENKSW, sets DrawFSw to 1 when DrawEnkSw[DM -
    /// 1] is 1 and to -1 otherwise, resets DrawFXY to CXY and sets DrawCSw to 0. Results with any
    /// other DM are left unchanged.
    /// </summary>
    public void SetDrawAnswer(Int16[] DrawEnkSw)
    {
        int i;
        Int16 dm;

        for (i = 0; i < my_Count; i++)
        {
            CCalValue cv = GetValue(i);
            dm = cv.GetDM();
            if (dm >= 1 && dm <= GlobalObjects.MAX_ENKSW)
            {
                if (DrawEnkSw[dm - 1] == 1)
                {
                    cv.SetDrawFSw(1);
                }
                else
                {
                    cv.SetDrawFSw(-1);
                }
                cv.SetDrawFXY(cv.GetCXY());
                cv.SetDrawCSw(0);
            }
        }
    }
}
