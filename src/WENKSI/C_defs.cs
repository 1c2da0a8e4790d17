/*
 * Keeps drawing data in memory. CTriLine holds a fixed-size array of start and end point-number
 * pairs; the other classes are plain records with public fields that their constructors reset
 * through Initial. None of these types call each other. In CTriLine the count and the array must
 * stay in step, so its calls run in the order SetmyCount, NewMemTriLine, then GetTriLine or
 * SetTriLine.
 */
using System.Windows.Forms;
namespace WENKSI;
//------------------------------------
// TriLineClass
//------------------------------------
public struct CTriLineZokusei
{
    public int PointSt;  //　開始ポイント番号
    public int PointEd;  //  終了ポイント番号

    /// <summary>
    /// Both point numbers are stored as given; nothing checks that they are in range or that they
    /// differ.
    /// </summary>
    public CTriLineZokusei(int st, int ed)
    {
        PointSt = st;
        PointEd = ed;
    }
}
/// <summary>
/// List of point-number pairs. The array is sized from my_Count, so SetmyCount must come before
/// NewMemTriLine.
/// </summary>
public class CTriLine
{
    // *** private メンバ
    private int my_Count;             // 線数
    /// <summary>
    /// Stays null until NewMemTriLine runs. The guards in GetTriLine and SetTriLine test my_Count,
    /// not this array's length, so the array has to be reallocated whenever the count changes.
    /// </summary>
    private CTriLineZokusei[] TriLine;

    public CTriLine()
    {

    }

    // **************************
    // * TriLineクラス初期処理　*
    // **************************
    public void Initial()
    {
        // Clears both the count and the array, so SetmyCount and NewMemTriLine must run again
        // before any pair is read or stored.
        my_Count = 0;
        TriLine = null;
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
        // Only records the count; the array keeps its old size until NewMemTriLine is called.
        my_Count = cnt;
    }

    // **************************
    // * メモリ処理　　　　　　　　  *
    // **************************
    public void NewMemTriLine()
    {
        // A zero or negative count leaves TriLine as it was, so a previous array, or null,
        // survives the call.
        if (my_Count <= 0) return;

        // Any earlier contents are dropped, and every new element starts as the default pair (0,
        // 0). For a count of 3, indexes 0 to 2 become valid.
        TriLine = new CTriLineZokusei[my_Count];
    }
    // ********************
    // * メモリ開放 　　　　*
    // ********************
    public void DelMemTriLine()
    {
        // my_Count is left as it is, so Initial is the call that resets both the count and the
        // array.
        TriLine = null;
    }

    // ********************
    // * 属性データ取得
    // ********************
    public CTriLineZokusei GetTriLine(int index)
    {
        // Out of range, this returns the pair (0, 0) instead of throwing.
        if (index < 0 || index >= my_Count) return new CTriLineZokusei(0, 0);

        // Because the pair is a struct, it is returned as a copy. Changing its fields does not
        // alter the stored entry; only SetTriLine can replace it.
        return TriLine[index];
    }

    /// <summary>
    /// Out-of-range indexes are ignored silently.
    /// </summary>
    public void SetTriLine(int index, CTriLineZokusei cald)
    {
        if (index < 0 || index >= my_Count) return;

        // Stored by value, so later changes the caller makes to cald do not reach the array.
        TriLine[index] = cald;
    }
}
/// <summary>
/// Plain drawing records. Each constructor calls Initial, so every number starts at 0 and every
/// string starts empty, never null.
/// </summary>
public class CLtype
{
    public double rl;
    public double dl;
    public int lt;
    public int lno;
    public string name;


    public CLtype()
    {
        Initial();
    }
    // *********************
    // * CLtype 初期処理
    // *********************
    public void Initial()
    {
        // Initial overwrites every field, so it can also be called later to reset an instance for
        // reuse.
        rl = 0;
        dl = 0;
        lt = 0;
        lno = 0;
        name = "";
    }
}
/// <summary>
/// Like CLtype, this class and each record class after it calls Initial from its constructor, so a
/// new instance starts with zeroed numbers and any string set to empty.
/// </summary>
public class CLayer
{
    public int lno;
    public int lw;
    public int clno;
    public int pno;
    public string name;

 

    public CLayer()
    {
        Initial();
    }
    // *********************
    // * CLayer 初期処理
    // *********************
    public void Initial()
    {
        lno = 0;
        lw = 0;
        clno = 0;
        pno = 0;
        name = "";
    }
}
public class CDline
{
    public double xa;
    public double ya;
    public double xb;
    public double yb;
    public int pno;

    public CDline()
    {
        Initial();
    }
    // *********************
    // * CDline 初期処理
    // *********************
    public void Initial()
    {
        xa = 0;
        ya = 0;
        xb = 0;
        yb = 0;
        pno = 0;
    }
}
public class CPlline
{
    public double xa;
    public double ya;
    public int psw;
    public int csw;
    public int pno;

    public CPlline()
    {
        Initial();
    }
    // *********************
    // * CPlline 初期処理
    // *********************
    public void Initial()
    {
        xa = 0;
        ya = 0;
        psw = 0;
        csw = 0;
        pno = 0;
    }

}
public class CAploff
{
    public double xa;
    public double ya;
    public double r;
    public int pk;
    public int pno;

    public CAploff()
    {
        Initial();
    }
    // *********************
    // * CAploff 初期処理
    // *********************
    public void Initial()
    {
        xa = 0;
        ya = 0;
        r = 0;
        pk = 0;
        pno = 0;
    }
}
public class CGcir
{
    public double xs;
    public double ys;
    public double xc;
    public double yc;
    public double xe;
    public double ye;
    public int ic;
    public int pno;

    public CGcir()
    {
        Initial();
    }
    // *********************
    // * CGcir 初期処理
    // *********************
    public void Initial()
    {
        xs = 0;
        ys = 0;
        xc = 0;
        yc = 0;
        xe = 0;
        ye = 0;
        ic = 0;
        pno = 0;
    }
}
public class CArohd
{
    public double xa;
    public double ya;
    public double xb;
    public double yb;
    public double al;
    public double aw;
    public int ic;
    public int pno;

    public CArohd()
    {
        Initial();
    }
    // *********************
    // * CArohd 初期処理
    // *********************
    public void Initial()
    {
        xa = 0;
        ya = 0;
        xb = 0;
        yb = 0;
        al = 0;
        aw = 0;
        ic = 0;
        pno = 0;
    }
}
public class CVkanji
{
    public double posx;
    public double posy;
    public double height;
    public double width;
    public double space;
    public string moji;
    public double rad;
    public int pno;

    public CVkanji()
    {
        Initial();
    }
    // *********************
    // * CVkanji 初期処理
    // *********************
    public void Initial()
    {
        posx = 0;
        posy = 0;
        height = 0;
        width = 0;
        space = 0;
        // moji starts as an empty string rather than null, so string methods can be called on it
        // right after construction.
        moji = "";
        rad = 0;
        pno = 0;
    }
}
public class CJun
{
    public int cmdkind;
    public int cmdnum;

    public CJun()
    {
        Initial();
    }
    // *********************
    // * CJun 初期処理
    // *********************
    public void Initial()
    {
        cmdkind = 0;
        cmdnum = 0;
    }
}
