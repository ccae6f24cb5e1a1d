/*
 * Drives an InputTrackBar under the System visual style with the real screen pointer. Screen
 * rectangles come from the panel's item and element bounds. Clicks on the end buttons and on the
 * track, and drags of the thumb, must each change Value and leave the thumb under the pointer.
 */
using System.Drawing;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // the track bar of a built-in visual style under the real pointer (run under xvfb-run)
    [Collection("Licensing")]
    public class TrackBarMouseTests
    {
        [Fact]
        public void SystemStyle_PlusTrackAndThumbTakeTheMouseAndTheThumbFollows()
        {
            var panel = new C1InputPanel { VisualStyle = VisualStyle.System };
            var track = new InputTrackBar { Minimum = 0, Maximum = 10, Value = 3, Width = 150 };
            using (Show(panel, track))
            {
                Rectangle bar = panel.RectangleToScreen(panel.GetItemBounds(track));
                // Every pointer position shares this y, the vertical middle of the bar.
                int y = bar.Y + bar.Height / 2;
                // the + button at the bar's right end
                RealPointer(new Point(bar.Right - 8, y), true);
                // One click on the + button is one step: 3 becomes 4.
                Assert.Equal(4, track.Value);
                // a click on the track three quarters along, then a drag of the thumb near the left end
                foreach (int x in new[] { bar.X + bar.Width * 3 / 4, bar.X + 30 })
                {
                    // The thumb's bounds are read again on each pass because the previous pass
                    // moved it.
                    Rectangle thumb = panel.RectangleToScreen(panel.GetElementBounds(track.XInputTrackBar.GetThumbHandler()));
                    int before = track.Value;
                    // The first x, three quarters along, lies right of the thumb at value 4 and is
                    // clicked. Once the thumb has moved there, the second x, near the left end,
                    // lies left of it and is reached by dragging.
                    if (x < thumb.X)
                        Drag(Center(thumb), new Point(x, y));
                    else
                        RealPointer(new Point(x, y), true);
                    thumb = panel.RectangleToScreen(panel.GetElementBounds(track.XInputTrackBar.GetThumbHandler()));
                    Assert.NotEqual(before, track.Value);
                    Assert.True(thumb.Left <= x && x < thumb.Right, "thumb " + thumb + " not at " + x + ", value " + track.Value);
                }
            }
        }

        [Fact]
        public void Vertical_PlusAtTheTopAndMinusAtTheBottomStepTheValue()
        {
            var panel = new C1InputPanel { VisualStyle = VisualStyle.System };
            var track = new InputTrackBar { Minimum = 0, Maximum = 10, Value = 3, Orientation = System.Windows.Forms.Orientation.Vertical, Height = 150 };
            using (Show(panel, track))
            {
                Rectangle bar = panel.RectangleToScreen(panel.GetItemBounds(track));
                // In vertical orientation the + end is at the top, 8 px in from the top edge.
                RealPointer(new Point(bar.X + bar.Width / 2, bar.Top + 8), true);
                Assert.Equal(4, track.Value);
                RealPointer(new Point(bar.X + bar.Width / 2, bar.Bottom - 8), true);
                RealPointer(new Point(bar.X + bar.Width / 2, bar.Bottom - 8), true);
                // Two clicks 8 px above the bottom edge step down twice, from 4 to 2.
                Assert.Equal(2, track.Value);
            }
        }
    }
}
