/*
 * Opens an InputDatePicker's calendar with the X server's own pointer and checks its header text
 * for four months in turn. Starting at December 2026, each pass checks that the text between the
 * year and month buttons reads as the culture's year-month pattern, and that its laid-out box is
 * at least as wide as that text measured without padding. The pass then clicks the previous-month
 * button, and the wait inside RealPointer lets the header repaint before the next pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Overlay.Framework;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // the year and month the open calendar shows in its header
    [Collection("Licensing")]
    public class CalendarHeaderTests
    {
        [Fact]
        public void Calendar_HeaderHasRoomForTheWholeYearAndMonth()
        {
            var panel = new C1InputPanel { VisualStyle = VisualStyle.System };
            // December is the start so that stepping back never leaves 2026: the checks see 12,
            // 11, 10 and 9, and only the month part of the text changes.
            var date = new InputDatePicker { Value = new DateTime(2026, 12, 5) };
            using (Show(panel, date))
            {
                // The content view is read only after this click has opened the drop-down.
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(date.XInputDatePicker.Element))), true);
                var view = date.XInputDatePicker.DropDown.GetContentView();
                var header = ((ElementWrapper)date.XInputDatePicker.Items).InnerElement().GetCell(0, 0).GetCell().GetChildren();
                // the text between the year and month buttons: a narrower box wraps the month off
                var text = (IImageElement)header.GetItem(4);
                // Each pass checks one month and then clicks back once, so the fourth click, from
                // September to August, is never checked.
                for (int month = 12; month >= 9; month--)
                {
                    Assert.Equal(new DateTime(2026, month, 1).ToString("Y"), text.GetText());
                    // Size.Empty with NoPadding measures the text on one line with no limit, which
                    // gives the full width the box must hold.
                    Size whole = TextRenderer.MeasureText(text.GetText(), BoxStyle.ResolveFont(text), Size.Empty, TextFormatFlags.NoPadding);
                    // An upper bound of int.MaxValue makes this a lower-bound check: a box wider
                    // than the text passes.
                    Assert.InRange(view.GetElementBounds(text).Width, whole.Width, int.MaxValue);
                    // the previous-month button
                    RealPointer(view.PointToScreen(Center(view.GetElementBounds(header.GetItem(2)))), true);
                }
            }
        }
    }
}
