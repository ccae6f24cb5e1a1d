using System.Drawing;
using System.Reflection;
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

        internal static Point Center(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }
    }
}
