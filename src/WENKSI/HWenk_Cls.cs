/*
 * Holds the program's data records and the world-to-screen transform used by its drawing code.
 * CPointD is a plain value pair, so storing or returning it copies it. CWEnk_Inf and CYaita_Inf
 * allocate all their arrays in the constructor but fill defaults only in Initial, so a newly built
 * object has zeroed numbers, null strings and zero points until Initial runs. CGamen keeps a world
 * origin, a screen origin, a scale and cached rotation cosines and sines. It passes these to
 * GlobalObjects.dcal_cvt in both directions, flipping the vertical axis against
 * GlobalObjects.WindArea.
 */
using System;

namespace WENKSI
{
    /// <remarks>座標構造体</remarks>
    public struct CPointD
    {
        public double x;    //座標(ｘ)
        public double y;    //座標(ｙ)

        public CPointD(double xx, double yy)
        {
            this.x = xx;
            this.y = yy;
        }
    }

    /// <remarks>地質項目情報</remarks>
    public class CWEnk_Inf
    {
        //===================================================================================================================================
        //              変数定義
        //===================================================================================================================================
        //試験日時
        public int[] CalDate;       //試験日付(y:m:d)
        /// <summary>
        /// Both date and time arrays are three entries long and are zeroed by Initial.
        /// </summary>
        public int[] CalTime;       //試験時刻(h:m:s)

        //備考
        public string Bikou;

        //ｶﾗﾑ№
        public short CalFlag;       //ｶﾗﾑ№(u:1,f:2,l:3)

        //一覧図作成SW(0:一覧図作成しない,1:一覧図作成)
        public short IchiranSw;

        //一覧図水平間隔[m]
        public double Haba;

        //底の座標
        //最小（0:u,1:f,2:l）
        public double[] JyoMin;

        //最大（0:u,1:f,2:l）
        public double[] JyoMax;

        //底の計測荷重
        //最小（0:u,1:f,2:l）
        public double[] JyoFMin;

        //最大（0:u,1:f,2:l）
        public double[] JyoFMax;

        //検尺記録
        public double[] SuiX;       //0:u,1:f,2:l
        public double[] SuiY;       //0:u,1:f,2:l
        public double[] SuiF;       //0:u,1:f,2:l

        //砂の種類(0:粘性土,1:砂)
        public short SunaType;

        //年間沈下測定SW(0:なし,1:あり)
        public short NenSw;

        //年間沈下面(方向[度])
        public double NenHk;

        //年間沈下点数
        public int NenCnt;

        //年間沈下座標(標準：0番井)
        public CPointD[] NenXY;

        //残留沈下点数
        public int ZanCnt;

        //残留沈下座標(標準：0番井)
        public CPointD[] ZanXY;

        //管周面(水平方向[kN/m])
        public double SuiKh;

        //周面計画SW(0:周面摩擦力計画しない,1:周面摩擦力計画する)
        public short SuiKSw;

        //周面摩擦力計画最小荷重[kN]
        public double CalFMin;

        //周面摩擦力計画最大荷重[kN]
        public double CalFMax;

        //周面摩擦力計画半径[m]
        public double CalFHan;

        //起動摩擦力計画SW(0:計画しない,1:計画する)
        public short KidouSw;

        //丸め計画SW(0:計画しない,1:計画する)
        public short MarumeSw;

        //設定水単位体積重量(gf/cm3)
        public double WaterWeight;

        //管の剛性(標準 0:計画しない)
        //CalAreaX, CalAreaY[u],[f],[l]
        public double[] CalAreaXF;
        /// <summary>
        /// Entries follow the u, f, l order used by the other three-element arrays in this class.
        /// </summary>
        public double[] CalAreaYF;

        //管の外半径
        //[u],[f],[l]
        public double[] CalRF;

        //管のパターン寸法(管底上の形状比率)
        public short CalS1F, CalS2F, CalS3F, CalS4F;

        //管の継ぎ手(ｸﾞﾗﾝﾄ継手)座標
        public CPointD CalTF;

        //管側荷重作用幅比率(標準2)
        public short CalCTypeF;

        //下層下端高さ(比率型)(標準1)
        public short CalGTypeF;

        //下層下端高さ(比率型)(標準2)
        public short CalGTypeB;

        //荷重作用モード(ﾌﾗｼﾞｬｯｸ下方har=0,上方har=1)
        //[u][l]
        public short[] CalFL;

        //錆びどめ寸法 ｸﾞﾗﾝｳﾞｨﾙ継手
        //左辺,上辺,右辺,下辺
        public CPointD[] CalAreaL;

        //[u][l]
        public double[] CalRL2;

        //管側荷重作用幅比率(標準1)
        public short CalS2L;

        //管側荷重作用幅比率(標準1)
        public short CalCTypeL;

        //下層下端高さ(比率型)(標準2)
        public short CalGTypeL;

        //許容安全率使用SW(0:未使用,1:使用)
        public short PAnzenSw;

        //計画データ番号ごとの安全率
        public double[] PAnzenVal;

        //表示SW
        //＞－１：非表示、＝－１：表示、０：計画表示
        public short[] DispFlag;

        //状態図表示方法
        public short DispMode;

        //グリッド線 0間隔 10計画図名
        public double GridB;
        /// <summary>
        /// GridB and GridS default to 0.0 and 10.0 in Initial.
        /// </summary>
        public double GridS;

        //用紙名
        public string PName;

        //用紙種類
        public string PKind;

        //方向 ? 縦方向 : 横方向
        public bool PMuki;

        //報告用紙サイズ(0:A4,1:B4,2:A3,3:B3,4:A2)
        public short FormSize;

        //上余白
        public int MarginTop;

        //下余白
        public int MarginBottom;

        //右余白
        public int MarginRight;

        //左余白
        public int MarginLeft;

        //図面高さ[mm]
        public int ZumenHight;

        //図面幅  [mm]
        public int ZumenWidth;

        //余白線からの図面位置X[mm]
        public double ZumenX;

        //余白線からの図面位置Y[mm]
        public double ZumenY;

        //図面尺[1/X]
        public int ZumenScale;

        //文字サイズ記録
        public double[] MojiSize;

        //経時変化出力SW(0:状態図のみ,1:経時変化図含む)
        public short CalMSw;

        //装置特性
        public short FlagDC;

        //カラー情報SW(0:白黒,1:カラー)
        public short ColorSw;

        //カラーマップSW(0:自有価値限定色,1:荷重大小格子色)
        public short ColorMap;

        //表示位置・点数
        //-1:計測点有り、0:計画線、1:孔口非表示、2:基礎非表示
        public short DrawBikouSw;

        /// <summary>
        /// Single position paired with DrawBikouSw; the arrays below pair one switch with one
        /// position per u, f, l entry.
        /// </summary>
        public CPointD DrawBikouXY;
        public short[] DrawJyoNSw;
        public short[] DrawJyoXSw;
        public CPointD[] DrawJyoNXY;
        public CPointD[] DrawJyoXXY;
        public short[] DrawSuiSw;
        public CPointD[] DrawSuiXY;

        //荷重-変位の表示位置
        public short[] DrawEnkSw;

        //状態図値丸め(0:整数、3：小数点以下３位)
        public short[] DrawKeta;

        //荷重-変位目盛SW(0:自動設定、-1:手動設定)
        public short DrawCFSw;

        //地中強度照査SW(0:しない,1:する)
        public short CalSw;

        /// <summary>
        /// Allocates every array at its fixed length and sets nothing else, so Bikou, PName and
        /// PKind stay null and all counts stay 0 until Initial.
        /// </summary>
        public CWEnk_Inf()
        {
            CalDate = new int[3];   //試験日付(y:m:d)
            CalTime = new int[3];   //試験時刻(h:m:s)

            JyoMin = new double[3];     //0:u,1:f,2:l
            JyoMax = new double[3];     //0:u,1:f,2:l
            JyoFMin = new double[3];    //0:u,1:f,2:l
            JyoFMax = new double[3];    //0:u,1:f,2:l

            SuiX = new double[3];       //0:u,1:f,2:l
            SuiY = new double[3];       //0:u,1:f,2:l
            SuiF = new double[3];       //0:u,1:f,2:l

            // Both coordinate arrays have MAX_NENCHAKU entries; NenCnt and ZanCnt are stored
            // separately and are not checked against this length here.
            NenXY = new CPointD[GlobalObjects.MAX_NENCHAKU];    //年間沈下座標
            ZanXY = new CPointD[GlobalObjects.MAX_NENCHAKU];    //年間残留座標

            CalAreaXF = new double[3];  //管の剛性CalAreaX, CalAreaY[u],[f],[l]
            CalAreaYF = new double[3];

            CalRF = new double[3];      //管のパターン寸法(外半径)[u],[f],[l]

            CalFL = new short[2];       //荷重作用モード(ﾌﾗｼﾞｬｯｸ下方har = 0, 上方har = 1)[u][l]

            CalAreaL = new CPointD[4];  //錆びどめ寸法 ｸﾞﾗﾝｳﾞｨﾙ継手左辺,上辺,右辺,下辺

            CalRL2 = new double[2];     //[u][l]

            // PAnzenVal uses the same MAX_ANZEN length as the arrays in CYaita_Inf.
            PAnzenVal = new double[GlobalObjects.MAX_ANZEN];

            // Initial loops over exactly 18, 16 and 8 entries for DispFlag, MojiSize and DrawKeta,
            // so each length here must change together with its loop.
            DispFlag = new short[18];

            MojiSize = new double[16];  //文字サイズ記録

            DrawJyoNSw = new short[3];
            DrawJyoXSw = new short[3];
            DrawJyoNXY = new CPointD[3];
            DrawJyoXXY = new CPointD[3];

            DrawSuiSw = new short[3];
            DrawSuiXY = new CPointD[3];

            DrawEnkSw = new short[GlobalObjects.MAX_ENKSW];

            DrawKeta = new short[8];
        }

        //初期化
        public void Initial()
        {
            // Resets every field in place, reusing the arrays made by the constructor, so any
            // reference already held to one of those arrays sees the new defaults.
            int i;

            //試験日時
            //試験日付(y:m:d)
            for (i = 0; i < 3; i++)
            {
                CalDate[i] = 0;
            }
            //試験時刻(h:m:s)
            for (i = 0; i < 3; i++)
            {
                CalTime[i] = 0;
            }

            Bikou = "";                  //備考

            CalFlag = 0;               //ｶﾗﾑ№

            IchiranSw = 0;             //一覧図作成SW(0:一覧図作成しない,1:一覧図作成)
            // Defaults to 0.1 rather than zero.
            Haba = 0.1;  //一覧表間隔[m] 2019/4/11

            //底の座標
            for (i = 0; i < 3; i++)
            {
                JyoMin[i] = 0.0;          //最小（0:u,1:f,2:l）
            }
            for (i = 0; i < 3; i++)
            {
                JyoMax[i] = 0.0;          //最大（0:u,1:f,2:l）
            }

            //底の計測荷重
            for (i = 0; i < 3; i++)
            {
                JyoFMin[i] = 0.0;         //最小（0:u,1:f,2:l）
            }
            for (i = 0; i < 3; i++)
            {
                JyoFMax[i] = 0.0;         //最大（0:u,1:f,2:l）
            }

            //検尺記録
            for (i = 0; i < 3; i++)
            {
                SuiX[i] = 0.0;           //0:u,1:f,2:l
            }
            for (i = 0; i < 3; i++)
            {
                SuiY[i] = 0.0;           //0:u,1:f,2:l
            }
            for (i = 0; i < 3; i++)
            {
                SuiF[i] = 0.0;           //0:u,1:f,2:l
            }

            SunaType = 0;              //砂の種類(0:粘性土,1:砂)

            NenSw = 0;                 //年間沈下測定SW(0:なし,1:あり)
            NenHk = 0.0;               //年間沈下面(方向[度])
            NenCnt = 0;                //年間沈下点数
            //年間沈下座標(標準：0番井)
            for (i = 0; i < GlobalObjects.MAX_NENCHAKU; i++)
            {
                NenXY[i] = new CPointD(0.0, 0.0);
            }

            ZanCnt = 0;                //残留沈下点数
            //残留沈下座標(標準：0番井)
            for (i = 0; i < GlobalObjects.MAX_NENCHAKU; i++)
            {
                ZanXY[i] = new CPointD(0.0, 0.0);
            }

            SuiKh = 0.0;               //管周面(水平方向[kN/m])
            //2019/4/9 荷重-変位ダイアログから移動
            SuiKSw = 1;               //周面計画SW(0:周面摩擦力計画しない,1:周面摩擦力計画する)

            //周面摩擦力計画荷重幅[kN]
            //周面摩擦力計画最小荷重[kN]
            CalFMin = 0.5;           //2019/4/9 荷重-変位ダイアログから移動

            //『マックス荷重』→「計画管長」に変更。2019/4/9.
            CalFMax = 9999.0;          //周面摩擦力計画最大荷重[kN]2019/4/9 荷重-変位ダイアログから移動

            //周面摩擦力計画半径[m]
            CalFHan = 1.0;          //2019/4/9 荷重-変位ダイアログから移動

            //起動摩擦力計画SW(0:計画しない,1:計画する)
            KidouSw = 1;

            //丸め計画SW(0:計画しない,1:計画する)
            MarumeSw = 1;

            //設定水単位体積重量(gf/cm3)
            WaterWeight = 10.0;

            //2019/4/9 管の剛性(標準 0:計画しない) 荷重-変位管タイプにて
            //CalAreaX, CalAreaY[u],[f],[l]
            CalAreaXF[0] = 0.0;
            // Only the third entry of each stiffness array defaults to 1.0; the first two stay
            // 0.0.
            CalAreaXF[1] = 0.0;
            CalAreaXF[2] = 1.0;
            CalAreaYF[0] = 0.0;
            CalAreaYF[1] = 0.0;
            CalAreaYF[2] = 1.0;

            //管の外半径
            //[u],[f],[l]
            CalRF[0] = 1.0;   //[u]
            // The middle entry defaults to 100.0, while the other two default to 1.0.
            CalRF[1] = 100.0;   //[f]
            CalRF[2] = 1.0;   //[l]

            //2019/4/9 管のパターン寸法(管底上の形状比率) 荷重-変位管タイプにて
            CalS1F = 2;    //管側荷重作用幅比率(標準2)
            CalS2F = 1;    //下層下端高さ(比率型)(標準1)
            CalS3F = 1;    //下層下端高さ(比率型)(標準2)
            CalS4F = 0;    //2019/4/9 筒状報告書にてSetup

            //2019/4/9 管の継ぎ手(ｸﾞﾗﾝﾄ継手)座標 荷重-変位管タイプにて
            CalTF = new CPointD(0.0, 0.0);

            //2019/4/9 荷重-変位管タイプにて
            //管側荷重作用幅比率(標準2)
            CalCTypeF = 2;
            //下層下端高さ(比率型)(標準2)
            CalGTypeF = 1;
            CalGTypeB = 2;

            //荷重作用モード(ﾌﾗｼﾞｬｯｸ下方har=0,上方har=1)
            //[u][l]
            CalFL[0] = 0;
            CalFL[1] = 0;

            //2019/4/9 錆びどめ寸法 ｸﾞﾗﾝｳﾞｨﾙ継手 荷重-変位管タイプにて
            //左辺,上辺,右辺,下辺
            for (i = 0; i < 4; i++)
            {
                CalAreaL[i] = new CPointD(0.0, 0.0);
            }

            //[u][l]
            CalRL2[0] = 1.0;
            CalRL2[1] = 1.0;

            //2019/4/9 荷重-変位管タイプにて
            //管側荷重作用幅比率(標準1)
            CalS2L = 1;

            //2019/4/9 荷重-変位管タイプにて
            //管側荷重作用幅比率(標準1)
            CalCTypeL = 1;

            //2019/4/9 荷重-変位管タイプにて
            //下層下端高さ(比率型)(標準2)
            CalGTypeL = 2;

            //2019/4/9 荷重-変位管タイプにて
            //許容安全率使用SW(0:未使用,1:使用)
            PAnzenSw = 0;

            //計画データ番号ごとの安全率
            for (i = 0; i < GlobalObjects.MAX_ANZEN; i++)
            {
                PAnzenVal[i] = 1.0;
            }

            //表示SW
            //＞－１：非表示、＝－１：表示、０：計画表示
            for (i = 0; i < 18; i++)
            {
                DispFlag[i] = 0;
            }

            // This must follow the zeroing loop. It sets 12 of the 18 flags to 1 and leaves
            // indexes 8, 10, 11, 12, 13 and 16 at 0.
            DispFlag[0] = DispFlag[1] = DispFlag[2] = DispFlag[3] = DispFlag[4] = 1;
            DispFlag[5] = DispFlag[6] = DispFlag[7] = DispFlag[9] = 1;
            DispFlag[14] = DispFlag[15] = DispFlag[17] = 1;

            DispMode = 1;   //状態図表示方法

            GridB = 0.0; //グリッド線 0間隔 10計画図名
            GridS = 10.0;

            PName = "";  //用紙名
            PKind = "A3";  //用紙種類
            PMuki = true;  //方向 ? 縦方向 : 横方向
            FormSize = 0;  //報告用紙サイズ(0:A4,1:B4,2:A3,3:B3,4:A2)

            MarginTop = 10;  //上余白
            MarginBottom = 10; //下余白
            MarginRight = 10; //右余白
            MarginLeft = 10;  //左余白

            ZumenHight = 257; //図面高さ[mm]
            ZumenWidth = 390; //図面幅[mm]
            ZumenX = 0.0;     //余白線からの図面位置X[mm]
            ZumenY = 0.0;     //余白線からの図面位置Y[mm]
            ZumenScale = 100;   //図面尺[1/X]

            for (i = 0; i < 16; i++)
            {
                MojiSize[i] = 4.0;   //文字サイズ記録
            }

            // These overrides must follow the fill with 4.0. In the end, indexes 3 and 9 are 2.5;
            // 5, 6 and 8 are 0.1; 14 and 15 are 1.0; 7 is 0.0; and the rest stay 4.0.
            MojiSize[3] = MojiSize[9] = 2.5;
            MojiSize[5] = MojiSize[6] = MojiSize[8] = 0.1;
            MojiSize[14] = 1.0;
            MojiSize[15] = 1.0;
            MojiSize[7] = 0.0;

            CalMSw = 1;   //経時変化出力SW(0:状態図のみ,1:経時変化図含む)

            FlagDC = 0;   //装置特性

            ColorSw = 1;   //カラー情報SW(0:白黒,1:カラー)
            ColorMap = 0;   //カラーマップSW(0:自有価値限定色,1:荷重大小格子色)

            //表示位置・点数
            //孔口
            DrawBikouSw = -1;
            DrawBikouXY = new CPointD(0.0, 0.0);
            //底
            for (i = 0; i < 3; i++)
            {
                // Every position switch starts at -1, and its coordinates start at the origin.
                DrawJyoNSw[i] = -1;
            }
            for (i = 0; i < 3; i++)
            {
                DrawJyoXSw[i] = -1;
            }
            for (i = 0; i < 3; i++)
            {
                DrawJyoNXY[i] = new CPointD(0.0, 0.0);
            }
            for (i = 0; i < 3; i++)
            {
                DrawJyoXXY[i] = new CPointD(0.0, 0.0);
            }
            //管底
            for (i = 0; i < 3; i++)
            {
                // Unlike the other draw switches, these start at 1.
                DrawSuiSw[i] = 1;
            }
            for (i = 0; i < 3; i++)
            {
                DrawSuiXY[i] = new CPointD(0.0, 0.0);
            }

            //荷重-変位の表示位置
            for (i = 0; i < GlobalObjects.MAX_ENKSW; i++)
            {
                DrawEnkSw[i] = -1;
            }

            // Set after the fill loop, so only entry 0 ends at 1 and all others stay -1.
            DrawEnkSw[0] = 1;

            //状態図値丸め(0:整数、3：小数点以下３位)
            for (i = 0; i < 8; i++)
            {
                // Every rounding entry starts at 3 decimal places.
                DrawKeta[i] = 3;
            }

            //荷重-変位目盛SW(0:自動設定、-1:手動設定)
            DrawCFSw = 1;

            //2019/4/9 荷重-変位ダイアログから移動
            CalSw = 0;  //地中強度照査SW(0:しない,1:する)
        }
    }

    /// <remarks>矢板条件情報</remarks>
    public class CYaita_Inf
    {
        //地中強度照査SW(0:未計算,1:照査済)
        public short CalFlag;      //荷重-変位画面へ移設

        public double X;           //仮想管心移動量[m]
        public double YT;          //矢板の円周上側変形量[m]
        public double YN;          //矢板の円周下側の変形量[m]
        public double Tau;         //矢板回転角[rad]
        public double A;           //有効矢板厚/全矢板厚 --> 補正係数
        public double FLm1;        //係数=1/3.29m
        public int FDmy;          //=0 ダミー
        public int DCnt;          //採用荷重深さ数
        public double[] DHk;
        public double[] DPp;
        public short[] DrawSw;     //矢板状態モード
        public CPointD[] DrawXY;

        /// <summary>
        /// All four arrays share the MAX_ANZEN length; values are set only by Initial.
        /// </summary>
        public CYaita_Inf()
        {
            DHk = new double[GlobalObjects.MAX_ANZEN];
            DPp = new double[GlobalObjects.MAX_ANZEN];

            DrawSw = new short[GlobalObjects.MAX_ANZEN];  //矢板状態モード
            DrawXY = new CPointD[GlobalObjects.MAX_ANZEN];
        }

        /// <summary>
        /// Zeroes the numbers and reuses the arrays. DrawSw entries become -1 and points become the
        /// origin.
        /// </summary>
        public void Initial()
        {
            CalFlag = 0;               //計算フラグ

            X = 0.0;                 //仮想管心移動量[m]
            YT = 0.0;                 //矢板の円周上側変形量[m]
            YN = 0.0;                 //矢板の円周下側の変形量[m]
            Tau = 0.0;                 //矢板回転角[rad]
            A = 0.0;                 //有効矢板厚/全矢板厚 --> 補正係数
            FLm1 = 0.0;
            FDmy = 0;                 //=0 ダミー
            DCnt = 0;

            for (int i = 0; i < GlobalObjects.MAX_ANZEN; i++)
            {
                DHk[i] = 0.0;
            }
            for (int i = 0; i < GlobalObjects.MAX_ANZEN; i++)
            {
                DPp[i] = 0.0;
            }
            for (int i = 0; i < GlobalObjects.MAX_ANZEN; i++)
            {
                DrawSw[i] = -1;          //矢板状態モード
            }
            for (int i = 0; i < GlobalObjects.MAX_ANZEN; i++)
            {
                DrawXY[i] = new CPointD(0.0, 0.0);
            }
        }
    }

    /// <remarks>グラフィック操作主体</remarks>
    public class CGamen
    {
        //グラフィックのワールド座標
        private double Zx;
        /// <summary>
        /// World coordinates handed to dcal_cvt as the origin on the world side of each conversion.
        /// </summary>
        private double Zy;

        //グラフィックの原点座標 (double型にできるだけ注意してください)
        private int Gx;
        /// <summary>
        /// Integer screen origin; it is passed to dcal_cvt as a double in both directions.
        /// </summary>
        private int Gy;

        //グラフィックの回転角
        private double Angle;
        /// <summary>
        /// Screen units per world unit; conversions from screen to world pass its reciprocal.
        /// </summary>
        private double Scale;

        //キャッシュ
        private double cosp;
        /// <summary>
        /// Cosine and sine of +Angle serve the world-to-screen direction, and those of -Angle serve
        /// the reverse; they are computed only in Initial.
        /// </summary>
        private double cosm;
        private double sinp;
        private double sinm;

        /// <summary>
        /// Sets nothing. Before Initial the cached cosines, sines and Scale are all 0, so
        /// screen-to-world conversions would pass 1.0/0, which is infinity.
        /// </summary>
        public CGamen()
        {
        }

        /// <remarks>初期化</remarks>
        public void Initial()
        {
            Zx = Zy = 0.0;
            // Puts the screen origin at the middle of the WindArea square, truncated, e.g.
            // WindArea 801 gives 400.
            Gx = Gy = (int)(GlobalObjects.WindArea * 0.5);
            Angle = 0.0;
            Scale = 5.0;    //倍率

            // With Angle 0 the cosines are 1 and the sines 0, so the conversions apply no
            // rotation.
            cosp = Math.Cos(Angle * Math.PI / 180.0);
            cosm = Math.Cos(-Angle * Math.PI / 180.0);
            sinp = Math.Sin(Angle * Math.PI / 180.0);
            sinm = Math.Sin(-Angle * Math.PI / 180.0);
        }

        //グラフィックの原点座標のセット
        public void SetZxy(double zx, double zy)
        {
            // Nothing is cached from these values, so the change applies from the next conversion.
            Zx = zx;
            Zy = zy;
        }

        public double GetScale()
        {
            return Scale;
        }

        public void SetScale(double scl)
        {
            // No range check; 0 makes every screen-to-world conversion divide by zero.
            Scale = scl;
        }

        //画面座標を実際の座標に変換
        public void mouse_xy(int mx, int my, out double xx, out double yy)
        {
            // Flips the row against WindArea before converting, the reverse of disp_xy's flip
            // after converting; e.g. with WindArea 800, row 100 enters dcal_cvt as 700. The screen
            // origin, inverse rotation, reciprocal scale and world origin mirror disp_xy's
            // arguments.
            GlobalObjects.dcal_cvt(mx, GlobalObjects.WindArea - my, Gx, Gy, cosm, sinm, 1.0 / Scale, Zx, Zy, out xx, out yy);
        }

        //画面座標を実際の座標に変換
        public void Cnv_G_to_K(ref double mx, ref double my)
        {
            // The double inputs are passed by value, so dcal_cvt writing its results into the same
            // variables through out cannot change the values it converts from; fractions are kept.
            GlobalObjects.dcal_cvt(mx, GlobalObjects.WindArea - my, Gx, Gy, cosm, sinm, 1.0 / Scale, Zx, Zy, out mx, out my);
        }

        //実際の座標を画面座標に表示
        public void disp_xy(double xx, double yy, out int mx, out int my)
        {
            double xxx;
            double yyy;
            // The flip against WindArea happens after converting, and the (int) casts then
            // truncate toward zero, e.g. 12.7 gives 12 and -3.6 gives -3.
            GlobalObjects.dcal_cvt(xx, yy, Zx, Zy, cosp, sinp, Scale, Gx, Gy, out xxx, out yyy);
            yyy = GlobalObjects.WindArea - yyy;
            mx = (int)xxx;
            my = (int)yyy;
        }

        //実際の座標を画面座標に変換
        public void Cnv_K_to_G(ref double mx, ref double my)
        {
            // Same as disp_xy but in place and without truncation.
            GlobalObjects.dcal_cvt(mx, my, Zx, Zy, cosp, sinp, Scale, Gx, Gy, out mx, out my);
            my = GlobalObjects.WindArea - my;
        }

        //倍率設定、返値は倍率
        public double CalScale(CPointD zmax, CPointD zmin, CPointD wmax, CPointD wmin, int sw)
        {
            double wx, wy, zx, zy;
            wx = wmax.x - wmin.x; wy = wmax.y - wmin.y;
            zx = zmax.x - zmin.x; zy = zmax.y - zmin.y;

            // Extents below 0.0001 count as empty, and that includes reversed min and max, which
            // give negative extents; with both empty the scale falls back to 5.0, which becomes
            // 4.5 when sw is 0.
            if (zx < 0.0001 && zy < 0.0001)
            {
                Scale = 5.0;
            }
            else
            {
                // When only one axis is empty, the other axis alone decides the scale.
                if (zx < 0.0001)
                {
                    Scale = wy / zy;
                }
                else if (zy < 0.0001)
                {
                    Scale = wx / zx;
                }
                else
                {
                    if (sw == 0) { Scale = Math.Min(wx / zx, wy / zy); }
                    else { Scale = Math.Max(wx / zx, wy / zy); }
                }
            }

            // The 0.9 margin applies only for sw 0, which is also the case that picks the smaller
            // ratio so the whole extent fits.
            if (sw == 0) { Scale *= 0.9; }

            return Scale;
        }

    }
}
