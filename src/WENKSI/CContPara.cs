/*
 * Contour parameters: Z1/Z2, Pitch (0.1 after Initial), two colour values, and EList, whose length
 * is ElseCnt. Set ElseCnt first, then NewMemEList allocates the list, skipping the allocation when
 * ElseCnt is 0 or less.
 */
namespace WENKSI;
//-----------------
//　等高線Para
//------------------
public class CContPara
{
    public double Z1;
    public double Z2;
    public double Pitch;
    public int ElseCnt;
    public double[] EList;
    public double ClrR1;
    public double ClrR2;

    public CContPara()
    {
    }

    public void Initial()
    {
        Z1 = 0.0;
        Z2 = 0.0;
        Pitch = 0.1;
        ElseCnt = 0;
        ClrR1 = 0.0;
        ClrR2 = 0.0;
        EList = null;
    }

    //-----------------
    //　等高線配列確保
    //-----------------
    public void NewMemEList()
    {
        if (ElseCnt <= 0)
            return;
        EList = new double[ElseCnt];
    }

    //-----------------
    //　等高線配列解放
    //-----------------
    public void DelMemEList()
    {
        EList = null;
    }
}
