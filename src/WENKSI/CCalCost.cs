/*
 * Holds five moment totals and an AA array with one entry per block, sized
 * GlobalObjects.MAX_BLOCK; Initial sets all of them to zero so the object can be reused.
 */
namespace WENKSI;
//------------------------
//　計算用コスト格納クラス
//------------------------
public class CCalCost
{
    public double MDWW;
    public double MDWJ;
    public double MRFW;
    public double MRFJ;
    public double MRC;
    public double[] AA;

    public CCalCost()
    {
        AA = new double[GlobalObjects.MAX_BLOCK];
    }

    public void Initial()
    {
        MDWW = MDWJ = 0.0;
        MRFW = MRFJ = MRC = 0.0;
        for (int i = 0; i < GlobalObjects.MAX_BLOCK; i++)
        {
            AA[i] = 0.0;
        }
    }
}
