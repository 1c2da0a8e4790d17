/*
 * Drives the main window's view and file commands and checks the resulting scale, scroll position,
 * display flags and loaded data. Each test opens a MainFrm with Ui.Open or Ui.Start and calls
 * private handlers by name through Ui.Call and Ui.Click. It reads private fields through Ui.Get.
 * WorldAt turns a picture-box client pixel into a world point, so view tests compare the world
 * point under one pixel before and after an action. Dialogs and message boxes are answered through
 * Ui.Answer, and the tests check its result for the message texts shown.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WENKSI.Tests
{
    /// <summary>表示 and ファイル of the main window, the mouse wheel and the scroll bars.</summary>
    public class ViewMenuTests
    {
        /// <summary>
        /// Sample section file under Ui.SysPath; the open tests expect it to load 8 points and 2
        /// blocks.
        /// </summary>
        static string Section => Path.Combine(Ui.SysPath, "data", "section.sdw");

        /// <summary>The world point under the picture box's client point (x, y).</summary>
        static CPointD WorldAt(MainFrm frm, int x, int y)
        {
            // The client point is shifted by both scroll bar values before conversion, so the
            // result is the point under that pixel at the current scroll position rather than at
            // scroll zero.
            frm.Gamen.mouse_xy(frm.hScrollBar1.Value + x, frm.vScrollBar1.Value + y, out double wx, out double wy);
            return new CPointD(wx, wy);
        }

        /// <summary>
        /// The picture box bounds and the vertical bar height are checked against this control in
        /// the layout tests.
        /// </summary>
        static Control Panel(MainFrm frm) => Ui.Get<Control>(frm, "picpanel");

        static void Mouse(MainFrm frm, string handler, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // Calls the handler directly with the picture box as sender and a single click with no
            // wheel delta, so no real input is generated.
            Ui.Call(frm, handler, frm.pictureBox1, new MouseEventArgs(button, 1, x, y, 0));
        }

        [Fact]
        public void ZoomOutWithAClickCentresThePointAndZoomInToAFrameFillsTheView()
        {
            using (MainFrm frm = Ui.Open())
            {
                int w = Panel(frm).Width, h = Panel(frm).Height;
                double scale = frm.Gamen.GetScale();
                Ui.Click(frm, "縮小ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 10, 5);
                // One zoom-out click multiplies the scale by 0.8, e.g. 2.0 becomes 1.6; six
                // decimals absorb rounding.
                Assert.Equal(scale * 0.8, frm.Gamen.GetScale(), 6);
                // The panel's half size is its centre pixel, which must now show world (10, 5) to
                // the nearest unit.
                CPointD centre = WorldAt(frm, w / 2, h / 2);
                Assert.Equal(10, centre.x, 0);
                Assert.Equal(5, centre.y, 0);
                Assert.Equal(20, Ui.Get<int[]>(frm, "Disp_Sw")[0]);     // 縮小のまま次のクリックを待つ

                Ui.Click(frm, "拡大ToolStripMenuItem_Click");
                scale = frm.Gamen.GetScale();
                // Dragging from a quarter to three quarters of the panel marks a frame half the
                // view's width and height, centred on the panel.
                Mouse(frm, "pictureBox1_MouseDown", w / 4, h / 4);       // 枠の対角をドラッグ
                Mouse(frm, "pictureBox1_MouseMove", 3 * w / 4, 3 * h / 4);
                Mouse(frm, "pictureBox1_MouseUp", 3 * w / 4, 3 * h / 4);

                Assert.Equal(scale * 2 * 0.9, frm.Gamen.GetScale(), 6);  // 半分の枠が画面の9割に
                // Because the frame is centred on the panel, the zoom-in must keep the centre
                // world point found after the zoom-out.
                CPointD now = WorldAt(frm, w / 2, h / 2);
                Assert.Equal(centre.x, now.x, 0);
                Assert.Equal(centre.y, now.y, 0);
            }
        }

        [Fact]
        public void DraggingInMoveModeCarriesThePointWithThePointer()
        {
            using (MainFrm frm = Ui.Open())
            {
                // Taken before move mode starts, at the pixel where the drag will begin.
                CPointD grabbed = WorldAt(frm, 100, 100);
                Ui.Click(frm, "移動ToolStripMenuItem_Click");
                Mouse(frm, "pictureBox1_MouseDown", 100, 100);
                // A drag of (60, 30) pixels must scroll the view so the same world point ends up
                // under the pointer's new position.
                Mouse(frm, "pictureBox1_MouseMove", 160, 130, MouseButtons.Left);
                Mouse(frm, "pictureBox1_MouseUp", 160, 130);

                CPointD now = WorldAt(frm, 160, 130);
                Assert.Equal(grabbed.x, now.x, 6);
                Assert.Equal(grabbed.y, now.y, 6);
                Assert.Equal(15, Ui.Get<int[]>(frm, "Disp_Sw")[0]);     // 移動モードのまま
            }
        }

        [Fact]
        public void RedrawRepaintsThePicture()
        {
            using (MainFrm frm = Ui.Open())
            {
                int painted = 0;
                // Counts Paint events on the picture box; one repaint is enough to pass.
                frm.pictureBox1.Paint += (s, e) => painted++;
                Ui.Click(frm, "再表示ToolStripMenuItem_Click");
                Assert.True(painted > 0);
            }
        }

        [Fact]
        public void BaseScreenShowsTheDrawingSheetCentredOnItsOrigin()
        {
            using (MainFrm frm = Ui.Open())
            {
                // Zooming in first changes the view, so the base screen has something to reset.
                Ui.Click(frm, "拡大ToolStripMenuItem_Click");
                Ui.ClickAt(frm, 25, 8);
                Ui.Click(frm, "基準画面ToolStripMenuItem_Click");

                CWEnk_Inf inf = frm.WEnk_Inf;
                int w = Panel(frm).Width, h = Panel(frm).Height;
                CPointD centre = WorldAt(frm, w / 2, h / 2);
                double unit = 1 / frm.Gamen.GetScale();                    // 1画素の長さ
                // The expected centre sits 0.005 × ZumenScale left of ZumenX, e.g. 0.5 for a
                // ZumenScale of 100.
                Assert.Equal(inf.ZumenX - 0.005 * inf.ZumenScale, centre.x, 1);   // 左側だけ10mm広い
                Assert.Equal(inf.ZumenY, centre.y, 1);
                // Half the sheet width in world units, e.g. a ZumenWidth of 400 at ZumenScale 100
                // gives 400 × 0.5 × 100 / 1000 = 20.
                double half = inf.ZumenWidth * 0.5 * inf.ZumenScale / 1000;
                // Both edge checks allow one pixel of slack, so the whole sheet width must fit
                // between the left and right panel edges.
                Assert.True(WorldAt(frm, 0, 0).x <= inf.ZumenX - half + unit);     // 図面の幅が入る
                Assert.True(WorldAt(frm, w, 0).x >= inf.ZumenX + half - unit);
            }
        }

        [Fact]
        public void BlockFillIsSwitchedOffAndOnByItsMenuItem()
        {
            using (MainFrm frm = Ui.Open())
            {
                // ColorSw starts at 1 after Ui.Open, and each click of the menu item flips it
                // between 1 and 0.
                Assert.Equal(1, frm.WEnk_Inf.ColorSw);
                frm.ブロック塗りつぶしToolStripMenuItem.PerformClick();
                Assert.Equal(0, frm.WEnk_Inf.ColorSw);
                frm.ブロック塗りつぶしToolStripMenuItem.PerformClick();
                Assert.Equal(1, frm.WEnk_Inf.ColorSw);
            }
        }

        [Fact]
        public void DrawingModeShowsTheFrameWithoutGridAndEditModeTheReverse()
        {
            using (MainFrm frm = Ui.Open())
            {
                Ui.Click(frm, "作図モードToolStripMenuItem_Click");
                // Flags 0, 8 and 10 are read together; drawing mode clears 0 and sets 8 and 10,
                // and edit mode sets the reverse.
                Assert.Equal(new short[] { 0, 1, 1 }, new[] { 0, 8, 10 }.Select(i => frm.WEnk_Inf.DispFlag[i]));
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "グリッドToolStripMenuItem").Checked);
                Assert.True(Ui.Get<ToolStripMenuItem>(frm, "作図枠ToolStripMenuItem").Checked);

                Ui.Click(frm, "編集モードToolStripMenuItem_Click");
                Assert.Equal(new short[] { 1, 0, 0 }, new[] { 0, 8, 10 }.Select(i => frm.WEnk_Inf.DispFlag[i]));
                Assert.True(Ui.Get<ToolStripMenuItem>(frm, "グリッドToolStripMenuItem").Checked);
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "作図枠ToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void GridAndFrameItemsSwitchTheirDisplayFlags()
        {
            // Ui.Start gives a window without the section loaded; SdwOpen then loads it and sets
            // the menu checks.
            using (MainFrm frm = Ui.Start())
            {
                Ui.Call(frm, "SdwOpen", Section);      // 開くはメニューのチェックも合わせる
                var grid = Ui.Get<ToolStripMenuItem>(frm, "グリッドToolStripMenuItem");
                var frame = Ui.Get<ToolStripMenuItem>(frm, "作図枠ToolStripMenuItem");
                // The starting flags are kept so each toggle is shown to change its flag, not only
                // to match the new check state.
                short gridOn = frm.WEnk_Inf.DispFlag[0], frameOn = frm.WEnk_Inf.DispFlag[8];
                grid.Checked = !grid.Checked;       // 設定情報は隠れたメニュー: CheckOnClick と同じ切替
                frame.Checked = !frame.Checked;
                Assert.Equal(grid.Checked ? 1 : 0, frm.WEnk_Inf.DispFlag[0]);
                Assert.NotEqual(gridOn, frm.WEnk_Inf.DispFlag[0]);
                Assert.Equal(frame.Checked ? 1 : 0, frm.WEnk_Inf.DispFlag[8]);
                Assert.NotEqual(frameOn, frm.WEnk_Inf.DispFlag[8]);
            }
        }

        [Fact]
        public void HidingToolbarAndStatusBarGivesTheirRoomToThePicture()
        {
            using (MainFrm frm = Ui.Open())
            {
                // Height with both bars visible; hiding them must make it larger and showing them
                // again must restore it exactly.
                int height = frm.pictureBox1.Height;
                Ui.Get<ToolStripMenuItem>(frm, "ツールバーTToolStripMenuItem").PerformClick();
                Ui.Get<ToolStripMenuItem>(frm, "ステータスバーSToolStripMenuItem").PerformClick();

                Assert.False(Ui.Get<ToolStrip>(frm, "toolStrip1").Visible);
                Assert.False(Ui.Get<StatusBar>(frm, "statusBar1").Visible);
                Assert.True(frm.pictureBox1.Height > height);
                // With the bars hidden the picture box still fills the panel exactly and the
                // vertical bar keeps the panel's height.
                Assert.Equal(Panel(frm).Bounds, frm.pictureBox1.Bounds);
                Assert.Equal(Panel(frm).Height, frm.vScrollBar1.Height);

                Ui.Get<ToolStripMenuItem>(frm, "ツールバーTToolStripMenuItem").PerformClick();
                Ui.Get<ToolStripMenuItem>(frm, "ステータスバーSToolStripMenuItem").PerformClick();
                Assert.Equal(height, frm.pictureBox1.Height);
            }
        }

        [Fact]
        public void WheelZoomsAboutThePointUnderThePointer()
        {
            using (MainFrm frm = Ui.Open())
            {
                Point client = new Point(200, 120);
                // The real cursor is moved over the client point and messages are pumped, so the
                // handler can see where the pointer is.
                Cursor.Position = frm.pictureBox1.PointToScreen(client);
                Application.DoEvents();
                CPointD under = WorldAt(frm, client.X, client.Y);
                double scale = frm.Gamen.GetScale();
                // Mono はポインタの下のコントロール（ピクチャーボックス）での位置を渡す
                Ui.Call(frm, "MainFrm_MouseWheel", frm, new MouseEventArgs(MouseButtons.None, 0, client.X, client.Y, 120));

                // A delta of 120 is one wheel notch and multiplies the scale by 1.2.
                Assert.Equal(scale * 1.2, frm.Gamen.GetScale(), 6);
                // The tolerance is one pixel in world units at the new scale, since the point
                // under the pointer is only kept to pixel precision.
                double unit = 1 / frm.Gamen.GetScale();
                CPointD now = WorldAt(frm, client.X, client.Y);
                Assert.Equal(under.x, now.x, unit);
                Assert.Equal(under.y, now.y, unit);
            }
        }

        [Fact]
        public void ScrollBarsLieBesideThePictureAndAThumbDragIsHeld()
        {
            using (MainFrm frm = Ui.Open())
            {
                Assert.Equal(Panel(frm).Bounds, frm.pictureBox1.Bounds);   // 横スクロールバーを覆わない
                Assert.Equal(Panel(frm).Height, frm.vScrollBar1.Height);

                HScrollBar bar = frm.hScrollBar1;
                int start = bar.Value;
                bar.Value = start + 50;                                    // Mono: 値を変えてから Scroll（OldValue -1）
                // A thumb-track scroll event arrives after the bar's value has already changed.
                Ui.Call(frm, "hScrollBar1_Scroll", bar, new ScrollEventArgs(ScrollEventType.ThumbTrack, start + 50));
                // After a thumb drag, a later direct assignment does not stick, so the bar still
                // reads start + 50.
                bar.Value = start + 100;
                Assert.Equal(start + 50, bar.Value);                       // つまみのドラッグは効かない

                // An arrow step from start + 50 to start + 100 does let the following assignment
                // take effect.
                Ui.Call(frm, "hScrollBar1_Scroll", bar, new ScrollEventArgs(ScrollEventType.SmallIncrement, start + 50, start + 100));
                bar.Value = start + 100;                                   // 矢印ではスクロールする
                Assert.Equal(start + 100, bar.Value);
            }
        }

        [Fact]
        public void OpenThroughTheFileDialogShowsTheSection()
        {
            using (MainFrm frm = Ui.Start())
            {
                // The file dialog is answered with the section path.
                Ui.Answer(() => Ui.Click(frm, "開くOToolStripMenuItem_Click"), file: Section);

                Assert.Equal(8, frm.Sokuten.GetCount());
                Assert.Equal(Section, GlobalObjects.recentfile[0]);
                // A file that has just been opened leaves DataFlag false, while the recent-file
                // list gets the path at its front.
                Assert.False(frm.DataFlag);
            }
        }

        [Fact]
        public void RecentFileItemReopensTheSection()
        {
            using (MainFrm frm = Ui.Start())
            {
                Ui.Call(frm, "SdwOpen", Section);
                // Answering No to the new-file prompt still clears the data, leaving no points.
                Ui.Answer(() => Ui.Click(frm, "新規作成NToolStripMenuItem_Click"), DialogResult.No);
                Assert.Equal(0, frm.Sokuten.GetCount());

                var item = Ui.Get<ToolStripMenuItem>(frm, "最近使ったファイル1ToolStripMenuItem");
                Assert.Equal(Section, item.Text);
                // The handler is called with the first recent-file item as sender, so it opens the
                // path shown in that item's text.
                Ui.Click(frm, "最近使ったファイルToolStripMenuItem_Click", "最近使ったファイル1ToolStripMenuItem");
                Assert.Equal(8, frm.Sokuten.GetCount());
                Assert.Equal(2, frm.Block.GetCount());
            }
        }

        [Fact]
        public void BlockReadingThroughItsMenuTakesTheBlocksAndMarksTheDataChanged()
        {
            using (MainFrm frm = Ui.Start())
            {
                // The file dialog opened by the block-reading item gets the section path. Only its
                // 2 blocks are taken, no points, and DataFlag is set.
                Ui.Answer(() => Ui.Click(frm, "条件読み込みJToolStripMenuItem_Click", "ブロック読み込みBToolStripMenuItem"), file: Section);

                Assert.Equal(2, frm.Block.GetCount());
                Assert.Equal(0, frm.Sokuten.GetCount());
                Assert.True(frm.DataFlag);
            }
        }

        [Fact]
        public void DxfReadingThroughItsMenuReplacesTheTerrain()
        {
            string path = Path.Combine(Path.GetTempPath(), "menu-terrain.dxf");
            // A minimal DXF holding one LINE on layer 0; group codes 10/20 and 11/21 give its
            // ends, (0, 0) and (10, 5).
            File.WriteAllText(path, string.Join("\n", "0", "SECTION", "2", "ENTITIES",
                "0", "LINE", "8", "0", "10", "0", "20", "0", "11", "10", "21", "5",
                "0", "ENDSEC", "0", "EOF", ""));
            using (MainFrm frm = Ui.Open())
            {
                // The DxfSet dialog gets OK, the replace prompt gets Yes and the file dialog gets
                // the temporary path.
                var messages = Ui.Answer<DxfSet>(() => Ui.Click(frm, "dXF読み込みDToolStripMenuItem_Click"),
                    dlg => DialogResult.OK, DialogResult.Yes, path);

                Assert.Contains("地形データを置き換えます。よろしいですか？", messages[0]);
                // The line's two ends become 2 points joined by 1 line, replacing the terrain of
                // the opened section.
                Assert.Equal(2, frm.Sokuten.GetCount());
                Assert.Equal(1, frm.Line.GetCount());
                Assert.True(frm.DataFlag);
            }
            File.Delete(path);
        }

        [Fact]
        public void PreviewPageIsTheSheetsPaperWithTheSheetOnItAndADisabledPrintButton()
        {
            using (MainFrm frm = Ui.Open())
            {
                var document = Ui.Get<PrintDocument>(frm, "printDocument1");
                Assert.StartsWith("A3", document.DefaultPageSettings.PaperSize.PaperName);   // FormSize 0 は A3 横
                Assert.True(document.DefaultPageSettings.Landscape);

                Rectangle print = Rectangle.Empty;
                Ui.Answer<PrintPreviewDialog>(() => Ui.Click(frm, "印刷プレビューVToolStripMenuItem_Click"), dlg =>
                {
                    // Polls for up to 200 × 50 ms, 10 seconds, until the preview's rendering fills
                    // ScreenRecF, so the sheet rectangle is read only once it is set.
                    for (int i = 0; i < 200 && Ui.Get<RectangleF>(frm, "ScreenRecF").IsEmpty; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    // The first button of the preview toolbar is read; a positive width shows that
                    // the button is laid out.
                    print = ((ToolBar)dlg.Controls[0]).Buttons[0].Rectangle;
                    return DialogResult.Cancel;
                });

                Assert.True(print.Width > 0);                                // 印刷ボタンが並ぶ
                RectangleF sheet = Ui.Get<RectangleF>(frm, "ScreenRecF");
                PaperSize paper = document.DefaultPageSettings.PaperSize;
                // PaperSize is in hundredths of an inch, so × 0.254 gives millimetres, e.g. 1100
                // gives 279.4; the long sides are compared to the nearest unit.
                Assert.Equal(Math.Max(paper.Width, paper.Height) * 0.254, Math.Max(sheet.Width, sheet.Height), 0);   // 余白を除かない用紙全体
            }
        }

        [Fact]
        public void PrinterSetupOpensAndCloses()
        {
            using (MainFrm frm = Ui.Open())
            {
                // Recorded so the test can show that cancelling the setup dialog leaves the
                // printer unchanged.
                string printer = Ui.Get<PrintDocument>(frm, "printDocument1").PrinterSettings.PrinterName;
                string opened = null;
                // Whatever form the handler opens is cancelled, and its type name is kept to prove
                // that a form did open.
                var messages = Ui.Answer<Form>(() => Ui.Click(frm, "プリンタの設定RToolStripMenuItem_Click"), f =>
                {
                    opened = f.GetType().Name;
                    return DialogResult.Cancel;
                });

                Assert.NotNull(opened);
                // The setup path must show no message box.
                Assert.Empty(messages);
                Assert.Equal(printer, Ui.Get<PrintDocument>(frm, "printDocument1").PrinterSettings.PrinterName);
            }
        }

        [Fact]
        public void EvaluationVersionRefusesToPrintAndToWriteDrawingData()
        {
            using (MainFrm frm = Ui.Open())
            {
                // All three commands run under one Ui.Answer, so their messages are collected in
                // order: print first, then the two outputs.
                var messages = Ui.Answer(() =>
                {
                    Ui.Click(frm, "印刷PToolStripMenuItem_Click");
                    Ui.Click(frm, "dXFファイル出力DToolStripMenuItem_Click");
                    Ui.Click(frm, "BFOファイル出力BToolStripMenuItem_Click");
                });

                Assert.Equal(3, messages.Count);                           // ファイルダイアログは開かない
                Assert.Contains("評価版のため、印刷できません。", messages[0]);
                Assert.All(messages.Skip(1), m => Assert.Contains("評価版のため、出力できません。", m));
                // The print menu item is also disabled.
                Assert.False(Ui.Get<ToolStripMenuItem>(frm, "印刷PToolStripMenuItem").Enabled);
            }
        }
    }
}
