//---------------------------
//　計算結果情報クラス
//---------------------------
using System;
namespace WENKSI;

/// <summary>
/// One calculation result as stored by CDigitalMap, which searches these by CXY, filters them by DM
/// and sets their draw fields.
/// </summary>
public class CCalValue
{
    /// <summary>
    /// CDigitalMap.SearchVal only matches entries with DM 1. SetDrawAnswer reads DrawEnkSw[DM - 1]
    /// for DM in 1..GlobalObjects.MAX_ENKSW, so DM 3, for example, reads entry 2.
    /// </summary>
    private Int16 DM;
    private double FF;
    private double RR;
    private CPointD CXY;
    private CPointD SGXY;
    private CPointD EGXY;

    /// <summary>
    /// Set to 1 or -1 by CDigitalMap.SetDrawAnswer, depending on the switch for this entry's DM.
    /// </summary>
    private Int16 DrawFSw;
    private CPointD DrawFXY;
    private Int16 DrawCSw;
    /// <summary>
    /// In CDigitalMap.AddValue, an entry with TFSw true replaces one with false at the same CXY,
    /// and an entry with false never replaces one with true.
    /// </summary>
    private bool TFSw;
    private Int16 KindFSw;

    public CCalValue()
    {
        Initial();
    }

    /// <summary>
    /// Shallow copy made with MemberwiseClone.
    /// </summary>
    public CCalValue Clone()
    {
        return (CCalValue)MemberwiseClone();
    }

    /// <summary>
    /// Defaults are DrawFSw 1, KindFSw -1 and TFSw false; everything else is zero or the origin.
    /// </summary>
    public void Initial()
    {
        DM = 0;
        FF = 0.0;
        RR = 0.0;
        CXY = new CPointD(0.0, 0.0);
        SGXY = new CPointD(0.0, 0.0);
        EGXY = new CPointD(0.0, 0.0);
        DrawFSw = 1;
        DrawFXY = new CPointD(0.0, 0.0);
        DrawCSw = 0;
        TFSw = false;
        KindFSw = -1;
    }

    public Int16 GetDM()
    {
        return DM;
    }

    public void SetDM(Int16 dm)
    {
        DM = dm;
    }

    public double GetFF()
    {
        return FF;
    }

    public void SetFF(double ff)
    {
        FF = ff;
    }

    public double GetRR()
    {
        return RR;
    }

    public void SetRR(double rr)
    {
        RR = rr;
    }

    public CPointD GetCXY()
    {
        return CXY;
    }

    public void SetCXY(CPointD xy)
    {
        CXY = xy;
    }

    public CPointD GetSGXY()
    {
        return SGXY;
    }

    public void SetSGXY(CPointD xy)
    {
        SGXY = xy;
    }

    public CPointD GetEGXY()
    {
        return EGXY;
    }

    public void SetEGXY(CPointD xy)
    {
        EGXY = xy;
    }

    public Int16 GetDrawFSw()
    {
        return DrawFSw;
    }

    public void SetDrawFSw(Int16 sw)
    {
        DrawFSw = sw;
    }

    public CPointD GetDrawFXY()
    {
        return DrawFXY;
    }

    public void SetDrawFXY(CPointD xy)
    {
        DrawFXY = xy;
    }

    public Int16 GetDrawCSw()
    {
        return DrawCSw;
    }

    public void SetDrawCSw(Int16 sw)
    {
        DrawCSw = sw;
    }

    public bool GetTFSw()
    {
        return TFSw;
    }

    public void SetTFSw(bool sw)
    {
        TFSw = sw;
    }

    public Int16 GetKindFSw()
    {
        return KindFSw;
    }

    public void SetKindFSw(Int16 sw)
    {
        KindFSw = sw;
    }
}
