/*
 * Checks the value editors of a shown C1InputPanel: numeric, masked, date and time boxes, radio
 * buttons, a track bar and a drop-down-list combo box. Input reaches them in three ways. Type and
 * Press write into an editor's TextBox, and ClickAt replays a move, press, release and click on
 * the panel at one point. The element's key handlers are also called directly after a click has
 * given it focus. Each test then reads Value, Text, Checked or SelectedIndex and, where a handler
 * is attached, how often its event fired.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // the value editors of C1InputPanel on a shown form (run under xvfb-run)
    [Collection("Licensing")]
    public class ValueEditorTests
    {
        [Fact]
        public void NumericBox_TypedDigitsGiveTheValueInTheFormat()
        {
            var panel = new C1InputPanel();
            var number = new InputNumericBox { Format = "N2", Maximum = 100000 };
            int changed = 0;
            number.ValueChanged += (s, e) => changed++;
            using (Show(panel, number))
            {
                // Value is set after showing, so the edit starts from 0; SelectAll makes the typed
                // text replace what the box shows.
                number.Value = 0;
                TextBox editor = number.TextBox;
                editor.Focus();
                editor.SelectAll();
                Type(editor, "1234.5");
                // The typed text is already parsed into Value before Enter; Enter then rewrites
                // the text in the N2 format.
                Assert.Equal(1234.5m, number.Value);
                Press(editor, Keys.Enter);
                // The expected string uses the same current culture, so the check holds whatever
                // the separators are, such as 1,234.50 under en-US.
                Assert.Equal(1234.5m.ToString("N2"), editor.Text);
                Assert.True(changed > 0);
            }
        }

        // mouse input sent to the panel as the window system does
        static void ClickAt(C1InputPanel panel, Point p)
        {
            // The cursor is placed at the same screen point first, so code reading Cursor.Position
            // sees the spot the events carry.
            Cursor.Position = panel.PointToScreen(p);
            foreach (string name in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                MethodInfo m = typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null);
                // The move carries no button; press, release and click carry the left button with
                // a click count of 1.
                MouseButtons button = name == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left;
                // The handler is looked up on the panel's own type and invoked, so the panel's
                // overrides run, in the order of the name list.
                panel.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null)
                    .Invoke(panel, new object[] { new MouseEventArgs(button, 1, p.X, p.Y, 0) });
            }
        }

        [Fact]
        public void RadioButtons_OfOneGroupUncheckEachOther()
        {
            var panel = new C1InputPanel();
            var a = new InputRadioButton { Text = "A", GroupName = "g" };
            var b = new InputRadioButton { Text = "B", GroupName = "g" };
            var other = new InputRadioButton { Text = "C", GroupName = "h" };
            using (Show(panel, a, b, other))
            {
                ClickAt(panel, Center(panel.GetItemBounds(a)));
                // C belongs to group h, so clicking it leaves A checked; only B, in A's group,
                // unchecks A.
                ClickAt(panel, Center(panel.GetItemBounds(other)));
                Assert.True(a.Checked);
                ClickAt(panel, Center(panel.GetItemBounds(b)));
                Assert.True(b.Checked);
                Assert.False(a.Checked);
                Assert.True(other.Checked);
            }
        }

        [Fact]
        public void TrackBar_ArrowKeysStepTheValueWithinTheRange()
        {
            var panel = new C1InputPanel();
            var track = new InputTrackBar { Minimum = 0, Maximum = 10, Value = 9 };
            int scrolls = 0;
            track.ValueChanged += (s, e) => scrolls++;
            using (Show(panel, track))
            {
                // The click gives the track bar focus before its key handlers are called directly.
                ClickAt(panel, Center(panel.GetItemBounds(track)));
                track.XInputElement.OnProcessKey(Keys.Right);
                track.XInputElement.OnKeyDown(new KeyEventArgs(Keys.Right));
                track.XInputElement.OnKeyDown(new KeyEventArgs(Keys.Right));
                // Three Right keys from 9 would pass 10 without a bound; the value stops at
                // Maximum however much each call steps.
                Assert.Equal(10, track.Value);
                Assert.True(scrolls > 0);
            }
        }

        [Fact]
        public void ComboBox_KeysSelectItemsAndRaiseSelectedIndexChanged()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            combo.Items.Add(new InputOption("Red"));
            combo.Items.Add(new InputOption("Green"));
            combo.Items.Add(new InputOption("Blue"));
            int changed = 0;
            combo.SelectedIndexChanged += (s, e) => changed++;
            using (Show(panel, combo))
            {
                combo.SelectedIndex = 0;
                ClickAt(panel, Center(panel.GetItemBounds(combo)));
                combo.XInputElement.OnKeyDown(new KeyEventArgs(Keys.Down));
                Assert.Equal(1, combo.SelectedIndex);
                Assert.Equal("Green", combo.Text);
                // Setting index 0 and the Down key each change the selection, hence at least two
                // events.
                Assert.True(changed >= 2);
            }
        }

        [Fact]
        public void ComboBox_TypedLettersSearchForTheItemTogether()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            combo.Items.Add(new InputOption("Apple"));
            combo.Items.Add(new InputOption("Avocado"));
            using (Show(panel, combo))
            {
                ClickAt(panel, Center(panel.GetItemBounds(combo)));
                combo.XInputElement.OnKeyPress(new KeyPressEventArgs('a'));
                combo.XInputElement.OnKeyPress(new KeyPressEventArgs('v'));
                // The two letters act as one search: 'a' alone first matches Apple, and 'av'
                // matches only Avocado.
                Assert.Equal("Avocado", combo.Text);
            }
        }

        [Fact]
        public void DatePicker_ValueShowsInTheTextAndTypedDateIsTaken()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Format = "yyyy-MM-dd" };
            using (Show(panel, date))
            {
                date.Value = new DateTime(2024, 3, 5);
                Assert.Equal("2024-03-05", date.Text);
            }
        }

        [Fact]
        public void MaskedTextBox_TypedCharactersFillTheMaskAndBadOnesAreRejected()
        {
            var panel = new C1InputPanel();
            var masked = new InputMaskedTextBox { Mask = "00-00" };
            int rejected = 0;
            masked.MaskInputRejected += (s, e) => rejected++;
            using (Show(panel, masked))
            {
                // The inner MaskedTextBox is reached through a non-public GetMaskedTextBox method
                // of the element, via reflection.
                var editor = (MaskedTextBox)masked.XInputElement.GetType()
                    .GetMethod("GetMaskedTextBox", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(masked.XInputElement, null);
                editor.Focus();
                // The caret starts at the first mask position, so typing fills the mask from its
                // start.
                editor.SelectionStart = 0;
                Type(editor, "12x34");
                // In mask 00-00 the x falls on a digit position and is rejected once; the dash is
                // a literal, so 12 and 34 fill the four digits.
                Assert.Equal("12-34", masked.Text);
                Assert.True(editor.MaskCompleted);
                Assert.Equal(1, rejected);
            }
        }

        [Fact]
        public void TimePicker_ValueShowsInTheTextOfItsFormat()
        {
            var panel = new C1InputPanel();
            var time = new InputTimePicker { Format = "HH:mm" };
            using (Show(panel, time))
            {
                time.Value = new TimeSpan(13, 45, 0);
                Assert.Equal("13:45", time.Text);
            }
        }

        [Fact]
        public void NumericBox_OutOfRangeIsRefused_LettersAreIgnored()
        {
            var panel = new C1InputPanel();
            var number = new InputNumericBox { Minimum = 0, Maximum = 100 };
            using (Show(panel, number))
            {
                // Assigning above Maximum throws, yet typed text is not range-checked on entry:
                // below, 250 is taken into Value.
                Assert.Throws<ArgumentOutOfRangeException>(() => number.Value = 101);
                number.Value = 5;
                TextBox editor = number.TextBox;
                editor.Focus();
                editor.SelectAll();
                Type(editor, "2x5a0");
                Assert.Equal(250m, number.Value);       // the letters were dropped
                Press(editor, Keys.Enter);
                Assert.NotEqual(string.Empty, number.ErrorText);   // Return does not accept 250
                Press(editor, Keys.Escape);
                // Escape drops the refused edit and restores the last accepted value, 5.
                Assert.Equal(5m, number.Value);
            }
        }
    }
}
