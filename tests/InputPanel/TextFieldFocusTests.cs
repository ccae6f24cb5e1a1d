/*
 * Clicks a text field of a shown C1InputPanel by feeding the window's own mouse messages to its
 * editor. It then checks that the editor keeps focus and that the panel's FocusedElement follows
 * it. It checks that typed text reaches the component, and that Tab moves focus on to the next
 * component's editor.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // a click into a text field of the panel (run under xvfb-run)
    [Collection("Licensing")]
    public class TextFieldFocusTests
    {
        // the WM_LBUTTONDOWN / WM_LBUTTONUP the window system sends to the clicked text box
        static void Click(Control control)
        {
            // Down then up, as one click: the down message's wParam carries the left-button flag,
            // and each lParam packs the client point (4,4), y in the high word and x in the low
            // word.
            foreach (int msg in new[] { 0x0201, 0x0202 })
            {
                Message m = Message.Create(control.Handle, msg, (IntPtr)(msg == 0x0201 ? 1 : 0), (IntPtr)(4 << 16 | 4));
                // WndProc is protected, so reflection reaches it, and the editor runs its own
                // message handling rather than a synthetic event.
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { m });
            }
            Application.DoEvents();
        }

        [Fact]
        public void ClickIntoTheTextBox_KeepsTheCaretThereAndTypedTextReachesTheComponent()
        {
            var panel = new C1InputPanel();
            var box = new InputTextBox { Width = 150 };
            using (Show(panel, box))
            {
                TextBox editor = box.TextBox;
                Click(editor);
                Assert.True(editor.Focused);
                // Focus on the inner TextBox must also make the box's element the panel's focused
                // element.
                Assert.Same(box.XInputElement, panel.FocusedElement);
                Type(editor, "Ada");
                Assert.Equal("Ada", box.Text);
            }
        }

        [Fact]
        public void TabFromTheTextBox_PutsTheCaretIntoTheDatePickersBox()
        {
            var panel = new C1InputPanel();
            var box = new InputTextBox { Width = 150 };
            var date = new InputDatePicker { Value = new DateTime(2024, 5, 6) };
            using (Show(panel, box, date))
            {
                Click(box.TextBox);
                Message m = Message.Create(box.TextBox.Handle, 0x0100, (IntPtr)Keys.Tab, IntPtr.Zero);
                // True means preprocessing consumed Tab to move focus; the DoEvents after it lets
                // the focus change settle before the checks.
                Assert.True(box.TextBox.PreProcessMessage(ref m));
                Application.DoEvents();
                Assert.Same(date.XInputElement, panel.FocusedElement);
                Assert.True(date.TextBox.Focused);
            }
        }
    }
}
