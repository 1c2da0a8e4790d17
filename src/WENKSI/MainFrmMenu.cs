#define __ComentOut
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace WENKSI
{
    partial class MainFrm
    {
        //================================================================================
        #region　結果表示
        private void 結果表示ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            //計算書作成モードに入る
            if(WEnk_Inf.CalSw == 0)
                return;
            //直線すべりは無効
            if(WEnk_Inf.CalFlag == 5)
                return;

            //Canvasの内容をクリア
            Disp_Sw[0] = 0;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();

            AnswerTBL ansTbl = new AnswerTBL
            {
                Owner = this    //親フォームを設定する
            };
            ansTbl.tabControl1.TabPages.Clear();

            if (WEnk_Inf.CalFlag != 5)
            {
                string buff;

                CCalValue CalV;
                CPointD PD;
                int i, j;
                int xmax, ymax, GridMax;
                double minx, miny;      //計算範囲
                double maxx, maxy;
                double x1, y1, z1, cal;
                double[] EditX;       //解析円の間を修正する
                double[] EditY;
                double[,] EditZ;
                int JDatCntyx, JDatCntxy;

                //X軸間隔が異常な場合
                double Dx = WEnk_Inf.CalAreaXF[2];
                if(Dx < 0.00001)
                    Dx = 1.0;
                //Y軸間隔が異常な場合
                double Dy = WEnk_Inf.CalAreaYF[2];
                if(Dy < 0.00001)
                    Dy = 1.0;

                // Mapの範囲算出1003.14
                minx = 999999.9; miny = 999999.9;
                maxx = -999999.9; maxy = -999999.9;
                for(i = 0; i < DigitalMap.GetCount(); i++)
                {
                    CalV = DigitalMap.GetValue(i);  //取得する対象の番号
                    if(CalV.GetDM() == 1)
                    {
                        PD = CalV.GetCXY();
                        minx = Math.Min(minx, PD.x);
                        maxx = Math.Max(maxx, PD.x);
                        miny = Math.Min(miny, PD.y);
                        maxy = Math.Max(maxy, PD.y);
                    }
                }
                // 0 データ なしなら終了
                if(minx > (maxx + 0.00001) && miny > (maxy + 0.00001))
                {
                    ansTbl.Dispose();
                    return;
                }

                //Mapにデータがあれば、解析円のグラフを作成
                // Mapの項目数 1003.14
                ymax = (int)Math.Floor((maxy - miny) / Dy + 0.1) + 2;
                xmax = (int)Math.Floor((maxx - minx) / Dx + 0.1) + 2;

                EditY = new double[Math.Max(ymax, 5)];
                EditX = new double[Math.Max(xmax, 5)];
                EditZ = new double[Math.Max(ymax, 5), Math.Max(xmax, 5)];

                for(int kn = 0; kn < GlobalObjects.MAX_ENKSW; kn++)
                {
                    // 配列の初期化
                    for(i = 0; i < Math.Max(ymax, 5); i++)
                    {
                        for(j = 0; j < Math.Max(xmax, 5); j++)
                        {
                            EditZ[i, j] = 999999.9;     //小円弧検討2013/05/15
                        }
                    }

                    // 出力する回数を算出
                    JDatCntxy = 0;   // X軸のデータ 回数
                    JDatCntyx = 0;   // Y軸のデータ 回数

                    // 各ファイルの場所
                    buff = GlobalObjects.gSysPath;
                    if(!buff.EndsWith("\\")) buff += "\\";
                    buff += string.Format("answer{0}.csv", kn + 1);

                    try
                    {
                        if(File.Exists(buff))
                        {
                            using(StreamReader sr = new StreamReader(buff, Encoding.GetEncoding("shift_jis")))
                            {
                                // ヘッダー行の切捨て
                                sr.ReadLine();

                                while(sr.Peek() >= 0)
                                {
                                    // 抽出したデータを配列へ設定
                                    string[] cols = sr.ReadLine().Split(',');
                                    x1 = Convert.ToDouble(cols[0]);             //X座標
                                    y1 = Convert.ToDouble(cols[1]);             //Y座標
                                    z1 = Convert.ToDouble(cols[26]);            // 値

                                    // Y軸のデータ が 配列の中にあるか確認
                                    for(i = 0; i < JDatCntyx; i++)
                                    {
                                        if(Math.Abs(y1 - EditY[i]) < 0.00001)
                                            break;     // 存在するならJDatCntyxを増やさない
                                    }
                                    // ここまできて 最後まで見つからなかった
                                    if(i == JDatCntyx)
                                    {
                                        EditY[JDatCntyx] = y1;
                                        JDatCntyx++;
                                    }

                                    // X軸 の データ が 配列の中にあるか確認
                                    for(j = 0; j < JDatCntxy; j++)
                                    {
                                        if(Math.Abs(x1 - EditX[j]) < 0.00001)
                                            break;
                                    }
                                    // X軸 の データ が 配列の中にない場合に カウントを増やす
                                    if(j == JDatCntxy)
                                    {
                                        EditX[JDatCntxy] = x1;
                                        JDatCntxy++;
                                    }

                                    if(EditZ[i, j] - 0.00000001 > z1) EditZ[i, j] = z1;
                                }
                            }
                        }
                    }
                    catch
                    {
                        MessageBox.Show("計算結果ファイル[" + buff + "]を開けません。",
                                        "CSV", MessageBoxButtons.OK);
                        EditY = null;
                        EditX = null;
                        EditZ = null;
                        ansTbl.Dispose();
                        return;
                    }

                    if(JDatCntxy == 0 || JDatCntyx == 0)
                    {
                        if(kn == 0)
                        {
                            EditY = null;
                            EditX = null;
                            EditZ = null;
                            ansTbl.Dispose();
                            return;
                        }
                        continue;
                    }

                    // 要素を整列
                    GridMax = JDatCntyx;
                    do
                    {
                        GridMax = (int)(GridMax / 1.3);
                        if(GridMax < 1)
                            GridMax = 1;
                        else
                        {
                            if(GridMax == 9 || GridMax == 10)
                                GridMax = 11;
                        }
                        cal = 0;
                        for(i = 0; i < JDatCntyx - GridMax; i++)
                        {
                            j = i + GridMax;
                            if(EditY[i] <= EditY[j])
                            {
                                y1 = EditY[i];
                                EditY[i] = EditY[j];
                                EditY[j] = y1;
                                for(int k = 0; k < JDatCntxy; k++)
                                {
                                    z1 = EditZ[i, k];
                                    EditZ[i, k] = EditZ[j, k];
                                    EditZ[j, k] = z1;
                                }
                                cal++;
                            }
                        }
                    } while((cal != 0 || GridMax != 1));
                    //--
                    if(kn == 0)
                    {
                        ansTbl.tabControl1.TabPages.Add(ansTbl.tabPage1);
                        ansTbl.SetDGV(ansTbl.dgv1, JDatCntyx, JDatCntxy, EditY, EditX, EditZ);
                    }
                    else if(kn == 1)
                    {
                        ansTbl.tabControl1.TabPages.Add(ansTbl.tabPage2);
                        ansTbl.SetDGV(ansTbl.dgv2, JDatCntyx, JDatCntxy, EditY, EditX, EditZ);
                    }
                    else if(kn == 2)
                    {
                        ansTbl.tabControl1.TabPages.Add(ansTbl.tabPage3);
                        ansTbl.SetDGV(ansTbl.dgv3, JDatCntyx, JDatCntxy, EditY, EditX, EditZ);
                    }
                    else
                    {
                        ansTbl.tabControl1.TabPages.Add(ansTbl.tabPage4);
                        ansTbl.SetDGV(ansTbl.dgv4, JDatCntyx, JDatCntxy, EditY, EditX, EditZ);
                    }
                }
                EditY = null;
                EditX = null;
                EditZ = null; ;
            }
            //---
            ansTbl.ShowDialog();
            ansTbl.Dispose();
        }
        #endregion

        //================================================================================
        #region 印刷
        private void 計算書印刷ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            //印刷の確認
            int Answer = ProtectCPP.check_key(2);
            if(Answer < 0)
            {
                if(ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                {    //original 2->1
                    ProtectValues.ProtectType = -1; //original 1->-1
                    ProtectValues.venvtype = 0;
                    MessageBox.Show("評価版のため、印刷できません。", "評価版メッセージ", MessageBoxButtons.OK);
                    MenuProtect();
                }
                return;
            }

            string DefSysDir = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = GlobalObjects.gSysPath;

            if(!prt_delfile())
            {
                System.Environment.CurrentDirectory = DefSysDir;
                return;
            }
            if(WEnk_Inf.CalSw != 0)
            {
                this.Cursor = Cursors.WaitCursor;

                if(WEnk_Inf.CalFlag == 0)
                {
                    prt_enkf();
                }
                else if(WEnk_Inf.CalFlag == 2 || WEnk_Inf.CalFlag == 4)
                {
                    prt_enkb();
                }
                else
                {
                    prt_line();
                }
                this.Cursor = Cursors.Default;
            }

            //常時印刷処理
            prt_check(false);

            try
            {
                System.Diagnostics.Process p1 = new System.Diagnostics.Process();

                p1.StartInfo.FileName = "ViewAEC2007.exe";
                p1.StartInfo.Arguments = "/PDTOPEN /NOTEDIT";
                p1.StartInfo.Verb = "Open";
                p1.Start();
                p1.WaitForExit();
            }
            catch { }
            System.Environment.CurrentDirectory = DefSysDir;
        }
        #endregion

        //================================================================================
        #region 表示メニュー
        private void 作図枠配置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_FRAME] = 1;
            Disp_Sw[0] = 100;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 業務名配置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if(WEnk_Inf.Bikou.Length == 0)
            {
                MessageBox.Show("[設定]－[計算条件]で、業務名が設定されていないため、作図できません。", "確認", MessageBoxButtons.OK);
                return;
            }
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_FRAME] = 1;
            Disp_Sw[0] = 105;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 境界線作図切替ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_KEY_DEF] = 1;
            Disp_Sw[0] = 120;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void 土質配置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            short[] TmpFlag;

            TmpFlag = WEnk_Inf.DispFlag;
            TmpFlag[(int)GlobalObjects.FF_DSP_MENU_KEY_VIEW] = 1;
            TmpFlag[(int)GlobalObjects.FF_DSP_MENU_KEY_SET] = 1;

            if(((ToolStripMenuItem)sender).Name == "縦配置ToolStripMenuItem")
                Disp_Sw[0] = 130;
            else
                Disp_Sw[0] = 135;
            Disp_Sw[1] = 0;

            for(int n = 0; n < Line.GetMaxCount(); n++)
                Sels_Lno[n] = 0;
            Sel_Bno = -1;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void JyoToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_LOAD_LOAD] = 1;
            if(((ToolStripMenuItem)sender).Name == "Jyo1ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "JyoB1ToolStripMenuItem")
            {
                Disp_Sw[0] = 200;
                Sel_Jno = 0;
            }
            else if(((ToolStripMenuItem)sender).Name == "Jyo2ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "JyoB2ToolStripMenuItem")
            {
                Disp_Sw[0] = 201;
                Sel_Jno = 1;
            }
            else if(((ToolStripMenuItem)sender).Name == "Jyo3ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "JyoB3ToolStripMenuItem")
            {
                Disp_Sw[0] = 202;
                Sel_Jno = 2;
            }
            else if(((ToolStripMenuItem)sender).Name == "Jyo4ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "JyoB4ToolStripMenuItem")
            {
                Disp_Sw[0] = 203;
                Sel_Jno = 3;
            }
            else if(((ToolStripMenuItem)sender).Name == "Jyo5ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "JyoB5ToolStripMenuItem")
            {
                Disp_Sw[0] = 204;
                Sel_Jno = 4;
            }
            else
            {
                Disp_Sw[0] = 205;
                Sel_Jno = 5;
            }
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void SuiToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if(WEnk_Inf.CalSw == 0)
                return;
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_LOAD_PoreP] = 1;
            if(((ToolStripMenuItem)sender).Name == "矢線の上1ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の上B1ToolStripMenuItem")
            {
                Disp_Sw[0] = 300;
                Sel_Sno = 0;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の下1ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の下B1ToolStripMenuItem")
            {
                Disp_Sw[0] = 301;
                Sel_Sno = 0;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の後1ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の後B1ToolStripMenuItem")
            {
                Disp_Sw[0] = 302;
                Sel_Sno = 0;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の上2ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の上B2ToolStripMenuItem")
            {
                Disp_Sw[0] = 303;
                Sel_Sno = 1;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の下2ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の下B2ToolStripMenuItem")
            {
                Disp_Sw[0] = 304;
                Sel_Sno = 1;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の後2ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の後B2ToolStripMenuItem")
            {
                Disp_Sw[0] = 305;
                Sel_Sno = 1;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の上3ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の上B3ToolStripMenuItem")
            {
                Disp_Sw[0] = 306;
                Sel_Sno = 2;
            }
            else if(((ToolStripMenuItem)sender).Name == "矢線の下3ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "矢線の下B3ToolStripMenuItem")
            {
                Disp_Sw[0] = 307;
                Sel_Sno = 2;
            }
            else
            {
                Disp_Sw[0] = 308;
                Sel_Sno = 2;
            }
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        //menuMatFix
        private void YaitaToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if(WEnk_Inf.CalSw == 0)
                return;
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_LOAD_MAT] = 1;		//＞21.09.29
            if(((ToolStripMenuItem)sender).Name == "Yaita1ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB1ToolStripMenuItem")
            {
                Disp_Sw[0] = 400;
                Sel_Yno = 0;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita2ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB2ToolStripMenuItem")
            {
                Disp_Sw[0] = 401;
                Sel_Yno = 1;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita3ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB3ToolStripMenuItem")
            {
                Disp_Sw[0] = 402;
                Sel_Yno = 2;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita4ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB4ToolStripMenuItem")
            {
                Disp_Sw[0] = 403;
                Sel_Yno = 3;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita5ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB5ToolStripMenuItem")
            {
                Disp_Sw[0] = 404;
                Sel_Yno = 4;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita6ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB6ToolStripMenuItem")
            {
                Disp_Sw[0] = 405;
                Sel_Yno = 5;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita7ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB7ToolStripMenuItem")
            {
                Disp_Sw[0] = 406;
                Sel_Yno = 6;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita8ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB8ToolStripMenuItem")
            {
                Disp_Sw[0] = 407;
                Sel_Yno = 7;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita9ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB9ToolStripMenuItem")
            {
                Disp_Sw[0] = 408;
                Sel_Yno = 8;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita10ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB10ToolStripMenuItem")
            {
                Disp_Sw[0] = 409;
                Sel_Yno = 9;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita11ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB11ToolStripMenuItem")
            {
                Disp_Sw[0] = 410;
                Sel_Yno = 10;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita12ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB12ToolStripMenuItem")
            {
                Disp_Sw[0] = 411;
                Sel_Yno = 11;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita13ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB13ToolStripMenuItem")
            {
                Disp_Sw[0] = 412;
                Sel_Yno = 12;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita14ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB14ToolStripMenuItem")
            {
                Disp_Sw[0] = 413;
                Sel_Yno = 13;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita15ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB15ToolStripMenuItem")
            {
                Disp_Sw[0] = 414;
                Sel_Yno = 14;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita16ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB16ToolStripMenuItem")
            {
                Disp_Sw[0] = 415;
                Sel_Yno = 15;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita17ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB17ToolStripMenuItem")
            {
                Disp_Sw[0] = 416;
                Sel_Yno = 16;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita18ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB18ToolStripMenuItem")
            {
                Disp_Sw[0] = 417;
                Sel_Yno = 17;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita19ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB19ToolStripMenuItem")
            {
                Disp_Sw[0] = 418;
                Sel_Yno = 18;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita20ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB20ToolStripMenuItem")
            {
                Disp_Sw[0] = 419;
                Sel_Yno = 19;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita21ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB21ToolStripMenuItem")
            {
                Disp_Sw[0] = 420;
                Sel_Yno = 20;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita22ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB22ToolStripMenuItem")
            {
                Disp_Sw[0] = 421;
                Sel_Yno = 21;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita23ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB23ToolStripMenuItem")
            {
                Disp_Sw[0] = 422;
                Sel_Yno = 22;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita24ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB24ToolStripMenuItem")
            {
                Disp_Sw[0] = 423;
                Sel_Yno = 23;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita25ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB25ToolStripMenuItem")
            {
                Disp_Sw[0] = 424;
                Sel_Yno = 24;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita26ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB26ToolStripMenuItem")
            {
                Disp_Sw[0] = 425;
                Sel_Yno = 25;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita27ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB27ToolStripMenuItem")
            {
                Disp_Sw[0] = 426;
                Sel_Yno = 26;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita28ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB28ToolStripMenuItem")
            {
                Disp_Sw[0] = 427;
                Sel_Yno = 27;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita29ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB29ToolStripMenuItem")
            {
                Disp_Sw[0] = 428;
                Sel_Yno = 28;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita30ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB30ToolStripMenuItem")
            {
                Disp_Sw[0] = 429;
                Sel_Yno = 29;
            }
            else if(((ToolStripMenuItem)sender).Name == "Yaita31ToolStripMenuItem" || ((ToolStripMenuItem)sender).Name == "YaitaB31ToolStripMenuItem")
            {
                Disp_Sw[0] = 430;
                Sel_Yno = 30;
            }
            else
            {
                Disp_Sw[0] = 431;
                Sel_Yno = 31;
            }
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }

        private void すべり円追加記入ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if(WEnk_Inf.CalSw == 0)
                return;
            //直線すべりは無効
#if __ComentOut   //暫定＞21.12.08＞直線すべり進捗状況表示判別
            if(WEnk_Inf.CalFlag == 5)
            {
                MessageBox.Show("直線すべりでは無効です。", "確認", MessageBoxButtons.OK);
                return;
            }
#endif
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_ANALY] = 1;
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_ANALY_SET] = 1;
            Disp_Sw[0] = 500;
            Disp_Sw[1] = 0;
            StatusMessage();        //ステータスメッセージ
            pictureBox1.Refresh();
        }

        private void 安全率配置ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if(WEnk_Inf.CalSw == 0)
                return;
            //直線すべりは無効
#if __ComentOut   //暫定＞21.12.08＞直線すべり進捗状況表示判別
            if(WEnk_Inf.CalFlag == 5)
            {
                MessageBox.Show("直線すべりでは無効です。", "確認", MessageBoxButtons.OK);
                return;
            }
#endif
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_ANALY] = 1;
            WEnk_Inf.DispFlag[(int)GlobalObjects.FF_DSP_MENU_ANALY_SET] = 1;
            WEnk_Inf.CalMSw = 1;   // 常に作図する
            Disp_Sw[0] = 505;
            Disp_Sw[1] = 0;
            Sel_Cno = -1;
            StatusMessage();        //ステータスメッセージ
            pictureBox1.Refresh();
        }

        #endregion

        //================================================================================
        #region コンター発生＆解除
        private void コンター発生ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            Boolean ddflag = false;
            if(WEnk_Inf.CalSw == 0)               // 計算ファイル無し
                return;
            if(WEnk_Inf.CalFlag == 5)               // 直線滑りは無効
                return;
            if(WEnk_Inf.FlagDC < 2)
                WEnk_Inf.FlagDC += 2;

            Disp_Sw[0] = Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();

            int i;
            int Ccount;

            double Min1F, Max1F;

            double pitch, z1, z2;
            double cy_r1, cy_r2;

            ContrDlg dlg = new ContrDlg();
            //丸め誤差が発生しないように調整 1003.14
            Min1F = Math.Floor(DigitalMap.GetMin1F() * 1000) / 1000;
            Max1F = Math.Floor(DigitalMap.GetMax1F() * 1000) / 1000;
            dlg.lblMin1F.Text = string.Format("{0:0.000}", Min1F);
            dlg.lblMax1F.Text = string.Format("{0:0.000}", Max1F);

            //色のZ値
            if(ContPara.Z1 < 0.001 && ContPara.Z2 < 0.001)
            {
                z1 = 0;
                z2 = Max1F;
            }
            else
            {
                z1 = ContPara.Z1;
                z2 = ContPara.Z2;
            }
            dlg.txtZ1.Text = string.Format("{0:0.000}", z1);
            dlg.txtZ2.Text = string.Format("{0:0.000}", z2);

            //色のR値
            if(ContPara.ClrR1 < 0.001 && ContPara.ClrR2 < 0.001)
            {
                dlg.txtClrR1.Text = dlg.lblMin1F.Text;
                dlg.txtClrR2.Text = dlg.lblMax1F.Text;
            }
            else
            {
                dlg.txtClrR1.Text = string.Format("{0:0.000}", ContPara.ClrR1);
                dlg.txtClrR2.Text = string.Format("{0:0.000}", ContPara.ClrR2);
            }

            dlg.txtPitch.Text = string.Format("{0:0.000}", ContPara.Pitch);
            dlg.txtElse.Text = "0.000";

            dlg.lstEList.Items.Clear();
            for(i = 0; i < ContPara.ElseCnt; i++)
                dlg.lstEList.Items.Add(string.Format("{0:0.000}", ContPara.EList[i]));

            if(dlg.ShowDialog() == DialogResult.OK)
            {
                //値が変更されているかどうか?
                z1 = Convert.ToDouble(dlg.txtZ1.Text);
                if(Math.Abs((ContPara.Z1 - z1)) > 0.00001)
                {
                    ContPara.Z1 = z1;
                    ddflag = true;
                }
                z2 = Convert.ToDouble(dlg.txtZ2.Text);
                if(Math.Abs((ContPara.Z2 - z2)) > 0.00001)
                {
                    ContPara.Z2 = z2;
                    ddflag = true;
                }
                cy_r1 = Convert.ToDouble(dlg.txtClrR1.Text);
                if(Math.Abs((ContPara.ClrR1 - cy_r1)) > 0.00001)
                {
                    ContPara.ClrR1 = cy_r1;
                    ddflag = true;
                }
                cy_r2 = Convert.ToDouble(dlg.txtClrR2.Text);
                if(Math.Abs((ContPara.ClrR2 - cy_r2)) > 0.00001)
                {
                    ContPara.ClrR2 = cy_r2;
                    ddflag = true;
                }
                pitch = Convert.ToDouble(dlg.txtPitch.Text);
                if(Math.Abs((ContPara.Pitch - pitch)) > 0.00001)
                {
                    ContPara.Pitch = pitch;
                    ddflag = true;
                }

                //etc.. ＞
                Ccount = dlg.lstEList.Items.Count;
                if(ContPara.ElseCnt != Ccount)
                {
                    ContPara.ElseCnt = Ccount;
                    ddflag = true;
                }
                for(i = 0; i < dlg.lstEList.Items.Count; i++)
                {
                    if(ddflag == true)
                        break;      //メンバ変更済み
                    double fValue = Convert.ToDouble(dlg.lstEList.Items[i].ToString());
                    if(Math.Abs((ContPara.EList[i] - fValue)) > 0.00001)
                        ddflag = true;
                }
                //<＞ 変更されている可能性ある＞
                ContPara.DelMemEList();
                ContPara.NewMemEList();
                for(i = 0; i < dlg.lstEList.Items.Count; i++)
                    ContPara.EList[i] = Convert.ToDouble(dlg.lstEList.Items[i].ToString());

                if(ddflag)
                    DataFlag = true;
                if(Cal_Contour() < 0)		//コンター作図データの設定
                {
                    dlg.Dispose();
                    return;
                }
                pictureBox1.Refresh();
            }
            dlg.Dispose();
        }

        private void 数値記入ToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            if(WEnk_Inf.FlagDC < 2)         //数値変更前提
                return;
            if(ContGroup.GetmyCount() <= 0)     //コンター距離
                return;

            Disp_Sw[0] = 700;
            Disp_Sw[1] = 0;
            StatusMessage();
            pictureBox1.Refresh();
        }
        #endregion

        //================================================================================
        #region ヘルプ
        private void 操作説明HToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            string filename = GlobalObjects.gSysPath;
            if(!filename.EndsWith("\\")) filename += "\\";
            filename += "円弧操作説明４.pdf";

            System.Diagnostics.Process p1 = new System.Diagnostics.Process();
            try
            {
                //PDFファイルを開く
                p1.StartInfo.FileName = filename;
                p1.StartInfo.Verb = "Open";
                //起動
                p1.Start();
            }
            catch
            {
                MessageBox.Show("PDFファイルを開けません。", "PDF", MessageBoxButtons.OK);
            }
        }

        private void 商品概説GToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            string filename = GlobalObjects.gSysPath;
            if(!filename.EndsWith("\\")) filename += "\\";
            filename += "円弧商品概説４.pdf";

            System.Diagnostics.Process p1 = new System.Diagnostics.Process();
            try
            {
                //PDFファイルを開く
                p1.StartInfo.FileName = filename;
                p1.StartInfo.Verb = "Open";
                //起動
                p1.Start();
            }
            catch
            {
                MessageBox.Show("PDFファイルを開けません。", "PDF", MessageBoxButtons.OK);
            }
        }
        #endregion

        private void バージョン情報AToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            AboutDlg dlg = new AboutDlg();
            dlg.Owner = this;
            dlg.ShowDialog();
            dlg.Dispose();
        }
    }
}
