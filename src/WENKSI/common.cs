/*
 * Gathers program-wide static values (size limits, growth steps, four recent-file slots,
 * display-flag indexes) and helper routines that the rest of the code calls directly. The
 * conversion helpers return 0 for any input they cannot convert. The 2D geometry routines build on
 * each other: dcal_ktn intersects lines through dcal_vec2, l_soto clips a segment to a box by
 * calling dcal_ktn once per box edge, and dcal_enk intersects a circle with a segment through
 * dcal_asi and jcal_vrt. sort_xy orders and dedupes integer point lists so that search_point2 can
 * binary-search them. The printercheck overloads pick a printer and paper, and GDI declares gdi32
 * calls for drawing on a device context.
 */
using System;
using System.Windows.Forms;
namespace WENKSI;

class GlobalObjects
{
    public static Int32 VERSION_NUMBER = 3301;         // バージョン

    public static int WindArea = 0X8000000;            // 分割した枠座標エリア　　();
    public static int MAX_NENCHAKU = 64;               // 結線
    public static int MAX_ANZEN = 32;                  // 保安器
    public static int MAX_POINT = 1024;                // 結線、保安器以外の線を構成する最大点数
    public static int MAX_LINE = 1024;                 // "
    public static int MAX_BLOCK = 256;                 // "
    public static int MAX_ENKSW = 4;                   // 円（弧）の外接点の最大数(点、線、ブロック)
    public static int MAX_ANSWER = 65536;              // ファイル作成時の最大点数
    public static int LTYPEINC = 10;                   // 増加量
    public static int LAYERINC = 20;
    public static int DLINEINC = 1000;
    public static int PLLINEINC = 1000;
    public static int APLOFFINC = 100;
    public static int GCIRINC = 100;
    public static int AROHDINC = 100;
    public static int VKANJIINC = 100;
    public static int JUNINC = 5000;
    /// <summary>
    /// Holds four recent file entries. recentcnt tells how many are filled.
    /// </summary>
    public static string[] recentfile = new string[4];       // 最新ファイル４件
    public static string gSysPath;                          // Wenksiのあるディレクトリ
    public static short recentcnt;                          // 最新ファイル登録件数

    public static string AppVer;

    // WEnk_Inf.DispFlag の添字（配置メニューが表示をONにする項目）
    public const int FF_DSP_MENU_KEY_DEF = 3;       // 境界線
    public const int FF_DSP_MENU_KEY_VIEW = 7;      // ブロック
    public const int FF_DSP_MENU_FRAME = 8;         // 作図枠
    public const int FF_DSP_MENU_ANALY_SET = 9;     // 円弧中心領域
    public const int FF_DSP_MENU_ANALY = 10;        // 円弧等
    public const int FF_DSP_MENU_KEY_SET = 11;      // 土質強度
    public const int FF_DSP_MENU_LOAD_LOAD = 12;    // 上載荷重
    public const int FF_DSP_MENU_LOAD_PoreP = 13;   // 水圧
    public const int FF_DSP_MENU_LOAD_MAT = 16;     // 矢板受働土圧

    /// <summary>
    ///　文字列をdouble型に変換
    /// </summary>
    public static double conv_stod(object value)
    {
        double retValue;

        try
        {
            retValue = Convert.ToDouble(value);
        }
        catch (Exception e)
        {
            retValue = 0;
        }

        return retValue;
    }
    /// <summary>
    ///　文字列をint型に変換
    /// </summary>
    public static int conv_stoi(object value)
    {
        int retValue;

        try
        {
            // Convert.ToInt32 rounds a double or decimal to the nearest even integer, so 2.5 gives
            // 2 and 3.5 gives 4. A string such as "2.5" is not rounded; it throws, and the catch
            // turns that into 0.
            retValue = Convert.ToInt32(value);
        }
        catch (Exception e)
        {
            retValue = 0;
        }

        return retValue;
    }
    /// <summary>
    ///　文字列をdouble型に変換
    /// </summary>
    public static double conv_stod(string value)
    {
        double retValue;

        try
        {
            // This overload is chosen over the object one when the argument is typed string. A
            // null string gives 0 without an exception, and text that does not parse gives 0
            // through the catch.
            retValue = Convert.ToDouble(value);
        }
        catch (Exception e)
        {
            retValue = 0;
        }

        return retValue;
    }

    /// <summary>
    ///　卦変換サブルーチン
    /// </summary>
    public static int dcal_cvt(
        double xa, double ya,
        double kx, double ky, double cs, double sn, double scl, double gx, double gy,
        out double xk, out double yk)
    {
        double dx, dy, ex, ey;

        // Translates by (kx, ky), rotates by cs and sn, scales by scl, and offsets to (gx, gy).
        // With cs = cos θ and sn = sin θ the rotation is by −θ. For example, point (2, 0), k = (1,
        // 0), cs = 0, sn = 1, scl = 2 and g = (10, 10) give dx = 1, dy = 0, ex = 0, ey = −1, so
        // the result is (10, 8).
        dx = xa - kx;
        dy = ya - ky;
        ex = dx * cs + dy * sn;
        ey = dy * cs - dx * sn;
        xk = gx + (ex * scl);
        yk = gy + (ey * scl);

        // Always returns 0, so the return value carries no status.
        return 0;
    }
    /// <summary>
    ///　ベクトル求積計算サブルーチン
    /// </summary>
    public static double dcal_vec1(
        double xa, double ya, double xb, double yb,
        double xc, double yc, double xd, double yd)
    {
        double k;

        // Dot product of AB and CD. For AB = (0,0)→(4,0) and CD = (0,0)→(1,3) it is 4.
        k = (xb - xa) * (xd - xc) + (yb - ya) * (yd - yc);

        return k;
    }
    /// <summary>
    ///　垂線の足計算サブルーチン
    /// </summary>
    public static int dcal_asi(
       double xa, double ya,
       double xb, double yb,
       double xc, double yc,
       out double xk, out double yk)
    {
        double k, L;

        xk = yk = 0;

        // k becomes the projection parameter AB·AC / |AB|², where 0 is A and 1 is B. For A(0,0),
        // B(4,0), C(1,3): k = 4 / 16 = 0.25, the foot is (1,0) and the return is 0. C(6,2) gives k
        // = 1.5, foot (6,0) and return 1.
        k = dcal_vec1(xa, ya, xb, yb, xa, ya, xc, yc);
        L = (xa - xb) * (xa - xb) + (ya - yb) * (ya - yb);

        // If A and B are less than about 1e-5 apart, there is no line to project onto, so it
        // returns −1 with the foot left at (0,0).
        if (Math.Abs(L) < 1e-10) return -1;

        k /= L;
        xk = xa * (1 - k) + k * xb;
        yk = ya * (1 - k) + k * yb;

        // The small tolerance keeps a foot that lands exactly on an endpoint counted as inside the
        // segment despite rounding.
        if (k < 1 + 1e-9 && k > -1e-9) return 0;

        return 1;
    }
    /// <summary>
    /// 符号付き角度計算サブルーチン
    /// </summary>
    public static double jcal_rad(
        double bx, double by, double xa, double ya, double xb, double yb)
    {
        double rada, radb, rad;
        double pi2 = 2 * Math.PI;

        // Both rays from (bx, by) become angles in [0, 2π). The result is the counterclockwise
        // sweep (in y-up terms) from ray B to ray A. With the base at the origin, A(0,1) and
        // B(1,0) give π/2; swapping them gives −π/2 + 2π = 3π/2.
        rada = Math.Atan2(ya - by, xa - bx);
        radb = Math.Atan2(yb - by, xb - bx);

        if (rada < 0) rada += pi2;
        if (radb < 0) radb += pi2;

        rad = rada - radb;

        if (rad < 0) rad += pi2;
        if (rad > pi2) rad -= pi2;

        return rad;
    }
    /// <summary>
    ///　ベクトル外積計算サブルーチン
    /// </summary>
    public static double dcal_vec2(
        double xa, double ya, double xb, double yb,
        double xc, double yc, double xd, double yd)
    {
        double k;

        // z component of AB × CD: positive when CD turns counterclockwise from AB in y-up terms,
        // and zero when the two are parallel.
        k = (xb - xa) * (yd - yc) - (yb - ya) * (xd - xc);

        return k;
    }
    /// <summary>
    ///　2線の交点サブルーチン
    /// </summary>
    public static int dcal_ktn(
        double xa, double ya,
        double xb, double yb,
        double xc, double yc,
        double xd, double yd,
        out double xk, out double yk)
    {
        double ab, cd, k, l;

        // ab and cd are cross products of the two directions; k and l are the numerators of the
        // parameters along AB and CD. For A(0,0), B(2,0), C(1,−1), D(1,1): ab = 4, k = 2/4 = 0.5,
        // cd = −4 and l = −2/−4 = 0.5, so the point is (1,0) and the return is 0.
        ab = dcal_vec2(xa, ya, xb, yb, xc, yc, xd, yd);
        cd = dcal_vec2(xc, yc, xd, yd, xa, ya, xb, yb);
        k = dcal_vec2(xa, ya, xc, yc, xc, yc, xd, yd);
        l = dcal_vec2(xc, yc, xa, ya, xa, ya, xb, yb);
        xk = yk = 0;

        // Parallel or zero-length lines have no single crossing, so it returns −1 with (0,0).
        if (Math.Abs(ab) < 1e-10) return -1;

        k /= ab;
        // cd equals -ab, so it is nonzero once ab has passed the parallel check.
        l /= cd;

        // The point is taken from the parameter of smaller magnitude, which extrapolates least and
        // keeps rounding error lower.
        if (Math.Abs(k) <= Math.Abs(l))
        {
            xk = xa * (1 - k) + k * xb;
            yk = ya * (1 - k) + k * yb;
        }
        else
        {
            xk = xc * (1 - l) + l * xd;
            yk = yc * (1 - l) + l * yd;
        }

        int retValue = 0;
        // Adds 1 when the crossing lies outside segment AB and 2 when it lies outside CD. So 0
        // means both segments contain it, and 3 means only the infinite lines meet.
        if (k < -1e-9 || k > 1 + 1e-9) retValue += 1;
        if (l < -1e-9 || l > 1 + 1e-9) retValue += 2;

        return retValue;
    }
    /// <summary>
    ///　外接点処理サブルーチン
    /// </summary>
    public static int l_soto(
        ref double sx, ref double sy, ref double ex, ref double ey,
        CPointD zmin, CPointD zmax)
    {
        int swa, swb, cnt;
        double[] tenx = new double[5];
        double[] teny = new double[5];

        swa = swb = cnt = 0;
        // The comparisons are strict, so an endpoint lying exactly on the box edge counts as
        // inside.
        if (sx > zmax.x) swa = 1;
        if (sx < zmin.x) swa = 1;
        if (sy > zmax.y) swa = 1;
        if (sy < zmin.y) swa = 1;

        if (ex > zmax.x) swb = 1;
        if (ex < zmin.x) swb = 1;
        if (ey > zmax.y) swb = 1;
        if (ey < zmin.y) swb = 1;

        // The crossing count is only taken when an endpoint lies outside. A line through a box
        // corner can hit two edges at that corner, and a count of 3 or 4 falls through to return
        // 0.
        if (swa != 0 || swb != 0)
        {
            // The edges tested, in order, are x = zmin.x, y = zmax.y, x = zmax.x and y = zmin.y.
            // Only crossings inside both the segment and the edge (status 0) are counted. A call
            // that fails still writes into slot cnt, but the next call overwrites that slot.
            if (dcal_ktn(sx, sy, ex, ey, zmin.x, zmin.y, zmin.x, zmax.y, out (tenx[cnt]), out (teny[cnt])) == 0) cnt++;
            if (dcal_ktn(sx, sy, ex, ey, zmin.x, zmax.y, zmax.x, zmax.y, out (tenx[cnt]), out (teny[cnt])) == 0) cnt++;
            if (dcal_ktn(sx, sy, ex, ey, zmax.x, zmax.y, zmax.x, zmin.y, out (tenx[cnt]), out (teny[cnt])) == 0) cnt++;
            if (dcal_ktn(sx, sy, ex, ey, zmax.x, zmin.y, zmin.x, zmin.y, out (tenx[cnt]), out (teny[cnt])) == 0) cnt++;

            if (cnt == 0)
            {
                teny = null;
                tenx = null;
                // At least one endpoint is outside and the segment crosses no edge, so it misses
                // the box.
                return -1;
            }
            else if (cnt == 2)
            {
                // The crossing nearer the old start becomes the new start, so the segment keeps
                // its direction.
                if (Math.Pow(sx - tenx[0], 2) + Math.Pow(sy - teny[0], 2) < Math.Pow(sx - tenx[1], 2) + Math.Pow(sy - teny[1], 2))
                {
                    sx = tenx[0];
                    ex = tenx[1];
                    sy = teny[0];
                    ey = teny[1];
                }
                else
                {
                    sx = tenx[1];
                    ex = tenx[0];
                    sy = teny[1];
                    ey = teny[0];
                }
                teny = null;
                tenx = null;
                return 3;
            }
            else if (cnt == 1 && swa == 1)
            {
                // With a single crossing, the outside end is moved onto it; if both flags are set,
                // this start branch wins. For box (0,0)–(10,10) and segment (−5,5)→(5,5), the
                // start becomes (0,5) and 1 is returned.
                sx = tenx[0];
                sy = teny[0];
                teny = null;
                tenx = null;
                return 1;
            }
            else if (cnt == 1 && swb == 1)
            {
                ex = tenx[0];
                ey = teny[0];
                teny = null;
                tenx = null;
                return 2;
            }
        }
        teny = null;
        tenx = null;
        // When both ends are inside, the coordinates stay untouched.
        return 0;
    }
    /// <summary>
    ///　垂直点計算サブルーチン
    /// </summary>
    public static int jcal_vrt(
        double xa, double ya, double xb, double yb, double rl, out double xk, out double yk)
    {
        double d, k;

        xk = yk = 0;

        // The offset (ya − yb, xb − xa) is BA turned a quarter turn and has length d, so k = rl /
        // d puts the point rl away from B, perpendicular to AB. A negative rl picks the other
        // side. For A(0,0), B(0,2), rl = 1 the point is (−1, 2).
        d = Math.Sqrt((xa - xb) * (xa - xb) + (ya - yb) * (ya - yb));

        // If A and B coincide there is no direction, so it returns −1 with (0,0).
        if (Math.Abs(d) < 1e-10) return -1;

        k = rl / d;
        xk = xb * (1 - k) + k * (xb - yb + ya);
        yk = yb * (1 - k) + k * (yb - xa + xb);

        return 0;
    }
    /// <summary>
    ///　水平点計算サブルーチン
    /// </summary>
    public static int jcal_hrz(
        double xa, double ya, double xb, double yb, double rl, out double xk, out double yk)
    {
        double d, k;

        xk = yk = 0;

        d = Math.Sqrt((xa - xb) * (xa - xb) + (ya - yb) * (ya - yb));

        if (Math.Abs(d) < 1e-10) return -1;

        // k = (d + rl) / d extends AB past B by rl, and a negative rl steps back toward A. For
        // A(0,0), B(3,4), rl = 5: d = 5, k = 2, and the point is (6,8).
        k = (d + rl) / d;
        xk = xa * (1 - k) + k * xb;
        yk = ya * (1 - k) + k * yb;

        return 0;
    }
    /// <summary>
    ///　円弧と線分の交点計算
    /// </summary>
    public static int dcal_enk(
            double xa, double ya, double xb, double yb,
            double xc, double yc, double rr,
            out double xd, out double yd, out double xe, out double ye)
    {
        xd = yd = xe = ye = 0;
        int a;
        double xk, yk;

        // Only the degenerate −1 from dcal_asi is acted on. Whether the foot K lies within AB is
        // not used here, because the range test comes later.
        if (dcal_asi(xa, ya, xb, yb, xc, yc, out xk, out yk) < 0) return -1;

        double h, h1, h2, r, xs, ys, rk;

        // The center lies on the line, so there is no perpendicular direction. The point is placed
        // toward the farther endpoint instead.
        if (Math.Abs(xc - xk) < 1e-7 && Math.Abs(yc - yk) < 1e-7)
        {
            h1 = Math.Sqrt(Math.Pow(xa - xc, 2) + Math.Pow(ya - yc, 2));
            h2 = Math.Sqrt(Math.Pow(xb - xc, 2) + Math.Pow(yb - yc, 2));

            // Only an rr between the two endpoint distances passes. For A(0,0), B(10,0), C(2,0),
            // rr = 5: h1 = 2 and h2 = 8, so D = C + 5/8·(B − C) = (7,0) and 1 is returned, with E
            // left at (0,0).
            if (rr < Math.Min(h1, h2) - 1e-7 || rr > Math.Max(h1, h2) + 1e-7) return -1;
            if (h1 < h2)
            {
                xs = xb;
                ys = yb;
            }
            else
            {
                xs = xa;
                ys = ya;
            }

            rk = rr / Math.Max(h1, h2);
            xd = xc * (1 - rk) + rk * xs;
            yd = yc * (1 - rk) + rk * ys;

            return 1;
        }

        // h is the distance from the center to the line. A tangent point is returned with code 11
        // without checking whether it lies on the segment.
        h = Math.Sqrt((xc - xk) * (xc - xk) + (yc - yk) * (yc - yk));

        if (rr < h - 1e-7) return -1;       // 交点が存在しない
        if (Math.Abs(rr - h) < 1e-7) { xd = xk; yd = yk; return 11; }       // 交点が一つ存在

        // Half chord length. D and E are K moved ±r across CK.
        r = Math.Sqrt(rr * rr - h * h);

        // jcal_vrt with base C and foot K moves ±r from K perpendicular to CK, that is, along the
        // line. For A(−5,0), B(5,0), C(0,3), rr = 5: K = (0,0), h = 3 and r = 4, so D = (4,0) and
        // E = (−4,0).
        if (jcal_vrt(xc, yc, xk, yk, r, out (xd), out (yd)) < 0) return -1;
        if (jcal_vrt(xc, yc, xk, yk, -r, out (xe), out (ye)) < 0) return -1;

        // The segment range is checked on its dominant axis only, which avoids dividing by a
        // near-zero extent.
        if (Math.Abs(xa - xb) > Math.Abs(ya - yb))
        {
            // a gets 2 when D is off the segment and 1 more when E is off it. So 0 means both lie
            // on the segment and 3 means neither does; the example above returns 0.
            if (xa > xb)
            {
                if (xa + 1e-7 > xd && xd > xb - 1e-7)
                {
                    a = 0;
                }
                else
                {
                    a = 2;
                }
                if (xa + 1e-7 < xe || xe < xb - 1e-7) a = a + 1;
            }
            else
            {
                if (xa - 1e-7 < xd && xd < xb + 1e-7)
                {
                    a = 0;
                }
                else
                {
                    a = 2;
                }

                if (xa - 1e-7 > xe || xe > xb + 1e-7) a = a + 1;
            }
        }
        else if (ya > yb)
        {
            if (ya + 1e-7 > yd && yd > yb - 1e-7)
            {
                a = 0;
            }
            else
            {
                a = 2;
            }
            if (ya + 1e-7 < ye || ye < yb - 1e-7) a = a + 1;
        }
        else
        {
            if (ya - 1e-7 < yd && yd < yb + 1e-7)
            {
                a = 0;
            }
            else
            {
                a = 2;
            }
            if (ya - 1e-7 > ye || ye > yb + 1e-7) a = a + 1;
        }
        return a;
    }
    /// <summary>
    /// Places a point midway along AB, less half of dlt, then offset sideways by dl, in y-down
    /// coordinates. For A(0,0), B(10,0), dlt = 2, dl = 0: rr = 4 and the point is (4, 0). rd is the
    /// segment angle in degrees.
    /// </summary>
    public static void p_contdrw(
        double xa, double yaa, double xb, double ybb,
        double dat,
        int idt,
        double dlt,
        double dl,
        out double xk, out double yk, out double rd)
    {
        double rr, ra, rb, td;

        double yy, y1;

        yy = ybb;
        y1 = yaa;

        // rr is half of the length left after dlt is removed. If dlt exceeds the length, rr turns
        // negative and the point falls behind A.
        rr = (Math.Sqrt((xa - xb) * (xa - xb) + (yy - y1) * (yy - y1)) - dlt) / 2;       // 指定値半分位置
        ra = 0;  // XY座標系での線分に対する角度
        rb = 0;
        td = 0;

        // The y difference is taken as y1 − yy, so angles run counterclockwise on a y-down screen.
        // If A and B coincide, ra stays at 0.
        if (Math.Abs(xa - xb) > 1E-10 || Math.Abs(yy - y1) > 1E-10) ra = Math.Atan2(y1 - yy, xb - xa);
        if (Math.Abs(dl) > 1E-10 || Math.Abs(rr) > 1E-10) rb = Math.Atan2(dl, rr);

        td = Math.Sqrt(dl * dl + rr * rr);
        // A positive dl moves the point toward smaller y relative to A→B. For A(0,0), B(10,0), dlt
        // = 2, dl = 3: rr = 4 and td = 5, so the point is (4, −3).
        xk = xa + td * Math.Cos(rb + ra);
        yk = yaa - td * Math.Sin(rb + ra);

        rd = ra * 180 / Math.PI;

    }
    /// <summary>
    ///　2次元閉多角形領域内外のチェック(false:内部,true:外部)
    ///　外積を判定
    ///　判定用ベクトルの偏角の計算
    /// </summary>
    static public bool kchk_naigai(
    double mx, double my, CPointD[] xy, int acnt, int LRsw)
    {
        int i, j;
        double kaku;
        int old;

        kaku = 0;
        // xy is read from index 0 through acnt, so it needs acnt + 1 entries, with the last
        // closing the ring back to the first for the sum to reach a full turn. LRsw only reverses
        // the walk, which negates the sum, so after Math.Abs both directions give the same answer.
        for (i = 0; i < acnt; i++)
        {
            if (LRsw == 0)
            {
                j = i;
                old = j + 1;
            }
            else
            {
                j = acnt - i;
                old = j - 1;
            }
            double t2 = Math.Atan2(xy[j].y - my, xy[j].x - mx);
            if (t2 < 0)
                t2 = 2 * Math.PI + t2;
            double t1 = Math.Atan2(xy[old].y - my, xy[old].x - mx);
            if (t1 < 0)
                t1 = 2 * Math.PI + t1;
            // Each step is wrapped into (-π, π], so the sum counts turns around the point.
            double t3 = t2 - t1;
            if (t3 < -Math.PI)
                t3 += 2 * Math.PI;
            if (t3 > Math.PI)
                t3 -= 2 * Math.PI;
            kaku += t3;
        }

        kaku = Math.Abs(kaku);

        // A sum near 2π (inside) gives false, and a sum near 0 gives true. A sum near neither
        // value also gives false.
        if (Math.Abs(kaku - 2 * Math.PI) < 0.001)
            return false;
        else if (Math.Abs(kaku - 0) < 0.001)
            return true;

        return false;
    }
    /// <summary>
    /// 点データの並び替え
    /// </summary>
    static public void sort_xy(
        int[] xx, int[] yy, ref int cntp)
    {
        int i, j, k;
        int cnt = cntp;
        do
        {
            // Comb sort with a shrink factor of 1.3, ordering by x and then by y ascending; gaps
            // of 9 and 10 are raised to 11. The loop stops only after a gap-1 pass makes no swap.
            cnt = (int)(cnt / 1.3);
            if (cnt < 1) cnt = 1;
            else if (cnt == 9 || cnt == 10) cnt = 11;

            k = 0;
            for (i = 0; i < cntp - cnt; i++)
            {
                j = i + cnt;
                if (xx[i] < xx[j])
                {
                    continue;
                }
                else if (xx[i] == xx[j] && yy[i] <= yy[j])
                {
                    continue;
                }

                int wk;

                wk = xx[i];
                xx[i] = xx[j];
                xx[j] = wk;

                wk = yy[i];
                yy[i] = yy[j];
                yy[j] = wk;

                k++;
            }
        } while (k != 0 || cnt != 1);

        // Removes adjacent duplicates in place and sets cntp to the unique count. For x = [2,1,1],
        // y = [0,5,5], sorting gives (1,5), (1,5), (2,0), which leaves (1,5), (2,0) with cntp = 2.
        // Entries past the new count keep their old values.
        j = 1;
        for (i = 1; i < cntp; i++)
        {
            if (xx[j - 1] == xx[i] && yy[j - 1] == yy[i]) continue;

            xx[j] = xx[i];
            yy[j] = yy[i];
            j++;
        }
        cntp = j;
    }

    /// <summary>
    ///　点データの検索
    /// </summary>
    static public int search_point2(int sx, int sy,
        int[] xx, int[] yy, int cntp)
    {
        int left, right, mid;
        left = 0;
        right = cntp - 1;

        while (true)
        {
            // Expects arrays sorted the way sort_xy leaves them. A match returns its index.
            // Otherwise the loop stops when the range closes and returns the last probe, so the
            // caller must compare xx and yy at the result with (sx, sy).
            mid = ((left + right) / 2);

            if ((xx[mid] == sx && yy[mid] == sy) || (left >= right)) break;

            if (xx[mid] == sx)
            {
                if (yy[mid] > sy)
                {
                    // Stepping past mid when the bound already equals it keeps the range
                    // shrinking, so the loop ends.
                    if (right == mid)
                        right = mid - 1;
                    else
                        right = mid;
                }
                else if (yy[mid] < sy)
                {
                    if (left == mid)
                        left = mid + 1;
                    else
                        left = mid;
                }
            }
            else if (xx[mid] > sx)
            {
                if (right == mid)
                    right = mid - 1;
                else
                    right = mid;
            }
            else
            {
                if (left == mid)
                    left = mid + 1;
                else
                    left = mid;
            }
        }
        return mid;
    }
    /// <summary>
    /// プリンター名チェック
    /// </summary>
    static public void printercheck(
        System.Drawing.Printing.PrintDocument printDocument1,
        string pname)
    {
        int i;
        bool check = false;

        // The name must match an installed printer exactly, case included. An empty or unknown
        // name leaves the printer unchanged.
        if (pname != "")
        {
            for (i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                string pn = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];

                if (pname == pn)
                {
                    check = true;
                    break;
                }
            }
        }
        if (check == true)
        {
            printDocument1.PrinterSettings.PrinterName = pname;
        }
    }
    /// <summary>
    /// fsize 1 selects A4 and 2 selects B4; any other value selects A3. The page is always
    /// landscape. If the printer does not offer that size, the page settings stay as they were.
    /// </summary>
    static public void printercheck(
       System.Drawing.Printing.PrintDocument printDocument1,
       short fsize)
    {

        System.Drawing.Printing.PaperKind pkind;

        if (fsize == 1)
        {
            pkind = System.Drawing.Printing.PaperKind.A4;
        }
        else if (fsize == 2)
        {
            pkind = System.Drawing.Printing.PaperKind.B4;
        }
        else
        {
            pkind = System.Drawing.Printing.PaperKind.A3;
        }

        foreach (System.Drawing.Printing.PaperSize psize in printDocument1.PrinterSettings.PaperSizes)
        {
            // The first matching size in the printer's list wins.
            if (psize.Kind == pkind || psize.PaperName.StartsWith(pkind.ToString()))   // Mono lists CUPS's ISO sizes as Custom
            {
                printDocument1.DefaultPageSettings.PaperSize = psize;
                printDocument1.DefaultPageSettings.Landscape = true;
                break;
            }
        }
    }
    /// <summary>
    /// pkind is compared to the PaperKind enum name, for example "A4". Paper and orientation change
    /// only when the printer is found and offers that size.
    /// </summary>
    static public void printercheck(
        System.Drawing.Printing.PrintDocument printDocument1,
        string pname, string pkind, bool pmuki)
    {
        int i;
        bool check = false;

        if (pname != "")
        {
            for (i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                string pn = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];

                if (pname == pn)
                {
                    check = true;
                    break;
                }
            }
        }
        if (check == true)
        {
            printDocument1.PrinterSettings.PrinterName = pname;

            foreach (System.Drawing.Printing.PaperSize psize in printDocument1.PrinterSettings.PaperSizes)
            {

                // Unlike the overload above, only the Kind name is compared, so sizes reported as
                // Custom do not match here. pmuki becomes the Landscape flag.
                if (psize.Kind.ToString() == pkind)
                {
                    printDocument1.DefaultPageSettings.PaperSize = psize;
                    printDocument1.DefaultPageSettings.Landscape = pmuki;
                    break;
                }
            }
        }
    }
}
/// <summary>
/// These values are passed straight to gdi32, so they must keep their Win32 numbers.
/// </summary>
public enum PenStyles { PS_SOLID = 0 }
public enum drawingMode { R2_XORPEN = 7 }

public class GDI
{
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern int Arc(
        IntPtr hdc, int x1, int y1, int x2, int y2,
        int x3, int y3, int x4, int y4);

    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, IntPtr oldp);

    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern bool LineTo(IntPtr hdc, int x, int y);

    /// <summary>
    /// Returns a pen handle owned by the caller. It stays allocated until DeleteObject, and it
    /// should be swapped out with SelectObject before it is deleted.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);

    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern bool DeleteObject(IntPtr hObject);

    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

    /// <summary>
    /// With R2_XORPEN, drawing the same figure twice restores the pixels underneath.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern int SetROP2(IntPtr hdc, drawingMode enDrawMode);

    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    internal static extern int SetPixelV(IntPtr hdc, int x, int y, int crColor);

    /// <summary>
    /// Packs a Win32 COLORREF with red in the low byte. RGB(255, 0, 0) gives 0x0000FF.
    /// </summary>
    internal static int RGB(int R, int G, int B)
    {
        // No masking is applied, so each component must be 0–255; a larger value spills into the
        // next byte.
        return (R | (G << 8) | (B << 16));
    }
}
