/*
 * Keeps a fixed-size table of survey points, each with a list of up to 16 line numbers, plus a
 * line record that holds two end point numbers. CSokuten owns an array of CSokutenZokusei slots
 * sized from GlobalObjects.MAX_POINT. A slot is free while its pen number is negative; AddSokuten
 * fills the first free slot and stores the slot index as its pen number, and DelSokuten resets a
 * slot to defaults. my_Count sets how far the searches scan; it grows on add but is not lowered on
 * delete, so the loops use the pen-number check to skip holes. CSokuten.Initial must run after
 * construction, because the constructor leaves every slot null.
 */
using System;
using System.Windows.Forms;

namespace WENKSI
{
    /// <remarks>測点座標属性 </remarks> 
    public class CSokutenZokusei
    {
        private CPointD Point;
        private int PenNo;
        /// <summary>
        /// Fixed capacity of 16; only the first LineCnt entries are meaningful.
        /// </summary>
        private int[] LineNo;
        private int LineCnt;

        public CSokutenZokusei()
        {
            // The array is allocated once here; Initial only resets LineCnt and leaves earlier
            // values in the array.
            LineNo = new int[16];
            Initial();
        }

        /// <summary>
        /// The clone gets its own copy of the LineNo array, so SetLineNo on one leaves the other
        /// as it was.
        /// </summary>
        public CSokutenZokusei Clone()
        {
            CSokutenZokusei cp = (CSokutenZokusei)this.MemberwiseClone();
            cp.LineNo = (int[])LineNo.Clone();
            return cp;
        }

        public void Initial()
        {
            Point = new CPointD(0.0, 0.0);
            // A negative pen number is what CSokuten treats as an empty slot.
            PenNo = -1;
            LineCnt = 0;
        }

        public CPointD GetPoint()
        {
            return Point;
        }

        public void SetPoint(CPointD xy)
        {
            Point = xy;
        }

        public int GetPenNo()
        {
            return PenNo;
        }

        public void SetPenNo(int pno)
        {
            PenNo = pno;
        }

        public int GetLineNo(int index)
        {
            // Out-of-range indexes yield -1 rather than throwing, e.g. with LineCnt 2, index 2 or
            // -1 both give -1.
            return (0 <= index && index < LineCnt) ? LineNo[index] : -1;
        }

        public void SetLineNo(int lno)
        {
            // A 17th line number is silently dropped and LineCnt stays at 16.
            if (LineCnt >= 16)
            {
                return;
            }
            LineNo[LineCnt] = lno;  LineCnt++;
        }

        public int GetLineCnt()
        {
            return LineCnt;
        }

        public void SetLineCnt(int cnt)
        {
            // Changes only the count; raising it exposes whatever the array already holds at those
            // positions.
            LineCnt = cnt;
        }


    }

    /// <remarks>測点座標 </remarks> 
    public class CSokuten
    {
        private int my_Count;       //座標カウンタ

        private int my_MaxCount;    //座標上限値
        private CSokutenZokusei[] Point;

        public CSokuten()
        {
            my_MaxCount = GlobalObjects.MAX_POINT;

            // Slots stay null until Initial fills each with a fresh CSokutenZokusei.
            Point = new CSokutenZokusei[my_MaxCount];
        }

        public void Initial()
        {
            my_Count = 0;
            for (int i = 0; i < my_MaxCount; i++)
            {
                Point[i] = new CSokutenZokusei();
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

        public CSokutenZokusei GetZokusei(int pn)
        {
            // No range check of its own; pn outside the array throws.
            return Point[pn];
        }

        public CSokutenZokusei GetCopy(int pn)
        {
            return Point[pn].Clone();
        }

        public void SetCopy(int pn, CSokutenZokusei pz)
        {
            // The point is a struct, so it is copied; the line list is rebuilt by resetting the
            // count and re-appending, which keeps the source's order and caps it at 16.
            Point[pn].SetPoint(pz.GetPoint());
            Point[pn].SetPenNo(pz.GetPenNo());
            Point[pn].SetLineCnt(0);
            for (int i = 0; i < pz.GetLineCnt(); i++)
            {
                Point[pn].SetLineNo(pz.GetLineNo(i));
            }
        }

        /// <summary>
        /// Returns the nearest occupied point inside tolerance pk. A square box of half-width pk
        /// filters first, and then the squared distance picks the closest. The final check is
        /// strict: with pk 5, a point offset (3,4) passes the box, but its distance of exactly 5 is
        /// not below 5, so the result is -1.
        /// </summary>
        public int GosaSokuten(double mx, double my, double pk)
        {
            //！測点を探す
            //！返値は見つからない場合-1
            //mx : 測定点ｘ  my : 測定点ｙ     1 dot
            int i, pn = -1;
            double kyori, minkyori = 999999999.9;
            double kx, ky;
            for (i = 0; i < my_Count; i++)
            {
                CSokutenZokusei SP = GetZokusei(i);
                if (0 > SP.GetPenNo()) continue;
                CPointD CP = SP.GetPoint();
                kx = Math.Abs(CP.x - mx);
                if (kx > pk) continue;
                ky = Math.Abs(CP.y - my);
                if (ky > pk) continue;
                kyori = Math.Pow(kx, 2) + Math.Pow(ky, 2);
                if (kyori < minkyori) { pn = i; minkyori = kyori; }
            }
            return (Math.Sqrt(minkyori) < pk) ? pn : -1;
        }

        /// <summary>
        /// Same nearest search with no tolerance; -1 comes back only when no occupied slot lies
        /// below my_Count.
        /// </summary>
        public int SelSokuten(double mx, double my)
        {
            //！測点を探す（最短距離）
            //！返値は見つからない場合-1
            //mx : 測定点ｘ  my : 測定点ｙ     1 dot
            int i, pn = -1;
            double kyori, minkyori = 999999999.9;
            for (i = 0; i < my_Count; i++)
            {
                CSokutenZokusei SP = GetZokusei(i);
                if (0 > SP.GetPenNo()) continue;
                CPointD CP = SP.GetPoint();
                kyori = Math.Pow(CP.x - mx, 2) + Math.Pow(CP.y - my, 2);
                if (kyori < minkyori) { pn = i; minkyori = kyori; }
            }
            return pn;
        }

        /// <summary>
        /// Scans the whole capacity, not just my_Count, so freed slots are reused first: with slots
        /// 0 and 1 filled and slot 1 deleted, the next add returns 1 and the count stays 2.
        /// </summary>
        public int AddSokuten(CSokutenZokusei nz)
        {
            int pn = 0;

            //空き座標を探す
            for (; pn < my_MaxCount; pn++)
            {
                CSokutenZokusei SP = GetZokusei(pn);
                if (0 > SP.GetPenNo()) break;
            }

            // Full table: warn the user and return -1 without changing anything.
            if (pn == my_MaxCount)
            {
                MessageBox.Show(string.Format("座標数が上限（{0}）に達しています。", GetMaxCount()),
                    System.Windows.Forms.Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -1;
            }

            // This also writes the pen number into the caller's object nz.
            nz.SetPenNo(pn);
            SetCopy(pn, nz);

            // my_Count only ever rises by one per add.
            if (pn >= my_Count) { my_Count++; }

            return pn;
        }

        public void DelSokuten(int pn)
        {
            // A fresh record has pen number -1, no lines and the origin point, so copying it marks
            // the slot free.
            CSokutenZokusei wCpy = new CSokutenZokusei();

            SetCopy(pn, wCpy);
        }
    }

    /// <remarks>測線属性 </remarks>
    public class CLineZokusei
    {
        private int PnoSt;      //端部座標
        private int PnoEd;

        private short Flag;      //状態フラグ
        private short DrawSw;    //表示フラグ

        public CLineZokusei()
        {
            Initial();
        }

        /// <summary>
        /// A shallow copy is a full copy here, since every field is a value type.
        /// </summary>
        public CLineZokusei Clone()
        {
            return (CLineZokusei)this.MemberwiseClone();
        }

        public void Initial()
        {
            PnoSt = PnoEd = 0;
            Flag = -1;      // 0:計測点有り、1：計測点無し
            DrawSw = 1;   // 1:計れり＞0表示＜0表示しない
        }

        public int GetPnoSt()
        {
            return PnoSt;
        }

        public void SetPnoSt(int pn)
        {
            PnoSt = pn;
        }

        public int GetPnoEd()
        {
            return PnoEd;
        }

        public void SetPnoEd(int pn)
        {
            PnoEd = pn;
        }

        public short GetFlag()
        {
            return Flag;
        }

        public void SetFlag(short fl)
        {
            Flag = fl;
        }

        public short GetDrawSw()
        {
            return DrawSw;
        }

        public void SetDrawSw(short sw)
        {
            DrawSw = sw;
        }

    }

}
