/*
 * Wraps a schedule control filled with three sample appointments relative to the current day. Its
 * view type, owner grouping and week view are exposed as properties that read and write the
 * control directly, so the settings panel and the menu share one state. The menu's view commands
 * compare and set ViewType by name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Schedule;
using C1.Win.C1Schedule;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// Shows a schedule with sample appointments whose view, grouping and week view the settings panel and the
    /// menu change.
    /// </summary>
    public class C1SchedulePrimitive : PreviewPrimitiveUserControl
    {
        private readonly C1.Win.C1Schedule.C1Schedule _schedule = new C1.Win.C1Schedule.C1Schedule();

        public C1SchedulePrimitive()
        {
            _schedule.Dock = DockStyle.Fill;
            // Appointments are placed relative to DateTime.Today at construction: today 09:00 for
            // one hour, tomorrow 13:00 for two hours, and the day after at 10:00 for thirty
            // minutes. They do not move if the preview stays open past midnight.
            DateTime today = DateTime.Today;
            _schedule.Appointments.Add(new Appointment(today.AddHours(9), TimeSpan.FromHours(1), "Team meeting"));
            _schedule.Appointments.Add(new Appointment(today.AddDays(1).AddHours(13), TimeSpan.FromHours(2), "Design review"));
            _schedule.Appointments.Add(new Appointment(today.AddDays(2).AddHours(10), TimeSpan.FromMinutes(30), "Call customer"));
            Controls.Add(_schedule);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1.Win.C1Schedule.C1Schedule Schedule { get { return _schedule; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ScheduleViewEnum ViewType
        {
            get { return _schedule.ViewType; }
            set { _schedule.ViewType = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnableGrouping
        {
            // The property is named for the settings panel but is stored in the control's
            // GroupByOwner, so the getter always reflects the control.
            get { return _schedule.GroupByOwner; }
            set { _schedule.GroupByOwner = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Office2003WeekView
        {
            get { return _schedule.Office2003WeekView; }
            set
            {
                _schedule.Office2003WeekView = value;
                // Repaints the schedule so the week layout change shows without waiting for
                // another paint.
                _schedule.Invalidate();
            }
        }

        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            base.ApplyTheme(theme);
            // The base call records the theme first, then the schedule control is restyled.
            _schedule.ThemeChanged(theme);
        }
    }
}
