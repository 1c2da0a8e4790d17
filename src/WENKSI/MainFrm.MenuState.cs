/*
 * Shows, hides, enables and disables the main form's menu items and toolbar buttons from state
 * held in WEnk_Inf, Yaita_Inf and ProtectValues. MenuYPpVal rebuilds the menu entries that list
 * values from the Yaita_Inf arrays, scaled and cut at the YN depth, and shows each entry's value
 * as its caption. MenuFlagL and MenuCalEx both set the same four result-related items from CalFlag
 * and CalSw, and they reach the same result, so they can be called in either order. MenuProtect
 * switches the save, print, export and calculation commands on or off together from one flag.
 */
using System;
using System.Windows.Forms;
using AECLicense2;

namespace WENKSI	{
	public partial class MainFrm	{		//メインフォーム

		
		
		////**MenuClick**////
		
		//外力メニュー
		
		void MenuYPpVal()
		{
		    // Scale applied to every DPp value; it stays 1 unless the condition below replaces it.
		    double       dVALU = 1;
		    double[]     WDH , WP;
		    int          cnt;
		    int          n;
		    int          k;

		    // Counts the entries actually made visible; after the loop it decides whether the two
		    // parent menus are shown at all.
		    n = 0;
		    // The scale comes from PAnzenVal[11] only when both PAnzenSw and DispMode are nonzero;
		    // if either is zero, the raw DPp values are listed.
		    if(WEnk_Inf.PAnzenSw != 0  &&  WEnk_Inf.DispMode != 0)	{
		      dVALU = WEnk_Inf.PAnzenVal[11];
		    }
		    // Every one of the 32 entry pairs is hidden first, so entries left from an earlier
		    // call can't stay on screen when the new data has fewer values; the loop below makes
		    // visible only the entries it fills.
		    Yaita1ToolStripMenuItem.Visible  = YaitaB1ToolStripMenuItem.Visible = false;
		    Yaita2ToolStripMenuItem.Visible  = YaitaB2ToolStripMenuItem.Visible = false;
		    Yaita3ToolStripMenuItem.Visible  = YaitaB3ToolStripMenuItem.Visible = false;
		    Yaita4ToolStripMenuItem.Visible  = YaitaB4ToolStripMenuItem.Visible = false;
		    Yaita5ToolStripMenuItem.Visible  = YaitaB5ToolStripMenuItem.Visible = false;
		    Yaita6ToolStripMenuItem.Visible  = YaitaB6ToolStripMenuItem.Visible = false;
		    Yaita7ToolStripMenuItem.Visible  = YaitaB7ToolStripMenuItem.Visible = false;
		    Yaita8ToolStripMenuItem.Visible  = YaitaB8ToolStripMenuItem.Visible = false;
		    Yaita9ToolStripMenuItem.Visible  = YaitaB9ToolStripMenuItem.Visible = false;
		    Yaita10ToolStripMenuItem.Visible = YaitaB10ToolStripMenuItem.Visible = false;
		    Yaita11ToolStripMenuItem.Visible = YaitaB11ToolStripMenuItem.Visible = false;
		    Yaita12ToolStripMenuItem.Visible = YaitaB12ToolStripMenuItem.Visible = false;
		    Yaita13ToolStripMenuItem.Visible = YaitaB13ToolStripMenuItem.Visible = false;
		    Yaita14ToolStripMenuItem.Visible = YaitaB14ToolStripMenuItem.Visible = false;
		    Yaita15ToolStripMenuItem.Visible = YaitaB15ToolStripMenuItem.Visible = false;
		    Yaita16ToolStripMenuItem.Visible = YaitaB16ToolStripMenuItem.Visible = false;
		    Yaita17ToolStripMenuItem.Visible = YaitaB17ToolStripMenuItem.Visible = false;
		    Yaita18ToolStripMenuItem.Visible = YaitaB18ToolStripMenuItem.Visible = false;
		    Yaita19ToolStripMenuItem.Visible = YaitaB19ToolStripMenuItem.Visible = false;
		    Yaita20ToolStripMenuItem.Visible = YaitaB20ToolStripMenuItem.Visible = false;
		    Yaita21ToolStripMenuItem.Visible = YaitaB21ToolStripMenuItem.Visible = false;
		    Yaita22ToolStripMenuItem.Visible = YaitaB22ToolStripMenuItem.Visible = false;
		    Yaita23ToolStripMenuItem.Visible = YaitaB23ToolStripMenuItem.Visible = false;
		    Yaita24ToolStripMenuItem.Visible = YaitaB24ToolStripMenuItem.Visible = false;
		    Yaita25ToolStripMenuItem.Visible = YaitaB25ToolStripMenuItem.Visible = false;
		    Yaita26ToolStripMenuItem.Visible = YaitaB26ToolStripMenuItem.Visible = false;
		    Yaita27ToolStripMenuItem.Visible = YaitaB27ToolStripMenuItem.Visible = false;
		    Yaita28ToolStripMenuItem.Visible = YaitaB28ToolStripMenuItem.Visible = false;
		    Yaita29ToolStripMenuItem.Visible = YaitaB29ToolStripMenuItem.Visible = false;
		    Yaita30ToolStripMenuItem.Visible = YaitaB30ToolStripMenuItem.Visible = false;
		    Yaita31ToolStripMenuItem.Visible = YaitaB31ToolStripMenuItem.Visible = false;
		    Yaita32ToolStripMenuItem.Visible = YaitaB32ToolStripMenuItem.Visible = false;
		    // There is nothing to list when YT does not exceed YN by more than 1e-8 or there are
		    // no data points; the parent menus are hidden and the method returns before any array
		    // is touched.
		    if(Yaita_Inf.YT < Yaita_Inf.YN + 0.00000001  ||  
		       Yaita_Inf.DCnt <= 0)  {
		      矢板受働土圧配置ToolStripMenuItem.Visible = 矢板受働土圧配置2ToolStripMenuItem.Visible = false;
		      return;
		    }
		    // The first depth must be at or above YN. This also makes sure that, in the cut-off
		    // loop, every entry before the first one below YN is at or above YN.
		    if(Yaita_Inf.DHk[0] < Yaita_Inf.YN)	{
		      矢板受働土圧配置ToolStripMenuItem.Visible = 矢板受働土圧配置2ToolStripMenuItem.Visible = false;
		      return;
		    }
		    // The arrays are copied into local buffers so the interpolation below can change the
		    // last depth and value without changing Yaita_Inf; the values are multiplied by dVALU
		    // while copying.
		    cnt = Yaita_Inf.DCnt;
		    WDH = new double[cnt];
		    WP  = new double[cnt];
		    for(k=0; k<Yaita_Inf.DCnt; k++)	{
		      WDH[k] = Yaita_Inf.DHk[k];
		      WP [k] = Yaita_Inf.DPp[k] * dVALU;
		    }
		    // Finds the first point whose depth is below YN, replaces its value with one
		    // interpolated at YN and cuts the list there. With DHk 10, 6, 2, DPp 0, 8, 16, YN 4
		    // and a scale of 1, k=2 gives 8 + (16-8)*(4-6)/(2-6) = 12 at depth 4, and cnt becomes
		    // 3. If no depth is below YN, cnt stays DCnt and all points are kept.
		    for(k=1; k<Yaita_Inf.DCnt; k++)	{
		      if(WDH[k] < Yaita_Inf.YN)	{
		        double    WW;
		        WW = WP[k-1];
		        // The divisor can't be zero because WDH[k] is below YN and WDH[k-1] is at or above
		        // it, so the difference is strictly negative.
		        WP[k] = WW + (WP[k] - WW) * (Yaita_Inf.YN - WDH[k-1]) / (WDH[k] - WDH[k-1]);
		        WDH[k] = Yaita_Inf.YN;
		        // cnt limits the display loop to the points up to and including the interpolated
		        // one.
		        cnt    = k + 1;
		        break;
		      }
		    }
		    // Values of 1e-5 or less are not listed. In the example above, the leading 0 is
		    // skipped, and 8 and 12 go to the second and third entries.
		    for(k=0; k<cnt; k++)	{
		      if(WP[k] > 0.00001)	{
		        // A value within 1e-5 of the one just before it is skipped. The comparison is with
		        // the previous array element even when that element was itself skipped, not with
		        // the last value shown.
		        if(k > 0  &&  Math.Abs(WP[k-1]-WP[k]) < 0.00001)	{
		          continue;
		        }
		        // Index k selects entry k+1 in both menus, so an entry's position follows the
		        // point's index and not the count of values shown. Every index of 31 or more
		        // writes to entry 32, so the last such value is the one that remains.
		        switch(k)		{
		        case 0:
		          Yaita1ToolStripMenuItem.Visible = YaitaB1ToolStripMenuItem.Visible = true;
		          // The caption is the value with three decimals, right-aligned in eight
		          // characters; 12 becomes "  12.000".
		          Yaita1ToolStripMenuItem.Text    = YaitaB1ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 1:
		          Yaita2ToolStripMenuItem.Visible = YaitaB2ToolStripMenuItem.Visible = true;
		          Yaita2ToolStripMenuItem.Text    = YaitaB2ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 2:
		          Yaita3ToolStripMenuItem.Visible = YaitaB3ToolStripMenuItem.Visible = true;
		          Yaita3ToolStripMenuItem.Text    = YaitaB3ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 3:
		          Yaita4ToolStripMenuItem.Visible = YaitaB4ToolStripMenuItem.Visible = true;
		          Yaita4ToolStripMenuItem.Text    = YaitaB4ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 4:
		          Yaita5ToolStripMenuItem.Visible = YaitaB5ToolStripMenuItem.Visible = true;
		          Yaita5ToolStripMenuItem.Text    = YaitaB5ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 5:
		          Yaita6ToolStripMenuItem.Visible = YaitaB6ToolStripMenuItem.Visible = true;
		          Yaita6ToolStripMenuItem.Text    = YaitaB6ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 6:
		          Yaita7ToolStripMenuItem.Visible = YaitaB7ToolStripMenuItem.Visible = true;
		          Yaita7ToolStripMenuItem.Text    = YaitaB7ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 7:
		          Yaita8ToolStripMenuItem.Visible = YaitaB8ToolStripMenuItem.Visible = true;
		          Yaita8ToolStripMenuItem.Text    = YaitaB8ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 8:
		          Yaita9ToolStripMenuItem.Visible = YaitaB9ToolStripMenuItem.Visible = true;
		          Yaita9ToolStripMenuItem.Text    = YaitaB9ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 9:
		          Yaita10ToolStripMenuItem.Visible = YaitaB10ToolStripMenuItem.Visible = true;
		          Yaita10ToolStripMenuItem.Text    = YaitaB10ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 10:
		          Yaita11ToolStripMenuItem.Visible = YaitaB11ToolStripMenuItem.Visible = true;
		          Yaita11ToolStripMenuItem.Text    = YaitaB11ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 11:
		          Yaita12ToolStripMenuItem.Visible = YaitaB12ToolStripMenuItem.Visible = true;
		          Yaita12ToolStripMenuItem.Text    = YaitaB12ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 12:
		          Yaita13ToolStripMenuItem.Visible = YaitaB13ToolStripMenuItem.Visible = true;
		          Yaita13ToolStripMenuItem.Text    = YaitaB13ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 13:
		          Yaita14ToolStripMenuItem.Visible = YaitaB14ToolStripMenuItem.Visible = true;
		          Yaita14ToolStripMenuItem.Text    = YaitaB14ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 14:
		          Yaita15ToolStripMenuItem.Visible = YaitaB15ToolStripMenuItem.Visible = true;
		          Yaita15ToolStripMenuItem.Text    = YaitaB15ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 15:
		          Yaita16ToolStripMenuItem.Visible = YaitaB16ToolStripMenuItem.Visible = true;
		          Yaita16ToolStripMenuItem.Text    = YaitaB16ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 16:
		          Yaita17ToolStripMenuItem.Visible = YaitaB17ToolStripMenuItem.Visible = true;
		          Yaita17ToolStripMenuItem.Text    = YaitaB17ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 17:
		          Yaita18ToolStripMenuItem.Visible = YaitaB18ToolStripMenuItem.Visible = true;
		          Yaita18ToolStripMenuItem.Text    = YaitaB18ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 18:
		          Yaita19ToolStripMenuItem.Visible = YaitaB19ToolStripMenuItem.Visible = true;
		          Yaita19ToolStripMenuItem.Text    = YaitaB19ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 19:
		          Yaita20ToolStripMenuItem.Visible = YaitaB20ToolStripMenuItem.Visible = true;
		          Yaita20ToolStripMenuItem.Text    = YaitaB20ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 20:
		          Yaita21ToolStripMenuItem.Visible = YaitaB21ToolStripMenuItem.Visible = true;
		          Yaita21ToolStripMenuItem.Text    = YaitaB21ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 21:
		          Yaita22ToolStripMenuItem.Visible = YaitaB22ToolStripMenuItem.Visible = true;
		          Yaita22ToolStripMenuItem.Text    = YaitaB22ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 22:
		          Yaita23ToolStripMenuItem.Visible = YaitaB23ToolStripMenuItem.Visible = true;
		          Yaita23ToolStripMenuItem.Text    = YaitaB23ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 23:
		          Yaita24ToolStripMenuItem.Visible = YaitaB24ToolStripMenuItem.Visible = true;
		          Yaita24ToolStripMenuItem.Text    = YaitaB24ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 24:
		          Yaita25ToolStripMenuItem.Visible = YaitaB25ToolStripMenuItem.Visible = true;
		          Yaita25ToolStripMenuItem.Text    = YaitaB25ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 25:
		          Yaita26ToolStripMenuItem.Visible = YaitaB26ToolStripMenuItem.Visible = true;
		          Yaita26ToolStripMenuItem.Text    = YaitaB26ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 26:
		          Yaita27ToolStripMenuItem.Visible = YaitaB27ToolStripMenuItem.Visible = true;
		          Yaita27ToolStripMenuItem.Text    = YaitaB27ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 27:
		          Yaita28ToolStripMenuItem.Visible = YaitaB28ToolStripMenuItem.Visible = true;
		          Yaita28ToolStripMenuItem.Text    = YaitaB28ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 28:
		          Yaita29ToolStripMenuItem.Visible = YaitaB29ToolStripMenuItem.Visible = true;
		          Yaita29ToolStripMenuItem.Text    = YaitaB29ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 29:
		          Yaita30ToolStripMenuItem.Visible = YaitaB30ToolStripMenuItem.Visible = true;
		          Yaita30ToolStripMenuItem.Text    = YaitaB30ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        case 30:
		          Yaita31ToolStripMenuItem.Visible = YaitaB31ToolStripMenuItem.Visible = true;
		          Yaita31ToolStripMenuItem.Text    = YaitaB31ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        default:
		          Yaita32ToolStripMenuItem.Visible = YaitaB32ToolStripMenuItem.Visible = true;
		          Yaita32ToolStripMenuItem.Text    = YaitaB32ToolStripMenuItem.Text    = string.Format("{0,8:F3}", 
		            WP[k]);
		          break;
		        }
		        n++;
		      }
		    }
		    // The parent menus are shown only if at least one entry passed the filters; otherwise
		    // an empty submenu would appear.
		    if(n == 0)  {
		      矢板受働土圧配置ToolStripMenuItem.Visible = 矢板受働土圧配置2ToolStripMenuItem.Visible = false;
		    }
		    else {
		      矢板受働土圧配置ToolStripMenuItem.Visible = 矢板受働土圧配置2ToolStripMenuItem.Visible = true;
		    }
		    // The local buffers are released here; nothing else refers to them after the method
		    // returns.
		    WDH = null;
		    WP  = null;
		}

		////**ENDMenuClick**////

		////**Functions**////
		
		public void MenuFlagL()
		{
			// A CalFlag of 5 disables all five items whatever CalSw is. Otherwise 円弧中心領域 is always
			// enabled, and the other four also need a nonzero CalSw.
			if(WEnk_Inf.CalFlag == 5)	{

				円弧中心領域ToolStripMenuItem.Enabled			= false;
				すべり円追加記入ToolStripMenuItem.Enabled		= false;
				安全率配置ToolStripMenuItem.Enabled			= false;
				結果表示ToolStripMenuItem.Enabled			= false;
				コンター編集KToolStripMenuItem.Enabled		= false;
			}
			else	{
				円弧中心領域ToolStripMenuItem.Enabled			= true;
				// For these four items the result is "enabled only when CalFlag is not 5 and CalSw
				// is nonzero", the same rule that MenuCalEx applies.
				すべり円追加記入ToolStripMenuItem.Enabled		= (WEnk_Inf.CalSw == 0) ? false : true;
				安全率配置ToolStripMenuItem.Enabled			= (WEnk_Inf.CalSw == 0) ? false : true;
				結果表示ToolStripMenuItem.Enabled			= (WEnk_Inf.CalSw == 0) ? false : true;
				コンター編集KToolStripMenuItem.Enabled		= (WEnk_Inf.CalSw == 0) ? false : true;
			}
		}
		
		/// <summary>
		/// Enables or disables the placement, editing and result commands depending on whether
		/// CalSw is nonzero; the result items also follow CalFlag.
		/// </summary>
		public void MenuCalEx()
		{
			
			// A CalSw of zero disables every item listed here, including both copies of each
			// paired item, such as the main menu entry and its second copy ending in 2.
			if(WEnk_Inf.CalSw == 0)	{
				水平外力配置ToolStripMenuItem.Enabled		    = 
            水平外力配置2ToolStripMenuItem.Enabled      = false;
				矢板受働土圧配置ToolStripMenuItem.Enabled		= 
            矢板受働土圧配置2ToolStripMenuItem.Enabled  = false;
				すべり円追加記入ToolStripMenuItem.Enabled		= false;
				安全率配置ToolStripMenuItem.Enabled			= false;
				結果表示ToolStripMenuItem.Enabled			= false;
				コンター編集KToolStripMenuItem.Enabled		= false;
				作図枠配置ToolStripMenuItem.Enabled			= false;
				業務名配置ToolStripMenuItem.Enabled			= false;
				土質条件ToolStripMenuItem.Enabled		        = 
            土質条件2ToolStripMenuItem.Enabled          = false;
				上載荷重配置ToolStripMenuItem.Enabled	        = 
            上載荷重配置2ToolStripMenuItem.Enabled      = false;
			}
			else	{
				水平外力配置ToolStripMenuItem.Enabled			=
            水平外力配置2ToolStripMenuItem.Enabled      = true;
				矢板受働土圧配置ToolStripMenuItem.Enabled		= 
            矢板受働土圧配置2ToolStripMenuItem.Enabled  = true;
				// The check is against CalFlag 5 here, and against CalSw in MenuFlagL. For these
				// four items both methods give the same state, so the last one called never
				// contradicts the first.
				すべり円追加記入ToolStripMenuItem.Enabled		= (WEnk_Inf.CalFlag == 5) ? false : true;
				安全率配置ToolStripMenuItem.Enabled			= (WEnk_Inf.CalFlag == 5) ? false : true;
				結果表示ToolStripMenuItem.Enabled			= (WEnk_Inf.CalFlag == 5) ? false : true;
				コンター編集KToolStripMenuItem.Enabled		= (WEnk_Inf.CalFlag == 5) ? false : true;
				作図枠配置ToolStripMenuItem.Enabled			= true;
				// 業務名配置 is enabled only when Bikou is non-empty, even though CalSw is nonzero.
				業務名配置ToolStripMenuItem.Enabled			= (WEnk_Inf.Bikou.Length == 0) ? false : true;
				土質条件ToolStripMenuItem.Enabled			    = 
            土質条件2ToolStripMenuItem.Enabled          = true;
				上載荷重配置ToolStripMenuItem.Enabled			= 
            上載荷重配置2ToolStripMenuItem.Enabled      = true;
			}
		}
	
		/// <summary>
		/// Turns the save, save-as, print, drawing-file export and calculation commands on or off
		/// as one group, with toolbar buttons and menu items kept in step.
		/// </summary>
		public void MenuProtect()
		{
			// A venvtype of 0 disables every command in the group; any other value enables all of
			// them, with no partial state.
			if(ProtectValues.venvtype == 0)	{
				上書き保存SToolStripMenuItem.Enabled    = false;
				上書き保存SToolStripButton.Enabled      = false;
				名前を付けて保存AToolStripMenuItem.Enabled= false;
				印刷PToolStripMenuItem.Enabled          = false;
				印刷PToolStripButton.Enabled            = false;
				作図データファイル出力ToolStripMenuItem.Enabled= false;
				計算CToolStripMenuItem.Enabled          = false;
				帳票印刷ToolStripButton.Enabled         = false;
			}
			else	{
				上書き保存SToolStripMenuItem.Enabled    = true;
				上書き保存SToolStripButton.Enabled      = true;
				名前を付けて保存AToolStripMenuItem.Enabled= true;
				印刷PToolStripMenuItem.Enabled          = true;
				印刷PToolStripButton.Enabled            = true;
				作図データファイル出力ToolStripMenuItem.Enabled= true;
				計算CToolStripMenuItem.Enabled          = true;
				帳票印刷ToolStripButton.Enabled         = true;
			}
		}


	};

	////**ENDFunctions**////
}
