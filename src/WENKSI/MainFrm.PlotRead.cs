/*
 * Loads a drawing from a text file of records tagged by a two-letter code into the form's element
 * lists, and deletes leftover numbered report files. Each record gets an entry in the Jun array
 * that holds its kind and index, so the element lists can be replayed in file order. MySerialize
 * resets the document, adds a default line type and layer, then hands each line to the setter for
 * its code. It calls JunSet first with the current count, so the entry records the count before
 * the setter runs. prt_delfile deletes report files revision by revision until one is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace WENKSI
{
	public partial class MainFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Appends a (kind, index) pair to Jun. When full, it grows by GlobalObjects.JUNINC, for
		/// example from 100 to 150 slots, and copies the first Juncnt references back.
		/// </summary>
		void JunSet(int CMDKIND, int CMDNUM)
		{
			if (Juncnt >= Junmax)
			{
				CJun[] wkJun = Jun;
				Junmax += GlobalObjects.JUNINC;
				Jun = new CJun[Junmax];
				// Every slot gets a fresh object first, so the new tail slots are not null when
				// JunSet later writes into them.
				for (int cnt = 0; cnt < Junmax; cnt++)
				{
					Jun[cnt] = new CJun();
				}
				for (int cnt = 0; cnt < Juncnt; cnt++)
				{
					Jun[cnt] = wkJun[cnt];
				}
				wkJun = null;
			}
			Jun[Juncnt].cmdkind = CMDKIND;
			Jun[Juncnt].cmdnum = CMDNUM;
			Juncnt++;
		}

		/// <summary>
		/// Returns false if reading or any setter throws. A line shorter than two characters makes
		/// Substring throw, so it also ends in false.
		/// </summary>
		bool MySerialize(string PathName)
		{
			string buf;
			string[] tokens;
			char[] delimiter = new char[] { ',' };

			InitMyDocument();
			// The array has 15 slots, but only the first five are filled here, so setters reading
			// beyond index 4 see null.
			tokens = new string[15];
			tokens[0] = "100000";
			tokens[1] = "0";
			tokens[2] = "0";
			tokens[3] = "0";
			tokens[4] = "CONTINUOUS";
			// The default line type takes kind 1 at the current Ltypecnt, ahead of any file
			// records.
			JunSet(1, Ltypecnt);
			LtypeSet(tokens);
			tokens[0] = "0";
			tokens[1] = "0";
			tokens[2] = "7";
			tokens[3] = "0";
			tokens[4] = "0";
			// The default layer takes kind 2 in the same way.
			JunSet(2, Layercnt);
			LayerSet(tokens);

			try
			{
                using (StreamReader sr = new StreamReader(PathName, Encoding.GetEncoding("Shift_JIS"))) 
				{
					while (sr.Peek() >= 0)
					{
						buf = sr.ReadLine();
						// The first two characters choose the record type. Lines with an unknown
						// code are skipped without error.
						string cmdcode = buf.Substring(0, 2);
						buf = buf.Remove(0, 2);
						if (cmdcode == "LT")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(1, Ltypecnt);
							LtypeSet(tokens);
						}
						else if (cmdcode == "LY")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(2, Layercnt);
							LayerSet(tokens);
						}
						else if (cmdcode == "DL")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(3, Dlinecnt);
							DlineSet(tokens);
						}
						else if (cmdcode == "LL")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(4, Pllinecnt);
							PllineSet(tokens);
						}
						else if (cmdcode == "AP")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(5, Aploffcnt);
							AploffSet(tokens);
						}
						else if (cmdcode == "GC")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(7, Gcircnt);
							GcirSet(tokens);
						}
						else if (cmdcode == "AH")
						{
							tokens = buf.Split(new char[] { ',' });
							JunSet(8, Arohdcnt);
							ArohdSet(tokens);
						}
						else if (cmdcode == "VJ")
						{
							// Splitting into at most 8 parts keeps any further commas inside the
							// eighth field.
							tokens = buf.Split(delimiter, 8);
							JunSet(9, Vkanjicnt);
							VkanjiSet(tokens);
						}
					}
				}
			}
			catch
			{
				return (false);
			}
			return (true);
		}

		/// <summary>
		/// Returns false after the first failed delete, once its message has been shown. An
		/// exception while deleting SB_CHK01.PDT is not caught here.
		/// </summary>
		bool prt_delfile()
		{
			bool f = true;
			if (File.Exists("SB_CHK01.PDT"))
			{
				File.Delete("SB_CHK01.PDT");
			}
			// Revision numbers in file names start at 1, and the loop stops at the first revision
			// with no SB_ANS{n}0.PDT.
			for (int rev = 0; rev < GlobalObjects.MAX_ENKSW; rev++)
			{
				string str = string.Format("SB_ANS{0}0.PDT", rev + 1);
				if (File.Exists(str) == false)
				{
					break;
				}
				try
				{
					File.Delete(str);
				}
				catch
				{
					MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PDT", MessageBoxButtons.OK);
					f = false;
					break;
				}
				str = string.Format("SB_ANS{0}2.PDT", rev + 1);
				try
				{
					File.Delete(str);
				}
				catch
				{
					MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PDT", MessageBoxButtons.OK);
					f = false;
					break;
				}
				str = string.Format("SB_ANS{0}1.PDT", rev + 1);
				try
				{
					File.Delete(str);
				}
				catch
				{
					MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PDT", MessageBoxButtons.OK);
					f = false;
					break;
				}
				str = string.Format("SB_ANS{0}1.CSV", rev + 1);
				try
				{
					File.Delete(str);
				}
				catch
				{
					MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "CSV", MessageBoxButtons.OK);
					f = false;
					break;
				}
				// Runs through numbered pairs such as SB_CH10.PFM and SB_BH10.PFM, for revision 1
				// and index 0, until neither file of the H pair exists.
				for (int fnc = 0; ; fnc++)
				{
					str = string.Format("SB_CH{0}{1}.PFM", rev + 1, fnc);
					string str2 = string.Format("SB_BH{0}{1}.PFM", rev + 1, fnc);
					if (File.Exists(str) == false && File.Exists(str2) == false)
					{
						break;
					}
					try
					{
						File.Delete(str);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					try
					{
						File.Delete(str2);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str2 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					str = string.Format("SB_CI{0}{1}.PFM", rev + 1, fnc);
					str2 = string.Format("SB_BI{0}{1}.PFM", rev + 1, fnc);
					try
					{
						File.Delete(str);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					try
					{
						File.Delete(str2);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str2 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					str = string.Format("SB_CG{0}{1}.PFM", rev + 1, fnc);
					str2 = string.Format("SB_BG{0}{1}.PFM", rev + 1, fnc);
					try
					{
						File.Delete(str);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					try
					{
						File.Delete(str2);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str2 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					str = string.Format("SB_CJ{0}{1}.PFM", rev + 1, fnc);
					str2 = string.Format("SB_BJ{0}{1}.PFM", rev + 1, fnc);
					try
					{
						File.Delete(str);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
					try
					{
						File.Delete(str2);
					}
					catch
					{
						MessageBox.Show("計算書ファイル[" + str2 + "]を作成できません。", "PFM", MessageBoxButtons.OK);
						f = false;
						break;
					}
				}
				if (!f)
				{
					break;
				}
			}
			return (f);
		}
	}
}
