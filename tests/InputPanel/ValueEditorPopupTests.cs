using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;

namespace Tests.InputPanel
{
    // drop-downs, typed dates, time segments and the progress bar of C1InputPanel on a shown form (run under xvfb-run)
    [Collection("Licensing")]
    public class ValueEditorPopupTests
    {
        static Form Show(C1InputPanel panel, params InputComponent[] items)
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
        static void ClickControl(Control control, Point p)
        {
            Cursor.Position = control.PointToScreen(p);
            Call(control, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Call(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Application.DoEvents();
        }

        static void Call(Control control, string name, object e)
        {
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new[] { e });
        }

        static Point Center(Rectangle r)
        {
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        [Fact]
        public void DatePicker_DropDownCalendarDayClickSetsTheValue()
        {
            var panel = new C1InputPanel();
            var date = new InputDatePicker { Format = "yyyy-MM-dd", Value = new DateTime(2024, 3, 5) };
            int changed = 0;
            date.ValueChanged += (s, e) => changed++;
            using (Show(panel, date))
            {
                ClickControl(panel, Center(panel.GetElementBounds(date.XInputDatePicker.Element)));
                Assert.True(date.DroppedDown);
                var view = date.XInputDatePicker.DropDown.GetContentView();
                var calendar = ((ElementWrapper)date.XInputDatePicker.Items).InnerElement();
                PanelMenuElement.DayCell day = null;
                for (int row = 2; row < 8; row++)
                    for (int col = 0; col < 7; col++)
                    {
                        var cell = (PanelMenuElement.DayCell)calendar.GetCell(row, col).GetCell().GetChildren().GetItem(0);
                        if (cell.Date == new DateTime(2024, 3, 20))
                            day = cell;
                    }
                ClickControl(view, Center(view.GetElementBounds(day)));
                Assert.False(date.DroppedDown);
                Assert.Equal(new DateTime(2024, 3, 20), date.Value);
                Assert.Equal("2024-03-20", date.Text);
                Assert.Equal(1, changed);
            }
        }
    }
}
