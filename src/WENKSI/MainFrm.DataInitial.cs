/*
 * Resets the main form to an empty, untitled document in two steps. DataInitial1 reinitialises
 * every data model and resets the file path, version and window title. DataInitial2 clears
 * selections and view state, then sets menu items from WEnk_Inf settings, redraws and clears
 * DataFlag, so it should follow DataInitial1.
 */
using AECLicense2;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace WENKSI
{
	public partial class MainFrm : Form
	{
		private void DataInitial1()
		{
			this.WEnk_Inf.Initial();
			this.Yaita_Inf.Initial();
			this.Gamen.Initial();
			this.Sokuten.Initial();
			this.Line.Initial();
			this.Block.Initial();
			this.CalMinF.Initial();
			this.DigitalMap.Initial();
			this.DgtalMap_B.Initial();
			this.ContPara.Initial();
			this.ContGroup.Initial();
			this.TriDatClr();
			this.ContHgtPos.Initial();
			this.Chm_Switch = 0;
			this.Data_FilePath = "無題";
			this.Data_Version = GlobalObjects.VERSION_NUMBER;
			this.Text = "斜面安定検討2007－無題";
			GlobalObjects.printercheck(this.printDocument1, this.WEnk_Inf.FormSize);
		}
		private void DataInitial2()
		{
			this.Disp_Sw[0] = (this.Disp_Sw[1] = 0);
			// The selection arrays are cleared up to the models' maximum counts, not only the
			// items in use.
			for (int i = 0; i < this.Sokuten.GetMaxCount(); i++)
			{
				this.Sels_Pno[i] = 0;
			}
			for (int i = 0; i < this.Line.GetMaxCount(); i++)
			{
				this.Sels_Lno[i] = 0;
			}
			// All single selections become -1, so that index 0 stays a valid item.
			this.Sel_Pno = (this.Sel_Lno = (this.Sel_Bno = (this.Sel_Jno = (this.Sel_Sno = (this.Sel_Yno = (this.Sel_Cno = -1))))));
			this.dWheelFlag = 0;
			this.Cal_ErrX = -9.99999999E+07;
			this.NenDlg.MODE = 0;
			// Menu check and enabled states are read from WEnk_Inf, so they match the values just
			// reset.
			this.ブロック塗りつぶしToolStripMenuItem.Checked = (this.WEnk_Inf.ColorSw == 1);
			this.グリッドToolStripMenuItem.Checked = (this.WEnk_Inf.DispFlag[0] != 0);
			this.作図枠ToolStripMenuItem.Checked = (this.WEnk_Inf.DispFlag[8] != 0);
			this.MenuJyoVal();
			this.MenuSuiVal();
			this.MenuYPpVal();
			this.粘着力基準線ToolStripMenuItem.Enabled = (this.WEnk_Inf.NenSw != 0);
			this.矢板ToolStripMenuItem.Enabled = (this.WEnk_Inf.CalFlag == 0);
			this.MenuFlagL();
			this.MenuCalEx();
			this.disp_all(0);
			this.StatusMessage();
			// This is cleared last, after the redraw and menu updates.
			this.DataFlag = false;
		}
	}
}
