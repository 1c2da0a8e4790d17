/*
 * Loads a saved analysis data file into the form's shared stores: WEnk_Inf (calculation and
 * drawing conditions), Yaita_Inf, Sokuten, Line and Block. The file is a Shift_JIS text file read
 * strictly in sequence, mostly as pairs of a label line and a value line. A four-digit format
 * number at the start decides which sections exist and how older values are converted. A mode
 * argument chooses which stores are reset and filled, but every line is still consumed so that
 * later sections stay aligned. Files older than 3300 get a final conversion pass that may change
 * settings and show a summary message.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace WENKSI
{
    public partial class MainFrm : Form
    {
        /// <summary>
        /// Reads filename and returns true once the whole body has been parsed. mode 0 loads
        /// everything, mode 1 only the WEnk_Inf and Yaita_Inf settings, mode 2 only blocks, and
        /// mode 3 only points and lines. Any other value resets Sokuten and Line, but the loops
        /// below fill them only for mode 0 or 3. Any exception is caught, reported in a message
        /// box, and gives false.
        /// </summary>
        private bool OpenDocument1(string filename, int mode)
        {
            // Stays false on a rejected version or a parse failure. It is set to true only after
            // the last data section has been read.
            bool success = false;
            try
            {
                // The counters are reused across sections. i is the loop index, j first picks the
                // front or back block and later flags a SuiX change, k holds a count read from the
                // file and later counts messages, m holds the format number, n counts front-side
                // entries, and p marks the end of used rows.
                int i = 0, j = 0, k = 0, m = 0, n = 0, p = 0;
                short swRead = 0;
                double dblJyoSui = 0;
                CSokutenZokusei lpSkt;
                CBlockZokusei lpFBlk;

                string strBuf = "";
                // The file is decoded as Shift_JIS, which matters for the Japanese text fields.
                // The using block closes the reader on every exit path, including the early
                // returns for a rejected version.
                using (StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("Shift_JIS")))
                {
                    strBuf = sr.ReadLine();
                    // The format number is the first four characters of the first line; a header
                    // beginning "3301" gives m = 3301. A shorter line or non-digit text throws,
                    // and the catch reports that the file cannot be read.
                    m = Convert.ToInt32(strBuf.Substring(0, 4));
                    // Format numbers below 2000 belong to the old unit system and are refused
                    // before any store is touched.
                    if (m < 2000)
                    {
                        MessageBox.Show("旧単位系のデータは読み込めません。", "SDW", MessageBoxButtons.OK);
                        return success;
                    }

                    // A file written by a newer format than this build supports
                    // (GlobalObjects.VERSION_NUMBER) is refused, again before any reset.
                    if (m > GlobalObjects.VERSION_NUMBER)
                    {
                        MessageBox.Show("新しいシステムで作成したデータは読み込めません。", "SDW", MessageBoxButtons.OK);
                        return success;
                    }

                    // Resetting happens before the body is parsed. If parsing fails partway
                    // through, the selected stores keep whatever was loaded up to that point.
                    if (mode == 0)
                    {
                        DataInitial1();

                    }
                    else if (mode == 1)
                    {
                        // This printercheck call runs before the file's FormSize is read, so it
                        // uses the FormSize that WEnk_Inf holds after Initial.
                        WEnk_Inf.Initial();
                        Yaita_Inf.Initial();
                        GlobalObjects.printercheck(printDocument1, WEnk_Inf.FormSize);

                    }
                    else if (mode == 2)
                    {
                        Block.Initial();

                    }
                    else
                    {
                        // The catch-all branch covers mode 3, the point and line import.
                        Sokuten.Initial();
                        Line.Initial();
                    }

                    //バージョン番号
                    strBuf = sr.ReadLine();
                    //シンボル 'CHM_Switch
                    if (m >= 3110)
                    {
                        // Chm_Switch is stored in every mode, not just 0 or 1. Files before 3110
                        // have no such line, and it becomes 0.
                        strBuf = sr.ReadLine();
                        Chm_Switch = Convert.ToInt32(strBuf);
                    }
                    else
                    {
                        Chm_Switch = 0;
                    }

                    // Three lines with no stored value are skipped here to reach the calculation
                    // date.
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    //計算日
                    strBuf = sr.ReadLine();
                    if (mode == 0)
                    {
                        // The date line holds three comma-separated integers, for example
                        // "2020,4,1". Only a full load (mode 0) keeps them.
                        string[] dateList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.CalDate[i] = Convert.ToInt32(dateList[i]);
                    }
                    //計算時刻
                    strBuf = sr.ReadLine();
                    // The second line after the time label holds the three time fields, again
                    // stored only in mode 0.
                    strBuf = sr.ReadLine();
                    if (mode == 0)
                    {
                        string[] timeList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.CalTime[i] = Convert.ToInt32(timeList[i]);
                    }
                    //備考
                    strBuf = sr.ReadLine();
                    //備考内容
                    strBuf = sr.ReadLine();
                    // Bikou is trimmed before storing. For pre-3300 files its Shift_JIS byte
                    // length later shifts the note's drawing position.
                    if (mode == 0 || mode == 1)
                        WEnk_Inf.Bikou = strBuf.Trim();
                    //衝撃係数
                    strBuf = sr.ReadLine();
                    //衝撃係数内容
                    strBuf = sr.ReadLine();
                    // swRead is the calculation type. For files before 3300 a value of 1 is read
                    // as 0. This converted value, not the raw one, later picks the front or back
                    // block (j) and becomes CalFlag.
                    swRead = Convert.ToInt16(strBuf);
                    if (m < 3300 && swRead == 1)
                        swRead = 0;
                    if (mode == 0 || mode == 1)
                        WEnk_Inf.CalFlag = swRead;
                    //浸透水
                    strBuf = sr.ReadLine();
                    //浸透水内容
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        // From 2003 on, the line is "value,switch". Older files hold only the
                        // value, and the switch defaults to 1. For example, "0.5" read from a 2002
                        // file gives SuiKh = 0.5 and SuiKSw = 1.
                        if (m >= 2003)
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.SuiKh = Convert.ToDouble(dataList[0]);
                            WEnk_Inf.SuiKSw = Convert.ToInt16(dataList[1]);
                        }
                        else
                        {
                            WEnk_Inf.SuiKh = Convert.ToDouble(strBuf);
                            WEnk_Inf.SuiKSw = 1;
                        }
                    }
                    //地表面
                    strBuf = sr.ReadLine();
                    //地表値
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        // Each of these level rows holds three comma-separated doubles, one per
                        // index 0..2. Fewer fields throw an index exception, which ends in the
                        // read-error message.
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.JyoMin[i] = Convert.ToDouble(dataList[i]);
                    }
                    //背面値
                    strBuf = sr.ReadLine();
                    //背面値内容
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.JyoMax[i] = Convert.ToDouble(dataList[i]);
                    }
                    //前面値
                    strBuf = sr.ReadLine();
                    //前面値内容
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.JyoFMin[i] = Convert.ToDouble(dataList[i]);
                    }
                    // The second front-side row exists only from 2100 on. Older files copy JyoFMin
                    // into JyoFMax, so each front range collapses to a single value.
                    if (m >= 2100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.JyoFMax[i] = Convert.ToDouble(dataList[i]);
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.JyoFMax[i] = WEnk_Inf.JyoFMin[i];
                    }

                    //水平外力
                    if (m >= 3300)
                    {
                        // Only 3300+ files store SuiX here. For older files SuiX is filled later
                        // from a single value and, if needed, from the average ground levels in
                        // the conversion pass.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.SuiX[i] = Convert.ToDouble(dataList[i]);
                        }
                    }
                    //水平外力内容
                    strBuf = sr.ReadLine();
                    // The SuiY and SuiF rows follow for every version. Each has a label line and
                    // then three doubles.
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.SuiY[i] = Convert.ToDouble(dataList[i]);
                    }
                    //水平外力内容
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.SuiF[i] = Convert.ToDouble(dataList[i]);
                    }
                    //年横移動
                    if (m >= 2100)
                    {
                        // NenSw exists from 2100 on and defaults to 0 before that. The NenHk value
                        // pair below is present in every version.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            WEnk_Inf.NenSw = Convert.ToInt16(strBuf);
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.NenSw = 0;
                    }
                    //年横移動内容
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.NenHk = Convert.ToDouble(strBuf);
                    }
                    //節点数
                    if (m >= 2100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        // k is the node count read from the file. Its coordinate lines are always
                        // consumed, even in modes that discard them, so the stream stays aligned.
                        // Each line is "x,y".
                        k = Convert.ToInt32(strBuf);
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.NenCnt = k;
                        //節座標
                        strBuf = sr.ReadLine();
                        for (i = 0; i < k; i++)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 1)
                            {
                                string[] dataList = strBuf.Split(',');
                                WEnk_Inf.NenXY[i] = new CPointD(Convert.ToDouble(dataList[0]),
                                    Convert.ToDouble(dataList[1]));
                            }
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.NenCnt = 0;
                    }
                    //すべり円
                    strBuf = sr.ReadLine();
                    //すべり円内容
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        // Before 3300 the line holds only CalFMax, and CalFMin keeps its reset
                        // value. From 3300 on it is "min,max".
                        if (m < 3300)
                        {
                            WEnk_Inf.CalFMax = Convert.ToDouble(strBuf);
                        }
                        else
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.CalFMin = Convert.ToDouble(dataList[0]);
                            WEnk_Inf.CalFMax = Convert.ToDouble(dataList[1]);
                        }
                    }
                    //砂の物性値
                    if (m >= 2002)
                    {
                        // SunaType and IchiranSw are two label-value pairs added in 2002. Older
                        // files set both to 0.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            WEnk_Inf.SunaType = Convert.ToInt16(strBuf);
                        }
                        //一覧表
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.IchiranSw = Convert.ToInt16(strBuf);
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.SunaType = 0;
                        WEnk_Inf.IchiranSw = 0;
                    }
                    //すべり円(半径、幅)
                    if (m >= 2100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            //すべり円半径・幅
                            string[] dataList = strBuf.Split(',');
                            // Radius and width share one line "han,haba". Files before 2100 get 1
                            // and 0.1.
                            WEnk_Inf.CalFHan = Convert.ToDouble(dataList[0]);
                            WEnk_Inf.Haba = Convert.ToDouble(dataList[1]);
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.CalFHan = 1;
                        WEnk_Inf.Haba = 0.1;
                    }
                    //丸め・安定検討する
                    if (m >= 2100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            // Files from 2200 on hold "KidouSw,MarumeSw". Files from 2100 to 2199
                            // hold only MarumeSw, with KidouSw 0. Files before 2100 get KidouSw 0
                            // and MarumeSw 1. For files before 3000, KidouSw is reset again in the
                            // block section.
                            if (m >= 2200)
                            {
                                string[] dataList = strBuf.Split(',');
                                WEnk_Inf.KidouSw = Convert.ToInt16(dataList[0]);
                                WEnk_Inf.MarumeSw = Convert.ToInt16(dataList[1]);
                            }
                            else
                            {
                                WEnk_Inf.KidouSw = 0;
                                WEnk_Inf.MarumeSw = Convert.ToInt16(strBuf);
                            }
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.KidouSw = 0;
                        WEnk_Inf.MarumeSw = 1;
                    }
                    //抵抗モーメント計算節点
                    if (m >= 3000)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        // This is a second counted node list (ZanCnt), consumed line by line like
                        // the Nen list and followed by the WaterWeight pair. Files before 3000 get
                        // 0 nodes and WaterWeight 10, which later feeds the derived block weights.
                        k = Convert.ToInt32(strBuf);
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.ZanCnt = k;
                        strBuf = sr.ReadLine();
                        for (i = 0; i < k; i++)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 1)
                            {
                                string[] dataList = strBuf.Split(',');
                                WEnk_Inf.ZanXY[i] = new CPointD(Convert.ToDouble(dataList[0]),
                                    Convert.ToDouble(dataList[1]));
                            }
                        }

                        //残留水圧用単位体積重量
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.WaterWeight = Convert.ToDouble(strBuf);
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.ZanCnt = 0;
                        WEnk_Inf.WaterWeight = 10;
                    }

                    //前面側単位体積重量
                    if (swRead == 2 || swRead == 4)
                        j = 1;
                    else
                        j = 0;
                    // The file always stores a front-side group and then a back-side group of the
                    // same fields, and both are read in full. j, chosen above (1 when swRead is 2
                    // or 4), decides which group's values land in the shared CalAreaXF, CalAreaYF,
                    // CalRF, CalS1F..CalS4F, CalTF and CalCTypeF fields. The other group is read
                    // and dropped.
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    //すべり面内容
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    //すべり面内容換算長
                    strBuf = sr.ReadLine();
                    // Front-side values are stored only when j is 0. With j = 1 these lines are
                    // still read so that the back-side group starts at the right line.
                    if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.CalAreaXF[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.CalAreaYF[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.CalRF[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalS1F = Convert.ToInt16(strBuf);
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalS2F = Convert.ToInt16(strBuf);
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalS3F = Convert.ToInt16(strBuf);
                    }

                    // The "S4,tx,ty" line exists from 2240 on. Older files reset CalS4F and CalTF
                    // only for the group that j selects.
                    if (m >= 2240)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (j == 0 && (mode == 0 || mode == 1))
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.CalS4F = Convert.ToInt16(dataList[0]);
                            WEnk_Inf.CalTF = new CPointD(Convert.ToDouble(dataList[1]),
                                Convert.ToDouble(dataList[2]));
                        }
                    }
                    else if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            WEnk_Inf.CalS4F = 0;
                            WEnk_Inf.CalTF = new CPointD(0, 0);
                        }
                    }

                    // Unlike the other front-side fields, CalGTypeF is stored whatever j is.
                    // Before 3100, both CalCTypeF = 1 and CalGTypeF = 2 are set only when j is 0.
                    if (m >= 3100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (j == 0)
                        {
                            if (mode == 0 || mode == 1)
                                WEnk_Inf.CalCTypeF = Convert.ToInt16(strBuf);
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalGTypeF = Convert.ToInt16(strBuf);
                    }
                    else if (j == 0)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            WEnk_Inf.CalCTypeF = 1;
                            WEnk_Inf.CalGTypeF = 2;
                        }
                    }

                    //背面側単位体積重量
                    strBuf = sr.ReadLine();
                    // The back-side group begins here with the same label and field layout as the
                    // front side.
                    strBuf = sr.ReadLine();
                    //すべり面内容
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    //すべり面内容換算長
                    strBuf = sr.ReadLine();
                    // Back-side values overwrite the same Cal...F fields, but only when j is 1.
                    if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.CalAreaXF[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.CalAreaYF[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.CalRF[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalS1F = Convert.ToInt16(strBuf);
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalS2F = Convert.ToInt16(strBuf);
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalS3F = Convert.ToInt16(strBuf);
                    }

                    if (m >= 2240)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (j == 1 && (mode == 0 || mode == 1))
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.CalS4F = Convert.ToInt16(dataList[0]);
                            WEnk_Inf.CalTF = new CPointD(Convert.ToDouble(dataList[1]),
                                Convert.ToDouble(dataList[2]));
                        }
                    }
                    else if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            WEnk_Inf.CalS4F = 0;
                            WEnk_Inf.CalTF = new CPointD(0, 0);
                        }
                    }

                    if (m >= 3100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (j == 1)
                        {
                            if (mode == 0 || mode == 1)
                            {
                                WEnk_Inf.CalCTypeF = Convert.ToInt16(strBuf);
                                // A back-side CalCTypeF above 2 is shifted down by 2 so it lands
                                // in the range the front side uses. For example, 3 becomes 1 and 4
                                // becomes 2.
                                if (WEnk_Inf.CalCTypeF > 2)
                                    WEnk_Inf.CalCTypeF -= 2;
                            }
                        }

                        strBuf = sr.ReadLine();
                        // The back-side group's G type goes to CalGTypeB, whatever j is. Before
                        // 3100 it defaults to 2 only when j is 1.
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalGTypeB = Convert.ToInt16(strBuf);
                    }
                    else if (j == 1)
                    {
                        if (mode == 0 || mode == 1)
                        {
                            WEnk_Inf.CalCTypeF = 1;
                            WEnk_Inf.CalGTypeB = 2;
                        }
                    }

                    // Three more lines without a stored value are skipped.
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();

                    if (m >= 3300)
                    {
                        strBuf = sr.ReadLine();
                        // CalFL holds two integers from 3300 on. Older files zero both.
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 2; i++)
                                WEnk_Inf.CalFL[i] = Convert.ToInt16(dataList[i]);
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        for (i = 0; i < 2; i++)
                            WEnk_Inf.CalFL[i] = 0;
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        // From 2100 on, the line gives four x values for CalAreaL[0..3]. Older
                        // files give one value that is copied into entries 0 and 1 only. The y
                        // line below follows the same pattern.
                        if (m >= 2100)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 4; i++)
                                WEnk_Inf.CalAreaL[i].x = Convert.ToDouble(dataList[i]);
                        }
                        else
                        {
                            WEnk_Inf.CalAreaL[0].x = WEnk_Inf.CalAreaL[1].x =
                                Convert.ToDouble(strBuf);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        if (m >= 2100)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 4; i++)
                                WEnk_Inf.CalAreaL[i].y = Convert.ToDouble(dataList[i]);
                        }
                        else
                        {
                            WEnk_Inf.CalAreaL[0].y = WEnk_Inf.CalAreaL[1].y =
                                Convert.ToDouble(strBuf);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        // 3300+ files always store the two CalRL2 values. Older files skip storing
                        // them when CalFlag is 3, so CalRL2 keeps its reset value for that type.
                        if (m >= 3300)
                        {
                            for (i = 0; i < 2; i++)
                                WEnk_Inf.CalRL2[i] = Convert.ToDouble(dataList[i]);
                        }
                        else if (WEnk_Inf.CalFlag != 3)
                        {
                            for (i = 0; i < 2; i++)
                                WEnk_Inf.CalRL2[i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    if (m < 3300)
                    {
                        // Pre-3300 files carry one horizontal-force X value here. It is copied
                        // into every SuiX[i] whose SuiF[i] exceeds 1e-5; SuiF = {0, 5, 2} with
                        // "1.5" gives SuiX[1] = SuiX[2] = 1.5. The pair after it is skipped.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            for (i = 0; i < 3; i++)
                            {
                                if (WEnk_Inf.SuiF[i] > 1.0 / 100000)
                                    WEnk_Inf.SuiX[i] = Convert.ToDouble(strBuf);
                            }
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    // CalS2L is present in every version. The C and G types after it exist from
                    // 3100 on and default to 1 and 2.
                    if (mode == 0 || mode == 1)
                        WEnk_Inf.CalS2L = Convert.ToInt16(strBuf);

                    if (m >= 3100)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalCTypeL = Convert.ToInt16(strBuf);

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.CalGTypeL = Convert.ToInt16(strBuf);
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.CalCTypeL = 1;
                        WEnk_Inf.CalGTypeL = 2;
                    }

                    if (m >= 2100)
                    {
                        // The Yaita section exists only from 2100 on: the flag, then "X,YT,YN",
                        // then a counted list of passive entries, then "Tau,A", then "FDmy,FLm1".
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            Yaita_Inf.CalFlag = Convert.ToInt16(strBuf);
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            Yaita_Inf.X = Convert.ToDouble(dataList[0]);
                            Yaita_Inf.YT = Convert.ToDouble(dataList[1]);
                            Yaita_Inf.YN = Convert.ToDouble(dataList[2]);
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        // DCnt takes the file's count as is. For pre-3300 files the conversion
                        // pass at the end caps it to MAX_ANZEN.
                        k = Convert.ToInt32(strBuf);
                        if (mode == 0 || mode == 1)
                            Yaita_Inf.DCnt = k;

                        strBuf = sr.ReadLine();
                        for (i = 0; i < k; i++)
                        {
                            strBuf = sr.ReadLine();
                            // All k lines are read, but only the first MAX_ANZEN are stored. Each
                            // stored line is "Hk,Pp,x,y,sw", and the x and y fields go into
                            // DrawXY.
                            if (i < GlobalObjects.MAX_ANZEN)
                            {
                                if (mode == 0 || mode == 1)
                                {
                                    string[] dataList = strBuf.Split(',');
                                    Yaita_Inf.DHk[i] = Convert.ToDouble(dataList[0]);
                                    Yaita_Inf.DPp[i] = Convert.ToDouble(dataList[1]);
                                    Yaita_Inf.DrawXY[i] = new CPointD(Convert.ToDouble(dataList[2]),
                                        Convert.ToDouble(dataList[3]));
                                    Yaita_Inf.DrawSw[i] = Convert.ToInt16(dataList[4]);
                                }
                            }
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            Yaita_Inf.Tau = Convert.ToDouble(dataList[0]);
                            Yaita_Inf.A = Convert.ToDouble(dataList[1]);

                            if (m < 3300)
                            {
                                // Pre-3300 values are rescaled: Tau 1.5 becomes 15 and A 25
                                // becomes 0.0025.
                                Yaita_Inf.Tau *= 10.0;
                                Yaita_Inf.A /= 10000.0;
                            }
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            Yaita_Inf.FDmy = Convert.ToInt32(dataList[0]);
                            Yaita_Inf.FLm1 = Convert.ToDouble(dataList[1]);
                        }
                    }

                    if (m >= 2200)
                    {
                        // After the PAnzenSw pair come exactly MAX_ANZEN lines, one double each,
                        // with no count line. Files before 2200 set the switch to 0 and every
                        // value to 1.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.PAnzenSw = Convert.ToInt16(strBuf);
                        for (i = 0; i < GlobalObjects.MAX_ANZEN; i++)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 1)
                                WEnk_Inf.PAnzenVal[i] = Convert.ToDouble(strBuf);
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        WEnk_Inf.PAnzenSw = 0;
                        for (i = 0; i < GlobalObjects.MAX_ANZEN; i++)
                            WEnk_Inf.PAnzenVal[i] = 1;
                    }

                    // Two label lines come before the FormSize value, so the third read holds the
                    // number.
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                        WEnk_Inf.FormSize = Convert.ToInt16(strBuf);

                    if (m >= 3300)
                    {
                        // 3300+ files give the four margins (top, bottom, right, left) and
                        // "height,width" for the drawing area. Older files derive them from
                        // FormSize below.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.MarginTop = Convert.ToInt32(dataList[0]);
                            WEnk_Inf.MarginBottom = Convert.ToInt32(dataList[1]);
                            WEnk_Inf.MarginRight = Convert.ToInt32(dataList[2]);
                            WEnk_Inf.MarginLeft = Convert.ToInt32(dataList[3]);
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.ZumenHight = Convert.ToInt32(dataList[0]);
                            WEnk_Inf.ZumenWidth = Convert.ToInt32(dataList[1]);
                        }
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        // The defaults for pre-3300 files depend on FormSize. Size 1 gives
                        // 15/15/17/20 margins and 160x250; size 2 gives 20/17/22/22 and 200x310;
                        // any other size gives 20/17/20/20 and 240x370.
                        if (WEnk_Inf.FormSize == 1)
                        {
                            WEnk_Inf.MarginTop = 15;
                            WEnk_Inf.MarginBottom = 15;
                            WEnk_Inf.MarginRight = 17;
                            WEnk_Inf.MarginLeft = 20;
                            WEnk_Inf.ZumenHight = 160;
                            WEnk_Inf.ZumenWidth = 250;
                        }
                        else if (WEnk_Inf.FormSize == 2)
                        {
                            WEnk_Inf.MarginTop = 20;
                            WEnk_Inf.MarginBottom = 17;
                            WEnk_Inf.MarginRight = 22;
                            WEnk_Inf.MarginLeft = 22;
                            WEnk_Inf.ZumenHight = 200;
                            WEnk_Inf.ZumenWidth = 310;
                        }
                        else
                        {
                            WEnk_Inf.MarginTop = 20;
                            WEnk_Inf.MarginBottom = 17;
                            WEnk_Inf.MarginRight = 20;
                            WEnk_Inf.MarginLeft = 20;
                            WEnk_Inf.ZumenHight = 240;
                            WEnk_Inf.ZumenWidth = 370;
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    // The scale is parsed as a double and then truncated toward zero, so "200.7"
                    // is stored as 200.
                    if (mode == 0 || mode == 1)
                        WEnk_Inf.ZumenScale = (int)Convert.ToDouble(strBuf);
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        // The first text-size row fills MojiSize[0..7]. From 2100 on, a second row
                        // follows directly with no label line and fills MojiSize[8..15].
                        for (i = 0; i < 8; i++)
                            WEnk_Inf.MojiSize[i] = Convert.ToDouble(dataList[i]);
                    }

                    if (m >= 2100)
                    {
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 8; i++)
                                WEnk_Inf.MojiSize[8 + i] = Convert.ToDouble(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        WEnk_Inf.ZumenX = Convert.ToDouble(dataList[0]);
                        WEnk_Inf.ZumenY = Convert.ToDouble(dataList[1]);
                        // The pre-3300 origin is shifted by 5 scaled units. For example, with
                        // ZumenScale 200, ZumenX grows by 5 * 200 / 1000 = 1.0. This relies on
                        // ZumenScale being read first.
                        if (m < 3300)
                            WEnk_Inf.ZumenX += 5.0 * WEnk_Inf.ZumenScale / 1000.0;
                    }

                    if (m < 3300)
                    {
                        // Pre-3300 files have four more lines here, which are skipped.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                    }

                    if (m >= 3300)
                    {
                        // From 3300 on, one line carries "CalMSw,FlagDC,ColorSw,ColorMap".
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.CalMSw = Convert.ToInt16(dataList[0]);
                            WEnk_Inf.FlagDC = Convert.ToInt16(dataList[1]);
                            WEnk_Inf.ColorSw = Convert.ToInt16(dataList[2]);
                            WEnk_Inf.ColorMap = Convert.ToInt16(dataList[3]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                        WEnk_Inf.DrawBikouSw = Convert.ToInt16(strBuf);
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        WEnk_Inf.DrawBikouXY = new CPointD(Convert.ToDouble(dataList[0]),
                            Convert.ToDouble(dataList[1]));
                        // For pre-3300 files, when the note is drawn (DrawBikouSw >= 0), its
                        // position is moved using values read earlier. For example, a 10-byte
                        // Bikou, MojiSize[0] = 3 and ZumenScale 100 give x -= 10 * 0.25 * 3 / 1000
                        // * 100 = 0.75 and y += 3 / 1000 * 100 * 0.5 = 0.15.
                        if (m < 3300 && WEnk_Inf.DrawBikouSw >= 0)
                        {
                            var bikouLength = Encoding.GetEncoding("Shift_JIS").GetByteCount(WEnk_Inf.Bikou);
                            WEnk_Inf.DrawBikouXY.x -= bikouLength * 0.25 * WEnk_Inf.MojiSize[0] / 1000.0 * WEnk_Inf.ZumenScale;
                            WEnk_Inf.DrawBikouXY.y += WEnk_Inf.MojiSize[0] / 1000.0 * WEnk_Inf.ZumenScale * 0.5;
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.DrawJyoNSw[i] = Convert.ToInt16(dataList[i]);
                    }

                    if (m >= 2100)
                    {
                        // From 2100 on, the DrawJyoXSw switches follow directly on the next line
                        // with no label.
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.DrawJyoXSw[i] = Convert.ToInt16(dataList[i]);
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        // The six fields are three x values and then three y values. For example,
                        // "1,2,3,4,5,6" gives the points (1,4), (2,5) and (3,6).
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.DrawJyoNXY[i] = new CPointD(Convert.ToDouble(dataList[i]), Convert.ToDouble(dataList[i + 3]));
                    }

                    if (m >= 2100)
                    {
                        // The DrawJyoXXY row has the same x-then-y layout, with no label, from
                        // 2100 on.
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 3; i++)
                                WEnk_Inf.DrawJyoXXY[i] = new CPointD(Convert.ToDouble(dataList[i]), Convert.ToDouble(dataList[i + 3]));
                        }
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.DrawSuiSw[i] = Convert.ToInt16(dataList[i]);
                    }

                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    if (mode == 0 || mode == 1)
                    {
                        string[] dataList = strBuf.Split(',');
                        for (i = 0; i < 3; i++)
                            WEnk_Inf.DrawSuiXY[i] = new CPointD(Convert.ToDouble(dataList[i]), Convert.ToDouble(dataList[i + 3]));
                    }

                    if (m >= 2001)
                    {
                        // From 2001 on, the line holds GlobalObjects.MAX_ENKSW switches. A line
                        // with fewer fields throws and ends in the read-error message.
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < GlobalObjects.MAX_ENKSW; i++)
                                WEnk_Inf.DrawEnkSw[i] = Convert.ToInt16(dataList[i]);
                        }
                    }

                    if (m >= 2003)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            // DrawKeta has eight integer fields and DrawCFSw has its own pair,
                            // both from 2003 on. Older files set each DrawKeta entry to 3 and
                            // DrawCFSw to 1.
                            for (i = 0; i < 8; i++)
                                WEnk_Inf.DrawKeta[i] = Convert.ToInt16(dataList[i]);
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                            WEnk_Inf.DrawCFSw = Convert.ToInt16(strBuf);
                    }
                    else if (mode == 0 || mode == 1)
                    {
                        for (i = 0; i < 8; i++)
                            WEnk_Inf.DrawKeta[i] = 3;
                        WEnk_Inf.DrawCFSw = 1;
                    }

                    // Two lines come before the point rows. The point list is not counted; it ends
                    // at the first line starting with '$'.
                    strBuf = sr.ReadLine();
                    strBuf = sr.ReadLine();
                    i = p = 0;
                    while (true)
                    {
                        strBuf = sr.ReadLine();
                        // A line starting with '$' ends the list. An empty line or the end of the
                        // file makes this index throw, which ends in the read-error message.
                        if (strBuf[0] == '$')
                            break;
                        if (mode == 0 || mode == 3)
                        {
                            string[] dataList = strBuf.Split(',');

                            // Rows are written in file order into slots 0, 1, 2, and so on of
                            // Sokuten. Each row is "penNo,x,y".
                            lpSkt = Sokuten.GetZokusei(i);
                            lpSkt.SetPenNo(Convert.ToInt32(dataList[0]));
                            // Pre-3300 coordinates are rounded to four decimals, with halves
                            // rounded away from zero. 3300+ files keep the values as written.
                            if (m < 3300)
                                lpSkt.SetPoint(new CPointD(Math.Round(Convert.ToDouble(dataList[1]), 4, MidpointRounding.AwayFromZero), Math.Round(Convert.ToDouble(dataList[2]), 4, MidpointRounding.AwayFromZero)));
                            else
                                lpSkt.SetPoint(new CPointD(Convert.ToDouble(dataList[1]), Convert.ToDouble(dataList[2])));

                            i = i + 1;

                            // p is set just past the last row whose pen number is not negative.
                            // Pen numbers 5, -1, 7, -1 leave p = 3, so the trailing unused row is
                            // not counted, while the inner -1 row stays.
                            if (lpSkt.GetPenNo() >= 0)
                                p = i;
                        }
                    }

                    if (mode == 0 || mode == 3)
                        Sokuten.SetCount(p);

                    // One line comes before the line rows. Each row is
                    // "flag,startPoint,endPoint,drawSw", and the list again ends at a '$' line.
                    strBuf = sr.ReadLine();
                    i = p = 0;
                    while (true)
                    {
                        strBuf = sr.ReadLine();
                        if (strBuf[0] == '$')
                            break;
                        if (mode == 0 || mode == 3)
                        {
                            string[] dataList = strBuf.Split(',');

                            var lpLin = Line.GetZokusei(i);
                            lpLin.SetFlag(Convert.ToInt16(dataList[0]));
                            lpLin.SetPnoSt(Convert.ToInt32(dataList[1]));
                            lpLin.SetPnoEd(Convert.ToInt32(dataList[2]));
                            lpLin.SetDrawSw(Convert.ToInt16(dataList[3]));

                            i = i + 1;
                            // As with the points, the count stops after the last row with a
                            // non-negative flag.
                            if (lpLin.GetFlag() >= 0)
                                p = i;
                        }
                    }

                    if (mode == 0 || mode == 3)
                        Line.SetCount(p);

                    if (m >= 3300)
                    {
                        // 3300+ files have a row of four ARGB integers for the block colors,
                        // followed by a separator line that is skipped.
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                        {
                            string[] dataList = strBuf.Split(',');
                            for (i = 0; i < 4; i++)
                                Block.BlkColor[i] = Color.FromArgb(Convert.ToInt32(dataList[i]));
                        }

                        strBuf = sr.ReadLine();
                    }

                    if (mode == 0 || mode == 2)
                    {
                        // For files before 3000, KidouSw starts at 1 here and is cleared by the
                        // first block whose W1 exceeds its W2. This also applies in mode 2, where
                        // WEnk_Inf was not reset.
                        if (m < 3000)
                            WEnk_Inf.KidouSw = 1;
                    }

                    i = p = 0;
                    while (true)
                    {
                        strBuf = sr.ReadLine();
                        if (strBuf[0] == '$')
                            break;

                        // The block slot is fetched in every mode, but it is written only in modes
                        // 0 and 2. Each record starts with its pen number on its own line.
                        lpFBlk = Block.GetZokusei(i);
                        if (mode == 0 || mode == 2)
                        {
                            lpFBlk.SetPenNo(Convert.ToInt32(strBuf));
                        }

                        // 3300+ records add a "drawFlag,drawNo" line and a fill-color line. Older
                        // records draw with flag 1 and use the pen number as the draw number.
                        if (m >= 3300)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                            {
                                string[] dataList = strBuf.Split(',');
                                lpFBlk.SetDrawFlag(Convert.ToInt16(dataList[0]));
                                lpFBlk.SetDrawNo(Convert.ToInt32(dataList[1]));
                            }

                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetFillClr(Color.FromArgb(Convert.ToInt32(strBuf)));
                        }
                        else if (mode == 0 || mode == 2)
                        {
                            lpFBlk.SetDrawFlag(1);
                            lpFBlk.SetDrawNo((Int32)lpFBlk.GetPenNo());
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                        {
                            string[] dataList = strBuf.Split(',');
                            // The remaining record lines are read one value per line in a fixed
                            // order. Their count varies by version, so every version check here
                            // must match the writer exactly, or all later blocks will be misread.
                            lpFBlk.SetPoint(new CPointD(Convert.ToDouble(dataList[0]), Convert.ToDouble(dataList[1])));
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetW1(Convert.ToDouble(strBuf));
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetW2(Convert.ToDouble(strBuf));

                        if (mode == 0 || mode == 2)
                        {
                            if (m < 3000)
                            {
                                // This test uses W1 and W2 as written in the file, before the
                                // remapping below. For example, an active block with 20 and 10
                                // clears KidouSw.
                                if (lpFBlk.GetPenNo() >= 0 && lpFBlk.GetW1() > lpFBlk.GetW2() + 0.000001)
                                    WEnk_Inf.KidouSw = 0;
                                // In files before 3000, the weight pairs (18,18), (20,10) and
                                // (10,10) become (20,18). Any other pair sets W2 equal to W1, so
                                // (19,9) becomes (19,19).
                                if (Math.Abs(lpFBlk.GetW1() - 18.0) < 0.00001 &&
                                    Math.Abs(lpFBlk.GetW2() - 18.0) < 0.00001 ||
                                    Math.Abs(lpFBlk.GetW1() - 20.0) < 0.00001 &&
                                    Math.Abs(lpFBlk.GetW2() - 10.0) < 0.00001 ||
                                    Math.Abs(lpFBlk.GetW1() - 10.0) < 0.00001 &&
                                    Math.Abs(lpFBlk.GetW2() - 10.0) < 0.00001)
                                {
                                    lpFBlk.SetW1(20.0);
                                    lpFBlk.SetW2(18.0);
                                }
                                else
                                {
                                    lpFBlk.SetW2(lpFBlk.GetW1());
                                }
                            }
                        }

                        if (m >= 3200)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetW3(Convert.ToDouble(strBuf));
                        }
                        else
                        {
                            // Files before 3200 derive W3 from the converted W1. For example, W1
                            // 20 and WaterWeight 10 give W3 = 10. In mode 2, WaterWeight is
                            // whatever WEnk_Inf already holds, since this call did not read it.
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetW3(lpFBlk.GetW1() - WEnk_Inf.WaterWeight);
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetK(Convert.ToDouble(strBuf));
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetC0(Convert.ToDouble(strBuf));
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetF(Convert.ToDouble(strBuf));

                        if (m >= 3301)
                        {
                            // Ru is present only from 3301 on and is 0 for every older file,
                            // including 3300.
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetRu(Convert.ToDouble(strBuf));
                        }
                        else
                        {
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetRu(0.0);
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetSunaAs(Convert.ToDouble(strBuf));
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetSunaN(Convert.ToDouble(strBuf));
                        if (m >= 3300)
                        {
                            // SunaW1 is read from 3300 on. For older files it is derived after
                            // SunaW3.
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetSunaW1(Convert.ToDouble(strBuf));
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetSunaW3(Convert.ToDouble(strBuf));

                        if (m < 3300)
                        {
                            if (mode == 0 || mode == 2)
                            {
                                // For pre-3300 files, SunaW1 is SunaW3 plus WaterWeight, but only
                                // when SunaW3 exceeds 0.1. For example, 9 and 10 give 19.
                                // Otherwise SunaW1 keeps its reset value.
                                if (lpFBlk.GetSunaW3() > 0.1)
                                    lpFBlk.SetSunaW1(lpFBlk.GetSunaW3() + WEnk_Inf.WaterWeight);
                            }
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetSunaF(Convert.ToDouble(strBuf));

                        if (m >= 3300)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetSunaCP(Convert.ToDouble(strBuf));
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetSunaU(Convert.ToDouble(strBuf));
                        }
                        else if (mode == 0 || mode == 2)
                        {
                            // Files before 3300 have no SunaCP or SunaU lines, and both are set to
                            // 0.
                            lpFBlk.SetSunaCP(0.0);
                            lpFBlk.SetSunaU(0.0);
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                        {
                            lpFBlk.SetDrawMuki(Convert.ToInt16(strBuf));
                            // In pre-3300 files, the DrawMuki value 3 is mapped to 2.
                            if (m < 3300 && lpFBlk.GetDrawMuki() == 3)
                                lpFBlk.SetDrawMuki(2);
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                        {
                            string[] dataList = strBuf.Split(',');
                            lpFBlk.SetDrawXY(new CPointD(Convert.ToDouble(dataList[0]), Convert.ToDouble(dataList[1])));
                        }

                        if (m < 3300)
                        {
                            // Pre-3300 records carry two extra lines after the label position,
                            // which are skipped.
                            strBuf = sr.ReadLine();
                            strBuf = sr.ReadLine();
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetWaterSw(Convert.ToInt16(strBuf));

                        if (m >= 2200)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetTutiSw(Convert.ToInt16(strBuf));
                        }
                        else if (mode == 0 || mode == 2)
                        {
                            // Files before 2200 have no TutiSw line, and it defaults to 1.
                            lpFBlk.SetTutiSw(1);
                        }

                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 2)
                            lpFBlk.SetSunaSw(Convert.ToInt16(strBuf));

                        if (m >= 3200)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                            {
                                lpFBlk.SetWCalSw(Convert.ToInt16(strBuf));
                                // For files from 3200 to 3299, a WCalSw of 0 recomputes W3 as W1
                                // minus WaterWeight, replacing the value read from the file.
                                if (m < 3300 && lpFBlk.GetWCalSw() == 0)
                                    lpFBlk.SetW3(lpFBlk.GetW1() - WEnk_Inf.WaterWeight);
                            }
                        }
                        else if (mode == 0 || mode == 2)
                        {
                            lpFBlk.SetWCalSw(0);
                        }

                        if (m >= 3300)
                        {
                            strBuf = sr.ReadLine();
                            if (mode == 0 || mode == 2)
                                lpFBlk.SetSCalSw(Convert.ToInt16(strBuf));
                        }
                        else if (mode == 0 || mode == 2)
                        {
                            // SCalSw is read from 3300 on and is 0 for older files.
                            lpFBlk.SetSCalSw(0);
                        }

                        if (mode == 0 || mode == 2)
                        {
                            if (m < 3300)
                            {
                                // Final pre-3300 block fixes: WaterSw 1 or 2 clears W2 and W3.
                                if (lpFBlk.GetWaterSw() == 1 || lpFBlk.GetWaterSw() == 2)
                                {
                                    lpFBlk.SetW2(0.0);
                                    lpFBlk.SetW3(0.0);
                                }

                                // A block with WaterSw 0 and K, C0 and F all below 1e-6 is marked
                                // with WaterSw 4.
                                if (lpFBlk.GetWaterSw() == 0 && lpFBlk.GetK() < 0.000001 &&
                                    lpFBlk.GetC0() < 0.000001 && lpFBlk.GetF() < 0.000001)
                                    lpFBlk.SetWaterSw(4);

                                // CalFlag 3 or 5 turns off SunaSw. In mode 0, CalFlag was read
                                // earlier in this call; in mode 2 it is the value already in
                                // WEnk_Inf.
                                if (WEnk_Inf.CalFlag == 3 || WEnk_Inf.CalFlag == 5)
                                    lpFBlk.SetSunaSw(0);
                            }
                        }

                        i = i + 1;
                        // The block count is trimmed the same way as the points, ending after the
                        // last block with a non-negative pen number.
                        if (lpFBlk.GetPenNo() >= 0)
                            p = i;
                    }

                    if (mode == 0 || mode == 2)
                        Block.SetCount(p);

                    if (m >= 3300)
                    {
                        // 3300+ files store the printer as "name,kind,orientation". The third
                        // field must parse as a Boolean ("True" or "False").
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            WEnk_Inf.PName = dataList[0];
                            WEnk_Inf.PKind = dataList[1];
                            WEnk_Inf.PMuki = Convert.ToBoolean(dataList[2]);
                        }
                    }

                    if (m >= 3300)
                    {
                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            // The second display flag is read first. The other flags (indices 0
                            // and 2..17) are loaded only when it is 0; otherwise they keep their
                            // reset values.
                            WEnk_Inf.DispFlag[1] = Convert.ToInt16(dataList[1]);
                            if (WEnk_Inf.DispFlag[1] == 0)
                            {
                                WEnk_Inf.DispFlag[0] = Convert.ToInt16(dataList[0]);
                                for (i = 2; i < 18; i++)
                                    WEnk_Inf.DispFlag[i] = Convert.ToInt16(dataList[i]);
                            }
                        }

                        strBuf = sr.ReadLine();
                        strBuf = sr.ReadLine();
                        if (mode == 0 || mode == 1)
                        {
                            string[] dataList = strBuf.Split(',');
                            // The last 3300+ line holds "DispMode,GridB,GridS".
                            WEnk_Inf.DispMode = Convert.ToInt16(dataList[0]);
                            WEnk_Inf.GridB = Convert.ToDouble(dataList[1]);
                            WEnk_Inf.GridS = Convert.ToDouble(dataList[2]);
                        }
                    }

                    // The data body has been fully read at this point, so the method reports
                    // success.
                    success = true;
                    if (mode == 0)
                        Data_Version = m;
                    if (mode == 0 || mode == 1)
                    {
                        // The printer settings are applied from the loaded name, kind and
                        // orientation. For pre-3300 files these were not in the file, so they are
                        // whatever WEnk_Inf holds after Initial.
                        GlobalObjects.printercheck(printDocument1, WEnk_Inf.PName, WEnk_Inf.PKind, WEnk_Inf.PMuki);
                    }

                    // Pre-3300 files get a conversion pass. k counts the notices collected in
                    // strBuf, joined by newlines, and they are shown together in one message box
                    // at the end.
                    if (m < 3300)
                    {
                        strBuf = "";
                        k = 0;
                        if (mode == 0 || mode == 2)
                        {
                            // Files before 3000 add a notice that the block unit weights were
                            // converted, matching the remapping done in the block loop.
                            if (m < 3000)
                            {
                                strBuf = "・各ブロックの単位体積重量を変換しました。確認してください。";
                                k += 1;
                            }
                        }

                        if (mode == 0 || mode == 1)
                        {
                            n = 0;
                            dblJyoSui = 0;
                            // When CalFlag is not 0, each index with a front-side level above 1e-5
                            // counts in n, and dblJyoSui keeps the average of that index's JyoMin
                            // and JyoMax. For example, a single such index with 2 and 4 gives
                            // dblJyoSui = 3.
                            if (WEnk_Inf.CalFlag != 0)
                            {
                                for (i = 0; i < 3; i++)
                                {
                                    if (WEnk_Inf.JyoFMin[i] > 1.0 / 100000 ||
                                        WEnk_Inf.JyoFMax[i] > 1.0 / 100000)
                                    {
                                        dblJyoSui = (WEnk_Inf.JyoMin[i] + WEnk_Inf.JyoMax[i]) / 2.0;
                                        n += 1;
                                    }
                                }
                            }

                            j = 0;
                            for (i = 0; i < 3; i++)
                            {
                                // A horizontal force with a value but an X of about zero needs a
                                // position. With exactly one front-side entry, the averaged level
                                // is used and j records the change.
                                if (WEnk_Inf.SuiF[i] > 1.0 / 100000 &&
                                    Math.Abs(WEnk_Inf.SuiX[i]) < 1.0 / 100000)
                                {
                                    if (n == 1)
                                    {
                                        WEnk_Inf.SuiX[i] = dblJyoSui;
                                        j = 1;
                                    }
                                    else
                                    {
                                        // Otherwise one notice asks the user to set the X
                                        // position. The break stops the loop, so the notice
                                        // appears only once.
                                        if (k > 0)
                                            strBuf += "\n";
                                        strBuf += "・水平外力に作用位置Ｘ(m)を追加しました。[設定]－[計算条件]で設定してください。";
                                        k += 1;
                                        break;
                                    }
                                }
                            }

                            if (j == 1)
                            {
                                if (k > 0)
                                    strBuf += "\n";
                                strBuf += "・水平外力の作用位置Ｘ(m)を設定しました。[設定]－[計算条件]で確認してください。";
                                k += 1;
                            }

                            // Calculation types 3 and 5 force KidouSw to 1 and SuiKSw to 0. This
                            // runs before type 3 is renamed, so both types get it.
                            if (WEnk_Inf.CalFlag == 3 || WEnk_Inf.CalFlag == 5)
                            {
                                WEnk_Inf.KidouSw = 1;
                                WEnk_Inf.SuiKSw = 0;
                            }

                            // Type 3 is no longer supported. It is changed to type 5, and a notice
                            // asks the user to set the slip conditions again.
                            if (WEnk_Inf.CalFlag == 3)
                            {
                                if (k > 0)
                                    strBuf += "\n";
                                strBuf += "・「直線すべり(始点＋すべり角)」は廃止しました。[設定]－[すべり円／線]で条件を再設定してください。";
                                k += 1;
                                WEnk_Inf.CalFlag = 5;
                            }

                            // A non-zero PAnzenSw resets CalFHan to 1.
                            if (WEnk_Inf.PAnzenSw != 0)
                                WEnk_Inf.CalFHan = 1;

                            // If the passive count read earlier exceeds MAX_ANZEN, a notice
                            // reports the limit and DCnt is capped. The extra entries were already
                            // left unstored during reading.
                            if (Yaita_Inf.DCnt > GlobalObjects.MAX_ANZEN)
                            {
                                if (k > 0)
                                    strBuf += "\n";
                                strBuf += String.Format("・矢板受働土圧数が上限({0})に達しています。", GlobalObjects.MAX_ANZEN);
                                k += 1;
                                Yaita_Inf.DCnt = GlobalObjects.MAX_ANZEN;
                            }
                        }

                        // Only a non-empty set of notices is shown, as one box containing every
                        // collected line.
                        if (k > 0)
                        {
                            string message = strBuf;
                            MessageBox.Show(message, "SDW", MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch
            {
                // Every failure inside the try, whether a missing file, a short line, a bad number
                // or a missing '$' end line, ends here with one generic message.
                MessageBox.Show("データファイルを読み込めません。", "エラー", MessageBoxButtons.OK);
            }

            // The result is false for a refused version or a failure during parsing, and true once
            // the data body has been read.
            return success;

        }
    }
}
