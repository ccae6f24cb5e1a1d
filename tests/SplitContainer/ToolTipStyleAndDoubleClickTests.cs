/*
 * Builds, per test, a 400 by 300 form with a split container of two panels: collapsible Folders
 * docked left and Details filling the rest with its header shown. One test feeds raw left-button
 * window messages into the control's WndProc to check how header clicks and double-clicks are
 * raised. The other hovers the collapsing handle, waits for its tooltip, then draws the tooltip's
 * private label into a bitmap and checks gradient, rounded corners and shadow by pixel colour and
 * brightness.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1SplitContainer;
using Overlay.Framework;
using Xunit;

namespace Tests.SplitContainer
{
    // C1SplitContainer on a shown form: a header double-click, and the look of its tooltips
    [Collection("Licensing")]
    public class ToolTipStyleAndDoubleClickTests : IDisposable
    {
        readonly Form _form = new Form { ClientSize = new Size(400, 300) };
        readonly C1SplitContainer _split = new C1SplitContainer { Dock = DockStyle.Fill };
        readonly C1SplitterPanel _left = new C1SplitterPanel { Text = "Folders", Dock = PanelDockStyle.Left, Width = 100, Collapsible = true };
        readonly C1SplitterPanel _fill = new C1SplitterPanel { Text = "Details", ShowHeader = true };

        public ToolTipStyleAndDoubleClickTests()
        {
            _split.Panels.Add(_left);
            _split.Panels.Add(_fill);
            _form.Controls.Add(_split);
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        // a mouse message as the window gets it (button down, up, second down of a double-click)
        void Send(int msg, Point p)
        {
            // wParam carries the left-button flag except on a button-up (0x202); lParam packs y
            // into the high 16 bits and x into the low ones, as for WM_LBUTTONDOWN (0x201) and
            // WM_LBUTTONDBLCLK (0x203).
            var m = Message.Create(_split.Handle, msg, (IntPtr)(msg == 0x202 ? 0 : 1), (IntPtr)((p.Y << 16) | p.X));
            // WndProc is called directly, so the message skips the queue and is handled at once.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_split, new object[] { m });
        }

        [Fact]
        public void HeaderDoubleClick_RaisesNoClickAfterIt()
        {
            string events = "";
            _fill.HeaderClick += delegate { events += "click "; };
            _fill.HeaderDoubleClick += delegate { events += "double "; };
            // y = 10 lies in Details' header at the top of its column; x = 200 is right of
            // Folders.
            var header = new Point(200, 10);
            Send(0x201, header);
            Send(0x202, header);
            Send(0x203, header);
            Send(0x202, header);
            Application.DoEvents();
            // The first down-up pair gives one click; the double-click message and its release
            // give only the double event.
            Assert.Equal("click double ", events);
        }
    
        [Fact]
        public void ToolTip_IsPaintedWithTheGradientRoundedCornersAndShadowSet()
        {
            _split.ToolTipGradient = ToolTipGradient.Blue;
            _split.ToolTipRoundedCorners = true;
            _split.ToolTipShadow = true;
            // the pointer rests on the collapsing handle of Folders
            _split.Refresh();
            // Rectangle of the first collapsing handle under Folders' host.
            Rectangle rc = _split.ContentToRectangle(Find(_left.PanelHost));
            var p = new Point(rc.X + rc.Width / 2, rc.Y + rc.Height / 2);
            Cursor.Position = _split.PointToScreen(p);
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_split, new object[] { new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0) });
            var watch = System.Diagnostics.Stopwatch.StartNew();
            // Waits up to 3 s for the tooltip, pumping messages without sleeping.
            while (_split.ShownToolTip.Length == 0 && watch.ElapsedMilliseconds < 3000)
                Application.DoEvents();
            Assert.Equal("Collapse Folders", _split.ShownToolTip);

            ToolTipController toolTip = ((Overlay.Framework.XView)_split).ToolTip;
            // The label is a private field of the controller, read through reflection so it can be
            // drawn.
            var label = (Control)typeof(ToolTipController).GetField("_label", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(toolTip);
            using (var bmp = new Bitmap(label.Width, label.Height))
            {
                label.DrawToBitmap(bmp, new Rectangle(Point.Empty, label.Size));
                // w and h are the box size without the shadow strip along its right and bottom
                // edges.
                int w = label.Width - BoxStyle.ShadowDepth, h = label.Height - BoxStyle.ShadowDepth;
                // Fill samples sit 2 px inside the top-left and bottom-left corners; the border
                // sample is the middle of the top edge.
                Color top = bmp.GetPixel(2, 2), bottom = bmp.GetPixel(2, h - 3), border = bmp.GetPixel(w / 2, 0);
                // the fill runs from white down to blue
                Assert.True(top.GetBrightness() > bottom.GetBrightness() && bottom.B > bottom.R + 20, top + " over " + bottom);
                // the corner lies outside the rounded border
                Assert.NotEqual(border.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                // right of the box, the shadow darkens what is below it
                Assert.True(bmp.GetPixel(w, h / 2).GetBrightness() < bmp.GetPixel(0, 0).GetBrightness() - 0.1f);
            }
        }

        /// <summary>
        /// Depth-first, pre-order like the generic Find in SplitContainerTests, but typed to the
        /// collapsing handle; returns null when the subtree has none.
        /// </summary>
        static CollapsingHandleElement Find(Element e)
        {
            if (e is CollapsingHandleElement handle) return handle;
            if (e.HasChildren())
                foreach (Element child in e.GetChildren())
                {
                    CollapsingHandleElement found = Find(child);
                    if (found != null) return found;
                }
            return null;
        }
    }
}
