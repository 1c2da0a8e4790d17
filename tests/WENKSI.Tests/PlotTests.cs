/*
 * Tests drive MainFrm through Ui's reflection helpers on the section that Ui.Open loads. One test
 * previews the sheet and checks that the plot record counters fill and that DrawFigure puts ink on
 * a bitmap. Another checks that every point of a contour reaches the polyline records. The DXF and
 * BFO tests export the records and compare the file contents with the counters. Each test builds
 * the records first, with the preview or PltMakeFile(1), and only then reads the counters.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>図面プレビュー／印刷 and 作図データファイル出力 (DXF, BFO).</summary>
    public class PlotTests
    {
        /// <summary>
        /// Reads eight counters in a fixed order. The tests rely on these positions: 2 Dlinecnt, 3
        /// Pllinecnt, 4 Aploffcnt, 5 Gcircnt, 6 Arohdcnt and 7 Vkanjicnt.
        /// </summary>
        static int[] Counts(MainFrm frm)
        {
            return new[] { "Ltypecnt", "Layercnt", "Dlinecnt", "Pllinecnt", "Aploffcnt", "Gcircnt", "Arohdcnt", "Vkanjicnt" }
                .Select(n => Ui.Get<int>(frm, n)).ToArray();
        }

        [Fact]
        public void PreviewReadsThePlotRecordsAndDrawsTheSheet()
        {
            using (MainFrm frm = Ui.Open())
            {
                bool printEnabled = true;
                Ui.Answer<PrintPreviewDialog>(() => Ui.Click(frm, "印刷プレビューVToolStripMenuItem_Click"), dlg =>
                {
                    // The first toolbar button's state is read here, inside the callback, while
                    // the preview is still open.
                    printEnabled = ((ToolBar)dlg.Controls[0]).Buttons[0].Enabled;
                    // Pumps messages for at most 200 × 50 ms, about 10 s, and stops as soon as
                    // Dlinecnt is nonzero. Returning Cancel then closes the preview.
                    for (int i = 0; i < 200 && Ui.Get<int>(frm, "Dlinecnt") == 0; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    return DialogResult.Cancel;
                });
                Assert.False(printEnabled);     // 評価版では印刷できない

                int[] counts = Counts(frm);
                // Aploffcnt and Gcircnt, positions 4 and 5, are not required to be positive for
                // this section.
                Assert.All(new[] { 0, 1, 2, 3, 6, 7 }, i => Assert.True(counts[i] > 0));
                var plline = Ui.Get<CPlline[]>(frm, "Plline");
                Assert.Equal(1, plline[0].csw);     // 図枠は閉じた折れ線

                // 420 mm × 297 mm at 96 dpi is about 1587 × 1122 px, so ScreenRecF maps the whole
                // sheet onto the bitmap in millimetre units.
                using (Bitmap bmp = new Bitmap(1587, 1122))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Millimeter;
                    Ui.Set(frm, "ScreenRecF", new RectangleF(0, 0, 420, 297));
                    Ui.Call(frm, "DrawFigure", g);
                    int dark = 0;
                    // Samples every fourth pixel each way, about 397 × 281 samples. More than 500
                    // must have brightness below 0.5.
                    for (int x = 0; x < bmp.Width; x += 4)
                        for (int y = 0; y < bmp.Height; y += 4)
                            if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) dark++;
                    Assert.True(dark > 500);
                }
            }
        }

        [Fact]
        public void LevelContourKeepsAllItsPointsInThePlotRecords()
        {
            using (MainFrm frm = Ui.Open())
            {
                frm.WEnk_Inf.FlagDC = 2;
                // Builds one contour polyline at Z 1.5 with three points. For i = 0..2, 5 + 5*i
                // gives (5,5), (10,5) and (15,5).
                frm.ContGroup.Initial();
                frm.ContGroup.SetmyMaxCount(1);
                frm.ContGroup.NewMemPolyLine();
                frm.ContGroup.SetmyCount(1);
                frm.ContGroup.PSetCount(0, 3);
                frm.ContGroup.PNewMemPoint(0);
                frm.ContGroup.PSetZ(0, 1.5);
                for (int i = 0; i < 3; i++)
                    frm.ContGroup.PSetCopy(0, i, new CContPoint { xy = new CPointD(5 + 5 * i, 5) });

                Assert.True((bool)Ui.Call(frm, "PltMakeFile", 1));
                // Saving SBPLOT01.PLT and reading it back with MySerialize means Plline is checked
                // as it comes back from the file.
                Assert.True((bool)Ui.Call(frm, "MySerialize", Path.Combine(Ui.SysPath, "SBPLOT01.PLT")));
                // Only the first Pllinecnt entries are valid. The pno 16 records must carry psw 0,
                // 1 and 2 in order, and all must share ya because every point has y = 5.
                var contour = Ui.Get<CPlline[]>(frm, "Plline").Take(Ui.Get<int>(frm, "Pllinecnt")).Where(p => p.pno == 16).ToList();
                Assert.Equal(new[] { 0, 1, 2 }, contour.Select(p => p.psw));
                Assert.All(contour, p => Assert.Equal(contour[0].ya, p.ya, 6));
            }
        }

        [Fact]
        public void DxfHoldsTheLinesArcsAndTextsOfThePlotRecords()
        {
            using (MainFrm frm = Ui.Open())
            {
                Assert.True((bool)Ui.Call(frm, "PltMakeFile", 1));
                string path = Path.Combine(Path.GetTempPath(), "wenksi-test.dxf");
                Ui.Call(frm, "Put_Dxf", path);
                int[] counts = Counts(frm);

                string[] lines = File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS"));
                // The file is read as group-code/value line pairs. An entity name is the value
                // that follows a group code 0.
                var entities = Enumerable.Range(0, lines.Length / 2)
                    .Where(i => lines[2 * i].Trim() == "0").Select(i => lines[2 * i + 1].Trim()).ToList();
                // Each arrowhead record yields three LINE entities. For example, 10 lines and 2
                // arrowheads give 10 + 3×2 = 16.
                Assert.Equal(counts[2] + 3 * counts[6], entities.Count(e => e == "LINE"));
                Assert.Equal(counts[7], entities.Count(e => e == "TEXT"));
                // ARC and CIRCLE entities together, minus Aploffcnt, must equal Gcircnt.
                Assert.Equal(counts[5], entities.Count(e => e == "ARC" || e == "CIRCLE") - counts[4]);
                // Any number of polyline records gives exactly one POLYLINE entity.
                Assert.Equal(counts[3] > 0 ? 1 : 0, entities.Count(e => e == "POLYLINE"));
                Assert.Contains(lines, l => l.Contains("試験断面（盛土）"));
                File.Delete(path);
            }
        }

        [Fact]
        public void BfoReadsBackIntoTheSameRecords()
        {
            using (MainFrm frm = Ui.Open())
            {
                Assert.True((bool)Ui.Call(frm, "PltMakeFile", 1));
                string path = Path.Combine(Path.GetTempPath(), "wenksi-test.bfo");
                Ui.Call(frm, "Put_Bfo", path);
                int[] written = Counts(frm);

                // Reading the BFO back must restore exactly the counters that were written.
                Assert.True((bool)Ui.Call(frm, "MySerialize", path));
                Assert.Equal(written, Counts(frm));
                // Every line starts with one of eight two-letter tags.
                Assert.All(File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")),
                    l => Assert.Contains(l.Substring(0, 2), new[] { "LT", "LY", "DL", "LL", "AP", "GC", "AH", "VJ" }));
                File.Delete(path);
            }
        }
    }
}
