using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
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
        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")]
        static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        [DllImport("libXtst.so.6")]
        static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);

        // a left click at a screen point, then the time for the window system to deliver it (past
        // the double-click time, so two clicks stay two clicks)
        static void RealClick(Point p)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XTestFakeMotionEvent(display, -1, p.X, p.Y, UIntPtr.Zero);
            XTestFakeButtonEvent(display, 1, true, UIntPtr.Zero);
            XTestFakeButtonEvent(display, 1, false, UIntPtr.Zero);
            XCloseDisplay(display);
            DateTime until = DateTime.Now.AddMilliseconds(700);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // a key as the application's message loop hands it to the focused control: the dialog-key
        // processing first (PreProcessMessage), then WM_KEYDOWN
        internal static void Key(Keys key)
        {
            Control focused = Control.FromHandle(NativeMethods.GetFocus());
            Message m = Message.Create(focused.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
            if (!focused.PreProcessMessage(ref m))
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(focused, new object[] { m });
            Application.DoEvents();
        }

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
                RealClick(Center(box));
                Assert.True(combo.DroppedDown);
                // the list drops from the combo's drop-down part (inside the box's border)
                Rectangle part = panel.RectangleToScreen(panel.GetElementBounds(element.GetElement()));
                Assert.Equal(new Point(part.Left, part.Bottom), element.DropDown.Location);
                var view = element.DropDown.GetContentView();
                RealClick(view.PointToScreen(Center(view.GetElementBounds(blue.XInputElement))));
                Assert.False(combo.DroppedDown);
                Assert.Equal("Blue", combo.Text);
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
                combo.SelectedIndex = 0;
                var element = (ComboBoxElement)combo.XInputElement;
                RealClick(Center(panel.RectangleToScreen(panel.GetElementBounds(element.Element))));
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
                RealClick(Center(panel.RectangleToScreen(panel.GetElementBounds(date.XInputDatePicker.Element))));
                Key(Keys.Down);
                Key(Keys.Right);
                Key(Keys.Return);
                Assert.False(date.DroppedDown);
                Assert.Equal(new DateTime(2024, 3, 13), date.Value);
            }
        }
    }
}
