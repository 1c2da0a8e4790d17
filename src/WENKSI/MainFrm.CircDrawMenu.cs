/*
 * Two main-window menu handlers edit the shared WEnk_Inf settings through modal dialogs. Each
 * handler copies the current values into the dialog controls as formatted text, check boxes and
 * radio buttons. On OK it parses them back and writes only the values that differ from the stored
 * ones. The slip-surface handler opens a line-condition dialog when CalFlag is 5 and a
 * circle-condition dialog otherwise, and any change marks the data dirty and calls PltDatClr. The
 * drawing-condition handler also recomputes the drawing area from sheet size and margins, and
 * passes changed display switches to DigitalMap.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace WENKSI
{
#region Main window implementation
	public partial class MainFrm : System.Windows.Forms.Form {

		/// <summary>
		/// Edits the slip-surface search conditions. WEnk_Inf.CalFlag picks the dialog, and on OK
		/// the edited values are merged back field by field. Pressing Cancel leaves WEnk_Inf,
		/// DataFlag and the plot data untouched.
		/// </summary>
		private void すべり円線ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Holds the short value read back from a check box or radio group, so it can be
			// compared with the stored field before it is assigned.
			short flgl;
			// Scratch values for a parsed coordinate pair and for a single parsed number.
			double tx_Calareal3x, tx_Calareal3y, w;
			// Change marker: it starts at 0, and every detected difference sets it to 2. Only 0
			// and 2 are ever assigned, so the later >= 1 and == 2 tests pick the same cases.
			short flgf;

			// Set on every call, before the dialog opens and whatever its result.
			WEnk_Inf.DispFlag[9] = 1;

			// Both display switches are cleared, then the status line and picture are refreshed,
			// so the view is redrawn without them before the modal dialog blocks.
			Disp_Sw[0] = Disp_Sw[1] = 0;
			StatusMessage();
			pictureBox1.Refresh();

			flgf = 0;

			// CalFlag 5 uses the line-condition dialog (LineJkn2); every other value falls through
			// to the circle-condition dialog (CalFlag 0, 2 and 4 are handled explicitly inside it,
			// 1 and 3 only by default branches).
			if( WEnk_Inf.CalFlag == 5 )   /* すべり線条件画面 2017/02*/
			{
				LineJkn2 lineJkn2 = new LineJkn2();
				// Values are shown with four decimals, and the OK path compares them with a
				// 0.00001 tolerance. A stored 1.23456 shows as 1.2346, so pressing OK without
				// editing gives a difference of 0.00004, writes the rounded value and sets flgf to
				// 2.
				lineJkn2.chkCalFL0.Checked = WEnk_Inf.CalFL[0] != 0 ? true : false;
				lineJkn2.txtCalAreaL0X.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[0].x);
				lineJkn2.txtCalAreaL0Y.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[0].y);
				lineJkn2.txtCalAreaL1X.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[1].x);
				lineJkn2.txtCalAreaL1Y.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[1].y);
				lineJkn2.txtCalRL20.Text = string.Format("{0:0.0000}", WEnk_Inf.CalRL2[0]);
				lineJkn2.chkCalFL1.Checked = WEnk_Inf.CalFL[1] != 0 ? true : false;
				lineJkn2.txtCalAreaL2X.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[2].x);
				lineJkn2.txtCalAreaL2Y.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[2].y);
				lineJkn2.txtCalAreaL3X.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[3].x);
				lineJkn2.txtCalAreaL3Y.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaL[3].y);
				lineJkn2.txtCalRL21.Text = string.Format("{0:0.0000}", WEnk_Inf.CalRL2[1]);
				// Checked means CalS2L == 2. On read-back a checked box writes 2 and an unchecked
				// one writes 1, so a stored value other than 1 or 2 counts as a change on OK.
				lineJkn2.chkCalS2L.Checked = (WEnk_Inf.CalS2L == 2);

				// Stored 1 selects the first radio button and any other value selects the second.
				// Read-back writes 1 or 2.
				if( WEnk_Inf.CalCTypeL == 1 ) lineJkn2.rdoCalCTypeL1.Checked = true;
				else lineJkn2.rdoCalCTypeL2.Checked = true;
				// Both type groups are enabled only when PAnzenSw is non-zero. The OK path reads
				// them under the same condition, so disabled groups never overwrite the stored
				// values.
				lineJkn2.grpCalCTypeL.Enabled = (WEnk_Inf.PAnzenSw != 0 ? true : false);

				if( WEnk_Inf.CalGTypeL == 1 ) lineJkn2.rdoCalGTypeL1.Checked = true;
				else lineJkn2.rdoCalGTypeL2.Checked = true;
				lineJkn2.grpCalGTypeL.Enabled = (WEnk_Inf.PAnzenSw != 0 ? true : false);

				// Modal. Everything below, up to the Dispose, runs only on OK.
				DialogResult result2 = lineJkn2.ShowDialog();
				if( result2 == DialogResult.OK )
				{
					flgl = (lineJkn2.chkCalFL0.Checked == true ? (short)1: (short)0);
					if( WEnk_Inf.CalFL[0] != flgl )
					{
						WEnk_Inf.CalFL[0] = flgl;
						flgf = 2;
					}
					tx_Calareal3x = Convert.ToDouble(lineJkn2.txtCalAreaL0X.Text);
					tx_Calareal3y = Convert.ToDouble(lineJkn2.txtCalAreaL0Y.Text);
					// A point counts as changed if either coordinate moves by more than 0.00001.
					// It is then replaced as a whole with a new CPointD rather than updated per
					// axis.
					if( Math.Abs(WEnk_Inf.CalAreaL[0].x - tx_Calareal3x) > 0.00001 ||
						Math.Abs(WEnk_Inf.CalAreaL[0].y - tx_Calareal3y) > 0.00001 )
					{
						WEnk_Inf.CalAreaL[0] = new CPointD(tx_Calareal3x, tx_Calareal3y);
						flgf = 2;
					}
					tx_Calareal3x = Convert.ToDouble(lineJkn2.txtCalAreaL1X.Text);
					tx_Calareal3y = Convert.ToDouble(lineJkn2.txtCalAreaL1Y.Text);
					if( Math.Abs(WEnk_Inf.CalAreaL[1].x - tx_Calareal3x) > 0.00001 ||
						Math.Abs(WEnk_Inf.CalAreaL[1].y - tx_Calareal3y) > 0.00001 )
					{
						WEnk_Inf.CalAreaL[1] = new CPointD(tx_Calareal3x, tx_Calareal3y);
						flgf = 2;
					}
					w = Convert.ToDouble(lineJkn2.txtCalRL20.Text);
					if( Math.Abs(WEnk_Inf.CalRL2[0] - w) > 0.00001 )
					{
						WEnk_Inf.CalRL2[0] = w;
						flgf = 2;
					}
					flgl = (lineJkn2.chkCalFL1.Checked == true ? (short)1: (short)0);
					if( WEnk_Inf.CalFL[1] != flgl )
					{
						WEnk_Inf.CalFL[1] = flgl;
						flgf = 2;
					}
					tx_Calareal3x = Convert.ToDouble(lineJkn2.txtCalAreaL2X.Text);
					tx_Calareal3y = Convert.ToDouble(lineJkn2.txtCalAreaL2Y.Text);
					if( Math.Abs(WEnk_Inf.CalAreaL[2].x - tx_Calareal3x) > 0.00001 ||
						Math.Abs(WEnk_Inf.CalAreaL[2].y - tx_Calareal3y) > 0.00001 )
					{
						WEnk_Inf.CalAreaL[2] = new CPointD(tx_Calareal3x, tx_Calareal3y);
						flgf = 2;
					}
					tx_Calareal3x = Convert.ToDouble(lineJkn2.txtCalAreaL3X.Text);
					tx_Calareal3y = Convert.ToDouble(lineJkn2.txtCalAreaL3Y.Text);
					if( Math.Abs(WEnk_Inf.CalAreaL[3].x - tx_Calareal3x) > 0.00001 ||
						Math.Abs(WEnk_Inf.CalAreaL[3].y - tx_Calareal3y) > 0.00001 )
					{
						WEnk_Inf.CalAreaL[3] = new CPointD(tx_Calareal3x, tx_Calareal3y);
						flgf = 2;
					}
					w = Convert.ToDouble(lineJkn2.txtCalRL21.Text);
					if( Math.Abs(WEnk_Inf.CalRL2[1] - w) > 0.00001 )
					{
						WEnk_Inf.CalRL2[1] = w;
						flgf = 2;
					}
					// Same 2/1 mapping as used when the box was filled.
					flgl = (lineJkn2.chkCalS2L.Checked == true ? (short)2: (short)1);
					if( WEnk_Inf.CalS2L != flgl )
					{
						WEnk_Inf.CalS2L = flgl;
						flgf = 2;
					}
					// Guarded by PAnzenSw to match the disabled state of the groups.
					if( WEnk_Inf.PAnzenSw != 0 )
					{
						flgl = (lineJkn2.rdoCalCTypeL1.Checked == true ? (short)1: (short)2);
						if( WEnk_Inf.CalCTypeL != flgl )
						{
							WEnk_Inf.CalCTypeL = flgl;
							flgf = 2;
						}
						flgl = (lineJkn2.rdoCalGTypeL1.Checked == true ? (short)1: (short)2);
						if( WEnk_Inf.CalGTypeL != flgl )
						{
							WEnk_Inf.CalGTypeL = flgl;
							flgf = 2;
						}
					}
					// DataFlag marks the shared settings as modified for the rest of the main
					// window.
					if( flgf >= 1 )
					{
						DataFlag = true;
					}
					// PltDatClr runs only when at least one setting actually changed.
					if( flgf == 2 )
					{
						PltDatClr();
					}
					// Redraws the picture after the merge whether or not anything changed.
					pictureBox1.Refresh();
				}
				// Reached on both OK and Cancel. An exception from a Convert call above skips it.
				lineJkn2.Dispose();
			}
			else
			{	CircJkn circJkn = new CircJkn();
				// Only the circle dialog gets this form as Owner.
				circJkn.Owner = this;
				// The title depends on CalFlag: 0, 2, and everything else (which includes 4, the
				// only value that shows lblCalCTypeF).
				if( WEnk_Inf.CalFlag == 0 )
				{
					circJkn.Text = "すべり円の設定－修正フェレニウス法";
				}
				else if( WEnk_Inf.CalFlag == 2 )
				{
					circJkn.Text = "すべり円の設定－簡易ビショップ法";
				}
				else
				{
					circJkn.Text = "すべり円の設定－簡易ビショップ法（β=1/3.5）";
				}

				circJkn.txtCalAreaXF0.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaXF[0]);
				circJkn.txtCalAreaXF1.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaXF[1]);
				circJkn.txtCalAreaXF2.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaXF[2]);
				// The count field is display-only and is never read back. It defaults to "1"
				// unless the range is non-zero and the step is positive. Example: XF0 = 10, XF1 =
				// 20, XF2 = 2.5 gives 10 / 2.5 = 4, plus 1e-8, truncated to 4, plus 1, which is 5
				// points. The 1e-8 keeps a quotient like 3.9999999 from truncating to 3.
				circJkn.txtCalAreaXN.Text = "1";
				if( Math.Abs(WEnk_Inf.CalAreaXF[1] - WEnk_Inf.CalAreaXF[0]) > 0.00001 &&
					 WEnk_Inf.CalAreaXF[2] > 0.00001 )
				{
					circJkn.txtCalAreaXN.Text = string.Format("{0:0}", ((int)((WEnk_Inf.CalAreaXF[1] - WEnk_Inf.CalAreaXF[0]) / WEnk_Inf.CalAreaXF[2] + 0.00000001) + 1));
				}

				circJkn.txtCalAreaYF0.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaYF[0]);
				circJkn.txtCalAreaYF1.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaYF[1]);
				circJkn.txtCalAreaYF2.Text = string.Format("{0:0.0000}", WEnk_Inf.CalAreaYF[2]);
				// Same point-count rule as the X range, applied to CalAreaYF.
				circJkn.txtCalAreaYN.Text = "1";
				if( Math.Abs(WEnk_Inf.CalAreaYF[1] - WEnk_Inf.CalAreaYF[0]) > 0.00001 && WEnk_Inf.CalAreaYF[2] > 0.00001 )
				{
					circJkn.txtCalAreaYN.Text = string.Format("{0:0}", ((int)((WEnk_Inf.CalAreaYF[1] - WEnk_Inf.CalAreaYF[0]) / WEnk_Inf.CalAreaYF[2] + 0.00000001) + 1));
				}

				circJkn.txtCalRF0.Text = string.Format("{0:0.0000}", WEnk_Inf.CalRF[0]);
				circJkn.txtCalRF1.Text = string.Format("{0:0.0000}", WEnk_Inf.CalRF[1]);
				circJkn.txtCalRF2.Text = string.Format("{0:0.0000}", WEnk_Inf.CalRF[2]);
				// CalS4F maps checked to 1 and unchecked to 0. CalS1F below instead maps to 1 and
				// 2, so a stored 0 shows unchecked and is written back as 2.
				circJkn.chkCalS4F.Checked = (WEnk_Inf.CalS4F == 1 ? true : false);
				circJkn.txtCalTFX.Text = string.Format("{0:0.0000}", WEnk_Inf.CalTF.x);
				circJkn.txtCalTFY.Text = string.Format("{0:0.0000}", WEnk_Inf.CalTF.y);
				circJkn.chkCalS1F.Checked = (WEnk_Inf.CalS1F == 1 ? true : false);
				// CalS2F 2, 3 and 4 select their own buttons, and any other value selects
				// rdoCalS2F1, which reads back as 1.
				if( WEnk_Inf.CalS2F == 2 ) circJkn.rdoCalS2F2.Checked = true;
				else if( WEnk_Inf.CalS2F == 3 ) circJkn.rdoCalS2F3.Checked = true;
				else if( WEnk_Inf.CalS2F == 4 ) circJkn.rdoCalS2F4.Checked = true;
				else circJkn.rdoCalS2F1.Checked = true;
				// CalS3F works the same way, with 2 and 3 explicit and everything else shown and
				// read back as 1.
				if( WEnk_Inf.CalS3F == 2 ) circJkn.rdoCalS3F2.Checked = true;
				else if( WEnk_Inf.CalS3F == 3 ) circJkn.rdoCalS3F3.Checked = true;
				else circJkn.rdoCalS3F1.Checked = true;

				if( WEnk_Inf.CalCTypeF == 1 ) circJkn.rdoCalCTypeF1.Checked = true;
				else circJkn.rdoCalCTypeF2.Checked = true;
				// The label is shown only for CalFlag 4, while the group's enabled state depends
				// only on PAnzenSw.
				if( WEnk_Inf.CalFlag == 4 ) circJkn.lblCalCTypeF.Visible = true;
				else circJkn.lblCalCTypeF.Visible = false;
				circJkn.grpCalCTypeF.Enabled = (WEnk_Inf.PAnzenSw != 0 ? true : false);

				// The same radio pair edits CalGTypeF when CalFlag is 0 and CalGTypeB otherwise.
				// The OK path branches the same way, so the two stored fields never cross.
				if( WEnk_Inf.CalFlag == 0 )
				{
					if( WEnk_Inf.CalGTypeF == 1 ) circJkn.rdoCalGType1.Checked = true;
					else circJkn.rdoCalGType2.Checked = true;
				}
				else
				{
					if( WEnk_Inf.CalGTypeB == 1 ) circJkn.rdoCalGType1.Checked = true;
					else circJkn.rdoCalGType2.Checked = true;
				}
				circJkn.grpCalGType.Enabled = (WEnk_Inf.PAnzenSw != 0 ? true : false);

				DialogResult result = circJkn.ShowDialog();
				if( result == DialogResult.OK )
				{
					// Read-back keeps the fill order: X range, Y range, radius triple, switches,
					// point, then the radio groups.
					w = Convert.ToDouble(circJkn.txtCalAreaXF0.Text);
					if( Math.Abs(WEnk_Inf.CalAreaXF[0] - w) > 0.00001 )
					{
						WEnk_Inf.CalAreaXF[0] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalAreaXF1.Text);
					if( Math.Abs(WEnk_Inf.CalAreaXF[1] - w) > 0.00001 )
					{
						WEnk_Inf.CalAreaXF[1] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalAreaXF2.Text);
					if( Math.Abs(WEnk_Inf.CalAreaXF[2] - w) > 0.00001 )
					{
						WEnk_Inf.CalAreaXF[2] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalAreaYF0.Text);
					if( Math.Abs(WEnk_Inf.CalAreaYF[0] - w) > 0.00001 )
					{
						WEnk_Inf.CalAreaYF[0] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalAreaYF1.Text);
					if( Math.Abs(WEnk_Inf.CalAreaYF[1] - w) > 0.00001 )
					{
						WEnk_Inf.CalAreaYF[1] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalAreaYF2.Text);
					if( Math.Abs(WEnk_Inf.CalAreaYF[2] - w) > 0.00001 )
					{
						WEnk_Inf.CalAreaYF[2] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalRF0.Text);
					if( Math.Abs(WEnk_Inf.CalRF[0] - w) > 0.00001 )
					{
						WEnk_Inf.CalRF[0] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalRF1.Text);
					if( Math.Abs(WEnk_Inf.CalRF[1] - w) > 0.00001 )
					{
						WEnk_Inf.CalRF[1] = w;
						flgf = 2;
					}
					w = Convert.ToDouble(circJkn.txtCalRF2.Text);
					if( Math.Abs(WEnk_Inf.CalRF[2] - w) > 0.00001 )
					{
						WEnk_Inf.CalRF[2] = w;
						flgf = 2;
					}
					flgl = (circJkn.chkCalS4F.Checked == true ? (short)1: (short)0);
					if( WEnk_Inf.CalS4F != flgl )
					{
						WEnk_Inf.CalS4F = flgl;
						flgf = 2;
					}
					// CalTF is compared per coordinate and replaced as a new CPointD when either
					// axis differs.
					tx_Calareal3x = Convert.ToDouble(circJkn.txtCalTFX.Text);
					tx_Calareal3y = Convert.ToDouble(circJkn.txtCalTFY.Text);
					if( Math.Abs(WEnk_Inf.CalTF.x - tx_Calareal3x) > 0.00001 ||
						Math.Abs(WEnk_Inf.CalTF.y - tx_Calareal3y) > 0.00001 )
					{
						WEnk_Inf.CalTF = new CPointD(tx_Calareal3x, tx_Calareal3y);
						flgf = 2;
					}
					flgl = (circJkn.chkCalS1F.Checked == true ? (short)1: (short)2);
					if( WEnk_Inf.CalS1F != flgl )
					{
						WEnk_Inf.CalS1F = flgl;
						flgf = 2;
					}
					// Maps the S2F radio buttons back to 1–4, using the same numbering as the fill
					// step.
					if( circJkn.rdoCalS2F2.Checked )
					{
						flgl = 2;
					}
					else if( circJkn.rdoCalS2F3.Checked )
					{
						flgl = 3;
					}
					else if( circJkn.rdoCalS2F4.Checked )
					{
						flgl = 4;
					}
					else
					{
						flgl = 1;
					}
					if( WEnk_Inf.CalS2F != flgl )
					{
						WEnk_Inf.CalS2F = flgl;
						flgf = 2;
					}
					if( circJkn.rdoCalS3F2.Checked )
					{
						flgl = 2;
					}
					else if( circJkn.rdoCalS3F3.Checked )
					{
						flgl = 3;
					}
					else
					{
						flgl = 1;
					}
					if( WEnk_Inf.CalS3F != flgl )
					{
						WEnk_Inf.CalS3F = flgl;
						flgf = 2;
					}
					// These types are merged only when PAnzenSw is non-zero, mirroring the enabled
					// state of grpCalCTypeF and grpCalGType.
					if( WEnk_Inf.PAnzenSw != 0 )
					{
						flgl = (circJkn.rdoCalCTypeF1.Checked == true ? (short)1: (short)2);
						if( WEnk_Inf.CalCTypeF != flgl )
						{
							WEnk_Inf.CalCTypeF = flgl;
							flgf = 2;
						}
						if( WEnk_Inf.CalFlag == 0 )
						{
							flgl = (circJkn.rdoCalGType1.Checked == true ? (short)1: (short)2);
							if( WEnk_Inf.CalGTypeF != flgl )
							{
								WEnk_Inf.CalGTypeF = flgl;
								flgf = 2;
							}
						}
						else
						{
							flgl = (circJkn.rdoCalGType1.Checked == true ? (short)1: (short)2);
							if( WEnk_Inf.CalGTypeB != flgl )
							{
								WEnk_Inf.CalGTypeB = flgl;
								flgf = 2;
							}
						}
					}
					// Same finish as the line branch: mark dirty, clear plot data on change,
					// redraw.
					if( flgf >= 1 )
					{
						DataFlag = true;
					}
					if( flgf == 2 )
					{
						PltDatClr();
					}
					pictureBox1.Refresh();
				}
				// Like the line branch, reached on OK and Cancel but skipped if a parse throws.
				circJkn.Dispose();
			}
		}

		/// <summary>
		/// Edits drawing and output conditions: sheet size, margins, scale, text sizes, display
		/// switches and digit counts. On OK it merges the changes and recomputes the drawing area.
		/// </summary>
		private void 作図条件ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// flgt records any drawing-setting change and ends in DataFlag. flgd records a change
			// to DrawEnkSw only and triggers DigitalMap.SetDrawAnswer.
			bool flgt, flgd;
			short c;
			int t, j;
			double w;


			flgt = false;
			flgd = false;
			// Display switches are cleared and the view redrawn before the dialog, as in the
			// slip-surface handler.
			Disp_Sw[0] = Disp_Sw[1] = 0;
			StatusMessage();
			pictureBox1.Refresh();
			DrawJkn drawJkn = new DrawJkn();
			// FormSize 1 and 2 select the first two buttons, and anything else selects
			// rdoFormSize2. That button reads back as 0, so a stored value such as 3 becomes 0 on
			// OK.
			if( WEnk_Inf.FormSize == 1 )
			{
				drawJkn.rdoFormSize0.Checked = true;
			}
			else if( WEnk_Inf.FormSize == 2 )
			{
				drawJkn.rdoFormSize1.Checked = true;
			}
			else
			{
				drawJkn.rdoFormSize2.Checked = true;
			}
			// Margins and scale are shown and parsed as whole numbers. Convert.ToInt32 throws on
			// text such as "12.5".
			drawJkn.txtMarginTop.Text = string.Format("{0:0}", WEnk_Inf.MarginTop);
			drawJkn.txtMarginBottom.Text = string.Format("{0:0}", WEnk_Inf.MarginBottom);
			drawJkn.txtMarginRight.Text = string.Format("{0:0}", WEnk_Inf.MarginRight);
			drawJkn.txtMarginLeft.Text = string.Format("{0:0}", WEnk_Inf.MarginLeft);
			drawJkn.txtZumenScale.Text = string.Format("{0:0}", WEnk_Inf.ZumenScale);
			// MojiSize 5, 6 and 8 use three decimals with a 0.0001 tolerance. The other sizes use
			// two decimals with 0.001, so a stored 2.345 shown as "2.35" (rounding may vary) is
			// written back as 2.35 on OK.
			drawJkn.txtMojiSize5.Text = string.Format("{0:0.000}", WEnk_Inf.MojiSize[5]);
			drawJkn.txtMojiSize6.Text = string.Format("{0:0.000}", WEnk_Inf.MojiSize[6]);
			drawJkn.txtMojiSize8.Text = string.Format("{0:0.000}", WEnk_Inf.MojiSize[8]);
			drawJkn.txtMojiSize0.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[0]);
			drawJkn.txtMojiSize1.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[1]);
			drawJkn.txtMojiSize2.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[2]);
			drawJkn.txtMojiSize3.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[3]);
			drawJkn.txtMojiSize4.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[4]);
			drawJkn.txtMojiSize7.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[7]);
			drawJkn.txtMojiSize9.Text = string.Format("{0:0.00}", WEnk_Inf.MojiSize[9]);
			// MojiSize[15] and MojiSize[14] act as sign switches. A positive value selects the
			// first button, and read-back stores 1.0 or -1.0, compared with a 0.1 tolerance.
			if( WEnk_Inf.MojiSize[15] > 0.0 )
			{
				drawJkn.rdoMojiSize150.Checked = true;
			}
			else
			{
				drawJkn.rdoMojiSize151.Checked = true;
			}
			drawJkn.chkDrawCFSw.Checked = (WEnk_Inf.DrawCFSw == 1 ? true : false);
			drawJkn.chkCalMSw.Checked = (WEnk_Inf.CalMSw == 1 ? true : false);
			if( WEnk_Inf.MojiSize[14] > 0.0 )
			{
				drawJkn.rdoMojiSize140.Checked = true;
			}
			else
			{
				drawJkn.rdoMojiSize141.Checked = true;
			}
			// Checked for FlagDC 2 or 3, but read-back writes 2 or 0. A stored 3 left checked
			// therefore becomes 2 and sets flgt.
			drawJkn.chkFlagDC2.Checked = (WEnk_Inf.FlagDC == 2 || WEnk_Inf.FlagDC == 3) ? true : false;
			drawJkn.chkColorSw.Checked = (WEnk_Inf.ColorSw == 1 ? true : false);
			drawJkn.chkColorMap.Checked = (WEnk_Inf.ColorMap == 1 ? true : false);
			// Line mode (CalFlag 5) disables these controls, and the OK path skips reading them
			// under the same condition.
			drawJkn.chkCalMSw.Enabled = (WEnk_Inf.CalFlag == 5 ? false : true);
			drawJkn.grpMojiSize14.Enabled = (WEnk_Inf.CalFlag == 5 ? false : true);
			drawJkn.chkFlagDC2.Enabled = (WEnk_Inf.CalFlag == 5 ? false : true);
			drawJkn.chkColorMap.Enabled = (WEnk_Inf.CalFlag == 5 ? false : true);
			// Each box is checked only when its switch is 1. Read-back writes 1 or -1, so a stored
			// 0 is rewritten as -1 and reported through flgd.
			drawJkn.chkDrawEnkSw0.Checked = (WEnk_Inf.DrawEnkSw[0] == 1 ? true : false);  /* メニュー画面の追加，描画ROM値表示    2024/10/08 */
			drawJkn.chkDrawEnkSw1.Checked = (WEnk_Inf.DrawEnkSw[1] == 1 ? true : false);
			drawJkn.chkDrawEnkSw2.Checked = (WEnk_Inf.DrawEnkSw[2] == 1 ? true : false);
			drawJkn.chkDrawEnkSw3.Checked = (WEnk_Inf.DrawEnkSw[3] == 1 ? true : false);
			drawJkn.grpDrawEnkSw.Enabled = (WEnk_Inf.CalFlag == 5 ? false : true);
			drawJkn.txtDrawKeta0.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[0]);
			drawJkn.txtDrawKeta1.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[1]);
			drawJkn.txtDrawKeta2.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[2]);
			drawJkn.txtDrawKeta3.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[3]);
			drawJkn.txtDrawKeta4.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[4]);
			drawJkn.txtDrawKeta5.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[5]);
			drawJkn.txtDrawKeta6.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[6]);
			drawJkn.txtDrawKeta7.Text = string.Format("{0:0}", WEnk_Inf.DrawKeta[7]);

			// Modal. Cancel leaves every setting unchanged.
			DialogResult result = drawJkn.ShowDialog();
			if( result == DialogResult.OK )
			{
				if( drawJkn.rdoFormSize0.Checked )
					c = 1;
				else if( drawJkn.rdoFormSize1.Checked )
					c = 2;
				else
					c = 0;
				if( WEnk_Inf.FormSize != c )
				{
					WEnk_Inf.FormSize = c;
					flgt = true;
					// The printer is rechecked only when the sheet size actually changes, using
					// the new FormSize.
					GlobalObjects.printercheck(printDocument1, WEnk_Inf.FormSize);
				}
				t = Convert.ToInt32(drawJkn.txtMarginTop.Text);
				if( WEnk_Inf.MarginTop != t )
				{
					WEnk_Inf.MarginTop = t;
					flgt = true;
				}
				t = Convert.ToInt32(drawJkn.txtMarginBottom.Text);
				if( WEnk_Inf.MarginBottom != t )
				{
					WEnk_Inf.MarginBottom = t;
					flgt = true;
				}
				t = Convert.ToInt32(drawJkn.txtMarginRight.Text);
				if( WEnk_Inf.MarginRight != t )
				{
					WEnk_Inf.MarginRight = t;
					flgt = true;
				}
				t = Convert.ToInt32(drawJkn.txtMarginLeft.Text);
				if( WEnk_Inf.MarginLeft != t )
				{
					WEnk_Inf.MarginLeft = t;
					flgt = true;
				}
				t = Convert.ToInt32(drawJkn.txtZumenScale.Text);
				if( WEnk_Inf.ZumenScale != t )
				{
					WEnk_Inf.ZumenScale = t;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize5.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[5] - w) > 0.0001 )
				{
					WEnk_Inf.MojiSize[5] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize6.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[6] - w) > 0.0001 )
				{
					WEnk_Inf.MojiSize[6] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize8.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[8] - w) > 0.0001 )
				{
					WEnk_Inf.MojiSize[8] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize0.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[0] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[0] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize1.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[1] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[1] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize2.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[2] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[2] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize3.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[3] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[3] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize4.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[4] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[4] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize7.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[7] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[7] = w;
					flgt = true;
				}
				w = Convert.ToDouble(drawJkn.txtMojiSize9.Text);
				if( Math.Abs(WEnk_Inf.MojiSize[9] - w) > 0.001 )
				{
					WEnk_Inf.MojiSize[9] = w;
					flgt = true;
				}
				w = (drawJkn.rdoMojiSize150.Checked == true ? 1.0: -1.0);
				if( Math.Abs(WEnk_Inf.MojiSize[15] - w) > 0.1 )
				{
					WEnk_Inf.MojiSize[15] = w;
					flgt = true;
				}
				c = (drawJkn.chkDrawCFSw.Checked == true ? (short)1: (short)0);
				if( WEnk_Inf.DrawCFSw != c )
				{
					WEnk_Inf.DrawCFSw = c;
					flgt = true;
				}
				c = (drawJkn.chkColorSw.Checked == true ? (short)1: (short)0);
				if( WEnk_Inf.ColorSw != c )
				{
					WEnk_Inf.ColorSw = c;
					flgt = true;
				}
				// The menu check mark is resynchronised with ColorSw on every OK, changed or not.
				ブロック塗りつぶしToolStripMenuItem.Checked = (WEnk_Inf.ColorSw == 1 ? true : false);
				// Skipped in line mode, so the disabled controls cannot alter their stored values.
				if( WEnk_Inf.CalFlag != 5 )
				{
					c = (drawJkn.chkCalMSw.Checked == true ? (short)1: (short)0);
					if( WEnk_Inf.CalMSw != c )
					{
						WEnk_Inf.CalMSw = c;
						flgt = true;
					}
					w = (drawJkn.rdoMojiSize140.Checked == true ? 1.0: -1.0);
					if( Math.Abs(WEnk_Inf.MojiSize[14] - w) > 0.1 )
					{
						WEnk_Inf.MojiSize[14] = w;
						flgt = true;
					}
					c = (drawJkn.chkFlagDC2.Checked == true ? (short)2: (short)0);
					if( WEnk_Inf.FlagDC != c )
					{
						WEnk_Inf.FlagDC = c;
						flgt = true;
					}
					c = (drawJkn.chkColorMap.Checked == true ? (short)1: (short)0);
					if( WEnk_Inf.ColorMap != c )
					{
						WEnk_Inf.ColorMap = c;
						flgt = true;
					}
					/* メニュー画面の追加，描画ROM値表示  2024/10/08 */
					c = (drawJkn.chkDrawEnkSw0.Checked == true ? (short)1: (short)(-1));
					if( WEnk_Inf.DrawEnkSw[0] != c )
					{
						WEnk_Inf.DrawEnkSw[0] = c;
						flgd = true;
					}
					c = (drawJkn.chkDrawEnkSw1.Checked == true ? (short)1: (short)(-1));
					if( WEnk_Inf.DrawEnkSw[1] != c )
					{
						WEnk_Inf.DrawEnkSw[1] = c;
						flgd = true;
					}
					c = (drawJkn.chkDrawEnkSw2.Checked == true ? (short)1: (short)(-1));
					if( WEnk_Inf.DrawEnkSw[2] != c )
					{
						WEnk_Inf.DrawEnkSw[2] = c;
						flgd = true;
					}
					c = (drawJkn.chkDrawEnkSw3.Checked == true ? (short)1: (short)(-1));
					if( WEnk_Inf.DrawEnkSw[3] != c )
					{
						WEnk_Inf.DrawEnkSw[3] = c;
						flgd = true;
					}
					// A display-switch change also counts as a general drawing change.
					if( flgd )
					{
						flgt = true;
					}
				}
				// Digit counts go through Convert.ToInt16, which throws OverflowException outside
				// -32768..32767 and FormatException on non-integer text.
				c = Convert.ToInt16(drawJkn.txtDrawKeta0.Text);
				if( WEnk_Inf.DrawKeta[0] != c )
				{
					WEnk_Inf.DrawKeta[0] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta1.Text);
				if( WEnk_Inf.DrawKeta[1] != c )
				{
					WEnk_Inf.DrawKeta[1] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta2.Text);
				if( WEnk_Inf.DrawKeta[2] != c )
				{
					WEnk_Inf.DrawKeta[2] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta3.Text);
				if( WEnk_Inf.DrawKeta[3] != c )
				{
					WEnk_Inf.DrawKeta[3] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta4.Text);
				if( WEnk_Inf.DrawKeta[4] != c )
				{
					WEnk_Inf.DrawKeta[4] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta5.Text);
				if( WEnk_Inf.DrawKeta[5] != c )
				{
					WEnk_Inf.DrawKeta[5] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta6.Text);
				if( WEnk_Inf.DrawKeta[6] != c )
				{
					WEnk_Inf.DrawKeta[6] = c;
					flgt = true;
				}
				c = Convert.ToInt16(drawJkn.txtDrawKeta7.Text);
				if( WEnk_Inf.DrawKeta[7] != c )
				{
					WEnk_Inf.DrawKeta[7] = c;
					flgt = true;
				}

				// The usable drawing area is the sheet size minus the margins, plus a fixed 10
				// horizontally and 20 vertically. Example: FormSize 1 with top 10, bottom 10, left
				// 20, right 10 gives top = 40 and left = 40, so the height is 210 - 40 = 170 and
				// the width is 297 - 40 = 257.
				int left = WEnk_Inf.MarginLeft + WEnk_Inf.MarginRight + 10;
				int top = WEnk_Inf.MarginBottom + WEnk_Inf.MarginTop + 20;

				// FormSize 1 uses 210 × 297, FormSize 2 uses 257 × 364, and every other value uses
				// 297 × 420.
				if( WEnk_Inf.FormSize == 1 )
				{
					t = 210 - top;
					j = 297 - left;
				}
				else if( WEnk_Inf.FormSize == 2 )
				{
					t = 257 - top;
					j = 364 - left;
				}
				else
				{
					t = 297 - top;
					j = 420 - left;
				}
				// Large margins can make the result negative, so both dimensions are clamped to 0.
				if( t < 0 )
				{
					t = 0;
				}
				if( j < 0 )
				{
					j = 0;
				}
				// The derived area can change through the margins or sheet size alone, and it is
				// still reported through flgt.
				if( WEnk_Inf.ZumenHight != t )
				{
					WEnk_Inf.ZumenHight = t;
					flgt = true;
				}
				if( WEnk_Inf.ZumenWidth != j )
				{
					WEnk_Inf.ZumenWidth = j;
					flgt = true;
				}
				if( flgt )
				{
					DataFlag = true;
				}
				// The whole DrawEnkSw array is passed, and only when a display switch changed.
				if( flgd )
				{
					DigitalMap.SetDrawAnswer(WEnk_Inf.DrawEnkSw);
				}
				pictureBox1.Refresh();
			}
			// Reached on OK and Cancel, and skipped if a parse above throws.
			drawJkn.Dispose();
		}
	}
#endregion
}
