/*
 * Draws overlay graphics for the visible part of a scrolled panel: survey points with their
 * values, two kinds of polylines, line-check extensions with endpoint markers, and line segments
 * styled by flag. Every method receives cntx and cnty, the screen-pixel position of the panel's
 * top-left corner. World coordinates go through Gamen.disp_xy to screen pixels, and cntx and cnty
 * are then subtracted to get panel-local drawing positions, with visibility judged against
 * picpanel.Width and picpanel.Height. The methods ending in 2, and disp_line1 when edt is 1, read
 * coordinates directly from dialog grid rows instead of stored data, so rows being edited are
 * drawn as they currently stand.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
   public partial class MainFrm : Form
   {
      // *************************************
      // ▼基準張紙表示
      // *************************************
      private void disp_answer(Graphics g, int cntx, int cnty)
      {
         // Draws nothing unless CalSw and DispFlag[9] are nonzero, CalFlag is not 5 and CalMSw is
         // 1. It then draws in layers, each painted over the last: small markers for DigitalMap
         // points, filled blue discs for DgtalMap_B points when CalFlag is 2 or 4, white rings for
         // DigitalMap points whose KindFSw is not negative, and finally each point's formatted
         // GetFF value.
         Pen pen;
         SolidBrush brs;
         Font fnt;
         string msg;
         SizeF size;
         float mozi;
         // int.MaxValue is passed as the layout width to MeasureString, so the short value string
         // is measured on one line without wrapping.
         int dmy = int.MaxValue;
         int i, csx, csy;
         CCalValue setdt;

         // The scale is read once, so every label in this call uses the same screen scale.
         double SxStd = Gamen.GetScale();

         if (WEnk_Inf.CalSw == 0)
         {
            return;
         }

         if (WEnk_Inf.DispFlag[9] == 0)
         {
            return;
         }

         if (WEnk_Inf.CalFlag == 5)
         {
            return;
         }

         if (WEnk_Inf.CalMSw == 1)
         {
            // ▼測点の表示
            if (WEnk_Inf.MojiSize[14] > 0)
            {
               // This layer is gated by MojiSize[14] > 0. Each point is tested against the panel
               // rectangle in screen pixels, edges inclusive, before it is drawn.
               for (i = 0; i < DigitalMap.GetCount(); i++)
               {
                  setdt = DigitalMap.GetValue(i);
                  Gamen.disp_xy(setdt.GetCXY().x, setdt.GetCXY().y, out csx, out csy);
                  if (csx >= cntx && csx <= (cntx + picpanel.Width) && csy >= cnty && csy <= (cnty + picpanel.Height))
                  {
                     // The point at index Sel_Cno is drawn yellow and every other point gray.
                     if (i == Sel_Cno)
                     {  //指定測点を色変えて表示
                        pen = new Pen(Color.Yellow);
                     }
                     else
                     {
                        pen = new Pen(Color.Gray);
                     }
                     // A 4-pixel circle centred on the point: the bounding box starts 2 pixels up
                     // and left of the panel-local position.
                     g.DrawEllipse(pen, csx - cntx - 2, csy - cnty - 2, 4, 4);
                     pen.Dispose();
                  }
               }
            }

            // ▼基準張紙の表示
            if (WEnk_Inf.CalFlag == 2 || WEnk_Inf.CalFlag == 4)
            {
               for (i = 0; i < DgtalMap_B.GetCount(); i++)
               {
                  setdt = DgtalMap_B.GetValue(i);
                  // Points with a negative DrawFSw are skipped in this layer and again in the
                  // value labels below.
                  if (setdt.GetDrawFSw() < 0)
                  {
                     continue;
                  }
                  Gamen.disp_xy(setdt.GetCXY().x, setdt.GetCXY().y, out csx, out csy);
                  if (csx >= cntx && csx <= (cntx + picpanel.Width) && csy >= cnty && csy <= (cnty + picpanel.Height))
                  {
                     // The filled 10-pixel disc uses a shared system brush, so nothing is disposed
                     // here.
                     g.FillEllipse(Brushes.Blue, csx - cntx - 5, csy - cnty - 5, 10, 10);
                  }
               }
            }

            // ▼入力測点の表示
            pen = new Pen(Color.White);
            // One 3-pixel white pen is shared by every ring in this loop and disposed after it.
            pen.Width = 3;
            for (i = 0; i < DigitalMap.GetCount(); i++)
            {
               setdt = DigitalMap.GetValue(i);
               // Only points whose KindFSw is zero or more get the white ring.
               if (setdt.GetKindFSw() < 0)
               {
                  continue;
               }
               Gamen.disp_xy(setdt.GetCXY().x, setdt.GetCXY().y, out csx, out csy);
               if (csx >= cntx && csx <= (cntx + picpanel.Width) && csy >= cnty && csy <= (cnty + picpanel.Height))
               {
                  g.DrawEllipse(pen, csx - cntx - 5, csy - cnty - 5, 10, 10);
               }
            }
            pen.Dispose();

            // ▼測点値を表示
            mozi = (float)(WEnk_Inf.MojiSize[3] / 1000.0 * WEnk_Inf.ZumenScale * SxStd);
            // Below one pixel no labels are drawn. Returning here skips nothing else, because the
            // labels are the last layer.
            if (mozi < 1)
            {
               return;
            }
            // The font size is given in pixels (GraphicsUnit.Pixel) to match mozi, and the font is
            // disposed after the loop.
            fnt = new Font("ＭＳ ゴシック", mozi, GraphicsUnit.Pixel);
            for (i = 0; i < DigitalMap.GetCount(); i++)
            {
               setdt = DigitalMap.GetValue(i);
               if (setdt.GetDrawFSw() < 0)
               {
                  continue;
               }
               // Labels are placed at GetDrawFXY, which is a separate position from the GetCXY
               // used for the markers.
               Gamen.disp_xy(setdt.GetDrawFXY().x, setdt.GetDrawFXY().y, out csx, out csy);
               if (csx >= cntx && csx <= (cntx + picpanel.Width) && csy >= cnty && csy <= (cnty + picpanel.Height))
               {
                  // The format string is built at run time. With DrawKeta[0] = 2 it becomes {0,
                  // 6:F2}, a right-aligned field at least six characters wide with two decimals,
                  // so 12.5 prints as " 12.50".
                  msg = string.Format("{0, 6:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume(setdt.GetFF(), 0));
                  // Measured with the same GenericTypographic format used for drawing, so the
                  // measured height matches what is drawn.
                  size = g.MeasureString(msg, fnt, dmy, StringFormat.GenericTypographic);
                  if (i == Sel_Cno)
                  {  //指定測点を色変えて表示
                     brs = new SolidBrush(Color.Yellow);
                  }
                  else
                  {
                     brs = new SolidBrush(Color.White);
                  }
                  // The label is offset left by 1.5 and up by 1.2 times the text height from its
                  // point. For example, a 10-pixel height puts it 15 pixels left and 12 pixels up.
                  g.DrawString(msg, fnt, brs, csx - cntx - size.Height * 1.5f, csy - cnty - size.Height * 1.2f, StringFormat.GenericTypographic);
                  brs.Dispose();
               }
            }
            fnt.Dispose();
         }
      }

      /// <summary>
      /// Draws a reference line when DispFlag[14] is nonzero. With NenSw 0 it is one horizontal
      /// line across the panel at world height NenHk. Otherwise it is a polyline through the first
      /// NenCnt points of NenXY, extended horizontally from the panel's left edge to the first
      /// point and from the last point to the right edge.
      /// </summary>
      private void disp_nen1(Graphics g, int cntx, int cnty)
      {
         int i, sx, sy;
         Pen pen;

         if (WEnk_Inf.DispFlag[14] == 0)
         {
            return;
         }

         // ex and ey are the panel's right and bottom edges in screen pixels, used by the reject
         // tests below.
         int ex = cntx + picpanel.Width;
         int ey = cnty + picpanel.Height;

         // Disp_Sw[0] == 146 selects a solid yellow pen. Any other value gets an olive pen with a
         // dash pattern of 3 on, 3 off, 3 on, 3 off, 9 on, 3 off, in pen widths.
         if (Disp_Sw[0] == 146)
         {
            pen = new Pen(Color.Yellow);
         }
         else
         {
            pen = new Pen(Color.Olive);
            pen.DashPattern = new float[] { 3, 3, 3, 3, 9, 3 };
         }

         if (WEnk_Inf.NenSw == 0)
         {
            // Only sy is used; the line spans from x = 0 to the panel width whatever sx is.
            Gamen.disp_xy(0, WEnk_Inf.NenHk, out sx, out sy);
            // The pen already exists, so it is disposed before this early return.
            if (sy < cnty || sy > ey)
            {
               pen.Dispose();
               return;
            }
            g.DrawLine(pen, 0, sy - cnty, picpanel.Width, sy - cnty);
         }
         else
         {  // 複数線
            // With no points nothing is drawn. A NenCnt of 1 still draws both horizontal
            // extensions from the single point.
            if (WEnk_Inf.NenCnt < 1)
            {
               pen.Dispose();
               return;
            }
            Gamen.disp_xy(WEnk_Inf.NenXY[0].x, WEnk_Inf.NenXY[0].y, out sx, out sy);
            // Lead-in from the panel's left edge to the first point, drawn when that point is at
            // or right of the left edge and within the vertical range.
            if (sx >= cntx && sy >= cnty && sy <= ey)
            {
               g.DrawLine(pen, 0, sy - cnty, sx - cntx, sy - cnty);
            }

            // A segment is skipped only when both of its ends lie beyond the same panel edge. With
            // cntx = 100, a segment from x = 50 to x = 80 is skipped, while one from 80 to 600 is
            // drawn in full even though part of it lies outside. The current point advances either
            // way, so the next segment starts from the right vertex.
            for (i = 1; i < WEnk_Inf.NenCnt; i++)
            {
               int ex1, ey1;
               Gamen.disp_xy(WEnk_Inf.NenXY[i].x, WEnk_Inf.NenXY[i].y, out ex1, out ey1);
               if (sx < cntx && ex1 < cntx)
               {
                  sx = ex1; sy = ey1; continue;
               }
               if (sy < cnty && ey1 < cnty)
               {
                  sx = ex1; sy = ey1; continue;
               }
               if (sx > ex && ex1 > ex)
               {
                  sx = ex1; sy = ey1; continue;
               }
               if (sy > ey && ey1 > ey)
               {
                  sx = ex1; sy = ey1; continue;
               }

               g.DrawLine(pen, sx - cntx, sy - cnty, ex1 - cntx, ey1 - cnty);
               sx = ex1; sy = ey1;
            }

            // Tail from the last point to the panel's right edge, drawn when that point is at or
            // left of the right edge and within the vertical range.
            if (sx <= ex && sy >= cnty && sy <= ey)
            {
               g.DrawLine(pen, sx - cntx, sy - cnty, picpanel.Width, sy - cnty);
            }
         }

         pen.Dispose();
      }

      /// <summary>
      /// Draws the same polyline as the multi-point branch of disp_nen1, but takes its vertices
      /// from the rows of NenDlg.dgvNenXY and always uses the olive dashed pen. Rows that are the
      /// grid's new-row placeholder, or that have an empty PointX or PointY cell, are skipped, so
      /// the line joins only complete rows.
      /// </summary>
      private void disp_nen2(Graphics g, int cntx, int cnty)
      {
         // j records whether a first complete row has been seen; sx and sy hold the previous
         // vertex in screen pixels.
         int i, j = 0, sx, sy, ex, ey;
         double xx, yy;

         if (WEnk_Inf.DispFlag[14] == 0)
         {
            return;
         }

         Pen pen;
         pen = new Pen(Color.Olive);
         pen.DashPattern = new float[] { 3, 3, 3, 3, 9, 3 };

         sx = sy = 0;

         for (i = 0; i < NenDlg.dgvNenXY.RowCount; i++)
         {  // newrowが 任意に現れるため 各行でできるだけ処理
            if (NenDlg.dgvNenXY.Rows[i].IsNewRow)
            {
               continue;
            }
            if (NenDlg.dgvNenXY.Rows[i].Cells["PointX"].Value == null || NenDlg.dgvNenXY.Rows[i].Cells["PointY"].Value == null)
            {
               continue;
            }
            // Cell values are converted with conv_stod before projection.
            xx = GlobalObjects.conv_stod(NenDlg.dgvNenXY.Rows[i].Cells["PointX"].Value);
            yy = GlobalObjects.conv_stod(NenDlg.dgvNenXY.Rows[i].Cells["PointY"].Value);

            // The first complete row gets the lead-in from the left edge instead of a segment.
            if (j == 0)
            {
               Gamen.disp_xy(xx, yy, out sx, out sy);
               if (sx >= cntx && sy >= cnty && sy <= (cnty + picpanel.Height))
               {
                  g.DrawLine(pen, 0, sy - cnty, sx - cntx, sy - cnty);
               }
               j = 1;
            }
            else
            {
               int ex1, ey1;
               Gamen.disp_xy(xx, yy, out ex1, out ey1);
               if (sx < cntx && ex1 < cntx)
               {
                  sx = ex1; sy = ey1; continue;
               }
               if (sy < cnty && ey1 < cnty)
               {
                  sx = ex1; sy = ey1; continue;
               }
               // The right and bottom edges are recomputed for each row; they equal cntx + Width
               // and cnty + Height, as in disp_nen1.
               ex = cntx + picpanel.Width;
               ey = cnty + picpanel.Height;
               if (sx > ex && ex1 > ex)
               {
                  sx = ex1; sy = ey1; continue;
               }
               if (sy > ey && ey1 > ey)
               {
                  sx = ex1; sy = ey1; continue;
               }

               g.DrawLine(pen, sx - cntx, sy - cnty, ex1 - cntx, ey1 - cnty);
               sx = ex1; sy = ey1;
            }
         }
         // With no complete row, sx and sy were never set from data, so the tail is not drawn.
         if (j == 0)
         {
            pen.Dispose();
            return;
         }

         // Tail from the last complete row to the panel's right edge, under the same conditions as
         // in disp_nen1.
         if (sx <= (cntx + picpanel.Width) && sy >= cnty && sy <= (cnty + picpanel.Height))
         {
            g.DrawLine(pen, sx - cntx, sy - cnty, picpanel.Width, sy - cnty);
         }
         pen.Dispose();
      }

      /// <summary>
      /// Draws the polyline ZanXY[0..ZanCnt-1] when DispFlag[17] is nonzero. It adds no edge
      /// extensions and uses the same same-edge segment skip as disp_nen1.
      /// </summary>
      private void disp_zan1(Graphics g, int cntx, int cnty)
      {
         Pen pen;
         int i, sx, sy, ex, ey;
         double mag = 1.0;

         // When PAnzenSw and DispMode are both nonzero, every y is multiplied by PAnzenVal[6]
         // before projection, so a factor of 1.5 turns y = 10 into 15. Otherwise the factor stays
         // 1.
         if ((WEnk_Inf.PAnzenSw != 0) && (WEnk_Inf.DispMode != 0))
         {
            mag = WEnk_Inf.PAnzenVal[6];
         }

         if (WEnk_Inf.DispFlag[17] == 0)
         {
            return;
         }

         // A polyline needs at least two points, so fewer points draw nothing.
         if (WEnk_Inf.ZanCnt < 2)
         {
            return;
         }

         // Disp_Sw[0] == 141 gives a solid yellow pen; any other value gets a sky-blue pen with
         // the same dash pattern as disp_nen1.
         if (Disp_Sw[0] == 141)
         {
            pen = new Pen(Color.Yellow);
         }
         else
         {
            pen = new Pen(Color.SkyBlue);
            pen.DashPattern = new float[] { 3, 3, 3, 3, 9, 3 };
         }

         // The first vertex seeds sx and sy, and the loop draws from each previous vertex to the
         // next.
         Gamen.disp_xy(WEnk_Inf.ZanXY[0].x, WEnk_Inf.ZanXY[0].y * mag, out sx, out sy);
         for (i = 1; i < WEnk_Inf.ZanCnt; i++)
         {
            Gamen.disp_xy(WEnk_Inf.ZanXY[i].x, WEnk_Inf.ZanXY[i].y * mag, out ex, out ey);
            if (sx < cntx && ex < cntx)
            {
               sx = ex; sy = ey; continue;
            }
            if (sy < cnty && ey < cnty)
            {
               sx = ex; sy = ey; continue;
            }
            if (sx > (cntx + picpanel.Width) && ex > (cntx + picpanel.Width))
            {
               sx = ex; sy = ey; continue;
            }
            if (sy > (cnty + picpanel.Height) && ey > (cnty + picpanel.Height))
            {
               sx = ex; sy = ey; continue;
            }

            g.DrawLine(pen, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
            sx = ex; sy = ey;
         }

         pen.Dispose();
      }

      /// <summary>
      /// Grid-driven counterpart of disp_zan1. Vertices come from the complete rows of
      /// NenDlg.dgvNenXY, the same grid disp_nen2 reads, with y scaled by the same factor and
      /// always drawn in the sky-blue dashed pen. Fewer than two complete rows draw nothing, and no
      /// edge extensions are added.
      /// </summary>
      private void disp_zan2(Graphics g, int cntx, int cnty)
      {
         Pen pen;
         int i, j, sx, sy, ex, ey;
         double xx, yy;
         double mag = 1.0;

         if ((WEnk_Inf.PAnzenSw != 0) && (WEnk_Inf.DispMode != 0))
         {
            mag = WEnk_Inf.PAnzenVal[6];
         }

         if (WEnk_Inf.DispFlag[17] == 0)
         {
            return;
         }

         pen = new Pen(Color.SkyBlue);
         pen.DashPattern = new float[] { 3, 3, 3, 3, 9, 3 };

         // j marks whether the start vertex has been taken from a complete row yet.
         j = 0;
         sx = sy = 0;

         for (i = 0; i < NenDlg.dgvNenXY.RowCount; i++)
         {  // newrowが 任意に現れるため 各行でできるだけ処理
            if (NenDlg.dgvNenXY.Rows[i].IsNewRow)
            {
               continue;
            }
            if (NenDlg.dgvNenXY.Rows[i].Cells["PointX"].Value == null || NenDlg.dgvNenXY.Rows[i].Cells["PointY"].Value == null)
            {
               continue;
            }
            xx = GlobalObjects.conv_stod(NenDlg.dgvNenXY.Rows[i].Cells["PointX"].Value);
            yy = GlobalObjects.conv_stod(NenDlg.dgvNenXY.Rows[i].Cells["PointY"].Value);

            if (j == 0)
            {
               // The first complete row only seeds the start point; segments begin with the
               // second.
               Gamen.disp_xy(xx, yy * mag, out sx, out sy);
               j = 1;
            }
            else
            {
               Gamen.disp_xy(xx, yy * mag, out ex, out ey);
               if (sx < cntx && ex < cntx)
               {
                  sx = ex; sy = ey; continue;
               }
               if (sy < cnty && ey < cnty)
               {
                  sx = ex; sy = ey; continue;
               }
               if (sx > (cntx + picpanel.Width) && ex > (cntx + picpanel.Width))
               {
                  sx = ex; sy = ey; continue;
               }
               if (sy > (cnty + picpanel.Height) && ey > (cnty + picpanel.Height))
               {
                  sx = ex; sy = ey; continue;
               }

               g.DrawLine(pen, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
               sx = ex; sy = ey;
            }
         }

         pen.Dispose();
      }

      /// <summary>
      /// For every line with flag 1, draws an aqua line through its two endpoints with both ends
      /// extended. It then draws ring markers at the points: red where GetLineCnt is at most one,
      /// aqua otherwise. ChkLPInfo(1) is called before either loop.
      /// </summary>
      private void disp_chkline(Graphics g, int cntx, int cnty)
      {
         ChkLPInfo(1);

         int i, sx, sy, ex, ey;
         Pen pen;

         CPointD P1, P2;
         CLineZokusei lnzk;
         CSokutenZokusei sgl, egl;

         for (i = 0; i < Line.GetCount(); i++)
         {
            lnzk = Line.GetZokusei(i);
            // Only flag 1 passes; negative flags and every other value are skipped.
            if (lnzk.GetFlag() < 0 || lnzk.GetFlag() != 1)
            {
               continue;  // 通常でなければ
            }

            sgl = Sokuten.GetZokusei(lnzk.GetPnoSt());
            egl = Sokuten.GetZokusei(lnzk.GetPnoEd());
            P1 = sgl.GetPoint();
            P2 = egl.GetPoint();

            Gamen.disp_xy(P1.x, P1.y, out sx, out sy);
            Gamen.disp_xy(P2.x, P2.y, out ex, out ey);
            // The nested OR tests reject a line only when both ends lie beyond the same panel
            // edge, the same rule the polyline loops use.
            if (sx >= cntx || ex >= cntx)
            {
               if (sy >= cnty || ey >= cnty)
               {
                  if (sx <= (cntx + picpanel.Width) || ex <= (cntx + picpanel.Width))
                  {
                     if (sy <= (cnty + picpanel.Height) || ey <= (cnty + picpanel.Height))
                     {
                        // A line shorter than 11 screen pixels is neither extended nor drawn. For
                        // example, ends at (100,100) and (106,108) are 10 pixels apart and are
                        // skipped.
                        if (Math.Sqrt(Math.Pow((sx - ex), 2) + Math.Pow((sy - ey), 2)) < 11)
                        {
                           ;  // 距離が小さい 延長しない
                        }
                        else
                        {
                           // 両端の延長線
                           GlobalObjects.jcal_hrz(sx, sy, ex, ey, -5, out P1.x, out P1.y);
                           // jcal_hrz is called once from each end, with the ends swapped and -5.
                           // Its results overwrite P1 and P2, which then serve as the ends of the
                           // aqua line in place of the projected endpoints.
                           GlobalObjects.jcal_hrz(ex, ey, sx, sy, -5, out P2.x, out P2.y);
                           // P1 and P2 now hold screen pixels rather than world coordinates, so
                           // they are cast to int and shifted by cntx and cnty.
                           g.DrawLine(Pens.Aqua, (int)P1.x - cntx, (int)P1.y - cnty, (int)P2.x - cntx, (int)P2.y - cnty);
                        }

                     }
                  }
               }
            }
         }

         CSokutenZokusei setdt;

         // 端点表示
         for (i = 0; i < Sokuten.GetCount(); i++)
         {
            setdt = Sokuten.GetZokusei(i);
            // Points with a negative GetPenNo get no marker.
            if (setdt.GetPenNo() < 0)
            {
               continue;
            }
            Gamen.disp_xy(setdt.GetPoint().x, setdt.GetPoint().y, out sx, out sy);
            if (sx >= cntx && sx <= (cntx + picpanel.Width) && sy >= cnty && sy <= (cnty + picpanel.Height))
            {
               // A GetLineCnt of 0 or 1 shows red; two or more shows aqua.
               if (setdt.GetLineCnt() <= 1)
               {  //赤表示
                  pen = new Pen(Color.Red);
               }
               else
               {
                  pen = new Pen(Color.Aqua);
               }
               g.DrawEllipse(pen, sx - cntx - 5, sy - cnty - 5, 10, 10);
               pen.Dispose();
            }
         }
      }

      /// <summary>
      /// Draws line segments in three passes, so each pass paints over the one before. The first
      /// pass draws unselected flag-1 lines in white, or blue when GetDrawSw is -1. The second
      /// draws unselected lines with other flags in their flag's colour and style. The last draws
      /// every line with Sels_Lno[i] == 1 in yellow. When edt is 1, endpoints come from the
      /// XYDlg.dgvSokuten row indexed by each endpoint's PenNo; otherwise the stored point is used.
      /// </summary>
      private void disp_line1(Graphics g, int cntx, int cnty, int edt)
      {
         Pen pen;
         int i, nn1, nn2, sx, sy, ex, ey;
         short ag1;
         CPointD P1, P2;
         CLineZokusei lnzk;
         CSokutenZokusei sgl, egl;

         // The white pass runs only when DispFlag[3] is nonzero; the selected pass applies the
         // same switch to flag-1 lines.
         if (WEnk_Inf.DispFlag[3] != 0)
         {  // 重複線 白色
            for (i = 0; i < Line.GetCount(); i++)
            {
               // Sels_Lno is indexed by line number, so it must hold at least Line.GetCount()
               // entries.
               if (Sels_Lno[i] == 1)
               {
                  continue;
               }
               lnzk = Line.GetZokusei(i);
               ag1 = lnzk.GetFlag();
               if (ag1 < 0 || ag1 != 1)
               {
                  continue;  // 通常でなければ
               }
               sgl = Sokuten.GetZokusei(lnzk.GetPnoSt());
               egl = Sokuten.GetZokusei(lnzk.GetPnoEd());
               nn1 = sgl.GetPenNo();
               nn2 = egl.GetPenNo();

               // A negative PenNo on either end means the line is not drawn; the empty branch
               // falls through to the next line.
               if (nn1 < 0 || nn2 < 0)
               {
                  ; // 必要ない
               }
               else
               {
                  if (edt == 1)
                  {
                     // Each PenNo must be a row index inside the grid, must not be the new-row
                     // placeholder, and must have both cells filled. Any failure skips the line.
                     if (nn1 >= XYDlg.dgvSokuten.RowCount || nn2 >= XYDlg.dgvSokuten.RowCount)
                     {
                        continue;
                     }

                     if (XYDlg.dgvSokuten.Rows[nn1].IsNewRow || XYDlg.dgvSokuten.Rows[nn2].IsNewRow)
                     {  // newrowが 任意に現れるため
                        continue;
                     }

                     if (XYDlg.dgvSokuten.Rows[nn1].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[nn1].Cells["PointY"].Value == null)
                     {
                        continue;
                     }
                     if (XYDlg.dgvSokuten.Rows[nn2].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[nn2].Cells["PointY"].Value == null)
                     {
                        continue;
                     }

                     P1.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn1].Cells["PointX"].Value);
                     P1.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn1].Cells["PointY"].Value);
                     P2.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn2].Cells["PointX"].Value);
                     P2.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn2].Cells["PointY"].Value);
                  }
                  else
                  {
                     P1 = sgl.GetPoint();
                     P2 = egl.GetPoint();
                  }

                  Gamen.disp_xy(P1.x, P1.y, out sx, out sy);
                  Gamen.disp_xy(P2.x, P2.y, out ex, out ey);
                  if (sx >= cntx || ex >= cntx)
                  {
                     if (sy >= cnty || ey >= cnty)
                     {
                        if (sx <= (cntx + picpanel.Width) || ex <= (cntx + picpanel.Width))
                        {
                           if (sy <= (cnty + picpanel.Height) || ey <= (cnty + picpanel.Height))
                           {
                              // A GetDrawSw of -1 gives blue and anything else white; a fresh pen
                              // is created and disposed for each line.
                              if (lnzk.GetDrawSw() == (-1))
                              {
                                 pen = new Pen(Color.Blue);   // 削除線青
                              }
                              else
                              {
                                 pen = new Pen(Color.White);
                              }
                              g.DrawLine(pen, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                              pen.Dispose();
                           }
                        }
                     }
                  }
               }
            }
         }

         // フラグにより線色 工事線
         for (i = 0; i < Line.GetCount(); i++)
         {
            if (Sels_Lno[i] == 1)
            {
               continue;
            }
            lnzk = Line.GetZokusei(i);
            ag1 = lnzk.GetFlag();
            // This pass takes flags 2 and above, because flag-1 lines appear only in the white
            // pass. Flag 0 and values above 7 match no branch below, so they are not drawn.
            if (ag1 < 0 || ag1 == 1)
            {
               continue;  // 通常属性の線は白黒色でのみ表示
            }
            sgl = Sokuten.GetZokusei(lnzk.GetPnoSt());
            egl = Sokuten.GetZokusei(lnzk.GetPnoEd());
            nn1 = sgl.GetPenNo();
            nn2 = egl.GetPenNo();

            if (nn1 < 0 || nn2 < 0)
            {
               ; // 必要ない
            }
            else
            {
               if (edt == 1)
               {
                  if (nn1 >= XYDlg.dgvSokuten.RowCount || nn2 >= XYDlg.dgvSokuten.RowCount)
                  {
                     continue;
                  }

                  if (XYDlg.dgvSokuten.Rows[nn1].IsNewRow || XYDlg.dgvSokuten.Rows[nn2].IsNewRow)
                  {  // newrowが 任意に現れるため
                     continue;
                  }

                  if (XYDlg.dgvSokuten.Rows[nn1].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[nn1].Cells["PointY"].Value == null)
                  {
                     continue;
                  }
                  if (XYDlg.dgvSokuten.Rows[nn2].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[nn2].Cells["PointY"].Value == null)
                  {
                     continue;
                  }

                  P1.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn1].Cells["PointX"].Value);
                  P1.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn1].Cells["PointY"].Value);
                  P2.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn2].Cells["PointX"].Value);
                  P2.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn2].Cells["PointY"].Value);
               }
               else
               {
                  P1 = sgl.GetPoint();
                  P2 = egl.GetPoint();
               }

               Gamen.disp_xy(P1.x, P1.y, out sx, out sy);
               Gamen.disp_xy(P2.x, P2.y, out ex, out ey);
               if (sx >= cntx || ex >= cntx)
               {
                  if (sy >= cnty || ey >= cnty)
                  {
                     if (sx <= (cntx + picpanel.Width) || ex <= (cntx + picpanel.Width))
                     {
                        if (sy <= (cnty + picpanel.Height) || ey <= (cnty + picpanel.Height))
                        {
                           // Flag 2 is drawn red and dashed, only when DispFlag[4] is nonzero.
                           if (ag1 == 2)
                           {  //修正部分線
                              if (WEnk_Inf.DispFlag[4] != 0)
                              {
                                 pen = new Pen(Color.Red);
                                 pen.DashPattern = new float[] { 3, 3 };
                                 g.DrawLine(pen, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                                 pen.Dispose();
                              }
                           }
                           else if (ag1 == 3 || ag1 == 4)
                           {  //固定部線
                              if (WEnk_Inf.DispFlag[5] != 0)
                              {
                                 if (ag1 == 3)
                                 {
                                    pen = new Pen(Color.Lime);
                                 }
                                 else
                                 {
                                    pen = new Pen(Color.Aqua);
                                 }
                                 pen.DashPattern = new float[] { 3, 3 };
                                 // The screen coordinates are integers, so a difference under 1
                                 // means both ends land on the same pixel. Such a line is drawn as
                                 // a horizontal line across the full panel width at that height.
                                 // Flag 3 is lime and flag 4 aqua, both dashed and gated by
                                 // DispFlag[5].
                                 if (Math.Abs(sx - ex) < 1 && Math.Abs(sy - ey) < 1)
                                 {
                                    g.DrawLine(pen, 0, sy - cnty, picpanel.Width, sy - cnty);
                                 }
                                 else
                                 {
                                    g.DrawLine(pen, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                                 }
                                 pen.Dispose();
                              }
                           }
                           else if (ag1 == 5 || ag1 == 6)
                           {
                              // Flags 5 and 6 draw a 10-pixel ring at the start point only, lime
                              // or aqua, gated by DispFlag[6].
                              if (WEnk_Inf.DispFlag[6] != 0)
                              {
                                 if (ag1 == 5)
                                 {
                                    pen = new Pen(Color.Lime);
                                 }
                                 else
                                 {
                                    pen = new Pen(Color.Aqua);
                                 }
                                 g.DrawEllipse(pen, sx - cntx - 5, sy - cnty - 5, 10, 10);
                                 pen.Dispose();
                              }
                           }
                           else if (ag1 == 7)
                           {  //屋外線
                              // Flag 7 uses a shared DodgerBlue pen, so nothing is disposed, and
                              // no DispFlag switch gates it.
                              g.DrawLine(Pens.DodgerBlue, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                           }
                        }
                     }
                  }
               }
            }
         }

         // 選択線
         for (i = 0; i < Line.GetCount(); i++)
         {
            // This pass takes only selected lines, including flag 1. It runs after the other two,
            // so yellow stays on top.
            if (Sels_Lno[i] == 0)
            {
               continue;
            }
            lnzk = Line.GetZokusei(i);
            ag1 = lnzk.GetFlag();
            if (ag1 < 0)
            {
               continue;
            }// 必要ない
            sgl = Sokuten.GetZokusei(lnzk.GetPnoSt());
            egl = Sokuten.GetZokusei(lnzk.GetPnoEd());
            nn1 = sgl.GetPenNo();
            nn2 = egl.GetPenNo();

            if (nn1 < 0 || nn2 < 0)
            {
               ; // 必要ない
            }
            else
            {
               if (edt == 1)
               {
                  if (nn1 >= XYDlg.dgvSokuten.RowCount || nn2 >= XYDlg.dgvSokuten.RowCount)
                  {
                     continue;
                  }

                  if (XYDlg.dgvSokuten.Rows[nn1].IsNewRow || XYDlg.dgvSokuten.Rows[nn2].IsNewRow)
                  {  // newrowが 任意に現れるため
                     continue;
                  }

                  if (XYDlg.dgvSokuten.Rows[nn1].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[nn1].Cells["PointY"].Value == null)
                  {
                     continue;
                  }
                  if (XYDlg.dgvSokuten.Rows[nn2].Cells["PointX"].Value == null || XYDlg.dgvSokuten.Rows[nn2].Cells["PointY"].Value == null)
                  {
                     continue;
                  }

                  P1.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn1].Cells["PointX"].Value);
                  P1.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn1].Cells["PointY"].Value);
                  P2.x = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn2].Cells["PointX"].Value);
                  P2.y = GlobalObjects.conv_stod(XYDlg.dgvSokuten.Rows[nn2].Cells["PointY"].Value);
               }
               else
               {
                  P1 = sgl.GetPoint();
                  P2 = egl.GetPoint();
               }

               Gamen.disp_xy(P1.x, P1.y, out sx, out sy);
               Gamen.disp_xy(P2.x, P2.y, out ex, out ey);
               if (sx >= cntx || ex >= cntx)
               {
                  if (sy >= cnty || ey >= cnty)
                  {
                     if (sx <= (cntx + picpanel.Width) || ex <= (cntx + picpanel.Width))
                     {
                        if (sy <= (cnty + picpanel.Height) || ey <= (cnty + picpanel.Height))
                        {
                           // Each flag keeps its own display switch here too, so a selected line
                           // whose flag is switched off gets no highlight. Flag 7 is always drawn.
                           if (ag1 == 1)
                           {  //通常の線
                              if (WEnk_Inf.DispFlag[3] != 0)
                              {
                                 g.DrawLine(Pens.Yellow, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                              }
                           }
                           else if (ag1 == 2)
                           {  //修正部分線
                              if (WEnk_Inf.DispFlag[4] != 0)
                              {
                                 g.DrawLine(Pens.Yellow, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                              }
                           }
                           else if (ag1 == 3 || ag1 == 4)
                           {  //固定部線
                              if (WEnk_Inf.DispFlag[5] != 0)
                              {
                                 // A zero-length fixed line is again drawn as a full-width
                                 // horizontal line, now in yellow.
                                 if (Math.Abs(sx - ex) < 1 && Math.Abs(sy - ey) < 1)
                                 {
                                    g.DrawLine(Pens.Yellow, 0, sy - cnty, picpanel.Width, sy - cnty);
                                 }
                                 else
                                 {
                                    g.DrawLine(Pens.Yellow, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                                 }
                              }
                           }
                           else if (ag1 == 5 || ag1 == 6)
                           {
                              if (WEnk_Inf.DispFlag[6] != 0)
                              {
                                 // For flags 5 and 6 the yellow ring is drawn at the start point
                                 // only.
                                 g.DrawEllipse(Pens.Yellow, sx - cntx - 5, sy - cnty - 5, 10, 10);
                              }
                           }
                           else if (ag1 == 7)
                           {  //屋外線
                              g.DrawLine(Pens.Yellow, sx - cntx, sy - cnty, ex - cntx, ey - cnty);
                           }
                        }
                     }
                  }
               }
            }
         }
      }
   }
}
