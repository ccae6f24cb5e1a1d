/*
 * Tracks the Validating and Validated events of input components inside a C1InputPanel while the
 * pointer hovers and the keyboard moves focus. A panel subclass exposes the protected mouse-move
 * handler. Key messages take the same preprocess-then-WndProc route a message loop uses, so Tab is
 * handled where the panel sees it. One test records the event order; the other cancels Validating
 * and checks that focus stays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // Validating/Validated of input components as focus moves between them (run under xvfb-run)
    [Collection("Licensing")]
    public class ValidationEventsTests
    {
        /// <summary>
        /// Subclassed only so the protected OnMouseMove can be called from the tests.
        /// </summary>
        class UserPanel : C1InputPanel
        {
            public void Hover(Point p)
            {
                // The cursor is moved too, so code that reads Cursor.Position agrees with the
                // event's point.
                Cursor.Position = PointToScreen(p);
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                Application.DoEvents();
            }
        }

        // the WM_CHAR / WM_KEYDOWN the window system sends to the focused editor
        static void Send(Control control, int msg, Keys key)
        {
            Message m = Message.Create(control.Handle, msg, (IntPtr)key, IntPtr.Zero);
            // PreProcessMessage sees the message first, as in a message loop. Only when it returns
            // false does the message go to WndProc, so a Tab consumed for focus movement is not
            // also handled as a plain key.
            if (!control.PreProcessMessage(ref m))
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { m });
            Application.DoEvents();
        }

        [Fact]
        public void Tab_ValidatesTheTextBoxLeftAndHoverDoesNot()
        {
            var panel = new UserPanel { Dock = DockStyle.Fill };
            var first = new InputTextBox { Width = 100 };
            var second = new InputTextBox { Width = 100 };
            var check = new InputCheckBox { Text = "Check" };
            var events = new List<string>();
            first.Validating += (s, e) => events.Add("Validating");
            first.Validated += (s, e) => events.Add("Validated");
            check.Validated += (s, e) => events.Add("check Validated");
            panel.Items.AddRange(new InputComponent[] { first, second, check });
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();
                // hovering (the check box's own element lies at its edge) validates nothing
                panel.Hover(Center(panel.GetItemBounds(first)));
                panel.Hover(panel.GetItemBounds(check).Location + new Size(1, 1));
                panel.Hover(Center(panel.GetItemBounds(second)));
                // Moving the pointer over all three components must raise none of the handlers.
                Assert.Empty(events);
                TextBox editor = first.TextBox;
                editor.Focus();
                Application.DoEvents();
                Assert.Same(first.XInputElement, panel.FocusedElement);
                // A typed 'a' goes as WM_CHAR, then Tab as WM_KEYDOWN, both through Send.
                Send(editor, 0x0102, (Keys)'a');
                Send(editor, 0x0100, Keys.Tab);
                // Exactly these two, in this order. The check box's Validated is absent because
                // focus went from the first box to the second and never touched the check box.
                Assert.Equal(new[] { "Validating", "Validated" }, events);
                Assert.Same(second.XInputElement, panel.FocusedElement);
            }
        }
        [Fact]
        public void Tab_CancelledValidatingKeepsTheFocus()
        {
            var panel = new UserPanel { Dock = DockStyle.Fill };
            var first = new InputTextBox { Width = 100 };
            var second = new InputTextBox { Width = 100 };
            int validating = 0, validated = 0;
            // Every Validating is cancelled. Validated must then stay at zero, and the focused
            // element must remain the first box.
            first.Validating += (s, e) => { validating++; e.Cancel = true; };
            first.Validated += (s, e) => validated++;
            panel.Items.AddRange(new InputComponent[] { first, second });
            using (var form = new Form { ClientSize = new Size(400, 300) })
            {
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();
                TextBox editor = first.TextBox;
                editor.Focus();
                Application.DoEvents();
                Send(editor, 0x0102, (Keys)'a');
                Send(editor, 0x0100, Keys.Tab);
                Assert.Equal(1, validating);
                Assert.Equal(0, validated);
                Assert.Same(first.XInputElement, panel.FocusedElement);
            }
        }
    }
}
