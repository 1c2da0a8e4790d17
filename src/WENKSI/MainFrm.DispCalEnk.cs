/*
 * Draws slope-stability results and soil data over the drawing panel through a Graphics.
 * disp_calenk draws slip circles: a radius line from the centre to each end, a drop line to the
 * stored end point, and the arc. disp_calline draws one straight line from the CalMinF start point
 * to its end point. disp_doshitu writes strength labels for each block. Each method turns model
 * coordinates into screen coordinates with Gamen.disp_xy and subtracts cntx/cnty to get
 * panel-relative pixels. Each one returns early when its WEnk_Inf switch is off, and CalFlag 5
 * selects disp_calline instead of disp_calenk.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WENKSI
{
	public partial class MainFrm : Form
	{
		/// <summary>
		/// Builds an outline of stored point indices for each qualifying block, then draws every
		/// DigitalMap entry that is selected, flagged for drawing or centred on CalMinF. Before
		/// drawing, the entry's start and end points are lifted onto the highest outline segment
		/// that crosses their x.
		/// </summary>
		private void disp_calenk(Graphics g,					// グラフィックスオブジェクト
                                 int cntx,						// 描画X基準位置
                                 int cnty)						// 描画Y基準位置
		{
			Pen aPen;
			int i,j,k,m ;
			int x_st,y_st ;
			int x_ed,y_ed ;
			int x_cn,y_cn ;
			int x_sv,y_sv ;
			// reten receives the point indices that get_BlkArea finds. Each row of n_block keeps
			// that block's copy, because reten is reused for the next block.
			int[] reten = new int[Sokuten.GetCount()+1] ;
			int[] line = new int[Line.GetCount()] ;
			int[] block = new int[Block.GetCount()] ;
			int[,] n_block = new int[Block.GetCount(),Sokuten.GetCount()+1] ;
			int rr ;
			double scale = Gamen.GetScale() ;
			double i_y3 ;

			CPointD i_sg,i_eg ;
			CPointD i_pt,i_pt1,i_pt2 ;
			CBlockZokusei i_bp ;
			CCalValue i_dm ;

            if (WEnk_Inf.CalSw == 0) { return; }			// すべりチェック表示ｽｲｯﾁOFF
            if (WEnk_Inf.DispFlag[10] == 0) { return; }		// 円弧等表示ｽｲｯﾁOFF
			// This CalFlag 5 case is drawn by disp_calline, which returns for every other CalFlag.
			if(WEnk_Inf.CalFlag == 5){ return; }				// 設計指針節杭は表示しない

			// 計算ﾌﾞﾛｯｸｾｯﾄ
			ChkLPInfo(1) ;
			
			// ブロックフラグ初期化
			for(i=0;i<Block.GetCount();i++)
				block[i]=0 ;
			
			// 区分情報を求める
			for(i=0;i<Block.GetCount();i++){
				i_bp = Block.GetZokusei(i) ;
				// Only blocks with a non-negative pen number and WaterSw 0 or 4 get an outline.
				// The others keep block[i] = 0 and are ignored when end points are adjusted.
				if(i_bp.GetPenNo() >= 0){
					if(i_bp.GetWaterSw() == 0 || i_bp.GetWaterSw() == 4){
						// block[i] is the get_BlkArea result plus one and is then used as the
						// number of reten entries copied. It must not exceed the n_block row width
						// of Sokuten.GetCount()+1.
						block[i]=get_BlkArea(reten,line,i_bp.GetPoint().x,
											 i_bp.GetPoint().y)+1 ;
						// A result of zero or less gives block[i] <= 1, so the block is marked as
						// having no outline.
						if(block[i] <= 1){
							block[i] = 0 ;
						}
						else {
							for(j=0;j<block[i];j++){
								n_block[i,j]=reten[j] ;
							}
						}
					}
				}
			}
			
			line = null ;
			reten = null ;

			// 載荷を表示する
			for(k=0;k<DigitalMap.GetCount();k++){
				i_dm = DigitalMap.GetValue(k) ;
				// 10E-6 is 1e-5, so a centre within 0.00001 of the CalMinF centre on both axes
				// counts as the same circle.
				if (k == Sel_Cno || i_dm.GetDrawCSw() != 0 || 
                  (Math.Abs(i_dm.GetCXY().x - CalMinF.GetCXY().x) < 10E-6 &&
                   Math.Abs(i_dm.GetCXY().y - CalMinF.GetCXY().y) < 10E-6) ){

					// ペン
					if(k == Sel_Cno)
						aPen = new Pen(Color.Yellow);
					else
						aPen = new Pen(Color.Lime);
				
					// 開始・終了ＸＹ座標
					i_sg = i_dm.GetSGXY();
					// i_sg and i_eg start as the stored end points. Their y may be raised below,
					// while GetSGXY/GetEGXY are read again later for the unraised positions.
					i_eg = i_dm.GetEGXY();

					// 地盤線と接続状態を求める
					for(i=0;i<Block.GetCount();i++){
						i_bp = Block.GetZokusei(i) ;
						// Blocks with fewer than four recorded indices are skipped. So are blocks
						// whose x range lies wholly to the right or wholly to the left of both end
						// points.
						if(block[i] >= 4){

							// 区分ﾌﾞﾛｯｸが開始・終了X座標より右側はﾊﾟｽ
							if(i_bp.GetXYMin().x+0.00001>i_sg.x && i_bp.GetXYMin().x+0.00001>i_eg.x){
							}
							// 区分ﾌﾞﾛｯｸが開始・終了X座標より左側はﾊﾟｽ
							else if(i_bp.GetXYMax().x-0.00001<i_sg.x && i_bp.GetXYMax().x-0.00001<i_eg.x){
							}
							else{
								// Pass 0 adjusts the start point and pass 1 adjusts the end point,
								// using the same segment walk.
								for(j=0;j<2;j++){
									if(j==0)
										i_pt = i_sg ;
									else
										i_pt = i_eg ;
									// Consecutive index pairs in n_block form the outline segments
									// of block i.
									for(m=0;m<block[i]-1;m++){
										i_pt1 = Sokuten.GetZokusei(n_block[i,m]).GetPoint();
										i_pt2 = Sokuten.GetZokusei(n_block[i,m+1]).GetPoint();

										// A segment lying entirely left or entirely right of the
										// point, with a 0.00001 tolerance, cannot cross its x and
										// is skipped.
										if((i_pt1.x+0.00001 < i_pt.x ) && (i_pt2.x+0.00001 < i_pt.x)){
										}
										else if((i_pt1.x-0.00001 > i_pt.x)&& (i_pt2.x-0.00001 > i_pt.x)){
										}
										else{
											// A vertical segment gives its higher end. Otherwise
											// the height is interpolated: for (0,2) to (10,6) at
											// x=5, y3 = 2 + 4*5/10 = 4.
											if(Math.Abs(i_pt1.x - i_pt2.x) < 0.00001)
												i_y3 = Math.Max(i_pt1.y, i_pt2.y);
											else
												i_y3 = i_pt1.y + (i_pt2.y-i_pt1.y)*
													(i_pt.x - i_pt1.x)/(i_pt2.x-i_pt1.x);
											// The point is only ever raised. Across all segments
											// and blocks it ends at the largest crossing height
											// found, or keeps its y if nothing crosses.
											if(i_pt.y < i_y3)
												i_pt.y = i_y3 ;
										}
									}
							        // The adjusted y is written back explicitly to the start or
							        // end point for this pass.
							        if(j == 0)
							        	i_sg.y = i_pt.y ;
						        	else
							        	i_eg.y = i_pt.y ;
                                }
							}
						}
					}

					// 画面座標に変換して、線を引く
					Gamen.disp_xy(i_dm.GetCXY().x,i_dm.GetCXY().y,out x_cn,out y_cn) ;
					// After the loop, x_ed/y_ed hold the unadjusted end point and x_sv/y_sv the
					// unadjusted start point. Both are needed as the arc's radial end points.
					x_ed=y_ed=x_sv=y_sv=0 ;
					for(j=0;j<2;j++){
						if(j==0)
							Gamen.disp_xy(i_sg.x,i_sg.y,out x_st,out y_st);
						else
							Gamen.disp_xy(i_eg.x,i_eg.y,out x_st,out y_st);
						// This is a loose visibility test. On each axis, at least one of the two
						// endpoints must be past each panel edge, so lines crossing the panel are
						// still drawn.
						if((x_cn >= cntx || x_st >= cntx)&& 
					   (y_cn >= cnty || y_st >= cnty)&&
					   (x_cn <= cntx+picpanel.Width || x_st <= cntx+picpanel.Width)&&
					   (y_cn <= cnty+picpanel.Height || y_st <= cnty+picpanel.Height))
							g.DrawLine(aPen,x_cn-cntx,y_cn-cnty,x_st-cntx,y_st-cnty);

						// This converts the unadjusted stored point for the same pass, so the
						// second line joins the lifted point to its original position.
						if(j==0)
							Gamen.disp_xy(i_dm.GetSGXY().x,i_dm.GetSGXY().y,out x_ed,out y_ed);
						else
							Gamen.disp_xy(i_dm.GetEGXY().x,i_dm.GetEGXY().y,out x_ed,out y_ed);
                        // The drop line is drawn only when the lift moved the point by more than
                        // one pixel vertically.
                        if (Math.Abs(y_st - y_ed) > 1.0 &&
						   (x_st >= cntx || x_ed >= cntx)&& 
						   (y_st >= cnty || y_ed >= cnty)&&
						   (x_st <= cntx+picpanel.Width || x_ed <= cntx+picpanel.Width)&&
						   (y_st <= cnty+picpanel.Height || y_ed <= cnty+picpanel.Height))
							g.DrawLine(aPen,x_st-cntx,y_st-cnty,x_ed-cntx,y_ed-cnty);
						// Only the start point's original position is saved, because x_ed/y_ed are
						// overwritten by the end point in pass 1.
						if(j==0){
							x_sv=x_ed ;
							y_sv=y_ed ;
						}
					}
					// 画面座標に変換して、円弧を引く
					rr = (int)(i_dm.GetRR()*scale+0.5) ;
					// The vertical test spans only y_cn to y_cn+rr, the lower half of the circle's
					// box.
					if((x_cn-rr >= cntx || x_cn+rr >= cntx)&& 
					   (y_cn >= cnty || y_cn+rr >= cnty)&&
					   (x_cn-rr <= cntx+picpanel.Width || x_cn+rr <= cntx+picpanel.Width)&&
					   (y_cn <= cnty+picpanel.Height || y_cn+rr <= cnty+picpanel.Height)){
						// The arc goes through the raw device context with a GDI pen of the same
						// colour as aPen.
						IntPtr hdc = g.GetHdc() ;
						IntPtr h_pen ;
						if(k == Sel_Cno)
							h_pen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(255, 255, 0));
						else
							h_pen = GDI.CreatePen(PenStyles.PS_SOLID, 1, GDI.RGB(0, 255, 0));
					   
						IntPtr pPen = GDI.SelectObject(hdc, h_pen);
						// The box is the circle's bounding square. The arc runs from the radial
						// through the original end point to the radial through the original start
						// point.
						GDI.Arc(hdc,x_cn-rr-cntx,y_cn-rr-cnty,x_cn+rr-cntx,y_cn+rr-cnty,
							x_ed-cntx,y_ed-cnty,x_sv-cntx,y_sv-cnty) ;
						// The previous pen is selected back before the new one is deleted. The HDC
						// must be released before the Graphics is used again.
						GDI.SelectObject(hdc, pPen);
						GDI.DeleteObject(h_pen);
						g.ReleaseHdc(hdc) ;
					}
		
					// A new managed pen is created for each drawn entry, so it is disposed here
					// inside the loop.
					aPen.Dispose();
				}
			}
            //20/02/07 Add(S) メモリーリーク対策
            block = null;
			n_block = null ;
            //20/02/07 Add(E) メモリーリーク対策
        }

        /// <summary>
        /// Used only when CalFlag is 5. It draws the CalMinF start-to-end segment in lime.
        /// </summary>
        private void disp_calline(Graphics g,					// グラフィックスオブジェクト
                                  int cntx,						// 描画X基準位置
                                  int cnty)						// 描画Y基準位置
		{
			int x_st,y_st ;
			int x_ed,y_ed ;

			if(WEnk_Inf.CalSw == 0){return;}			// すべりチェック表示ｽｲｯﾁOFF
			if(WEnk_Inf.DispFlag[10] == 0){return;}		// 円弧等表示ｽｲｯﾁOFF
			if(WEnk_Inf.CalFlag != 5){return;}			// 設計指針節杭だけ表示する

			Gamen.disp_xy(CalMinF.GetSGXY().x,CalMinF.GetSGXY().y,out x_st,out y_st) ;
			Gamen.disp_xy(CalMinF.GetEGXY().x,CalMinF.GetEGXY().y,out x_ed,out y_ed) ;
			// The line is skipped only when both ends lie beyond the same panel edge. A segment
			// crossing a corner outside the panel may still be drawn.
			if(x_st < cntx  && x_ed < cntx)
				return ;
			if(y_st < cnty  && y_ed < cnty)
				return ;
			if(x_st > cntx+picpanel.Width && x_ed > cntx+picpanel.Width)
				return ;
			if(y_st > cnty+picpanel.Height && y_ed > cnty+picpanel.Height)
				return ;

			g.DrawLine(Pens.Lime,x_st-cntx,y_st-cnty,x_ed-cntx,y_ed-cnty) ;
		}

        /// <summary>
        /// Writes each visible block's label at its draw position. Depending on flags, this is a
        /// symbol, a strength block of several lines, a single strength line, or just its number.
        /// </summary>
        private void disp_doshitu(Graphics g,					// グラフィックスオブジェクト
                                  int cntx,						// 描画X基準位置
                                  int cnty)						// 描画Y基準位置
		{
			Font	MyFont ;			// ﾌｫﾝﾄ
			string	moji;				// 文字列
			SizeF size;					// 文字列寸法
			float fsize;				// ﾌｫﾝﾄｻｲｽﾞ
			int i;
			int x,y;
			CBlockZokusei bp;			// 区分ﾌﾞﾛｯｸｾｯﾄｸﾗｽﾎﾟｲﾝﾀ
			double scale = Gamen.GetScale() ;
			double wper ;
			double tan,mui;
			int y_lim = int.MaxValue;				
			double f1,scale2 ;

			if(WEnk_Inf.DispFlag[11] == 0){return;}		// 土質強度表示ｽｲｯﾁOFF
			
			// The font size in pixels is MojiSize[1]/1000 × ZumenScale × scale. For example,
			// 3/1000 × 100 × 4 = 1.2 px, and anything under 1 draws nothing.
			fsize = (float)(WEnk_Inf.MojiSize[1]/1000.0*
				      WEnk_Inf.ZumenScale*scale);
			if(fsize < 1){return ;}
			MyFont= new Font("ＭＳ ゴシック", 
						   fsize, 
						   System.Drawing.GraphicsUnit.Pixel) ;

			// wper scales tan φ and scale2 scales tan φs. Both stay 1 unless PAnzenSw and DispMode
			// are both nonzero.
			scale2 = wper = 1 ;
			if(WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0){
				wper = WEnk_Inf.PAnzenVal[7] ;
				scale2 = WEnk_Inf.PAnzenVal[16] ;
			}
			// 表示位置
			for(i=0;i<Block.GetCount();i++){
				bp = Block.GetZokusei(i);
				// DrawMuki 1 stacks one item per line, and 2 writes everything on one line. Any
				// other non-negative value draws nothing in the strength branch.
				if(bp.GetPenNo() >= 0 && bp.GetDrawMuki() >= 0){
					Gamen.disp_xy(bp.GetDrawXY().x,bp.GetDrawXY().y,
								  out x,out y);
					// Only the anchor point is tested, so a label that starts inside the panel may
					// run past its edge.
					if(x >= cntx && x <= cntx+picpanel.Width
						&& y >= cnty && y <= cnty+picpanel.Height){
						if(WEnk_Inf.MojiSize[15] > 0){
							// For WaterSw 1 or 2 a symbol is drawn: a triangle whose apex is at
							// the anchor and whose base is fsize/2 above it. Below it come five
							// lines whose half-width shrinks from fsize to 0.2·fsize as they step
							// down by 0.2·fsize.
							if(bp.GetWaterSw() == 1 || bp.GetWaterSw() == 2){
								// ハッチ
								g.DrawLine(Pens.Lime,x-cntx,y-cnty,x-cntx-fsize*0.5f,y-cnty-fsize*0.5f);
								g.DrawLine(Pens.Lime,x-cntx-fsize*0.5f,y-cnty-fsize*0.5f,x-cntx+fsize*0.5f,y-cnty-fsize*0.5f);
								g.DrawLine(Pens.Lime,x-cntx,y-cnty,x-cntx+fsize*0.5f,y-cnty-fsize*0.5f);
								// The bound 1.001 keeps the rat = 1.0 line despite rounding in the
								// repeated += 0.2.
								for(double rat=0.2;rat<1.001;rat+=0.2)
									g.DrawLine(Pens.Lime,x-cntx-(float)(((fsize*(1.2-rat)))),y-cnty+(float)((fsize*rat)),x-cntx+(float)((fsize*(1.2-rat))),y-cnty+(float)((fsize*rat)));
							}
							else{
								float epy ;
								double si ;
								// si is compared with the block's y range to choose the w and w'
								// lines.
								si = ZanSuii(bp.GetPoint().x,ZenSuii(),0) ;
								// f1 multiplies c and K. It takes PAnzenVal[8], or PAnzenVal[17]
								// for TutiSw 1 or 4, only when PAnzenSw and DispMode are both set.
								f1 = 1 ;
								// 飽和時の粘着力
								if(WEnk_Inf.PAnzenSw != 0 && WEnk_Inf.DispMode != 0){
									if(bp.GetTutiSw() != 1 && bp.GetTutiSw() != 4)
										f1 = WEnk_Inf.PAnzenVal[8];
									else
										f1 = WEnk_Inf.PAnzenVal[17];
								}
								if(bp.GetXYMin().y <= bp.GetXYMax().y+0.0000001){ 
								if(bp.GetDrawMuki() == 1){
									// epy moves down by 1.2·fsize after each printed line.
									epy = (float)(y - cnty) ;
									// w is shown if the block top is above si, and w' if its
									// bottom is below si. A block spanning si shows both.
									if(bp.GetXYMax().y > si+0.0000001){
										moji = string.Format("ｗ ={0, 6:F" + WEnk_Inf.DrawKeta[1].ToString() + "} kN/m3",e_marume(get_PAnzenW(i,2,0),1));
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
									}
									if(bp.GetXYMin().y < si-0.0000001){
										moji = string.Format("ｗ'={0, 6:F" + WEnk_Inf.DrawKeta[1].ToString() + "} kN/m3",e_marume(get_PAnzenW(i,3,0),1));
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
									}

									// 粘着力c
									moji = "";
									// With K zero only c0 is shown, and a zero c0 is hidden unless
									// DrawCFSw is 1. With K nonzero, K=2, c0=-5, f1=1 and
									// DrawKeta[2]=2 give "ｃ =  2.00･z-5.00 kN/m2".
									if(Math.Abs(bp.GetK()) < 0.000001){
										if(Math.Abs(bp.GetC0()) < 0.000001){
											if(WEnk_Inf.DrawCFSw == 1)
												moji = string.Format("ｃ ={0, 6:F" + WEnk_Inf.DrawKeta[2].ToString() + "} kN/m2", e_marume(bp.GetC0()*f1,2));
										}
										else
											moji = string.Format("ｃ ={0, 6:F" + WEnk_Inf.DrawKeta[2].ToString() + "} kN/m2", e_marume(bp.GetC0()*f1,2));
									}
									else{
										moji = string.Format("ｃ ={0, 6:F" + WEnk_Inf.DrawKeta[2].ToString() + "}･z", e_marume(bp.GetK()*f1,2));
										if(Math.Abs(bp.GetC0()) < 0.000001)
											moji +=" kN/m2" ;
										else if(bp.GetC0() > 0.000001)
											moji += string.Format("+{0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "} kN/m2",e_marume(bp.GetC0()*f1,2)); 
										else
											moji += string.Format("-{0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "} kN/m2",e_marume((-1.0*bp.GetC0()*f1),2)); 
									}
									if(moji != ""){
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
									}

									// 内部摩擦角φ
									tan = Math.Tan(bp.GetF()*Math.PI/180.0) ;
									tan *= wper ;
									mui = e_marume(Math.Atan(tan)/Math.PI*180.0,3);
									moji = "";
									if(Math.Abs(mui) < 0.00000001){
										if(WEnk_Inf.DrawCFSw == 1)
											moji = string.Format("φ ={0, 3:F" + WEnk_Inf.DrawKeta[3].ToString() + "} ﾟ",mui);
									}
									else
										moji = string.Format("φ ={0, 3:F" + WEnk_Inf.DrawKeta[3].ToString() + "} ﾟ",mui);
									if(moji != ""){
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
									}
									// 残留強さ
									if(WEnk_Inf.CalFlag == 0 && Math.Abs(bp.GetRu()) > 0.000001){
										g.DrawString(string.Format("Ｒu={0, 6:F3}",bp.GetRu()), MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
									}
									// 砂杭
									if(WEnk_Inf.CalFlag == 0 && bp.GetSunaSw() != 0 && bp.GetSunaAs() > 0.00000001){
										moji = "（砂杭）";
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
										moji = string.Format("Ａs={0, 6:F3}",bp.GetSunaAs());
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
										if(WEnk_Inf.SunaType != 2){
											moji = string.Format("ｎ ={0, 6:F3}",bp.GetSunaN());
											g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
												epy, StringFormat.GenericTypographic); 
											epy += fsize * 1.2f;
										}
										moji = string.Format("Ｗs={0, 6:F" + WEnk_Inf.DrawKeta[1].ToString() + "} kN/m3",e_marume(get_PAnzenS(i,3,0),1));
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;

										// 内部摩擦角φs
										tan = Math.Tan(bp.GetSunaF()*Math.PI/180.0) ;
										tan *= scale2 ;
										mui = e_marume(Math.Atan(tan)/Math.PI*180.0,3);
										// SunaType 2 or 4 labels the scaled sand angle φm, and
										// every other type labels it φs.
										if(WEnk_Inf.SunaType == 2 || WEnk_Inf.SunaType == 4)
											moji = string.Format("φm={0, 3:F" + WEnk_Inf.DrawKeta[3].ToString() + "} ﾟ",mui);
										else
											moji = string.Format("φs={0, 3:F" + WEnk_Inf.DrawKeta[3].ToString() + "} ﾟ",mui);
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											epy, StringFormat.GenericTypographic); 
										epy += fsize * 1.2f;
										// c/pとＵ
										if(WEnk_Inf.SunaType == 0 || WEnk_Inf.SunaType == 4){
											moji = string.Format("c/p={0, 6:F3}",bp.GetSunaCP());
											g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
												epy, StringFormat.GenericTypographic); 
											epy += fsize * 1.2f;
											moji = string.Format("Ｕ ={0, 6:F3}",bp.GetSunaU());
											g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
												epy, StringFormat.GenericTypographic); 
											epy += fsize * 1.2f;
										}
									}
								}
								else if(bp.GetDrawMuki() == 2){
									moji = "";
									if(bp.GetXYMax().y > si +0.0000001)
										moji += string.Format("ｗ={0, 4:F" + WEnk_Inf.DrawKeta[1].ToString() + "}kN/m3 ",e_marume(get_PAnzenW(i,2,0),1));
									if(bp.GetXYMin().y < si -0.0000001)
										moji += string.Format("ｗ'={0, 4:F" + WEnk_Inf.DrawKeta[1].ToString() + "}kN/m3 ",e_marume(get_PAnzenW(i,3,0),1));
									if(Math.Abs(bp.GetK()) < 0.000001){
										if(Math.Abs(bp.GetC0()) < 0.000001){
											if(WEnk_Inf.DrawCFSw == 1)
												moji += string.Format("ｃ={0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "}kN/m2 ", e_marume(bp.GetC0()*f1,2));
										}
										else
											moji += string.Format("ｃ={0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "}kN/m2 ", e_marume(bp.GetC0()*f1,2));
									}
									else{
										moji += string.Format("ｃ={0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "}･z", e_marume(bp.GetK()*f1,2));
										if(Math.Abs(bp.GetC0()) < 0.000001)
											moji +="kN/m2 " ;
										else if(bp.GetC0() > 0.000001)
											moji += string.Format("+{0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "}kN/m2 ",e_marume(bp.GetC0()*f1,2)); 
										else
											moji += string.Format("-{0, 4:F" + WEnk_Inf.DrawKeta[2].ToString() + "}kN/m2 ",e_marume((-1.0*bp.GetC0()*f1),2)); 
									}

									// 内部摩擦角φ
									tan = Math.Tan(bp.GetF()*Math.PI/180.0) ;
									tan *= wper ;
									mui = e_marume(Math.Atan(tan)/Math.PI*180.0,3);
									if(Math.Abs(mui) < 0.00000001){
										if(WEnk_Inf.DrawCFSw == 1)
											moji += string.Format("φ={0, 1:F" + WEnk_Inf.DrawKeta[3].ToString() + "}ﾟ ",mui);
									}
									else
										moji += string.Format("φ={0, 1:F" + WEnk_Inf.DrawKeta[3].ToString() + "}ﾟ ",mui);
									// 残留強さ
									if(WEnk_Inf.CalFlag == 0 && Math.Abs(bp.GetRu()) > 0.000001)
										moji += string.Format("Ｒu={0, 4:F3} ",bp.GetRu());
									g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
										y - cnty, StringFormat.GenericTypographic); 
									// 砂杭
									if(WEnk_Inf.CalFlag == 0 && bp.GetSunaSw() != 0 && bp.GetSunaAs() > 0.00000001){
										moji = "（砂杭）";
										moji += string.Format("Ａs={0, 4:F3} ",bp.GetSunaAs());
										if(WEnk_Inf.SunaType != 2)
											moji += string.Format("ｎ={0, 4:F3} ",bp.GetSunaN());
										moji += string.Format("Ｗs={0, 4:F" + WEnk_Inf.DrawKeta[1].ToString() + "}kN/m3 ",e_marume(get_PAnzenS(i,3,0),1));
										// 内部摩擦角φs
										tan = Math.Tan(bp.GetSunaF()*Math.PI/180.0) ;
										tan *= scale2 ;
										mui = e_marume(Math.Atan(tan)/Math.PI*180.0,3);
										if(WEnk_Inf.SunaType == 2 || WEnk_Inf.SunaType == 4)
											moji += string.Format("φm={0, 1:F" + WEnk_Inf.DrawKeta[3].ToString() + "}ﾟ ",mui);
										else
											moji += string.Format("φs={0, 1:F" + WEnk_Inf.DrawKeta[3].ToString() + "}ﾟ ",mui);
										// c/pとＵ
										if(WEnk_Inf.SunaType == 0 || WEnk_Inf.SunaType == 4){
											moji += string.Format("c/p={0, 4:F3} ",bp.GetSunaCP());
											moji += string.Format("Ｕ={0, 4:F3} ",bp.GetSunaU());
										}
										g.DrawString(moji, MyFont, Brushes.Lime, x - cntx,  
											y+fsize*1.2f - cnty, StringFormat.GenericTypographic); 
									}
								}
								}
							}
						}
						else{
							// When MojiSize[15] is not positive, only the block number is written.
							// MeasureString centres it on the anchor, and the int.MaxValue width
							// means it never wraps.
							moji = string.Format("({0})",bp.GetDrawNo());
							size = g.MeasureString(moji, MyFont,y_lim, StringFormat.GenericTypographic); 
							g.DrawString(moji, MyFont, Brushes.Lime, x - cntx-size.Width*0.5f,  
								y - cnty , StringFormat.GenericTypographic); 
						}
					}
				}
			}
			// The font is created only after both early returns, so each path that reaches here
			// disposes it once.
			MyFont.Dispose();
		}
	}
}
