//--------------------------
//　ブロック情報クラス
//--------------------------
using System;
using System.Windows.Forms;
using System.Drawing;
namespace WENKSI;

/// <summary>
/// Holds the attributes of one block; CBlock keeps a pool of these and treats a negative PenNo as
/// an empty slot.
/// </summary>
public class CBlockZokusei
{
    /// <summary>
    /// Set to -1 by Initial, which marks the slot as free; AddBlock writes the slot index here, and
    /// SelBlock skips any block where it is negative.
    /// </summary>
    private int PenNo;
    /// <summary>
    /// Starts at 1; when SelBlock is called with sw == 1, it skips blocks whose flag is 0.
    /// </summary>
    private Int16 DrawFlag;
    private int DrawNo;
    private Color FillClr;
    /// <summary>
    /// SelBlock measures distance from this position, and AddBlock copies it into DrawXY when the
    /// block is stored.
    /// </summary>
    private CPointD Point;
    private Int16 WaterSw;
    private Int16 TutiSw;
    private Int16 WCalSw;
    private Int16 SCalSw;
    private double W1;
    private double W2;
    private double W3;
    private double K;
    private double C0;
    private double F;
    private double RU;
    private Int16 SunaSw; //砂柱情報
    private double SunaAs;
    private double SunaN;
    private double SunaW1;
    private double SunaW3;
    private double SunaF;
    private double SunaCP;
    private double SunaU;
    private Int16 DrawMuki;
    private CPointD DrawXY;
    private CPointD XYMin;
    private CPointD XYMax;

    /// <summary>
    /// Runs Initial so that a new object already holds the default values that CBlock uses to mean
    /// "free slot".
    /// </summary>
    public CBlockZokusei()
    {
        Initial();
    }

    /// <summary>
    /// Makes a shallow copy with MemberwiseClone, detached from the pool slot it came from.
    /// </summary>
    public CBlockZokusei Clone()
    {
        return (CBlockZokusei)MemberwiseClone();
    }

    /// <summary>
    /// Resets every field. PenNo and DrawNo become -1, DrawFlag and TutiSw become 1, DrawMuki
    /// becomes -1, and the points go to the origin; all other switches and values become 0.
    /// </summary>
    public void Initial()
    {
        PenNo = -1;
        DrawFlag = 1;
        DrawNo = -1;
        FillClr = System.Drawing.Color.White;
        Point = new CPointD(0.0, 0.0);
        WaterSw = 0;
        TutiSw = 1;
        WCalSw = SCalSw = 0;
        W1 = W2 = W3 = 0.0;
        K = C0 = F = RU = 0.0;
        SunaSw = 0;
        SunaAs = SunaN = SunaW1 = SunaW3 = SunaF = 0.0;
        SunaCP = SunaU = 0.0;
        DrawMuki = -1;
        DrawXY = new CPointD(0.0, 0.0);
        XYMin = new CPointD(0.0, 0.0);
        XYMax = new CPointD(0.0, 0.0);
    }

    public int GetPenNo()
    {
        return PenNo;
    }

    public void SetPenNo(int pno)
    {
        PenNo = pno;
    }

    public Int16 GetDrawFlag()
    {
        return DrawFlag;
    }

    public void SetDrawFlag(Int16 flg)
    {
        DrawFlag = flg;
    }

    public int GetDrawNo()
    {
        return DrawNo;
    }

    public void SetDrawNo(int dno)
    {
        DrawNo = dno;
    }

    public Color GetFillClr()
    {
        return FillClr;
    }

    public void SetFillClr(Color clr)
    {
        FillClr = clr;
    }

    public CPointD GetPoint()
    {
        return Point;
    }

    public void SetPoint(CPointD xy)
    {
        Point = xy;
    }

    public Int16 GetWaterSw()
    {
        return WaterSw;
    }

    public void SetWaterSw(Int16 sw)
    {
        WaterSw = sw;
    }

    public Int16 GetTutiSw()
    {
        return TutiSw;
    }

    public void SetTutiSw(Int16 sw)
    {
        TutiSw = sw;
    }

    public Int16 GetWCalSw()
    {
        return WCalSw;
    }

    public void SetWCalSw(Int16 sw)
    {
        WCalSw = sw;
    }

    public Int16 GetSCalSw()
    {
        return SCalSw;
    }

    public void SetSCalSw(Int16 sw)
    {
        SCalSw = sw;
    }

    public double GetW1()
    {
        return W1;
    }

    public void SetW1(double w)
    {
        W1 = w;
    }

    public double GetW2()
    {
        return W2;
    }

    public void SetW2(double w)
    {
        W2 = w;
    }

    public double GetW3()
    {
        return W3;
    }

    public void SetW3(double w)
    {
        W3 = w;
    }

    public double GetK()
    {
        return K;
    }

    public void SetK(double k)
    {
        K = k;
    }

    public double GetC0()
    {
        return C0;
    }

    public void SetC0(double c)
    {
        C0 = c;
    }

    public double GetF()
    {
        return F;
    }

    public void SetF(double f)
    {
        F = f;
    }

    public double GetRu()
    {
        return RU;
    }

    public void SetRu(double ru)
    {
        RU = ru;
    }

    public Int16 GetSunaSw()
    {
        return SunaSw;
    }

    public void SetSunaSw(Int16 sw)
    {
        SunaSw = sw;
    }

    public double GetSunaAs()
    {
        return SunaAs;
    }

    public void SetSunaAs(double a)
    {
        SunaAs = a;
    }

    public double GetSunaN()
    {
        return SunaN;
    }

    public void SetSunaN(double n)
    {
        SunaN = n;
    }

    public double GetSunaW1()
    {
        return SunaW1;
    }

    public void SetSunaW1(double w)
    {
        SunaW1 = w;
    }

    public double GetSunaW3()
    {
        return SunaW3;
    }

    public void SetSunaW3(double w)
    {
        SunaW3 = w;
    }

    public double GetSunaF()
    {
        return SunaF;
    }

    public void SetSunaF(double f)
    {
        SunaF = f;
    }

    public double GetSunaCP()
    {
        return SunaCP;
    }

    public void SetSunaCP(double cp)
    {
        SunaCP = cp;
    }

    public double GetSunaU()
    {
        return SunaU;
    }

    public void SetSunaU(double u)
    {
        SunaU = u;
    }

    public Int16 GetDrawMuki()
    {
        return DrawMuki;
    }

    public void SetDrawMuki(Int16 sw)
    {
        DrawMuki = sw;
    }

    public CPointD GetDrawXY()
    {
        return DrawXY;
    }

    public void SetDrawXY(CPointD xy)
    {
        DrawXY = xy;
    }

    public CPointD GetXYMin()
    {
        return XYMin;
    }

    public void SetXYMin(CPointD xy)
    {
        XYMin = xy;
    }

    public CPointD GetXYMax()
    {
        return XYMax;
    }

    public void SetXYMax(CPointD xy)
    {
        XYMax = xy;
    }
}

/// <summary>
/// Fixed pool of GlobalObjects.MAX_BLOCK block slots. my_Count is a high-water mark: slots below it
/// can still be free (PenNo &lt; 0) after DelBlock. Scans run only up to my_Count, and the search
/// for a free slot runs up to my_MaxCount.
/// </summary>
public class CBlock
{
    /// <summary>
    /// Four fill colours, filled in by Initial.
    /// </summary>
    public Color[] BlkColor;
    private int my_Count;
    private int my_MaxCount;
    private CBlockZokusei[] Block;

    /// <summary>
    /// Allocates the colour and slot arrays, but the slots stay null until Initial runs, so Initial
    /// must be called before any other member.
    /// </summary>
    public CBlock()
    {
        BlkColor = new Color[4];
        my_MaxCount = GlobalObjects.MAX_BLOCK;
        Block = new CBlockZokusei[my_MaxCount];
    }

    public void Initial()
    {
        BlkColor[0] = System.Drawing.Color.Tan;
        BlkColor[1] = System.Drawing.Color.LightBlue;
        BlkColor[2] = System.Drawing.Color.Silver;
        BlkColor[3] = System.Drawing.Color.Khaki;
        my_Count = 0;
        for (int i = 0; i < my_MaxCount; i++)
        {
            Block[i] = new CBlockZokusei();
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

    /// <summary>
    /// Changes only the bound used by the loops in Initial and AddBlock; the Block array keeps the
    /// length set in the constructor.
    /// </summary>
    public void SetMaxCount(int cnt)
    {
        my_MaxCount = cnt;
    }

    /// <summary>
    /// Returns the stored object itself, so changes made through it go straight into the pool.
    /// </summary>
    public CBlockZokusei GetZokusei(int bn)
    {
        return Block[bn];
    }

    /// <summary>
    /// Returns a detached clone, so editing the copy leaves the slot unchanged until SetCopy writes
    /// it back.
    /// </summary>
    public CBlockZokusei GetCopy(int bn)
    {
        return Block[bn].Clone();
    }

    /// <summary>
    /// Copies each field into the existing slot object instead of replacing the object, so
    /// references already taken with GetZokusei stay valid and see the new values.
    /// </summary>
    public void SetCopy(int bn, CBlockZokusei bz)
    {
        Block[bn].SetPenNo(bz.GetPenNo());
        Block[bn].SetDrawFlag(bz.GetDrawFlag());
        Block[bn].SetDrawNo(bz.GetDrawNo());
        Block[bn].SetFillClr(bz.GetFillClr());
        Block[bn].SetPoint(bz.GetPoint());
        Block[bn].SetWaterSw(bz.GetWaterSw());
        Block[bn].SetTutiSw(bz.GetTutiSw());
        Block[bn].SetWCalSw(bz.GetWCalSw());
        Block[bn].SetSCalSw(bz.GetSCalSw());
        Block[bn].SetW1(bz.GetW1());
        Block[bn].SetW2(bz.GetW2());
        Block[bn].SetW3(bz.GetW3());
        Block[bn].SetK(bz.GetK());
        Block[bn].SetC0(bz.GetC0());
        Block[bn].SetF(bz.GetF());
        Block[bn].SetRu(bz.GetRu());
        Block[bn].SetSunaSw(bz.GetSunaSw());
        Block[bn].SetSunaAs(bz.GetSunaAs());
        Block[bn].SetSunaN(bz.GetSunaN());
        Block[bn].SetSunaW1(bz.GetSunaW1());
        Block[bn].SetSunaW3(bz.GetSunaW3());
        Block[bn].SetSunaF(bz.GetSunaF());
        Block[bn].SetSunaCP(bz.GetSunaCP());
        Block[bn].SetSunaU(bz.GetSunaU());
        Block[bn].SetDrawMuki(bz.GetDrawMuki());
        Block[bn].SetDrawXY(bz.GetDrawXY());
        Block[bn].SetXYMin(bz.GetXYMin());
        Block[bn].SetXYMax(bz.GetXYMax());
    }

    /// <summary>
    /// Returns the index of the used block whose Point is nearest to (mx, my), or -1 when none
    /// qualifies. Example: with blocks at (0,0) and (3,4) and a click at (3,3), the distances are
    /// about 4.24 and 1, so it returns 1. On a tie the lower index wins, because the comparison is
    /// strict.
    /// </summary>
    public int SelBlock(double mx, double my, int sw)
    {
        int i;
        double dis;
        // Large starting distance, so the first qualifying block always replaces it.
        double dismim = 999999999.99;
        int selbd = -1;

        for (i = 0; i < my_Count; i++)
        {
            CBlockZokusei bz = GetZokusei(i);
            if (bz.GetPenNo() >= 0)
            {
                if (sw == 1 && bz.GetDrawFlag() == 0)
                    continue;
                CPointD pd = bz.GetPoint();
                dis = Math.Sqrt(Math.Pow(pd.x - mx, 2.0) + Math.Pow(pd.y - my, 2.0));
                if (dis < dismim)
                {
                    selbd = i;
                    dismim = dis;
                }
            }
        }
        return (selbd);
    }

    /// <summary>
    /// Stores nz in the lowest free slot, which reuses any gap left by DelBlock, and returns that
    /// index, or -1 when the pool is full. Before copying, it writes the slot index into nz's PenNo
    /// and DrawNo and copies Point into DrawXY, so the caller's object is changed too. Example:
    /// slots 0 and 1 are used, 1 is deleted, and my_Count is 2; the method returns 1 and my_Count
    /// stays 2.
    /// </summary>
    public int AddBlock(CBlockZokusei nz)
    {
        int i;

        for (i = 0; i < my_MaxCount; i++)
        {
            CBlockZokusei bkz = GetZokusei(i);
            if (0 > bkz.GetPenNo())
                break;
        }
        // No free slot below my_MaxCount: shows a warning and stores nothing.
        if (i == my_MaxCount)
        {
            MessageBox.Show("ブロック数が上限（" + GetMaxCount() + string.Format("）に達しています。"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return -1;
        }
        nz.SetPenNo(i);
        nz.SetDrawNo(i);
        nz.SetDrawXY(nz.GetPoint());
        SetCopy(i, nz);

        // my_Count grows only when the chosen slot lies at or past the current high-water mark.
        if (i >= my_Count)
            my_Count++;

        return i;
    }

    // ブロック情報　削除
    public void DelBlock(int bn)
    {
        // Overwrites the slot with default values, so PenNo becomes -1 and the slot is free again.
        // my_Count is not lowered, so later scans still visit this slot and skip it by its PenNo.
        CBlockZokusei nz = new CBlockZokusei();
        SetCopy(bn, nz);
    }
}
