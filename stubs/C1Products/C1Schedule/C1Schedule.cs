// Stand-in for C1.Win.C1Schedule and C1.Schedule (the maker's scheduler library, not served): the view modes
// (parsed from their names, so the names are those GardeRel's commands carry), appointments, a schedule
// control that draws the days of its view with their appointments, and a calendar tied to a schedule.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Schedule;
using C1.Win.C1Themes.Shared;

namespace C1.Schedule
{
    public class Appointment
    {
        public Appointment(DateTime start, TimeSpan duration, string subject)
        {
            Start = start;
            Duration = duration;
            Subject = subject;
        }

        public DateTime Start { get; set; }
        public TimeSpan Duration { get; set; }
        public string Subject { get; set; }
    }
}

namespace C1.Win.C1Schedule
{
    public enum ScheduleViewEnum
    {
        DayView,
        WorkWeekView,
        WeekView,
        MonthView,
        TimeLineView
    }

    public class C1Schedule : Control, IC1ThemeControl
    {
        private ScheduleViewEnum _viewType;

        public C1Schedule()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
            CurrentDate = DateTime.Today;
        }

        public List<Appointment> Appointments { get; } = new List<Appointment>();
        public DateTime CurrentDate { get; set; }
        public bool GroupByOwner { get; set; }
        public bool Office2003WeekView { get; set; }
        public object Theme { get; private set; }

        public event EventHandler ViewTypeChanged;

        public ScheduleViewEnum ViewType
        {
            get { return _viewType; }
            set
            {
                _viewType = value;
                Invalidate();
                if (ViewTypeChanged != null)
                    ViewTypeChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The days the current view shows.</summary>
        public DateTime[] VisibleDays
        {
            get
            {
                DateTime day = CurrentDate.Date;
                DateTime monday = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
                switch (_viewType)
                {
                    case ScheduleViewEnum.WorkWeekView: return Days(monday, 5);
                    case ScheduleViewEnum.WeekView: return Days(monday, 7);
                    case ScheduleViewEnum.MonthView: return Days(monday.AddDays(-7), 35);
                    case ScheduleViewEnum.TimeLineView: return Days(day, 3);
                    default: return Days(day, 1);
                }
            }
        }

        private static DateTime[] Days(DateTime first, int count)
        {
            DateTime[] days = new DateTime[count];
            for (int i = 0; i < count; i++)
                days[i] = first.AddDays(i);
            return days;
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1Schedule");
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            DateTime[] days = VisibleDays;
            bool month = _viewType == ScheduleViewEnum.MonthView;
            bool stacked = _viewType == ScheduleViewEnum.WeekView && Office2003WeekView;
            int columns = month ? 7 : stacked ? 2 : days.Length;
            int rows = month ? 5 : stacked ? 4 : 1;
            float w = Width / (float)columns, h = Height / (float)rows;
            for (int i = 0; i < days.Length; i++)
            {
                RectangleF cell = new RectangleF((i % columns) * w, (i / columns) * h, w, h);
                using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
                    g.DrawRectangle(pen, cell.X, cell.Y, cell.Width, cell.Height);
                TextRenderer.DrawText(g, days[i].ToString(month ? "d MMM" : "ddd d"), Font, Point.Round(new PointF(cell.X + 2, cell.Y + 2)), ForeColor);
                float y = cell.Y + 20;
                foreach (Appointment app in Appointments)
                {
                    if (app.Start.Date != days[i])
                        continue;
                    RectangleF r = new RectangleF(cell.X + 2, y, cell.Width - 4, 16);
                    g.FillRectangle(Brushes.LightSteelBlue, r);
                    TextRenderer.DrawText(g, app.Start.ToString("t") + " " + app.Subject, Font, Rectangle.Round(r), Color.Black, TextFormatFlags.EndEllipsis);
                    y += 18;
                }
            }
        }
    }

    /// <summary>A month calendar that shows in bold the days on which its schedule has appointments.</summary>
    public class C1Calendar : MonthCalendar, IC1ThemeControl
    {
        private C1Schedule _schedule;

        public object Theme { get; private set; }

        public C1Schedule Schedule
        {
            get { return _schedule; }
            set
            {
                _schedule = value;
                List<DateTime> bold = new List<DateTime>();
                if (value != null)
                    foreach (Appointment app in value.Appointments)
                        bold.Add(app.Start.Date);
                BoldedDates = bold.ToArray();
            }
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            TitleBackColor = ThemeColors.Get(newTheme, "C1Calendar", "BackColor", TitleBackColor);
        }
    }
}
