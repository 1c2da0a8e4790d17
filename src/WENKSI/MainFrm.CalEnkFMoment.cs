/*
 * Computes, for one trial slip circle, the factor of safety: the resisting moments against the
 * driving moments, both taken about the circle centre. keisan_cv is called once for each block cut
 * by the circle. Each call adds that block's base friction, cohesion, weight, water, seismic and
 * distributed-load moments into the shared CalWork sums, and it also widens the SR/ER angle range.
 * cal_ans_cv then adds the water-filled-block and horizontal-force moments, fixes the moment sign
 * and stores FF. put_ans_cv writes that circle, registers it and tracks the minimum in CalMinF.
 * After the search, set_answer adds the sheet-pile or pipe pull-out resistance to the minimum
 * circle.
 */
using System;
using System.Windows.Forms;
using System.IO;

using AECLicense2;

namespace WENKSI
{
    public partial class MainFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 円弧の場合のブロック毎の滑動・抵抗モーメント算定
        /// </summary>
        /// <param name="bno"></param>
        /// <param name="sp"></param>
        /// <param name="ep"></param>
        /// <param name="ZenH"></param>
        private void keisan_cv(int bno, CPointD sp, CPointD ep, double ZenH)
        {
            CBlockZokusei zoku = Block.GetZokusei(bno);//当該ブロックの属性値

            CBlockZokusei pzoku;//全ブロック走査用
            int i,j;
            double Yn;//ブロック中点の基準高さ
            double C,ZSK;//C:(c_0+K(Yn-H))×U　ZSK:水位
            double BSR;//すべり面の傾斜角
            double KakuD;

            double W;	// 重量
            double W1; // 水平震度考慮時の重量
            double AmenBW, AmenBW_YS;	// 水平震度作用重量とその重心Ｙ
            double dWeight;// 水の重量
            double MPay;	// 分布荷重

            //ブロック下辺の長さ
            double dLength = Math.Sqrt(Math.Pow((sp.x - ep.x), 2.0) + Math.Pow((sp.y - ep.y), 2.0));//ブロック下辺の長さ

            // 分布荷重の荷重係数
            double[] pano = new double[3];
            
            // The three distributed-load factors stay at 1.0 unless the factor table is switched
            // on.
            for (j = 0; j < 3; j++) pano[j] = 1.0;

            // 表計算用荷重係数初期化
            double dKwatFlumAn = 1.0;
            double Y_PanA = dKwatFlumAn;
            double T_PanA = dKwatFlumAn;
            double U_PanA = dKwatFlumAn;

            // With the table on, slots 3–5 scale the three distributed loads and slot 7 scales the
            // friction tangent. The cohesion factor comes from slot 17 for soil types 1 and 4 and
            // from slot 8 otherwise. Slot 16 scales the sand friction, but only when the block has
            // sand set.
            if (WEnk_Inf.PAnzenSw != 0)     // 表計算あり
            {
                for (j = 0; j < 3; j++)
                    pano[j] = WEnk_Inf.PAnzenVal[3+j];

                T_PanA = WEnk_Inf.PAnzenVal[7];

                if (zoku.GetTutiSw() == 1 || zoku.GetTutiSw() == 4)
                {
                    U_PanA = WEnk_Inf.PAnzenVal[17];
                }
                else
                {
                    U_PanA = WEnk_Inf.PAnzenVal[8];

                }
                if (zoku.GetSunaSw() != 0)
                {
                    Y_PanA = WEnk_Inf.PAnzenVal[16];
                }

            }

            // Friction coefficient of this block's base: the tangent of its angle in degrees,
            // times the table factor.
            KakuD = Math.Tan(zoku.GetF() * Math.PI / 180.0) * T_PanA;
            Yn = NenKijun((sp.x + ep.x) * 0.5);

            // Cohesion at the base midpoint grows by K for each unit of depth below the reference
            // height Yn. For example, C0=10, K=2, Yn=5 and a midpoint y of 2 give (10+2×3)×U_PanA
            // = 16×U_PanA.
            C = (zoku.GetC0() + zoku.GetK() * (Yn - (sp.y + ep.y) * 0.5)) * U_PanA;
            // Water level at the base midpoint. It splits each block's area into a part above it
            // and a part below it, and these parts are weighted differently.
            ZSK = ZanSuii((sp.x + ep.x) * 0.5, ZenH, 1);

            W = W1 = AmenBW = AmenBW_YS = dWeight = MPay = 0.0;

            double P_AnzenW, P_Anzen2W, P_Anzen2IW;
            double AmenW, AmenW_Y;	// 面積とその重心Ｙ
            double AmenL_Y, AmenL_Y1;	// 水の範囲（上辺・下辺）
            double XPMax, XPMin, dPMax, dPMin;	// 分布荷重用
            double HK = 0.0;	// 地震時重量
            double BPay = 0.0;	// 鉛直荷重
            double ThisAmenW = 0.0;	// 当該ブロック下部面積

            //各ブロックのデータを反映させるループ
            for (i = 0; i < Block.GetCount(); i++)
            {
                pzoku = Block.GetZokusei(i); // 全ブロック走査用

                if (pzoku.GetPenNo() < 0) continue;
                
                // Blocks with a negligible area add nothing to any sum.
                if (CalBAtusa[i].AA < 1.0E-10) continue;

                // 上部
                if (CalBAtusa[i].Ymax > ZSK)
                {
                    // Area above the water level. A block that straddles the level is cut in
                    // proportion to height. For example, AA=12, Ymax=10, Ymin=4 and ZSK=7 give
                    // 12×3/6 = 6, with the centroid taken at (10+7)/2 = 8.5.
                    if (CalBAtusa[i].Ymin > ZSK)
                    {
                        AmenW = CalBAtusa[i].AA;
                        AmenW_Y = CalBAtusa[i].XY.y;
                    }
                    else
                    {
                        AmenW = CalBAtusa[i].AA * (CalBAtusa[i].Ymax - ZSK) / (CalBAtusa[i].Ymax - CalBAtusa[i].Ymin);
                        AmenW_Y = (CalBAtusa[i].Ymax + ZSK) / 2.0;
                    }

                    // Above water, one factor (type 2) serves the static weight, the seismic
                    // weight and HK alike.
                    P_AnzenW = P_Anzen2W = P_Anzen2IW = get_PAnzenW(i, 2, 1);

                    W += AmenW * P_AnzenW;
                    W1 += AmenW * P_Anzen2W;
                    // Blocks with water switch 1 or 2 add weight but are left out of the seismic
                    // mass AmenBW and its moment.
                    if (pzoku.GetWaterSw() != 1 && pzoku.GetWaterSw() != 2)
                    {
                        AmenBW += AmenW * P_AnzenW;
                        AmenBW_YS += AmenW_Y * AmenW * P_AnzenW;
                    }
                    // HK collects the weight of every block on this vertical, both above and below
                    // water.
                    HK += AmenW * P_Anzen2IW;
                }

                // 下部
                if (CalBAtusa[i].Ymin < ZSK)
                {
                    // Area below the water level, split the same way as above but measured up from
                    // Ymin.
                    if (CalBAtusa[i].Ymax < ZSK)
                    {
                        AmenW = CalBAtusa[i].AA;
                        AmenW_Y = CalBAtusa[i].XY.y;
                    }
                    else
                    {
                        AmenW = CalBAtusa[i].AA * (ZSK - CalBAtusa[i].Ymin) / (CalBAtusa[i].Ymax - CalBAtusa[i].Ymin);
                        AmenW_Y = (CalBAtusa[i].Ymin + ZSK) / 2.0;
                    }

                    // Without sand, factor type 1 gives the static weight and type 3 gives W1 and
                    // HK. With sand, each factor is blended by the sand ratio SunaAs between the
                    // W-based value and the S-based value.
                    if (pzoku.GetSunaSw() == 0)
                    {
                        P_AnzenW = get_PAnzenW(i, 1, 1);
                        P_Anzen2W = P_Anzen2IW = get_PAnzenW(i, 3, 1);
                    }
                    else
                    {
                        P_AnzenW = get_PAnzenW(i, 1, 1) * (1.0 - pzoku.GetSunaAs()) + get_PAnzenS(i, 1, 1) * pzoku.GetSunaAs();
                        P_Anzen2W = get_PAnzenW(i, 3, 1) * (1.0 - pzoku.GetSunaAs()) + get_PAnzenS(i, 3, 1) * pzoku.GetSunaAs();
                        P_Anzen2IW = P_Anzen2W;
                    }

                    W += AmenW * P_AnzenW;
                    W1 += AmenW * P_Anzen2W;
                    if (pzoku.GetWaterSw() != 1 && pzoku.GetWaterSw() != 2)
                    {
                        AmenBW += AmenW * P_AnzenW;
                        AmenBW_YS += AmenW_Y * AmenW * P_AnzenW;
                    }

                    // The submerged part of this block is kept apart in ThisAmenW and left out of
                    // HK. The sand branches later weight it with their own factor.
                    if (i != bno)
                        HK += AmenW * P_Anzen2IW;
                    else
                        ThisAmenW = AmenW;      // 当該ブロック下部面積を保存

                }

                // 水
                AmenL_Y = Math.Min(CalBAtusa[i].Ymax, ZSK);

                // Water is counted only between max(Ymin, ZenH) and min(Ymax, ZSK), scaled by
                // height like the areas. For example, Ymax=10, Ymin=4, ZSK=7 and ZenH=5 give 2/6
                // of AA.
                AmenL_Y1 = Math.Max(CalBAtusa[i].Ymin, ZenH);

                if (AmenL_Y > AmenL_Y1 + 1.0E-7)
                    AmenW = CalBAtusa[i].AA * (AmenL_Y - AmenL_Y1) / (CalBAtusa[i].Ymax - CalBAtusa[i].Ymin);
                else
                    AmenW = 0.0;

                dWeight += WEnk_Inf.WaterWeight * AmenW;
            }

            // HK is turned into a vertical load per unit of horizontal width by dividing by the
            // base's x extent, sp.x − ep.x.
            BPay += HK / (sp.x - ep.x);
            
            // AmenBW_YS becomes the centroid height of the seismic mass. It keeps the raw moment
            // sum when that mass is close to zero.
            if (Math.Abs(AmenBW) > 0.0001)
                AmenBW_YS /= AmenBW;

            // Base inclination from ep to sp. CalWork.SR keeps the largest and ER the smallest
            // over all blocks of the circle.
            BSR = Math.Atan2(sp.y - ep.y, sp.x - ep.x);
            if (CalWork.SR < BSR) CalWork.SR = BSR;
            if (CalWork.ER > BSR) CalWork.ER = BSR;

            
            // 分布荷重用
            for (i = 0; i < 3; i++)
            {
                // Each of the three loads varies linearly from JyoFMin at JyoMin to JyoFMax at
                // JyoMax, and only its overlap with [ep.x, sp.x] is used. For example, a load of
                // 0..10 with intensity 10..20 over a base of 4..6 gives 14 and 16, so MPay grows
                // by 30 and BPay by 15.
                XPMax = Math.Min(sp.x, WEnk_Inf.JyoMax[i]);
                XPMin = Math.Max(ep.x, WEnk_Inf.JyoMin[i]);
                if (XPMax >= XPMin + 1.0E-7)
                {
                    
                    dPMax = WEnk_Inf.JyoFMin[i] * pano[i] + (WEnk_Inf.JyoFMax[i] - WEnk_Inf.JyoFMin[i]) * pano[i] * (XPMax - WEnk_Inf.JyoMin[i]) / (WEnk_Inf.JyoMax[i] - WEnk_Inf.JyoMin[i]);
                    dPMin = WEnk_Inf.JyoFMin[i] * pano[i] + (WEnk_Inf.JyoFMax[i] - WEnk_Inf.JyoFMin[i]) * pano[i] * (XPMin - WEnk_Inf.JyoMin[i]) / (WEnk_Inf.JyoMax[i] - WEnk_Inf.JyoMin[i]);

                    MPay += (XPMax - XPMin) * (dPMax + dPMin) / 2.0;
                    BPay += (dPMax + dPMin) / 2.0;
                }
            }

            // With KidouSw set to 1, the driving weight uses W1 and adds the water weight.
            // Otherwise it uses W and no water.
            if (WEnk_Inf.KidouSw == 1)
            {
                CalWork.MDWA += CalWork.RR * (W1 + MPay + dWeight) * Math.Sin(BSR);
                CalWork.MDWW += CalWork.RR * (W1 + dWeight) * Math.Sin(BSR);
            }
            else
            {
                CalWork.MDWA += CalWork.RR * (W + MPay) * Math.Sin(BSR);
                CalWork.MDWW += CalWork.RR * W * Math.Sin(BSR);
            }


            CalWork.MDWJ += CalWork.RR * MPay * Math.Sin(BSR);
            // Seismic moment: SuiKh × AmenBW acting at its centroid height, with the lever arm
            // measured from the centre's y. The absolute value keeps it driving whatever its sign.
            CalWork.MDK += Math.Abs(WEnk_Inf.SuiKh * AmenBW * (CalWork.CXY.y - AmenBW_YS));

            // Without sand, friction acts on (1 − Ru) of the normal weight, less the absolute
            // seismic share along the base. The cohesion moment is RR × C × base length.
            if (zoku.GetSunaSw() == 0)
            {
                if (WEnk_Inf.SuiKSw == 1)   // 水平震度考慮
                {
                    // When SuiKSw is 1, the distributed load is also taken as seismic mass in the
                    // deduction.
                    CalWork.MRFA += CalWork.RR * ((W1 + MPay) - zoku.GetRu() * (W1 + MPay)) * Math.Cos(BSR) * KakuD - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * (AmenBW + MPay) * Math.Sin(BSR) * KakuD);
                    CalWork.MRFJ += CalWork.RR * (MPay - zoku.GetRu() * MPay) * Math.Cos(BSR) * KakuD - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * MPay * Math.Sin(BSR) * KakuD);
                }
                else
                {
                    CalWork.MRFA += CalWork.RR * ((W1 + MPay) - zoku.GetRu() * (W1 + MPay)) * Math.Cos(BSR) * KakuD - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * AmenBW * Math.Sin(BSR) * KakuD);
                    CalWork.MRFJ += CalWork.RR * (MPay - zoku.GetRu() * MPay) * Math.Cos(BSR) * KakuD;
                }

                CalWork.MRFW += CalWork.RR * (W1 - zoku.GetRu() * W1) * Math.Cos(BSR) * KakuD - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * AmenBW * Math.Sin(BSR) * KakuD);
                CalWork.MRC += CalWork.RR * C * dLength;
            }
            else
            {
                // Load shares by stress ratio n and area ratio as. They satisfy N·as + S·(1−as) =
                // 1. For example, n=3 and as=0.25 give N=2 and S≈0.667.
                double P_AnzenN = zoku.GetSunaN() / (1.0 + (zoku.GetSunaN() - 1.0) * zoku.GetSunaAs());
                double P_AnzenS = 1.0 / (1.0 + (zoku.GetSunaN() - 1.0) * zoku.GetSunaAs());
                double P_AnzenK;
                double P_AnzenTS = Math.Tan(zoku.GetSunaF() * Math.PI / 180.0) * Y_PanA;
                // Blended factor of this block's submerged part: the type-3 factors mixed by the
                // sand ratio.
                P_AnzenK = get_PAnzenS(bno, 3, 1) * zoku.GetSunaAs() + get_PAnzenW(bno, 3, 1) * (1.0 - zoku.GetSunaAs());

                // SunaType 0 applies N only to HK and the distributed load. Types 1 and 3 apply
                // N·as to all of the normal load. Any other type uses the full normal load with
                // neither N nor as.
                if( WEnk_Inf.SunaType == 0 )
                {
                    if( WEnk_Inf.SuiKSw  == 1 ){    // 水平震度考慮あり
                        CalWork.MRFA += CalWork.RR * (get_PAnzenS(bno, 3, 1) * ThisAmenW + P_AnzenN * (HK + MPay)) * zoku.GetSunaAs()
                           * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh
                           * (AmenBW + MPay) * zoku.GetSunaAs() * Math.Sin(BSR) * P_AnzenTS);
                        CalWork.MRFJ += CalWork.RR * P_AnzenN * MPay * zoku.GetSunaAs() * P_AnzenTS
                           * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * MPay
                           * zoku.GetSunaAs() * Math.Sin(BSR) * P_AnzenTS);
                    }
                    else{
                        CalWork.MRFA += CalWork.RR * (get_PAnzenS(bno, 3, 1) * ThisAmenW + P_AnzenN * (HK + MPay)) * zoku.GetSunaAs() * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * AmenBW * zoku.GetSunaAs() * Math.Sin(BSR) * P_AnzenTS);
                        CalWork.MRFJ += CalWork.RR * P_AnzenN * MPay * zoku.GetSunaAs() * P_AnzenTS * Math.Cos(BSR);
                    }
                    CalWork.MRFW += CalWork.RR * (get_PAnzenS(bno, 3, 1) * ThisAmenW + P_AnzenN * HK) * zoku.GetSunaAs() * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * AmenBW * zoku.GetSunaAs() * Math.Sin(BSR) * P_AnzenTS);
                }
                else if (WEnk_Inf.SunaType == 1 || WEnk_Inf.SunaType == 3)
                {
                    if (WEnk_Inf.SuiKSw == 1)   // 水平震度考慮あり
                    {
                        CalWork.MRFA += CalWork.RR * (P_AnzenK * ThisAmenW + (HK + MPay)) * P_AnzenN * zoku.GetSunaAs()
                            * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh
                            * (AmenBW + MPay) * P_AnzenN * zoku.GetSunaAs() * Math.Sin(BSR)
                            * P_AnzenTS);
                        CalWork.MRFJ += CalWork.RR * MPay * P_AnzenN * zoku.GetSunaAs()
                            * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * MPay * P_AnzenN
                            * zoku.GetSunaAs() * Math.Sin(BSR) * P_AnzenTS);
                    }
                    else     // 震度考慮なし
                    {
                        CalWork.MRFA += CalWork.RR * (P_AnzenK * ThisAmenW + (HK + MPay)) * P_AnzenN * zoku.GetSunaAs()
                            * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh
                            * AmenBW * P_AnzenN * zoku.GetSunaAs() * Math.Sin(BSR)
                            * P_AnzenTS);
                        CalWork.MRFJ += CalWork.RR * MPay * P_AnzenN * zoku.GetSunaAs()
                            * P_AnzenTS * Math.Cos(BSR);
                    }
                    CalWork.MRFW += CalWork.RR * (P_AnzenK * ThisAmenW + HK) * P_AnzenN * zoku.GetSunaAs()
                        * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh
                        * AmenBW * P_AnzenN * zoku.GetSunaAs() * Math.Sin(BSR) * P_AnzenTS);
               }
               else
               {
                    if (WEnk_Inf.SuiKSw == 1)   // 水平震度考慮あり
                    {
                        CalWork.MRFA += CalWork.RR * (P_AnzenK * ThisAmenW + (HK + MPay)) * P_AnzenTS
                            * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * (AmenBW + MPay)
                            * Math.Sin(BSR) * P_AnzenTS);
                        CalWork.MRFJ += CalWork.RR * MPay * P_AnzenTS * Math.Cos(BSR) - Math.Abs(CalWork.RR
                            * WEnk_Inf.SuiKh * MPay * Math.Sin(BSR) * P_AnzenTS);
                    }
                    else     // 震度考慮なし
                    {
                        CalWork.MRFA += CalWork.RR * (P_AnzenK * ThisAmenW + (HK + MPay)) * P_AnzenTS
                            * Math.Cos(BSR) - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * AmenBW
                            * Math.Sin(BSR) * P_AnzenTS);
                        CalWork.MRFJ += CalWork.RR * MPay * P_AnzenTS * Math.Cos(BSR);
                    }
                    CalWork.MRFW += CalWork.RR * (P_AnzenK * ThisAmenW + HK) * P_AnzenTS * Math.Cos(BSR)
                        - Math.Abs(CalWork.RR * WEnk_Inf.SuiKh * AmenBW * Math.Sin(BSR) * P_AnzenTS);
               }

               // Cohesion acts on the (1−as) clay share. Types 0 and 4 add the vertical load BPay
               // × S × SunaCP × SunaU to C, type 1 uses C alone, and other types add no cohesion
               // moment.
               if (WEnk_Inf.SunaType == 0 || WEnk_Inf.SunaType == 4)
               {
                    CalWork.MRC += CalWork.RR * (1.0 - zoku.GetSunaAs()) * (C + BPay * P_AnzenS * zoku.GetSunaCP() * zoku.GetSunaU()) * dLength;
               }
               else if (WEnk_Inf.SunaType == 1)
               {
                    CalWork.MRC += CalWork.RR * (1.0 - zoku.GetSunaAs()) * C * dLength;
               }
            }

            pano = null;
        } // of keisan function

        /// <summary>
        /// 安全率の算定
        /// </summary>
        /// <param name="NeverCut"></param>
        /// <param name="blkcnt"></param>
        /// <param name="blkno"></param>
        private void cal_ans_cv(short NeverCut, int[] blkcnt, int[,] blkno)
        {
            // 999999.9 marks a circle with no valid factor of safety. put_ans_cv and set_answer
            // both test for it.
            if (NeverCut != 0)
            {
                CalWork.FF = 999999.9;
                return;
            }

            // A circle whose start x lies left of its end x is rejected.
            if (CalWork.SGXY.x < CalWork.EGXY.x)
            {
                CalWork.FF = 999999.9;
                return;
            }

            int i, j;
            double[] P_AnzenM = new double[3];
            for (i = 0; i < 3; i++)
                P_AnzenM[i] = 1.0;

            double RM = 1.0;

            // Table slots 0–2 scale the three horizontal forces, and slot 9 divides the final
            // factor.
            if (WEnk_Inf.PAnzenSw != 0)// 表計算あり
            {
                for (i = 0; i < 3; i++)
                    P_AnzenM[i] = WEnk_Inf.PAnzenVal[i];

                RM = WEnk_Inf.PAnzenVal[9];
            }

            if (Math.Abs(RM) < 0.00001)
            {
                P_AnzenM = null;
                CalWork.FF = 999999.9;
                return;
            }

            // With KidouSw at 0, each water-filled block is checked on the verticals through the
            // two slip-surface ends. The hydrostatic thrust of its water column is added: positive
            // at the start into MDWR, negated at the end into MDWL.
            if (WEnk_Inf.KidouSw == 0)
            {
                for (j = 0; j < 2; j++)
                {
                    double XL, YL;
                    if (j == 0)
                    {
                        XL = CalWork.SLXY.x;
                        YL = CalWork.SLXY.y;
                    }
                    else
                    {
                        XL = CalWork.ELXY.x;
                        YL = CalWork.ELXY.y;
                    }
                    for (i = 0; i < Block.GetCount(); i++)
                    {
                        if (Block.GetZokusei(i).GetPenNo() >= 0 && Block.GetZokusei(i).GetWaterSw() == 1)
                        {
                            double xMax = -999999.9, xMin = 999999.9;
                            double yl;
                            // xMax and xMin hold the highest and lowest y at which the block
                            // outline crosses the vertical x = XL.
                            for (int k = 0; k < blkcnt[i] - 1; k++)
                            {
                                CPointD p0 = Sokuten.GetZokusei(blkno[i, k]).GetPoint();
                                CPointD p1 = Sokuten.GetZokusei(blkno[i, k + 1]).GetPoint();

                                if (p0.x + 1.0E-7 < XL && p1.x + 1.0E-7 < XL) continue;
                                if (p0.x - 1.0E-7 > XL && p1.x - 1.0E-7 > XL) continue;


                                // A vertex within 1e-7 of XL gives its own y. A near-vertical edge
                                // that straddles XL is skipped.
                                if (Math.Abs(p0.x - XL) < 1.0E-7)
                                    yl = p0.y;
                                else if (Math.Abs(p1.x - XL) < 1.0E-7)
                                    yl = p1.y;
                                else if (Math.Abs(p0.x - p1.x) > 1.0E-5)
                                    yl = p0.y + (p1.y - p0.y) * (XL - p0.x) / (p1.x - p0.x);
                                else
                                    continue;
                                if (xMax < yl) xMax = yl;
                                if (xMin > yl) xMin = yl;
                            } // of k

                            // The column bottom is clipped to the slip surface's end height YL.
                            if (xMin + 1.0E-7 < YL) xMin = YL;
                            if (xMax > xMin + 1.0E-7)
                            {
                                // Triangular pressure: unit weight × h²/2, acting h/3 above the
                                // bottom. For example, a factor of 10, xMax=5, xMin=2 and CXY.y=20
                                // give 45 × (20−3) = 765.
                                if (j == 0)
                                    CalWork.MDWR += get_PAnzenW(i, 1, 1) * (xMax - xMin) * (xMax - xMin) / 2.0 * (CalWork.CXY.y - (xMax + xMin + xMin) / 3.0);
                                else
                                    CalWork.MDWL -= get_PAnzenW(i, 1, 1) * (xMax - xMin) * (xMax - xMin) / 2.0 * (CalWork.CXY.y - (xMax + xMin + xMin) / 3.0);
                            }
                        }
                    }
                }
            }

            // The end-water moments join the total driving moment.
            CalWork.MDWA += CalWork.MDWR + CalWork.MDWL;


            for (i = 0; i < 3; i++)
            {
                // Horizontal force i counts only if its x lies between the circle's end and start
                // within 1e-7. ConSui[i] is set to 0 to record that it was used.
                if (CalWork.SGXY.x + 1.0E-7 > WEnk_Inf.SuiX[i] && WEnk_Inf.SuiX[i] > CalWork.EGXY.x - 1.0E-7)
                {
                    CalWork.MDH += WEnk_Inf.SuiF[i] * (CalWork.CXY.y - WEnk_Inf.SuiY[i]) * P_AnzenM[i];

                    CalWork.ConSui[i] = 0;// 使用したとき
                }
            }

            P_AnzenM = null;

            // CalS3F values 2 and 3 force the sign. Otherwise it follows the sign of MDWA.
            if (WEnk_Inf.CalS3F == 2)
                CalWork.DistMin = -1;
            else if (WEnk_Inf.CalS3F == 3)
                CalWork.DistMin = 1;
            else if (CalWork.MDWA < 0.0)
                CalWork.DistMin = -1;
            else
                CalWork.DistMin = 1;

            // A negative direction flips the weight-driven moments so that they become positive.
            // MDH and MDK are not flipped.
            if (CalWork.DistMin < 0)  // マイナスの場合は全値マイナスに変更
            {
                CalWork.MDWA *= -1.0;
                CalWork.MDWW *= -1.0;
                CalWork.MDWJ *= -1.0;
                CalWork.MDWR *= -1.0;
                CalWork.MDWL *= -1.0;
            }

            // Total resisting moment is friction plus cohesion. Total driving moment is weight
            // plus horizontal forces plus seismic.
            CalWork.MRA = CalWork.MRFA + CalWork.MRC;
            CalWork.MDA = CalWork.MDWA + CalWork.MDH + CalWork.MDK;


            if (Math.Abs(CalWork.MDA) < 0.00001)
            {
                CalWork.FF = 999999.9;
                return;
            }

            // FF is divided by the table's slot-9 factor only when the table is on and CalCTypeF
            // is 1.
            if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeF != 1)
                CalWork.FF = CalWork.MRA / CalWork.MDA;
            else
                CalWork.FF = CalWork.MRA / CalWork.MDA / RM;

            // Negative or near-zero factors are stored as the no-result value.
            if (CalWork.FF < 0.00000001) CalWork.FF = 999999.9;
            
        }//　of cal_ans

        /// <summary>
        /// 計算結果の出力
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dlg"></param>
        /// <returns></returns>
        private int put_ans_cv(System.IO.StreamWriter file, CalDlg dlg)
        {
            int i;
            CCalValue calValue;

            bool SikisyaFlagF = false;
            // Circles with the no-result value, or outside [CalFMin, CalFMax] within 1e-8, are
            // only shown with dashes. Nothing is written or registered for them.
            if (CalWork.FF > 999999)
                SikisyaFlagF = true;

            if (CalWork.FF > WEnk_Inf.CalFMax + 0.00000001)
                SikisyaFlagF = true;

            if (CalWork.FF < WEnk_Inf.CalFMin - 0.00000001)
                SikisyaFlagF = true;

            if (SikisyaFlagF)   // 範囲外表示
            {
                dlg.label4.Text = string.Format("すべり円  (X,Y)={0,7:F3},{1,7:F3} R={2,7:F3} F=-------    ", CalWork.CXY.x, CalWork.CXY.y, CalWork.RR);
                dlg.Refresh();
                return 0;
            }

            // SR and ER are converted to degrees in place in CalWork, so a second call on the same
            // circle would convert them twice.
            CalWork.SR = CalWork.SR * (180.0 / Math.PI);
            CalWork.ER = CalWork.ER * (180.0 / Math.PI);

            // One CSV row of 27 values ends with FF: circle and end points, angles, resisting
            // moments, then driving moments.
            file.Write("{0},{1},{2},{3},{4},{5},{6},", CalWork.CXY.x, CalWork.CXY.y, CalWork.RR, CalWork.SLXY.x, CalWork.SLXY.y, CalWork.ELXY.x, CalWork.ELXY.y);
            file.Write("{0},{1},{2},{3},{4},{5},", CalWork.SR, CalWork.ER, CalWork.SGXY.x, CalWork.SGXY.y, CalWork.EGXY.x, CalWork.EGXY.y);
            file.Write("{0},{1},{2},{3},{4},", CalWork.MRFJ, CalWork.MRFW, CalWork.MRFA, CalWork.MRC, CalWork.MRA);
            file.WriteLine("{0},{1},{2},{3},{4},{5},{6},{7},{8}", CalWork.MDWJ, CalWork.MDWW, CalWork.MDWR, CalWork.MDWL, CalWork.MDWA, CalWork.MDH, CalWork.MDK, CalWork.MDA, CalWork.FF);

            // すべり面セット
            calValue = new CCalValue();
            // DM is stored plus one.
            calValue.SetDM((short)(CalWork.DM + 1));
            calValue.SetFF(CalWork.FF);
            calValue.SetRR(CalWork.RR);
            calValue.SetCXY(CalWork.CXY);
            calValue.SetSGXY(CalWork.SGXY);
            calValue.SetEGXY(CalWork.EGXY);

            calValue.SetDrawFXY(CalWork.CXY);
            calValue.SetTFSw(CalWork.TFSw);

            // A failure to add to DigitalMap ends the call with −1 before the display and minimum
            // are updated.
            if (DigitalMap.AddValue(calValue) < 0) return -1;    // Digital Map

            // The label shows MRA/MDA, which differs from FF when the table divisor applies.
            dlg.label4.Text = string.Format("すべり円  (X,Y)={0,7:F3},{1,7:F3} R={2,7:F3} F={3,7:F3}    ", 
                CalWork.CXY.x, CalWork.CXY.y, CalWork.RR, CalWork.MRA / CalWork.MDA);
            
            // 最小探索
            if(    (!CalMinF.GetTFSw() && CalWork.TFSw) || 
                (CalMinF.GetTFSw() == CalWork.TFSw && CalMinF.GetFF() - 0.00000001 > CalWork.FF) )
            {
                // A circle with TFSw set replaces a minimum without it. Otherwise the minimum
                // changes only when FF is lower by more than 1e-8.
                CalMinF.SetFF(CalWork.FF);
                CalMinF.SetRR(CalWork.RR);
                CalMinF.SetCXY(CalWork.CXY);
                CalMinF.SetSGXY(CalWork.SGXY);
                CalMinF.SetEGXY(CalWork.EGXY);

                CalMinF.SetMDA(CalWork.MDA);
                CalMinF.SetMRA(CalWork.MRA);
                CalMinF.SetMRFA(CalWork.MRFA);
                CalMinF.SetMRC(CalWork.MRC);
                
                CalMinF.SetDistMin(CalWork.DistMin);
                for (i = 0; i < 3; i++) 
                    CalMinF.SetConSui(i, CalWork.ConSui[i]);
                CalMinF.SetTFSw(CalWork.TFSw);

                dlg.label5.Text = string.Format("最小安全率(耐力作用比)　Ｆｍｉｎ={0,8:F3}    ", CalWork.MRA / CalWork.MDA);
                dlg.label6.Text = string.Format("　　　　　　　Ｘ，Ｙ={0,8:F3},{1,8:F3}    ", CalWork.CXY.x, CalWork.CXY.y);
                dlg.label7.Text = string.Format("　　　　　　　　　Ｒ={0,8:F3}    ", CalWork.RR);
            }

            dlg.Refresh();
            return 0;
        }//of put_ans_cv

        /// <summary>
        /// 矢板・鋼管の引抜き抵抗力を加えた最小安全率の算定
        /// </summary>
        private void set_answer()
        {
            // Nothing is added when no valid minimum circle was found.
            if (CalMinF.GetFF() > 999999)
                return;

            int i;
            double P_AnzenM = 1.0, P_AnzenS = 1.0;  // 表計算作業用 

            P_AnzenM = 1.0;
            P_AnzenS = 1.0;

            // Table slots 10 and 11 scale the pipe and the sheet-pile resistances.
            if (WEnk_Inf.PAnzenSw != 0) // 表計算あり
            {
                P_AnzenM = WEnk_Inf.PAnzenVal[10];
                P_AnzenS = WEnk_Inf.PAnzenVal[11];
            }


            // 引き抜き抵抗力
            if (Yaita_Inf.CalFlag == 2 || Yaita_Inf.CalFlag == 3)
            {
                int bAns;
                double BSY, BSY1, BSY2, BSY3;
                // Intersects the pile line at Yaita_Inf.X, from YT to YN, with the minimum circle.
                // Only result codes 0–2 give a usable intersection height.
                bAns = GlobalObjects.dcal_enk(Yaita_Inf.X, Yaita_Inf.YT, Yaita_Inf.X, Yaita_Inf.YN,
                 CalMinF.GetCXY().x, CalMinF.GetCXY().y, CalMinF.GetRR(), out BSY, out BSY1, out BSY2, out BSY3);

                if (bAns == 0 || bAns == 1 || bAns == 2)
                {
                    // Code 0 takes the lower of BSY1 and BSY3, code 2 takes BSY3, and code 1 keeps
                    // BSY1.
                    if (bAns == 0)
                        BSY1 = Math.Min(BSY1, BSY3);
                    else if (bAns == 2)
                        BSY1 = BSY3;

                    // BSY is the vertical distance from the centre to the intersection, divided by
                    // the radius.
                    BSY = Math.Abs(CalMinF.GetCXY().y - BSY1) / CalMinF.GetRR();

                    if (Yaita_Inf.CalFlag == 2)
                    {
                        double dPy, dPy1, dPp, dPp1;
                        double YB = 0.0, SP = 0.0;

                        // Resistance is integrated over a length FLm1 downward from the
                        // intersection.
                        BSY3 = BSY1 - Yaita_Inf.FLm1;

                        for (i = 0; i < Yaita_Inf.DCnt - 1; i++)
                        {
                            // The clipping treats DHk[i] as the upper end and DHk[i+1] as the
                            // lower end of each segment. Segments entirely above BSY1 or below
                            // BSY3 are skipped.
                            if (Yaita_Inf.DHk[i] > BSY1 - 0.0000001 && Yaita_Inf.DHk[i + 1] > BSY1 - 0.0000001)
                                continue;
                            if (Yaita_Inf.DHk[i] < BSY3 + 0.0000001 && Yaita_Inf.DHk[i + 1] < BSY3 + 0.0000001)
                                continue;

                            // Segment ends beyond the window are moved to BSY1 or BSY3, with the
                            // DPp value interpolated there.
                            if (Yaita_Inf.DHk[i] > BSY1)
                            {
                                dPy = Yaita_Inf.DPp[i] + (Yaita_Inf.DPp[i + 1] - Yaita_Inf.DPp[i]) * (BSY1 - Yaita_Inf.DHk[i]) / (Yaita_Inf.DHk[i + 1] - Yaita_Inf.DHk[i]);
                                dPp = BSY1;
                            }
                            else
                            {
                                dPy = Yaita_Inf.DPp[i];
                                dPp = Yaita_Inf.DHk[i];
                            }

                            if (Yaita_Inf.DHk[i + 1] < BSY3)
                            {
                                dPy1 = Yaita_Inf.DPp[i + 1] + (Yaita_Inf.DPp[i] - Yaita_Inf.DPp[i + 1]) * (BSY3 - Yaita_Inf.DHk[i + 1]) / (Yaita_Inf.DHk[i] - Yaita_Inf.DHk[i + 1]);
                                dPp1 = BSY3;
                            }
                            else
                            {
                                dPy1 = Yaita_Inf.DPp[i + 1];
                                dPp1 = Yaita_Inf.DHk[i + 1];
                            }

                            // Each trapezoid is split into two triangles with centroids at
                            // (2·top+bottom)/3 and (top+2·bottom)/3. For example, tops 10→8 with
                            // values 4 and 6 give YB=10 and SP≈89.33, so the centroid is at 8.93.
                            YB += dPy * (dPp - dPp1) / 2.0;
                            SP += dPy * (dPp - dPp1) / 2.0 * (dPp + dPp + dPp1) / 3.0;
                            YB += dPy1 * (dPp - dPp1) / 2.0;
                            SP += dPy1 * (dPp - dPp1) / 2.0 * (dPp + dPp1 + dPp1) / 3.0;

                        } // of i

                        // SP becomes the centroid height of the resistance. Both values are zeroed
                        // when the resistance is negligible.
                        if (YB > 0.0001)
                        {
                            SP /= YB;
                        }
                        else
                        {
                            YB = SP = 0.0;
                        }

                        // When the intersection is below the centre, RR·BSY + BSY1 equals CXY.y,
                        // so the lever arm is CXY.y − SP.
                        CalMinF.SetMRY(P_AnzenS * (CalMinF.GetRR() * BSY + BSY1 - SP) * YB);

                    }
                    else    // 鋼管
                    {
                        // Pipe resistance: Tau × A, scaled by the factor, divided by BSY and
                        // multiplied by the radius.
                        CalMinF.SetMRY(Yaita_Inf.Tau * P_AnzenM * Yaita_Inf.A / BSY * CalMinF.GetRR());
                    }
                }
            }

            // The pile resistance moment is added to the minimum circle's resisting moment, and
            // its factor is recomputed as in cal_ans_cv.
            CalMinF.SetMRA(CalMinF.GetMRA() + CalMinF.GetMRY());
            CalMinF.SetFF(CalMinF.GetMRA() / CalMinF.GetMDA());

            // The same slot-9 divisor applies when the table is on and CalCTypeF is 1.
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.CalCTypeF == 1) CalMinF.SetFF(CalMinF.GetFF() / WEnk_Inf.PAnzenVal[9]);


            // A non-positive result becomes the no-result value.
            if (CalMinF.GetFF() < 1.0E-8) CalMinF.SetFF(999999.9);

        }// of set_answer
    }
}
