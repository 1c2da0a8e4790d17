/*
 * Searches straight trial slip lines for the lowest ratio of resisting to driving moment, and also
 * keeps the main form's settings and recent-file list on disk. cal_line pairs start points on one
 * segment with end points on another. r_ktn_ln splits each line into pieces in CalKoten, and
 * cal_line cuts the pieces into strips. keisan_ln adds each strip into the shared CalWork sums,
 * cal_ans_ln turns those sums into a factor FF, and put_ans_ln writes a CSV row and copies any
 * smaller factor into CalMinF. Later passes centre narrower segments on CalMinF's line. CalWork
 * must be filled strip by strip, then passed through cal_ans_ln and put_ans_ln, then reset with
 * Initial before the next stretch. The remaining methods read and write PARAINI.DAT and
 * RECENT.TXT, keep the recent-file list in GlobalObjects, and clear plot and triangulation data.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace WENKSI
{
	/// <summary>
	/// MainFrm の概要の説明です。
	/// </summary>
	public partial class MainFrm : System.Windows.Forms.Form
    {
        #region
        /// <summary>
        /// Returns 0 when the passes finish. Returns -1 when oreten fails, when an answer file
        /// cannot be created, or when r_ktn_ln or blk_check fails, since each of these sets
        /// dlg.CalCancel to 1. The main form is disabled while the modeless dialog is up and is
        /// enabled again on both exit paths.
        /// </summary>
        private int cal_line(int[] blkcnt, int[,] blkno)
        {
            int i, j, jj, kk;
            double h, dh, nm, ss, tt, dd, wd, dn;

            short cutsw;

            CPointD[] User_mp;
            CPointD pt, pt1, pt2, spt, ept, pt3 = default(CPointD);

            CLineZokusei lzok;
            CBlockZokusei bzok;

            StreamWriter file;
            string file_name = "";
            CalDlg dlg = new CalDlg();

            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Left = this.Left + (this.Width - dlg.Width) / 2;
            dlg.Top = this.Top + (this.Height - dlg.Height) / 2;
            dlg.Owner = this;
            dlg.CalCancel = 0;
            this.Enabled = false;
            dlg.Show();

            // f_1j and f_2j are step counts, and f_1dx, f_1dy, f_2dx, f_2dy are step vectors along
            // the start segment (points 0 to 1) and the end segment (points 2 to 3). They stay 0
            // when CalFL marks a segment fixed or its length is under 0.00001, so the sweep loops
            // then visit only that segment's first point.
            int f_1j, f_2j;
            f_1j = f_2j = 0;
            double f_1dx, f_1dy, f_2dx, f_2dy;
            f_1dx = f_1dy = f_2dx = f_2dy = 0.0;
            
            User_mp = new CPointD[4];
            for (i = 0; i < 4; i++)
            {
                User_mp[i] = WEnk_Inf.CalAreaL[i];
            }

            h = Math.Sqrt(Math.Pow((User_mp[1].x - User_mp[0].x), 2) + Math.Pow((User_mp[1].y - User_mp[0].y), 2));
            if (WEnk_Inf.CalFL[0] == 0 && h > 0.00001)
            {
                // For example, h=10 with CalRL2[0]=3 gives floor(3.333-0.00001)+1 = 4 steps of
                // 2.5. h=9 gives floor(2.99999)+1 = 3 steps of exactly 3, because the small
                // subtraction stops an exact multiple from adding an extra step.
                f_1j = (int)Math.Floor(h / WEnk_Inf.CalRL2[0]     - 0.00001) + 1;
                f_1dx = (User_mp[1].x - User_mp[0].x) / f_1j;
                f_1dy = (User_mp[1].y - User_mp[0].y) / f_1j;
            }
            h = Math.Sqrt(Math.Pow((User_mp[3].x - User_mp[2].x), 2) + Math.Pow((User_mp[3].y - User_mp[2].y), 2));
            if (WEnk_Inf.CalFL[1] == 0 && h > 0.00001)
            {
                f_2j = (int)Math.Floor(h / WEnk_Inf.CalRL2[1]     - 0.00001) + 1;
                f_2dx = (User_mp[3].x - User_mp[2].x) / f_2j;
                f_2dy = (User_mp[3].y - User_mp[2].y) / f_2j;
            }

            // ZenH is computed once and passed to every keisan_ln call of the run.
            double ZenH = ZenSuii();

            double[] Xyg_xw = new double[GlobalObjects.MAX_POINT];
            int npt = 0;
            // oreten fills Xyg_xw with x positions that the strip loop uses as extra sub-interval
            // boundaries. The loop walks the array forward while its values exceed the current x,
            // so it reads the array in order of decreasing x.
            if (oreten(Xyg_xw, ref npt) < 0)
            {
                dlg.CalCancel = 1;
                Xyg_xw = null;
                User_mp = null;
                dlg.Close();
                this.Enabled = true;
                return -1;
            }

            // These are per-block work arrays sized by the block count, overwritten by r_atusa for
            // every sub-interval.
            double[] x = new double[Block.GetCount()];
            double[] y = new double[Block.GetCount()];
            double[] z = new double[Block.GetCount()];
            double[] yb = new double[Block.GetCount()];

            // CalWork.DM counts passes. Each pass writes its own answer file, and at most CalS2L
            // passes run.
            CalWork.DM = 0;
            CalWork.RR = 0.0;
            CalWork.CXY = new CPointD(0.0, 0.0);
            CalWork.DXY = new CPointD(0.0, 0.0);
            CalWork.DistMin = 1;
            
            dlg.label4.Text = dlg.label5.Text = dlg.label6.Text = dlg.label7.Text = "";
            while (CalWork.DM < WEnk_Inf.CalS2L)
            {
                // From the second pass on, each segment that can still be refined is rebuilt
                // around the best point so far, spanning one old step on each side. That span is
                // split into 20 steps of one tenth of the old step. Example: best CXY=(10,5) with
                // f_1dx=2.5 and f_1dy=0 gives a new segment from x=7.5 to 12.5 with 0.25 steps. A
                // fixed segment (zero step) is never rebuilt.
                if (CalWork.DM > 0)
                {
                    bool FF = false;
                    if (Math.Abs(f_1dx) > 0.0009 || Math.Abs(f_1dy) > 0.0009)
                    {
                        // CalMinF holds the best line recorded by put_ans_ln, so its CXY and DXY
                        // are the centres of the new segments.
                        User_mp[0].x = CalMinF.GetCXY().x - f_1dx;
                        User_mp[0].y = CalMinF.GetCXY().y - f_1dy;
                        User_mp[1].x = CalMinF.GetCXY().x + f_1dx;
                        User_mp[1].y = CalMinF.GetCXY().y + f_1dy;
                        f_1dx *= 0.1;
                        f_1dy *= 0.1;
                        f_1j = 20;
                        FF = true;
                    }
                    if (Math.Abs(f_2dx) > 0.0009 || Math.Abs(f_2dy) > 0.0009)
                    {
                        User_mp[2].x = CalMinF.GetDXY().x - f_2dx;
                        User_mp[2].y = CalMinF.GetDXY().y - f_2dy;
                        User_mp[3].x = CalMinF.GetDXY().x + f_2dx;
                        User_mp[3].y = CalMinF.GetDXY().y + f_2dy;
                        f_2dx *= 0.1;
                        f_2dy *= 0.1;
                        f_2j = 20;
                        FF = true;
                    }
                    // When both step vectors are at or below 0.0009 in each component, the search
                    // stops before another file is opened.
                    if (!FF) break;
                }
                
                // ファイル名設定
                string dir = GlobalObjects.gSysPath;
                if (!dir.EndsWith("\\")) dir += "\\";
                // The first pass writes answer1.csv in gSysPath, the second answer2.csv, and so
                // on. Any existing file is overwritten.
                file_name = dir + string.Format("answer{0}.csv", CalWork.DM + 1);
                try
                {
                    file = new StreamWriter(file_name, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
                }
                catch
                {
                    MessageBox.Show("計算結果ファイル[" + file_name + "]を作成できません。", "CSV", MessageBoxButtons.OK);
                    dlg.CalCancel = 1;
                    break;
                }

                // The header names the 22 values that put_ans_ln writes for each accepted line, in
                // the same order.
                file.WriteLine("cx,cy,dx,dy,rr,csx,csy,cex,cey,mrfj,mrfw,mrf,mrc,mrh,mr,mdwj,mdww,mdw,mdh,mdk,md,f");
                dlg.label1.Text = string.Format("計算次数={0,2}    最大次数={1,2}    "
                    ,CalWork.DM + 1,WEnk_Inf.CalS2L);
                dlg.label2.Text = string.Format("開始位置 ({0,7:F3},{1,7:F3})"
                    , User_mp[0].x,User_mp[0].y);
                if (WEnk_Inf.CalFL[0] == 0)
                {
                    dlg.label2.Text += string.Format("-({0,7:F3},{1,7:F3})    "
                        , User_mp[1].x, User_mp[1].y);
                }
                else
                {
                    dlg.label2.Text += "                      ";
                }
                dlg.label3.Text = string.Format("終了位置 ({0,7:F3},{1,7:F3})"
                    , User_mp[2].x, User_mp[2].y);
                if (WEnk_Inf.CalFL[1] == 0)
                {
                    dlg.label3.Text += string.Format("-({0,7:F3},{1,7:F3})    "
                        , User_mp[3].x, User_mp[3].y);
                }
                else
                {
                    dlg.label3.Text += "                      ";
                }
                dlg.Refresh();

                // Points whose x falls outside the segment's x span (with 0.00001 tolerance) are
                // skipped.
                for (jj = 0; jj <= f_1j; jj++)
                {
                    pt1 = new CPointD(User_mp[0].x + jj * f_1dx, User_mp[0].y + jj * f_1dy);
                    if (pt1.x < Math.Min(User_mp[0].x, User_mp[1].x) - 0.00001) continue;
                    if (pt1.x > Math.Max(User_mp[0].x, User_mp[1].x) + 0.00001) continue;

                    for (kk = 0; kk <= f_2j; kk++)
                    {
                        pt2 = new CPointD(User_mp[2].x + kk * f_2dx, User_mp[2].y + kk * f_2dy);
                        if (pt2.x < Math.Min(User_mp[2].x, User_mp[3].x) - 0.00001) continue;
                        if (pt2.x > Math.Max(User_mp[2].x, User_mp[3].x) + 0.00001) continue;

                        cutsw = 0;

                        // Each start and end pair starts from a reset CalWork. RR is the line's
                        // angle folded into [-90, 90]: an atan2 result of 135 degrees becomes -45,
                        // and -120 becomes 60. DistMin records whether the folded angle is
                        // negative.
                        CalWork.Initial();
                        CalWork.CXY = pt1;
                        CalWork.DXY = pt2;
                        CalWork.RR = Math.Atan2((CalWork.DXY.y - CalWork.CXY.y), (CalWork.DXY.x - CalWork.CXY.x)) * 180.0 / Math.PI;
                        if (CalWork.RR < -90.0) CalWork.RR += 180.0;
                        if (CalWork.RR > 90.0) CalWork.RR -= 180.0;
                        if (CalWork.RR < 0.0) CalWork.DistMin = -1;
                        else CalWork.DistMin = 1;
                        // r_ktn_ln fills CalKoten for this line. CalKoten.BlkNo[i] is used below
                        // as the block of the piece from point i to point i+1. A negative return
                        // ends the whole run.
                        if (r_ktn_ln(blkcnt, blkno) < 0)
                        {
                            dlg.CalCancel = 1;
                            break;
                        }

                        if (CalKoten.Count >= 2)
                        {
                            // nn indexes Xyg_xw. It only moves forward across the pieces of one
                            // line and restarts at 0 for each new line.
                            int nn = 0;

                            for (i = 0; i < CalKoten.Count - 1; i++)
                            {
                                // A piece with no x extent gets no strips and is only tested
                                // against flag-2 lines. A crossing (dcal_ktn returning 0) sets
                                // cutsw. Two coincident points are skipped entirely.
                                if (Math.Abs(CalKoten.XY[i].x - CalKoten.XY[i + 1].x) < 0.0000001)
                                {
                                    if (Math.Abs(CalKoten.XY[i].y - CalKoten.XY[i + 1].y) < 0.0000001) continue;
                                    for (j = 0; j < Line.GetCount(); j++)
                                    {
                                        lzok = Line.GetZokusei(j);
                                        if (lzok.GetFlag() < 0) continue;
                                        if (lzok.GetFlag() != 2) continue;
                                        spt = Sokuten.GetZokusei(lzok.GetPnoSt()).GetPoint();
                                        ept = Sokuten.GetZokusei(lzok.GetPnoEd()).GetPoint();
                                        if (GlobalObjects.dcal_ktn(CalKoten.XY[i].x, CalKoten.XY[i].y, CalKoten.XY[i + 1].x, CalKoten.XY[i + 1].y, spt.x, spt.y, ept.x, ept.y, out tt, out ss) == 0)
                                        {
                                            cutsw = 1;
                                            break;
                                        }
                                    }
                                    continue;
                                }

                                // A piece with a negative block, or a block with WaterSw 1, 2 or
                                // 4, closes the current stretch. What has been added so far is
                                // evaluated and written, then CalWork is reset so the following
                                // pieces start a new sum.
                                if (CalKoten.BlkNo[i] < 0)
                                {
                                    cal_ans_ln(cutsw, blkcnt, blkno);
                                    put_ans_ln(file, dlg);
                                    cutsw = 0;
                                    CalWork.Initial();
                                    continue;
                                }

                                if (Block.GetZokusei(CalKoten.BlkNo[i]).GetWaterSw() == 1
                                    || Block.GetZokusei(CalKoten.BlkNo[i]).GetWaterSw() == 2)
                                {
                                    cal_ans_ln(cutsw, blkcnt, blkno);
                                    put_ans_ln(file, dlg);
                                    cutsw = 0;
                                    CalWork.Initial();
                                    continue;
                                }

                                if (Block.GetZokusei(CalKoten.BlkNo[i]).GetWaterSw() == 4)
                                {
                                    cal_ans_ln(cutsw, blkcnt, blkno);
                                    put_ans_ln(file, dlg);
                                    cutsw = 0;
                                    CalWork.Initial();
                                    continue;
                                }

                                // WaterSw 3 sets cutsw. Pieces are then skipped until the next
                                // reset, and cal_ans_ln gives that stretch the 999999.9 result.
                                if (Block.GetZokusei(CalKoten.BlkNo[i]).GetWaterSw() == 3)
                                {
                                    cutsw = 1;
                                    continue;
                                }

                                if (cutsw != 0) continue;

                                // The strip loop below runs only while dh is greater than nm, so
                                // pieces are walked toward smaller x.
                                dh = CalKoten.XY[i].x;
                                while (Xyg_xw[nn] > CalKoten.XY[i].x - 0.0000001)
                                {
                                    nn++;
                                }

                                // Each turn of this loop takes a sub-interval from dh down to the
                                // next Xyg_xw value inside the piece, or down to the piece end.
                                // Example: a piece from x=10 to 4 with Xyg_xw values 12, 7, 3
                                // skips 12, then handles 10 to 7 and 7 to 4.
                                while (true)
                                {
                                    if (Xyg_xw[nn] > CalKoten.XY[i + 1].x)
                                    {
                                        nm = Xyg_xw[nn]; nn++;
                                    }
                                    else nm = CalKoten.XY[i + 1].x;

                                    // r_atusa samples the blocks one third of the way in from each
                                    // end. Where both samples have y above x and yb above z, the
                                    // pair is extended linearly to the sub-interval ends. For
                                    // instance y=5 and yb=4 become 6 at dh and 3 at nm, and x and
                                    // z are extended the same way.
                                    dd = (dh - nm) / 3.0;
                                    r_atusa(dh - dd, y, x, blkcnt, blkno);
                                    r_atusa(nm + dd, yb, z, blkcnt, blkno);

                                    for (j = 0; j < Block.GetCount(); j++)
                                    {
                                        if (y[j] > x[j] + 0.0000001 && yb[j] > z[j] + 0.0000001)
                                        {
                                            dd = y[j] - yb[j]; y[j] += dd; yb[j] -= dd;
                                            dd = x[j] - z[j]; x[j] += dd; z[j] -= dd;
                                        }
                                    }

                                    // The sub-interval is cut into equal strips no wider than
                                    // Haba. With a width of 2.5 and Haba=1, dn=3 and wd is about
                                    // 0.833. An exact width of 2.0 stays at 2 strips because of
                                    // the tiny subtraction.
                                    dn = Math.Ceiling((dh - nm) / WEnk_Inf.Haba - 0.00000001);
                                    wd = (dh - nm) / dn;
                                    // pt2 is reused as the strip cursor along the slip line. It is
                                    // rebuilt at the top of each end-point iteration, so this does
                                    // not disturb the end-point sweep.
                                    pt2.y = ln_XY(dh, CalWork.CXY.x, CalWork.CXY.y, CalWork.RR);
                                    pt2.x = dh;
                                    while (pt2.x > nm + 0.0000001)
                                    {
                                        pt3.x = pt2.x - wd;
                                        pt3.y = ln_XY(pt3.x, CalWork.CXY.x, CalWork.CXY.y, CalWork.RR);

                                        // If a strip's chord crosses any flag-2 line, cutsw is set
                                        // and the rest of this stretch is abandoned.
                                        for (j = 0; j < Line.GetCount(); j++)
                                        {
                                            lzok = Line.GetZokusei(j);
                                            if (lzok.GetFlag() < 0) continue;
                                            if (lzok.GetFlag() != 2) continue;
                                            spt = Sokuten.GetZokusei(lzok.GetPnoSt()).GetPoint();
                                            ept = Sokuten.GetZokusei(lzok.GetPnoEd()).GetPoint();
                                            if (GlobalObjects.dcal_ktn(pt2.x, pt2.y, pt3.x, pt3.y, spt.x, spt.y, ept.x, ept.y, out tt, out ss) == 0)
                                            {
                                                cutsw = 1;
                                                break;
                                            }
                                        }
                                        if (cutsw != 0) break;

                                        // The strip midpoint picks which blocks r_cut works on. A
                                        // block is used only if its PenNo is not negative, its x
                                        // range contains pt.x, and its top lies above pt.y. Every
                                        // CalBAtusa entry is reset first, so skipped blocks keep
                                        // their reset values when keisan_ln reads them.
                                        pt = new CPointD((pt2.x + pt3.x) * 0.5, (pt2.y + pt3.y) * 0.5);
                                        for (j = 0; j < Block.GetCount(); j++)
                                        {
                                            CalBAtusa[j].Initial();

                                            bzok = Block.GetZokusei(j);
                                            if (bzok.GetPenNo() < 0) continue;
                                            if (bzok.GetXYMin().x + 0.0000001 > pt.x) continue;
                                            if (bzok.GetXYMax().x - 0.0000001 < pt.x) continue;
                                            if (bzok.GetXYMax().y - 0.0000001 < pt.y) continue;
                                            r_cut(j, wd, pt.x, dh, nm, y, x, yb, z, 1);
                                        }

                                        if (blk_check(pt.x) < 0)
                                        {
                                            dlg.CalCancel = 1;
                                            break;
                                        }

                                        // This adds the strip's contributions into the CalWork
                                        // sums for the current stretch.
                                        keisan_ln(CalKoten.BlkNo[i], pt2, pt3, ZenH);

                                        // SGXY moves to the strip start with the largest x seen,
                                        // and EGXY to the strip end with the smallest x.
                                        if (CalWork.SGXY.x < pt2.x) CalWork.SGXY = pt2;
                                        if (CalWork.EGXY.x > pt3.x) CalWork.EGXY = pt3;

                                        pt2.y = pt3.y;
                                        pt2.x -= wd;
                                    }

                                    if (dlg.CalCancel == 1) break;
                                    if (cutsw != 0) break;
                                    // When the sub-interval has reached the piece end the piece is
                                    // finished. Otherwise the next sub-interval starts at nm.
                                    if (Math.Abs(nm - CalKoten.XY[i + 1].x) < 0.0000001) break;
                                    dh = nm;
                                }
                                if (dlg.CalCancel == 1) break;
                            }
                            if (dlg.CalCancel == 1) break;

                            // The stretch still open after the last piece is evaluated and written
                            // here.
                            cal_ans_ln(cutsw, blkcnt, blkno);
                            put_ans_ln(file, dlg);
                            cutsw = 0;
                            CalWork.Initial();
                        }
                    }
                    // Lets the dialog process messages once per start point. A CalCancel of 1 then
                    // ends the sweep.
                    Application.DoEvents();
                    if (dlg.CalCancel == 1) break;
                }

                file.Close();

                // Refinement also stops when the best recorded factor is still above 999999, the
                // level of cal_ans_ln's 999999.9 result.
                if (dlg.CalCancel == 1 || CalMinF.GetFF() > 999999.0)
                {
                    break;
                }
                CalWork.DM++;
            }

            yb = null;
            z = null;
            y = null;
            x = null;
            Xyg_xw = null;
            User_mp = null;

            if (!dlg.IsDisposed) dlg.Close();
            this.Enabled = true;
            if (dlg.CalCancel == 1) return -1;
            return 0;
        }


        /// <summary>
        /// Adds one strip, from sp (larger x) to ep, into CalWork's resisting and driving sums. It
        /// reads the CalBAtusa areas that r_cut filled for this strip, and takes friction angle and
        /// cohesion from block bno. Each partial coefficient defaults to 1.
        /// </summary>
        private void keisan_ln(int bno, CPointD sp, CPointD ep, double ZenH)
        {// 変数定義

            CBlockZokusei bzok = Block.GetZokusei(bno);
            CBlockZokusei bzok2;
            int i;
            double jyu, c;
            double LDist = Math.Sqrt(Math.Pow(sp.x - ep.x, 2) + Math.Pow(sp.y - ep.y, 2));
            double WW, AA, QW, QA, QA1, QA2, QU, QU1;
            double[] MRH_Coe = new double[3];
            double[] MDH_Coe = new double[3];
            for (i = 0; i < 3; i++)
            {
                MRH_Coe[i] = 1.0;
                MDH_Coe[i] = 1.0;
            }

            double K2, K3;
            K2 = K3 = 1.0;
            
            // With PAnzenSw on, PAnzenVal[0..2] scale the point loads and [3..5] scale the
            // distributed loads. [7] scales tan F, and [8] or [17] scales cohesion, with [17] used
            // when the block's TutiSw is 1 or 4.
            if (WEnk_Inf.PAnzenSw != 0)
            {
                for (i = 0; i < 3; i++) MRH_Coe[i] = WEnk_Inf.PAnzenVal[i];
                for (i = 0; i < 3; i++) MDH_Coe[i] = WEnk_Inf.PAnzenVal[3 + i];
                K2 = WEnk_Inf.PAnzenVal[7];
                if (bzok.GetTutiSw() != 1 && bzok.GetTutiSw() != 4)
                    K3 = WEnk_Inf.PAnzenVal[8];
                else
                    K3 = WEnk_Inf.PAnzenVal[17];
            }

            // QA is tan of the friction angle in degrees times K2. F=30 and K2=1 give about 0.577.
            QA = Math.Tan(bzok.GetF() * Math.PI / 180) * K2;

            double NKijun = NenKijun((sp.x + ep.x) * 0.5);
            // Cohesion at the strip midpoint grows with depth below NKijun. For example C0=10,
            // K=2, NKijun=5 and a mid y of 3 give (10+2*2)*K3 = 14*K3.
            c = (bzok.GetC0() + bzok.GetK() * (NKijun - (sp.y + ep.y) * 0.5)) * K3;
            
            // 中央点での浸潤面標高
            double ZanH = ZanSuii((sp.x + ep.x) * 0.5, ZenH, 1);

            AA = QA1 = QA2 = QU = QU1 = 0.0;
            // Each block's strip area is split at ZanH in proportion to height. AA=2 with Ymin=1,
            // Ymax=5 and ZanH=3 gives 1 above and 1 below. The proportional branches are reached
            // only when Ymax is greater than Ymin, so their denominators are positive.
            for (i = 0; i < Block.GetCount(); i++)
            {
                bzok2 = Block.GetZokusei(i);
                if (bzok2.GetPenNo() < 0) continue;
                if (CalBAtusa[i].AA < 0.0000000001) continue;

                // 重量
                if (CalBAtusa[i].Ymax > ZanH)
                {
                    if (CalBAtusa[i].Ymin > ZanH) WW = CalBAtusa[i].AA;
                    else WW = CalBAtusa[i].AA * (CalBAtusa[i].Ymax - ZanH) / (CalBAtusa[i].Ymax - CalBAtusa[i].Ymin);
                    // The part above ZanH uses unit weight type 2 for both sums. The part below
                    // uses type 1 for AA and QU and type 3 for QA2. QU leaves out blocks with
                    // WaterSw 1 or 2.
                    jyu = QW = get_PAnzenW(i, 2, 1);
                    AA += WW * jyu;
                    QA2 += (WW * QW); // 潜無し
                    if (bzok2.GetWaterSw() != 1 && bzok2.GetWaterSw() != 2)
                        QU += WW * jyu;
                }
                if (CalBAtusa[i].Ymin < ZanH)
                {
                    if (CalBAtusa[i].Ymax < ZanH) WW = CalBAtusa[i].AA;
                    else WW = CalBAtusa[i].AA * (ZanH - CalBAtusa[i].Ymin) / (CalBAtusa[i].Ymax - CalBAtusa[i].Ymin);
                    jyu = get_PAnzenW(i, 1, 1);
                    QW = get_PAnzenW(i, 3, 1);
                    AA += WW * jyu;
                    QA2 += (WW * QW); // 潜有り
                    if (bzok2.GetWaterSw() != 1 && bzok2.GetWaterSw() != 2)
                        QU += WW * jyu;
                }

                // 水の重さ
                double ss = Math.Min(CalBAtusa[i].Ymax, ZanH);
                // The water term takes the area between max(Ymin, ZenH) and min(Ymax, ZanH) times
                // WaterWeight. With AA=2, Ymin=1, Ymax=5, ZenH=2 and ZanH=3 that is 0.5 of area.
                // The 0.0000001 check also guarantees Ymax is greater than Ymin.
                double ar = Math.Max(CalBAtusa[i].Ymin, ZenH);
                if (ss > ar + 0.0000001)
                {
                    WW = CalBAtusa[i].AA * (ss - ar) / (CalBAtusa[i].Ymax - CalBAtusa[i].Ymin);
                }
                else WW = 0.0;
                QA1 += WEnk_Inf.WaterWeight * WW;
            }

            // Using the absolute value of RR means lines inclined either way give the same sin and
            // cos.
            double angle = Math.Abs(CalWork.RR) * Math.PI / 180;

            // For each of the three distributed loads, the strip is clipped to [JyoMin, JyoMax]
            // and a trapezoid of the linearly interpolated intensity is added to QU1. With range 0
            // to 10, intensity 0 to 10, coefficient 1 and a strip from 2 to 4, QU1 grows by
            // 2*(4+2)/2 = 6. An empty overlap is skipped, so the division runs only when JyoMax
            // exceeds JyoMin.
            for (i = 0; i < 3; i++)
            {
                double spx = Math.Min(sp.x, WEnk_Inf.JyoMax[i]);
                double epx = Math.Max(ep.x, WEnk_Inf.JyoMin[i]);
                if (spx < epx + 0.0000001) continue;

                double h1 = WEnk_Inf.JyoFMin[i] * MDH_Coe[i] + (WEnk_Inf.JyoFMax[i] - WEnk_Inf.JyoFMin[i]) * MDH_Coe[i] * (spx - WEnk_Inf.JyoMin[i]) / (WEnk_Inf.JyoMax[i] - WEnk_Inf.JyoMin[i]);
                double h2 = WEnk_Inf.JyoFMin[i] * MDH_Coe[i] + (WEnk_Inf.JyoFMax[i] - WEnk_Inf.JyoFMin[i]) * MDH_Coe[i] * (epx - WEnk_Inf.JyoMin[i]) / (WEnk_Inf.JyoMax[i] - WEnk_Inf.JyoMin[i]);
                QU1 += (spx - epx) * (h1 + h2) * 0.5;
            }

            // すべり面の抵抗モーメント＆作用モーメント
            if (WEnk_Inf.KidouSw == 1)
            {
                // With KidouSw 1, the driving sums use QA2 plus the water weight QA1. Otherwise
                // they use AA.
                CalWork.MDWA += (QA2 + QU1 + QA1) * Math.Sin(angle);
                CalWork.MDWW += (QA2 + QA1) * Math.Sin(angle);
            }
            else
            {
                CalWork.MDWA += (AA + QU1) * Math.Sin(angle);
                CalWork.MDWW += (AA) * Math.Sin(angle);
            }
            CalWork.MDWJ += QU1 * Math.Sin(angle);
            // MDK adds the absolute horizontal seismic term SuiKh*QU*cos.
            CalWork.MDK += Math.Abs(WEnk_Inf.SuiKh * QU * Math.Cos(angle));    // 修正震度

            if (WEnk_Inf.SuiKSw == 1)
            {
                // With SuiKSw 1, the seismic reduction of the friction term also covers QU1, and
                // MRFJ is reduced as well. Otherwise only QU is reduced and MRFJ is not.
                CalWork.MRFA += ((QA2 + QU1) * Math.Cos(angle) * QA - Math.Abs(WEnk_Inf.SuiKh * (QU + QU1) * Math.Sin(angle) * QA));
                CalWork.MRFJ += (QU1 * Math.Cos(angle) * QA - Math.Abs(WEnk_Inf.SuiKh * QU1 * Math.Sin(angle) * QA));
            }
            else
            {
                CalWork.MRFA += ((QA2 + QU1) * Math.Cos(angle) * QA - Math.Abs(WEnk_Inf.SuiKh * QU * Math.Sin(angle) * QA));
                CalWork.MRFJ += (QU1 * Math.Cos(angle) * QA);
            }

            CalWork.MRFW += (QA2 * Math.Cos(angle) * QA - Math.Abs(WEnk_Inf.SuiKh * QU * Math.Sin(angle) * QA));
            // The cohesion term is c times the chord length of the strip.
            CalWork.MRC += (c * LDist);

            // A point load at SuiX[i] is added when it lies within this strip (inclusive, with
            // tolerance) and ConSui[i] is negative. Setting ConSui[i] to 0 stops a later strip of
            // the same stretch from adding it a second time.
            for (i = 0; i < 3; i++)
            {
                if (sp.x + 0.0000001 > WEnk_Inf.SuiX[i] && WEnk_Inf.SuiX[i] > ep.x - 0.0000001)
                {
                    if (CalWork.ConSui[i] < 0)
                    {
                        CalWork.MDH += (WEnk_Inf.SuiF[i] * Math.Cos(angle) * MRH_Coe[i]);
                        CalWork.MRH -= (WEnk_Inf.SuiF[i] * Math.Sin(angle) * MRH_Coe[i] * QA);
                        CalWork.ConSui[i] = 0;
                    }
                }
            }

            MDH_Coe = null;
            MRH_Coe = null;
        }


        /// <summary>
        /// Turns the CalWork sums into FF = MRA/MDA, divided by f_s only when PAnzenSw is on and
        /// CalCTypeL is 1. For example MRA=300, MDA=200 and f_s=1.2 give 1.25. A cut stretch, an
        /// f_s or MDA near zero, or a result below 0.00000001 gives 999999.9 instead.
        /// </summary>
        private void cal_ans_ln(short NeverCut, int[] blkcnt, int[,] blkno)
        {
            if (NeverCut != 0)
            {
                CalWork.FF = 999999.9;
                return;
            }

            double f_s = 1.0;
            if (WEnk_Inf.PAnzenSw != 0) f_s = WEnk_Inf.PAnzenVal[9];
            if (Math.Abs(f_s) < 0.00001)
            {
                CalWork.FF = 999999.9;
                return;
            }

            CalWork.MRA = CalWork.MRFA + CalWork.MRC + CalWork.MRH;
            CalWork.MDA = CalWork.MDWA + CalWork.MDK + CalWork.MDH;
            if (Math.Abs(CalWork.MDA) < 0.00001)
            {
                CalWork.FF = 999999.9;
                return;
            }
            if (WEnk_Inf.PAnzenSw == 0 || WEnk_Inf.CalCTypeL != 1)
            {
                CalWork.FF = CalWork.MRA / CalWork.MDA;
            }
            else
            {
                CalWork.FF = CalWork.MRA / CalWork.MDA / f_s;
            }
            if (CalWork.FF < 0.00000001) CalWork.FF = 999999.9;
        }


        /// <summary>
        /// Lines with FF above 999999 or outside [CalFMin, CalFMax] only update the dialog with F
        /// shown as dashes. They are not written and cannot become the best line.
        /// </summary>
        private void put_ans_ln(StreamWriter file, CalDlg dlg)
        {
            int i;
            bool ChkF = false;
            if (CalWork.FF > 999999)
            {
                ChkF = true;
            }
            if (CalWork.FF > WEnk_Inf.CalFMax + 0.00000001)
            {
                ChkF = true;
            }
            if (CalWork.FF < WEnk_Inf.CalFMin - 0.00000001)
            {
                ChkF = true;
            }
            if (ChkF)
            {
                dlg.label4.Text = string.Format("すべり線=({0,7:F3},{1,7:F3})-({2,7:F3},{3,7:F3}) F=-------    "
                    , CalWork.CXY.x, CalWork.CXY.y, CalWork.DXY.x, CalWork.DXY.y);
                dlg.Refresh();
                return;
            }

            // CSV出力
            file.Write("{0},{1},{2},{3},{4},", CalWork.CXY.x, CalWork.CXY.y, CalWork.DXY.x, CalWork.DXY.y, CalWork.RR);
            file.Write("{0},{1},{2},{3},", CalWork.SGXY.x, CalWork.SGXY.y, CalWork.EGXY.x, CalWork.EGXY.y);
            file.Write("{0},{1},{2},{3},{4},{5},", CalWork.MRFJ, CalWork.MRFW, CalWork.MRFA, CalWork.MRC, CalWork.MRH, CalWork.MRA);
            file.WriteLine("{0},{1},{2},{3},{4},{5},{6}", CalWork.MDWJ, CalWork.MDWW, CalWork.MDWA, CalWork.MDH, CalWork.MDK, CalWork.MDA, CalWork.FF);

            // The displayed F is MRA/MDA, not FF. When cal_ans_ln divided by f_s, for example 1.5
            // against 1.25, the shown value differs from the written and compared one.
            dlg.label4.Text = string.Format("すべり線=({0,7:F3},{1,7:F3})-({2,7:F3},{3,7:F3}) F={4,7:F3}    "
                , CalWork.CXY.x, CalWork.CXY.y, CalWork.DXY.x, CalWork.DXY.y, CalWork.MRA / CalWork.MDA);

            // Only a strictly smaller FF replaces the best line, so the first of two equal factors
            // is kept. cal_line reads CalMinF for refinement and for its stop check.
            if (CalMinF.GetFF() > CalWork.FF)
            {
                CalMinF.SetFF(CalWork.FF);
                CalMinF.SetRR(CalWork.RR);
                CalMinF.SetCXY(CalWork.CXY);
                CalMinF.SetDXY(CalWork.DXY);
                CalMinF.SetSGXY(CalWork.SGXY);
                CalMinF.SetEGXY(CalWork.EGXY);
                CalMinF.SetMDA(CalWork.MDA);
                CalMinF.SetMRA(CalWork.MRA);
                CalMinF.SetMRFA(CalWork.MRFA);
                CalMinF.SetMRC(CalWork.MRC);
                CalMinF.SetMRH(CalWork.MRH);
                CalMinF.SetDistMin(CalWork.DistMin);
                for (i = 0; i < 3; i++)
                {
                    CalMinF.SetConSui(i, CalWork.ConSui[i]);
                }

                dlg.label5.Text = string.Format("最小安全率(耐力作用比)\u3000Ｆｍｉｎ={0,8:F3}    ", CalWork.MRA / CalWork.MDA);
                dlg.label6.Text = string.Format("\u3000\u3000\u3000\u3000\u3000\u3000\u3000Ｘ，Ｙ={0,8:F3},{1,8:F3}    ", CalWork.CXY.x, CalWork.CXY.y);
                dlg.label7.Text = string.Format("\u3000\u3000\u3000\u3000\u3000\u3000\u3000Ｘ，Ｙ={0,8:F3},{1,8:F3}    ", CalWork.DXY.x, CalWork.DXY.y);
            }
            dlg.Refresh();
        }



        /// <summary>
        /// Reads PARAINI.DAT by relative path, so from the current directory. Any exception is
        /// swallowed. Values read before a failure stay, and the rest keep the defaults set above,
        /// such as colours of 16777215 (0xFFFFFF, white).
        /// </summary>
        private void IniRead()
        {
            int i;
            uint defprinter = 0;
            string printer = "";
            int[] color = new int[16];
            for (i = 0; i < 16; i++) { color[i] = 16777215; }

            MainFormStyle = 2;
            MainFormPosition = new Rectangle(0, 0, 0, 0);

            try
            {
                using (StreamReader file = new StreamReader("PARAINI.DAT", System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    // The settings are read only when the stored version number is not greater
                    // than VERSION_NUMBER.
                    if (Convert.ToInt32(file.ReadLine()) <= GlobalObjects.VERSION_NUMBER)
                    {
                        defprinter = Convert.ToUInt32(file.ReadLine());

                        string[] listdata = file.ReadLine().Split(',');
                        MainFormStyle = Convert.ToInt32(listdata[0]);
                        MainFormPosition.X = Convert.ToInt32(listdata[1]);
                        MainFormPosition.Y = Convert.ToInt32(listdata[2]);
                        // The file stores right and bottom edges, so they become Width and Height
                        // here. A right edge of 900 with X=100 gives a Width of 800.
                        MainFormPosition.Width = Convert.ToInt32(listdata[3]) - MainFormPosition.X;
                        MainFormPosition.Height = Convert.ToInt32(listdata[4]) - MainFormPosition.Y;

                        listdata = file.ReadLine().Split(',');
                        // Only the first field, the printer name, is used. IniWrite also writes
                        // paper kind, orientation and colour after it.
                        printer = listdata[0];

                        listdata = file.ReadLine().Split(',');
                        for (i = 0; i < 16; i++) { color[i] = Convert.ToInt32(listdata[i]); }
                    }
                }
            }
            catch { ;}
            // defprinter holds the second line's value, and any nonzero value checks this menu
            // item.
            起動時に最新バージョンをチェックCToolStripMenuItem.Checked = (defprinter == 0 ? false : true);

            GlobalObjects.printercheck(printDocument1, printer);

            colorDialog1.CustomColors = color;
            color = null;
        }
        /// <summary>
        /// Writes the same line layout IniRead expects, to PARAINI.DAT under gSysPath, overwriting
        /// it and ignoring any exception.
        /// </summary>
        private void IniWrite()
        {
            string file_name = GlobalObjects.gSysPath;
            if (!file_name.EndsWith("\\")) file_name += "\\";
            file_name += "PARAINI.DAT";

            try
            {
                using (StreamWriter file = new StreamWriter(file_name, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    file.WriteLine(GlobalObjects.VERSION_NUMBER);
                    if (起動時に最新バージョンをチェックCToolStripMenuItem.Checked)
                        file.WriteLine("1");
                    else
                        file.WriteLine("0");
                    file.WriteLine("{0},{1},{2},{3},{4}", MainFormStyle, MainFormPosition.X, MainFormPosition.Y, MainFormPosition.X + MainFormPosition.Width, MainFormPosition.Y + MainFormPosition.Height);
                    file.WriteLine("{0},{1},{2},{3}", printDocument1.PrinterSettings.PrinterName, printDocument1.DefaultPageSettings.PaperSize.Kind.ToString(),
                            printDocument1.DefaultPageSettings.Landscape, printDocument1.DefaultPageSettings.Color);

                    // Fifteen values followed by commas plus the last one give the 16
                    // comma-separated colours on one line.
                    for (int i = 0; i < 15; i++) file.Write("{0},", colorDialog1.CustomColors[i]);
                    file.WriteLine(colorDialog1.CustomColors[15]);
                }
            }
            catch { ;}
        }
        
        /// <summary>
        /// Loads at most four trimmed lines from RECENT.TXT, resolved against the current
        /// directory. recentcnt is cleared first, so a missing file leaves an empty list.
        /// </summary>
        private void LoadRecent()
        {// 履歴ファイルの読み込み
            GlobalObjects.recentcnt = 0;
            try
            {
                string line;
                using (StreamReader reader = new StreamReader("RECENT.TXT", System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    while (reader.Peek() >= 0)
                    {
                        line = reader.ReadLine();
                        GlobalObjects.recentfile[GlobalObjects.recentcnt] = line.Trim();
                        GlobalObjects.recentcnt++;
                        if (GlobalObjects.recentcnt == 4) break;
                    }
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Rewrites RECENT.TXT under gSysPath with the first recentcnt entries, ignoring any
        /// exception.
        /// </summary>
        private void SaveRecent()
        {// 履歴ファイルの書き込み
            int i;
            string file_name = GlobalObjects.gSysPath;
            if (!file_name.EndsWith("\\")) file_name += "\\";
            file_name += "RECENT.TXT";
            try
            {
                using (StreamWriter writer = new StreamWriter(file_name, false, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    for (i = 0; i < GlobalObjects.recentcnt; i++) writer.WriteLine(GlobalObjects.recentfile[i]);
                }
            }
            catch { ;}
        }
        /// <summary>
        /// Moves or inserts a name at the front of a list of at most four, compared
        /// case-insensitively. pad is the existing index, or recentcnt when the name is new.
        /// [A,B,C,D] plus C gives [C,A,B,D]. [A,B,C,D] plus E gives [E,A,B,C], because the shift
        /// step for index 4 is skipped and D is dropped. An empty list gets one entry.
        /// </summary>
        private void AddRecent(string filename)
        {// 履歴ファイルの追加
            int i;
            int pad = GlobalObjects.recentcnt;
            for (i = 0; i < GlobalObjects.recentcnt; i++)
            {
                if (string.Compare(filename, GlobalObjects.recentfile[i], true) == 0)
                {
                    // 見つかった
                    pad = i;
                    break;
                }
            }
            // A name already in front leaves the list unchanged and DispRecent is not called.
            if (pad == 0 && GlobalObjects.recentcnt > 0) return;
            for (i = pad; i > 0; i--)
            {
                if (i <= 3) GlobalObjects.recentfile[i] = GlobalObjects.recentfile[i - 1];
            }
            GlobalObjects.recentfile[0] = filename;
            if (pad == GlobalObjects.recentcnt && GlobalObjects.recentcnt < 4)
            {
                GlobalObjects.recentcnt++;
            }
            DispRecent();
        }
        /// <summary>
        /// Removes a name by shifting later entries left and reducing recentcnt. An unknown name
        /// changes nothing.
        /// </summary>
        private void RemoveRecent(string filename)
        {// 履歴ファイルから削除
            int i;
            int pad = -1;
            for (i = 0; i < GlobalObjects.recentcnt; i++)
            {
                if (string.Compare(filename, GlobalObjects.recentfile[i], true) == 0)
                {
                    // 見つかった
                    pad = i;
                    break;
                }
            }
            if (pad < 0) return;       // 見つからない
            for (i = pad; i < GlobalObjects.recentcnt - 1; i ++)
            {
                GlobalObjects.recentfile[i] = GlobalObjects.recentfile[i + 1];
            }
            GlobalObjects.recentcnt--;
            DispRecent();
        }
        
        /// <summary>
        /// Empties the triangulation data.
        /// </summary>
        private void TriDatClr()
        {
            TriLine.Initial();
            TriZMin = TriZMax = null;
            TriNum = TriPnt = null;
            TriNo = 0;
        }

        /// <summary>
        /// Clears the best slip line in CalMinF, the map and contour data and the triangulation. It
        /// also sets CalSw to 0 and Cal_ErrX to -99999999.0, then calls MenuCalEx and, when
        /// DispFlag[1] is nonzero, 編集モードDisp.
        /// </summary>
        private void PltDatClr()
        {
            CalMinF.Initial();
            DigitalMap.Initial();
            DgtalMap_B.Initial();
            ContPara.Initial();
            ContGroup.Initial();
            TriDatClr();
            ContHgtPos.Initial();
            WEnk_Inf.CalSw = 0;
            Cal_ErrX = -99999999.0;
            MenuCalEx();
            if (WEnk_Inf.DispFlag[1] != 0)
            {
                編集モードDisp();
            }
        }
        #endregion
    }
}
