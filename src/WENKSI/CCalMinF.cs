//---------------------------
//　最小Ｆ値情報クラス
//---------------------------
using System;
namespace WENKSI;

/// <summary>
/// Holds one set of F, R, coordinate and moment values, read and written through paired getters and
/// setters. The constructor only allocates ConSui, so Initial must run before the point fields are
/// read.
/// </summary>
public class CCalMinF
{
    /// <summary>
    /// Initial sets FF to the large value 999999.9, while RR and the moment values start at 0.
    /// </summary>
    private double FF;
    private double RR;
    private CPointD CXY;
    private CPointD DXY;
    private CPointD SGXY;
    private CPointD EGXY;
    private double MDA;
    private double MRA;
    private double MRFA;
    private double MRC;
    private double MRH;
    private double MRY;
    private Int16 DistMin;
    /// <summary>
    /// Always exactly three entries, allocated in the constructor; Initial sets each of them to -1.
    /// </summary>
    private Int16[] ConSui;
    private bool TFSw;

    public CCalMinF()
    {
        ConSui = new Int16[3];
    }

    /// <summary>
    /// Besides the values above, it sets DistMin to 1 and TFSw to false, and creates a new origin
    /// point for each of the four coordinate fields.
    /// </summary>
    public void Initial()
    {
        FF = 999999.9;
        RR = 0;
        CXY = new CPointD(0.0, 0.0);
        DXY = new CPointD(0.0, 0.0);
        SGXY = new CPointD(0.0, 0.0);
        EGXY = new CPointD(0.0, 0.0);
        MDA = 0;
        MRA = 0;
        MRFA = 0;
        MRC = 0;
        MRH = 0;
        MRY = 0;
        DistMin = 1;
        for (int i = 0; i < 3; i++)
        {
            ConSui[i] = -1;
        }
        TFSw = false;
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

    public CPointD GetDXY()
    {
        return DXY;
    }

    public void SetDXY(CPointD xy)
    {
        DXY = xy;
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

    public double GetMDA()
    {
        return MDA;
    }

    public void SetMDA(double md)
    {
        MDA = md;
    }

    public double GetMRA()
    {
        return MRA;
    }

    public void SetMRA(double mr)
    {
        MRA = mr;
    }

    public double GetMRFA()
    {
        return MRFA;
    }

    public void SetMRFA(double mr)
    {
        MRFA = mr;
    }

    public double GetMRC()
    {
        return MRC;
    }

    public void SetMRC(double mr)
    {
        MRC = mr;
    }

    public double GetMRH()
    {
        return MRH;
    }

    public void SetMRH(double mr)
    {
        MRH = mr;
    }

    public double GetMRY()
    {
        return MRY;
    }

    public void SetMRY(double mr)
    {
        MRY = mr;
    }

    public Int16 GetDistMin()
    {
        return DistMin;
    }

    public void SetDistMin(Int16 dmin)
    {
        DistMin = dmin;
    }

    /// <summary>
    /// No bounds check: an index outside 0..2 throws IndexOutOfRangeException, and the same holds
    /// for SetConSui.
    /// </summary>
    public Int16 GetConSui(int index)
    {
        return ConSui[index];
    }

    public void SetConSui(int index, Int16 csui)
    {
        ConSui[index] = csui;
    }

    public bool GetTFSw()
    {
        return TFSw;
    }

    public void SetTFSw(bool sw)
    {
        TFSw = sw;
    }
}
