/*
 * Holds the block attribute dialog, point deletion, offset line entry and the load menus for the
 * main form, all working on the shared Block, Sokuten and Line collections and the form's
 * selection fields. BlockSetShow copies one block's attributes into the reused BlockDlg, shows it
 * modally, and on OK writes back only the values that changed. It then sets DataFlag, and calls
 * PltDatClr only for changes to calculation values. ten_del and the sen_offset methods are driven
 * by mouse clicks, with Disp_Sw[0] as the step (85, 96, 97). Sel_Lno, Sel_Pno, Sels_Lno, Sels_Pno,
 * newPnt and newCnt carry the selection and the pending points between calls. MenuJyoVal and
 * MenuSuiVal rebuild the load menu items from WEnk_Inf, scaled by PAnzenVal factors when PAnzenSw
 * and DispMode are both nonzero.
 */
using System;
using System.Windows.Forms;

namespace WENKSI
{
    /// <summary>
    /// 親フォーム
    /// </summary>
	public partial class MainFrm:Form
	{
		/// <summary>
		/// Returns true only when the dialog closes with OK. wSw ranks the edits: 0 means none, 1
		/// means only display settings changed (draw flag, draw number, fill colour, calc
		/// switches), and 2 means a calculation value changed. Display edits set 1 only while wSw
		/// is still 0, so they never lower an earlier 2.
		/// </summary>
		bool BlockSetShow(int blkno)
		{
			bool ret;
			ret=false;
			short c;
			short wSw=0;
			int t;
			int i;
			double w;
			CBlockZokusei bz=Block.GetZokusei(blkno);
			// Water switch values 1 and 2 share the outer radio button rdoWaterSw12, and 3 and 4
			// have their own buttons. Any other value, including 0, selects rdoWaterSw0.
			if((bz.GetWaterSw()==1 || bz.GetWaterSw()==2 ) && bz.GetWaterSw()!=0) BlockDlg.rdoWaterSw12.Checked=true;
			else if(bz.GetWaterSw()==3) BlockDlg.rdoWaterSw3.Checked=true;
			else if(bz.GetWaterSw()==4) BlockDlg.rdoWaterSw4.Checked=true;
			else BlockDlg.rdoWaterSw0.Checked=true;

			// The inner pair tells 1 from 2. Every value except 2 selects rdoWaterSw1, so the pair
			// already has a choice if the user switches to it.
			if(bz.GetWaterSw()==2) BlockDlg.rdoWaterSw2.Checked=true;
			else BlockDlg.rdoWaterSw1.Checked=true;
			// The 1/2 sub-group is hidden when KidouSw is 1.
			BlockDlg.grpWaterSw12.Visible=(WEnk_Inf.KidouSw==1)?false:true;

			// Tuti switch values 1..4 map to combo indexes 0..3. Out-of-range values show index 0,
			// so on OK they are written back as 1 and count as a change; for example, a stored 0
			// becomes 1 and sets wSw to 2.
			if(bz.GetTutiSw()>0 && bz.GetTutiSw()<5) BlockDlg.cmbTutiSw.SelectedIndex=bz.GetTutiSw()-1;
			else BlockDlg.cmbTutiSw.SelectedIndex=0;

			if(bz.GetDrawFlag()==0) BlockDlg.rdoDrawFlag0.Checked=true;
			else BlockDlg.rdoDrawFlag1.Checked=true;

			// The draw number is shown as an integer. On OK it is parsed with Convert.ToInt32,
			// which throws on non-integer text after earlier fields have already been written into
			// bz.
			BlockDlg.txtDrawNo.Text=string.Format("{0:0}",bz.GetDrawNo());
			BlockDlg.lblFillClr.BackColor=bz.GetFillClr();
			// The colour list is rebuilt on every call. Index 0 is the set colour, followed by one
			// entry for each other block whose pen number is zero or more. The selection is reset
			// to 0 and is not read back here.
			BlockDlg.cmbBlkColor.Items.Clear();
			BlockDlg.cmbBlkColor.Items.Add("設定色");
			for(i=0;i<Block.GetCount();i++){
				if(Block.GetZokusei(i).GetPenNo()>=0 && i!=blkno){
					BlockDlg.cmbBlkColor.Items.Add("ブロック"+i);
				}
			}
			BlockDlg.cmbBlkColor.SelectedIndex=0;

			BlockDlg.txtW1.Text=string.Format("{0:0.0000}",bz.GetW1());
			BlockDlg.txtW2.Text=string.Format("{0:0.0000}",bz.GetW2());
			BlockDlg.txtW3.Text=string.Format("{0:0.0000}",bz.GetW3());
			// The mapping is inverted: checked means WCalSw 0. The write-back at the OK step uses
			// the same inversion.
			BlockDlg.chkWCalSw.Checked=(bz.GetWCalSw()==0)?true:false;
			BlockDlg.txtK.Text=string.Format("{0:0.0000}",bz.GetK());
			BlockDlg.txtC0.Text=string.Format("{0:0.0000}",bz.GetC0());
			BlockDlg.txtF.Text=string.Format("{0:0.0000}",bz.GetF());
			BlockDlg.txtRu.Text=string.Format("{0:0.0000}",bz.GetRu());
			// The Ru label and textbox are shown only when CalFlag is 0.
			if(WEnk_Inf.CalFlag==0){
				BlockDlg.lblRuN.Visible=BlockDlg.lblRuC.Visible=BlockDlg.txtRu.Visible=true;
			}else{
				BlockDlg.lblRuN.Visible=BlockDlg.lblRuC.Visible=BlockDlg.txtRu.Visible=false;
			}

			BlockDlg.chkSunaSw.Checked=(bz.GetSunaSw()==0)?false:true;
			BlockDlg.txtSunaAs.Text=string.Format("{0:0.0000}",bz.GetSunaAs());
			BlockDlg.txtSunaN.Text=string.Format("{0:0.0000}",bz.GetSunaN());
			BlockDlg.txtSunaW1.Text=string.Format("{0:0.0000}",bz.GetSunaW1());
			BlockDlg.txtSunaW3.Text=string.Format("{0:0.0000}",bz.GetSunaW3());
			BlockDlg.chkSCalSw.Checked=(bz.GetSCalSw()==0)?true:false;
			BlockDlg.txtSunaF.Text=string.Format("{0:0.0000}",bz.GetSunaF());
			BlockDlg.txtSunaCP.Text=string.Format("{0:0.0000}",bz.GetSunaCP());
			BlockDlg.txtSunaU.Text=string.Format("{0:0.0000}",bz.GetSunaU());
			// SunaType 2 or 4 shows the φm caption, and every other type shows φs.
			if(WEnk_Inf.SunaType==2 || WEnk_Inf.SunaType==4){
				BlockDlg.lblSunaF_t.Text="内部摩擦角　φm";
			}else{
				BlockDlg.lblSunaF_t.Text="内部摩擦角　φs";
			}
			// The CP and U fields are visible only for SunaType 4 or for values outside 1..3, such
			// as 0 or 5.
			if(WEnk_Inf.SunaType==1){
				BlockDlg.lblSunaCP.Visible=false;
				BlockDlg.txtSunaCP.Visible=false;
				BlockDlg.lblSunaU.Visible=false;
				BlockDlg.txtSunaU.Visible=false;
			}else if(WEnk_Inf.SunaType==2){
				BlockDlg.lblSunaCP.Visible=false;
				BlockDlg.txtSunaCP.Visible=false;
				BlockDlg.lblSunaU.Visible=false;
				BlockDlg.txtSunaU.Visible=false;
			}else if(WEnk_Inf.SunaType==3){
				BlockDlg.lblSunaCP.Visible=false;
				BlockDlg.txtSunaCP.Visible=false;
				BlockDlg.lblSunaU.Visible=false;
				BlockDlg.txtSunaU.Visible=false;
			}else if(WEnk_Inf.SunaType==4){
				BlockDlg.lblSunaCP.Visible=true;
				BlockDlg.txtSunaCP.Visible=true;
				BlockDlg.lblSunaU.Visible=true;
				BlockDlg.txtSunaU.Visible=true;
			}else{
				BlockDlg.lblSunaCP.Visible=true;
				BlockDlg.txtSunaCP.Visible=true;
				BlockDlg.lblSunaU.Visible=true;
				BlockDlg.txtSunaU.Visible=true;
			}
			// The whole sand group is shown only when CalFlag is 0. Inside it, the Wm labels are
			// hidden for SunaType 0.
			if(WEnk_Inf.CalFlag==0){
				BlockDlg.grpSuna.Visible=true;
				if(WEnk_Inf.SunaType==0 ) BlockDlg.lblSunaWm1.Visible=BlockDlg.lblSunaWm3.Visible=BlockDlg.lblSunaWmC.Visible=false;
				else BlockDlg.lblSunaWm1.Visible=BlockDlg.lblSunaWm3.Visible=BlockDlg.lblSunaWmC.Visible=true;
			}else{
				BlockDlg.grpSuna.Visible=false;
			}
			// When PAnzenSw is nonzero, the factor labels show PAnzenVal entries 7, 15 and 16 to
			// four decimals. Otherwise those labels and the Tuti combo are hidden.
			if(WEnk_Inf.PAnzenSw==0 ){
				BlockDlg.lblTutiSw.Visible=false;
				BlockDlg.cmbTutiSw.Visible=false;
				BlockDlg.lblPAnzenMsg.Visible=false;
				BlockDlg.lblW12.Visible=false;
				BlockDlg.lblC.Visible=false;
				BlockDlg.lblF.Visible=false;
				BlockDlg.lblSunaWs.Visible=false;
				BlockDlg.lblSunaF.Visible=false;
			}else{
				BlockDlg.lblF.Text=string.Format("{0:0.0000}",WEnk_Inf.PAnzenVal[7]);
				BlockDlg.lblSunaWs.Text=string.Format("{0:0.0000}",WEnk_Inf.PAnzenVal[15]);
				BlockDlg.lblSunaF.Text=string.Format("{0:0.0000}",WEnk_Inf.PAnzenVal[16]);
				BlockDlg.lblTutiSw.Visible=true;
				BlockDlg.cmbTutiSw.Visible=true;
				BlockDlg.lblPAnzenMsg.Visible=true;
				BlockDlg.lblW12.Visible=true;
				BlockDlg.lblC.Visible=true;
				BlockDlg.lblF.Visible=true;
				BlockDlg.lblSunaWs.Visible=true;
				BlockDlg.lblSunaF.Visible=true;
			}
			// On OK each control is read back in order. A value is written to bz only when it
			// differs from the stored one, and each write raises wSw.
			if(BlockDlg.ShowDialog()==DialogResult.OK){
				// The radio buttons are turned back into the water switch code: 1 or 2 from the
				// inner pair, then 3, 4, or 0 when none of those is checked.
				if(BlockDlg.rdoWaterSw12.Checked){
					if(BlockDlg.rdoWaterSw1.Checked)	c=1;
					else	c=2;
				}else if(BlockDlg.rdoWaterSw3.Checked){
					c=3;
				}else if(BlockDlg.rdoWaterSw4.Checked){
					c=4;
				}else{
					c=0;
				}
				if(bz.GetWaterSw()!=c ){
					bz.SetWaterSw( c );
					wSw=2;
				}
				// The combo index is turned back into a 1-based Tuti switch value.
				c=(short)(BlockDlg.cmbTutiSw.SelectedIndex+1);
				if(bz.GetTutiSw()!=c){
					bz.SetTutiSw(c);
					wSw=2;
				}
				if(BlockDlg.rdoDrawFlag0.Checked) c=0;
				else	c=1;
				if(bz.GetDrawFlag()!=c){
					bz.SetDrawFlag(c);
					if(wSw==0) wSw=1;
				}
				t=Convert.ToInt32(BlockDlg.txtDrawNo.Text);
				if(bz.GetDrawNo()!=t){
					bz.SetDrawNo(t);
					if(wSw==0) wSw=1;
				}
				if(bz.GetFillClr()!=BlockDlg.lblFillClr.BackColor){
					bz.SetFillClr(BlockDlg.lblFillClr.BackColor);
					if(wSw==0) wSw=1;
				}
				// Floating values count as changed only when they differ by more than 1.0e-5. For
				// example, a stored 2.5 shown as "2.5000" parses back to 2.5 with a difference of
				// 0, so SetW1 is not called and wSw stays as it was.
				w=Convert.ToDouble(BlockDlg.txtW1.Text);
				if(Math.Abs(bz.GetW1()-w)>1.0e-5){
					bz.SetW1( w );
					wSw=2;
				}
				w=Convert.ToDouble(BlockDlg.txtW2.Text);
				if(Math.Abs(bz.GetW2()-w)>1.0e-5){
					bz.SetW2( w );
					wSw=2;
				}
				w=Convert.ToDouble(BlockDlg.txtW3.Text);
				if(Math.Abs(bz.GetW3()-w)>1.0e-5){
					bz.SetW3( w );
					wSw=2;
				}
				c=(short)((BlockDlg.chkWCalSw.Checked)?(short)0:(short)1);
				if(bz.GetWCalSw() != c){
					bz.SetWCalSw( c );
					if(wSw==0) wSw=1;
				}
				w=Convert.ToDouble(BlockDlg.txtK.Text);
				if(Math.Abs(bz.GetK()-w)>1.0e-5){
					bz.SetK( w );
					wSw=2;
				}
				w=Convert.ToDouble(BlockDlg.txtC0.Text);
				if(Math.Abs(bz.GetC0()-w)>1.0e-5){
					bz.SetC0(w);
					wSw=2;
				}
				w=Convert.ToDouble(BlockDlg.txtF.Text);
				if(Math.Abs(bz.GetF()-w)>1.0e-5){
					bz.SetF( w );
					wSw=2;
				}
				w=Convert.ToDouble(BlockDlg.txtRu.Text);
				if(Math.Abs(bz.GetRu()-w)>1.0e-5){
					bz.SetRu( w );
					wSw=2;
				}
				// This checkbox is not inverted: checked stores 1.
				c=(short)((BlockDlg.chkSunaSw.Checked)?(short)1:(short)0);
				if(bz.GetSunaSw() != c ){
					bz.SetSunaSw( c );
					wSw=2;
				}
				// The test uses the value just written, so when the sand box is cleared the sand
				// fields are neither parsed nor changed in bz.
				if(bz.GetSunaSw()!=0){
					w=Convert.ToDouble(BlockDlg.txtSunaAs.Text);
					if(Math.Abs(bz.GetSunaAs()-w)>1.0e-5){
						bz.SetSunaAs( w );
						wSw=2;
					}
					w=Convert.ToDouble(BlockDlg.txtSunaN.Text);
					if(Math.Abs(bz.GetSunaN()-w)>1.0e-5){
						bz.SetSunaN(w);
						wSw=2;
					}
					w=Convert.ToDouble(BlockDlg.txtSunaW1.Text);
					if(Math.Abs(bz.GetSunaW1()-w)>1.0e-5){
						bz.SetSunaW1( w );
						wSw=2;
					}
					w=Convert.ToDouble(BlockDlg.txtSunaW3.Text);
					if(Math.Abs(bz.GetSunaW3()-w)>1.0e-5){
						bz.SetSunaW3( w );
						wSw=2;
					}
					c=(short)((BlockDlg.chkSCalSw.Checked)?0:1);
					if(bz.GetSCalSw() != c ){
						bz.SetSCalSw( c );
						if( wSw==0 ) wSw=1;
					}
					w=Convert.ToDouble(BlockDlg.txtSunaF.Text);
					if(Math.Abs(bz.GetSunaF()-w)>1.0e-5){
						bz.SetSunaF( w );
						wSw=2;
					}
					w=Convert.ToDouble(BlockDlg.txtSunaCP.Text);
					if(Math.Abs(bz.GetSunaCP()-w)>1.0e-5){
						bz.SetSunaCP( w );
						wSw=2;
					}
					w=Convert.ToDouble(BlockDlg.txtSunaU.Text);
					if(Math.Abs(bz.GetSunaU()-w)>1.0e-5){
						bz.SetSunaU( w );
						wSw=2;
					}
				}

				// Any change marks the data as modified. Only level 2 also calls PltDatClr.
				if(wSw>=1 ){
					DataFlag=true;
				}
				if(wSw==2){
					PltDatClr();
				}
				ret=true;
			}
			// After the first showing the dialog switches to manual placement, so later calls
			// position it by its Location property.
			if( BlockDlg.StartPosition!=FormStartPosition.Manual){
				BlockDlg.StartPosition=FormStartPosition.Manual;
			}
			return(ret);
		}

		/// <summary>
		/// 空洞データの削除
		/// </summary>
		/// <param name="xx">クリック位置のX座標</param>
		/// <param name="yy">クリック位置のY座標</param>
		void ten_del(double xx,double yy)
		{
			// A negative result from SelSokuten means no point is near the click, and nothing is
			// changed.
			Sel_Pno=Sokuten.SelSokuten(xx,yy);
			if(Sel_Pno<0 ) return;
			int j;
			int cnt=0;
			// Every active line (flag 0 or more) that has the picked point as its start or end is
			// marked in Sels_Lno, so the redraw highlights it.
			for(j=0;j< Line.GetCount() ;j++){
				CLineZokusei lx=Line.GetZokusei(j);
				if(lx.GetFlag()>=0){
					if(lx.GetPnoSt() == Sel_Pno || lx.GetPnoEd() == Sel_Pno){
						Sels_Lno[j]=1;                       // 色変え
						cnt++;
					}
				}
			}
			// Confirmation is asked only when connected lines exist. A point with no lines is
			// deleted without asking.
			if( cnt>0 ){
				Sels_Pno[Sel_Pno]=1;                             // 同定　
				pictureBox1.Refresh();
				DialogResult ret;
				ret=MessageBox.Show("点と関連線分を削除します。よろしいですか？","確認",MessageBoxButtons.YesNo);
				// The point's highlight is cleared before the answer is handled, whichever button
				// was pressed.
				Sels_Pno[Sel_Pno]=0;
				if(ret==DialogResult.No ){
					// On No, every line mark up to GetMaxCount is cleared and the selection is
					// reset, leaving the data untouched.
					for(j=0;j< Line.GetMaxCount() ;j++) Sels_Lno[j]=0;
					Sel_Pno=-1;
					pictureBox1.Refresh();
					return;
				}
				// The marked lines are deleted and their marks cleared, followed by PltDatClr
				// because the line set changed.
				for(j=0;j< Line.GetCount() ;j++){
					if(Sels_Lno[j]==1 ){
						Line.DelLine(j);
						Sels_Lno[j]=0;
					}
				}
				PltDatClr();
			}
			// The point itself is deleted whether or not it had lines.
			Sokuten.DelSokuten(Sel_Pno);
			Sel_Pno=-1;
			DataFlag=true;
			pictureBox1.Refresh();
		}

		/// <summary>
		/// 空洞データのオフセット線分の登録
		/// </summary>
		/// <param name="xx">クリック位置のX座標</param>
		/// <param name="yy">クリック位置のY座標</param>
		void sen_offset1(double xx,double yy)
		{
			CLineZokusei lx;
			int st,ed,crp_cnt;
			// Both arrays are one longer than the current point and line counts. Sel_Pline fills
			// them in the second-pick branch.
			int[] pno =new int[Sokuten.GetCount()+1];
			int[] lno =new int[Line.GetCount()+1];
			// Step 96 is the first pick. The picked line's two end points become the path, so st
			// is 2.
			if(Disp_Sw[0]==96){                                  // 1本目
				Sel_Lno=Sel_Line_Sw( xx,yy, 1);
				if(Sel_Lno<0) return;
				Sels_Lno[Sel_Lno]=1;
				pictureBox1.Refresh();
				st=2;
				lx=Line.GetZokusei(Sel_Lno);
				pno[0]=lx.GetPnoSt();
				pno[1]=lx.GetPnoEd();
			}else{                                               // 2本目
				// On later picks, Sel_Pline collects the lines between the stored selections into
				// lno and the points into pno and returns the line count. The path then has
				// crp_cnt+1 points, and a count of 0 aborts.
				Sel_Ln2=Sel_Line_Sw( xx,yy, 1);
				if(Sel_Ln2<0) return;
				crp_cnt=Sel_Pline(pno,lno,Sel_Pno,Sel_Pn2,Sel_Lno,Sel_Ln2);
				if(crp_cnt==0) return;
				int i;
				for(i=0;i<crp_cnt;i++){
					Sels_Lno[lno[i]]=1;
				}
				pictureBox1.Refresh();
				st=crp_cnt+1;
			}
			Offset WO=new Offset();
			WO.txtKyori.Text=string.Format("{0:0.0000}",Off_Kyori);
			// The dialog repeats until cal_offset returns more than 1 for both +Off_Kyori and
			// -Off_Kyori, or until the user cancels. Because of &&, the negative side is tried
			// only after the positive side succeeds.
			while(WO.ShowDialog()==DialogResult.OK){
				Off_Kyori=Convert.ToDouble(WO.txtKyori.Text);
				if(cal_offset(st,pno,Off_Kyori)>1 && cal_offset(st,pno,-Off_Kyori)>1){
					// On success the step advances, the highlights are kept, and the method
					// returns.
					Disp_Sw[0]++;
					StatusMessage();
					WO.Dispose();
					return;
				}else{
					WO.txtKyori.Select();
				}
			}
			// Cancelling at step 96 drops only the first line's highlight. Otherwise all selection
			// is cleared and the step returns to 85.
			if(Disp_Sw[0]==96){
				Sels_Lno[Sel_Lno]=0;
			}else{
				int i;
				Sels_Pno[Sel_Pno]=0;
				for(i=0;i< Line.GetMaxCount() ;i++) Sels_Lno[i]=0;
				Sel_Pno=-1;
				Disp_Sw[0]=85;
				StatusMessage();
			}
			Sel_Lno=-1;
			pictureBox1.Refresh();
			WO.Dispose();
		}

		/// <summary>
		/// 空洞データのオフセット線分の登録(1点目が既存点の場合)
		/// </summary>

		void sen_offset2()
		{
			// Works on the pending points newPnt[0..newCnt-1] and does nothing when there are
			// none.
			if(newCnt==0) return;
			int n1,n2,j;
			// A point within 0.001 of an existing one reuses that point's index, and otherwise a
			// new point is added. A failed add returns at once, leaving newCnt and any points and
			// lines already added in place.
			n1=Sokuten.GosaSokuten(newPnt[0].x,newPnt[0].y, 0.001);
			if(n1<0){
				CSokutenZokusei sz=new CSokutenZokusei();
				sz.SetPoint( new CPointD(newPnt[0].x,newPnt[0].y) );
				n1=Sokuten.AddSokuten(sz);
				if(n1<0 ) return;
			}
			for(j=1;j< newCnt ;j++){
				n2=Sokuten.GosaSokuten(newPnt[j].x,newPnt[j].y, 0.001);
				if(n2<0){
					CSokutenZokusei sz=new CSokutenZokusei();
					sz.SetPoint( new CPointD(newPnt[j].x,newPnt[j].y) );
					n2=Sokuten.AddSokuten(sz);
					if(n2<0 ) return;
				}
				// Consecutive points that resolve to the same index produce no line.
				if(n1!=n2){                                        // 同一点は飛ばす
					// When ChkLine returns a negative value no line is added, but the chain still
					// moves on to n2.
					if(Line.ChkLine(n1,n2,1)<0 ){
						n1=n2;
						continue;
					}
					CLineZokusei lz=new CLineZokusei();
					lz.SetFlag(1);
					// Lines are stored with the smaller index as the start. For n1=7 and n2=3 this
					// gives start 3 and end 7.
					lz.SetPnoSt(Math.Min(n1,n2));
					lz.SetPnoEd(Math.Max(n1,n2));
					if(Line.AddLine(lz) <0 ) return;
					n1=n2;
				}
			}
			PltDatClr();
			DataFlag=true;
			newCnt=0;
			// From step 97 the method returns to 96 for another single-line offset. Otherwise it
			// runs ChkLPInfo(1), clears the multi-line selection and returns to 85.
			if(Disp_Sw[0]==97){
				Sels_Lno[Sel_Lno]=0;
				Disp_Sw[0]=96;
			}else{
				ChkLPInfo(1);
				Sels_Pno[Sel_Pno]=0;
				for(j=0;j< Line.GetMaxCount() ;j++) Sels_Lno[j]=0;
				Sel_Pno=-1;
				Disp_Sw[0]=85;
			}
			Sel_Lno=-1;
			StatusMessage();
			pictureBox1.Refresh();
		}

		/// <summary>
		/// 空洞データのオフセット線分の登録(2点目が既存点の場合)
		/// </summary>

		void sen_offset3()
		{
			// Any pending offset points are discarded, and the view is redrawn before the path is
			// rebuilt.
			newCnt=0;
			pictureBox1.Refresh();
			CLineZokusei lx;
			int crp_cnt,st;
			int[] pno =new int[Sokuten.GetCount()+1];
			int[] lno =new int[Line.GetCount()+1];
			// Step 97 rebuilds the single-line path from Sel_Lno. Other steps rebuild the
			// multi-line path through Sel_Pline, as in sen_offset1.
			if(Disp_Sw[0]==97){
				st=2;
				lx=Line.GetZokusei(Sel_Lno);
				pno[0]=lx.GetPnoSt();
				pno[1]=lx.GetPnoEd();
			}else{
				crp_cnt=Sel_Pline(pno,lno,Sel_Pno,Sel_Pn2,Sel_Lno,Sel_Ln2);
				if(crp_cnt==0) return;
				st=crp_cnt+1;
			}
			Offset WO=new Offset();
			WO.txtKyori.Text=string.Format("{0:0.0000}",Off_Kyori);
			while(WO.ShowDialog()==DialogResult.OK){
				Off_Kyori=Convert.ToDouble(WO.txtKyori.Text);
				// Unlike sen_offset1, success here leaves Disp_Sw[0] and the status message
				// unchanged.
				if(cal_offset(st,pno,Off_Kyori)>1 && cal_offset(st,pno,-Off_Kyori)>1 ){
					WO.Dispose();
					return;
				}else{
					WO.txtKyori.Select();
				}
			}
			if(Disp_Sw[0]==97){
				Sels_Lno[Sel_Lno]=0;
				Disp_Sw[0]=96;
			}else{
				int j;
				Sels_Pno[Sel_Pno]=0;
				for(j=0;j< Line.GetMaxCount() ;j++) Sels_Lno[j]=0;
				Sel_Pno=-1;
				Disp_Sw[0]=85;
			}
			Sel_Lno=-1;
			StatusMessage();
			pictureBox1.Refresh();
			WO.Dispose();
		}

		void ms_point(int gx,int gy)
		{
		}

		/// <summary>
		/// 上載荷重配置メニューの作成
		/// </summary>
		void MenuJyoVal()
		{
			// The three load slots 0..2 each own two menu item pairs (Jyo1/2, Jyo3/4, Jyo5/6, each
			// with its B copy). Values of 1.0e-5 or less count as absent. cnt counts the visible
			// items.
			int cnt;
			double pa0,pa1,pa2; 
			double w0=1.0;

			cnt=0;
			pa0=pa1=pa2=w0;
			// The factors stay 1.0 unless PAnzenSw and DispMode are both nonzero, in which case
			// slots 0..2 use PAnzenVal[3..5].
			if(WEnk_Inf.PAnzenSw!=0 && WEnk_Inf.DispMode!=0){
				pa0=WEnk_Inf.PAnzenVal[3];
				pa1=WEnk_Inf.PAnzenVal[4];
				pa2=WEnk_Inf.PAnzenVal[5];
			}
			Jyo1ToolStripMenuItem.Visible=JyoB1ToolStripMenuItem.Visible=false;
			Jyo2ToolStripMenuItem.Visible=JyoB2ToolStripMenuItem.Visible=false;
			if(WEnk_Inf.JyoFMin[0]> 1.0e-5 || WEnk_Inf.JyoFMax[0] >1.0e-5){
				// Equal minimum and maximum give one "B" item. For example,
				// JyoFMin[0]=JyoFMax[0]=10 with pa0=1.2 gives "(1B)  12.000", where {0,8:F3} pads
				// the number to width 8.
				if(Math.Abs(WEnk_Inf.JyoFMin[0]-WEnk_Inf.JyoFMax[0])<1.0e-5){
					Jyo1ToolStripMenuItem.Visible=JyoB1ToolStripMenuItem.Visible=true;
					Jyo1ToolStripMenuItem.Text=JyoB1ToolStripMenuItem.Text=string.Format("(1B){0,8:F3}",WEnk_Inf.JyoFMin[0]*pa0);
					cnt++;
				}else{
					// When the values differ, the minimum becomes an "L" item and the maximum an
					// "R" item, and each appears only if it is above 1.0e-5.
					if(WEnk_Inf.JyoFMin[0]> 1.0e-5){
						Jyo1ToolStripMenuItem.Visible=JyoB1ToolStripMenuItem.Visible=true;
						Jyo1ToolStripMenuItem.Text=JyoB1ToolStripMenuItem.Text=string.Format("(1L){0,8:F3}",WEnk_Inf.JyoFMin[0]*pa0);
						cnt++;
					}
					if(WEnk_Inf.JyoFMax[0] >1.0e-5){
						Jyo2ToolStripMenuItem.Visible=JyoB2ToolStripMenuItem.Visible=true;
						Jyo2ToolStripMenuItem.Text=JyoB2ToolStripMenuItem.Text=string.Format("(1R){0,8:F3}",WEnk_Inf.JyoFMax[0]*pa0);
						cnt++;
					}
				}
			}

			Jyo3ToolStripMenuItem.Visible=JyoB3ToolStripMenuItem.Visible=false;
			Jyo4ToolStripMenuItem.Visible=JyoB4ToolStripMenuItem.Visible=false;
			if(WEnk_Inf.JyoFMin[1]> 1.0e-5 || WEnk_Inf.JyoFMax[1] >1.0e-5){
				if(Math.Abs(WEnk_Inf.JyoFMin[1]-WEnk_Inf.JyoFMax[1])<1.0e-5){
					Jyo3ToolStripMenuItem.Visible=JyoB3ToolStripMenuItem.Visible=true;
					Jyo3ToolStripMenuItem.Text=JyoB3ToolStripMenuItem.Text=string.Format("(2B){0,8:F3}",WEnk_Inf.JyoFMin[1]*pa1);
					cnt++;
				}else{
					if(WEnk_Inf.JyoFMin[1]> 1.0e-5){
						Jyo3ToolStripMenuItem.Visible=JyoB3ToolStripMenuItem.Visible=true;
						Jyo3ToolStripMenuItem.Text=JyoB3ToolStripMenuItem.Text=string.Format("(2L){0,8:F3}",WEnk_Inf.JyoFMin[1]*pa1);
						cnt++;
					}
					if(WEnk_Inf.JyoFMax[1] >1.0e-5){
						Jyo4ToolStripMenuItem.Visible=JyoB4ToolStripMenuItem.Visible=true;
						Jyo4ToolStripMenuItem.Text=JyoB4ToolStripMenuItem.Text=string.Format("(2R){0,8:F3}",WEnk_Inf.JyoFMax[1]*pa1);
						cnt++;
					}
				}
			}

			Jyo5ToolStripMenuItem.Visible=JyoB5ToolStripMenuItem.Visible=false;
			Jyo6ToolStripMenuItem.Visible=JyoB6ToolStripMenuItem.Visible=false;
			if(WEnk_Inf.JyoFMin[2]> 1.0e-5 || WEnk_Inf.JyoFMax[2] >1.0e-5){
				if(Math.Abs(WEnk_Inf.JyoFMin[2]-WEnk_Inf.JyoFMax[2])<1.0e-5){
					Jyo5ToolStripMenuItem.Visible=JyoB5ToolStripMenuItem.Visible=true;
					Jyo5ToolStripMenuItem.Text=JyoB5ToolStripMenuItem.Text=string.Format("(3B){0,8:F3}",WEnk_Inf.JyoFMin[2]*pa2);
					cnt++;
				}else{
					if(WEnk_Inf.JyoFMin[2]> 1.0e-5){
						Jyo5ToolStripMenuItem.Visible=JyoB5ToolStripMenuItem.Visible=true;
						Jyo5ToolStripMenuItem.Text=JyoB5ToolStripMenuItem.Text=string.Format("(3L){0,8:F3}",WEnk_Inf.JyoFMin[2]*pa2);
						cnt++;
					}
					if(WEnk_Inf.JyoFMax[2] >1.0e-5){
						Jyo6ToolStripMenuItem.Visible=JyoB6ToolStripMenuItem.Visible=true;
						Jyo6ToolStripMenuItem.Text=JyoB6ToolStripMenuItem.Text=string.Format("(3R){0,8:F3}",WEnk_Inf.JyoFMax[2]*pa2);
						cnt++;
					}
				}
			}
			// Both parent menus are hidden when no slot produced an item.
			if(cnt==0){
				上載荷重配置ToolStripMenuItem.Visible=上載荷重配置2ToolStripMenuItem.Visible=false;
			}else{
				上載荷重配置ToolStripMenuItem.Visible=上載荷重配置2ToolStripMenuItem.Visible=true;
			}
		}

		/// <summary>
		/// 水平外力配置のメニューの作成
		/// </summary>
		void MenuSuiVal()
		{
			// Each of slots 0..2 shows its item pair only when SuiF is above 1.0e-5 and
			// CalMinF.GetConSui returns zero or more for that slot.
			int cnt;
			double pa0,pa1,pa2; 
			double w0=1.0;

			cnt=0;
			pa0=pa1=pa2=w0;
			// The factors come from PAnzenVal[0..2] under the same switch test as the load menu,
			// and are otherwise 1.0.
			if(WEnk_Inf.PAnzenSw!=0 && WEnk_Inf.DispMode!=0){
				pa0=WEnk_Inf.PAnzenVal[0];
				pa1=WEnk_Inf.PAnzenVal[1];
				pa2=WEnk_Inf.PAnzenVal[2];
			}
			Sui1ToolStripMenuItem.Visible=SuiB1ToolStripMenuItem.Visible=false;
			if(WEnk_Inf.SuiF[0]>1.0e-5 && CalMinF.GetConSui(0)>=0 ){
				Sui1ToolStripMenuItem.Visible=SuiB1ToolStripMenuItem.Visible=true;
				Sui1ToolStripMenuItem.Text=SuiB1ToolStripMenuItem.Text=string.Format("(1){0,8:F3}",WEnk_Inf.SuiF[0]*pa0);
				cnt++;
			}

			Sui2ToolStripMenuItem.Visible=SuiB2ToolStripMenuItem.Visible=false;
			if(WEnk_Inf.SuiF[1]>1.0e-5 && CalMinF.GetConSui(1)>=0 ){
				Sui2ToolStripMenuItem.Visible=SuiB2ToolStripMenuItem.Visible=true;
				Sui2ToolStripMenuItem.Text=SuiB2ToolStripMenuItem.Text=string.Format("(2){0,8:F3}",WEnk_Inf.SuiF[1]*pa1);
				cnt++;
			}

			Sui3ToolStripMenuItem.Visible=SuiB3ToolStripMenuItem.Visible=false;
			if(WEnk_Inf.SuiF[2]>1.0e-5 && CalMinF.GetConSui(2)>=0 ){
				Sui3ToolStripMenuItem.Visible=SuiB3ToolStripMenuItem.Visible=true;
				Sui3ToolStripMenuItem.Text=SuiB3ToolStripMenuItem.Text=string.Format("(3){0,8:F3}",WEnk_Inf.SuiF[2]*pa2);
				cnt++;
			}
			// Both parent menus are hidden when no slot qualified.
			if(cnt==0){
				水平外力配置ToolStripMenuItem.Visible=水平外力配置2ToolStripMenuItem.Visible=false;
			}else{
				水平外力配置ToolStripMenuItem.Visible=水平外力配置2ToolStripMenuItem.Visible=true;
			}
		}
	}
}
