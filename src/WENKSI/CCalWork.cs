namespace WENKSI;
//------------------------
//　計算用作業データクラス
//------------------------
public class CCalWork
{
    /// <summary>
    /// Public scratch fields for one circle calculation.
    /// </summary>
    public short DM;        //D/M
    public double FF;       //ミンマックスF値
    public double RR;       //ミンマックスR値
    public CPointD CXY;       //チェック座標値
    public CPointD DXY;       //ドラッグ座標値
    public CPointD SLXY;      //すべりの始点（線分）
    public CPointD ELXY;      //すべりの終点（線分）
    public CPointD SGXY;      //スグリ円の始点
    public CPointD EGXY;      //スグリ円の終点
    public double SR;       //始点 
    public double ER;       //終点 
    public double MDA;      //　モーメント駆動 A
    public double MDWA;     //　モーメント駆動 Wa
    public double MDWW;     //　モーメント駆動 Ww
    public double MDWJ;     //　モーメント駆動 Wj
    public double MDWR;     //　モーメント駆動 Wj2
    public double MDWL;     //　モーメント駆動 Wj3
    public double MDH;      //　モーメント駆動 H
    public double MDK;      //　モーメント駆動 K
    public double MRA;      //　モーメント抵抗 A
    public double MRFA;     //　モーメント抵抗 FA
    public double MRFW;     //　モーメント抵抗 FW
    public double MRFJ;     //　モーメント抵抗 FJ
    public double MRC;      //　モーメント抵抗 c
    public double MRH;      //　モーメント抵抗 Rr/cosa
    public short DistMin;   //距離最小計算方法
    public short[] ConSui;
    public bool TFSw;        //スグリ円

    public CCalWork()
    {
        // Initial writes indices 0 to 2, so this array must keep exactly three entries.
        ConSui = new short[3];
    }

    /// <summary>
    /// Resets the fields for a new circle. DM, RR, CXY, DXY and DistMin are not touched here, so
    /// they keep whatever values they last held.
    /// </summary>
    public void Initial()
    {
        FF = 999999.9;
        // The start and end points open at ±999999.9 so that the first real value narrows them.
        SLXY = new CPointD(-999999.9, 0.0);
        ELXY = new CPointD(999999.9, 0.0);
        SGXY = new CPointD(-999999.9, 0.0);
        EGXY = new CPointD(999999.9, 0.0);
        SR = -999999.9;
        ER = 999999.9;
        // The moment terms restart at zero, so no value from an earlier circle carries into the
        // next one.
        MDA = 0.0;
        MDWA = MDWW = MDWJ = MDWR = MDWL = 0.0;
        MDH = MDK = 0.0;
        MRA = 0.0;
        MRFA = MRFW = MRFJ = 0.0;
        MRC = MRH = 0.0;
        for (int i = 0; i < 3; i++)
        {
            // -1 in all three entries means no value has been set.
            ConSui[i] = -1;
        }
        TFSw = false;
    }
}
