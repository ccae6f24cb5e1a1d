/*
 * Exercises the value editors of C1InputPanel that open drop-downs or parse typed segments. These
 * are a date picker's calendar used by mouse and by keys, dates and times typed into segments, a
 * drop-down-list combo box picked by mouse or bound to a DataTable, and a progress bar stepped to
 * its maximum. Each test shows the panel through Show and acts through clicks on element bounds,
 * key presses into the editor's TextBox, or direct handler calls. It then checks Value, Text, the
 * dropped-down state and how often the change event fired.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // drop-downs, typed dates, time segments and the progress bar of C1InputPanel on a shown form (run under xvfb-run)
    [Collection("Licensing")]
    public class ValueEditorPopupTests
    {
        [Fact]
        public void DatePicker_DropDownCalendarDayClickSetsTheValue()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Format = "yyyy-MM-dd", Value = new DateTime(2024, 3, 5) };
            int changed = 0;
            date.ValueChanged += (s, e) => changed++;
            using (Show(panel, date))
            {
                // Clicking the centre of the picker's element opens the calendar. Its contents are
                // then reached through the drop-down's content view, in whose coordinates the
                // later click is made.
                ClickControl(panel, Center(panel.GetElementBounds(date.XInputDatePicker.Element)));
                Assert.True(date.DroppedDown);
                var view = date.XInputDatePicker.DropDown.GetContentView();
                var calendar = ((ElementWrapper)date.XInputDatePicker.Items).InnerElement();
                PanelMenuElement.DayCell day = null;
                // The search covers grid rows 2 to 7 and all seven columns, taking each cell's
                // first child as its day cell; the one whose Date is the 20th is kept for the
                // click.
                for (int row = 2; row < 8; row++)
                    for (int col = 0; col < 7; col++)
                    {
                        var cell = (PanelMenuElement.DayCell)calendar.GetCell(row, col).GetCell().GetChildren().GetItem(0);
                        if (cell.Date == new DateTime(2024, 3, 20))
                            day = cell;
                    }
                ClickControl(view, Center(view.GetElementBounds(day)));
                // The click both closes the calendar and commits the day; Value, the formatted
                // Text and a single ValueChanged all follow from it.
                Assert.False(date.DroppedDown);
                Assert.Equal(new DateTime(2024, 3, 20), date.Value);
                Assert.Equal("2024-03-20", date.Text);
                Assert.Equal(1, changed);
            }
        }
            [Fact]
        public void DatePicker_OpenCalendarTakesTheArrowKeysAndReturn()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Format = "yyyy-MM-dd", Value = new DateTime(2024, 3, 5) };
            using (Show(panel, date))
            {
                ClickControl(panel, Center(panel.GetElementBounds(date.XInputDatePicker.Element)));
                var view = date.XInputDatePicker.DropDown.GetContentView();
                // The content view itself holds focus, so the key calls below go straight to it.
                Assert.True(view.Focused);      // the open calendar has the keyboard
                Call(view, "OnKeyDown", new KeyEventArgs(Keys.Down));
                Call(view, "OnKeyDown", new KeyEventArgs(Keys.Right));
                Call(view, "OnKeyDown", new KeyEventArgs(Keys.Return));
                Assert.False(date.DroppedDown);
                // From the 5th, Down moves one week to the 12th and Right one day to the 13th;
                // Return takes that day and closes the calendar.
                Assert.Equal(new DateTime(2024, 3, 13), date.Value);
            }
        }

        [Fact]
        public void DatePicker_TypedDigitsFillTheSegmentsAndReturnTakesTheDate()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Format = "yyyy-MM-dd", Value = new DateTime(2024, 3, 5) };
            int changed = 0;
            date.ValueChanged += (s, e) => changed++;
            using (Show(panel, date))
            {
                TextBox editor = date.TextBox;
                editor.Focus();
                // Eight digits fill the yyyy, MM and dd segments in turn, with the format's dashes
                // skipped: 2025, 06, 07.
                Type(editor, "20250607");
                Press(editor, Keys.Enter);
                Assert.Equal(new DateTime(2025, 6, 7), date.Value);
                Assert.Equal("2025-06-07", date.Text);
                // The count is not pinned to one; the test only requires that the typed edit
                // raised ValueChanged.
                Assert.True(changed > 0);
            }
        }

        [Fact]
        public void DatePicker_DayTypedPastTheMonthEndStartsTheDayOver()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Format = "yyyy-MM-dd", Value = new DateTime(2024, 4, 10) };
            using (Show(panel, date))
            {
                TextBox editor = date.TextBox;
                editor.Focus();
                Type(editor, "20240431");   // April has 30 days: the 1 starts the day again
                Press(editor, Keys.Enter);
                // The day segment ends as 1, neither 31 nor a clamped 30.
                Assert.Equal(new DateTime(2024, 4, 1), date.Value);
            }
        }

        [Fact]
        public void TimePicker_SegmentsTakeTypedDigitsAndTheArrowKeys()
        {
            var panel = new C1InputPanel();
            var time = new InputTimePicker { Format = "HH:mm", Value = new TimeSpan(13, 45, 0) };
            int changed = 0;
            time.ValueChanged += (s, e) => changed++;
            using (Show(panel, time))
            {
                TextBox editor = time.TextBox;
                editor.Focus();
                // 0930 fills the HH and mm segments as 09 and 30; Up then raises the minutes to
                // 31.
                Type(editor, "0930");
                Press(editor, Keys.Up);       // the minutes segment is the active one
                Press(editor, Keys.Enter);
                Assert.Equal(new TimeSpan(9, 31, 0), time.Value);
                Assert.Equal("09:31", time.Text);
                Assert.True(changed > 0);
            }
        }
    
        [Fact]
        public void ComboBox_DropDownListItemPickedByMouse()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            var blue = new InputOption("Blue");
            combo.Items.AddRange(new InputComponent[] { new InputOption("Red"), new InputOption("Green"), blue });
            int changed = 0;
            combo.SelectedIndexChanged += (s, e) => changed++;
            using (Show(panel, combo))
            {
                // Selecting index 0 raises SelectedIndexChanged too, so the counter is reset
                // afterwards and only the mouse pick is counted.
                combo.SelectedIndex = 0;
                changed = 0;
                // The combo box's element is reached by casting XInputElement to ComboBoxElement;
                // a click at its centre opens the list.
                ClickControl(panel, Center(panel.GetElementBounds(((ComboBoxElement)combo.XInputElement).Element)));
                Assert.True(combo.DroppedDown);
                var view = ((ComboBoxElement)combo.XInputElement).DropDown.GetContentView();
                // Blue is the third option, so picking it gives index 2, and SelectedItem is that
                // same InputOption object.
                ClickControl(view, Center(view.GetElementBounds(blue.XInputElement)));
                Assert.False(combo.DroppedDown);
                Assert.Equal(2, combo.SelectedIndex);
                Assert.Same(blue, combo.SelectedItem);
                Assert.Equal("Blue", combo.Text);
                Assert.Equal(1, changed);
            }
        }

        [Fact]
        public void ComboBox_DataSourceShowsDisplayMemberAndSelectsByValueMember()
        {
            var t = new DataTable();
            t.Columns.Add("Id", typeof(int));
            t.Columns.Add("Name", typeof(string));
            t.Rows.Add(1, "Ada");
            t.Rows.Add(2, "Bob");
            t.Rows.Add(3, "Cy");
            var panel = new C1InputPanel();
            var combo = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList };
            int changed = 0;
            combo.SelectedIndexChanged += (s, e) => changed++;
            using (Show(panel, combo))
            {
                // DisplayMember gives each row's shown text, and ValueMember the column that
                // SelectedValue is matched against.
                combo.DisplayMember = "Name";
                combo.ValueMember = "Id";
                combo.DataSource = t;
                Assert.Equal(3, combo.Items.Count);
                changed = 0;
                // Id 3 is the third row, Cy, at index 2, and setting it raises one
                // SelectedIndexChanged.
                combo.SelectedValue = 3;
                Assert.Equal(2, combo.SelectedIndex);
                Assert.Equal("Cy", combo.Text);
                Assert.Equal(1, changed);
                // Up moves one row back to Bob, whose Id 2 becomes SelectedValue; SelectedItem is
                // then the bound DataRowView.
                combo.XInputElement.OnKeyDown(new KeyEventArgs(Keys.Up));
                Assert.Equal(2, combo.SelectedValue);
                Assert.Equal("Bob", ((DataRowView)combo.SelectedItem)["Name"]);
            }
        }

        [Fact]
        public void ProgressBar_StepsUpToTheMaximum()
        {
            var panel = new C1InputPanel();
            var progress = new InputProgressBar { Minimum = 0, Maximum = 100, Step = 30, Width = 200 };
            int changed = 0;
            progress.ValueChanged += (s, e) => changed++;
            using (Show(panel, progress))
            {
                // With Step 30 the values run 30, 60, 90, then 120 is held at Maximum 100; all
                // four steps raise ValueChanged.
                for (int i = 0; i < 4; i++)
                    progress.PerformStep();
                Assert.Equal(100, progress.Value);
                Assert.Equal(4, changed);
                // Assigning a value past Maximum is refused with ArgumentOutOfRangeException,
                // unlike PerformStep, which stopped at the maximum.
                Assert.Throws<ArgumentOutOfRangeException>(() => progress.Value = 101);
            }
        }
    }
}
