/*
 * Writes the current slope-stability project to a Shift_JIS text file as a fixed sequence of
 * lines. The sequence covers calculation conditions, loads, sheet-pile data, drawing settings,
 * ground points, lines and blocks, and printer and display switches. Every value group is preceded
 * by a header line that starts with "$", and the whole file ends with a closing header.
 * SaveDocument1 first checks protection and refreshes the printer fields from printDocument1. It
 * then streams everything from WEnk_Inf, Yaita_Inf, Sokuten, Line and Block in one pass. The
 * stored data version and DataFlag change only after the last line is written.
 */
using System;
using System.IO;
using System.Text;

namespace WENKSI
{
    /// <summary>
    /// MainFrm Save partial class - Handles file save operations
    /// </summary>
    public partial class MainFrm
    {
        /// <summary>
        /// Save project data to file
        /// </summary>
        /// <param name="filename">File path to save to</param>
        /// <returns>True if save successful, false otherwise</returns>
        private bool SaveDocument1(string filename)
        {
            // Result flag. It stays false on every early return and on any exception, and becomes
            // true only after the last line has been written.
            bool f = false;
            
            // Check protection before saving
            if (ProtectCPP.check_key(0) < 0)
            {
                // Evaluation/Limited version - show message and disable menu
                if (ProtectValues.ProtectType != 2 && ProtectValues.ProtectType != 99)
                {
                    // The method only reaches here when check_key(0) reports a negative result and
                    // ProtectType is neither 2 nor 99. In that case the protection state is reset
                    // before MenuProtect runs, so that call sees ProtectType -1 and venvtype 0.
                    ProtectValues.ProtectType = -1;
                    ProtectValues.venvtype = 0;
                    System.Windows.Forms.MessageBox.Show(
                        "評価版のため、保存できません。",
                        "評価版メッセージ",
                        System.Windows.Forms.MessageBoxButtons.OK);
                    // Runs after the message box is closed, because MessageBox.Show with OK blocks
                    // until the user dismisses it.
                    MenuProtect();
                }
                // This path returns false without opening or touching the target file. When
                // ProtectType is 2 or 99, it also returns without any message or menu change.
                return f;
            }
            
            // Update printer settings before saving
            WEnk_Inf.PName = printDocument1.PrinterSettings.PrinterName;
            // The paper kind is stored as the enum member name from ToString(), not as a number.
            // The printer fields are copied here, before the try block, so the printer line near
            // the end of the file reflects printDocument1 at the moment of saving.
            WEnk_Inf.PKind = printDocument1.DefaultPageSettings.PaperSize.Kind.ToString();
            // Landscape is a bool, so it is written later as True or False. The "向き" header
            // documents False as portrait and True as landscape.
            WEnk_Inf.PMuki = printDocument1.DefaultPageSettings.Landscape;
            
            // Opening with append=false creates the file or truncates an existing one. A failure
            // anywhere below can therefore leave a partial file behind, while the caller only sees
            // false and the message box.
            try
            {
                // Open file for writing with Shift_JIS encoding
                using (StreamWriter mfile = new StreamWriter(filename, false, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Write version number
                    mfile.WriteLine("{0}   $   バージョン番号", GlobalObjects.VERSION_NUMBER);
                    
                    // Write calculation conditions
                    mfile.WriteLine("$   検討条件");
                    
                    // Constant flag line written on every save; no field feeds it.
                    mfile.WriteLine("0");
                    
                    // File name (without path and extension)
                    mfile.WriteLine("$   データファイル(ファイルのみ)");
                    // Strips the extension and then the directory. For example,
                    // "C:\work\slope.dat" becomes "C:\work\slope" and then "slope". If there is no
                    // backslash, LastIndexOf returns -1, the +1 gives 0, and the whole string is
                    // kept.
                    string sfile = filename;
                    // If the name contains no '.', LastIndexOf returns -1 and Substring(0, -1)
                    // throws. The exception goes to the catch below after the file has already
                    // been created.
                    sfile = sfile.Substring(0, sfile.LastIndexOf('.'));
                    sfile = sfile.Substring(sfile.LastIndexOf('\\') + 1);
                    mfile.WriteLine(sfile);
                    
                    // Calculation date
                    mfile.WriteLine("$   計算した   年/月/日");
                    // Date and time are each written as three comma-separated values from
                    // three-element arrays, in index order 0, 1, 2.
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalDate[0], 
                        WEnk_Inf.CalDate[1], 
                        WEnk_Inf.CalDate[2]);
                    
                    // Calculation time
                    mfile.WriteLine("$   計算した   時/分/秒");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalTime[0], 
                        WEnk_Inf.CalTime[1], 
                        WEnk_Inf.CalTime[2]);
                    
                    // Project name
                    mfile.WriteLine("$   業務名称");
                    mfile.WriteLine(WEnk_Inf.Bikou);
                    
                    // Calculation method flag
                    mfile.WriteLine("$   検討方法 (0)修正ﾌｪﾚﾆｳｽ,(2)ﾋﾞｼｮｯﾌﾟ法,(4)ﾋﾞｼｮｯﾌﾟ法-1/3.5,(5)直線すべり法");
                    // Written as a single number. The header lists 0, 2, 4 and 5 as the codes that
                    // select the method.
                    mfile.WriteLine(WEnk_Inf.CalFlag);
                    
                    // Seismic load
                    mfile.WriteLine("$   水平震度,水平震度作用 0:しない 1:する");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.SuiKh, 
                        WEnk_Inf.SuiKSw);
                    
                    // Surcharge settings
                    mfile.WriteLine("$   上載荷重 Xmin(m) x 3");
                    // Each surcharge and horizontal-load item is stored column-wise. One line
                    // holds the Xmin of all three items, the next line holds their Xmax, and so
                    // on. Index i on each line belongs to the same item i.
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.JyoMin[0], 
                        WEnk_Inf.JyoMin[1], 
                        WEnk_Inf.JyoMin[2]);
                    
                    mfile.WriteLine("$   上載荷重 Xmax(m) x 3");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.JyoMax[0], 
                        WEnk_Inf.JyoMax[1], 
                        WEnk_Inf.JyoMax[2]);
                    
                    mfile.WriteLine("$   上載荷重 Xmin(kN/m2) x 3");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.JyoFMin[0], 
                        WEnk_Inf.JyoFMin[1], 
                        WEnk_Inf.JyoFMin[2]);
                    
                    mfile.WriteLine("$   上載荷重 Xmax(kN/m2) x 3");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.JyoFMax[0], 
                        WEnk_Inf.JyoFMax[1], 
                        WEnk_Inf.JyoFMax[2]);
                    
                    // Horizontal load settings
                    mfile.WriteLine("$   水平外力 X(m) x 3");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.SuiX[0], 
                        WEnk_Inf.SuiX[1], 
                        WEnk_Inf.SuiX[2]);
                    
                    mfile.WriteLine("$   水平外力 Y(m) x 3");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.SuiY[0], 
                        WEnk_Inf.SuiY[1], 
                        WEnk_Inf.SuiY[2]);
                    
                    mfile.WriteLine("$   水平外力 H(kN/m) x 3");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.SuiF[0], 
                        WEnk_Inf.SuiF[1], 
                        WEnk_Inf.SuiF[2]);
                    
                    // Adhesion settings
                    mfile.WriteLine("$   粘着力基準(0)高(1)線");
                    // NenSw selects between the reference height (NenHk) and the reference
                    // polyline (NenXY). Both are always written, whichever is selected.
                    mfile.WriteLine(WEnk_Inf.NenSw);
                    
                    mfile.WriteLine("$   粘着力基準高(m)");
                    mfile.WriteLine(WEnk_Inf.NenHk);
                    
                    mfile.WriteLine("$   粘着力基準線　点数");
                    mfile.WriteLine(WEnk_Inf.NenCnt);
                    
                    mfile.WriteLine("$   粘着力基準線　折れ点");
                    // The point count goes out on its own line before the points, so the number of
                    // "x,y" lines that follow equals NenCnt. A count of zero writes only the two
                    // header lines and the "0" line.
                    for (int i = 0; i < WEnk_Inf.NenCnt; i++)
                    {
                        mfile.WriteLine("{0},{1}", 
                            WEnk_Inf.NenXY[i].x, 
                            WEnk_Inf.NenXY[i].y);
                    }
                    
                    // Safety factor range
                    mfile.WriteLine("$   安全率範囲(耐力作用比)");
                    // Minimum and maximum safety factor are written on one line, minimum first.
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.CalFMin, 
                        WEnk_Inf.CalFMax);
                    
                    // Sand pile type
                    mfile.WriteLine("$   砂杭の計算タイプスイッチ");
                    mfile.WriteLine(WEnk_Inf.SunaType);
                    
                    // Safety factor list setting
                    mfile.WriteLine("$   安全率(耐力作用比)一覧表 0:安全率(耐力作用比) 1:安全率(耐力作用比)＋半径");
                    mfile.WriteLine(WEnk_Inf.IchiranSw);
                    
                    // Allowable safety factor and slice width (m) share one line, in that order.
                    mfile.WriteLine("$   許容安全率(耐力作用比),スライス幅(m)");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.CalFHan, 
                        WEnk_Inf.Haba);
                    
                    // Weight calculation flags
                    mfile.WriteLine("$   起動力 0:全重量 1:有効重量,丸めスイッチ 0:規則A 1:規則B");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.KidouSw, 
                        WEnk_Inf.MarumeSw);
                    
                    // Residual water level
                    mfile.WriteLine("$   残留水位線　点数");
                    // Same count-then-points layout as the adhesion reference line: ZanCnt lines
                    // of "x,y" follow the count.
                    mfile.WriteLine(WEnk_Inf.ZanCnt);
                    
                    mfile.WriteLine("$   残留水位線　折れ点");
                    for (int i = 0; i < WEnk_Inf.ZanCnt; i++)
                    {
                        mfile.WriteLine("{0},{1}", 
                            WEnk_Inf.ZanXY[i].x, 
                            WEnk_Inf.ZanXY[i].y);
                    }
                    
                    // Water weight
                    mfile.WriteLine("$   水の単位体積重量(kN/m3)");
                    mfile.WriteLine(WEnk_Inf.WaterWeight);
                    
                    // Calculation conditions - modified Fellenius method
                    mfile.WriteLine("$   検討条件-修正フェレニウス法");
                    mfile.WriteLine("$   検討条件が入力(1)された(2)されていない");
                    // This constant "2" is written regardless of the fields below. The Bishop and
                    // linear-slip sections repeat the same pattern.
                    mfile.WriteLine("2"); // Not entered
                    
                    mfile.WriteLine("$   円弧中心 Xパラメータ(m) :(0)Min,(1)Max,(2)Δ");
                    // The Fellenius and Bishop sections are both filled from the same CalAreaXF,
                    // CalAreaYF, CalRF, CalS1F to CalS4F, CalTF and CalCTypeF fields. The two
                    // sections therefore carry identical grid settings, apart from the weight
                    // switch on their last line.
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalAreaXF[0], 
                        WEnk_Inf.CalAreaXF[1], 
                        WEnk_Inf.CalAreaXF[2]);
                    
                    mfile.WriteLine("$   円弧中心 Yパラメータ(m) :同上");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalAreaYF[0], 
                        WEnk_Inf.CalAreaYF[1], 
                        WEnk_Inf.CalAreaYF[2]);
                    
                    mfile.WriteLine("$   円弧半径 Rパラメータ(m) :同上");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalRF[0], 
                        WEnk_Inf.CalRF[1], 
                        WEnk_Inf.CalRF[2]);
                    
                    mfile.WriteLine("$   1次格子 (1)拡張あり, (2)拡張なし");
                    mfile.WriteLine(WEnk_Inf.CalS1F);
                    
                    mfile.WriteLine("$   N次格子    (1)発生しない, (2)2次格子, (3)3次格子, (4)4次格子");
                    mfile.WriteLine(WEnk_Inf.CalS2F);
                    
                    mfile.WriteLine("$   すべり方向 (1)自動, (2)左→右, (3)右→左");
                    mfile.WriteLine(WEnk_Inf.CalS3F);
                    
                    mfile.WriteLine("$   通過点スイッチ　(0)指定しない(1)する");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalS4F, 
                        WEnk_Inf.CalTF.x, 
                        WEnk_Inf.CalTF.y);
                    
                    mfile.WriteLine("$   計算式スイッチ　(1)一般式(2)個別式");
                    mfile.WriteLine(WEnk_Inf.CalCTypeF);
                    
                    mfile.WriteLine("$   重量計算スイッチ　(1)全重量基本(2)水中重量基本");
                    mfile.WriteLine(WEnk_Inf.CalGTypeF);
                    
                    // Calculation conditions - Bishop method
                    mfile.WriteLine("$   検討条件-ビショップ法");
                    mfile.WriteLine("$   検討条件が入力(1)された(2)されていない");
                    // Second constant "2" for the Bishop section, written independently of any
                    // field.
                    mfile.WriteLine("2"); // Not entered
                    
                    mfile.WriteLine("$   円弧中心 Xパラメータ(m) :(0)Min,(1)Max,(2)Δ");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalAreaXF[0], 
                        WEnk_Inf.CalAreaXF[1], 
                        WEnk_Inf.CalAreaXF[2]);
                    
                    mfile.WriteLine("$   円弧中心 Yパラメータ(m) :同上");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalAreaYF[0], 
                        WEnk_Inf.CalAreaYF[1], 
                        WEnk_Inf.CalAreaYF[2]);
                    
                    mfile.WriteLine("$   円弧半径 Rパラメータ(m) :同上");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalRF[0], 
                        WEnk_Inf.CalRF[1], 
                        WEnk_Inf.CalRF[2]);
                    
                    mfile.WriteLine("$   1次格子 (1)拡張あり, (2)拡張なし");
                    mfile.WriteLine(WEnk_Inf.CalS1F);
                    
                    mfile.WriteLine("$   N次格子    (1)発生しない, (2)2次格子, (3)3次格子, (4)4次格子");
                    mfile.WriteLine(WEnk_Inf.CalS2F);
                    
                    mfile.WriteLine("$   すべり方向 (1)自動, (2)左→右, (3)右→左");
                    mfile.WriteLine(WEnk_Inf.CalS3F);
                    
                    mfile.WriteLine("$   通過点スイッチ　(0)指定しない(1)する");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.CalS4F, 
                        WEnk_Inf.CalTF.x, 
                        WEnk_Inf.CalTF.y);
                    
                    mfile.WriteLine("$   計算式スイッチ　(1)一般式(2)個別式");
                    mfile.WriteLine(WEnk_Inf.CalCTypeF);
                    
                    mfile.WriteLine("$   重量計算スイッチ　(1)全重量基本(2)水中重量基本");
                    // This line is the only value in the Bishop section that comes from a
                    // Bishop-specific field (CalGTypeB). Every other value repeats the Fellenius
                    // fields.
                    mfile.WriteLine(WEnk_Inf.CalGTypeB);
                    
                    // Calculation conditions - linear slip method
                    mfile.WriteLine("$   検討条件-直線すべり法");
                    mfile.WriteLine("$   検討条件が入力(1)された(2)されていない, すべり線指定SW");
                    // Two constants on one line: the "not entered" flag and a zero for the
                    // slip-line specification switch.
                    mfile.WriteLine("2,0"); // Not entered, slip line specification SW
                    
                    mfile.WriteLine("$   1点固定　(0)しない,(1)する :(0)開始点,(1)終了点");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.CalFL[0], 
                        WEnk_Inf.CalFL[1]);
                    
                    mfile.WriteLine("$   すべり開始(終了)点 X(m)");
                    // The four CalAreaL points are split across two lines: the four X values on
                    // this line, then the four Y values on the next, both in index order 0 to 3.
                    mfile.WriteLine("{0},{1},{2},{3}", 
                        WEnk_Inf.CalAreaL[0].x, 
                        WEnk_Inf.CalAreaL[1].x, 
                        WEnk_Inf.CalAreaL[2].x, 
                        WEnk_Inf.CalAreaL[3].x);
                    
                    mfile.WriteLine("$   すべり開始(終了)点 Y(m)");
                    mfile.WriteLine("{0},{1},{2},{3}", 
                        WEnk_Inf.CalAreaL[0].y, 
                        WEnk_Inf.CalAreaL[1].y, 
                        WEnk_Inf.CalAreaL[2].y, 
                        WEnk_Inf.CalAreaL[3].y);
                    
                    mfile.WriteLine("$   すべり線ピッチ ΔL(m) :(0)開始点,(1)終了点");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.CalRL2[0], 
                        WEnk_Inf.CalRL2[1]);
                    
                    mfile.WriteLine("$   2次分割    (1)行わない, (2)行う");
                    mfile.WriteLine(WEnk_Inf.CalS2L);
                    
                    mfile.WriteLine("$   計算式スイッチ　(1)一般式(2)個別式");
                    mfile.WriteLine(WEnk_Inf.CalCTypeL);
                    
                    mfile.WriteLine("$   重量計算スイッチ　(1)全重量基本(2)水中重量基本");
                    mfile.WriteLine(WEnk_Inf.CalGTypeL);
                    
                    // Sheet pile settings
                    mfile.WriteLine("$   矢板の計算方法 (0)無視(1)不切り(2)受働土圧(3)せん断耐力");
                    mfile.WriteLine(Yaita_Inf.CalFlag);
                    
                    mfile.WriteLine("$   矢板位置Ｘ座標値,矢板天端高,矢板根入れ高");
                    mfile.WriteLine("{0},{1},{2}", 
                        Yaita_Inf.X, 
                        Yaita_Inf.YT, 
                        Yaita_Inf.YN);
                    
                    mfile.WriteLine("$   矢板受働土圧　データ数");
                    mfile.WriteLine(Yaita_Inf.DCnt);
                    
                    mfile.WriteLine("$   矢板受働土圧　変化高さ、土圧強度、土圧強度配置位置、作図スイッチ");
                    // DCnt controls how many passive-pressure rows are written. Each row holds
                    // five values: height, pressure strength, drawing x, drawing y and draw
                    // switch, all taken from the same index i.
                    for (int i = 0; i < Yaita_Inf.DCnt; i++)
                    {
                        mfile.WriteLine("{0},{1},{2},{3},{4}", 
                            Yaita_Inf.DHk[i], 
                            Yaita_Inf.DPp[i], 
                            Yaita_Inf.DrawXY[i].x, 
                            Yaita_Inf.DrawXY[i].y, 
                            Yaita_Inf.DrawSw[i]);
                    }
                    
                    mfile.WriteLine("$   矢板　許容せん断応力度,断面積");
                    mfile.WriteLine("{0},{1}", 
                        Yaita_Inf.Tau, 
                        Yaita_Inf.A);
                    
                    mfile.WriteLine("$   矢板　Dummy、ｌｍ１");
                    mfile.WriteLine("{0},{1}", 
                        Yaita_Inf.FDmy, 
                        Yaita_Inf.FLm1);
                    
                    // Safety factors (partial factors)
                    mfile.WriteLine("$   部分係数");
                    mfile.WriteLine(WEnk_Inf.PAnzenSw);
                    // The switch goes on one line, followed by exactly MAX_ANZEN value lines, one
                    // value per line. The number of lines in this block therefore depends on that
                    // constant, not on any stored count.
                    for (int i = 0; i < GlobalObjects.MAX_ANZEN; i++)
                    {
                        mfile.WriteLine(WEnk_Inf.PAnzenVal[i]);
                    }
                    
                    // Drawing conditions
                    mfile.WriteLine("$   作図条件");
                    
                    mfile.WriteLine("$   用紙   (1)A4横、(2)B4横、(0)A3横");
                    mfile.WriteLine(WEnk_Inf.FormSize);
                    
                    mfile.WriteLine("$   余白　上、下、右、左");
                    mfile.WriteLine("{0},{1},{2},{3}", 
                        WEnk_Inf.MarginTop, 
                        WEnk_Inf.MarginBottom, 
                        WEnk_Inf.MarginRight, 
                        WEnk_Inf.MarginLeft);
                    
                    mfile.WriteLine("$   用紙サイズ(mm)");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.ZumenHight, 
                        WEnk_Inf.ZumenWidth);
                    
                    mfile.WriteLine("$   作図スケール分母");
                    mfile.WriteLine(WEnk_Inf.ZumenScale);
                    
                    mfile.WriteLine("$   文字サイズ(mm) 業務名､土質条件､スケール､安全率(耐力作用比)､最小安全率(耐力作用比)､上載荷重スケール､水平外力スケール､点番号､矢板受働土圧スケール､コンター､円弧中心SW､土質条件SW");
                    // The 16 MojiSize entries are split into two lines of eight. Indexes 0 to 6
                    // are written with a trailing comma, and 7 ends the first line; 8 to 14 and
                    // then 15 form the second line.
                    for (int i = 0; i < 7; i++)
                    {
                        mfile.Write("{0},", WEnk_Inf.MojiSize[i]);
                    }
                    mfile.WriteLine(WEnk_Inf.MojiSize[7]);
                    
                    // Second row of text sizes, indexes 8 to 15, using the same trailing-comma
                    // pattern.
                    for (int i = 8; i < 15; i++)
                    {
                        mfile.Write("{0},", WEnk_Inf.MojiSize[i]);
                    }
                    mfile.WriteLine(WEnk_Inf.MojiSize[15]);
                    
                    mfile.WriteLine("$   枠中心の配置位置(m)");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.ZumenX, 
                        WEnk_Inf.ZumenY);
                    
                    mfile.WriteLine("$   作図図面　安全率一覧、コンター図、ブロック塗りつぶし、カラーコンター図　(0)作図しない");
                    mfile.WriteLine("{0},{1},{2},{3}", 
                        WEnk_Inf.CalMSw, 
                        WEnk_Inf.FlagDC, 
                        WEnk_Inf.ColorSw, 
                        WEnk_Inf.ColorMap);
                    
                    mfile.WriteLine("$   業務名称を作図 (1)する、(-1)しない");
                    mfile.WriteLine(WEnk_Inf.DrawBikouSw);
                    
                    mfile.WriteLine("$   業務名称の配置位置(m)");
                    mfile.WriteLine("{0},{1}", 
                        WEnk_Inf.DrawBikouXY.x, 
                        WEnk_Inf.DrawBikouXY.y);
                    
                    mfile.WriteLine("$   上載荷重の作図方法");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.DrawJyoNSw[0], 
                        WEnk_Inf.DrawJyoNSw[1], 
                        WEnk_Inf.DrawJyoNSw[2]);
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.DrawJyoXSw[0], 
                        WEnk_Inf.DrawJyoXSw[1], 
                        WEnk_Inf.DrawJyoXSw[2]);
                    
                    mfile.WriteLine("$   上載荷重の配置位置(m)");
                    // The three surcharge label positions are written as all three x values
                    // followed by all three y values, not as x,y pairs. The horizontal-load
                    // positions below use the same six-value order.
                    mfile.WriteLine("{0},{1},{2},{3},{4},{5}", 
                        WEnk_Inf.DrawJyoNXY[0].x, 
                        WEnk_Inf.DrawJyoNXY[1].x, 
                        WEnk_Inf.DrawJyoNXY[2].x, 
                        WEnk_Inf.DrawJyoNXY[0].y, 
                        WEnk_Inf.DrawJyoNXY[1].y, 
                        WEnk_Inf.DrawJyoNXY[2].y);
                    mfile.WriteLine("{0},{1},{2},{3},{4},{5}", 
                        WEnk_Inf.DrawJyoXXY[0].x, 
                        WEnk_Inf.DrawJyoXXY[1].x, 
                        WEnk_Inf.DrawJyoXXY[2].x, 
                        WEnk_Inf.DrawJyoXXY[0].y, 
                        WEnk_Inf.DrawJyoXXY[1].y, 
                        WEnk_Inf.DrawJyoXXY[2].y);
                    
                    mfile.WriteLine("$   水平外力の作図方法");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.DrawSuiSw[0], 
                        WEnk_Inf.DrawSuiSw[1], 
                        WEnk_Inf.DrawSuiSw[2]);
                    
                    mfile.WriteLine("$   水平外力の配置位置(m)");
                    mfile.WriteLine("{0},{1},{2},{3},{4},{5}", 
                        WEnk_Inf.DrawSuiXY[0].x, 
                        WEnk_Inf.DrawSuiXY[1].x, 
                        WEnk_Inf.DrawSuiXY[2].x, 
                        WEnk_Inf.DrawSuiXY[0].y, 
                        WEnk_Inf.DrawSuiXY[1].y, 
                        WEnk_Inf.DrawSuiXY[2].y);
                    
                    mfile.WriteLine("$   円弧次別作図スイッチ (-1)しない(1)する");
                    mfile.WriteLine("{0},{1},{2},{3}", 
                        WEnk_Inf.DrawEnkSw[0], 
                        WEnk_Inf.DrawEnkSw[1], 
                        WEnk_Inf.DrawEnkSw[2], 
                        WEnk_Inf.DrawEnkSw[3]);
                    
                    mfile.WriteLine("$   小数点以下桁数");
                    // Eight decimal-digit settings are written on one line, comma-separated:
                    // indexes 0 to 6 with a trailing comma, then 7 ends the line.
                    for (int i = 0; i < 7; i++)
                    {
                        mfile.Write("{0},", WEnk_Inf.DrawKeta[i]);
                    }
                    mfile.WriteLine(WEnk_Inf.DrawKeta[7]);
                    
                    mfile.WriteLine("$   Ｃ、φ作図スイッチ (0)しない(1)する");
                    mfile.WriteLine(WEnk_Inf.DrawCFSw);
                    
                    // Ground configuration points
                    mfile.WriteLine("$   地形構成座標");
                    mfile.WriteLine("$   点番号、Ｘ座標、Ｙ座標");
                    
                    // The ground point, line and block lists have no count line before them. The
                    // record lists are delimited only by the "$" header that comes next. Each
                    // point is written as its pen number followed by its x and y values.
                    for (int i = 0; i < Sokuten.GetCount(); i++)
                    {
                        CSokutenZokusei soku = Sokuten.GetZokusei(i);
                        mfile.WriteLine("{0},{1},{2}", 
                            soku.GetPenNo(), 
                            soku.GetPoint().x, 
                            soku.GetPoint().y);
                    }
                    
                    // Ground configuration lines
                    mfile.WriteLine("$   地形構成線分");
                    mfile.WriteLine("$   線分の種類、始点点番号、終点点番号、作図(-1)しない(1)する");
                    
                    // Each line record holds the line type flag, start point number, end point
                    // number and draw switch. Lines refer to points by the numbers written in the
                    // point list above, not by list position.
                    for (int i = 0; i < Line.GetCount(); i++)
                    {
                        CLineZokusei lin = Line.GetZokusei(i);
                        mfile.WriteLine("{0},{1},{2},{3}", 
                            lin.GetFlag(), 
                            lin.GetPnoSt(), 
                            lin.GetPnoEd(), 
                            lin.GetDrawSw());
                    }
                    
                    // Block fill colors
                    mfile.WriteLine("$   ブロック塗りつぶし色");
                    // The four block fill colours are written as signed 32-bit ARGB integers from
                    // ToArgb(). For example, opaque white becomes -1.
                    mfile.WriteLine("{0},{1},{2},{3}", 
                        Block.BlkColor[0].ToArgb(), 
                        Block.BlkColor[1].ToArgb(), 
                        Block.BlkColor[2].ToArgb(), 
                        Block.BlkColor[3].ToArgb());
                    
                    // Ground configuration blocks
                    mfile.WriteLine("$   地形構成ブロック");
                    
                    // Each block is written as a fixed record of 25 lines with no separator
                    // between blocks. The order is: pen number, the draw flag and draw number,
                    // fill colour, point, fourteen single soil and sand-pile values, draw
                    // direction, label position, and five switches.
                    for (int i = 0; i < Block.GetCount(); i++)
                    {
                        CBlockZokusei blk = Block.GetZokusei(i);
                        // First line of a block record, written on its own line. The 25-line
                        // layout starts here for every block.
                        mfile.WriteLine(blk.GetPenNo());
                        mfile.WriteLine("{0},{1}", 
                            blk.GetDrawFlag(), 
                            blk.GetDrawNo());
                        // The per-block fill colour uses the same signed ARGB integer form as the
                        // four shared block colours above.
                        mfile.WriteLine(blk.GetFillClr().ToArgb());
                        mfile.WriteLine("{0},{1}", 
                            blk.GetPoint().x, 
                            blk.GetPoint().y);
                        mfile.WriteLine(blk.GetW1());
                        mfile.WriteLine(blk.GetW2());
                        mfile.WriteLine(blk.GetW3());
                        mfile.WriteLine(blk.GetK());
                        mfile.WriteLine(blk.GetC0());
                        mfile.WriteLine(blk.GetF());
                        mfile.WriteLine(blk.GetRu());
                        mfile.WriteLine(blk.GetSunaAs());
                        mfile.WriteLine(blk.GetSunaN());
                        mfile.WriteLine(blk.GetSunaW1());
                        mfile.WriteLine(blk.GetSunaW3());
                        mfile.WriteLine(blk.GetSunaF());
                        mfile.WriteLine(blk.GetSunaCP());
                        mfile.WriteLine(blk.GetSunaU());
                        mfile.WriteLine(blk.GetDrawMuki());
                        mfile.WriteLine("{0},{1}", 
                            blk.GetDrawXY().x, 
                            blk.GetDrawXY().y);
                        // The five switches close each block record, one per line. The next
                        // block's pen number follows directly after them.
                        mfile.WriteLine(blk.GetWaterSw());
                        mfile.WriteLine(blk.GetTutiSw());
                        mfile.WriteLine(blk.GetSunaSw());
                        mfile.WriteLine(blk.GetWCalSw());
                        mfile.WriteLine(blk.GetSCalSw());
                    }
                    
                    // Printer settings
                    mfile.WriteLine("$   プリンタ、用紙サイズ、向き FALSE:縦 TRUE:横");
                    // The printer name is written unquoted between commas. A printer name that
                    // itself contains a comma therefore adds extra fields to this line.
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.PName, 
                        WEnk_Inf.PKind, 
                        WEnk_Inf.PMuki);
                    
                    // Display flags
                    mfile.WriteLine("$   表示スイッチ (0)しない(1)する");
                    // Eighteen display flags go on one line: indexes 0 to 16 with a trailing
                    // comma, and 17 ends the line.
                    for (int i = 0; i < 17; i++)
                    {
                        mfile.Write("{0},", WEnk_Inf.DispFlag[i]);
                    }
                    mfile.WriteLine(WEnk_Inf.DispFlag[17]);
                    
                    // Partial factor mode and grid settings
                    mfile.WriteLine("$   部分係数 (0)無効(1)有効、グリッド間隔(太線,細線)");
                    mfile.WriteLine("{0},{1},{2}", 
                        WEnk_Inf.DispMode, 
                        WEnk_Inf.GridB, 
                        WEnk_Inf.GridS);
                    
                    // End of data
                    mfile.WriteLine("$   データエンド");
                    
                    // These assignments run only when every write above has completed. On any
                    // exception, Data_Version and DataFlag keep their previous values.
                    f = true;
                    Data_Version = GlobalObjects.VERSION_NUMBER;
                    // DataFlag is cleared only on this success path. It is left unchanged by the
                    // protection return and by the catch.
                    DataFlag = false;
                }
            }
            catch
            {
                // The catch handles every exception from opening, formatting or writing, including
                // a failed extension lookup in the filename. It shows a single fixed message and
                // leaves the method to return false.
                System.Windows.Forms.MessageBox.Show(
                    "データファイルを開けません。",
                    "SDW",
                    System.Windows.Forms.MessageBoxButtons.OK);
            }
            
            // The result is true only when the full file was written without an exception. It is
            // false after the protection check or after any error.
            return f;
        }
    }
}
