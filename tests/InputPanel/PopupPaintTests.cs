/*
 * Opens drop-downs with the X server's pointer, moves the pointer over their content without
 * clicking, and then copies the screen inside the popup view. More than two distinct colours there
 * means the popup painted its items or days, not just a blank background with one other colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // what the open drop-down shows on the screen once the pointer has moved over its items
    [Collection("Licensing")]
    public class PopupPaintTests
    {
        // the colours the screen shows inside a popup's view (its frame left out)
        static int ScreenColours(Control view)
        {
            // Screen coordinates are used because the pixels come from the screen, not from the
            // control's own drawing.
            Rectangle inside = view.RectangleToScreen(view.ClientRectangle);
            // Trimming two pixels on each side leaves out the frame: a 100 by 80 view is sampled
            // as 96 by 76.
            inside.Inflate(-2, -2);
            var colours = new HashSet<int>();
            using (var shot = new Bitmap(inside.Width, inside.Height))
            {
                using (Graphics g = Graphics.FromImage(shot))
                    g.CopyFromScreen(inside.Location, Point.Empty, inside.Size);
                // Each pixel's ARGB value goes into the set, so the count is the number of
                // distinct colours, not the number of pixels.
                for (int x = 0; x < shot.Width; x++)
                    for (int y = 0; y < shot.Height; y++)
                        colours.Add(shot.GetPixel(x, y).ToArgb());
            }
            return colours.Count;
        }

        [Fact]
        public void ComboList_ShowsItsItemsWhileTheMouseIsOverThem()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            var green = new InputOption("Green");
            combo.Items.AddRange(new InputComponent[] { new InputOption("Red"), green, new InputOption("Blue") });
            using (Show(panel, combo))
            {
                var element = (ComboBoxElement)combo.XInputElement;
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(element.Element))), true);
                var view = element.DropDown.GetContentView();
                // A pointer move with no click is enough to hover over Green, and the list must
                // still be open afterwards.
                RealPointer(view.PointToScreen(Center(view.GetElementBounds(green.XInputElement))), false);
                Assert.True(combo.DroppedDown);
                // the items' text, not one blank colour
                Assert.True(ScreenColours(view) > 2);
            }
        }

        [Fact]
        public void Calendar_ShowsItsDays()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Value = new DateTime(2024, 3, 5) };
            using (Show(panel, date))
            {
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(date.XInputDatePicker.Element))), true);
                var view = date.XInputDatePicker.DropDown.GetContentView();
                // The pointer rests at the calendar's centre so the check runs after any hover
                // repaint.
                RealPointer(view.PointToScreen(Center(view.ClientRectangle)), false);
                Assert.True(date.DroppedDown);
                Assert.True(ScreenColours(view) > 2);
            }
        }
    }
}
