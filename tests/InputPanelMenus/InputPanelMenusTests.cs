/*
 * Each test builds a UserPanel with input components, puts it on screen through Show, and then
 * acts on it as a user would: clicking at item centres, hovering, pressing mnemonics and dialog
 * keys, or feeding window messages. It then asserts on the events raised, drop-down state, pressed
 * state and focus. Click points are never fixed; they come from the panel's or a popup view's
 * element bounds at run time. UserPanel opens the panel's protected input handlers to the tests,
 * and TypeChar, Wait and ClickItem are shared helpers built on the PanelUser helpers.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanelMenus
{
    // menus, split buttons, toggle buttons, hosted controls, HTML labels, tooltips and keyboard of a
    // C1InputPanel on a shown form, driven as a user does (run under xvfb-run)
    public class InputPanelMenusTests
    {
        /// <summary>
        /// Opens the protected mouse, mnemonic and dialog-key handlers of C1InputPanel to the
        /// tests, so they act through the same entry points that real input reaches.
        /// </summary>
        class UserPanel : C1InputPanel
        {
            public void ClickAt(Point p)
            {
                // The point is in panel client coordinates and goes to the shared ClickControl
                // helper with the panel itself as the target.
                ClickControl(this, p);
            }

            public void Hover(Point p)
            {
                // The real cursor is placed over the same point, converted to screen coordinates,
                // so that it agrees with the synthetic move event below.
                Cursor.Position = PointToScreen(p);
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                // Pumps messages for the system hover delay plus 300 ms of slack so the hover can
                // take effect before the caller asserts. With a 400 ms hover time this waits about
                // 700 ms.
                Wait(SystemInformation.MouseHoverTime + 300);
            }

            public bool PressMnemonic(char c)
            {
                // True when some component took the character; the keyboard test relies on an
                // unmatched letter returning false.
                return ProcessMnemonic(c);
            }

            public bool PressDialogKey(Keys keys)
            {
                // The callers here ignore this result and check the focused element instead.
                return ProcessDialogKey(keys);
            }
        }

        // a typed character as the window system sends it to the focused control (WM_CHAR)
        static void TypeChar(Control control, char c)
        {
            // The character goes in wParam and lParam stays zero.
            Message m = Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
            // PreProcessMessage gets the first chance, as in the message loop, and the window
            // procedure sees the message only when that call declines it.
            if (!control.PreProcessMessage(ref m))
            {
                object[] args = { m };
                // WndProc is protected, so it is reached by reflection, with the message boxed in
                // the argument array that Invoke takes.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
            }
            // Processes queued messages so the effects of the character are in place before the
            // caller reads the control.
            Application.DoEvents();
        }

        static void Wait(int ms)
        {
            // The deadline uses wall-clock time, so the wait does not depend on how long each
            // DoEvents call takes.
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                // Timers and popups on this UI thread advance only while the queue is processed,
                // so messages keep being pumped; the 20 ms sleep avoids a busy loop.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // clicks an item of an open drop-down, in the popup's own view
        static void ClickItem(InputMenu menu, InputComponent item)
        {
            // The drop-down is a separate popup with its own content view, so the item's bounds
            // are taken in that view and the click is sent there, not to the panel.
            var view = menu.XInputMenu.DropDown.GetContentView();
            ClickControl(view, Center(view.GetElementBounds(item.XInputElement)));
        }

        [Fact]
        public void Menu_OpensAndSubmenuItemClickRaisesClick()
        {
            var panel = new UserPanel();
            var menu = new InputMenu { Text = "File" };
            var open = new InputButton { Text = "Open" };
            var recent = new InputMenu { Text = "Recent" };
            var first = new InputButton { Text = "a.txt" };
            recent.Items.Add(first);
            menu.Items.AddRange(new InputComponent[] { open, new InputSeparator(), recent });
            string clicked = null;
            open.Click += (s, e) => clicked = "open";
            first.Click += (s, e) => clicked = "a.txt";
            using (Show(panel, menu))
            {
                // Clicking the menu's own item on the panel opens its drop-down.
                panel.ClickAt(Center(panel.GetItemBounds(menu)));
                Assert.True(menu.DroppedDown);
                // Recent is a menu inside the drop-down, so clicking it opens a second popup
                // rather than raising a click.
                ClickItem(menu, recent);
                Assert.True(recent.DroppedDown);
                ClickItem(recent, first);
                Assert.Equal("a.txt", clicked);
                // the click closes the whole menu
                Assert.False(menu.DroppedDown);
            }
        }

        [Fact]
        public void SplitButton_MainPartClicksArrowOpensMenu()
        {
            var panel = new UserPanel();
            var save = new InputSplitButton { Text = "Save" };
            var saveAs = new InputButton { Text = "Save as" };
            save.Items.Add(saveAs);
            int clicks = 0;
            bool savedAs = false;
            save.Click += (s, e) => clicks++;
            saveAs.Click += (s, e) => savedAs = true;
            using (Show(panel, save))
            {
                // The split button has two hit areas: the main button element for the command and
                // the split button's own element for the arrow.
                Rectangle main = panel.GetElementBounds(save.XInputSplitButton.GetMainButton());
                Rectangle arrow = panel.GetElementBounds(save.XInputSplitButton.Element);
                panel.ClickAt(Center(main));
                // A click on the main part raises Click once and leaves the menu closed.
                Assert.Equal(1, clicks);
                Assert.False(save.DroppedDown);
                panel.ClickAt(Center(arrow));
                Assert.True(save.DroppedDown);
                // Picking the item raises its own Click and closes the split button's drop-down.
                ClickItem(save, saveAs);
                Assert.True(savedAs);
                Assert.False(save.DroppedDown);
            }
        }

        [Fact]
        public void Button_CheckOnClickTogglesPressed()
        {
            var panel = new UserPanel();
            // CheckOnClick makes each click flip Pressed, so two clicks go true then false and
            // raise PressedChanged twice.
            var bold = new InputButton { Text = "Bold", CheckOnClick = true };
            int changes = 0;
            bold.PressedChanged += (s, e) => changes++;
            using (Show(panel, bold))
            {
                panel.ClickAt(Center(panel.GetItemBounds(bold)));
                Assert.True(bold.Pressed);
                panel.ClickAt(Center(panel.GetItemBounds(bold)));
                Assert.False(bold.Pressed);
                Assert.Equal(2, changes);
            }
        }

        [Fact]
        public void ControlHost_HostedTextBoxTakesFocusKeysAndTab()
        {
            var panel = new UserPanel();
            var before = new InputButton { Text = "One" };
            var box = new TextBox();
            var host = new InputControlHost(box) { Width = 120 };
            var after = new InputButton { Text = "Two" };
            using (Show(panel, before, host, after))
            {
                Rectangle bounds = panel.GetItemBounds(host);
                Assert.Same(panel, box.Parent);
                // The TextBox is reparented to the panel and placed inside its host item's bounds.
                Assert.True(bounds.Contains(box.Location));
                // Tab from the button before it moves the focus into the hosted control
                panel.ClickAt(Center(panel.GetItemBounds(before)));
                panel.PressDialogKey(Keys.Tab);
                Assert.True(box.Focused);
                foreach (char c in "hi")
                    TypeChar(box, c);
                Assert.Equal("hi", box.Text);
                // Tab in the hosted control moves on to the next component
                Message tab = Message.Create(box.Handle, 0x0100, (IntPtr)Keys.Tab, IntPtr.Zero);
                // True means the Tab was taken as navigation instead of reaching the TextBox. The
                // panel then holds focus, with the button after the host as its focused element.
                Assert.True(box.PreProcessMessage(ref tab));
                Assert.True(panel.Focused);
                Assert.Same(after.XInputElement, panel.FocusedElement);
            }
        }

        [Fact]
        public void HtmlLabel_LinkClickRaisesLinkClicked()
        {
            var panel = new UserPanel();
            var label = new InputHtmlLabel { Text = "<a href='http://localhost/doc'>the docs</a>" };
            string href = null;
            label.LinkClicked += (s, e) => href = e.HRef;
            using (Show(panel, label))
            {
                // The link is the label's whole text, so the label's centre lands on it.
                panel.ClickAt(Center(panel.GetItemBounds(label)));
                // The href arrives exactly as written in the markup.
                Assert.Equal("http://localhost/doc", href);
            }
        }

        [Fact]
        public void ToolTip_HoverShowsTheComponentsText()
        {
            var panel = new UserPanel();
            var other = new InputButton { Text = "Send", ToolTipText = "Sends <b>now</b>" };
            // The label comes first, so the button sits after it and the hover point has to come
            // from its bounds.
            using (Show(panel, new InputLabel { Text = "Mail" }, other))
            {
                panel.Hover(Center(panel.GetItemBounds(other)));
                // ShownText holds the raw tooltip string, markup included, not the rendered text.
                Assert.Equal("Sends <b>now</b>", panel.ToolTip.ShownText);
                panel.HideToolTip();
                // Hiding the tooltip clears ShownText to null.
                Assert.Null(panel.ToolTip.ShownText);
            }
        }

        [Fact]
        public void ToolTip_LinkClickRaisesToolTipLinkClicked()
        {
            var panel = new UserPanel();
            string href = null;
            panel.ToolTipLinkClicked += (s, e) => href = e.HRef;
            using (Show(panel, new InputLabel { Text = "Help" }))
            {
                // The tooltip is shown directly at the panel's origin instead of by hovering, with
                // a relative href.
                panel.ShowToolTip("<a href='more'>more</a>", panel, new Point(0, 0));
                Application.DoEvents();
                // The tooltip's inner label is the private field _label, read by reflection so the
                // click can go to the control that draws the link.
                Control label = (Control)panel.ToolTip.GetType().GetField("_label", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel.ToolTip);
                // x = 8 puts the click a few pixels into the start of the text, vertically
                // centred.
                ClickControl(label, new Point(8, label.Height / 2));
                Assert.Equal("more", href);
            }
        }

        [Fact]
        public void Keyboard_AcceleratorsFocusOrClickAndTabMovesFocus()
        {
            var panel = new UserPanel();
            // The & marks each accelerator letter: N for the label, O for OK and C for Cancel.
            var label = new InputLabel { Text = "&Name:" };
            var name = new InputTextBox { Width = 100 };
            var ok = new InputButton { Text = "&OK" };
            var cancel = new InputButton { Text = "&Cancel" };
            bool okClicked = false;
            ok.Click += (s, e) => okClicked = true;
            using (Show(panel, label, name, ok, cancel))
            {
                // a label's accelerator focuses the component after it
                Assert.True(panel.PressMnemonic('n'));
                Assert.Same(name.XInputElement, panel.FocusedElement);
                // A button's accelerator clicks the button, not just focuses it.
                Assert.True(panel.PressMnemonic('o'));
                Assert.True(okClicked);
                // No component has X as its accelerator, so the panel reports the key as
                // unhandled.
                Assert.False(panel.PressMnemonic('x'));
                // Clicking OK focuses it and gives Tab a known start; Tab then moves to Cancel,
                // the next component.
                panel.ClickAt(Center(panel.GetItemBounds(ok)));
                Assert.Same(ok.XInputElement, panel.FocusedElement);
                panel.PressDialogKey(Keys.Tab);
                Assert.Same(cancel.XInputElement, panel.FocusedElement);
            }
        }
    }
}
