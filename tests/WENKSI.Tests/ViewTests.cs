/*
 * Exercises zoom, pan and mouse editing through the main window's handlers, where Ui.ClickAt and
 * Ui.Mouse take world coordinates rather than pixels. The view test starts from the opened section
 * and checks scale and cursor changes. The editing tests start from CalcTests.HomogeneousSlope
 * without blocks and check the Line and Sokuten lists after a sequence of clicks and moves.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>表示: zoom and pan, and drawing with the mouse.</summary>
    public class ViewTests
    {
        [Fact]
        public void ZoomAndPanSetTheirCursorsAndZoomInEnlargesTheScale()
        {
            using (MainFrm frm = Ui.Open())
            {
                // The whole-section scale is the baseline that the zoom-in must exceed and that
                // the final whole command must restore.
                Ui.Click(frm, "全体ToolStripMenuItem_Click");
                double whole = frm.Gamen.GetScale();
                Ui.Click(frm, "拡大ToolStripMenuItem_Click");
                Assert.NotEqual(Cursors.Default, frm.Cursor);
                Ui.ClickAt(frm, 15, 5);
                Assert.True(frm.Gamen.GetScale() > whole);

                Ui.Click(frm, "移動ToolStripMenuItem_Click");
                Assert.NotEqual(Cursors.Default, frm.Cursor);
                Ui.ClickAt(frm, 15, 5, MouseButtons.Right);     // 元のモードに戻る
                Assert.Equal(Cursors.Default, frm.Cursor);

                Ui.Click(frm, "全体ToolStripMenuItem_Click");     // 断面全体が入る縮尺に戻す
                Assert.Equal(whole, frm.Gamen.GetScale(), 6);
            }
        }

        [Fact]
        public void BoundaryLineIsDrawnWithTheRubberBandBetweenTwoPoints()
        {
            // A homogeneous slope without blocks, so existing points lie under the clicked
            // coordinates.
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                int lines = frm.Line.GetCount();
                Ui.Click(frm, "境界線追加ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 0, 0);                                   // 開始点
                for (int i = 1; i <= 4; i++)                             // XOR の仮線（gdi32）
                    Ui.Call(frm, "pictureBox1_MouseMove", frm.pictureBox1, Ui.Mouse(frm, 5 * i, 2.5 * i));
                Ui.ClickAt(frm, 20, 10);                                 // 終了点

                Assert.Equal(lines + 1, frm.Line.GetCount());
                CLineZokusei added = frm.Line.GetZokusei(lines);
                // The new line's two ends must be the existing points 3 and 5, in either order, so
                // both clicks snap to points rather than making new ones.
                Assert.Equal(1, added.GetFlag());
                Assert.Equal(new[] { 3, 5 }, new[] { added.GetPnoSt(), added.GetPnoEd() }.OrderBy(n => n));
            }
        }

        [Fact]
        public void PointMovedWithTheMouseTakesTheNewPlace()
        {
            using (MainFrm frm = CalcTests.HomogeneousSlope(0, 0, 0, block: false))
            {
                Ui.Click(frm, "座標移動ToolStripMenuItem_Click");
                // The press picks the point at (20, 10), the move and second click place it at
                // (22, 12), and the right click ends the mode.
                Ui.ClickAt(frm, 20, 10);
                Ui.Call(frm, "pictureBox1_MouseMove", frm.pictureBox1, Ui.Mouse(frm, 22, 12));
                Ui.ClickAt(frm, 22, 12);
                Ui.ClickAt(frm, 22, 12, MouseButtons.Right);

                // The point picked at (20, 10) is expected at index 3.
                CPointD moved = frm.Sokuten.GetZokusei(3).GetPoint();
                Assert.Equal(22, moved.x, 0);
                Assert.Equal(12, moved.y, 0);
            }
        }
    }
}
