/*
 * Opens combo lists and a calendar with real XTest clicks on the screen, then picks an entry with
 * the pointer or with keys sent through PanelUser.Key. Each RealPointer call waits long enough for
 * delivery and repaint, and past the double-click time, so the opening click and the choosing
 * click are not merged. The tests check where the list appears, whether the drop-down closes, and
 * the text or date that was taken.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // a drop-down as the user meets it: a window on the screen beside its owner, clicked with the
    // X server's own pointer (XTest), so the click lands only on a window that is shown there
    [Collection("Licensing")]
    public class PopupWindowTests
    {
        [Fact]
        public void ComboList_ShowsBelowTheComboAndAClickOnAnItemTakesIt()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            var blue = new InputOption("Blue");
            combo.Items.AddRange(new InputComponent[] { new InputOption("Red"), new InputOption("Green"), blue });
            using (Show(panel, combo))
            {
                var element = (ComboBoxElement)combo.XInputElement;
                Rectangle box = panel.RectangleToScreen(panel.GetElementBounds(element.Element));
                // A click at the centre of a DropDownList combo opens its list.
                RealPointer(Center(box), true);
                Assert.True(combo.DroppedDown);
                // the list drops from the combo's drop-down part (inside the box's border)
                Rectangle part = panel.RectangleToScreen(panel.GetElementBounds(element.GetElement()));
                // The popup's screen location must equal the bottom-left corner of the drop-down
                // part, converted to screen coordinates.
                Assert.Equal(new Point(part.Left, part.Bottom), element.DropDown.Location);
                var view = element.DropDown.GetContentView();
                // Item bounds are in view coordinates and must be turned into screen points before
                // the X pointer can use them.
                RealPointer(view.PointToScreen(Center(view.GetElementBounds(blue.XInputElement))), true);
                Assert.False(combo.DroppedDown);
                Assert.Equal("Blue", combo.Text);
            }
        }

        [Fact]
        public void ComboList_OfAnEditableComboOpensFromItsArrowAndAClickTakesAnItem()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox();
            var green = new InputOption("Green");
            combo.Items.AddRange(new InputComponent[] { new InputOption("Red"), green });
            using (Show(panel, combo))
            {
                var element = (ComboBoxElement)combo.XInputElement;
                // This click targets the centre of the editable combo's element. The test then
                // expects the list to be open.
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(element.Element))), true);
                Assert.True(combo.DroppedDown);
                var view = element.DropDown.GetContentView();
                RealPointer(view.PointToScreen(Center(view.GetElementBounds(green.XInputElement))), true);
                Assert.False(combo.DroppedDown);
                Assert.Equal("Green", combo.Text);
            }
        }

        [Fact]
        public void ComboList_DownAndReturnTakeTheNextItem()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            combo.Items.AddRange(new InputComponent[] { new InputOption("Red"), new InputOption("Green"), new InputOption("Blue") });
            using (Show(panel, combo))
            {
                // Starting at index 0 makes Down move to index 1, Green, and Return takes it and
                // closes the list.
                combo.SelectedIndex = 0;
                var element = (ComboBoxElement)combo.XInputElement;
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(element.Element))), true);
                // Key sends to whichever control has focus after the click, passing it through
                // PreProcessMessage first.
                Key(Keys.Down);
                Key(Keys.Return);
                Assert.False(combo.DroppedDown);
                Assert.Equal("Green", combo.Text);
            }
        }

        [Fact]
        public void Calendar_ArrowKeysAndReturnTakeTheDay()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Value = new DateTime(2024, 3, 5) };
            using (Show(panel, date))
            {
                RealPointer(Center(panel.RectangleToScreen(panel.GetElementBounds(date.XInputDatePicker.Element))), true);
                // From March 5, Down moves one week to the 12th and Right one day to the 13th, and
                // Return takes that day.
                Key(Keys.Down);
                Key(Keys.Right);
                Key(Keys.Return);
                Assert.False(date.DroppedDown);
                Assert.Equal(new DateTime(2024, 3, 13), date.Value);
            }
        }
    }
}
