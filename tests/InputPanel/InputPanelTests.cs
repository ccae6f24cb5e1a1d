/*
 * Drives C1InputPanel items on a form built by PanelUser.Show and checks their layout, typing,
 * button and check-box clicks, and group collapse. Clicks go through UserPanel.ClickAt, which
 * calls the panel's protected mouse handlers directly rather than going through the window system.
 * Positions are read with GetItemBounds after Show has refreshed the panel and pumped messages, so
 * they reflect a finished layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // C1InputPanel on a shown form, driven as a user does (run under xvfb-run)
    [Collection("Licensing")]
    public class InputPanelTests
    {
        // a panel whose mouse and keyboard input the tests send as the window system would
        class UserPanel : C1InputPanel
        {
            /// <summary>
            /// The cursor is moved first so that handlers reading Cursor.Position see the same
            /// point the event arguments carry. Then move, down, up and click arrive in the order
            /// WinForms raises them for one left click with a click count of 1.
            /// </summary>
            public void ClickAt(Point p)
            {
                Cursor.Position = PointToScreen(p);
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }
        }

        [Fact]
        public void Layout_RowsFollowBreakAndWidth()
        {
            var panel = new UserPanel();
            // Break None lets the next item join this row, so only the text box's default break
            // sends the third label down.
            var label = new InputLabel { Text = "Name:", Width = 80, Break = BreakType.None };
            var box = new InputTextBox { Width = 150 };
            var next = new InputLabel { Text = "Next row", Width = 60 };
            using (Show(panel, label, box, next))
            {
                Rectangle a = panel.GetItemBounds(label), b = panel.GetItemBounds(box), c = panel.GetItemBounds(next);
                Assert.Equal(80, a.Width);
                Assert.Equal(150, b.Width);
                // Break None keeps the text box on the label's row (both centred on it), after it and the child spacing
                Assert.Equal(a.Y + a.Height / 2, b.Y + b.Height / 2);
                // For a label at X 0 with width 80, the box must start at 80 plus the horizontal
                // child spacing.
                Assert.Equal(a.Right + panel.ChildSpacing.Width, b.X);
                // the text box breaks the row: the next label starts a row below both, at the left
                Assert.Equal(a.X, c.X);
                // The next row starts below the taller of the two items plus the vertical spacing.
                // With bottoms 24 and 26 and a spacing of 4, that gives Y 30.
                Assert.Equal(Math.Max(a.Bottom, b.Bottom) + panel.ChildSpacing.Height, c.Y);
            }
        }

        [Fact]
        public void TextBox_TypingSetsTextAndRaisesTextChanged()
        {
            var panel = new UserPanel();
            var box = new InputTextBox { Width = 150 };
            int changes = 0;
            box.TextChanged += (s, e) => changes++;
            using (Show(panel, box))
            {
                TextBox editor = box.TextBox;
                // The editor is a real TextBox hosted by the panel itself, so focus and text
                // changes go through WinForms.
                Assert.Same(panel, editor.Parent);
                editor.Focus();
                // DoEvents lets the editor's change reach the InputTextBox. Exactly one
                // TextChanged means the single append is reported once.
                editor.AppendText("Ada");        // what typing leaves in the editor
                Application.DoEvents();
                Assert.Equal("Ada", box.Text);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void Button_ClickRaisesClick()
        {
            var panel = new UserPanel();
            var button = new InputButton { Text = "Send" };
            int clicks = 0;
            button.Click += (s, e) => clicks++;
            using (Show(panel, button))
            {
                panel.ClickAt(Center(panel.GetItemBounds(button)));
                Assert.Equal(1, clicks);
            }
        }

        [Fact]
        public void CheckBox_ClickToggles_ThreeStateGoesThroughIndeterminate()
        {
            var panel = new UserPanel();
            var check = new InputCheckBox { Text = "Subscribe" };
            var three = new InputCheckBox { Text = "Maybe", ThreeState = true };
            int changed = 0;
            check.CheckedChanged += (s, e) => changed++;
            using (Show(panel, check, three))
            {
                // A two-state box alternates: the first click checks it and raises CheckedChanged
                // once, and the second click clears it.
                panel.ClickAt(Center(panel.GetItemBounds(check)));
                Assert.True(check.Checked);
                Assert.Equal(1, changed);
                panel.ClickAt(Center(panel.GetItemBounds(check)));
                Assert.False(check.Checked);

                // With ThreeState set, clicks cycle Unchecked, Checked, Indeterminate, Unchecked.
                panel.ClickAt(Center(panel.GetItemBounds(three)));
                Assert.Equal(CheckState.Checked, three.CheckState);
                panel.ClickAt(Center(panel.GetItemBounds(three)));
                Assert.Equal(CheckState.Indeterminate, three.CheckState);
                panel.ClickAt(Center(panel.GetItemBounds(three)));
                Assert.Equal(CheckState.Unchecked, three.CheckState);
            }
        }

        [Fact]
        public void GroupHeader_CollapsedHidesItsGroupUntilTheNextHeader()
        {
            var panel = new UserPanel();
            var header = new InputGroupHeader { Text = "Contact" };
            var inGroup = new InputLabel { Text = "Name" };
            var next = new InputGroupHeader { Text = "Other" };
            var after = new InputLabel { Text = "Kept" };
            using (Show(panel, header, inGroup, next, after))
            {
                // The label's Y is recorded before the collapse so the test can show it moved up.
                int afterTop = panel.GetItemBounds(after).Y;
                header.Collapsed = true;
                // Refresh and DoEvents let the panel lay out again before any bounds are read.
                panel.Refresh();
                Application.DoEvents();
                // A hidden item may report either empty bounds or an element that is not visible,
                // and the test accepts either.
                Assert.True(panel.GetItemBounds(inGroup).IsEmpty || !inGroup.XInputElement.IsVisible());
                // The second header ends the collapsed group, so the label after it stays visible
                // but moves up into the space the hidden row left.
                Assert.True(panel.GetItemBounds(after).Y < afterTop);
                Assert.True(after.XInputElement.IsVisible());
            }
        }
    }
}
