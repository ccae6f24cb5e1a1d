/*
 * Builds a two-page navigation bar once in the constructor, with a calendar on the first page and
 * a fixed label on the second. The calendar is exposed for wiring from outside. Theme changes go
 * to both the bar and the calendar.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Schedule;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// The navigation bar at the left of the preview: a calendar page (tied to the schedule) and a tasks page.
    /// </summary>
    public class C1NavBarPrimitive : PreviewPrimitiveUserControl
    {
        private readonly C1OutBar _navBar = new C1OutBar();
        private readonly C1Calendar _calendar = new C1Calendar();

        public C1NavBarPrimitive()
        {
            // Keeps the bar at least 200 pixels wide and leaves its height free.
            MinimumSize = new Size(200, 0);
            C1OutPage calendarPage = new C1OutPage();
            calendarPage.Text = "Calendar";
            _calendar.Dock = DockStyle.Top;
            calendarPage.Controls.Add(_calendar);
            C1OutPage tasksPage = new C1OutPage();
            tasksPage.Text = "Tasks";
            Label tasks = new Label();
            tasks.Text = "No tasks";
            tasks.Dock = DockStyle.Top;
            tasksPage.Controls.Add(tasks);
            _navBar.Dock = DockStyle.Fill;
            // The calendar page is added before the tasks page, so it is the first page of the
            // bar.
            _navBar.Controls.Add(calendarPage);
            _navBar.Controls.Add(tasksPage);
            Controls.Add(_navBar);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1Calendar Calendar { get { return _calendar; } }

        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            base.ApplyTheme(theme);
            // The calendar gets the theme directly as well as through the bar that contains it.
            _navBar.ThemeChanged(theme);
            _calendar.ThemeChanged(theme);
        }
    }
}
