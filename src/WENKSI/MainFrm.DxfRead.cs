/*
 * Imports line geometry from a DXF file into the shared point set Sokuten and line set Line, and
 * supplies the picking, adjacency, tracing, offset and factor helpers the form uses on that data.
 * DxfRead reads the ENTITIES section twice: first to count segments and size its buffers, then to
 * store raw endpoints. It then shows the DxfSet dialog with the extents and, on OK, scales, shifts
 * and merges near-duplicate points before adding the segments. Sel_Line_Sw and Sel_Kyori_Sw rank
 * lines by squared distance to a click. ChkLPInfo rebuilds each point's touching lines, which
 * Sel_Pline and get_BlkArea read through GetLineCnt and GetLineNo, so it must be current before
 * they run. cal_offset writes into the shared newPnt and newCnt, while get_PAnzenW and get_PAnzenS
 * combine block values with WEnk_Inf settings.
 */
using System;
using System.Windows.Forms;
using System.IO;
using AECLicense2;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// DXF読込
        /// </summary>
        /// <param name="filename">読み込むファイル</param>
        /// <returns>結果</returns>
        private Boolean DxfRead(String filename)
        {
            Boolean dflag;                      //ENTITIES 見つかったフラグ
            String buf;                         //読込みバッファ
            String fname;                       //ファイル名
            CSokutenZokusei ss;                 //交点座標クラスオブジェクト
            CLineZokusei pp;                    //線情報クラスオブジェクト
            // Extremes start inverted so the first stored point replaces both; if no point is
            // stored they stay inverted, which the check after the extents loop detects.
            CPointD sp = new CPointD(1e14,1e14);//x,y座標最小値
            CPointD ep = new CPointD(-1e14,-1e14); //x,y座標最大値
            int polysw;     //LWPOLYLINE,POLYLINE識別SW
            int polyflag;   //ポリラインフラグ
            int chk1;       //始・終点重複フラグ
            int nposi;      //新規位置フラグ
            int chk2;       //重複チェックフラグ
            int polycnt;    //ポリラインの数
            int increase;   //線null か フォーカス点
            double X1;      //始点x座標
            double Y1;      //始点y座標
            double X2;      //終点x座標
            double Y2;      //終点y座標
            int i,k,Scnt;		//カウンタ
            int Lcnt;       //カウンタ(線数)
            int linecnt=0;  //LINE数
            double [] x1 = null;    //始点x座標格納バッファ
            double [] y1 = null;    //始点y座標格納バッファ
            int [] tpnoA = null;    //始点番号格納
            int [] tpnoB = null;    //終点番号格納
            int [] seltp = null;    //結果

            // Every return path below restores the default cursor before leaving, either directly
            // or because it was already restored after reading.
            this.Cursor = Cursors.WaitCursor;
            dflag = false;
            linecnt = 0;
            polysw = 0;

            /* Line数・ポリライン数 カウント   */
            StreamReader st;
            // First pass only counts segments so the coordinate and index buffers can be sized
            // exactly. DXF is read as pairs of lines, a group code followed by its value; at the
            // top of the loop buf always holds a group code line.
            try
            {
                using (st = new StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    // Primes buf with the first group code; Peek returning -1 at end of file ends
                    // the loop.
                    buf = st.ReadLine();
                    while(st.Peek()>=0)
                    {
                        // A non-numeric code line makes Convert.ToInt32 throw, which lands in the
                        // catch below and reports the file as unreadable.
                        i = Convert.ToInt32(buf);
                        // Until the ENTITIES section is found, each pair is skipped whole; a code
                        // 2 pair whose value starts with ENTITIES switches counting on. Only the
                        // first 8 characters are compared, so trailing text after the name is
                        // ignored.
                        if (!dflag)
                        {
                            buf = st.ReadLine();
                            if (i == 2 && String.Compare(buf, 0, "ENTITIES", 0, 8) == 0)
                                dflag = true;
                            // Reads the next code line so buf again holds a group code at the loop
                            // top.
                            buf = st.ReadLine();
                        }
                        else if (i == 0)
                        {
                            // increase becomes 1 when an entity sub-parser has already read the
                            // next code 0 line into buf, so the line read at the bottom of this
                            // branch must be skipped.
                            increase = 0;
                            buf = st.ReadLine();
                            // ENDSEC closes the ENTITIES section and ends counting.
                            if (String.Compare(buf, 0, "ENDSEC", 0, 6) == 0)
                                break;
                            /* LINE */
                            else if (String.Compare(buf, 0, "LINE", 0, 4) == 0)
                                linecnt++;
                            /* LWPOLYLINE */
                            else if (String.Compare(buf, 0, "LWPOLYLINE", 0, 10) == 0)
                            {
                                // LWPOLYLINE counting: every vertex after the first adds one
                                // segment, and a closed flag adds one more. For example, code 90 =
                                // 4 with bit 1 set in code 70 gives 3 + 1 = 4 segments.
                                int j2 = 0;
                                polyflag = 0;
                                polysw = 0;
                                while (true)
                                {
                                    buf = st.ReadLine();
                                    i = Convert.ToInt32(buf);
                                    if (i == 0)
                                    {
                                        increase = 1;
                                        break;
                                    }
                                    buf = st.ReadLine();
                                    // Code 90 carries the vertex count; with fewer than 2 vertices
                                    // the entity is abandoned and contributes no segment.
                                    if (i == 90)
                                    {
                                        polyflag = Convert.ToInt32(buf);
                                        if (polyflag >= 2)
                                            continue;
                                        break;
                                    }
                                    else if (i == 70)
                                    {
                                        // Bit 1 of code 70 marks the polyline closed, which needs
                                        // one extra segment back to the first vertex.
                                        if ((Convert.ToInt32(buf) & 1) == 1)    //閉じられていたら線数を加算
                                            linecnt++;
                                    }
                                    else if (i == 20)
                                    {
                                        // Each vertex is counted when its Y (code 20) arrives; the
                                        // first only sets polysw. Once polyflag vertices are seen,
                                        // reading stops with buf holding a value, so the shared
                                        // read below fetches the next code.
                                        if (polysw == 0)
                                            polysw = 1;
                                        else
                                            linecnt++;
                                        j2++;
                                        if (j2 >= polyflag)
                                            break;
                                    }
                                }
                            }
                            /* POLYLINE */
                            else if (String.Compare(buf, 0, "POLYLINE", 0, 8) == 0)
                            {
                                // POLYLINE header: polysw is cleared so the following VERTEX
                                // entities start a new chain, and pairs are read up to the flags
                                // code 70. If an entity starts first, buf holds the code 0 line,
                                // so the closed test below sees 0 and adds nothing.
                                polysw = 0;
                                do
                                {
                                    buf = st.ReadLine();
                                    i = Convert.ToInt32(buf);
                                    if (i == 0)
                                    {
                                        increase = 1;
                                        break;
                                    }
                                    buf = st.ReadLine();
                                } while (i != 70);
                                if ((Convert.ToInt32(buf) & 1) == 1)
                                    linecnt++;
                            }
                            /* VERTEX */
                            else if (String.Compare(buf, 0, "VERTEX", 0, 6) == 0)
                            {
                                // VERTEX always ends on the next code 0 line, so increase is set
                                // up front. A vertex with bit 16 in its code 70 is not counted;
                                // otherwise the first vertex of a chain only sets polysw and each
                                // later one adds a segment.
                                increase = 1;
                                nposi = 0;
                                while (true)
                                {
                                    buf = st.ReadLine();
                                    i = Convert.ToInt32(buf);
                                    if (i == 0)
                                    {
                                        if (nposi != 0)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            if (polysw == 0)
                                            {
                                                polysw = 1;
                                            }
                                            else
                                            {
                                                linecnt++;
                                            }
                                            break;
                                        }
                                    }
                                    buf = st.ReadLine();
                                    if (i == 70)
                                    {
                                        if ((Convert.ToInt32(buf) & 16) == 16)
                                            nposi = 1;
                                    }
                                }
                            }
                            // Entities whose parser stopped on a value line still need the next
                            // code line read here.
                            if (increase == 0)
                                buf = st.ReadLine();
                        }
                        else
                        {
                            // A non-zero code at the top of the loop is an attribute of an entity
                            // not handled above; its value and the following code line are
                            // consumed.
                            buf = st.ReadLine();
                            buf = st.ReadLine();
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the first pass, including a missing file or a non-numeric code,
                // ends the import with a message.
                MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                return false;
            }
            // Nothing to import when no segment was counted.
            if (linecnt == 0)
            {
                MessageBox.Show("線データがありません。読み込みを中止します。", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Cursor = Cursors.Default;
                return false;
            }

            // Each segment needs one start and one end index, and each can add at most two points.
            // For linecnt = 3 the index arrays hold 5 entries and the coordinate arrays 11.
            tpnoA = new int[linecnt + 2];
            tpnoB = new int[linecnt + 2];
            x1 = new double[linecnt * 2 + 5];
            y1 = new double[linecnt * 2 + 5];

            /* DATA取込    */
            dflag = false;
            // Scnt counts stored points and Lcnt stored segments. chk1 is 1 while the current
            // polyline is closed, and chk2 is the buffer index of that polyline's first point.
            Scnt = Lcnt = 0;
            chk1 = chk2 = 0;
            // Second pass repeats the same traversal and buf invariant as the first, now storing
            // coordinates and segment endpoint indices.
            try
            {
                using (st = new StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS")))
                {
                    buf = st.ReadLine();
                    while (st.Peek() >= 0)
                    {
                        i = Convert.ToInt32(buf);
                        if (!dflag)
                        {
                            buf = st.ReadLine();
                            if (i == 2 && String.Compare(buf, 0, "ENTITIES", 0, 8) == 0)	//Entities
                                dflag = true;
                            buf = st.ReadLine();
                        }
                        else
                        {
                            if (i == 0)	//新規データ
                            {
                                increase = 0;
                                buf = st.ReadLine();
                                if (String.Compare(buf, 0, "ENDSEC", 0, 6) == 0)	//セクション終わり
                                    break;
                                /* LINE */
                                else if (String.Compare(buf, 0, "LINE", 0, 4) == 0)
                                {
                                    // LINE reads pairs until code 21; codes 10, 20 and 11 fill X1,
                                    // Y1 and X2, and any other code is ignored. The loop breaks
                                    // with the 21 value still in buf, which is converted just
                                    // after it.
                                    X2 = Y1 = X1 = Y2 = 0;
                                    while (true)
                                    {
                                        buf = st.ReadLine();
                                        i = Convert.ToInt32(buf);
                                        buf = st.ReadLine();
                                        if (i >= 10 && i <= 21)
                                        {
                                            if (i == 10)
                                                X1 = Convert.ToDouble(buf);
                                            if (i == 20)
                                                Y1 = Convert.ToDouble(buf);
                                            if (i == 11)
                                                X2 = Convert.ToDouble(buf);
                                            if (i == 21)
                                                break;
                                        }
                                    }
                                    Y2 = Convert.ToDouble(buf);

                                    // Each LINE stores two fresh points even when they coincide
                                    // with others; coincident points are merged only after the
                                    // dialog.
                                    x1[Scnt] = X1;
                                    y1[Scnt] = Y1;
                                    x1[Scnt + 1] = X2;
                                    y1[Scnt + 1] = Y2;
                                    tpnoA[Lcnt] = Scnt;
                                    tpnoB[Lcnt] = Scnt + 1;
                                    Scnt += 2;
                                    Lcnt++;
                                }
                                /* LWPOLYLINE */
                                else if (String.Compare(buf, 0, "LWPOLYLINE", 0, 10) == 0)
                                {
                                    // chk2 defaults to the next free index so a closing segment
                                    // points at this polyline's first stored point.
                                    polycnt = chk1 = polysw = polyflag = 0;
                                    chk2 = Scnt;
                                    X2 = Y1 = X1 = Y2 = 0;
                                    while (true)
                                    {
                                        buf = st.ReadLine();
                                        i = Convert.ToInt32(buf);
                                        if (i == 0)
                                        {
                                            increase = 1;
                                            break;
                                        }
                                        buf = st.ReadLine();
                                        if (i == 90)
                                        {
                                            polyflag = Convert.ToInt32(buf);
                                            if (polyflag >= 2)
                                                continue;
                                            break;
                                        }
                                        else if (i == 70)
                                        {
                                            if ((Convert.ToInt32(buf) & 1) == 1)	//閉じられていたら終点初期化
                                                chk1 = 1;
                                        }
                                        else if (i == 10)
                                        {
                                            // X is parked in X1 for the first vertex and X2 for
                                            // later ones; the point is only stored when its code
                                            // 20 arrives, so code 10 must come before code 20.
                                            if (polysw == 0)
                                                X1 = Convert.ToDouble(buf);
                                            else
                                                X2 = Convert.ToDouble(buf);
                                        }
                                        else if (i == 20)
                                        {
                                            // The first vertex is stored alone; each later vertex
                                            // is stored and linked to the previous point. Vertices
                                            // A, B, C stored at s, s+1, s+2 give segments (s,s+1)
                                            // and (s+1,s+2), and a closed flag adds (s+2,s).
                                            if (polysw == 0)
                                            {
                                                Y1 = Convert.ToDouble(buf);
                                                if (chk1 == 1)
                                                    chk2 = Scnt;
                                                x1[Scnt] = X1;
                                                y1[Scnt] = Y1;
                                                Scnt++;
                                                polysw = 1;
                                            }
                                            else
                                            {
                                                Y2 = Convert.ToDouble(buf);
                                                x1[Scnt] = X2;
                                                y1[Scnt] = Y2;
                                                tpnoA[Lcnt] = Scnt - 1;
                                                tpnoB[Lcnt] = Scnt;
                                                Scnt++;
                                                Lcnt++;
                                            }
                                            polycnt++;
                                            // After polyflag vertices the polyline is complete; a
                                            // closed one gets its last point joined back to chk2.
                                            if (polycnt >= polyflag)
                                            {
                                                if (chk1 == 1)
                                                {
                                                    tpnoA[Lcnt] = Scnt - 1;
                                                    tpnoB[Lcnt] = chk2;
                                                    Lcnt++;
                                                }
                                                break;
                                            }
                                            // Stops reading vertices once the counts from the
                                            // first pass are reached, so the buffers sized from
                                            // them are not overrun.
                                            if (Lcnt >= linecnt)
                                                break;
                                            if (Scnt >= (linecnt * 2 + 5))
                                                break;
                                        }
                                    }
                                    // Clearing chk1 keeps a later SEQEND from adding a closing
                                    // segment for this LWPOLYLINE.
                                    chk1 = 0;
                                }
                                /* SEQEND */
                                else if (String.Compare(buf, 0, "SEQEND", 0, 6) == 0)
                                {
                                    // SEQEND ends a POLYLINE's vertex list; if its header was
                                    // closed, the last stored point is joined to the chain's first
                                    // point held in chk2.
                                    if (chk1 == 1)
                                    {
                                        tpnoA[Lcnt] = Scnt - 1;
                                        tpnoB[Lcnt] = chk2;
                                        Lcnt++;
                                    }
                                    chk1 = 0;
                                }
                                /* POLYLINE */
                                else if (String.Compare(buf, 0, "POLYLINE", 0, 8) == 0)
                                {
                                    // POLYLINE header only records whether the polyline is closed;
                                    // its points come from the VERTEX entities that follow.
                                    polysw = chk1 = 0;
                                    do
                                    {
                                        buf = st.ReadLine();
                                        i = Convert.ToInt32(buf);
                                        if (i == 0)
                                        {
                                            increase = 1;
                                            break;
                                        }
                                        buf = st.ReadLine();
                                    } while (i != 70);
                                    if ((Convert.ToInt32(buf) & 1) == 1)
                                        chk1 = 1;
                                }
                                /* VERTEX */
                                else if (String.Compare(buf, 0, "VERTEX", 0, 6) == 0)
                                {
                                    // VERTEX reads pairs until the next code 0. Coordinates go
                                    // into both X1/Y1 and X2/Y2, so either slot can be stored
                                    // depending on polysw, and a vertex lacking them stores 0.
                                    // Vertices with bit 16 set are skipped.
                                    increase = 1;
                                    nposi = 0;
                                    X2 = Y1 = X1 = Y2 = 0;
                                    while (true)
                                    {
                                        buf = st.ReadLine();
                                        i = Convert.ToInt32(buf);
                                        if (i == 0)
                                        {
                                            if (nposi != 0)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // The first kept vertex of a chain is stored alone
                                                // and records its index in chk2 when the polyline is
                                                // closed; later vertices are stored and linked to
                                                // the previous point.
                                                if (polysw == 0)
                                                {
                                                    if (chk1 == 1)
                                                        chk2 = Scnt;
                                                    x1[Scnt] = X1;
                                                    y1[Scnt] = Y1;
                                                    Scnt++;
                                                    polysw = 1;
                                                    break;
                                                }
                                                else
                                                {
                                                    x1[Scnt] = X2;
                                                    y1[Scnt] = Y2;
                                                    tpnoA[Lcnt] = Scnt - 1;
                                                    tpnoB[Lcnt] = Scnt;
                                                    Scnt++;
                                                    Lcnt++;
                                                    break;
                                                }
                                            }
                                        }
                                        buf = st.ReadLine();
                                        if (i == 70)
                                        {
                                            if ((Convert.ToInt32(buf) & 16) == 16)
                                                nposi = 1;
                                        }
                                        else if (i == 10)
                                        {
                                            X1 = Convert.ToDouble(buf);
                                            X2 = Convert.ToDouble(buf);
                                        }
                                        else if (i == 20)
                                        {
                                            Y1 = Convert.ToDouble(buf);
                                            Y2 = Convert.ToDouble(buf);
                                        }
                                    }
                                }
                                // Reads the next code line when the entity parser left a value
                                // line in buf.
                                if (increase == 0)
                                    buf = st.ReadLine();		//データ
                            }
                            else
                            {
                                // Skips the value of an unhandled pair and reads the next code
                                // line.
                                buf = st.ReadLine();
                                buf = st.ReadLine();
                            }
                            // Once the counts from the first pass are reached, reading stops so
                            // the arrays are never indexed past their size.
                            if (Lcnt >= linecnt)
                                break;
                            if (Scnt >= (linecnt * 2 + 5))
                                break;
                        }
                    }
                }
            }
            catch
            {
                MessageBox.Show("DXFファイルを開けません。", "DXF", MessageBoxButtons.OK);
                this.Cursor = Cursors.Default;
                // Buffers are dropped on failure; Sokuten and Line are untouched because they are
                // only reset after the dialog.
                tpnoB = null; tpnoA = null; y1 = null; x1 = null;
                return false;
            }
            this.Cursor = Cursors.Default;

            /* 最大Max,Min */
            for (i = 0; i < Scnt; i++)
            {
                // Extents over all stored raw points, before scaling or shifting.
                ep.x = Math.Max(ep.x, x1[i]);
                sp.x = Math.Min(sp.x, x1[i]);
                ep.y = Math.Max(ep.y, y1[i]);
                sp.y = Math.Min(sp.y, y1[i]);
            }
            /* 選択座標ダイアログ */
            if (sp.x > ep.x + 0.0000000001 && sp.y > ep.y + 0.0000000001)     //最大最小がおかしい
            {
                // Both axes stay inverted only when no point was stored, since any stored point
                // would pull the minimum under the maximum; the import is then abandoned without a
                // message.
                tpnoB = null; tpnoA = null; y1 = null; x1 = null;
                return false;
            }
            // The dialog shows point and line counts and extents, prefilled with origin 0,0 and
            // scale 1.0 for the user to change.
            DxfSet dg = new DxfSet();

            fname = filename;
            // Title shows the text after the last backslash; with no backslash LastIndexOf gives
            // -1, so the whole name is shown.
            dg.Text = "DXF読込設定－" + fname.Substring(fname.LastIndexOf('\\') + 1);
            dg.txtPoint.Text = string.Format("{0}", Scnt);
            dg.txtLine.Text = string.Format("{0}", Lcnt);
            // Reaching either limit only shows a warning in the dialog; the import can still go
            // ahead.
            if (Scnt >= GlobalObjects.MAX_POINT || Lcnt >= GlobalObjects.MAX_LINE)
            {
                dg.lblMsg.Text = string.Format("※ﾃﾞｰﾀ数が上限（点：{0}、線：{1}）に達しています。", GlobalObjects.MAX_POINT, GlobalObjects.MAX_LINE);
                dg.lblMsg.Visible = true;
            }
            else
            {
                dg.lblMsg.Visible = false;
            }
            dg.ZMIN = sp;
            dg.ZMAX = ep;
            dg.txtXmin.Text = string.Format("{0:0.0000}", sp.x);
            dg.txtXmax.Text = string.Format("{0:0.0000}", ep.x);
            dg.txtYmin.Text = string.Format("{0:0.0000}", sp.y);
            dg.txtYmax.Text = string.Format("{0:0.0000}", ep.y);
            dg.txtOrgX.Text = "0.0000";
            dg.txtOrgY.Text = "0.0000";
            dg.txtScale.Text = "1.0";
            // Sokuten and Line are reset only on OK, so a cancelled dialog keeps the existing
            // data.
            if (dg.ShowDialog() == DialogResult.OK)
            {
                this.Cursor = Cursors.WaitCursor;
                Sokuten.Initial();          //交点セット
                Line.Initial();             //線セット
                double fX = Convert.ToDouble(dg.txtOrgX.Text);
                double fY = Convert.ToDouble(dg.txtOrgY.Text);
                double fScale = GlobalObjects.conv_stod(dg.txtScale.Text);
                // seltp maps each raw point index to its Sokuten index; -1 marks points not
                // reached because adding stopped.
                seltp = new int[Scnt];
                for (i = 0; i < Scnt; i++)
                    seltp[i] = -1;
                /* 交点抽出 */
                for (i = 0; i < Scnt; i++)
                {
                    // Each point is scaled, rounded to 4 decimals and shifted by the origin. For x
                    // = 12.34567, scale 2 and origin 100: 24.69134 rounds to 24.6913, giving
                    // 124.6913.
                    x1[i] = fX + Math.Round(x1[i] * fScale, 4, MidpointRounding.AwayFromZero);
                    y1[i] = fY + Math.Round(y1[i] * fScale, 4, MidpointRounding.AwayFromZero);
                    // Looks for an existing point within 0.001 so endpoints shared by several
                    // segments become one point; only when none is found is a new point added.
                    k = Sokuten.GosaSokuten(x1[i], y1[i], 0.001);
                    if (k < 0)
                    {
                        ss = new CSokutenZokusei();
                        ss.SetPoint(new CPointD(x1[i], y1[i]));
                        k = Sokuten.AddSokuten(ss);
                        // A negative result from AddSokuten stops adding points; the rest keep
                        // seltp -1 and their segments are skipped below.
                        if (k < 0)
                            break;
                    }
                    seltp[i] = k;
                }
                for (i = 0; i < Lcnt; i++)
                {
                    // A segment is added only when both ends were mapped, they map to different
                    // points (zero-length segments drop out) and ChkLine with 1 returns a
                    // non-negative value.
                    if (seltp[tpnoA[i]] >= 0 && seltp[tpnoB[i]] >= 0)
                    {
                        if (seltp[tpnoA[i]] != seltp[tpnoB[i]])
                        {
                            if (Line.ChkLine(seltp[tpnoA[i]], seltp[tpnoB[i]], 1) >= 0)
                            {
                                pp = new CLineZokusei();
                                // Added lines get flag 1 and always store the smaller point index
                                // as start. Ends mapped to 7 and 3 give start 3 and end 7.
                                pp.SetFlag(1);
                                pp.SetPnoSt(Math.Min(seltp[tpnoA[i]], seltp[tpnoB[i]]));
                                pp.SetPnoEd(Math.Max(seltp[tpnoA[i]], seltp[tpnoB[i]]));
                                // A negative result from AddLine stops adding further lines.
                                if (Line.AddLine(pp) < 0)
                                    break;
                            }
                        }
                    }
                }
                seltp = null;
                this.Cursor = Cursors.Default;
            }
            else                //Cancel
            {
                // Cancel disposes the dialog and discards the buffers, returning false.
                dg.Dispose();
                tpnoB = null; tpnoA = null; y1 = null; x1 = null;
                return false;
            }
            dg.Dispose();
            // Buffers are released on success too; only Sokuten and Line keep the imported data.
            tpnoB = null; tpnoA = null; y1 = null; x1 = null;
            return true;
        }

        /// <summary>
        /// クリック位置に最も近い線を取得
        /// </summary>
        /// <param name="mx">クリック位置のx座標値</param>
        /// <param name="my">クリック位置のy座標値</param>
        /// <param name="fsw">フラグ</param>
        /// <returns>線情報構造体配列の序数。該当がなければ-1</returns>
        /// <remarks>
        /// クリック位置と線情報構造体の位置関係で、線分そのもの、端点までの長さ
        /// などから最も近い位置とした。
        /// </remarks>
        private int Sel_Line_Sw(double mx,double my,int fsw)
        {
            int ret=-1;             // 戻り値
            double l;
            double x,y;
            int i,j,k;

            // l holds the smallest squared distance so far; starting very large lets the first
            // matching line win.
            l=99999999999.9;
            for(i=0;i<Line.GetCount();i++)
            {
                CLineZokusei pLine=Line.GetZokusei(i);
                // Only lines whose flag is non-negative and equal to fsw are candidates.
                if(0<=pLine.GetFlag() && fsw==pLine.GetFlag())
                {
                    CPointD st,ed;
                    double t;

                    j=pLine.GetPnoSt();
                    k=pLine.GetPnoEd();
                    st = Sokuten.GetZokusei(j).GetPoint();
                    ed = Sokuten.GetZokusei(k).GetPoint();

                    // A line whose start and end are the same point is measured to that point; for
                    // fsw 3 or 4 only the vertical difference counts.
                    if(j==k)
                    {
                        if(fsw==3 || fsw==4)
                            t=Math.Pow((st.y-my),2.0);
                        else
                            t=Math.Pow((st.x-mx),2.0)+Math.Pow((st.y-my),2.0);
                    }
                    else
                    {
                        // When dcal_asi returns 0 the distance is taken to the point it returns;
                        // otherwise the nearer endpoint is used. All distances stay squared, which
                        // keeps the ordering.
                        if(GlobalObjects.dcal_asi(st.x,st.y,
                                                  ed.x,ed.y,
                                                  mx,my,out x,out y)==0)
                            t=Math.Pow((x-mx),2.0)+Math.Pow((y-my),2.0);
                        else
                            t=Math.Min( Math.Pow((st.x-mx),2.0)+Math.Pow((st.y-my),2.0),
                                        Math.Pow((ed.x-mx),2.0)+Math.Pow((ed.y-my),2.0));
                    }
                    // For fsw 5 or 6, a line within 1e-8 of the best distance takes the result
                    // even if slightly farther, without updating l. With l = 4.0 and t =
                    // 4.000000005, fsw 5 picks the later line, while other flags keep the earlier
                    // one.
                    if(Math.Abs(l-t)<0.00000001)
                    {
                        if(fsw==5||fsw==6)
                        {
                            ret=i;
                            continue;
                        }
                    }
                    // Uses >= so an exact tie goes to the later line index.
                    if(l>=t){
                        l=t;
                        ret=i;
                    }
                }
            }
            // Stays -1 when no line has the requested flag.
            return ret;
        }

        /// <summary>
        /// クリック位置から最も近い（または遠い）線を取得
        /// </summary>
        /// <param name="mx">クリック位置のx座標値</param>
        /// <param name="my">クリック位置のy座標値</param>
        /// <param name="fsw">フラグ</param>
        /// <param name="nxsw">距離が最大か最小か切り替えSW 0:最小 1:最大</param>
        /// <param name="ln">距離</param>
        /// <returns>線情報構造体配列の序数。該当がなければ-1</returns>
        private int Sel_Kyori_Sw(double mx,double my,int fsw,int nxsw,out double ln)
        {
            int ret=-1;             // 戻り値
            int i,tpno1,tpno2;
            double l, j, x, y;

            // nxsw 0 looks for the smallest squared distance, any other value the largest; l
            // starts at the opposite extreme.
            if(nxsw==0)
                l=99999999999.9;
            else
                l=-99999999999.9;

            for(i=0;i<Line.GetCount();i++)
            {
                CLineZokusei pLine=Line.GetZokusei(i);
                if(0<=pLine.GetFlag() && fsw==pLine.GetFlag())
                {
                    tpno1=pLine.GetPnoSt();
                    tpno2=pLine.GetPnoEd();
                    CPointD st = Sokuten.GetZokusei(tpno1).GetPoint();
                    CPointD ed = Sokuten.GetZokusei(tpno2).GetPoint();
                    // Distance rules match Sel_Line_Sw: same-point lines use the point (vertical
                    // only for fsw 3 or 4); otherwise the dcal_asi point when it returns 0, else
                    // the nearer endpoint.
                    if(tpno1==tpno2)
                    {
                        if(fsw==3 || fsw==4)
                            j=Math.Pow((st.y-my),2.0);
                        else
                            j=Math.Pow((st.x-mx),2.0)+Math.Pow((st.y-my),2.0);
                    }
                    else
                    {
                        if(GlobalObjects.dcal_asi(st.x,st.y,
                                                  ed.x,ed.y,
                                                  mx,my,out x,out y)==0)
                            j=Math.Pow((x-mx),2.0)+Math.Pow((y-my),2.0);
                        else
                            j=Math.Min(Math.Pow((st.x-mx),2.0)+Math.Pow((st.y-my),2.0),
                                       Math.Pow((ed.x-mx),2.0)+Math.Pow((ed.y-my),2.0));
                    }
                    // Both comparisons include equality, so ties go to the later line index.
                    if(nxsw==0)
                    {
                        if(l>=j)
                        {
                            l=j;
                            ret=i;
                        }
                    }
                    else
                    {
                        if(l<=j)
                        {
                            l=j;
                            ret=i;
                        }
                    }
                }
            }
            // Distances were compared squared and are rooted only here; 25 becomes 5. With no
            // match, ln returns the unrooted starting value, which is negative for nxsw other than
            // 0.
            if(ret>=0)
                ln=Math.Sqrt(l);
            else
                ln=l;
            return ret;
        }


        /// <summary>
        /// 交点座標毎に接続する線情報構造体を設定する。
        /// </summary>
        /// <param name="fsw">フラグ</param>
        private void ChkLPInfo(int fsw)
        {
            // Every point's line count is cleared first so each call rebuilds the adjacency from
            // scratch.
            for (int i = 0; i < Sokuten.GetCount(); i++)
                Sokuten.GetZokusei(i).SetLineCnt(0);
            for (int i = 0; i < Line.GetCount(); i++)
            {
                CLineZokusei line = Line.GetZokusei(i);
                // Lines with a negative flag never take part.
                if (line.GetFlag() < 0)
                    continue;
                // fsw 13 takes lines of flag 1 and 7 together. Flag 1 lines are kept only when
                // WEnk_Inf.DispFlag[3] is non-zero and their draw switch is not -1; any other fsw
                // takes only lines whose flag equals it.
                if (fsw == 13)
                {
                    if (line.GetFlag() != 1 &&
                        line.GetFlag() != 7)
                        continue;
                    if (line.GetFlag() == 1 &&
                        (WEnk_Inf.DispFlag[3] == 0 ||
                         line.GetDrawSw() == -1))
                        continue;
                }
                else if (fsw != line.GetFlag())
                    continue;
                int fromPno = line.GetPnoSt();
                int toPno = line.GetPnoEd();
                // Each kept line is registered with both its endpoints, which is what Sel_Pline
                // and get_BlkArea read back.
                Sokuten.GetZokusei(fromPno).SetLineNo(i);
                Sokuten.GetZokusei(toPno).SetLineNo(i);
            }
        }

        /// <summary>
        /// オフセット座標を計算する
        /// </summary>
        /// <param name="pt">節点数</param>
        /// <param name="pp">節点番号</param>
        /// <param name="ls">オフセット値</param>
        /// <returns>オフセット後の節点数</returns>
        int cal_offset(int pt, int[] pp, double ls)
        {
            int i;
            CPointD if1, if2;
            CPointD of1 = new CPointD(), of2 = new CPointD(), of3 = new CPointD(), of4 = new CPointD(), cp = new CPointD();

            // newCnt is cleared first so both failure returns leave it at 0. pp holds pt point
            // indices, each consecutive pair one segment, so pt must be at least 2 and newPnt must
            // hold pt entries.
            newCnt = 0;

            if1 = Sokuten.GetZokusei(pp[0]).GetPoint();
            if2 = Sokuten.GetZokusei(pp[1]).GetPoint();
            // of3 and of1 come from the first segment through jcal_vrt with ls from one end and
            // -ls from the other. of1, rounded to 4 decimals, is the first output point.
            GlobalObjects.jcal_vrt(if1.x, if1.y, if2.x, if2.y, ls, out of3.x, out of3.y);
            GlobalObjects.jcal_vrt(if2.x, if2.y, if1.x, if1.y, -ls, out of1.x, out of1.y);
            newPnt[0] = new CPointD(System.Math.Round(of1.x, 4, System.MidpointRounding.AwayFromZero),
                                    System.Math.Round(of1.y, 4, System.MidpointRounding.AwayFromZero));

            // For each interior point, offsets of the next segment are intersected by dcal_ktn
            // with the previous segment's offsets to give the joint. With pt = 3 this runs once,
            // for i = 1.
            for (i = 1; i < pt - 1; i++)
            {
                if1 = Sokuten.GetZokusei(pp[i]).GetPoint();
                if2 = Sokuten.GetZokusei(pp[i + 1]).GetPoint();
                GlobalObjects.jcal_vrt(if1.x, if1.y, if2.x, if2.y, ls, out of2.x, out of2.y);
                GlobalObjects.jcal_vrt(if2.x, if2.y, if1.x, if1.y, -ls, out of4.x, out of4.y);
                if (GlobalObjects.dcal_ktn(of1.x, of1.y, of3.x, of3.y, of4.x, of4.y, of2.x, of2.y, out cp.x, out cp.y) < 0)
                {
                    // When dcal_ktn fails, adjoining offsets that meet within 0.0001 are used as
                    // the joint; otherwise the whole offset fails with 0.
                    if (System.Math.Abs(of3.x - of4.x) < 0.0001 &&
                        System.Math.Abs(of3.y - of4.y) < 0.0001)
                    {
                        cp = of3;
                    }
                    else
                    {
                        return 0;
                    }
                }
                newPnt[i] = new CPointD(System.Math.Round(cp.x, 4, System.MidpointRounding.AwayFromZero),
                                        System.Math.Round(cp.y, 4, System.MidpointRounding.AwayFromZero));
                // The current segment's offsets become the previous ones for the next joint.
                of1 = of4;
                of3 = of2;
            }

            // A chain whose first and last index match is closed: its last segment is intersected
            // with the first, and that joint replaces both the first and last output points.
            if (pp[0] == pp[pt - 1])
            {
                if1 = Sokuten.GetZokusei(pp[0]).GetPoint();
                if2 = Sokuten.GetZokusei(pp[1]).GetPoint();
                GlobalObjects.jcal_vrt(if1.x, if1.y, if2.x, if2.y, ls, out of2.x, out of2.y);
                GlobalObjects.jcal_vrt(if2.x, if2.y, if1.x, if1.y, -ls, out of4.x, out of4.y);
                if (GlobalObjects.dcal_ktn(of1.x, of1.y, of3.x, of3.y, of4.x, of4.y, of2.x, of2.y, out cp.x, out cp.y) < 0)
                {
                    if (System.Math.Abs(of3.x - of4.x) < 0.0001 &&
                        System.Math.Abs(of3.y - of4.y) < 0.0001)
                    {
                        cp = of3;
                    }
                    else
                    {
                        return 0;
                    }
                }
                newPnt[pt - 1] = newPnt[0] = new CPointD(System.Math.Round(cp.x, 4, System.MidpointRounding.AwayFromZero),
                                                         System.Math.Round(cp.y, 4, System.MidpointRounding.AwayFromZero));
            }
            else
            {
                // An open chain ends at the offset of the last segment's end.
                newPnt[pt - 1] = new CPointD(System.Math.Round(of3.x, 4, System.MidpointRounding.AwayFromZero),
                                             System.Math.Round(of3.y, 4, System.MidpointRounding.AwayFromZero));
            }
            // On success the output has the same point count as the input.
            newCnt = pt;
            return newCnt;
        }

        /// <summary>
        /// 連続する線を追跡して交点・線の番号を抽出する
        /// </summary>
        /// <param name="pno">抽出した交点のインデックス</param>
        /// <param name="lno">抽出した線のインデックス</param>
        /// <param name="ps">始点交点番号</param>
        /// <param name="pe">終点交点番号</param>
        /// <param name="ls">開始線番号</param>
        /// <param name="le">終了線番号</param>
        /// <returns>抽出した線の数。一周した場合は0</returns>
        int Sel_Pline(int[] pno, int[] lno, int ps, int pe, int ls, int le)
        {
            int pt, i, oldpara;

            // The first line ls from ps to pe is always recorded, so pno holds one more entry than
            // lno. When ls equals le the result is 1.
            pt = 0;
            lno[pt] = ls;
            pno[pt] = ps;
            pno[pt + 1] = pe;
            pt++;
            if (ls == le)
                return pt;

            oldpara = ls;
            // Tracing starts from pe and continues only through points touched by exactly two
            // lines; a branch or dead end stops it early. This relies on the adjacency from
            // ChkLPInfo.
            i = pno[1];
            do
            {
                if (Sokuten.GetZokusei(i).GetLineCnt() != 2)
                    break;
                if (Sokuten.GetZokusei(i).GetLineNo(0) == oldpara)
                    oldpara = Sokuten.GetZokusei(i).GetLineNo(1);
                else
                    oldpara = Sokuten.GetZokusei(i).GetLineNo(0);
                // Coming back to the first line means the chain closed on itself without reaching
                // le, so 0 is returned.
                if (oldpara == lno[0])
                    return 0;
                lno[pt] = oldpara;
                // Moves to the far end of the line just taken. Reaching le on the first step gives
                // a count of 2.
                if (Line.GetZokusei(oldpara).GetPnoSt() == i)
                    i = Line.GetZokusei(oldpara).GetPnoEd();
                else
                    i = Line.GetZokusei(oldpara).GetPnoSt();
                pno[pt + 1] = i;
                pt++;
            } while (oldpara != le);
            return pt;
        }

        /// <summary>
        /// クリック位置を囲む閉領域を取得
        /// </summary>
        /// <param name="pno">節点番号</param>
        /// <param name="lno">線データ番号</param>
        /// <param name="mx">クリック位置座標</param>
        /// <param name="my">クリック位置座標</param>
        /// <returns>節点の数</returns>
        int get_BlkArea(int[] pno, int[] lno, double mx, double my)
        {
            int si, i, flno, tpno2, tpno3, tpno4, tpno7;
            double ang, ang2;
            int[] sw;
            int aa = 0;
            int lnocnt = 0;
            bool found = false;
            CPointD st, ed, pt;

            // The area starts from the flag 1 line nearest the click; with none, no area is found.
            si = Sel_Line_Sw(mx, my, 1);
            if (si < 0)
                return 0;    /* 未選択 */
            // The number of flag 1 lines caps the trace, since a closed loop cannot use more lines
            // than exist.
            for (i = 0; i < Line.GetCount(); i++)
            {
                CLineZokusei lineWk = Line.GetZokusei(i);
                if (lineWk.GetFlag() >= 0 && lineWk.GetFlag() == 1)
                    lnocnt++;
            }
            // sw marks lines already used so the trace stops instead of looping.
            sw = new int[Line.GetCount()];
            for (i = 0; i < Line.GetCount(); i++)
                sw[i] = 0;

            /* 指定位置の線データ */
            CLineZokusei line = Line.GetZokusei(si);
            st = Sokuten.GetZokusei(line.GetPnoSt()).GetPoint();
            ed = Sokuten.GetZokusei(line.GetPnoEd()).GetPoint();
            // The walking direction of the first line comes from the jcal_rad angle at the click
            // point: above π the line is walked from its end to its start.
            ang = GlobalObjects.jcal_rad(mx, my, st.x, st.y, ed.x, ed.y);
            if (ang > System.Math.PI)
            {
                tpno2 = line.GetPnoEd();
                tpno3 = line.GetPnoSt();
            }
            else
            {
                tpno2 = line.GetPnoSt();
                tpno3 = line.GetPnoEd();
            }

            sw[si] = 1;
            lno[aa] = si;

            pno[aa] = tpno2; pno[aa + 1] = tpno3;
            aa++;

            /*  接続線追跡  */
            do
            {
                // A point with a single line is a dead end, so no closed area exists along this
                // path.
                if (Sokuten.GetZokusei(tpno3).GetLineCnt() == 1)
                    break;
                // With two lines at a point the trace simply continues on the other one.
                if (Sokuten.GetZokusei(tpno3).GetLineCnt() == 2)
                {
                    if (Sokuten.GetZokusei(tpno3).GetLineNo(0) == si)
                        si = Sokuten.GetZokusei(tpno3).GetLineNo(1);
                    else
                        si = Sokuten.GetZokusei(tpno3).GetLineNo(0);
                }
                else if (Sokuten.GetZokusei(tpno3).GetLineCnt() > 2)
                {
                    // At a branch, each other line is scored by the jcal_rad angle between the
                    // previous point and its far end around the current point; the smallest angle
                    // wins. flno starts at 0 and ang2 very large, so the first candidate sets
                    // them.
                    ang2 = 99999.999;
                    flno = 0;
                    for (i = 0; i < Sokuten.GetZokusei(tpno3).GetLineCnt(); i++)
                    {
                        tpno4 = Sokuten.GetZokusei(tpno3).GetLineNo(i);
                        if (tpno4 == si)
                            continue;
                        if (Line.GetZokusei(tpno4).GetPnoSt() == tpno3)
                            tpno7 = Line.GetZokusei(tpno4).GetPnoEd();
                        else
                            tpno7 = Line.GetZokusei(tpno4).GetPnoSt();

                        pt = Sokuten.GetZokusei(tpno7).GetPoint();
                        st = Sokuten.GetZokusei(tpno2).GetPoint();
                        ed = Sokuten.GetZokusei(tpno3).GetPoint();

                        ang = GlobalObjects.jcal_rad(ed.x, ed.y, pt.x, pt.y, st.x, st.y);
                        if (ang2 > ang)
                        {
                            ang2 = ang;
                            flno = tpno4;
                        }
                    }
                    si = flno;
                }
                // Steps along the chosen line to its far end.
                tpno2 = tpno3;
                if (Line.GetZokusei(si).GetPnoSt() == tpno3)
                    tpno3 = Line.GetZokusei(si).GetPnoEd();
                else
                    tpno3 = Line.GetZokusei(si).GetPnoSt();

                // Meeting an already used line ends the trace without a closed area.
                if (sw[si] != 0)
                    break;
                sw[si] = 1;
                lno[aa] = si;
                pno[aa + 1] = tpno3;
                aa++;
                // Returning to the starting point closes the area.
                if (tpno3 == pno[0])
                {
                    found = true;
                    break;
                }
                if (aa >= lnocnt)
                    break;
            } while (aa < Sokuten.GetCount());
            // Any stop other than closing discards the result.
            if (!found)
                aa = 0;

            sw = null;
            // Fewer than three lines cannot enclose an area.
            if (aa < 3 || tpno3 != pno[0])          /* ３点未満ならなにもしない */
                return 0;

            // The polygon has aa+1 points, with the start repeated at the end as given by pno.
            CPointD[] ln_1 = new CPointD[aa + 1];
            for (i = 0; i <= aa; i++)
                ln_1[i] = Sokuten.GetZokusei(pno[i]).GetPoint();

            // When kchk_naigai returns true for the click against this polygon the area is
            // rejected. On success pno holds aa+1 point indices and lno aa line indices.
            if (GlobalObjects.kchk_naigai(mx, my, ln_1, aa, 0))
            {
                ln_1 = null;
                return 0;
            }
            ln_1 = null;
            return aa;
        }

        /// <summary>PAnzen係数を考慮したW値を取得</summary>
        double get_PAnzenW(int bno, int wno, int mode)
        {
            // DispMode is saved because mode 1 overrides it during the calculation and it is
            // restored before returning.
            short kokfg;
            double argW = 0;
            double wk = 1;
            CBlockZokusei BlockData;

            kokfg = WEnk_Inf.DispMode;

            BlockData = Block.GetZokusei(bno);
            // A block with a negative pen number yields 0; this return happens before DispMode is
            // changed.
            if (BlockData.GetPenNo() < 0)
                return 0;

            // wno selects W1, W2 or W3; any other value leaves argW at 0, so the result is 0.
            if (wno == 1)
                argW = BlockData.GetW1();
            else if (wno == 2)
                argW = BlockData.GetW2();
            else if (wno == 3)
                argW = BlockData.GetW3();
            // mode 1 forces DispMode to 1 so the factor is applied whatever the current display
            // mode.
            if (mode == 1)
                WEnk_Inf.DispMode = 1;

            // The factor wk stays 1 unless PAnzenSw and DispMode are both non-zero; it is then
            // taken from PAnzenVal according to the block's WaterSw and TutiSw.
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
            {
                if (BlockData.GetWaterSw() == 0 || BlockData.GetWaterSw() == 4)
                {
                    if (BlockData.GetTutiSw() == 2)
                        wk = WEnk_Inf.PAnzenVal[14];
                    else if (BlockData.GetTutiSw() == 3)
                        wk = WEnk_Inf.PAnzenVal[15];
                    else if (BlockData.GetTutiSw() == 4)
                        wk = WEnk_Inf.PAnzenVal[18];
                    else
                        wk = WEnk_Inf.PAnzenVal[13];
                }
                else if (BlockData.GetWaterSw() == 3)
                    wk = WEnk_Inf.PAnzenVal[12];
            }

            // The CalGType switch follows CalFlag: L for 5, F for 0, B otherwise. With type 1 the
            // whole W1 is scaled; otherwise only its W3 part is scaled and W1 − W3 is added
            // unchanged. W1 = 10, W3 = 6, wk = 1.2 gives 6 × 1.2 + 4 = 11.2.
            if (wno == 1)
            {
                if (WEnk_Inf.CalFlag == 5)
                {
                    if (WEnk_Inf.CalGTypeL == 1)
                        argW *= wk;
                    else
                        argW = BlockData.GetW3() * wk + (argW - BlockData.GetW3());
                }
                else if (WEnk_Inf.CalFlag == 0)
                {
                    if (WEnk_Inf.CalGTypeF == 1)
                        argW *= wk;
                    else
                        argW = BlockData.GetW3() * wk + (argW - BlockData.GetW3());
                }
                else
                {
                    if (WEnk_Inf.CalGTypeB == 1)
                        argW *= wk;
                    else
                        argW = BlockData.GetW3() * wk + (argW - BlockData.GetW3());
                }
            }
            else if (wno == 2)
                argW *= wk;
            else if (wno == 3)
            {
                // With type 1, W3 is taken as the scaled W1 less the unscaled W1 − W3; otherwise
                // W3 is scaled alone. W1 = 10, W3 = 6, wk = 1.2 gives 12 − 4 = 8 or 7.2.
                if (WEnk_Inf.CalFlag == 5)
                {
                    if (WEnk_Inf.CalGTypeL == 1)
                        argW = BlockData.GetW1() * wk - (BlockData.GetW1() - argW);
                    else
                        argW *= wk;
                }
                else if (WEnk_Inf.CalFlag == 0)
                {
                    if (WEnk_Inf.CalGTypeF == 1)
                        argW = BlockData.GetW1() * wk - (BlockData.GetW1() - argW);
                    else
                        argW *= wk;
                }
                else
                {
                    if (WEnk_Inf.CalGTypeB == 1)
                        argW = BlockData.GetW1() * wk - (BlockData.GetW1() - argW);
                    else
                        argW *= wk;
                }
            }
            // Restores the display mode overridden above.
            if (mode == 1)
                WEnk_Inf.DispMode = kokfg;
            return argW;
        }

        /// <summary>PAnzen係数を考慮した砂W値を取得</summary>
        double get_PAnzenS(int bno, int wno, int mode)
        {
            // Same scheme as get_PAnzenW but for the sand values SunaW1 and SunaW3.
            short kokfg;
            double argW = 0;
            double wk = 1;
            CBlockZokusei BlockData;

            kokfg = WEnk_Inf.DispMode;

            BlockData = Block.GetZokusei(bno);
            if (BlockData.GetPenNo() < 0)
                return 0;

            // There is no sand value for wno 2, so it always yields 0.
            if (wno == 2)
                return 0;
            if (wno == 1)
                argW = BlockData.GetSunaW1();
            else if (wno == 3)
                argW = BlockData.GetSunaW3();
            if (mode == 1)
                WEnk_Inf.DispMode = 1;

            // Sand uses PAnzenVal[15] whenever the factor applies, without checking WaterSw or
            // TutiSw.
            if (WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0)
                wk = WEnk_Inf.PAnzenVal[15];

            // With type 1 the whole SunaW1 is scaled; otherwise only the SunaW3 part is. SunaW1 =
            // 5, SunaW3 = 3, wk = 1.5 gives 7.5 or 3 × 1.5 + 2 = 6.5.
            if (wno == 1)
            {
                if (WEnk_Inf.CalFlag == 5)
                {
                    if (WEnk_Inf.CalGTypeL == 1)
                        argW *= wk;
                    else
                        argW = BlockData.GetSunaW3() * wk + (argW - BlockData.GetSunaW3());
                }
                else if (WEnk_Inf.CalFlag == 0)
                {
                    if (WEnk_Inf.CalGTypeF == 1)
                        argW *= wk;
                    else
                        argW = BlockData.GetSunaW3() * wk + (argW - BlockData.GetSunaW3());
                }
                else
                {
                    if (WEnk_Inf.CalGTypeB == 1)
                        argW *= wk;
                    else
                        argW = BlockData.GetSunaW3() * wk + (argW - BlockData.GetSunaW3());
                }
            }
            else if (wno == 3)
            {
                // With type 1, SunaW3 is the scaled SunaW1 less the unscaled difference; otherwise
                // it is scaled alone. SunaW1 = 5, SunaW3 = 3, wk = 1.5 gives 7.5 − 2 = 5.5 or 4.5.
                if (WEnk_Inf.CalFlag == 5)
                {
                    if (WEnk_Inf.CalGTypeL == 1)
                        argW = BlockData.GetSunaW1() * wk - (BlockData.GetSunaW1() - argW);
                    else
                        argW *= wk;
                }
                else if (WEnk_Inf.CalFlag == 0)
                {
                    if (WEnk_Inf.CalGTypeF == 1)
                        argW = BlockData.GetSunaW1() * wk - (BlockData.GetSunaW1() - argW);
                    else
                        argW *= wk;
                }
                else
                {
                    if (WEnk_Inf.CalGTypeB == 1)
                        argW = BlockData.GetSunaW1() * wk - (BlockData.GetSunaW1() - argW);
                    else
                        argW *= wk;
                }
            }
            // Restores the display mode overridden when mode is 1.
            if (mode == 1)
                WEnk_Inf.DispMode = kokfg;
            return argW;
        }
    }
}
