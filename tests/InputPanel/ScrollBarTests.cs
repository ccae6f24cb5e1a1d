/*
 * Fills a shown System-style panel with more labels than fit, then scrolls it with the X server's
 * pointer: an arrow click, a wheel turn and a thumb drag. After each step the test checks that the
 * last label's Y decreased. For the arrow and the wheel it also compares screenshots of the
 * content area to show the screen was repainted, not only relaid out. A second test scrolls a
 * focused text box out of view and checks that its editor does not stay on screen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Overlay.Framework;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // the scroll bar of a panel whose items don't fit, in the built-in System style (run under xvfb-run)
    [Collection("Licensing")]
    public class ScrollBarTests
    {
        // what the screen shows in a rectangle of the screen
        static Bitmap Screen(Rectangle r)
        {
            // The bitmap is returned to the caller, and every comparison in this file uses two
            // captures of the same rectangle.
            var shot = new Bitmap(r.Width, r.Height);
            using (Graphics g = Graphics.FromImage(shot))
                g.CopyFromScreen(r.Location, Point.Empty, r.Size);
            return shot;
        }

        /// <summary>
        /// Same compares pixel by pixel and takes the size from the first bitmap, so both must be
        /// the same size.
        /// </summary>
        static bool Same(Bitmap a, Bitmap b)
        {
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y))
                        return false;
            return true;
        }

        [Fact]
        public void SystemStyle_ShowsAScrollBarWhoseArrowWheelAndThumbScrollThePanel()
        {
            var panel = new C1InputPanel();
            // Forty labels, each breaking its row, are more than a 300-pixel-high client area can
            // show, which makes the vertical bar appear.
            var labels = new InputComponent[40];
            for (int i = 0; i < labels.Length; i++)
                labels[i] = new InputLabel { Text = "Label " + i, Break = BreakType.Row };
            using (Show(panel, labels))
            {
                var bar = ((ScrollContainer)panel.Element).VerticalScrollBar();
                // The content rectangle runs from the panel's left edge to the bar's X over the
                // panel's full height, so the bar's own repaint cannot count as a scroll.
                Rectangle content = panel.RectangleToScreen(new Rectangle(0, 0, bar.GetBounds().X, panel.Height));
                // the bar's track shows apart from the panel behind it
                Point track = Center(panel.RectangleToScreen(panel.GetElementBounds(bar.EndTrack)));
                // The pixel three to the left of the content's right edge, at the track's height,
                // is compared with the track's centre pixel.
                Assert.NotEqual(Screen(new Rectangle(content.Right - 3, track.Y, 1, 1)).GetPixel(0, 0), Screen(new Rectangle(track, new Size(1, 1))).GetPixel(0, 0));

                // Scrolling down moves every item up, so a smaller Y for the last label shows that
                // the panel scrolled.
                int top = panel.GetItemBounds(labels[39]).Y;
                Bitmap before = Screen(content);
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(bar.EndArrow))), true);
                Assert.True(panel.GetItemBounds(labels[39]).Y < top);
                Bitmap clicked = Screen(content);
                Assert.False(Same(before, clicked), "the screen still shows the items where they were before the arrow's click");

                top = panel.GetItemBounds(labels[39]).Y;
                // Wheel down over the items, not over the bar, sends X button 5.
                Wheel(Center(content), false);
                Assert.True(panel.GetItemBounds(labels[39]).Y < top, "the wheel beside the items did not scroll the panel");
                Assert.False(Same(clicked, Screen(content)), "the screen still shows the items where they were before the wheel's turn");

                // the thumb dragged down by more than its length
                top = panel.GetItemBounds(labels[39]).Y;
                Point thumb = Center(panel.RectangleToScreen(panel.GetElementBounds(bar.Thumb)));
                // The drag goes a thumb's length plus 10 pixels below its centre, and Drag
                // delivers each step before the next.
                Drag(thumb, new Point(thumb.X, thumb.Y + bar.Thumb.GetHeight() + 10));
                Assert.True(panel.GetItemBounds(labels[39]).Y < top, "the drag of the thumb did not scroll the panel");
            }
        }

        [Fact]
        public void FocusedTextBoxScrolledOutOfView_LeavesTheViewWithItsItem()
        {
            var panel = new C1InputPanel();
            var items = new InputComponent[30];
            // The text box comes first so that a few arrow clicks move it out of view.
            items[0] = new InputTextBox { Break = BreakType.Row };
            for (int i = 1; i < items.Length; i++)
                items[i] = new InputLabel { Text = "Label " + i, Break = BreakType.Row };
            using (Show(panel, items))
            {
                RealPointer(Center(panel.RectangleToScreen(panel.GetItemBounds(items[0]))), true);
                // Clicking the text box focuses its hosted editor, and Single fails unless exactly
                // one TextBox is focused.
                TextBox box = Assert.Single(panel.Controls.OfType<TextBox>(), c => c.Focused);
                var bar = ((ScrollContainer)panel.Element).VerticalScrollBar();
                // The arrow is clicked until the box's bottom reaches 0, that is, until it is
                // fully above the view. The loop has no cap.
                while (panel.GetItemBounds(items[0]).Bottom > 0)
                    RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(bar.EndArrow))), true);
                // The check passes if the editor was taken off the panel, hidden, or moved outside
                // the client area.
                Assert.False(box.Parent == panel && box.Visible && panel.ClientRectangle.IntersectsWith(box.Bounds), "the text box stays in view at " + box.Bounds);
            }
        }
    }
}
