using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1SplitContainer;
using Xunit;

namespace Tests.SplitContainer
{
    // C1SplitContainer on a shown form: a header double-click, and the look of its tooltips
    [Collection("Licensing")]
    public class ToolTipStyleAndDoubleClickTests : IDisposable
    {
        readonly Form _form = new Form { ClientSize = new Size(400, 300) };
        readonly C1SplitContainer _split = new C1SplitContainer { Dock = DockStyle.Fill };
        readonly C1SplitterPanel _left = new C1SplitterPanel { Text = "Folders", Dock = PanelDockStyle.Left, Width = 100, Collapsible = true };
        readonly C1SplitterPanel _fill = new C1SplitterPanel { Text = "Details", ShowHeader = true };

        public ToolTipStyleAndDoubleClickTests()
        {
            _split.Panels.Add(_left);
            _split.Panels.Add(_fill);
            _form.Controls.Add(_split);
            _form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        // a mouse message as the window gets it (button down, up, second down of a double-click)
        void Send(int msg, Point p)
        {
            var m = Message.Create(_split.Handle, msg, (IntPtr)(msg == 0x202 ? 0 : 1), (IntPtr)((p.Y << 16) | p.X));
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_split, new object[] { m });
        }

        [Fact]
        public void HeaderDoubleClick_RaisesNoClickAfterIt()
        {
            string events = "";
            _fill.HeaderClick += delegate { events += "click "; };
            _fill.HeaderDoubleClick += delegate { events += "double "; };
            var header = new Point(200, 10);
            Send(0x201, header);
            Send(0x202, header);
            Send(0x203, header);
            Send(0x202, header);
            Application.DoEvents();
            Assert.Equal("click double ", events);
        }
    }
}
