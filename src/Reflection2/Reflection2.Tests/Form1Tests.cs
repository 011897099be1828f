/*
 * Drives the pulse-reflection window through xUnit by opening it as the program would, pressing
 * its buttons and menu items, and firing its animation timer directly. Each test then renders the
 * picture box to a bitmap and classifies pixels by colour to check the drawing. Axis finds the x
 * axis row, and Top and Marker measure from it the pulse heights and the width marker. Most tests
 * share the same order of calls: Open, act, Picture, then measure.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Reflection2.Tests
{
    //Mono の Windows Forms は一つのスレッドで動かす: テストはこの一つのクラスに置き、xunit に順に走らせる
    public class Form1Tests
    {
        /// <summary>
        /// Reaches the form's private timer field and the protected OnTick and OnClick methods,
        /// none of which the public API exposes.
        /// </summary>
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        //Program.Main のようにフォームを開く
        static Form1 Open()
        {
            // Show followed by DoEvents lets the form lay out and process its first paint messages
            // before any test measures controls or pixels.
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches child controls recursively and takes the first match, so it throws if no
        /// control has that name.
        /// </summary>
        static T Find<T>(Form1 form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Flattens each top-level menu item followed by its drop-down items, so both menu headers
        /// and their entries can be found by name.
        /// </summary>
        static ToolStripMenuItem Menu(Form1 form, string name) =>
            Find<MenuStrip>(form, "menuStrip1").Items.OfType<ToolStripMenuItem>()
                .SelectMany(item => item.DropDownItems.OfType<ToolStripMenuItem>().Prepend(item)).First(item => item.Name == name);

        /// <summary>
        /// The System.Windows.Forms timer read from the form's private field, used to check whether
        /// the run is animating and to raise its Tick.
        /// </summary>
        static Timer AnimationTimer(Form1 form) => (Timer)typeof(Form1).GetField("timerAnim", Hidden).GetValue(form);

        //タイマーの Tick を実時間を待たずに起こす
        static void Tick(Form1 form, int count)
        {
            // Calling OnTick raises the Tick handlers at once, so a test can advance the run by
            // any number of steps regardless of the interval.
            var onTick = typeof(Timer).GetMethod("OnTick", Hidden);
            for (int i = 0; i < count; i++) onTick.Invoke(AnimationTimer(form), new object[] { EventArgs.Empty });
        }

        static int TicksToEnd(Form1 form)
        {
            int ticks = 0;
            // Stops when the start/stop button is disabled, which marks the end of the run; the
            // 1000 cap keeps the loop finite if that never happens.
            while (Find<Button>(form, "buttonExe").Enabled && ticks < 1000) { Tick(form, 1); ticks++; }
            return ticks;
        }

        static Bitmap Picture(Form1 form)
        {
            var box = Find<PictureBox>(form, "pictureBox1");
            // DrawToBitmap paints the control into a new bitmap, so the result reflects the
            // current state even when no paint message has been processed.
            var bitmap = new Bitmap(box.Width, box.Height);
            box.DrawToBitmap(bitmap, new Rectangle(Point.Empty, box.Size));
            return bitmap;
        }

        //変位の太い灰色の線の芯
        static bool Gray(Color c) => c.R == 128 && c.G == 128 && c.B == 128;
        /// <summary>
        /// A colour counts only when its channel exceeds both others by the margin, e.g. (255,0,0)
        /// is red, but a blended (200,150,150) is not, because 200−150 = 50 ≤ 60.
        /// </summary>
        static bool Blue(Color c) => c.B - Math.Max(c.R, c.G) > 60;
        static bool Red(Color c) => c.R - Math.Max(c.G, c.B) > 60;
        static bool Green(Color c) => c.G - Math.Max(c.R, c.B) > 40;
        /// <summary>
        /// ToArgb is compared because Color equality also compares names, and a pixel read from a
        /// bitmap never equals a named colour.
        /// </summary>
        static bool Background(Color c) => c.ToArgb() == Color.White.ToArgb() || c.ToArgb() == Color.LightCyan.ToArgb();

        /// <summary>
        /// Counts every pixel of the bitmap that the given classifier accepts.
        /// </summary>
        static int Count(Bitmap b, Func<Color, bool> kind)
        {
            int n = 0;
            for (int y = 0; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (kind(b.GetPixel(x, y))) n++;
            return n;
        }

        //x 軸の行: 灰色の線の芯が最も多い行
        static int Axis(Bitmap b) =>
            Enumerable.Range(0, b.Height).OrderByDescending(y => Enumerable.Range(0, b.Width).Count(x => Gray(b.GetPixel(x, y)))).First();

        //x 軸から測った、その色の最も高い点（ばね側は接合部の右、ひも側は左）
        static Point Top(Bitmap b, Func<Color, bool> kind, bool spring)
        {
            // The spring half starts 3 pixels right of the centre and the rope half ends 3 pixels
            // left of it, so the junction itself is skipped on both sides.
            int from = spring ? b.Width / 2 + 3 : 0, to = spring ? b.Width : b.Width / 2 - 3;
            for (int y = 0; y < b.Height; y++)
                for (int x = from; x < to; x++)
                    if (kind(b.GetPixel(x, y))) return new Point(x, Axis(b) - y);
            // Returned when the colour is absent from that half, so its height 0 reads as a flat
            // line.
            return new Point(-1, 0);
        }

        //幅 a を示す目盛り: x 軸より下の、縦軸以外の描画
        static int Marker(Bitmap b)
        {
            // Starting 8 rows below the axis skips the thick axis line itself, and columns within
            // 2 pixels of the centre are excluded.
            int n = 0, axis = Axis(b);
            for (int y = axis + 8; y < b.Height; y++)
                for (int x = 0; x < b.Width; x++)
                    if (Math.Abs(x - b.Width / 2) > 2 && !Background(b.GetPixel(x, y))) n++;
            return n;
        }

        [Fact]
        public void StartShowsThePulseOnTheSpringWithTheWidthMarker()
        {
            using (var form = Open())
            {
                Assert.Equal("ひもとばねの接合部での反射", form.Text);
                Assert.Equal("スタート", Find<Button>(form, "buttonExe").Text);
                var picture = Picture(form);
                // Measures the grey displacement curve on each half of the picture before the run
                // starts.
                Point spring = Top(picture, Gray, true), rope = Top(picture, Gray, false);
                Assert.True(spring.Y > 50, "pulse on the spring: " + spring);
                Assert.True(rope.Y < 8, "rope flat: " + rope);
                Assert.True(Marker(picture) > 20);
            }
        }

        [Fact]
        public void StartStopResumeMovesThePulseUntilTheRunEnds()
        {
            using (var form = Open())
            {
                var button = Find<Button>(form, "buttonExe");
                // The grey pulse's leftmost top point before the start, used to show that it moves
                // left toward the junction.
                int before = Top(Picture(form), Gray, true).X;
                button.PerformClick();
                Assert.Equal("停止", button.Text);
                Assert.True(AnimationTimer(form).Enabled);
                Tick(form, 20);
                var picture = Picture(form);
                Assert.True(Top(picture, Gray, true).X < before - 10, "the pulse moves toward the junction");
                // Once the run is under way the width marker is no longer drawn.
                Assert.Equal(0, Marker(picture));
                button.PerformClick();
                Assert.Equal("再開", button.Text);
                Assert.False(AnimationTimer(form).Enabled);
                button.PerformClick();
                Assert.Equal("停止", button.Text);
                Assert.True(AnimationTimer(form).Enabled);
                //c·t が xmax = 4a に届くまで: t = -a/2 から 0.1 ずつ 450 回
                Assert.InRange(TicksToEnd(form) + 20, 449, 452);
                Assert.False(button.Enabled);
                Assert.False(AnimationTimer(form).Enabled);
            }
        }

        [Fact]
        public void ResetReturnsToTheStart()
        {
            using (var form = Open())
            {
                var button = Find<Button>(form, "buttonExe");
                int start = Top(Picture(form), Gray, true).X;
                button.PerformClick();
                // Runs to the end first, so the reset is checked from a finished run with the
                // button disabled.
                TicksToEnd(form);
                Find<Button>(form, "buttonInit").PerformClick();
                Assert.Equal("スタート", button.Text);
                Assert.True(button.Enabled);
                Assert.False(AnimationTimer(form).Enabled);
                var picture = Picture(form);
                // The pulse is back at the same column as before the start.
                Assert.Equal(start, Top(picture, Gray, true).X);
                Assert.True(Marker(picture) > 20);
            }
        }

        [Fact]
        public void RopeSpeedDropDownSetsRAndClickingItResetsTheRun()
        {
            using (var form = Open())
            {
                var combo = Find<ComboBox>(form, "comboBox1");
                var box = Find<PictureBox>(form, "pictureBox1");
                Menu(form, "MenuItemDisp3").PerformClick();
                // Selecting MenuItemDisp3 makes the red curve part of the drawing; with the
                // default r = 1 it stays flat on the rope side.
                Assert.True(Top(Picture(form), Red, false).Y < 5, "r = 1: no reflected pulse");
                // Pending paints are flushed before the handler is attached, so only repaints
                // caused by the selection are counted.
                Application.DoEvents();
                int paints = 0;
                box.Paint += (s, e) => paints++;
                combo.SelectedIndex = combo.Items.IndexOf("3");
                Application.DoEvents();
                Assert.True(paints > 0, "redrawn");
                var picture = Picture(form);
                //r = 3: 反射パルスの高さは入射の (r-1)/(r+1) = 1/2
                Assert.InRange(Top(picture, Red, false).Y / (double)Top(picture, Gray, true).Y, 0.4, 0.6);

                var button = Find<Button>(form, "buttonExe");
                button.PerformClick();
                Tick(form, 30);
                // ComboBox has no PerformClick, so the protected OnClick is invoked to simulate a
                // click on the drop-down during a running animation.
                typeof(Control).GetMethod("OnClick", Hidden).Invoke(combo, new object[] { EventArgs.Empty });
                Assert.Equal("スタート", button.Text);
                Assert.False(AnimationTimer(form).Enabled);
                Assert.True(Marker(Picture(form)) > 20);
            }
        }

        [Fact]
        public void DisplayMenuChecksOneItemAndDrawsItsCurves()
        {
            using (var form = Open())
            {
                var combo = Find<ComboBox>(form, "comboBox1");
                // r = 3 gives a nonzero reflected pulse, so the wave curves have visible height.
                combo.SelectedIndex = combo.Items.IndexOf("3");
                string[] items = { "MenuItemDisp1", "MenuItemDisp2", "MenuItemDisp3" };
                foreach (var chosen in new[] { "MenuItemDisp2", "MenuItemDisp3", "MenuItemDisp1" })
                {
                    Menu(form, chosen).PerformClick();
                    // Exactly one of the three display items is checked after each click.
                    Assert.Equal(new[] { chosen }, items.Where(name => Menu(form, name).Checked));
                    var picture = Picture(form);
                    // MenuItemDisp1 draws only the displacement, MenuItemDisp2 only the waves
                    // (with blue as well), and MenuItemDisp3 draws both.
                    bool displacement = chosen != "MenuItemDisp2", waves = chosen != "MenuItemDisp1";
                    Assert.Equal(displacement, Count(picture, Gray) > 1000);
                    Assert.Equal(waves, Count(picture, Red) > 50);
                    Assert.Equal(waves, Count(picture, Green) > 50);
                    if (chosen == "MenuItemDisp2") Assert.True(Count(picture, Blue) > 50);
                }
            }
        }

        [Fact]
        public void HelpShowsTheExplanation()
        {
            using (var form = Open())
            {
                string title = null, text = null;
                // The help window must be found and closed from inside its own message loop, which
                // is why a timer is used.
                var closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToArray())
                    {
                        // Stopping first keeps the handler from running again while the window
                        // closes.
                        closer.Stop();
                        title = box.Text;
                        // Reads the shown text from the window's private field by reflection.
                        text = (string)box.GetType().GetField("msgbox_text", Hidden).GetValue(box);
                        box.Close();
                    }
                };
                closer.Start();
                // The assertions only pass if this click blocks until the timer has closed the
                // window, so title and text are set before the timer is disposed.
                Menu(form, "ヘルプToolStripMenuItem").PerformClick();
                closer.Dispose();
                Assert.Equal("説明", title);
                Assert.StartsWith("ばねの片端にひもを結び付け", text);
            }
        }

        [Fact]
        public void EndClosesTheWindow()
        {
            // No using block, because closing the form is expected to dispose it.
            var form = Open();
            bool closed = false;
            form.FormClosed += (s, e) => closed = true;
            Menu(form, "MenuItemEnd").PerformClick();
            Assert.True(closed);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ResizeRedrawsThePictureAtTheNewSize()
        {
            using (var form = Open())
            {
                var box = Find<PictureBox>(form, "pictureBox1");
                var before = box.Size;
                // Pending paints are flushed so that only repaints caused by the resize are
                // collected.
                Application.DoEvents();
                var painted = Rectangle.Empty;
                box.Paint += (s, e) => painted = Rectangle.Union(painted, e.ClipRectangle);
                form.Size = new Size(form.Width + 200, form.Height + 100);
                Application.DoEvents();
                // The picture box grows by exactly the same amounts as the form.
                Assert.Equal(new Size(before.Width + 200, before.Height + 100), box.Size);
                // The union of the clip rectangles must cover the whole client area, so the entire
                // picture was redrawn and not only the newly exposed strip.
                Assert.Equal(box.ClientRectangle, painted);
            }
        }

        //接合部の規則: パルスが通り過ぎた後 (c·t >= 2a)、ばねの反射パルスは (r-1)/(r+1)·d、ひもの透過パルスは 2r/(r+1)·d
        [Fact]
        public void AfterThePulsePassesReflectionAndTransmissionFollowR()
        {
            using (var form = Open())
            {
                // d is the incident pulse height at the start, the reference for both ratios.
                double d = Top(Picture(form), Gray, true).Y;
                Find<Button>(form, "buttonExe").PerformClick();
                Tick(form, 300); //c·t = 25
                var picture = Picture(form);
                Assert.True(Top(picture, Gray, true).Y < 8, "r = 1: the spring is flat");
                Assert.InRange(Top(picture, Gray, false).Y / d, 0.9, 1.1);
                var combo = Find<ComboBox>(form, "comboBox1");
                // Changing r without ticking redraws the same instant, so for r = 2 the ratios are
                // (2−1)/(2+1) = 1/3 and 2·2/(2+1) = 4/3.
                combo.SelectedIndex = combo.Items.IndexOf("2");
                picture = Picture(form);
                Assert.InRange(Top(picture, Gray, true).Y / d, 1 / 3.0 - 0.08, 1 / 3.0 + 0.08);
                Assert.InRange(Top(picture, Gray, false).Y / d, 4 / 3.0 - 0.08, 4 / 3.0 + 0.08);
            }
        }
    }
}
