/*
 * Plots three drawings into the given StreamWriter: the surcharge load over the ground surface,
 * the water pressure and uplift arrows, and the sheet pile with its load diagram. Every routine
 * maps world points through dcal_cvt and clips lines against the sheet frame (10,10)-(width+10,
 * height+10) with l_soto. It then writes strokes and text through p_dline, p_arohd and vkanji,
 * reading shared state from WEnk_Inf, Yaita_Inf, Line, Sokuten, Block and CalMinF. Each routine
 * returns early when its display flag or scale factor is off. When PAnzenSw and DispMode are both
 * nonzero, shown values are multiplied by factors from PAnzenVal.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace WENKSI
{
  public partial class MainFrm
  {
    /***********************************************************************************
       上載荷表示
    ***********************************************************************************/
    private void PltJyoF(StreamWriter file,
      double xxmin, double xxmax, double yymin, double yymax)
    {
      // Text height on the sheet. It also sizes the arrowheads and label offsets below, and labels
      // are skipped when it is 0.1 or less.
      double pWtYh = WEnk_Inf.MojiSize[1]; // 文字高さ
      int[] pNSo;
      int[] pNLi;
      int[,] pLPn;

      // Colour index 11 is used for every stroke and label of the surcharge.
      int pWtColor = 11, pn, pn1, pn2, flag1, flag2, j, j2, pLn, pLn2, pPo;
      string str;
      double pSuprAngle = 0.0;
      double xx1, yy1, xx2, yy2, pMin, pMax, pDist, pDy, pXx;
      double pMin_2, pMax_2;
      double xx3, yy3, pYMin, pYMax, pYY2;
      double xj1, yj1, xj2, yj2, pzz;
      // Used only to count a label's bytes, so double-byte characters count twice when the label
      // is centred.
      System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
      double pWk;

      if (WEnk_Inf.DispFlag[12] == 0) return;
      // MojiSize[5] is the sheet length drawn per unit of load; near zero nothing would show, so
      // the routine returns.
      if (WEnk_Inf.MojiSize[5] < 1e-08) return;

      // Returns when all three loads have zero start and end intensity.
      if ((WEnk_Inf.JyoFMin[0] < 1e-08) && (WEnk_Inf.JyoFMax[0] < 1e-08) &&
          (WEnk_Inf.JyoFMin[1] < 1e-08) && (WEnk_Inf.JyoFMax[1] < 1e-08) &&
          (WEnk_Inf.JyoFMin[2] < 1e-08) && (WEnk_Inf.JyoFMax[2] < 1e-08))
        return;
      if (Line.GetCount() <= 0) return;

      // pNSo and pNLi are scratch buffers that get_BlkArea fills for one block outline; pXX/pYY
      // hold the traced surface polyline, one slot per survey point.
      pNSo = new int[Sokuten.GetCount() + 1];
      pNLi = new int[Line.GetCount()]; //1area/line
      // pLPn[line,0] gets the block for which the outline reaches the line at its start point, and
      // pLPn[line,1] gets the block on the other side; -1 means no block. A line with exactly one
      // slot set lies on the exposed surface, and a line with both set is internal.
      pLPn = new int[Line.GetCount(), 2]; // 0..1
      double[] pYY = new double[Sokuten.GetCount()];
      double[] pXX = new double[Sokuten.GetCount()];
      for (pn1 = 0; pn1 < Line.GetCount(); pn1++)
      {
        for (pn2 = 0; pn2 < 2; pn2++)
          pLPn[pn1, pn2] = -1;
      }

      ChkLPInfo(1);
      for (pn1 = 0; pn1 < Block.GetCount(); pn1++)
      {
        CBlockZokusei tBlockZ = Block.GetZokusei(pn1);
        // Blocks with a negative pen number or water switch 1 or 2 are left out, so lines
        // bordering only such blocks count as open surface.
        if ((tBlockZ.GetPenNo() >= 0) && (tBlockZ.GetWaterSw() != 1) && (tBlockZ.GetWaterSw() != 2))
        {
          // Returns the number of outline entries; entry pn pairs line pNLi[pn] with point
          // pNSo[pn].
          pn2 = get_BlkArea(pNSo, pNLi, tBlockZ.GetPoint().x, tBlockZ.GetPoint().y);
          if (pn2 != 0)
          {
            for (pn = 0; pn < pn2; pn++)
            {
              CLineZokusei tLineZ = Line.GetZokusei(pNLi[pn]);
              if (tLineZ.GetPnoSt() == pNSo[pn])
                pLPn[pNLi[pn], 0] = pn1;
              else
                pLPn[pNLi[pn], 1] = pn1;
            }
          }
        }
      }

      // Gives the working coordinates a value before the branches below read them.
      pWk = xx1 = yy1 = xx2 = yy2 = xx3 = yy3 = xj1 = yj1 = xj2 = yj2 = pzz = pMin = 0.0;

      double[] pPAnzenW = new double[3];

      for (pn = 0; pn < 3; pn++)
      {
        pPAnzenW[pn] = 1.0;
      }
      // Weights default to 1; the surcharge factors come from PAnzenVal[3..5], one per load.
      if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
      {
        for (pn = 0; pn < 3; pn++)
        {
          pPAnzenW[pn] = WEnk_Inf.PAnzenVal[3 + pn];
        }
      }

      for (pn = 0; pn < 3; pn++)
      {
        if ((WEnk_Inf.JyoFMin[pn] < 1e-08) && (WEnk_Inf.JyoFMax[pn] < 1e-08))
          continue;

        pn1 = pn2 = -1;
        xx1 = yy1 = 0;
        // Pass 0 finds the surface height at the load's start x (JyoMin), and pass 1 finds it at
        // the end x (JyoMax).
        for (flag1 = 0; flag1 < 2; flag1++)  //0:Min 1:Max
        {
          flag2 = -1;
          // Starts below any real height so the first crossing line wins; afterwards only a higher
          // crossing replaces it.
          pMin = -9.99999999999999E+11;
          if (flag1 == 0)
            pDist = WEnk_Inf.JyoMin[pn];
          else
            pDist = WEnk_Inf.JyoMax[pn];

          for (j = 0; j < Line.GetCount(); j++)
          {
            // Only surface lines, with a block on exactly one side, are considered.
            if ((pLPn[j, 0] >= 0) || (pLPn[j, 1] >= 0))
            {
              if ((pLPn[j, 0] >= 0) && (pLPn[j, 1] >= 0))
                continue;
              CLineZokusei tLineZ = Line.GetZokusei(j);
              pXx = Sokuten.GetZokusei(tLineZ.GetPnoSt()).GetPoint().x;
              pYMin = Sokuten.GetZokusei(tLineZ.GetPnoEd()).GetPoint().x;

              // pXx and pYMin are the start and end point x here; a line wholly left or right of
              // pDist, beyond a 1e-09 tolerance, cannot cross it.
              if ((pXx < pDist - 1e-09) && (pYMin < pDist - 1e-09))
                continue;
              if ((pXx > pDist + 1e-09) && (pYMin > pDist + 1e-09))
                continue;

              pMin_2 = Sokuten.GetZokusei(tLineZ.GetPnoSt()).GetPoint().y;
              pMax_2 = Sokuten.GetZokusei(tLineZ.GetPnoEd()).GetPoint().y;
              // A vertical line takes its lower end, and any other line is interpolated. Example:
              // start (0,10), end (4,6), pDist 1 gives 10 + (6-10)*(1-0)/(4-0) = 9.
              if (Math.Abs(pYMin - pXx) < 1e-08)
              {
                if (pMax_2 < pMin_2)
                  xj1 = pMax_2;
                else
                  xj1 = pMin_2;
              }
              else
              {
                xj1 = pMin_2 + (pMax_2 - pMin_2) * (pDist - pXx) / (pYMin - pXx);
              }
              if (xj1 > pMin)
              {
                pMin = xj1;
                flag2 = j;
              }
            }
          }
          // If no surface line crosses pDist, pn1 or pn2 stays -1 and this load is not drawn.
          if (flag2 < 0) break;

          if (flag1 == 0)
          {
            pn1 = flag2;
            xx1 = pMin;
          }
          else
          {
            pn2 = flag2;
            yy1 = pMin;
          }
        }

        if (pn1 >= 0 && pn2 >= 0)
        {
          pXX[0] = WEnk_Inf.JyoMin[pn];
          pYY[0] = xx1;
          j2 = 1;
          pLn = pn1;

          // When both ends lie on the same line, the polyline is just its two end points.
          if (pLn != pn2)
          {
            // The walk leaves a line at its end point when its block is in slot 0, and at its
            // start point otherwise, so it follows the surface in one direction.
            if (pLPn[pLn, 0] >= 0)
              pPo = Line.GetZokusei(pLn).GetPnoEd();
            else
              pPo = Line.GetZokusei(pLn).GetPnoSt();

            yj2 = Sokuten.GetZokusei(pPo).GetPoint().x;
            // A surface point at exactly JyoMin would duplicate entry 0, so it is not added.
            if (Math.Abs(yj2 - pXX[0]) > 1e-08)
            {
              pXX[j2] = yj2;
              pYY[j2] = Sokuten.GetZokusei(pPo).GetPoint().y;
              j2 = j2 + 1;
            }

            // Walks from surface line to surface line through shared points. It stops on reaching
            // the line found for JyoMax, when no connecting surface line is left, or when pXX/pYY
            // are full.
            while (true)
            {
              flag2 = -1;
              // The first connected surface line other than the one just walked is taken.
              for (j = 0; j < Sokuten.GetZokusei(pPo).GetLineCnt(); j++)
              {
                pLn2 = Sokuten.GetZokusei(pPo).GetLineNo(j);
                if (pLn2 == pLn) continue;
                if ((pLPn[pLn2, 0] >= 0) || (pLPn[pLn2, 1] >= 0))
                {
                  if ((pLPn[pLn2, 0] >= 0) && (pLPn[pLn2, 1] >= 0))
                    continue;

                  if (Line.GetZokusei(pLn2).GetPnoSt() == pPo)
                    pPo = Line.GetZokusei(pLn2).GetPnoEd();
                  else
                    pPo = Line.GetZokusei(pLn2).GetPnoSt();

                  flag2 = pLn2;
                  break;
                }
              }
              // At a dead end pLn stays unequal to pn2, so nothing is drawn for this load.
              if (flag2 < 0) break;

              pLn = flag2;
              if (pLn == pn2) break;
              if (j2 >= Sokuten.GetCount())
                break;

              // The next point is picked from the new line's block side by the same rule,
              // replacing the point set just above.
              if (pLPn[pLn, 0] >= 0)
                pPo = Line.GetZokusei(pLn).GetPnoEd();
              else
                pPo = Line.GetZokusei(pLn).GetPnoSt();

              xj2 = Sokuten.GetZokusei(pPo).GetPoint().x;
              pXX[j2] = xj2;
              pYY[j2] = Sokuten.GetZokusei(pPo).GetPoint().y;
              j2 = j2 + 1;
            }
          }

          // Closes the polyline at the load's end x with the pass-1 height, unless the last
          // surface point already sits there.
          if (Math.Abs(WEnk_Inf.JyoMax[pn] - pXX[j2 - 1]) > 1e-08)
          {
            pXX[j2] = WEnk_Inf.JyoMax[pn];
            pYY[j2] = yy1;
            j2 = j2 + 1;
          }

          // Drawing needs at least two points and a walk that actually reached the end line.
          if ((j2 >= 2) && (pLn == pn2))
          {
            flag1 = 0;
            flag2 = j2 - 1;

            // pNLi is reused here as a per-point removal flag.
            for (j = 0; j < Line.GetCount(); j++)
            {
              pNLi[j] = 0;
            }

            // Drops redundant points that share an x: leading points equal to their successor,
            // trailing points equal to their predecessor, and inner points equal to both
            // neighbours. Example: x = 0,0,2,2,2,5,5 keeps indices 1,2,4,5, giving 0,2,2,5, so a
            // vertical step keeps only its two ends.
            for (j = 0; j < j2 - 1; j++)
            {
              if (Math.Abs(pXX[j] - pXX[j + 1]) < 1e-08)
              {
                pNLi[j] = 1;
                continue;
              }
              flag1 = j;
              break;
            }
            for (j = j2 - 1; j > 0; j--)
            {
              if (Math.Abs(pXX[j] - pXX[j - 1]) < 1e-08)
              {
                pNLi[j] = 1;
                continue;
              }
              flag2 = j;
              break;
            }
            for (j = flag1 + 1; j < flag2; j++)
            {
              if ((Math.Abs(pXX[j - 1] - pXX[j]) < 1e-08) && (Math.Abs(pXX[j] - pXX[j + 1]) < 1e-08))
                pNLi[j] = 1;
            }
            // Compacts the kept points to the front of pXX/pYY and shrinks j2.
            flag1 = 0;
            for (j = 0; j < j2; j++)
            {
              if (pNLi[j] != 1)
              {
                pXX[flag1] = pXX[j];
                pYY[flag1] = pYY[j];
                flag1 = flag1 + 1;
              }
            }
            j2 = flag1;

            j = 0;
            // j records which labels are drawn: 1 for the start value only, 2 for the end value
            // only, 3 for both. The dimension line uses it later to pick its height.
            if (pWtYh > 0.1)
            {
              for (flag1 = 0; flag1 < 2; flag1++)
              {
                if (flag1 == 0)
                {
                  // The start-value label at DrawJyoNXY is skipped when the start intensity is
                  // zero, its switch is negative, or the point is outside the world view.
                  if ((WEnk_Inf.JyoFMin[pn] < 1e-08) || (WEnk_Inf.DrawJyoNSw[pn] < 0) ||
                    (WEnk_Inf.DrawJyoNXY[pn].x < xxmin) || (WEnk_Inf.DrawJyoNXY[pn].x > xxmax) ||
                    (WEnk_Inf.DrawJyoNXY[pn].y < yymin) || (WEnk_Inf.DrawJyoNXY[pn].y > yymax))
                    continue;
                  // pSuprAngle is 0, so the rotation terms are cos 1 and sin 0; every conversion
                  // here uses factor 1000/ZumenScale and centres on half the sheet plus the 10
                  // margin.
                  GlobalObjects.dcal_cvt(WEnk_Inf.DrawJyoNXY[pn].x, WEnk_Inf.DrawJyoNXY[pn].y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
                  str = string.Format("{0:F" + WEnk_Inf.DrawKeta[5] + "} kN/m\\u2", e_marume(WEnk_Inf.JyoFMin[pn] * pPAnzenW[pn], 5));
                  j = j + 1;
                }
                else
                {
                  // The end-value label is also skipped when it equals the start value, since one
                  // label then covers both.
                  if ((WEnk_Inf.JyoFMax[pn] < 1e-08) || (Math.Abs(WEnk_Inf.JyoFMin[pn] - WEnk_Inf.JyoFMax[pn]) < 1e-08) ||
                    (WEnk_Inf.DrawJyoXSw[pn] < 0) ||
                    (WEnk_Inf.DrawJyoXXY[pn].x < xxmin) || (WEnk_Inf.DrawJyoXXY[pn].x > xxmax) ||
                    (WEnk_Inf.DrawJyoXXY[pn].y < yymin) || (WEnk_Inf.DrawJyoXXY[pn].y > yymax))
                    continue;
                  GlobalObjects.dcal_cvt(WEnk_Inf.DrawJyoXXY[pn].x, WEnk_Inf.DrawJyoXXY[pn].y, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
                  str = string.Format("{0:F" + WEnk_Inf.DrawKeta[5] + "} kN/m\\u2",
                    e_marume(WEnk_Inf.JyoFMax[pn] * pPAnzenW[pn], 5));
                  j = j + 2;
                }
                // Shifts the text left by (bytes - 2.5) × h/4, with each byte taken as h/2 wide,
                // and down by half a height around the label point.
                vkanji(file, xx1 - (enc.GetByteCount(str) - 2.5) * pWtYh / 4.0, yy1 - pWtYh / 2.0,
                  pWtYh, pWtYh, 0, str, 0, pWtColor);
              }
            }

            // Draws the top outline of the load diagram, raising each polyline segment by the load
            // at its two ends. The load varies linearly from JyoFMin at JyoMin to JyoFMax at
            // JyoMax. Example: 0 to 10 with loads 10 to 20 gives 15 at x 5, which MojiSize[5] 0.5
            // turns into a rise of 7.5.
            for (flag1 = 1; flag1 < j2; flag1++)
            {
              GlobalObjects.dcal_cvt(pXX[flag1 - 1], pYY[flag1 - 1], WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
              GlobalObjects.dcal_cvt(pXX[flag1], pYY[flag1], WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx2, out yy2);

              pMin = WEnk_Inf.JyoFMin[pn] + (WEnk_Inf.JyoFMax[pn] - WEnk_Inf.JyoFMin[pn]) *
                (pXX[flag1 - 1] - WEnk_Inf.JyoMin[pn]) / (WEnk_Inf.JyoMax[pn] - WEnk_Inf.JyoMin[pn]);
              pMax = WEnk_Inf.JyoFMin[pn] + (WEnk_Inf.JyoFMax[pn] - WEnk_Inf.JyoFMin[pn]) *
                (pXX[flag1] - WEnk_Inf.JyoMin[pn]) / (WEnk_Inf.JyoMax[pn] - WEnk_Inf.JyoMin[pn]);
              pMin = pMin * pPAnzenW[pn] * WEnk_Inf.MojiSize[5];
              pMax = pMax * pPAnzenW[pn] * WEnk_Inf.MojiSize[5];
              yy1 += pMin;
              yy2 += pMax;

              // l_soto takes the endpoints by ref, so copies are passed and xx1..yy2 keep their
              // values.
              xx3 = xx1;
              yy3 = yy1;
              xj1 = xx2;
              yj1 = yy2;

              if (GlobalObjects.l_soto(ref xx3, ref yy3, ref xj1, ref yj1,
                new CPointD(10.0, 10.0), new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
              {
                p_dline(file, xx3, yy3, xj1, yj1, pWtColor);
              }
            }

            // 分布荷重
            pWk = (pXX[j2 - 1] - pXX[0]) * 1000.0 / WEnk_Inf.ZumenScale;   // 1m毎
            // pWk is the load span in sheet units; dividing it by its ceiling gives equal arrow
            // spacing of at most one unit. Example: span 10.3 at ZumenScale 1000 gives pWk 10.3,
            // ceiling 11, and spacing about 0.936.
            pDy = pWk / Math.Ceiling(pWk - 1e-08);
            // The arrowhead size passed to p_arohd, pDist*2, is two thirds of the spacing.
            pDist = pDy / 3.0;

            // A tiny span gives a spacing of 0.1 or less, and a zero span gives NaN; in both cases
            // no arrows are drawn.
            if (pDy > 0.1)
            {  // 1m以上
              // Converts the spacing back to world units so the loop can step along pXX.
              pDy = pDy / 1000.0 * WEnk_Inf.ZumenScale;
              flag1 = 1;

              // The 1e-08 tolerance lets the last arrow land on the final point.
              for (pWk = pXX[0]; pWk < pXX[j2 - 1] + 1e-08; pWk = pWk + pDy)
              {
                while ((flag1 < j2 - 1) && (pWk >= pXX[flag1])) flag1 = flag1 + 1;

                // Ground height under the arrow, interpolated on the segment found by the while
                // loop; flag1 only moves forward because the arrow x only grows.
                pMin = pYY[flag1 - 1] + (pYY[flag1] - pYY[flag1 - 1]) * (pWk - pXX[flag1 - 1]) / (pXX[flag1] - pXX[flag1 - 1]);
                GlobalObjects.dcal_cvt(pWk, pMin, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                  Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                  WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
                pMax = WEnk_Inf.JyoFMin[pn] + (WEnk_Inf.JyoFMax[pn] - WEnk_Inf.JyoFMin[pn]) *
                  (pWk - WEnk_Inf.JyoMin[pn]) / (WEnk_Inf.JyoMax[pn] - WEnk_Inf.JyoMin[pn]);
                pMax = pMax * pPAnzenW[pn] * WEnk_Inf.MojiSize[5];

                // Each arrow runs from the load outline (yy2) down to the ground (yy3).
                xx2 = xx1;
                yy2 = yy1 + pMax;
                xx3 = xx1;
                yy3 = yy1;
                // An arrow is drawn only for a clipping result of exactly 0, while outline lines
                // accept any result of 0 or more.
                if (GlobalObjects.l_soto(ref xx2, ref yy2, ref xx3, ref yy3,
                  new CPointD(10.0, 10.0), new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) == 0)
                {
                  p_arohd(file, xx2, yy2, xx3, yy3, pWtYh / 3.0, pDist * 2.0, 10, pWtColor);
                }
              }
            }

            //表全表示（上・下）裏表記
            if ((pWtYh >= 0.1) && (j != 0))
            {
              // The dimension line showing the load width is drawn only for CalFlag 2 or 4, and
              // only when a value label was drawn.
              if ((this.WEnk_Inf.CalFlag == 2 || this.WEnk_Inf.CalFlag == 4))
              {
                if (j == 1) // Nのみ表示
                  pYY2 = WEnk_Inf.DrawJyoNXY[pn].y; // N点は上載荷重表示座標位置
                else if (j == 2) // Xのみ表示
                  pYY2 = WEnk_Inf.DrawJyoXXY[pn].y; // X点は上載荷重表示座標位置
                else  // 両方表示
                  pYY2 = Math.Max(WEnk_Inf.DrawJyoNXY[pn].y, WEnk_Inf.DrawJyoXXY[pn].y);
                // Places the line one text height above the chosen label, converted to world units
                // by the inverse of 1000/ZumenScale.
                pYY2 = pYY2 + pWtYh / 1000.0 * WEnk_Inf.ZumenScale;
                if (((WEnk_Inf.JyoMin[pn] >= xxmin) || (WEnk_Inf.JyoMax[pn] >= xxmin)) &&
                  ((WEnk_Inf.JyoMin[pn] <= xxmax) || (WEnk_Inf.JyoMax[pn] <= xxmax)) && // 入力分布領域が描画範囲外は除く
                  (pYY2 >= yymin) && (pYY2 <= yymax))                                 // 描画範囲外は除く
                {

                  // 分布領域上表示座標
                  GlobalObjects.dcal_cvt(WEnk_Inf.JyoMin[pn], pYY2, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
                  GlobalObjects.dcal_cvt(WEnk_Inf.JyoMax[pn], pYY2, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx2, out yy2);
                  // 分布領域下表示座標
                  GlobalObjects.dcal_cvt(WEnk_Inf.JyoMin[pn], pYY[0], WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xj1, out yj1);
                  xx3 = xj1;    // 分布領域左縦線上端位置
                  // The extension lines start half a text height above the ground and end 0.2 text
                  // heights past the dimension line.
                  yy3 = yj1 + pWtYh * 0.5;
                  xj2 = xx1;    // 分布領域Ｎ点側端縦線上端位置
                  yj2 = yy1 + pWtYh * 0.2;
                  if (GlobalObjects.l_soto(ref xx3, ref yy3, ref xj2, ref yj2, new CPointD(10.0, 10.0),
                    new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)    // 入力分布領域が描画範囲内にあるときのみ
                  {
                    p_dline(file, xx3, yy3, xj2, yj2, pWtColor);    // 分布領域下表示左側縦線Ｎ点側表記横線
                  }
                  // The right extension uses the last polyline height, which after compaction is
                  // the ground at the load's end.
                  GlobalObjects.dcal_cvt(WEnk_Inf.JyoMax[pn], pYY[j2 - 1], WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx3, out yy3);   // count-1 : 右側端領域表記位置
                  xj1 = xx3;    // 分布領域右側縦線上端位置
                  yj1 = yy3 + pWtYh * 0.5;
                  xj2 = xx2;    // 分布領域Ｘ点側端縦線上端位置
                  yj2 = yy2 + pWtYh * 0.2;
                  if (GlobalObjects.l_soto(ref xj1, ref yj1, ref xj2, ref yj2, new CPointD(10.0, 10.0),
                    new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
                  {
                    p_dline(file, xj1, yj1, xj2, yj2, pWtColor);    // 分布領域右側縦線Ｘ点側表記横線
                  }
                  xx3 = xx1;    // 分布領域下部横線左端
                  yy3 = yy1;
                  xj1 = xx2;    // 分布領域下部横線右端
                  yj1 = yy2;
                  if (GlobalObjects.l_soto(ref xx3, ref yy3, ref xj1, ref yj1, new CPointD(10.0, 10.0),
                    new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
                  {
                    p_dline(file, xx3, yy3, xj1, yj1, pWtColor);    // 分布領域横線
                  }
                  // Each arrowhead is two strokes half a text height long, angled 0.2 height up
                  // and down, drawn only when its tip lies inside the frame.
                  if ((xx1 >= 10.0) && (yy1 >= 10.0) &&
                    (xx1 <= WEnk_Inf.ZumenWidth + 10.0) && (yy1 <= WEnk_Inf.ZumenHight + 10.0))
                  {
                    p_dline(file, xx1, yy1, xx1 + pWtYh * 0.5, yy1 + pWtYh * 0.2, pWtColor);      // 分布領域左端上側 斜線先（Ｎ点側表記
                    p_dline(file, xx1, yy1, xx1 + pWtYh * 0.5, yy1 - pWtYh * 0.2, pWtColor);      // 分布領域左端下側 斜線先（Ｎ点側表記
                  }
                  if ((xx2 >= 10.0) && (yy2 >= 10.0) &&
                    (xx2 <= WEnk_Inf.ZumenWidth + 10.0) && (yy2 <= WEnk_Inf.ZumenHight + 10.0))
                  {
                    p_dline(file, xx2, yy2, xx2 - pWtYh * 0.5, yy2 + pWtYh * 0.2, pWtColor);      // 分布領域右端上側 斜線先（Ｘ点側表記
                    p_dline(file, xx2, yy2, xx2 - pWtYh * 0.5, yy2 - pWtYh * 0.2, pWtColor);      // 分布領域右端下側 斜線先（Ｘ点側表記
                  }
                  // The span text gives the width in metres to three decimals, centred over the
                  // load midpoint with each character taken as half a text height wide.
                  pMin = (WEnk_Inf.JyoMin[pn] + WEnk_Inf.JyoMax[pn]) * 0.5;
                  if ((pMin >= xxmin) && (pMin <= xxmax) &&
                     (pYY2 >= yymin) && (pYY2 <= yymax))  // 表示領域外は除く
                  {
                    GlobalObjects.dcal_cvt(pMin, pYY2, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
                    Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
                    WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx3, out yy3);
                    str = string.Format("{0:F3} m", WEnk_Inf.JyoMax[pn] - WEnk_Inf.JyoMin[pn]);
                    vkanji(file, xx3 - str.Length * pWtYh / 4.0, yy3 + pWtYh * 0.25, pWtYh, pWtYh,
                      0, str, 0, pWtColor);
                  }
                }
              }
            }
          }
        }
      }

      pNLi = null;
      pNSo = null;
      pLPn = null;
      pYY = null;
      pXX = null;
      pPAnzenW = null;
    }

    /***********************************************************************************
       水圧/浮上り力表示
    ***********************************************************************************/
    private void PltSuiF(StreamWriter file,
      double xxmin, double xxmax, double yymin, double yymax)
    {
      double pWtYh = WEnk_Inf.MojiSize[1]; // 文字高さ
      double pSuprAngle = 0.0;
      int pWtColor = 12; //水圧/浮上表記色
      double xx1, yy1, xx2, yy2;
      double pWk, xx3, yy3, xx4, yy4;
      string str;

      // Returns when the display is off, the arrow scale MojiSize[6] is near zero, no calculation
      // was run (CalSw 0), or the text is too small.
      if (WEnk_Inf.DispFlag[13] == 0) return;
      if (WEnk_Inf.MojiSize[6] < 1e-08) return;
      if (WEnk_Inf.CalSw == 0) return;
      if (pWtYh < 0.1) return;

      double[] pPAnzenW = new double[3];
      for (int pn = 0; pn < 3; pn++)
      {
        pPAnzenW[pn] = 1.0;
      }
      // The water factors come from PAnzenVal[0..2].
      if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
      {
        for (int pn = 0; pn < 3; pn++)
        {
          pPAnzenW[pn] = WEnk_Inf.PAnzenVal[pn];
        }
      }
      for (int pn = 0; pn < 3; pn++)
      {
        // A force is skipped when it is zero, when its draw switch is negative, or when
        // CalMinF.GetConSui reports a negative value for that index.
        if ((WEnk_Inf.SuiF[pn] < 1e-08) || (WEnk_Inf.DrawSuiSw[pn] < 0) || (CalMinF.GetConSui(pn) < 0))
          continue;

        pWk = WEnk_Inf.SuiF[pn] * pPAnzenW[pn] * WEnk_Inf.MojiSize[6];  // 描画する矢印の長さ
        // Short arrows are not drawn. Example: SuiF 20, weight 1.0 and MojiSize[6] 0.2 give a
        // length of 4, which is drawn.
        if (pWk < 0.1) continue;

        // The arrow sits at the label's x, DrawSuiXY, and at the water height SuiY.
        GlobalObjects.dcal_cvt(WEnk_Inf.DrawSuiXY[pn].x, WEnk_Inf.SuiY[pn], WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
          Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
          WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);

        // With GetDistMin() equal to 1 the shaft extends right of the base point, otherwise left;
        // either way the head sits at the base point and points toward it.
        if (CalMinF.GetDistMin() == 1)
          xx2 = xx1 + pWk;
        else
          xx2 = xx1 - pWk;
        yy2 = yy1;
        xx3 = xx1;
        yy3 = yy1;
        xx4 = xx2;
        yy4 = yy2;
        // Copies are passed because l_soto takes the endpoints by ref.
        if (GlobalObjects.l_soto(ref xx3, ref yy3, ref xx4, ref yy4, new CPointD(10.0, 10.0),
          new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
        {
          p_dline(file, xx3, yy3, xx4, yy4, pWtColor);
        }

        str = string.Format("{0:F" + WEnk_Inf.DrawKeta[4].ToString() + "} kN/m",
          e_marume(WEnk_Inf.SuiF[pn] * pPAnzenW[pn], 4));

        if (CalMinF.GetDistMin() == 1)
        {
          // The head strokes are one text height long and spread 0.2 height, drawn only when the
          // base point is inside the frame.
          if ((xx1 >= 10) && (yy1 >= 10) && (xx1 <= WEnk_Inf.ZumenWidth + 10) && (yy1 <= WEnk_Inf.ZumenHight + 10))
          {
            p_dline(file, xx1 + pWtYh, yy1 + pWtYh * 0.2, xx1, yy1, pWtColor);
            p_dline(file, xx1 + pWtYh, yy1 - pWtYh * 0.2, xx1, yy1, pWtColor);
          }
          // Switch 2 centres the label below the shaft, 3 puts it beyond the tail end, and any
          // other value centres it above the shaft.
          if (WEnk_Inf.DrawSuiSw[pn] == 2)
          { // Suiatu[i]:矢印と重ならない位置
            xx3 = (xx1 + xx2) * 0.5 - str.Length * pWtYh / 4.0;
            yy3 = yy1 - pWtYh * 1.25;
          }
          else if (WEnk_Inf.DrawSuiSw[pn] == 3)
          { //右下位置    12.03.28
            xx3 = xx2 + pWtYh;
            yy3 = yy1 - pWtYh * 0.5;
          }
          else
          {
            xx3 = (xx1 + xx2) * 0.5 - str.Length * pWtYh / 4.0;
            yy3 = yy1 + pWtYh * 0.25;
          }
          // A label whose anchor falls outside the frame is dropped, not clipped.
          if ((xx3 >= 10) && (yy3 >= 10) && (xx3 <= WEnk_Inf.ZumenWidth + 10) && (yy3 <= WEnk_Inf.ZumenHight + 10))
          {
            vkanji(file, xx3, yy3, pWtYh, pWtYh, 0, str, 0, pWtColor);
          }
        }
        else
        {
          if ((xx1 >= 10) && (yy1 >= 10) && (xx1 <= WEnk_Inf.ZumenWidth + 10) && (yy1 <= WEnk_Inf.ZumenHight + 10))
          {
            p_dline(file, xx1 - pWtYh, yy1 + pWtYh * 0.2, xx1, yy1, pWtColor);
            p_dline(file, xx1 - pWtYh, yy1 - pWtYh * 0.2, xx1, yy1, pWtColor);
          }
          if (WEnk_Inf.DrawSuiSw[pn] == 2)
          { // Suiatu[i]:矢印と重ならない位置  12.03.27
            xx3 = (xx1 + xx2) * 0.5 - str.Length * pWtYh / 4.0;
            yy3 = yy1 - pWtYh * 1.25;
          }
          else if (WEnk_Inf.DrawSuiSw[pn] == 3)
          { //左下位置    12.03.28
            // On the left side the label must end short of the tail, so its full width (characters
            // × half a text height) plus one text height is subtracted.
            xx3 = xx2 - pWtYh - str.Length * pWtYh / 2.0;
            yy3 = yy1 - pWtYh * 0.5;
          }
          else
          {
            xx3 = (xx1 + xx2) * 0.5 - str.Length * pWtYh / 4.0;
            yy3 = yy1 + pWtYh * 0.25;
          }
          if ((xx3 >= 10) && (yy3 >= 10) && (xx3 <= WEnk_Inf.ZumenWidth + 10) && (yy3 <= WEnk_Inf.ZumenHight + 10))
          {
            vkanji(file, xx3, yy3, pWtYh, pWtYh, 0, str, 0, pWtColor);
          }
        }
      }
      pPAnzenW = null;
    }

    /***********************************************************************************
       矢板表示
    ***********************************************************************************/
    private void PltYaita(StreamWriter file,
      double xxmin, double xxmax, double yymin, double yymax)
    {
      // Colour 7 draws the pile line, and colour 13 draws the load diagram and its values.
      int pWtColor = 7;
      int pBmnColor = 13;
      double pSuprAngle = 0.0;
      double pMojiH = WEnk_Inf.MojiSize[1]; // 文字高さ
      double xx1, yy1, xx2, yy2;
      double x1, y1, x2, y2;
      string str;

      // Nothing is drawn unless the top YT lies above the toe YN.
      if (Yaita_Inf.YT < Yaita_Inf.YN + 1e-08)
        return;

      // The pile line is drawn when its x is in the view and its vertical span overlaps the y
      // range.
      if ((WEnk_Inf.DispFlag[15] != 0) &&
         (Yaita_Inf.X >= xxmin) && (Yaita_Inf.X <= xxmax))
      {
        if (((Yaita_Inf.YT >= yymin) || (Yaita_Inf.YN >= yymin))
          && ((Yaita_Inf.YT <= yymax) || (Yaita_Inf.YN <= yymax)))
        {
          GlobalObjects.dcal_cvt( Yaita_Inf.X, Yaita_Inf.YT, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
            Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
            WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
          GlobalObjects.dcal_cvt( Yaita_Inf.X, Yaita_Inf.YN, WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
            Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
            WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx2, out yy2);
          x1 = xx1;
          y1 = yy1;
          x2 = xx2;
          y2 = yy2;

          if (GlobalObjects.l_soto(ref x1, ref y1, ref x2, ref y2, new CPointD(10.0, 10.0),
            new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
          {
            p_dline(file, x1, y1, x2, y2, pWtColor);
          }
        }
      }

      if (WEnk_Inf.DispFlag[16] != 0)
      { //Q_Bmn ニ切替  11.10.31
        double pPAnzenW = 1.0;
        if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
        {
          // The diagram values use PAnzenVal[11].
          pPAnzenW = WEnk_Inf.PAnzenVal[11];
        }
        int j;
        // The diagram needs at least one depth and a first depth not below the toe; the next two
        // returns skip it when its scale is zero or no calculation was run.
        if ( Yaita_Inf.DCnt <= 0 || Yaita_Inf.DHk[0] < Yaita_Inf.YN)
          return;
        if (WEnk_Inf.MojiSize[8] < 1e-08)
          return; // 文字高さ //Bmn
        if (WEnk_Inf.CalSw == 0)
          return;     // 計算実行有無

        int pndbmn = Yaita_Inf.DCnt;
        double[] pYYb = new double[pndbmn];
        double[] pPbmnV = new double[pndbmn];

        for (j = 0; j < Yaita_Inf.DCnt; j++)
        {
          pYYb[j] = Yaita_Inf.DHk[j];
          pPbmnV[j] = Yaita_Inf.DPp[j] * pPAnzenW; //Bmn
        }

        // Cuts the diagram at the toe: at the first depth below YN the value is interpolated at YN
        // and later entries are dropped. Example: DHk 5,2,-1, values 0,30,60, YN 0 give
        // 30+30·(0−2)/(−1−2) = 50 at depth 0, with a count of 3.
        for (j = 1; j < Yaita_Inf.DCnt; j++)
        {
          if (pYYb[j] < Yaita_Inf.YN)
          {
            pPbmnV[j] = pPbmnV[j - 1] + (pPbmnV[j] - pPbmnV[j - 1]) * (Yaita_Inf.YN - pYYb[j - 1]) / (pYYb[j] - pYYb[j - 1]);
            pYYb[j] = Yaita_Inf.YN;
            pndbmn = j + 1;
            break;
          }
        }

        double pXbOld = 0.0, pYbOld = 0.0;
        double pBmnH;

        // For each depth, draws the horizontal ordinate from the pile to the value point and the
        // outline from the previous value point.
        for (j = 0; j < pndbmn; j++)
        {       // 1. 矢板表示
          GlobalObjects.dcal_cvt(Yaita_Inf.X, pYYb[j], WEnk_Inf.ZumenX, WEnk_Inf.ZumenY,
            Math.Cos(pSuprAngle), Math.Sin(pSuprAngle), 1000.0 / WEnk_Inf.ZumenScale,
            WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0, out xx1, out yy1);
          pBmnH = pPbmnV[j] * WEnk_Inf.MojiSize[8];

          // Values go left of the pile when GetDistMin() is 1, otherwise right, which is opposite
          // to the water arrow shafts in PltSuiF.
          if (CalMinF.GetDistMin() == 1)
          {
            xx2 = xx1 - pBmnH;
          }
          else
          {
            xx2 = xx1 + pBmnH;
          }
          yy2 = yy1;

          // Saved because l_soto may rewrite xx2/yy2 through ref; the saved point restores them
          // and then becomes the previous point.
          CPointD pXYb = new CPointD(xx2, yy2);  // 矢板荷重に相当するバウンダリ終点の座標

          if (j > 0)
          {
            // An outline segment shorter than 0.1 in both axes is skipped.
            if ((Math.Abs(pXbOld - xx2) > 0.1) || (Math.Abs(pYbOld - yy2) > 0.1))
            {
              if (GlobalObjects.l_soto(ref pXbOld, ref pYbOld, ref xx2, ref yy2, new CPointD(10.0, 10.0),
                new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
              {
                p_dline(file, pXbOld, pYbOld, xx2, yy2, pBmnColor);
              }
            }
          }

          xx2 = pXYb.x;
          yy2 = pXYb.y;

          // A zero value gives no ordinate line.
          if ((Math.Abs(xx1 - xx2) > 0.1) || (Math.Abs(yy1 - yy2) > 0.1))
          {
            if (GlobalObjects.l_soto(ref xx1, ref yy1, ref xx2, ref yy2,
              new CPointD(10.0, 10.0), new CPointD(WEnk_Inf.ZumenWidth + 10.0, WEnk_Inf.ZumenHight + 10.0)) >= 0)
            {
              p_dline(file, xx1, yy1, xx2, yy2, pBmnColor);
            }
          }
          pXbOld = pXYb.x;
          pYbOld = pXYb.y;
        }

        // Text that is too small skips only the value labels, since the lines are already drawn.
        if (pMojiH < 0.1)
        {
          pYYb = null; // 10.05.29
          pPbmnV = null;
          return;
        }

        for (j = 0; j < pndbmn; j++)
        {//Bmn荷重値表記を行う
          // Each label uses DrawXY for its depth entry and is skipped on a negative switch or
          // outside the view; the text is centred on the point both ways.
          if (Yaita_Inf.DrawSw[j] < 0)
            continue;
          if ((Yaita_Inf.DrawXY[j].x < xxmin) || (Yaita_Inf.DrawXY[j].x > xxmax) ||
              (Yaita_Inf.DrawXY[j].y < yymin) || (Yaita_Inf.DrawXY[j].y > yymax))
            continue;
          GlobalObjects.dcal_cvt(Yaita_Inf.DrawXY[j].x, Yaita_Inf.DrawXY[j].y,
            WEnk_Inf.ZumenX, WEnk_Inf.ZumenY, Math.Cos(pSuprAngle), Math.Sin(pSuprAngle),
            1000.0 / WEnk_Inf.ZumenScale, WEnk_Inf.ZumenWidth * 0.5 + 10.0, WEnk_Inf.ZumenHight * 0.5 + 10.0,
            out xx1, out yy1);
          str = string.Format("{0:F" + WEnk_Inf.DrawKeta[6].ToString() + "}",
            e_marume(pPbmnV[j], 6));

          vkanji(file, xx1 - str.Length * pMojiH / 4.0, yy1 - pMojiH / 2.0, pMojiH, pMojiH,
            0, str, 0, pBmnColor);
        }

        pYYb = null; // 10.05.29
        pPbmnV = null;
      }
    }

  }

}
