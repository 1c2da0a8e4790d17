/*
 * xUnit tests that drive MainFrm through the Ui helper: a section is either built in code by
 * HomogeneousSlope or loaded by Ui.Open, Region sets the slip-circle search, and Ui.Calculate runs
 * the stability calculation, giving 0 on success and a negative code when cancelled. Menu handlers
 * and private methods are invoked by name, and each dialog is answered by a callback that fills
 * its controls and returns a DialogResult. Forms timers poll the open dialogs during a run to
 * watch the progress text or press cancel. Results are checked through CalMinF, the result tables,
 * the report files and the contours built from the same run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>計算: conditions, slip circles, the stability calculation, results and report.</summary>
    public class CalcTests
    {
        /// <summary>A homogeneous slope: toe (10,0), crest (20,10), one block of soil.</summary>
        internal static MainFrm HomogeneousSlope(double c, double phi, double gamma, bool block = true)
        {
            MainFrm frm = Ui.Start();
            // The six points run round a closed outline: a base at y = −30 from x 0 to 40, the
            // right side up to (40,10), the crest to (20,10), the slope down to the toe (10,0) and
            // the ground back to (0,0); the lines below refer to them by their 0-based order.
            double[,] p = { { 0, -30 }, { 40, -30 }, { 40, 10 }, { 20, 10 }, { 10, 0 }, { 0, 0 } };
            for (int i = 0; i < 6; i++)
            {
                var point = new CSokutenZokusei();
                point.SetPoint(new CPointD(p[i, 0], p[i, 1]));
                frm.Sokuten.AddSokuten(point);
            }
            for (int i = 0; i < 6; i++)
            {
                var line = new CLineZokusei();
                line.SetFlag(1);
                // Each edge joins point i to the next, with 5 wrapping back to 0, and the smaller
                // number is always the start, so the last edge is stored as 0–5 rather than 5–0.
                line.SetPnoSt(Math.Min(i, (i + 1) % 6));
                line.SetPnoEd(Math.Max(i, (i + 1) % 6));
                frm.Line.AddLine(line);
            }
            if (!block)
                return frm;
            var soil = new CBlockZokusei();
            // (30,0) lies inside the outline, and the single block takes γ for all three unit
            // weights plus c and φ, so the whole section is one soil, as the hand calculation
            // assumes.
            soil.SetPoint(new CPointD(30, 0));
            soil.SetW1(gamma); soil.SetW2(gamma); soil.SetW3(gamma);
            soil.SetC0(c); soil.SetF(phi);
            frm.Block.AddBlock(soil);
            return frm;
        }

        /// <summary>
        /// Copies only the first three entries of each array; the first test's {12,12,0},
        /// {18,18,0}, {20,20,1} pin the search to the single circle with centre (12,18) and R = 20.
        /// passes goes to CalS2F, and the other three flags are fixed at 2, 1 and 0 for every test.
        /// </summary>
        static void Region(CWEnk_Inf w, double[] xf, double[] yf, double[] rf, short passes)
        {
            for (int i = 0; i < 3; i++) { w.CalAreaXF[i] = xf[i]; w.CalAreaYF[i] = yf[i]; w.CalRF[i] = rf[i]; }
            w.CalS1F = 2; w.CalS2F = passes; w.CalS3F = 1; w.CalS4F = 0;
        }

        // Centre (12,18), R = 20, c = 10, φ = 20°, γ = 18 worked out by hand:
        // cohesion moment c·R²·θ = 6441.22, driving moment γ·∫∫(x−12)dA = 18480.0,
        // ΣW·cosα = 2228.98; Fellenius F = (6441.22 + 20·tan20°·2228.98) / 18480.0.
        [Theory]
        [InlineData(0, 10, 20, 1.22656)]   // 修正フェレニウス法
        [InlineData(2, 10, 20, 1.33177)]   // 簡易ビショップ法
        [InlineData(4, 10, 20, 1.29627)]   // ビショップ法 β = 1/3.5
        public void SafetyFactorOfOneCircleMatchesTheHandCalculation(short method, double c, double phi, double expected)
        {
            using (MainFrm frm = HomogeneousSlope(c, phi, 18))
            {
                frm.WEnk_Inf.CalFlag = method;
                Region(frm.WEnk_Inf, new double[] { 12, 12, 0 }, new double[] { 18, 18, 0 }, new double[] { 20, 20, 1 }, 1);

                Assert.Equal(0, Ui.Calculate(frm));
                // Both values are rounded to three decimals before comparing; for method 0,
                // R·tanφ·ΣW·cosα = 20 × 0.36397 × 2228.98 = 16225.5, which plus 6441.22 gives
                // 22666.7, and 22666.7 / 18480.0 = 1.22656.
                Assert.Equal(expected, frm.CalMinF.GetFF(), 3);
                // RR of exactly 20 shows the search tried only the one radius.
                Assert.Equal(20, frm.CalMinF.GetRR(), 6);
            }
        }

        [Fact]
        public void EvaluationVersionRefusesTheCalculation()
        {
            using (MainFrm frm = Ui.Open())
            {
                // Ui.Answer collects the message boxes the click raises; the first must be the
                // evaluation-version refusal, and CalSw staying 0 shows nothing was calculated.
                var messages = Ui.Answer(() => Ui.Click(frm, "安定検討計算ToolStripMenuItem_Click"));
                Assert.Contains("評価版のため、計算できません。", messages[0]);
                Assert.Equal(0, frm.WEnk_Inf.CalSw);
            }
        }

        [Fact]
        public void SectionWithTwoBlocksAndWaterGivesTheMinimumCircleAndItsTablesAndReport()
        {
            using (MainFrm frm = Ui.Open())
            {
                Region(frm.WEnk_Inf, new double[] { 8, 16, 2 }, new double[] { 12, 20, 2 }, new double[] { 6, 20, 1 }, 2);
                int counted = 0;
                // Forms timers tick only while the UI thread pumps messages, so these ticks run
                // only while Ui.Calculate is inside a message loop; each tick that finds an open
                // CalDlg already showing the 計算次数= count adds one.
                var timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) =>
                {
                    CalDlg dlg = Application.OpenForms.OfType<CalDlg>().FirstOrDefault();
                    if (dlg != null && dlg.label1.Text.StartsWith("計算次数=")) counted++;
                };
                timer.Start();
                int error = Ui.Calculate(frm);
                timer.Stop();

                Assert.Equal(0, error);
                Assert.True(counted > 0);                              // 進捗を表示した
                Assert.Empty(Application.OpenForms.OfType<CalDlg>());  // 計算後に閉じた
                double f = frm.CalMinF.GetFF();
                // This section has no hand value, so only a plausible range for F is checked.
                Assert.InRange(f, 0.3, 5);

                // 結果表示: the tables hold the minimum of each pass
                double shown = double.MaxValue;
                Ui.Answer<AnswerTBL>(() => Ui.Click(frm, "結果表示ToolStripMenuItem_Click"), t =>
                {
                    Assert.Equal(2, t.tabControl1.TabPages.Count);
                    // Every cell whose value is a string that parses as a number joins the
                    // minimum, so no such cell in either grid may show less than F; non-string
                    // values give null and are skipped.
                    foreach (DataGridView grid in new[] { t.dgv1, t.dgv2 })
                        foreach (DataGridViewRow row in grid.Rows)
                            foreach (DataGridViewCell cell in row.Cells)
                                if (double.TryParse(cell.Value as string, out double v)) shown = Math.Min(shown, v);
                    return DialogResult.OK;
                });
                // The tables show F cut, not rounded, to three decimals: F = 1.23456 shows as
                // 1.234.
                Assert.Equal(Math.Floor(f * 1000) / 1000, shown, 3);

                // 計算書印刷: the report files, from the point after the licence check
                Environment.CurrentDirectory = GlobalObjects.gSysPath;
                // prt_delfile must return true before prt_enkf and prt_check(false) write the new
                // files, which are then read back from the program folder as Shift_JIS.
                Assert.True((bool)Ui.Call(frm, "prt_delfile"));
                Ui.Call(frm, "prt_enkf");
                Ui.Call(frm, "prt_check", false);
                Encoding sjis = Encoding.GetEncoding("Shift_JIS");
                Assert.StartsWith("斜面の安定計算", File.ReadAllLines(Path.Combine(GlobalObjects.gSysPath, "SB_CHK01.PDT"), sjis)[0]);
                string answers = File.ReadAllText(Path.Combine(GlobalObjects.gSysPath, "SB_ANS22.PDT"), sjis);
                // SB_ANS22.PDT must hold the same truncated three-decimal F that the tables show.
                Assert.Contains(string.Format("{0:0.000}", Math.Floor(f * 1000) / 1000), answers);
            }
        }

        [Fact]
        public void CancellingTheProgressDialogStopsTheCalculation()
        {
            using (MainFrm frm = HomogeneousSlope(10, 20, 18))
            {
                // Steps of 0.5 across ranges 30 to 40 wide, with three passes, make the search
                // long enough for a tick to catch CalDlg open.
                Region(frm.WEnk_Inf, new double[] { 0, 30, 0.5 }, new double[] { 10, 40, 0.5 }, new double[] { 5, 45, 0.5 }, 3);
                var timer = new Timer { Interval = 20 };
                // Each tick clicks the cancel button of the first open CalDlg; the null checks
                // make a tick do nothing before the dialog appears or when its CancelButton is not
                // a Button.
                timer.Tick += (s, e) => (Application.OpenForms.OfType<CalDlg>().FirstOrDefault()?.CancelButton as Button)?.PerformClick();
                timer.Start();
                int error = Ui.Calculate(frm);
                timer.Stop();

                // A cancelled run must return a negative code, close CalDlg and leave MainFrm
                // enabled again.
                Assert.True(error < 0);
                Assert.Empty(Application.OpenForms.OfType<CalDlg>());
                Assert.True(frm.Enabled);
            }
        }

        [Fact]
        public void SlipCircleConditionsAreStored()
        {
            using (MainFrm frm = Ui.Start())
            {
                // CalFlag is set before the dialog opens so that its title names the method, 2
                // being 簡易ビショップ法.
                frm.WEnk_Inf.CalFlag = 2;
                Ui.Answer<CircJkn>(() => Ui.Click(frm, "すべり円線ToolStripMenuItem_Click"), dlg =>
                {
                    Assert.Contains("簡易ビショップ法", dlg.Text);
                    dlg.txtCalAreaXF0.Text = "5.0000";
                    dlg.txtCalAreaXF1.Text = "15.0000";
                    dlg.txtCalAreaXF2.Text = "2.5000";
                    dlg.txtCalRF0.Text = "8";
                    dlg.txtCalRF1.Text = "25";
                    dlg.rdoCalS2F3.Checked = true;
                    return DialogResult.OK;
                });

                Assert.Equal(new double[] { 5, 15, 2.5 }, frm.WEnk_Inf.CalAreaXF.Take(3));
                // Only the first two radius entries are checked because only txtCalRF0 and
                // txtCalRF1 are filled in.
                Assert.Equal(new double[] { 8, 25 }, frm.WEnk_Inf.CalRF.Take(2));
                Assert.Equal(3, frm.WEnk_Inf.CalS2F);
                Assert.True(frm.DataFlag);
            }
        }

        [Fact]
        public void CalculationConditionsStoreThePartialSafetyFactors()
        {
            using (MainFrm frm = Ui.Start())
            {
                int step = 0;
                Ui.Answer<Form>(() => Ui.Click(frm, "計算条件ToolStripMenuItem_Click"), f =>
                {
                    // The handler sees both dialogs. On the first CalJkn it ticks chkPAnzenSw and
                    // posts a click on btnPAnzenJkn with BeginInvoke, so the click runs after this
                    // answer returns. CalJkn is answered None until step reaches 2.
                    if (f is CalJkn cj)
                    {
                        if (step == 0)
                        {
                            step = 1;
                            Ui.Get<CheckBox>(cj, "chkPAnzenSw").Checked = true;
                            cj.BeginInvoke(new Action(() => Ui.Get<Button>(cj, "btnPAnzenJkn").PerformClick()));
                        }
                        return step == 2 ? DialogResult.OK : DialogResult.None;
                    }
                    var pa = (PAnzenJkn)f;
                    Assert.Equal(19, pa.dgvPAnzenVal.RowCount);
                    // Rows follow the PAnzenJkn order, so row 11 writes PAnzenVal[9] and row 3
                    // writes PAnzenVal[3]; setting Value directly skips CellEndEdit, so the text
                    // is given already in four-decimal form.
                    pa.dgvPAnzenVal.Rows[11].Cells["Anzen"].Value = "1.2000";
                    pa.dgvPAnzenVal.Rows[3].Cells["Anzen"].Value = "1.2500";
                    step = 2;
                    return DialogResult.OK;
                });

                Assert.Equal(1, frm.WEnk_Inf.PAnzenSw);
                Assert.Equal(1.2, frm.WEnk_Inf.PAnzenVal[9]);
                Assert.Equal(1.25, frm.WEnk_Inf.PAnzenVal[3]);
            }
        }
    
        [Fact]
        public void ContoursAreGeneratedFromTheResultsAndCanBeLabelled()
        {
            using (MainFrm frm = Ui.Open())
            {
                Region(frm.WEnk_Inf, new double[] { 8, 16, 2 }, new double[] { 12, 20, 2 }, new double[] { 6, 20, 1 }, 1);
                Assert.Equal(0, Ui.Calculate(frm));

                Ui.Answer<ContrDlg>(() => Ui.Click(frm, "コンター発生ToolStripMenuItem_Click"), dlg =>
                {
                    // The dialog shows the lowest safety factor from DigitalMap, cut to three
                    // decimals.
                    Assert.Equal(string.Format("{0:0.000}", Math.Floor(frm.DigitalMap.GetMin1F() * 1000) / 1000), dlg.lblMin1F.Text);
                    dlg.txtPitch.Text = "0.100";
                    dlg.txtElse.Text = "1.550";
                    // btnAdd_Click is called directly to add txtElse's 1.550 as one extra contour
                    // value, which the assertions below find as ElseCnt 1 and EList[0].
                    Ui.Call(dlg, "btnAdd_Click", null, EventArgs.Empty);
                    return DialogResult.OK;
                });

                Assert.True(frm.ContGroup.GetmyCount() > 0);
                Assert.Equal(0.1, frm.ContPara.Pitch);
                Assert.Equal(1, frm.ContPara.ElseCnt);
                Assert.Equal(1.55, frm.ContPara.EList[0]);
                // After the contours are built, the progress dialog must be gone and MainFrm
                // enabled.
                Assert.Empty(Application.OpenForms.OfType<PrgrsDlg>());
                Assert.True(frm.Enabled);

                // 数値記入 is checked only through the value it leaves in Disp_Sw[0].
                Ui.Click(frm, "数値記入ToolStripMenuItem_Click");
                Assert.Equal(700, frm.Disp_Sw[0]);
            }
        }
    }
}
