//＜機　能＞　　メイン画面モジュール
//－－－－－－－－－－－－－－－－－－（←80byte→）－－－－－－－－－－－－－－－－－－

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : Form
    {
        #region イベント
        //==================//
        // マウスクリック   //
        //==================//
        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Handles every mouse click on the drawing picture box as one step of a mode-driven
            // editor, with Disp_Sw[0] as the current mode and Disp_Sw[1] as a saved mode that some
            // right clicks return to. Each click is shifted by the scroll bars into bitmap
            // coordinates and converted to world coordinates x, y. The left-click switch then
            // picks the action for the mode: adding, moving or deleting survey points; editing,
            // splitting, merging and intersecting lines; placing blocks and sheet annotations; and
            // toggling contour labels. Multi-click actions share state across clicks through
            // Sel_Pno, Sel_Lno, Sel_Bno, Sel_Cno and Sel_Pn2, plus the highlight flags Sels_Pno
            // and Sels_Lno. The first click records a selection and advances Disp_Sw[0], and a
            // later click consumes it, while a right click steps the mode back or clears all
            // selection state.
            int i, j, pn, pn2;
            CPointD sp1 = new CPointD(0, 0), sp2 = new CPointD(0, 0), tt1 = new CPointD(0, 0), tt2 = new CPointD(0, 0), np = new CPointD(0, 0);
            CPointD p1, p2, p3;

            CLineZokusei lns = null;
            CLineZokusei ln2, ln3;
            CSokutenZokusei zsk;
            CBlockZokusei bks;
            int scurx = hScrollBar1.Value; //スクロールバー横位置
            int scury = vScrollBar1.Value; //スクロールバー縦位置
            // e.X and e.Y are relative to the control; adding the scroll offsets gives the
            // position on the full bitmap, which is what Gamen.mouse_xy takes and what the label
            // hit test in mode 700 compares against.
            int mposx = scurx + e.X;          //マウスクリック位置補正
            int mposy = scury + e.Y;
            // Scratch arrays for get_BlkArea in the modes that reselect an existing block: the
            // point array gets one slot more than the point count, the line array one slot per
            // line. They are allocated on every click, whatever the mode.
            int[] bblock = new int[Sokuten.GetCount() + 1];
            int[] lblock = new int[Line.GetCount()];
            int blcnt;
            double x, y;

            // From here on x and y are world coordinates; every mode below works in them, and mode
            // 700 also compares the bitmap pixels mposx and mposy.
            Gamen.mouse_xy(mposx, mposy, out x, out y); //座標変換：ビットマップ位置→座標値

            if (e.Button == MouseButtons.Left)
            {   //左クリック
                // Mode 0 means no pending action, so a left click does nothing; the right-click
                // branch uses the same value to open the context menu.
                if (Disp_Sw[0] == 0) return;
                switch (Disp_Sw[0]) //処理分岐
                {
                    //--------------//
                    // 測点の入力   //
                    //--------------//
                    case 40:
                        //マウスでポイント指定：台紙北方・世界座標
                        double tm_x, tm_y;
                        // Coordinates are stored rounded to four decimals, half away from zero, so
                        // a click at x = 12.34565 becomes 12.3457. The rounded value is used both
                        // for the duplicate check and for the new point.
                        tm_x = Math.Round(x, 4, MidpointRounding.AwayFromZero);
                        tm_y = Math.Round(y, 4, MidpointRounding.AwayFromZero);
                        // A non-negative result from GosaSokuten within 0.001 of the rounded
                        // position cancels the click without adding anything, so clicking on an
                        // existing point does not create a second one there.
                        if (Sokuten.GosaSokuten(tm_x, tm_y, 0.001) >= 0)
                        {
                            return;
                        }
                        zsk = new CSokutenZokusei();
                        zsk.SetPoint(new CPointD(tm_x, tm_y));
                        // A negative index from AddSokuten stops here, before DataFlag is set or
                        // the view refreshed.
                        if (Sokuten.AddSokuten(zsk) < 0)
                        {
                            return;
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    // 測点の変更   //
                    //--------------//
                    case 41:
                    case 602:
                    case 607:
                    case 612:
                    case 617:
                        //マウスで位置指定：世界座標
                        Sel_Pno = Sokuten.SelSokuten(x, y);
                        // Modes 41, 602, 607, 612 and 617 are the first click of a point move. The
                        // point found by SelSokuten becomes Sel_Pno and is flagged in Sels_Pno for
                        // highlighting. The mode then advances by one (for example 602 to 603), so
                        // the next click is handled by the follow-up case. A miss (negative index)
                        // leaves the mode unchanged.
                        if (Sel_Pno < 0)
                            return;
                        Sels_Pno[Sel_Pno] = 1;
                        Disp_Sw[0] = Disp_Sw[0] + 1;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    case 42:
                        //マウスで指定：世界座標
                        double ts_x, ts_y;
                        // Second click of a point move (mode 42): the selected point Sel_Pno is
                        // moved to the rounded click position unless some point lies within 0.001
                        // of it. The mode is not changed, so further clicks keep moving the same
                        // point until a right click steps back to 41.
                        ts_x = Math.Round(x, 4, MidpointRounding.AwayFromZero);
                        ts_y = Math.Round(y, 4, MidpointRounding.AwayFromZero);
                        if (Sokuten.GosaSokuten(ts_x, ts_y, 0.001) >= 0)
                        {
                            return;
                        }
                        Sokuten.GetZokusei(Sel_Pno).SetPoint(new CPointD(ts_x, ts_y));
                        PltDatClr();
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  測点の抹消  //
                    //--------------//
                    case 43:
                        //マウスで抹消位置指定：世界座標
                        ten_del(x, y);
                        break;
                    //--------------//
                    // 線分の削除   //
                    //--------------//
                    case 70:
                    case 71:
                    case 72:
                    case 73:
                    case 74:
                    case 75:
                    case 76:
                        //マウスで位置指定：世界座標
                        Int16 sw = (Int16)(Disp_Sw[0] - 69);
                        // Modes 70 to 76 delete a line. The filter passed to Sel_Line_Sw is
                        // Disp_Sw[0] - 69, so mode 70 passes 1 and mode 76 passes 7. Only the
                        // clicked line is flagged for highlighting while the confirmation box is
                        // open.
                        int sel_line;
                        sel_line = Sel_Line_Sw(x, y, sw); //０：ｘ軸上辺  １：ｙ軸右辺 ・・・
                        if (sel_line < 0)       //０：ｘ軸下辺  ２：ｘ軸上辺
                                                //３：ｙ軸左辺  ４：ｙ軸右辺
                            return;				//５：右下りの線  ６：右上りの線
                        Sels_Lno[sel_line] = 1;
                        pictureBox1.Refresh();
                        DialogResult res;
                        res = MessageBox.Show("線分を削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        // The highlight flag is cleared before DelLine, so it is reset whatever
                        // the answer. On Yes the line is removed, and only modes other than 76
                        // also call PltDatClr.
                        Sels_Lno[sel_line] = 0;
                        if (res == DialogResult.Yes)
                        {
                            Line.DelLine(sel_line);
                            if (Disp_Sw[0] != 76)
                            {
                                PltDatClr();
                            }
                            DataFlag = true;
                        }
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    // 線分の変更   //
                    //--------------//
                    case 90:
                    case 85:
                        //マウスで位置指定：世界座標
                        Sel_Lno = Sel_Line_Sw(x, y, 1); //０：ｘ軸上辺  １：ｙ軸右辺 ・・・
                        // Modes 85 and 90 start a line edit: a click selects a line with filter 1,
                        // and the endpoint of that line nearer to the click becomes Sel_Pno.
                        if (Sel_Lno < 0)  //０：ｘ軸下辺  ２：ｘ軸上辺
                                          //３：ｙ軸左辺  ４：ｙ軸右辺
                            return;      //５：右下りの線  ６：右上りの線
                        Sels_Lno[Sel_Lno] = 1;
                        lns = Line.GetZokusei(Sel_Lno);
                        p1 = (CPointD)(Sokuten.GetZokusei(lns.GetPnoSt())).GetPoint();
                        p2 = (CPointD)(Sokuten.GetZokusei(lns.GetPnoEd())).GetPoint();
                        double dy1, dy2;
                        // The endpoint choice compares squared distances, so no square root is
                        // needed. Clicking at (1, 0) on a line from (0, 0) to (4, 0) gives dy1 = 1
                        // and dy2 = 9, so the start point is picked; on an exact tie the end point
                        // wins.
                        dy1 = Math.Pow(p1.x - x, 2) + Math.Pow(p1.y - y, 2);
                        dy2 = Math.Pow(p2.x - x, 2) + Math.Pow(p2.y - y, 2);
                        if (dy1 < dy2)
                        {
                            Sel_Pno = lns.GetPnoSt();
                        }
                        else
                        {
                            Sel_Pno = lns.GetPnoEd();
                        }
                        Sels_Pno[Sel_Pno] = 1;
                        // Only mode 85 records the opposite endpoint in Sel_Pn2; mode 90 leaves it
                        // as it was. Both modes then advance by one, to 86 or 91.
                        if (Disp_Sw[0] == 85)
                        {
                            Sel_Pn2 = Sel_Pno == lns.GetPnoSt() ? lns.GetPnoEd() : lns.GetPnoSt();
                        }
                        Disp_Sw[0] = Disp_Sw[0] + 1;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    case 91:
                        // Second click of mode 90: the clicked point pn replaces Sel_Pno as an
                        // endpoint of line Sel_Lno, and pn2 is the endpoint that stays. Clicking
                        // the point being replaced does nothing.
                        lns = Line.GetZokusei(Sel_Lno);
                        //マウスで測点指定：線分とつながる測点
                        //  ID取得（測点ポイント座標からの場合）
                        pn = Sokuten.SelSokuten(x, y);
                        if (pn < 0)
                            return;
                        if (pn == Sel_Pno) //測点が同じ場合
                            return;        //戻る
                        //  線分ii上の測点ID確定
                        pn2 = Sel_Pno == lns.GetPnoSt() ?
                            lns.GetPnoEd() : lns.GetPnoSt();
                        // If the new end is the line's other end, the line would shrink to a
                        // single point, so it is deleted instead.
                        if (pn == pn2)         //測点が同じ場合
                        {
                            Line.DelLine(Sel_Lno);  //線削除
                        }
                        else //測点が違う場合
                        {
                            //  ２点間に線分があるか調べる
                            if (Line.ChkLine(pn, pn2, 1) < 0)
                            {
                                return;
                            }
                            // A negative ChkLine result for pn and pn2 stops the edit before
                            // anything changes. Otherwise both endpoints are rewritten with the
                            // smaller point index first: pn = 9 and pn2 = 4 give start 4 and end
                            // 9, the same order used for every new line in this handler.
                            lns.SetPnoSt(Math.Min(pn, pn2)); //小 → 大順
                            lns.SetPnoEd(Math.Max(pn, pn2));
                        }
                        PltDatClr();
                        DataFlag = true;
                        //戻る
                        Sels_Pno[Sel_Pno] = 0;
                        Sels_Lno[Sel_Lno] = 0;
                        Sel_Pno = -1;
                        Sel_Lno = -1;
                        // The handler returns to 90 rather than 91, so each further edit needs a
                        // fresh line selection.
                        Disp_Sw[0] = 90;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    // 線分の伸縮   //
                    //--------------//
                    case 140:
                    case 145:
                        //点数上限に達していたら飛ばす
                        if (Disp_Sw[0] == 140)
                        {
                            // Modes 140 and 145 insert an extra vertex into one of two point lists
                            // in WEnk_Inf: 140 works on ZanXY with count ZanCnt, 145 on NenXY with
                            // count NenCnt. Each list is capped at GlobalObjects.MAX_NENCHAKU
                            // entries; at the cap a message is shown and nothing else happens.
                            if (WEnk_Inf.ZanCnt >= GlobalObjects.MAX_NENCHAKU)
                            {
                                MessageBox.Show(string.Format(
                                    "構成点数が上限（{0}）に達しています。",
                                    GlobalObjects.MAX_NENCHAKU), "確認", MessageBoxButtons.OK);
                                return;
                            }
                        }
                        else
                        {
                            if (WEnk_Inf.NenCnt >= GlobalObjects.MAX_NENCHAKU)
                            {
                                MessageBox.Show(string.Format(
                                    "構成点数が上限（{0}）に達しています。",
                                    GlobalObjects.MAX_NENCHAKU), "確認", MessageBoxButtons.OK);
                                return;
                            }
                        }
                        //マウスで位置指定：世界座標
                        Sel_Lno = Sel_Line_Sw(x, y, 1); //０：ｘ軸上辺  １：ｙ軸右辺　
                        if (Sel_Lno < 0)                //０：ｘ軸下辺  ２：ｘ軸上辺
                                                        //３：ｙ軸左辺  ４：ｙ軸右辺
                            return;                     //５：右下りの線  ６：右上りの線
                        // The picked line is highlighted before the NenY dialog opens, so the user
                        // sees which line the entered Y value will be applied to.
                        Sels_Lno[Sel_Lno] = 1;
                        pictureBox1.Refresh();
                        NenY nenF;
                        nenF = new NenY();
                        nenF.txtY.Text = String.Format("{0:0.0000}", 0.0); //小数点第４位まで入力可能
                        // The dialog loops until it is cancelled or yields a usable intersection.
                        // On OK the text is parsed as the Y value, and GlobalObjects.dcal_ktn
                        // intersects the selected line with a horizontal segment at that Y. That
                        // segment runs one unit beyond both ends of the line in x. A negative
                        // result puts focus back in the text box and shows the dialog again.
                        while (true)
                        {
                            //「北方伸縮」フォームを開く
                            if (nenF.ShowDialog() == DialogResult.OK)
                            {
                                double yYzan;
                                yYzan = 0.0;
                                yYzan = Convert.ToDouble(nenF.txtY.Text);
                                int pn1;
                                pn1 = (Int16)Line.GetZokusei(Sel_Lno).GetPnoSt();
                                pn2 = (Int16)Line.GetZokusei(Sel_Lno).GetPnoEd();
                                sp1 = Sokuten.GetZokusei(pn1).GetPoint();
                                sp2 = Sokuten.GetZokusei(pn2).GetPoint();
                                int ksw = GlobalObjects.dcal_ktn(sp1.x, sp1.y, sp2.x, sp2.y
                                    , Math.Min(sp1.x, sp2.x) - 1
                                    , yYzan, Math.Max(sp1.x, sp2.x) + 1, yYzan, out np.x, out np.y);
                                // Rounding to four decimals happens only after a successful
                                // intersection, matching the four decimals the Y value is entered
                                // with.
                                if (ksw >= 0)
                                {
                                    np.x = Math.Round(np.x, 4, MidpointRounding.AwayFromZero);
                                    np.y = Math.Round(np.y, 4, MidpointRounding.AwayFromZero);
                                    int zrt, ii;
                                    if (Disp_Sw[0] == 140)
                                    {   //残線の場合
                                        // The insertion index zrt keeps the list ordered by x. It
                                        // starts at the count (append) and becomes the first i
                                        // whose x lies beyond the new point. With rdoPIn1 checked,
                                        // an equal x within 0.00001 counts as beyond, so the new
                                        // point goes before it; otherwise it goes after. With x
                                        // values 1, 3, 5 and np.x = 3, rdoPIn1 gives zrt = 1 and
                                        // the other option gives zrt = 2.
                                        zrt = (Int16)WEnk_Inf.ZanCnt;
                                        for (i = 0; i < WEnk_Inf.ZanCnt; i++)
                                        {
                                            if (nenF.rdoPIn1.Checked)
                                            {
                                                if (np.x - 0.00001 < WEnk_Inf.ZanXY[i].x)
                                                {
                                                    zrt = (Int16)i;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (np.x + 0.00001 < WEnk_Inf.ZanXY[i].x)
                                                {
                                                    zrt = (Int16)i;
                                                    break;
                                                }
                                            }
                                        }
                                        // Entries from zrt upward move one slot up, starting from
                                        // the last so none is overwritten before it is copied. The
                                        // new point then fills slot zrt and the count grows by
                                        // one.
                                        for (ii = WEnk_Inf.ZanCnt - 1; ii >= zrt; ii--)
                                        {
                                            WEnk_Inf.ZanXY[ii + 1] = WEnk_Inf.ZanXY[ii]; //CPointDは構造体のため=演算子で（コピーにも）対応可能
                                        }
                                        WEnk_Inf.ZanXY[zrt] = np;
                                        WEnk_Inf.ZanCnt = WEnk_Inf.ZanCnt + 1;
                                    }
                                    else
                                    {           //年線の場合
                                        // Same ordered insertion as above, applied to NenXY and
                                        // NenCnt for mode 145.
                                        zrt = (Int16)WEnk_Inf.NenCnt;
                                        for (i = 0; i < WEnk_Inf.NenCnt; i++)
                                        {
                                            if (nenF.rdoPIn1.Checked)
                                            {
                                                if (np.x - 0.00001 < WEnk_Inf.NenXY[i].x)
                                                {
                                                    zrt = (Int16)i;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (np.x + 0.00001 < WEnk_Inf.NenXY[i].x)
                                                {
                                                    zrt = (Int16)i;
                                                    break;
                                                }
                                            }
                                        }
                                        for (ii = WEnk_Inf.NenCnt - 1; ii >= zrt; ii--)
                                        {
                                            WEnk_Inf.NenXY[ii + 1] = WEnk_Inf.NenXY[ii];
                                        }
                                        WEnk_Inf.NenXY[zrt] = np;
                                        WEnk_Inf.NenCnt = WEnk_Inf.NenCnt + 1;
                                    }
                                    // The mode is raised by one (140 to 141, 145 to 146) while the
                                    // confirmation box is open and lowered again afterwards. The
                                    // inner switch below reads this raised value to know which
                                    // list to undo.
                                    Disp_Sw[0] = Disp_Sw[0] + 1;
                                    pictureBox1.Refresh();
                                    //交点確定の質問
                                    res = MessageBox.Show("交点を追加します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                                    if (res == DialogResult.Yes)
                                    {
                                        PltDatClr();
                                        DataFlag = true;
                                    }
                                    else
                                    {
                                        // On No, the point just inserted is removed by shifting
                                        // the entries above zrt down one slot and reducing the
                                        // count. Mode 141 undoes ZanXY; any other value, which
                                        // here is 146, undoes NenXY.
                                        switch (Disp_Sw[0])
                                        {
                                            case 141:
                                                for (ii = zrt; ii < WEnk_Inf.ZanCnt - 1; ii++)
                                                {
                                                    WEnk_Inf.ZanXY[ii] = WEnk_Inf.ZanXY[ii + 1];
                                                }
                                                WEnk_Inf.ZanCnt = WEnk_Inf.ZanCnt - 1;
                                                break;
                                            default:
                                                for (ii = zrt; ii < WEnk_Inf.NenCnt - 1; ii++)
                                                {
                                                    WEnk_Inf.NenXY[ii] = WEnk_Inf.NenXY[ii + 1];
                                                }
                                                WEnk_Inf.NenCnt = WEnk_Inf.NenCnt - 1;
                                                break;
                                        }
                                    }
                                    //戻る
                                    Sels_Lno[Sel_Lno] = 0;
                                    // Whichever answer was given, the line selection is dropped,
                                    // the mode returns to 140 or 145 and the dialog is disposed
                                    // before returning, ready for the next line.
                                    Sel_Lno = -1;
                                    Disp_Sw[0] = Disp_Sw[0] - 1;
                                    pictureBox1.Refresh();
                                    nenF.Dispose();
                                    return;
                                }
                                else
                                {
                                    //Yテキストに戻す
                                    nenF.txtY.Select();
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        //戻る
                        Sels_Lno[Sel_Lno] = 0;
                        // Reached only when the dialog is cancelled: the selection is dropped and
                        // the mode stays unchanged.
                        Sel_Lno = -1;
                        pictureBox1.Refresh();
                        nenF.Dispose();
                        break;
                    //--------------//
                    //  線分の複写  //
                    //--------------//
                    case 92:
                    case 94:
                    case 600:
                    case 603:
                    case 605:
                    case 608:
                    case 610:
                    case 613:
                    case 615:
                    case 618:
                        //マウスで位置指定：世界座標
                        Sel_Lno = Sel_Line_Sw(x, y, 1); //０：ｘ軸上辺  １：ｙ軸右辺 ・・・
                        // The modes listed here are the first click of a two-click line operation:
                        // a line is picked with filter 1, highlighted, stored in Sel_Lno, and the
                        // mode advances by one to the case that uses it. For 603, 608, 613 and 618
                        // a point was already chosen in the step before, and the line chosen here
                        // is where that point will be moved.
                        if (Sel_Lno < 0)       //０：ｘ軸下辺  ２：ｘ軸上辺
                                               //３：ｙ軸左辺  ４：ｙ軸右辺
                            return;            //５：右下りの線  ６：右上りの線
                        Sels_Lno[Sel_Lno] = 1;
                        Disp_Sw[0] = Disp_Sw[0] + 1;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    case 93:
                        //マウスで位置指定：世界座標
                        int sel_line2;
                        sel_line2 = Sel_Line_Sw(x, y, 1); //０：ｘ軸上辺  １：ｙ軸右辺 ・・・
                        // Mode 93 merges the line in Sel_Lno with a second clicked line; clicking
                        // the same line again is ignored.
                        if (sel_line2 < 0)       //０：ｘ軸下辺  ２：ｘ軸上辺
                            return;				//３：ｙ軸左辺  ４：ｙ軸右辺
                        //５：右下りの線  ６：右上りの線
                        if (sel_line2 == Sel_Lno)
                            return;
                        lns = Line.GetZokusei(Sel_Lno);
                        ln2 = Line.GetZokusei(sel_line2);
                        //２線分が測点を共有しているか調べる
                        if (lns.GetPnoSt() != ln2.GetPnoSt() &&
                            lns.GetPnoSt() != ln2.GetPnoEd() &&
                            lns.GetPnoEd() != ln2.GetPnoSt() &&
                            lns.GetPnoEd() != ln2.GetPnoEd())
                            return;
                        // The two lines must share a point, and pn and pn2 become their ends that
                        // are not shared. For lns = (2, 5) and ln2 = (5, 8), the first test fails
                        // and the second finds 5 shared, giving pn = 2 and pn2 = 8 and a new line
                        // from 2 to 8.
                        if (lns.GetPnoSt() == ln2.GetPnoSt())
                        {
                            pn = lns.GetPnoEd();
                            pn2 = ln2.GetPnoEd();
                        }
                        else if (lns.GetPnoEd() == ln2.GetPnoSt())
                        {
                            pn = lns.GetPnoSt();
                            pn2 = ln2.GetPnoEd();
                        }
                        else if (lns.GetPnoSt() == ln2.GetPnoEd())
                        {
                            pn = lns.GetPnoEd();
                            pn2 = ln2.GetPnoSt();
                        }
                        else
                        {
                            pn = lns.GetPnoSt();
                            pn2 = ln2.GetPnoSt();
                        }
                        //２点間に線分があるか調べる
                        if (Line.ChkLine(pn, pn2, 1) < 0)
                            return;
                        // The replacement line gets flag 1, and it takes the draw setting only
                        // when both lines have the same DrawSw; otherwise it keeps what a new
                        // CLineZokusei starts with. It is added before the two originals are
                        // deleted, so a failed AddLine leaves both lines in place.
                        ln3 = new CLineZokusei();
                        ln3.SetFlag(1);
                        ln3.SetPnoSt(Math.Min(pn, pn2)); //小 → 大順
                        ln3.SetPnoEd(Math.Max(pn, pn2));
                        //線属性
                        if (lns.GetDrawSw() == ln2.GetDrawSw())
                        {
                            ln3.SetDrawSw(lns.GetDrawSw());
                        }
                        if (Line.AddLine(ln3) < 0)
                            return;
                        Line.DelLine(Sel_Lno);
                        Line.DelLine(sel_line2);
                        PltDatClr();
                        DataFlag = true;
                        //戻る
                        Sels_Lno[Sel_Lno] = 0;
                        Sel_Lno = -1;
                        // Returns to mode 92 so the next click starts another merge.
                        Disp_Sw[0] = 92;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    case 95:
                        // Mode 95 splits line Sel_Lno at a clicked point zk, which must not be one
                        // of its ends. Both halves are checked with ChkLine before any change, so
                        // a negative result for either leaves the line untouched.
                        lns = Line.GetZokusei(Sel_Lno);
                        pn = (Int16)lns.GetPnoSt();
                        pn2 = (Int16)lns.GetPnoEd();
                        //マウスで位置指定：世界座標
                        int zk;
                        zk = Sokuten.SelSokuten(x, y);
                        if (zk < 0) return;
                        if (zk == pn || zk == pn2) return;
                        if (Line.ChkLine(pn, zk, 1) < 0)
                        {
                            return;
                        }
                        if (Line.ChkLine(zk, pn2, 1) < 0) return;
                        // The copy keeps the line's other attributes and becomes the half from zk
                        // to pn2. The original is shortened to pn–zk only after the copy was
                        // added, and both halves store the smaller point index first.
                        ln3 = Line.GetCopy(Sel_Lno);
                        ln3.SetPnoSt(Math.Min(zk, pn2));
                        ln3.SetPnoEd(Math.Max(zk, pn2));
                        if (Line.AddLine(ln3) < 0)
                            return;
                        lns.SetPnoSt(Math.Min(pn, zk)); //小 → 大順
                        lns.SetPnoEd(Math.Max(pn, zk));
                        PltDatClr();
                        DataFlag = true;
                        //戻る
                        Sels_Lno[Sel_Lno] = 0;
                        Sel_Lno = -1;
                        Disp_Sw[0] = 94;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  線分の平行  //
                    //--------------//
                    case 96:
                    case 86:
                        // Parallel-line modes: the first click (96 or 86) is passed to sen_offset1
                        // with the world position, the second (97 or 87) to sen_offset2 without
                        // it. A right click in 97 or 87 calls sen_offset3.
                        sen_offset1(x, y);
                        break;

                    case 97:
                    case 87:
                        sen_offset2();
                        break;
                    //--------------//
                    //  線分の延長  //
                    //--------------//
                    case 601:
                    case 604:
                        //マウスで位置指定：世界座標
                        int sel_line3;
                        // Second click of the intersection modes: 601 adds a point where the
                        // selected line and the clicked line meet, and 604 moves the earlier
                        // chosen point Sel_Pno there. The clicked line must differ from Sel_Lno,
                        // and the two lines may not share any endpoint.
                        sel_line3 = Sel_Line_Sw(x, y, 1); //０：ｘ軸上辺  １：ｙ軸右辺 ・・・
                        if (sel_line3 < 0)       //０：ｘ軸下辺  ２：ｘ軸上辺
                            return;				 //３：ｙ軸左辺  ４：ｙ軸右辺
                        //５：右下りの線  ６：右上りの線
                        if (sel_line3 == Sel_Lno)
                            return;
                        lns = Line.GetZokusei(Sel_Lno);
                        ln2 = Line.GetZokusei(sel_line3);
                        int p1pn1, p1pn2, p2pn1, p2pn2, ck;
                        p1pn1 = (Int16)lns.GetPnoSt();
                        p1pn2 = (Int16)lns.GetPnoEd();
                        p2pn1 = (Int16)ln2.GetPnoSt();
                        p2pn2 = (Int16)ln2.GetPnoEd();
                        if (p1pn1 == p2pn1 || p1pn1 == p2pn2 || p1pn2 == p2pn1 || p1pn2 == p2pn2)
                        {
                            return;
                        }
                        p1 = Sokuten.GetZokusei(p1pn1).GetPoint();
                        p2 = Sokuten.GetZokusei(p1pn2).GetPoint();
                        p3 = Sokuten.GetZokusei(p2pn1).GetPoint();
                        tt1 = Sokuten.GetZokusei(p2pn2).GetPoint();
                        // dcal_ktn puts the intersection of the line through the first pair of
                        // points and the line through the second pair into sp1; a negative result
                        // aborts. The result codes 0, 1 and 2 decide below which of the two lines
                        // is split at the new point.
                        ck = GlobalObjects.dcal_ktn(p1.x, p1.y, p2.x, p2.y,
                            p3.x, p3.y, tt1.x, tt1.y, out sp1.x, out sp1.y);
                        if (ck < 0) return;
                        sp1.x = Math.Round(sp1.x, 4, MidpointRounding.AwayFromZero);
                        sp1.y = Math.Round(sp1.y, 4, MidpointRounding.AwayFromZero);
                        // The rounded intersection must not lie within 0.001 of an existing point,
                        // or the click is ignored before anything changes.
                        if (Sokuten.GosaSokuten(sp1.x, sp1.y, 0.001) >= 0) return;
                        // For 601 a new point is added and highlighted. For 604 the chosen point
                        // is moved at once and its old position is kept in tt2, so it can be put
                        // back if the user declines.
                        if (Disp_Sw[0] == 601)
                        {
                            zsk = new CSokutenZokusei();//測点ﾌｧｲﾙ
                            zsk.SetPoint(new CPointD(sp1.x, sp1.y));
                            pn = Sokuten.AddSokuten(zsk); //新点設定
                            if (pn < 0)
                                return;
                            Sels_Pno[pn] = 1;
                        }
                        else
                        {
                            zsk = Sokuten.GetZokusei(Sel_Pno);
                            tt2 = zsk.GetPoint();
                            zsk.SetPoint(new CPointD(sp1.x, sp1.y));
                            pn = Sel_Pno;
                        }
                        // The second line is highlighted only while the confirmation box is up.
                        Sels_Lno[sel_line3] = 1;
                        pictureBox1.Refresh();
                        if (Disp_Sw[0] == 601)
                        {
                            res = MessageBox.Show("２線分の交点を追加します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            res = MessageBox.Show("２線分の交点に移動します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        }
                        Sels_Lno[sel_line3] = 0;
                        if (res == DialogResult.Yes)
                        {
                            // With code 0 or 2 the first line is replaced by up to two lines
                            // joining each of its ends to pn. Both copies are taken before
                            // DelLine, and a piece is added only when its end is not pn itself and
                            // ChkLine returns 0 for the pair. Code 0 or 1 does the same for the
                            // second line. Lines (1, 2) and (3, 4) meeting at new point 9 with
                            // code 0 become (1, 9), (2, 9), (3, 9) and (4, 9).
                            if (ck == 0 || ck == 2)
                            {
                                ln2 = Line.GetCopy(Sel_Lno); //CopyDeepするのでそのあとDel
                                ln3 = Line.GetCopy(Sel_Lno); //CopyDeepするのでそのあとDel
                                Line.DelLine(Sel_Lno);
                                if (p1pn1 != pn && Line.ChkLine(p1pn1, pn, 1) == 0)
                                {
                                    ln2.SetPnoSt(Math.Min(p1pn1, pn));
                                    ln2.SetPnoEd(Math.Max(p1pn1, pn));
                                    if (Line.AddLine(ln2) < 0)
                                        return;
                                }
                                if (p1pn2 != pn && Line.ChkLine(p1pn2, pn, 1) == 0)
                                {
                                    ln3.SetPnoSt(Math.Min(p1pn2, pn));
                                    ln3.SetPnoEd(Math.Max(p1pn2, pn));
                                    if (Line.AddLine(ln3) < 0) 
                                        return;
                                }
                            }
                            if (ck == 0 || ck == 1)
                            {
                                ln2 = Line.GetCopy(sel_line3);
                                ln3 = Line.GetCopy(sel_line3);
                                Line.DelLine(sel_line3);
                                if (p2pn1 != pn && Line.ChkLine(p2pn1, pn, 1) == 0)
                                {
                                    ln2.SetPnoSt(Math.Min(p2pn1, pn));
                                    ln2.SetPnoEd(Math.Max(p2pn1, pn));
                                    if (Line.AddLine(ln2) < 0) 
                                        return;
                                }
                                if (p2pn2 != pn && Line.ChkLine(p2pn2, pn, 1) == 0)
                                {
                                    ln3.SetPnoSt(Math.Min(p2pn2, pn));
                                    ln3.SetPnoEd(Math.Max(p2pn2, pn));
                                    if (Line.AddLine(ln3) < 0) 
                                        return;
                                }
                            }
                            if (ck == 0 || ck == 1 || ck == 2)
                            {
                                PltDatClr();
                            }
                            DataFlag = true;
                            //戻る
                            Sels_Pno[pn] = 0;
                            Sels_Lno[Sel_Lno] = 0;
                            Sel_Lno = -1;
                            // After Yes, 601 returns to 600 to pick another line, while 604 also
                            // clears Sel_Pno and returns to 602, the start of the move sequence.
                            if (Disp_Sw[0] == 601)
                            {
                                Disp_Sw[0] = 600;
                            }
                            else
                            {
                                Sel_Pno = -1;
                                Disp_Sw[0] = 602;
                            }
                            StatusMessage();
                        }
                        else
                        {
                            // On No, the point added for 601 is deleted again, and for 604 the
                            // moved point is restored from tt2. The lines were not touched yet in
                            // either case.
                            if (Disp_Sw[0] == 601)
                            {
                                Sokuten.DelSokuten(pn);
                                Sels_Pno[pn] = 0;
                            }
                            else
                            {
                                zsk.SetPoint(new CPointD(tt2.x, tt2.y));
                            }
                        }
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  垂線の足    //
                    //--------------//
                    case 606:
                    case 609:
                        // Modes 606 and 609 use the line in Sel_Lno and a clicked point pn that is
                        // not one of its ends. GlobalObjects.dcal_asi gives the foot of the
                        // perpendicular from pn onto that line in sp2, which is rounded to four
                        // decimals. 606 adds the foot as a new point; 609 moves Sel_Pno there.
                        lns = Line.GetZokusei(Sel_Lno);
                        p1pn1  = (Int16)lns.GetPnoSt();
                        p1pn2  = (Int16)lns.GetPnoEd();
                        //垂線の足を求める：指定測点から選択線分へ下ろした垂線
                        pn = Sokuten.SelSokuten(x, y);
                        if (pn < 0) return;
                        if (pn == p1pn1 || pn == p1pn2) return;
                        p3  = Sokuten.GetZokusei(pn).GetPoint();
                        tt1 = Sokuten.GetZokusei(p1pn1).GetPoint();
                        tt2 = Sokuten.GetZokusei(p1pn2).GetPoint();
                        ck = GlobalObjects.dcal_asi(tt1.x, tt1.y, tt2.x, tt2.y,
                            p3.x, p3.y, out sp2.x, out sp2.y);
                        if (ck < 0) return;
                        sp2.x = Math.Round(sp2.x, 4, MidpointRounding.AwayFromZero);
                        sp2.y = Math.Round(sp2.y, 4, MidpointRounding.AwayFromZero);
                        if (Sokuten.GosaSokuten(sp2.x, sp2.y, 0.001) >= 0) return;
                        if (Disp_Sw[0] == 606)
                        {
                            zsk = new CSokutenZokusei();//測点ﾌｧｲﾙ
                            zsk.SetPoint(new CPointD(sp2.x, sp2.y));
                            pn2 = Sokuten.AddSokuten(zsk); //新点設定
                            if (pn2 < 0) return;
                            Sels_Pno[pn2] = 1;
                        }
                        else
                        {
                            zsk = Sokuten.GetZokusei(Sel_Pno);
                            // tt1 is no longer needed as the line's start point, so it now keeps
                            // the moved point's old position for restoring on No.
                            tt1 = zsk.GetPoint();
                            zsk.SetPoint(new CPointD(sp2.x, sp2.y));
                            pn2 = Sel_Pno;
                        }
                        // The clicked point is highlighted only during the confirmation; its flag
                        // is cleared afterwards unless it has the same index as the added or moved
                        // point.
                        Sels_Pno[pn] = 1;
                        pictureBox1.Refresh();
                        if (Disp_Sw[0] == 606)
                        {
                            res = MessageBox.Show("垂線の足を追加します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            res = MessageBox.Show("垂線の足に移動します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        }
                        if (pn != pn2)
                        {
                            Sels_Pno[pn] = 0;
                        }

                        if (res == DialogResult.Yes)
                        {
                            // Only result code 0 splits the selected line at the foot, with the
                            // same copy, delete and reconnect steps as the intersection modes. Any
                            // other non-negative code keeps the line and only adds or moves the
                            // point.
                            if (ck == 0)
                            {
                                ln2 = Line.GetCopy(Sel_Lno); //CopyDeepするのでそのあとDel
                                ln3 = Line.GetCopy(Sel_Lno); //CopyDeepするのでそのあとDel
                                Line.DelLine(Sel_Lno);
                                if (p1pn1 != pn2 && Line.ChkLine(p1pn1, pn2, 1) == 0)
                                {
                                    ln2.SetPnoSt(Math.Min(p1pn1, pn2));
                                    ln2.SetPnoEd(Math.Max(p1pn1, pn2));
                                    if (Line.AddLine(ln2) < 0) 
                                        return;
                                }
                                if (p1pn2 != pn2 && Line.ChkLine(p1pn2, pn2, 1) == 0)
                                {
                                    ln3.SetPnoSt(Math.Min(p1pn2, pn2));
                                    ln3.SetPnoEd(Math.Max(p1pn2, pn2));
                                    if (Line.AddLine(ln3) < 0) 
                                        return;
                                }
                            }
                            if (ck == 0)
                            {
                                PltDatClr();
                            }
                            DataFlag = true;
                            //戻る
                            Sels_Pno[pn2] = 0;
                            Sels_Lno[Sel_Lno] = 0;
                            Sel_Lno = -1;
                            // After Yes, 606 returns to 605 and 609 returns to 607, clearing
                            // Sel_Pno in the move case.
                            if (Disp_Sw[0] == 606)
                            {
                                Disp_Sw[0] = 605;
                            }
                            else
                            {
                                Sel_Pno = -1;
                                Disp_Sw[0] = 607;
                            }
                            StatusMessage();
                        }
                        else
                        {
                            if (Disp_Sw[0] == 606)
                            {
                                Sokuten.DelSokuten(pn2);
                                Sels_Pno[pn2] = 0;
                            }
                            else
                            {
                                zsk.SetPoint(new CPointD(tt1.x, tt1.y));
                            }
                        }
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  線分の極点  //
                    //--------------//
                    case 611:
                    case 616:
                    case 619:
                    case 614:
                        // Modes 611 and 614 intersect the selected line with a horizontal line
                        // through the clicked point's y, and 616 and 619 use a vertical line
                        // through its x. In both, the helper segment reaches one unit beyond the
                        // selected line's extent. 611 and 616 add the result as a new point; 614
                        // and 619 move Sel_Pno to it.
                        lns = Line.GetZokusei(Sel_Lno);
                        p1pn1 = (Int16)lns.GetPnoSt();
                        p1pn2 = (Int16)lns.GetPnoEd();
                        //交点を求める：選択線分と指定測点を通る線
                        pn = Sokuten.SelSokuten(x, y);
                        if (pn < 0) return;
                        if (pn == p1pn1 || pn == p1pn2) return;
                        p3  = Sokuten.GetZokusei(pn).GetPoint();
                        if (Disp_Sw[0] == 611 || Disp_Sw[0] == 614)
                        {
                            p1 = Sokuten.GetZokusei(p1pn1).GetPoint();
                            p2 = Sokuten.GetZokusei(p1pn2).GetPoint();
                            //指定測点のy座標を通る線との交点
                            ck = GlobalObjects.dcal_ktn(p1.x, p1.y, p2.x, p2.y, Math.Min(p1.x, p2.x) - 1, p3.y,
                                                                                Math.Max(p1.x, p2.x) + 1, p3.y,
                                                                                out sp2.x, out sp2.y);
                        }
                        else
                        {
                            p2 = Sokuten.GetZokusei(p1pn1).GetPoint();
                            p1 = Sokuten.GetZokusei(p1pn2).GetPoint();
                            //指定測点のx座標を通る線との交点
                            ck = GlobalObjects.dcal_ktn(p2.x, p2.y, p1.x, p1.y, p3.x, Math.Min(p2.y, p1.y) - 1,
                                                                                p3.x, Math.Max(p2.y, p1.y) + 1,
                                                                                out sp2.x, out sp2.y);
                        }
                        if (ck < 0) return;
                        sp2.x = Math.Round(sp2.x, 4, MidpointRounding.AwayFromZero);
                        sp2.y = Math.Round(sp2.y, 4, MidpointRounding.AwayFromZero);
                        if (Sokuten.GosaSokuten(sp2.x, sp2.y, 0.001) >= 0) return;
                        if (Disp_Sw[0] == 611 || Disp_Sw[0] == 616)
                        {
                            zsk = new CSokutenZokusei();//測点ﾌｧｲﾙ
                            zsk.SetPoint(new CPointD(sp2.x, sp2.y));
                            pn2 = Sokuten.AddSokuten(zsk); //新点設定
                            if (pn2 < 0) return;
                            Sels_Pno[pn2] = 1;
                        }
                        else
                        {
                            zsk = Sokuten.GetZokusei(Sel_Pno);
                            tt1 = zsk.GetPoint();
                            zsk.SetPoint(new CPointD(sp2.x, sp2.y));
                            pn2 = Sel_Pno;
                        }
                        // Sel_Pn2 holds the clicked point only while the confirmation box is open
                        // and is reset to -1 right after it.
                        Sel_Pn2 = pn;
                        Sels_Pno[pn] = 1;
                        pictureBox1.Refresh();
                        if (Disp_Sw[0] == 611 || Disp_Sw[0] == 616)
                        {
                            res = MessageBox.Show("交点を追加します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        }
                        else
                        {
                            res = MessageBox.Show("交点に移動します。よろしいですか？", "確認", MessageBoxButtons.YesNo);
                        }
                        Sel_Pn2 = -1;
                        if (pn != pn2)
                        {
                            Sels_Pno[pn] = 0;
                        }
                        if (res == DialogResult.Yes)
                        {
                            // Codes 0 and 2 split the selected line at the new or moved point;
                            // code 1 leaves the line as it is.
                            if (ck == 0 || ck == 2)
                            {
                                ln2 = Line.GetCopy(Sel_Lno); //CopyDeepするのでそのあとDel
                                ln3 = Line.GetCopy(Sel_Lno); //CopyDeepするのでそのあとDel
                                Line.DelLine(Sel_Lno);
                                if (p1pn1 != pn2 && Line.ChkLine(p1pn1, pn2, 1) == 0)
                                {
                                    ln2.SetPnoSt(Math.Min(p1pn1, pn2));
                                    ln2.SetPnoEd(Math.Max(p1pn1, pn2));
                                    if (Line.AddLine(ln2) < 0) 
                                        return;
                                }
                                if (p1pn2 != pn2 && Line.ChkLine(p1pn2, pn2, 1) == 0)
                                {
                                    ln3.SetPnoSt(Math.Min(p1pn2, pn2));
                                    ln3.SetPnoEd(Math.Max(p1pn2, pn2));
                                    if (Line.AddLine(ln3) < 0) 
                                        return;
                                }
                            }
                            if (ck == 0 || ck == 2)
                            {
                                PltDatClr();
                            }
                            DataFlag = true;
                            //戻る
                            Sels_Pno[pn2] = 0;
                            Sels_Lno[Sel_Lno] = 0;
                            Sel_Lno = -1;
                            // Return modes follow the numbering. After Yes, 611 and 616 go back
                            // one step, to 610 and 615, to pick another line. 614 and 619 go back
                            // two, to 612 and 617, to pick another point.
                            if (Disp_Sw[0] == 611 || Disp_Sw[0] == 616)
                            {
                                Disp_Sw[0] = Disp_Sw[0] - 1;
                            }
                            else
                            {
                                Sel_Pno = -1;
                                Disp_Sw[0] = Disp_Sw[0] - 2;
                            }
                            StatusMessage();
                        }
                        else
                        {
                            if (Disp_Sw[0] == 611 || Disp_Sw[0] == 616)
                            {
                                Sokuten.DelSokuten(pn2);
                                Sels_Pno[pn2] = 0;
                            }
                            else
                            {
                                zsk.SetPoint(new CPointD(tt1.x, tt1.y));
                            }
                        }
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  ブロック入力//
                    //--------------//  
                    case 30:
                        //マウスで位置指定：座標
                        int i2;
                        // Block input (mode 30): ChkLPInfo(1) runs before get_BlkArea. get_BlkArea
                        // fills block3 and lline3 for the area around the click and returns how
                        // many leading entries of lline3 are line indices. Zero means no area was
                        // found and nothing is added.
                        int[] block3 = new int[Sokuten.GetCount() + 1];
                        int[] lline3 = new int[Line.GetCount()];
                        ChkLPInfo(1);
                        i2 = get_BlkArea(block3, lline3, x, y);
                        if (i2 == 0)
                            return;
                        //ブロック座標の追加
                        bks = new CBlockZokusei();
                        bks.SetPoint(new CPointD(x, y));
                        // The block is added at the click position first, so BlockSetShow can work
                        // on its index; if that call returns false, the new block is deleted
                        // again. The area's lines are highlighted only for the duration of the
                        // call.
                        Sel_Bno = Block.AddBlock(bks);
                        if (Sel_Bno < 0)
                            return;
                        //選択ブロック用線分表示
                        for (i = 0; i < i2; i++)
                        {
                            Sels_Lno[lline3[i]] = 1;
                        }
                        pictureBox1.Refresh();
                        //ブロック番号登録
                        if (BlockSetShow(Sel_Bno))
                        {
                            PltDatClr();
                            DataFlag = true;
                        }
                        else
                        {
                            Block.DelBlock(Sel_Bno);
                        }
                        for (i = 0; i < i2; i++)
                        {
                            Sels_Lno[lline3[i]] = 0;
                        }
                        Sel_Bno = -1;
                        pictureBox1.Refresh();
                        break;
                    //------------------//
                    //  ブロック位置指示//
                    //------------------//  
                    case 31:
                    case 34:
                    case 130:
                    case 135:
                        //マウスで位置指定：座標
                        Sel_Bno = Block.SelBlock(x, y, 0);
                        // First click of block modes 31, 34, 130 and 135: the block found near the
                        // click becomes Sel_Bno, the scratch arrays are zeroed, and its area is
                        // rebuilt from the block's stored point. The area's lines are highlighted
                        // and the mode advances by one. These highlights stay until a right click
                        // or the next step clears them.
                        if (Sel_Bno < 0)
                            return;
                        for (j = 0; j < Sokuten.GetCount() + 1; j++) bblock[j] = 0;
                        for (j = 0; j < Line.GetCount(); j++) lblock[j] = 0;
                        ChkLPInfo(1);
                        bks = Block.GetZokusei(Sel_Bno);
                        blcnt = get_BlkArea(bblock, lblock, bks.GetPoint().x, bks.GetPoint().y);
                        for (i = 0; i < blcnt; i++)
                        {
                            Sels_Lno[lblock[i]] = 1;
                        }
                        Disp_Sw[0] = Disp_Sw[0] + 1;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    case 32:
                        //マウスで指定：座標
                        int i3, j2;
                        // Mode 32 moves block Sel_Bno to the click if get_BlkArea finds an area
                        // there. All line highlights up to Line.GetMaxCount are cleared and the
                        // new area is highlighted. The mode stays 32, so further clicks keep
                        // moving the same block.
                        int[] block4 = new int[Sokuten.GetCount() + 1];
                        int[] lline4 = new int[Line.GetCount()];
                        ChkLPInfo(1);
                        i3 = get_BlkArea(block4, lline4, x, y);
                        if (i3 == 0) return;
                        for (j2 = 0; j2 < Line.GetMaxCount(); j2++)
                        {//選択線消し
                            Sels_Lno[j2] = 0;
                        }
                        for (j2 = 0; j2 < i3; j2++)
                        {//ブロック部分を選択線にする
                            Sels_Lno[lline4[j2]] = 1;
                        }
                        bks = Block.GetZokusei(Sel_Bno);
                        bks.SetPoint(new CPointD(x, y));
                        PltDatClr();
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    case 33:
                        //マウスで抹消位置指定：世界座標
                        Sel_Bno = Block.SelBlock(x, y, 0);
                        // Mode 33 deletes a block after confirmation. The area's lines are
                        // highlighted only while the question is shown, and Sel_Bno is cleared
                        // either way.
                        if (Sel_Bno < 0)
                            return;
                        for (j = 0; j < Sokuten.GetCount() + 1; j++) bblock[j] = 0;
                        for (j = 0; j < Line.GetCount(); j++) lblock[j] = 0;
                        ChkLPInfo(1);
                        bks = Block.GetZokusei(Sel_Bno);
                        blcnt = get_BlkArea(bblock, lblock, bks.GetPoint().x, bks.GetPoint().y);
                        for (i = 0; i < blcnt; i++)
                        {
                            Sels_Lno[lblock[i]] = 1;
                        }
                        pictureBox1.Refresh();
                        if (DialogResult.Yes == MessageBox.Show("ブロックを削除します。よろしいですか？", "確認", MessageBoxButtons.YesNo))
                        {
                            Block.DelBlock(Sel_Bno);
                            PltDatClr();
                            DataFlag = true;
                        }
                        for (i = 0; i < blcnt; i++)
                        {
                            Sels_Lno[lblock[i]] = 0;
                        }
                        Sel_Bno = -1;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //ブロックの複写//
                    //--------------// 
                    case 35:
                    case 36:
                        //マウスで位置指定：座標
                        int i4, j3, j4;
                        // Modes 35 and 36 copy block Sel_Bno. The first valid click in 35 adds a
                        // copy, makes it Sel_Bno and switches to 36. That click and every later
                        // one in 36 then move the copy, setting both its point and its drawing
                        // position to the click.
                        int[] block5 = new int[Sokuten.GetCount() + 1];
                        int[] lline5 = new int[Line.GetCount()];
                        ChkLPInfo(1);
                        i4 = get_BlkArea(block5, lline5, x, y);
                        if (i4 == 0)
                            return;
                        CBlockZokusei bl;
                        if (Disp_Sw[0] == 35)
                        {
                            bl = Block.GetCopy(Sel_Bno);
                            j4 = Block.AddBlock(bl);
                            if (j4 < 0)
                                return;
                            Sel_Bno = j4;
                            Disp_Sw[0] = 36;
                        }
                        // In mode 36 Sel_Bno already names the copy, so this only moves it without
                        // copying again.
                        bl = Block.GetZokusei(Sel_Bno);
                        bl.SetPoint(new CPointD(x, y));
                        bl.SetDrawXY(new CPointD(x, y));
                        for (j3 = 0; j3 < Line.GetMaxCount(); j3++)
                        {//選択線消し
                            Sels_Lno[j3] = 0;
                        }
                        for (j3 = 0; j3 < i4; j3++)
                        {//ブロック部分を選択線にする
                            Sels_Lno[lline5[j3]] = 1;
                        }
                        PltDatClr();
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  ブロック番号表示
                    //--------------// 
                    case 37:
                        //マウスで位置指定：世界座標
                        Sel_Bno = Block.SelBlock(x, y, 0);
                        // Mode 37 opens BlockSetShow for the clicked block with its area
                        // highlighted. The return value is not used here, and this handler does
                        // not set DataFlag.
                        if (Sel_Bno < 0)
                            return;
                        for (j = 0; j < Sokuten.GetCount() + 1; j++) bblock[j] = 0;
                        for (j = 0; j < Line.GetCount(); j++) lblock[j] = 0;
                        ChkLPInfo(1);
                        bks = Block.GetZokusei(Sel_Bno);
                        blcnt = get_BlkArea(bblock, lblock, bks.GetPoint().x, bks.GetPoint().y);
                        for (i = 0; i < blcnt; i++)
                        {
                            Sels_Lno[lblock[i]] = 1;
                        }
                        pictureBox1.Refresh();
                        BlockSetShow(Sel_Bno);
                        for (i = 0; i < blcnt; i++)
                        {
                            Sels_Lno[lblock[i]] = 0;
                        }
                        Sel_Bno = -1;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  キー入力   //
                    //--------------// 
                    case 100:
                        // Mode 100 moves the sheet centre ZumenX, ZumenY to the click. When
                        // DrawBikouSw is not negative, DrawBikouXY is shifted by the same offset
                        // so it keeps its place on the sheet: with the centre at (100, 200) and a
                        // click at (110, 195), it moves by (10, -5).
                        if (WEnk_Inf.DrawBikouSw >= 0)
                        {   //同時移動
                            WEnk_Inf.DrawBikouXY.x += x - WEnk_Inf.ZumenX;
                            WEnk_Inf.DrawBikouXY.y += y - WEnk_Inf.ZumenY;
                        }
                        WEnk_Inf.ZumenX = x;
                        WEnk_Inf.ZumenY = y;
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    case 105:
                        double mx, my;
                        // mx and my are half the sheet width and height in world units: width 420
                        // at scale 500 gives 420 × 0.5 × 500 / 1000 = 105. A click farther than
                        // that from the sheet centre sets DrawBikouSw to -1. A click inside sets
                        // it to 1 and stores the click as the position.
                        mx = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        my = WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        if (x < (WEnk_Inf.ZumenX - mx) || x > (WEnk_Inf.ZumenX + mx)
                            || y < (WEnk_Inf.ZumenY - my) || y > (WEnk_Inf.ZumenY + my))
                        {
                            WEnk_Inf.DrawBikouSw = -1;
                        }
                        else
                        {
                            WEnk_Inf.DrawBikouSw = 1;
                            WEnk_Inf.DrawBikouXY = new CPointD(x, y);
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //ブロック補助線
                    //--------------//  
                    case 120:
                        //マウスで位置指定：世界座標
                        int sui120;
                        CLineZokusei sui120i;
                        sui120 = Sel_Line_Sw(x, y, 1); //０：ｘ軸上辺  １：ｙ軸右辺 ・・・
                        if (sui120 < 0)       //０：ｘ軸下辺  ２：ｘ軸上辺
                            return;				//３：ｙ軸左辺  ４：ｙ軸右辺
                        // Mode 120 toggles the DrawSw of the clicked line: -1 becomes 1, and any
                        // other value becomes -1.
                        sui120i = Line.GetZokusei(sui120);
                        if (sui120i.GetDrawSw() == -1)
                        {
                            sui120i.SetDrawSw(1);
                        }
                        else
                        {
                            sui120i.SetDrawSw(-1);
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    case 131:
                    case 136:
                        // Modes 131 and 136 place block Sel_Bno's drawing with the same
                        // sheet-bounds test. Outside the sheet the direction becomes -1. Inside it
                        // is 1 for 131 or 2 for 136, and the click becomes the drawing position.
                        bks = Block.GetZokusei(Sel_Bno);
                        mx = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        my = WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        if (x < (WEnk_Inf.ZumenX - mx) || x > (WEnk_Inf.ZumenX + mx)
                            || y < (WEnk_Inf.ZumenY - my) || y > (WEnk_Inf.ZumenY + my))
                        {
                            bks.SetDrawMuki(-1);
                        }
                        else
                        {
                            bks.SetDrawMuki(Disp_Sw[0] == 131 ? (Int16)1 : (Int16)2);
                            bks.SetDrawXY(new CPointD(x, y));
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    // 条文      　  //
                    //--------------//  
                    case 200:
                    case 201:
                    case 202:
                    case 203:
                    case 204:
                    case 205:
                        // Modes 200 to 205 place one of six items with the sheet-bounds test. Even
                        // modes write DrawJyoNSw and DrawJyoNXY, and odd modes write DrawJyoXSw
                        // and DrawJyoXXY, at index (mode - 200) / 2, so 203 uses index 1 of the X
                        // arrays. Outside the sheet the switch becomes -1; inside it becomes 1,
                        // with the click as position.
                        mx = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        my = WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        if (x < (WEnk_Inf.ZumenX - mx) || x > (WEnk_Inf.ZumenX + mx)
                            || y < (WEnk_Inf.ZumenY - my) || y > (WEnk_Inf.ZumenY + my))
                        {
                            switch ((Int16)Disp_Sw[0])
                            {
                                case 200:
                                    WEnk_Inf.DrawJyoNSw[0] = -1;
                                    break;
                                case 201:
                                    WEnk_Inf.DrawJyoXSw[0] = -1;
                                    break;
                                case 202:
                                    WEnk_Inf.DrawJyoNSw[1] = -1;
                                    break;
                                case 203:
                                    WEnk_Inf.DrawJyoXSw[1] = -1;
                                    break;
                                case 204:
                                    WEnk_Inf.DrawJyoNSw[2] = -1;
                                    break;
                                default:
                                    WEnk_Inf.DrawJyoXSw[2] = -1;
                                    break;
                            }
                        }
                        else
                        {
                            switch ((Int16)Disp_Sw[0])
                            {
                                case 200:
                                    WEnk_Inf.DrawJyoNSw[0] = 1;
                                    WEnk_Inf.DrawJyoNXY[0] = new CPointD(x, y);
                                    break;
                                case 201:
                                    WEnk_Inf.DrawJyoXSw[0] = 1;
                                    WEnk_Inf.DrawJyoXXY[0] = new CPointD(x, y);
                                    break;
                                case 202:
                                    WEnk_Inf.DrawJyoNSw[1] = 1;
                                    WEnk_Inf.DrawJyoNXY[1] = new CPointD(x, y);
                                    break;
                                case 203:
                                    WEnk_Inf.DrawJyoXSw[1] = 1;
                                    WEnk_Inf.DrawJyoXXY[1] = new CPointD(x, y);
                                    break;
                                case 204:
                                    WEnk_Inf.DrawJyoNSw[2] = 1;
                                    WEnk_Inf.DrawJyoNXY[2] = new CPointD(x, y);
                                    break;
                                default:
                                    WEnk_Inf.DrawJyoXSw[2] = 1;
                                    WEnk_Inf.DrawJyoXXY[2] = new CPointD(x, y);
                                    break;
                            }
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    // 水文  　  //
                    //--------------//
                    case 300:
                    case 301:
                    case 302:
                    case 303:
                    case 304:
                    case 305:
                    case 306:
                    case 307:
                    case 308:
                        // Modes 300 to 308 form three groups of three, one group per DrawSuiSw
                        // slot. Inside the sheet the slot gets the mode's position within its
                        // group, counted from 1: 304 stores 2 in slot 1. Outside the sheet it gets
                        // -1.
                        mx = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        my = WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000;
                            if (x < (WEnk_Inf.ZumenX - mx) || x > (WEnk_Inf.ZumenX + mx)
                            || y < (WEnk_Inf.ZumenY - my) || y > (WEnk_Inf.ZumenY + my))
                        {
                            if (Disp_Sw[0] >= 300 && Disp_Sw[0] <= 302)
                            {
                                WEnk_Inf.DrawSuiSw[0] = -1;
                            }
                            else if (Disp_Sw[0] >= 303 && Disp_Sw[0] <= 305)
                            {
                                WEnk_Inf.DrawSuiSw[1] = -1;
                            }
                            else
                            {
                                WEnk_Inf.DrawSuiSw[2] = -1;
                            }
                        }
                        else
                        {
                            if (Disp_Sw[0] >= 300 && Disp_Sw[0] <= 302)
                            {
                                WEnk_Inf.DrawSuiSw[0] = (Int16)(Disp_Sw[0] - 299);
                                WEnk_Inf.DrawSuiXY[0] = new CPointD(x, y); ;
                            }
                            else if (Disp_Sw[0] >= 303 && Disp_Sw[0] <= 305)
                            {
                                WEnk_Inf.DrawSuiSw[1] = (Int16)(Disp_Sw[0] - 302);
                                WEnk_Inf.DrawSuiXY[1] = new CPointD(x, y); ;
                            }
                            else
                            {
                                WEnk_Inf.DrawSuiSw[2] = (Int16)(Disp_Sw[0] - 305);
                                WEnk_Inf.DrawSuiXY[2] = new CPointD(x, y); ;
                            }
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  焼き出し位置入力
                    //--------------//   
                    case 400:
                    case 401:
                    case 402:
                    case 403:
                    case 404:
                    case 405:
                    case 406:
                    case 407:
                    case 408:
                    case 409:
                    case 410:
                    case 411:
                    case 412:
                    case 413:
                    case 414:
                    case 415:
                    case 416:
                    case 417:
                    case 418:
                    case 419:
                    case 420:
                    case 421:
                    case 422:
                    case 423:
                    case 424:
                    case 425:
                    case 426:
                    case 427:
                    case 428:
                    case 429:
                    case 430:
                    case 431:
                        // Modes 400 to 431 map directly to index mode - 400 (0 to 31) of
                        // Yaita_Inf.DrawSw and DrawXY, with the same -1 or 1 rule as the other
                        // placement modes.
                        mx = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        my = WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        if (x < (WEnk_Inf.ZumenX - mx) || x > (WEnk_Inf.ZumenX + mx)
                            || y < (WEnk_Inf.ZumenY - my) || y > (WEnk_Inf.ZumenY + my))
                        {
                            Yaita_Inf.DrawSw[Disp_Sw[0] - 400] = -1;
                        }
                        else
                        {
                            Yaita_Inf.DrawSw[Disp_Sw[0] - 400] = 1;
                            Yaita_Inf.DrawXY[Disp_Sw[0] - 400] = new CPointD(x, y);
                        }
                        DataFlag = true;
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  数値表高さ　//
                    //--------------//   
                    case 500:
                        //表表示の判定：クリックした地図
                        int selmap1;
                        CCalValue calv1;
                        // Mode 500 toggles DrawCSw of the clicked value: 0 becomes 1, and any
                        // other value becomes 0. A value whose GetCXY matches CalMinF's within
                        // 0.00001 on both axes is left unchanged.
                        selmap1 = DigitalMap.SelValue(x, y);
                        if (selmap1 < 0) return;
                        calv1 = DigitalMap.GetValue(selmap1);
                        if (Math.Abs((calv1.GetCXY()).x - (CalMinF.GetCXY()).x) < 0.00001
                         && Math.Abs((calv1.GetCXY()).y - (CalMinF.GetCXY()).y) < 0.00001)
                            return;
                        if (calv1.GetDrawCSw() == 0) calv1.SetDrawCSw(1);
                        else                         calv1.SetDrawCSw(0);
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //  数値表位置　//
                    //--------------//   
                    case 505:
                        //「数値表」処理
                        //表表示の判定：クリックした地図
                        Sel_Cno = DigitalMap.SelValue(x, y);
                        // Mode 505 picks a value and moves to 506. The next click in 506 places
                        // its table with the sheet-bounds test, and a right click in 506 goes back
                        // to 505.
                        if (Sel_Cno < 0) return;
                        Disp_Sw[0] = 506;
                        StatusMessage();
                        pictureBox1.Refresh();
                        break;
                    case 506:
                        CCalValue calv2;
                        calv2 = DigitalMap.GetValue(Sel_Cno);
                        mx = WEnk_Inf.ZumenWidth * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        my = WEnk_Inf.ZumenHight * 0.5 * WEnk_Inf.ZumenScale / 1000;
                        if (x < (WEnk_Inf.ZumenX - mx) || x > (WEnk_Inf.ZumenX + mx)
                            || y < (WEnk_Inf.ZumenY - my) || y > (WEnk_Inf.ZumenY + my))
                        {
                            calv2.SetDrawFSw(-1);
                        }
                        else
                        {
                            calv2.SetDrawFSw(1);
                            calv2.SetDrawFXY(new CPointD(x, y));
                        }
                        pictureBox1.Refresh();
                        break;
                    //--------------//
                    //法線方向　//
                    //--------------//   
                    case 700:
                        System.Drawing.Font ft;
                        String str;
                        SizeF strSize;
                        float fontsize;
                        int mojilen = Int32.MaxValue;
                        double sikibetuNo;
                        int mpns1, mpns2, mpns3, mpns4;
                        int selgrp, selpnt;
                        double anchorx, anchory, drawsw;
                        double naix, naiy;
                        CContPoint cls;
                        CPointD cls1, cls2;
                        // Mode 700 toggles a contour label. GetScale falls below 1 when zoomed
                        // out, and the label height in pixels is MojiSize[9] / 1000 × ZumenScale ×
                        // scale. Below one pixel the click is ignored.
                        double scale = Gamen.GetScale(); //縮小表示の時に1以下になる

                        //文字表示中の等高線区間からクリックされた文字を探す
                        fontsize = (float)(WEnk_Inf.MojiSize[9] / 1000.0 * WEnk_Inf.ZumenScale * scale);
                        if (fontsize < 1) return;
                        // The Graphics and Font are used only to measure label text, and both are
                        // disposed once the search ends, whether or not a label was hit.
                        Graphics g1 = pictureBox1.CreateGraphics();
                        ft = new System.Drawing.Font("ＭＳ ゴシック", fontsize, System.Drawing.GraphicsUnit.Pixel);
                        selgrp = -1;
                        selpnt = -1;
                        // The search runs over every contour group and, within each, only the
                        // segments whose start point has StringFlag 1.
                        int gmxct = ContGroup.GetmyCount();
                        int lncnt;
                        for (i = 0; i < gmxct; i++)
                        { //等高線の数
                            lncnt = ContGroup.PGetCount(i);
                            // Each segment runs from point j to j + 1, so j stops one short of the
                            // point count. The segment ends are converted to bitmap pixels and
                            // swapped when needed, so that mpns1, mpns2 is the end with the
                            // smaller x.
                            for (j = 0; j < lncnt - 1; j++)
                            {  //等高線の点数
                                if (ContGroup.PGetContPoint(i, j).StringFlag != 1) continue;
                                cls1 = ContGroup.PGetContPoint(i, j).xy;
                                cls2 = ContGroup.PGetContPoint(i, j + 1).xy;
                                Gamen.disp_xy(cls1.x, cls1.y, out mpns1, out mpns2);
                                Gamen.disp_xy(cls2.x, cls2.y, out mpns3, out mpns4);
                                if (mpns1 >= mpns3)
                                {
                                    int mps = mpns1; mpns1 = mpns3; mpns3 = mps;
                                    mps = mpns2; mpns2 = mpns4; mpns4 = mps;
                                }
                                sikibetuNo = ContGroup.PGetZ(i);
                                // The label text is the group's Z value passed through e_marume
                                // and formatted with DrawKeta[0] decimals ("F2" when it is 2). The
                                // text is then measured with the label font.
                                str = string.Format("{0:F" + WEnk_Inf.DrawKeta[0].ToString() + "}", e_marume((double)sikibetuNo, 0));
                                strSize = g1.MeasureString(str, ft, mojilen, StringFormat.GenericTypographic);
                                //1)X値の判定
                                if (mposx < mpns1 - strSize.Width * 0.5 || mposx > mpns3 + strSize.Width * 0.5) continue;
                                //2)Y値の判定
                                if ((mposy < mpns2 - strSize.Width * 0.5 && mposy < mpns4 - strSize.Width * 0.5)
                                 || (mposy > mpns2 + strSize.Width * 0.5 && mposy > mpns4 + strSize.Width * 0.5)) continue;
                                //⇒XとY決定
                                GlobalObjects.p_contdrw(mpns1 - scurx, mpns2 - scury, mpns3 - scurx, mpns4 - scury, 0.0, 2, strSize.Width, fontsize / 2, out anchorx, out anchory, out drawsw);
                                //⇒Check
                                GlobalObjects.dcal_cvt(mposx - scurx, mposy - scury, anchorx, anchory, Math.Cos(-drawsw * Math.PI / 180), Math.Sin(-drawsw * Math.PI / 180), 1, anchorx, anchory, out naix, out naiy);
                                // A segment is skipped when its box, widened by half the text
                                // width on every side, misses the click. Otherwise p_contdrw gives
                                // the label's anchor and angle in control coordinates (scroll
                                // offsets removed), and dcal_cvt rotates the click by the negative
                                // angle around the anchor. The click is a hit when it lands within
                                // the text's width and height from the anchor.
                                if (naix >= anchorx && naix <= anchorx + strSize.Width && naiy >= anchory && naiy <= anchory + strSize.Height)
                                {
                                    //文字列箇所をクリックしたので抜ける
                                    selgrp = i;
                                    selpnt = j;
                                    break;
                                }
                            }
                            // The inner break only leaves the point loop; this check ends the
                            // group loop too, so the first hit in loop order wins.
                            if (selgrp >= 0) break;
                        }
                        ft.Dispose();
                        g1.Dispose();
                        // Without a label hit, CoLineSearch looks for a contour point near the
                        // click within the larger of CalAreaXF[2] and CalAreaYF[2]; a miss returns
                        // with nothing changed.
                        if (selgrp < 0)
                        {//マウスクリック位置で等高線を探す
                            double root;
                            root = Math.Max(WEnk_Inf.CalAreaXF[2], WEnk_Inf.CalAreaYF[2]);
                            ContGroup.CoLineSearch(x, y, root, out selgrp, out selpnt);
                            if (selgrp < 0)
                            {
                                return;
                            }
                        }
                        sikibetuNo = ContGroup.PGetZ(selgrp);
                        //FlagをON/OFFする
                        cls = ContGroup.PGetContPoint(selgrp, selpnt);
                        // The found point's StringFlag is flipped: 1 becomes 0 and any other value
                        // becomes 1. Only a refresh follows; DataFlag is not set.
                        if (cls.StringFlag == 1) cls.StringFlag = 0;
                        else cls.StringFlag = 1;
                        pictureBox1.Refresh();
                        break;
            }
        } //スイッチ文
        else if (e.Button == MouseButtons.Right)
        {
            //右クリック
            int j5;
            // In mode 0 the context menu opens at the click. Execution then falls into the final
            // else below, which clears every selection and keeps the mode at 0.
            if (Disp_Sw[0] == 0)
            {
                //コンテクストメニュ
                contextMenuStrip1.Show(this, new Point(e.X, e.Y));
            }
            // Modes 10, 15 and 20 return to the mode saved in Disp_Sw[1] and clear that slot.
            if (Disp_Sw[0] == 10 || Disp_Sw[0] == 20 || Disp_Sw[0] == 15)
            {
                Disp_Sw[0] = Disp_Sw[1];
                Disp_Sw[1] = 0;
                StatusMessage();
            }
            else if (Disp_Sw[0] == 42 || Disp_Sw[0] == 51 || Disp_Sw[0] == 53 ||
                Disp_Sw[0] == 55 || Disp_Sw[0] == 57 || Disp_Sw[0] == 61 || Disp_Sw[0] == 603 ||
                Disp_Sw[0] == 608 || Disp_Sw[0] == 613 || Disp_Sw[0] == 618)
            {
                // These modes wait for a click after a point was chosen. The point selection is
                // dropped and the mode steps back one, so 603 goes back to 602.
                Sels_Pno[Sel_Pno] = 0;
                Sel_Pno = -1;
                Disp_Sw[0] = Disp_Sw[0] - 1;
                StatusMessage();
                pictureBox1.Refresh();
            }
            else if (Disp_Sw[0] == 91 || Disp_Sw[0] == 86)
            {
                //戻る
                Sels_Pno[Sel_Pno] = 0;
                // Modes 91 and 86 hold both a point and a line, so both are cleared before
                // stepping back to 90 or 85.
                Sels_Lno[Sel_Lno] = 0;
                Sel_Pno = -1;
                Sel_Lno = -1;
                Disp_Sw[0] = Disp_Sw[0] - 1;
                StatusMessage();
                pictureBox1.Refresh();
            }
            else if (Disp_Sw[0] == 93 || Disp_Sw[0] == 95 || Disp_Sw[0] == 601 ||
                Disp_Sw[0] == 604 || Disp_Sw[0] == 606 || Disp_Sw[0] == 609 ||
                Disp_Sw[0] == 611 || Disp_Sw[0] == 614 || Disp_Sw[0] == 616 || Disp_Sw[0] == 619)
            {
                //戻る
                Sels_Lno[Sel_Lno] = 0;
                // These modes hold a line selection, which is dropped as the mode steps back one.
                // 604 goes back to 603, and a point chosen earlier stays selected.
                Sel_Lno = -1;
                Disp_Sw[0] = Disp_Sw[0] - 1;
                StatusMessage();
                pictureBox1.Refresh();
            }
            else if (Disp_Sw[0] == 97 || Disp_Sw[0] == 87)
            {
                sen_offset3();
            }
            else if (Disp_Sw[0] == 32 || Disp_Sw[0] == 35 ||
                Disp_Sw[0] == 36 || Disp_Sw[0] == 131 || Disp_Sw[0] == 136)
            {
                // Block steps clear every line highlight and Sel_Bno. Copying returns to 34 from
                // both 35 and 36, so a copy already added is kept. 32, 131 and 136 step back one,
                // to 31, 130 or 135.
                for (j5 = 0; j5 < Line.GetMaxCount(); j5++)
                {
                    Sels_Lno[j5] = 0;
                }
                Sel_Bno = -1;
                if (Disp_Sw[0] == 35 || Disp_Sw[0] == 36)
                {
                    Disp_Sw[0] = 34;
                }
                else
                {
                    Disp_Sw[0] = Disp_Sw[0] - 1;
                }
                StatusMessage();
                pictureBox1.Refresh();
            }
            else if (Disp_Sw[0] == 506)
            {
                Sel_Cno = -1;
                Disp_Sw[0] = 505;
                StatusMessage();
                pictureBox1.Refresh();
            }
            else
            {
                // Any other mode is reset fully: both mode slots become 0, every point and line
                // highlight up to GetMaxCount is cleared, and all selection indices become -1.
                Disp_Sw[0] = Disp_Sw[1] = 0;
                for (j5 = 0; j5 < Sokuten.GetMaxCount(); j5++)
                {
                    Sels_Pno[j5] = 0;
                }
                for (j5 = 0; j5 < Line.GetMaxCount(); j5++)
                {
                    Sels_Lno[j5] = 0;
                }
                Sel_Pno = Sel_Lno = Sel_Bno = Sel_Jno = Sel_Sno = Sel_Yno = Sel_Cno = -1;
                StatusMessage();
                pictureBox1.Refresh();
            }
        }
    } //プロシージャー
    #endregion
    }
}
