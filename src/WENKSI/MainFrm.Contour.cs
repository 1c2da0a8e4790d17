/*
 * Builds a triangle network from the DigitalMap grid of height points, traces contour lines
 * through it and keeps label marks across recalculation. Cal_Triangle turns grid points into
 * shared edges (TriLine) and triangles (TriNum edge indices, TriPnt corner points, TriZMin/TriZMax
 * height ranges). Cal_Contour then selects the levels to draw and calls Cal_EachCont for each one,
 * which cuts the level through the triangles, joins the pieces into polylines and appends them to
 * ContGroup. Hgtpos_Set saves the labelled points (StringFlag) of the old contours before the
 * rebuild, and Hgtpos_Cal puts them back afterwards. e_marume rounds a value to the decimals
 * configured for a drawing kind.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : Form
	{

    /// <summary>
    /// Rounds aa to DrawKeta[kk] decimal places, or 3 places when kk is outside 0..7. It works on
    /// the magnitude and restores the sign at the end. Kind 0 truncates. Other kinds treat
    /// fractions within 0.0001 of one half as a tie: MarumeSw 0 then rounds to the even digit, and
    /// any other value rounds away from zero.
    /// </summary>
    private double e_marume(double aa, int kk)
    {
      int ii = 3;
      if (kk >= 0 && kk <= 7) ii = WEnk_Inf.DrawKeta[kk];

      double b = Math.Pow(10.0, ii);
      int cc;
      // Values down to -1e-10 count as non-negative, so tiny negative noise keeps sign +1.
      if (aa > -0.0000000001) cc = +1;
      else cc = -1;
      double aaa = aa * b * cc;
      double dd = Math.Floor(aaa);
      double ee;
      // The 0.0001 absorbs binary error, such as a product of 11.999... truncating to 11.
      if (kk == 0) ee = Math.Floor(aaa + 0.0001);
      else if (aaa - dd > 0.5001) ee = dd + 1.0;
      else if (aaa - dd < 0.4999) ee = dd;
      else if (WEnk_Inf.MarumeSw == 0)
      {
        // This expression is 1 when dd is odd, so an odd dd moves up to the even neighbour.
        // Example at 2 places: 2.345 gives aaa near 234.5 and dd 234, which is even, so the result
        // is 2.34. With MarumeSw nonzero the result is 2.35.
        if (dd - Math.Floor((dd + 0.2) / 2.0) * 2.0 > 0.5) ee = dd + 1.0;
        else ee = dd;
      }
      else ee = dd + 1.0;

      double returnval = ee * cc / b;
      return returnval;
    }

    /// <summary>
    /// Returns 0 on success, and -1 when the grid yields no edges or no triangles.
    /// </summary>
    private int Cal_Triangle()
    {
      int x, y;
      int i1, i2, i3, i4;
      double z1, z2, z3, z4;
      int[,,] TriLine1 = null;
      int c1;
      CTriLine ptrlist1;
      CTriLineZokusei ptrzoku;
      int[,] Tri1, Tri2;
      // yyc is the column count and yc the row count. GetLSsw(row, col) gives a point index, which
      // is negative where the grid has no point.
      int yyc = DigitalMap.GetxxCount();
      int yc = DigitalMap.GetyyCount();
      // Upper bound on edges: three per cell (two sides and one diagonal), plus the last column
      // and the last row. A 3x3 grid gives 2*2*3+2+2 = 16.
      int maxc = (yyc - 1) * (yc - 1) * 3 + (yyc - 1) + (yc - 1);
      ptrlist1 = new CTriLine();
      ptrlist1.Initial();
      ptrlist1.SetmyCount(maxc);
      ptrlist1.NewMemTriLine();
      // Slots for the cell with top-left corner (y,x), holding -1 when absent: 0 is (y,x)-(y+1,x),
      // 1 is (y,x)-(y,x+1), 2 is the diagonal (y,x)-(y+1,x+1) and 3 is the diagonal
      // (y+1,x)-(y,x+1).
      TriLine1 = new int[yc, yyc, 4];
      for (y = 0; y < yc; y++)
      {
        for (x = 0; x < yyc; x++)
        {
          for (int z = 0; z < 4; z++) TriLine1[y, x, z] = -1;
        }
      }
      c1 = 0;
      // i1 and i2 are the previous column and i3 and i4 the current one, so each step emits the
      // edges of cell (y, x-1). Each edge stores its smaller point index first.
      for (y = 0; y < yc - 1; y++)
      {
        i1 = DigitalMap.GetLSsw(y, 0);
        i2 = DigitalMap.GetLSsw(y + 1, 0);
        for (x = 1; x < yyc; x++)
        {
          i3 = DigitalMap.GetLSsw(y, x);
          i4 = DigitalMap.GetLSsw(y + 1, x);
          if (i1 >= 0 && i2 >= 0)
          {
            ptrzoku = new CTriLineZokusei(Math.Min(i1, i2), Math.Max(i1, i2));
            ptrlist1.SetTriLine(c1, ptrzoku);
            TriLine1[y, x - 1, 0] = c1;
            c1++;
          }
          if (i1 >= 0 && i3 >= 0)
          {
            ptrzoku = new CTriLineZokusei(Math.Min(i1, i3), Math.Max(i1, i3));
            ptrlist1.SetTriLine(c1, ptrzoku);
            TriLine1[y, x - 1, 1] = c1;
            c1++;
          }
          if (i1 >= 0 && i2 >= 0 && i3 >= 0 && i4 >= 0)
          {
            z1 = DigitalMap.GetValue(i1).GetFF();
            z2 = DigitalMap.GetValue(i2).GetFF();
            z3 = DigitalMap.GetValue(i3).GetFF();
            z4 = DigitalMap.GetValue(i4).GetFF();
            // With all four corners present, the diagonal i1-i4 is used when its height difference
            // is the larger one; otherwise, including ties, i2-i3 is used. With missing corners,
            // whichever diagonal has both ends is used.
            if (Math.Abs(z1 - z4) > Math.Abs(z2 - z3))
            {
              ptrzoku = new CTriLineZokusei(Math.Min(i1, i4), Math.Max(i1, i4));
              TriLine1[y, x - 1, 2] = c1;
            }
            else
            {
              ptrzoku = new CTriLineZokusei(Math.Min(i2, i3), Math.Max(i2, i3));
              TriLine1[y, x - 1, 3] = c1;
            }
            ptrlist1.SetTriLine(c1, ptrzoku);
            c1++;
          }
          else if (i1 >= 0 && i4 >= 0)
          {
            ptrzoku = new CTriLineZokusei(Math.Min(i1, i4), Math.Max(i1, i4));
            ptrlist1.SetTriLine(c1, ptrzoku);
            TriLine1[y, x - 1, 2] = c1;
            c1++;
          }
          else if (i2 >= 0 && i3 >= 0)
          {
            ptrzoku = new CTriLineZokusei(Math.Min(i2, i3), Math.Max(i2, i3));
            ptrlist1.SetTriLine(c1, ptrzoku);
            TriLine1[y, x - 1, 3] = c1;
            c1++;
          }
          // The bottom row of points has no cell below it, so its horizontal edges are added on
          // the last row of cells.
          if (y == yc - 2 && i2 >= 0 && i4 >= 0)
          {
            ptrzoku = new CTriLineZokusei(Math.Min(i2, i4), Math.Max(i2, i4));
            ptrlist1.SetTriLine(c1, ptrzoku);
            TriLine1[y + 1, x - 1, 1] = c1;
            c1++;
          }
          i1 = i3; i2 = i4;
        }

        // After the loop x equals yyc, so this adds the rightmost vertical edge, stored at column
        // yyc-1.
        if (i1 >= 0 && i2 >= 0)
        {
          ptrzoku = new CTriLineZokusei(Math.Min(i1, i2), Math.Max(i1, i2));
          ptrlist1.SetTriLine(c1, ptrzoku);
          TriLine1[y, x - 1, 0] = c1;
          c1++;
        }
      }
      if (c1 == 0)
      {
        ptrlist1.DelMemTriLine();
        TriLine1 = null;
        return (-1);
      }
      TriLine.SetmyCount(c1);
      TriLine.NewMemTriLine();
      for (x = 0; x < c1; x++)
      {
        ptrzoku = ptrlist1.GetTriLine(x);
        TriLine.SetTriLine(x, ptrzoku);
      }
      ptrlist1.DelMemTriLine();
      // Each cell has at most one diagonal and so gives at most two triangles, and diagonals are
      // fewer than c1, so 2*c1 rows is enough.
      Tri1 = new int[2 * c1, 3];
      Tri2 = new int[2 * c1, 3];
      // Triangles are appended from the current TriNo, and each needs its two grid sides. Edge j
      // of a triangle joins corner j and corner (j+1)%3. Cal_EachCont uses this order to find the
      // edge lying on a level.
      for (y = 0; y < yc - 1; y++)
      {
        for (x = 0; x < yyc - 1; x++)
        {
          if (TriLine1[y, x, 2] >= 0)
          {
            if (TriLine1[y, x, 0] >= 0 && TriLine1[y + 1, x, 1] >= 0)
            {
              Tri1[TriNo, 0] = TriLine1[y, x, 0];
              Tri1[TriNo, 1] = TriLine1[y + 1, x, 1];
              Tri1[TriNo, 2] = TriLine1[y, x, 2];
              Tri2[TriNo, 0] = DigitalMap.GetLSsw(y, x);
              Tri2[TriNo, 1] = DigitalMap.GetLSsw(y + 1, x);
              Tri2[TriNo, 2] = DigitalMap.GetLSsw(y + 1, x + 1);
              TriNo++;
            }
            if (TriLine1[y, x, 1] >= 0 && TriLine1[y, x + 1, 0] >= 0)
            {
              Tri1[TriNo, 0] = TriLine1[y, x, 2];
              Tri1[TriNo, 1] = TriLine1[y, x + 1, 0];
              Tri1[TriNo, 2] = TriLine1[y, x, 1];
              Tri2[TriNo, 0] = DigitalMap.GetLSsw(y, x);
              Tri2[TriNo, 1] = DigitalMap.GetLSsw(y + 1, x + 1);
              Tri2[TriNo, 2] = DigitalMap.GetLSsw(y, x + 1);
              TriNo++;
            }
          }
          else if (TriLine1[y, x, 3] >= 0)
          {
            if (TriLine1[y, x, 0] >= 0 && TriLine1[y, x, 1] >= 0)
            {
              Tri1[TriNo, 0] = TriLine1[y, x, 0];
              Tri1[TriNo, 1] = TriLine1[y, x, 3];
              Tri1[TriNo, 2] = TriLine1[y, x, 1];
              Tri2[TriNo, 0] = DigitalMap.GetLSsw(y, x);
              Tri2[TriNo, 1] = DigitalMap.GetLSsw(y + 1, x);
              Tri2[TriNo, 2] = DigitalMap.GetLSsw(y, x + 1);
              TriNo++;
            }
            if (TriLine1[y, x + 1, 0] >= 0 && TriLine1[y + 1, x, 1] >= 0)
            {
              Tri1[TriNo, 0] = TriLine1[y, x + 1, 0];
              Tri1[TriNo, 1] = TriLine1[y, x, 3];
              Tri1[TriNo, 2] = TriLine1[y + 1, x, 1];
              Tri2[TriNo, 0] = DigitalMap.GetLSsw(y + 1, x + 1);
              Tri2[TriNo, 1] = DigitalMap.GetLSsw(y, x + 1);
              Tri2[TriNo, 2] = DigitalMap.GetLSsw(y + 1, x);
              TriNo++;
            }
          }
        }
      }
      TriLine1 = null;
      if (TriNo == 0)
      {
        Tri2 = null;
        Tri1 = null;
        return (-1);
      }
      TriNum = new int[TriNo, 3];
      TriPnt = new int[TriNo, 3];
      for (x = 0; x < TriNo; x++)
      {
        for (y = 0; y < 3; y++)
        {
          TriNum[x, y] = Tri1[x, y];
          TriPnt[x, y] = Tri2[x, y];
        }
      }
      Tri2 = null;
      Tri1 = null;

      // The per-triangle height range lets Cal_EachCont skip triangles that a level cannot reach.
      TriZMin = new float[TriNo];
      TriZMax = new float[TriNo];
      for (x = 0; x < TriNo; x++)
      {
        z1 = DigitalMap.GetValue(TriPnt[x, 0]).GetFF();
        TriZMin[x] = (float)z1; TriZMax[x] = (float)z1;
        for (y = 1; y < 3; y++)
        {
          z1 = DigitalMap.GetValue(TriPnt[x, y]).GetFF();
          if (TriZMin[x] > z1) TriZMin[x] = (float)z1;
          else if (TriZMax[x] < z1) TriZMax[x] = (float)z1;
        }
      }

      return (0);
    }

    /// <summary>
    /// Returns 0 when all levels are traced. It returns -1 when there are no triangles, no levels
    /// in the data range, or the user cancels. In each case after the progress dialog is shown, the
    /// saved label positions are discarded, and a cancel also empties ContGroup.
    /// </summary>
    private int Cal_Contour()
    {
      int i, y1, yc;
      double z;
      double zmin = DigitalMap.GetMin1F();
      double zmax = DigitalMap.GetMax1F();
      if (TriNo == 0) return (-1);
      PrgrsDlg PrgF = new PrgrsDlg();
      PrgF.StartPosition = FormStartPosition.Manual;
      PrgF.Left = this.Left + ((this.Width - PrgF.Width) / 2);
      PrgF.Top = this.Top + ((this.Height - PrgF.Height) / 2);
      PrgF.Owner = this;
      PrgF.CalCancel = 0;
      // The form stays disabled while the dialog is open. CalCancel is polled after each level,
      // which works because Application.DoEvents lets the dialog handle its button.
      this.Enabled = false;
      PrgF.Show();
      // This must run before ContGroup.Initial below, because it reads the label flags of the
      // current contours.
      Hgtpos_Set();
      // This first pass only counts levels, to size the progress bar and the polyline store.
      // Example: Z1 0, Z2 100, Pitch 10 and data from 15 to 62 count 20, 30, 40, 50 and 60, and
      // the loop breaks at 70.
      yc = 0;
      z = ContPara.Z1;
      while (z < ContPara.Z2 + 0.00001)
      {
        if (z >= zmin - 0.00001)
        {
          if (z > zmax + 0.00001) break;
          yc++;
        }
        z = z + ContPara.Pitch;
      }
      y1 = 0;
      for (i = 0; i < ContPara.ElseCnt; i++)
      {
        z = ContPara.EList[i];
        if (z < zmin - 0.00001) continue;
        if (z > zmax + 0.00001) continue;
        // An extra level inside Z1..Z2 that sits on a Pitch step from Z1 is already a regular
        // level, so it is skipped. With Pitch 10, 50 is skipped and 45 is kept.
        if (z > ContPara.Z1 - 0.00001 && z < ContPara.Z2 + 0.00001)
        {
          if (Math.Abs(Math.IEEERemainder(z - ContPara.Z1, ContPara.Pitch)) < 0.00001) continue;
        }
        yc++;
      }
      if (yc == 0)
      {
        ContHgtPos.DelMemPZ();
        if (PrgF.IsDisposed == false) PrgF.Close();
        this.Enabled = true;
        return (-1);
      }

      ContGroup.Initial();
      // Room for 100 polylines per level, and the same growth step when Cal_EachCont fills it.
      i = yc * 100;
      ContGroup.SetmyMaxCount(i);
      ContGroup.SetmyIncCnt(i);
      ContGroup.NewMemPolyLine();
      PrgF.progressBar1.Minimum = 0;
      PrgF.progressBar1.Maximum = yc;
      PrgF.progressBar1.Value = 0;
      PrgF.progressBar1.Step = 1;
      z = ContPara.Z1;
      // The same level selection as the counting pass, so the progress steps match yc.
      while (z < ContPara.Z2 + 0.00001)
      {
        if (z >= zmin - 0.00001)
        {
          if (z > zmax + 0.00001) break;
          Cal_EachCont(z);
          if (PrgF.progressBar1.Value < PrgF.progressBar1.Maximum)
            PrgF.progressBar1.PerformStep();
          Application.DoEvents();
          if (PrgF.CalCancel == 1) break;
        }
        z = z + ContPara.Pitch;
      }
      if (PrgF.CalCancel == 1)
      {
        ContHgtPos.DelMemPZ();
        ContGroup.Initial();
        if (PrgF.IsDisposed == false) PrgF.Close();
        this.Enabled = true;
        return (-1);
      }

      for (y1 = 0; y1 < ContPara.ElseCnt; y1++)
      {
        z = ContPara.EList[y1];
        if (z < zmin - 0.00001) continue;
        if (z > zmax + 0.00001) continue;
        if (z > ContPara.Z1 - 0.00001 && z < ContPara.Z2 + 0.00001)
        {
          if (Math.Abs(Math.IEEERemainder(z - ContPara.Z1, ContPara.Pitch)) < 0.00001) continue;
        }
        Cal_EachCont(z);
        if (PrgF.progressBar1.Value < PrgF.progressBar1.Maximum)
          PrgF.progressBar1.PerformStep();
        Application.DoEvents(); if (PrgF.CalCancel == 1) break;
      }
      if (PrgF.CalCancel == 1)
      {
        ContHgtPos.DelMemPZ();
        ContGroup.Initial();
        if (PrgF.IsDisposed == false) PrgF.Close();
        this.Enabled = true;
        return (-1);
      }

      // Polylines were appended level by level, so each level's polylines are contiguous, as
      // Hgtpos_Cal needs.
      Hgtpos_Cal();
      if (PrgF.IsDisposed == false) PrgF.Close();
      this.Enabled = true;
      return (0);
    }

    /// <summary>
    /// Cuts level hk through every triangle and appends the resulting polylines to ContGroup with z
    /// set to hk. Returns -1, adding nothing, when hk is below 0.00001, no segment forms or a
    /// buffer limit is hit. A crossing point is a pair (p3, p4): p4 of -1 means grid point p3
    /// itself, and otherwise the point on edge p3-p4, with p3 &lt; p4.
    /// </summary>
    private int Cal_EachCont(double hk)
    {
      bool flag = false;
      int gxc = TriNo;
      int i, j, k, n, ii, ise, iee, ee;
      CPointD xy2, xy3;
      int[] p1, p2, p3, p4;
      double[] x5, y5;
      int[] kaizoku1, k2, k3, k5, k6, k7, k8;
      int[,] k4;
      int[] kflag1;
      int kc1, kc2, p;
      double pz, ppz;
      int m1, m2, m3, m5, m6;
      CContPoint cptr;
      int yyc = TriLine.GetmyCount();

      if (hk < 0.00001) return (-1);
      // Per TriLine edge, this records the segment already made for an edge lying exactly on the
      // level. An edge shared by two triangles therefore gives one segment.
      kflag1 = new int[yyc];
      for (i = 0; i < yyc; i++) kflag1[i] = -1;
      k5 = new int[gxc]; k6 = new int[gxc]; k7 = new int[gxc]; k8 = new int[gxc];
      p3 = new int[gxc * 2]; p4 = new int[gxc * 2];
      kc1 = 0; kc2 = 0;
      for (k = 0; k < TriNo; k++)
      {
        pz = TriZMin[k];
        ppz = TriZMax[k];
        if (hk < pz - 0.0000001) continue;
        if (hk > ppz + 0.0000001) continue;
        iee = kc1;
        n = 0;
        // n is a bit mask of the corners exactly at hk: 1 for corner 0, 2 for corner 1 and 4 for
        // corner 2.
        for (ii = 0; ii < 3; ii++)
        {
          pz = DigitalMap.GetValue(TriPnt[k, ii]).GetFF();
          if (Math.Abs(pz - hk) < 0.0000001)
          {
            p3[kc1] = TriPnt[k, ii]; p4[kc1] = -1;
            kc1++;
            if (kc1 >= gxc * 2) { flag = true; break; }
            if (ii == 0) n++;
            else if (ii == 1) n = n + 2;
            else n = n + 4;
          }
        }
        if (flag == true) break;
        // All three corners lie on the level, so this flat triangle's points are dropped.
        if (n == 7) { kc1 = iee; continue; }
        // With no corner on the level, all edges are tested. With one corner on it, only the
        // opposite edge is tested; n 4 tests edge 0-1, for example. With two corners on it (n 3, 5
        // or 6), those corners form the segment.
        if (n == 0 || n == 1 || n == 2 || n == 4)
        {
          for (ii = 0; ii < 3; ii++)
          {
            if (n == 0 || (n == 4 && ii == 0) || (n == 1 && ii == 1) || (n == 2 && ii == 2))
            {
              ise = ii + 1; if (ise == 3) ise = 0;
              pz = DigitalMap.GetValue(TriPnt[k, ii]).GetFF();
              ppz = DigitalMap.GetValue(TriPnt[k, ise]).GetFF();
              // The test is strict, because edge ends equal to hk were already recorded as corner
              // points.
              if ((pz > hk && ppz < hk) || (pz < hk && ppz > hk))
              {
                if (TriPnt[k, ii] < TriPnt[k, ise])
                {
                  p3[kc1] = TriPnt[k, ii]; p4[kc1] = TriPnt[k, ise];
                }
                else
                {
                  p3[kc1] = TriPnt[k, ise]; p4[kc1] = TriPnt[k, ii];
                }
                kc1++;
                if (kc1 >= gxc * 2) { flag = true; break; }
              }
            }
          }
        }
        if (flag == true) break;
        // A triangle that touches the level at one corner, or not at all, adds no segment.
        if (kc1 - iee <= 1) { kc1 = iee; continue; }
        if (p4[kc1 - 2] < 0 && p4[kc1 - 1] < 0)
        {
          // n 3 means corners 0 and 1, so edge 0. n 6 means edge 1 and n 5 means edge 2.
          if (n == 3) ee = 0;
          else if (n == 6) ee = 1; else ee = 2;
          if (kflag1[TriNum[k, ee]] >= 0) continue;
          kflag1[TriNum[k, ee]] = kc2;
          k5[kc2] = p3[kc1 - 2]; k6[kc2] = p4[kc1 - 2];
          k7[kc2] = p3[kc1 - 1]; k8[kc2] = p4[kc1 - 1];
          kc2++;
          if (kc2 >= gxc) { flag = true; break; }
          continue;
        }
        k5[kc2] = p3[kc1 - 2]; k6[kc2] = p4[kc1 - 2];
        k7[kc2] = p3[kc1 - 1]; k8[kc2] = p4[kc1 - 1];
        kc2++;
        if (kc2 >= gxc) { flag = true; break; }
      }
      kflag1 = null;
      if ((kc1 == 0 || kc2 == 0) || flag) { k8 = null; k7 = null; k6 = null; k5 = null; p4 = null; p3 = null; return (-1); }

      // kc1 is passed by reference, so the count may change here. The points are found afterwards
      // in this sorted list.
      GlobalObjects.sort_xy(p3, p4, ref kc1);
      x5 = new double[kc1]; y5 = new double[kc1];
      for (i = 0; i < kc1; i++)
      {
        if (p4[i] < 0)
        {
          xy2 = DigitalMap.GetValue(p3[i]).GetCXY(); x5[i] = xy2.x; y5[i] = xy2.y;
        }
        else
        {
          xy2 = DigitalMap.GetValue(p3[i]).GetCXY();
          pz = DigitalMap.GetValue(p3[i]).GetFF();
          xy3 = DigitalMap.GetValue(p4[i]).GetCXY();
          ppz = DigitalMap.GetValue(p4[i]).GetFF();
          // Linear interpolation along the edge. For pz 10, ppz 20 and hk 12.5, the point lies
          // 0.25 of the way from p3 to p4. pz never equals ppz here, because the edge strictly
          // crosses hk.
          x5[i] = xy2.x + (xy3.x - xy2.x) * (hk - pz) / (ppz - pz);
          y5[i] = xy2.y + (xy3.y - xy2.y) * (hk - pz) / (ppz - pz);
        }
      }
      // Each segment's ends become indices into the point list, with the smaller index first.
      k2 = new int[kc2]; k3 = new int[kc2];
      for (i = 0; i < kc2; i++)
      {
        k2[i] = GlobalObjects.search_point2(k5[i], k6[i], p3, p4, kc1);
        k3[i] = GlobalObjects.search_point2(k7[i], k8[i], p3, p4, kc1);
        if (k2[i] > k3[i]) { ee = k2[i]; k2[i] = k3[i]; k3[i] = ee; }
      }
      k8 = null;
      k7 = null;
      k6 = null;
      k5 = null;
      p4 = null;
      p3 = null;

      // k4 lists up to 32 segments per point, and kaizoku1 counts them, capped at 32. A count of 1
      // is an open end, 2 a pass-through, and more than 2 a junction.
      k4 = new int[kc1, 32];
      kaizoku1 = new int[kc1];
      for (i = 0; i < kc1; i++) kaizoku1[i] = 0;
      for (i = 0; i < kc2; i++)
      {
        if (kaizoku1[k2[i]] < 32) { k4[k2[i], kaizoku1[k2[i]]] = i; kaizoku1[k2[i]]++; }
        if (kaizoku1[k3[i]] < 32) { k4[k3[i], kaizoku1[k3[i]]] = i; kaizoku1[k3[i]]++; }
      }
      kflag1 = new int[kc2];
      for (i = 0; i < kc2; i++) kflag1[i] = 0;
      // p1 holds the point indices of one polyline, bounded by 2*kc1.
      p1 = new int[2 * kc1];

      // p is the search phase. -999 starts polylines at open ends, -888 at junctions, and -777 at
      // any unused segment, which covers closed loops. -666 stops. A phase repeats until it finds
      // nothing, then moves to the next one.
      i = 0;
      p = -999;
      int j1 = 0;
      m3 = j1; m2 = j1; m1 = j1;
      m5 = ContGroup.GetmyCount();
      m6 = ContGroup.GetmyMaxCount();
      while (true)
      {
        if (p < -990)
        {
          for (j = 0; j < kc2; j++)
          {
            if (kflag1[j] > 0) continue;
            if (kaizoku1[k2[j]] != 1 && kaizoku1[k3[j]] != 1) continue;
            p = -1; m3 = j;
            if (kaizoku1[k2[j]] == 1) { m1 = k2[j]; m2 = k3[j]; break; }
            else { m1 = k3[j]; m2 = k2[j]; break; }
          }
          if (p == -1) p = -999;
          else p = -888;
        }
        if (p == -888)
        {
          for (j = 0; j < kc2; j++)
          {
            if (kflag1[j] > 0) continue;
            if (kaizoku1[k2[j]] <= 2 && kaizoku1[k3[j]] <= 2) continue;
            p = -1; m3 = j;
            if (kaizoku1[k2[j]] > 2) { m1 = k2[j]; m2 = k3[j]; break; }
            else { m1 = k3[j]; m2 = k2[j]; break; }
          }
          if (p == -1) p = -888;
          else p = -777;
        }
        if (p == -777)
        {
          for (j = 0; j < kc2; j++)
          {
            if (kflag1[j] > 0) continue;
            if (kaizoku1[k2[j]] <= 0 && kaizoku1[k3[j]] <= 0) continue;
            p = -1; m3 = j;
            if (kaizoku1[k2[j]] > 0) { m1 = k2[j]; m2 = k3[j]; break; }
            else { m1 = k3[j]; m2 = k2[j]; break; }
          }
          if (p == -1) p = -777;
          else p = -666;
        }
        if (p == -666) break;

        // Walks from m1 along segment m3, marking segments used, until it reaches an end, a
        // junction or an already used segment, and then appends that last point. A closed loop
        // therefore ends with its first point again.
        while (true)
        {
          kflag1[m3] = 1;
          p1[i] = m1; i++;
          if (kaizoku1[m2] <= 1 || kaizoku1[m2] > 2)
          {
            p1[i] = m2; i++;
            break;
          }
          // m2 has exactly two segments here, so the next one is the segment that is not m3.
          if (k4[m2, 0] == m3) m3 = k4[m2, 1];
          else m3 = k4[m2, 0];
          if (kflag1[m3] > 0)
          {
            p1[i] = m2; i++;
            break;
          }
          m1 = m2;
          if (k2[m3] == m1) m2 = k3[m3];
          else m2 = k2[m3];
        }
        // StringFlag 0 leaves each point unlabelled, and Hgtpos_Cal restores the saved labels
        // later.
        ContGroup.PSetCount(m5, i);
        ContGroup.PNewMemPoint(m5);
        ContGroup.PSetZ(m5, hk);
        for (j = 0; j < i; j++)
        {
          cptr = new CContPoint();
          cptr.xy = new CPointD(x5[p1[j]], y5[p1[j]]);
          cptr.StringFlag = 0;
          ContGroup.PSetCopy(m5, j, cptr);
        }
        m5++; ContGroup.SetmyCount(m5);
        // The store is grown when full, and m6 is refreshed to the new capacity.
        if (m5 >= m6)
        {
          ContGroup.ExtMemPolyLine();
          m6 = ContGroup.GetmyMaxCount();
        }
        i = 0;
      }
      kflag1 = null;
      p1 = null;
      y5 = null;
      x5 = null;
      k3 = null;
      k2 = null;
      kaizoku1 = null;
      k4 = null;
      return (0);
    }

    /// <summary>
    /// Reapplies the labels saved by Hgtpos_Set. For each run of polylines sharing a level, saved
    /// entries for that level move i forward to their PlyNo-th polyline within the run and flag
    /// point PntNo. Matching goes by level, polyline order and point index, not by coordinates.
    /// Entries pointing past the run or at a polyline's last point are ignored. ContHgtPos is freed
    /// at the end.
    /// </summary>
    private void Hgtpos_Cal()
    {
      int i, y0, yc, y1, y2;
      double z;
      int hgc = ContHgtPos.GetCount();
      int yyc = ContGroup.GetmyCount();
      if (hgc == 0 || yyc == 0) return;

      i = 0;
      while (i < yyc)
      {
        z = ContGroup.PGetZ(i);
        y1 = 0;
        for (y0 = 0; y0 < hgc; y0++)
        {
          if (Math.Abs(z - ContHgtPos.GetZ(y0)) > 0.00001) continue;
          y2 = ContHgtPos.GetPlyNo(y0);
          // y1 counts the polylines passed within this level. The walk stops at the end of the
          // list or at the end of the level's run.
          while (y1 < y2)
          {
            i++; y1++;
            if (i == yyc) break;
            if (Math.Abs(z - ContGroup.PGetZ(i)) > 0.00001) break;
          }
          if (i == yyc || Math.Abs(z - ContGroup.PGetZ(i)) > 0.00001) break;
          yc = ContHgtPos.GetPntNo(y0);
          // The last point is excluded, as in Hgtpos_Set.
          if (yc <= ContGroup.PGetCount(i) - 2)
            ContGroup.PGetContPoint(i, yc).StringFlag = 1;
        }
        while (i < yyc && Math.Abs(z - ContGroup.PGetZ(i)) < 0.00001) i++;
      }
      ContHgtPos.DelMemPZ();
      return;
    }

    /// <summary>
    /// Saves each labelled point of the current ContGroup into ContHgtPos as its level, the
    /// position of its polyline among consecutive polylines of that level, and its point index. The
    /// last point of each polyline is skipped. A first pass counts the labels and a second fills
    /// them in. With no polylines, ContHgtPos is left untouched; with no labels, it is left empty.
    /// </summary>
    private void Hgtpos_Set()
    {
      int ii, iii;
      double z;
      int hgc = 0;
      int yyc = ContGroup.GetmyCount();
      if (yyc == 0) return;
      ContHgtPos.DelMemPZ();
      for (ii = 0; ii < yyc; ii++)
      {
        iii = ContGroup.PGetCount(ii);
        for (int i = 0; i < iii - 1; i++)
        {
          if (ContGroup.PGetContPoint(ii, i).StringFlag == 1)
          {
            hgc++;
          }
        }
      }
      if (hgc == 0) return;
      ContHgtPos.SetCount(hgc);
      ContHgtPos.NewMemPZ();
      int j = 0, k = 0;
      // This sentinel makes the first polyline start a new level group. k counts polylines within
      // the group and restarts at 0 whenever z changes.
      z = 9.9999999999e+7;
      for (ii = 0; ii < yyc; ii++)
      {
        if (Math.Abs(z - ContGroup.PGetZ(ii)) > 0.00001)
        {
          z = ContGroup.PGetZ(ii);
          k = 0;
        }
        iii = ContGroup.PGetCount(ii);
        for (int i = 0; i < iii - 1; i++)
        {
          if (ContGroup.PGetContPoint(ii, i).StringFlag == 1)
          {
            ContHgtPos.SetZ(j, z);
            ContHgtPos.SetPlyNo(j, k);
            ContHgtPos.SetPntNo(j, i);
            j++;
            if (j >= hgc) break;
          }
        }
        if (j >= hgc) break;
        k++;
      }
      return;
    }

	}
}
