using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1InputPanel;

namespace Tests.InputPanel
{
    // a C1InputPanel on a shown form and the input the window system sends it, shared by the panel tests
    static class PanelUser
    {
        internal static Form Show(C1InputPanel panel, params InputComponent[] items)
        {
            var form = new Form { ClientSize = new Size(400, 300) };
            panel.Dock = DockStyle.Fill;
            panel.Items.AddRange(items);
            form.Controls.Add(panel);
            form.Show();
            panel.Refresh();
            Application.DoEvents();
            return form;
        }

        // the mouse messages WinForms turns into these calls, sent to any control (popup views too)
        internal static void ClickControl(Control control, Point p)
        {
            Cursor.Position = control.PointToScreen(p);
            Call(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Call(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Application.DoEvents();
        }

        internal static void Call(Control control, string name, object e)
        {
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new[] { e });
        }

        // a key pressed in an editor control: the KeyDown the window system sends
        internal static void Press(Control editor, Keys key)
        {
            Call(editor, "OnKeyDown", new KeyEventArgs(key));
        }

        // characters typed into an editor control: the KeyPress the window system sends
        internal static void Type(Control editor, string text)
        {
            foreach (char c in text)
            {
                var e = new KeyPressEventArgs(c);
                Call(editor, "OnKeyPress", e);
                if (!e.Handled && !char.IsControl(c))
                    ((TextBoxBase)editor).SelectedText = c.ToString();
            }
        }

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")]
        static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")]
        static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        [DllImport("libXtst.so.6")]
        static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);

        // the X server's own pointer moved to a screen point (and clicked there), so it lands only
        // on a window that is shown there; then the time for the window system to deliver it and
        // the windows to repaint (past the double-click time, so two clicks stay two clicks)
        internal static void RealPointer(Point p, bool click)
        {
            RealButton(p, click ? 1u : 0u);
        }

        // the pointer moved to a screen point and an X button (0: none) pressed and released there
        static void RealButton(Point p, uint button)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XTestFakeMotionEvent(display, -1, p.X, p.Y, UIntPtr.Zero);
            if (button != 0)
            {
                XTestFakeButtonEvent(display, button, true, UIntPtr.Zero);
                XTestFakeButtonEvent(display, button, false, UIntPtr.Zero);
            }
            XCloseDisplay(display);
            Wait();
        }

        static void Wait()
        {
            DateTime until = DateTime.Now.AddMilliseconds(700);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // the X server's wheel turned once over a screen point: button 4 (up) or 5 (down) pressed
        // and released, as a mouse wheel reports itself to X
        internal static void Wheel(Point p, bool up)
        {
            RealButton(p, up ? 4u : 5u);
        }

        // the X server's pointer pressed at one screen point, moved to another and released there,
        // each step delivered before the next (the window system reads where the pointer is now)
        internal static void Drag(Point from, Point to)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XTestFakeMotionEvent(display, -1, from.X, from.Y, UIntPtr.Zero);
            XTestFakeButtonEvent(display, 1, true, UIntPtr.Zero);
            XFlush(display);
            Wait();
            XTestFakeMotionEvent(display, -1, to.X, to.Y, UIntPtr.Zero);
            XFlush(display);
            Wait();
            XTestFakeButtonEvent(display, 1, false, UIntPtr.Zero);
            XCloseDisplay(display);
            Wait();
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

        internal static Point Center(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }
    }
}
