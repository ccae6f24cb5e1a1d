// Stand-in for C1.Win.C1Chart (the maker's 2D chart library, not served): header, footer, legend, axes with
// minor grid, one chart group of data series read from the PropBag, drawn as an XY plot or as bars.
// PropBag (this stand-in's plain form): one line per series, "label: y1 y2 y3 ...".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum
    {
        XYPlot,
        Bar
    }

    public class Title
    {
        private bool _visible = true;
        private string _text;
        internal event EventHandler Changed;

        public string Text
        {
            get { return _text; }
            set { _text = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; OnChanged(); }
        }

        internal void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    public class Legend : Title
    {
    }

    public class GridLines : Title
    {
    }

    public class Axis : Title
    {
        private readonly GridLines _gridMinor = new GridLines();

        public Axis()
        {
            _gridMinor.Visible = false;
            _gridMinor.Changed += delegate { OnChanged(); };
        }

        public GridLines GridMinor { get { return _gridMinor; } }
    }

    public class ChartArea
    {
        private readonly Axis _axisX = new Axis();
        private readonly Axis _axisY = new Axis();

        public Axis AxisX { get { return _axisX; } }
        public Axis AxisY { get { return _axisY; } }
        /// <summary>
        /// This holds only the X and Y axes; the library's chart area also has a second Y axis,
        /// AxisY2.
        /// </summary>
        public Axis[] Axes { get { return new[] { _axisX, _axisY }; } }
    }

    public class ChartDataSeries
    {
        public string Label { get; set; }
        public List<double> Y { get; } = new List<double>();
    }

    public class ChartData
    {
        public List<ChartDataSeries> SeriesList { get; } = new List<ChartDataSeries>();

        /// <summary>Reads the series from the PropBag lines "label: y1 y2 ...".</summary>
        internal void Read(string propBag)
        {
            SeriesList.Clear();
            if (propBag == null)
                return;
            foreach (string line in propBag.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int colon = line.IndexOf(':');
                ChartDataSeries series = new ChartDataSeries();
                series.Label = colon < 0 ? "" : line.Substring(0, colon).Trim();
                foreach (string value in line.Substring(colon + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    series.Y.Add(double.Parse(value, CultureInfo.InvariantCulture));
                SeriesList.Add(series);
            }
        }
    }

    public class ChartGroup
    {
        public Chart2DTypeEnum ChartType { get; set; }
        public bool Use3D { get; set; }
        public ChartData ChartData { get; } = new ChartData();
    }

    public class C1Chart : Control, ISupportInitialize, IC1ThemeControl
    {
        private static readonly Color[] s_SeriesColors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod };
        private readonly Title _header = new Title();
        private readonly Title _footer = new Title();
        private readonly Legend _legend = new Legend();
        private readonly ChartArea _chartArea = new ChartArea();
        /// <summary>
        /// There is a single chart group in a plain array; the library's ChartGroups is a
        /// collection holding two groups, Group0 and Group1.
        /// </summary>
        private readonly ChartGroup[] _chartGroups = { new ChartGroup() };
        private string _propBag;

        public C1Chart()
        {
            DoubleBuffered = true;
            foreach (Title title in new Title[] { _header, _footer, _legend, _chartArea.AxisX, _chartArea.AxisY })
                title.Changed += delegate { Invalidate(); };
        }

        public Title Header { get { return _header; } }
        public Title Footer { get { return _footer; } }
        public Legend Legend { get { return _legend; } }
        public ChartArea ChartArea { get { return _chartArea; } }
        public ChartGroup[] ChartGroups { get { return _chartGroups; } }
        public object Theme { get; private set; }

        public string PropBag
        {
            get { return _propBag; }
            set
            {
                _propBag = value;
                _chartGroups[0].ChartData.Read(value);
                Invalidate();
            }
        }

        /// <summary>The chart drawn into a new bitmap of the control's size.</summary>
        public Image GetImage()
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bitmap))
                Draw(g, new Rectangle(Point.Empty, bitmap.Size));
            return bitmap;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1Chart");
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            Rectangle plot = ChartDrawing.Titles(g, bounds, Font, ForeColor, _header, _footer);
            List<ChartDataSeries> seriesList = _chartGroups[0].ChartData.SeriesList;
            if (_legend.Visible)
            {
                plot.Width -= 90;
                for (int i = 0; i < seriesList.Count; i++)
                {
                    using (Brush brush = new SolidBrush(s_SeriesColors[i % s_SeriesColors.Length]))
                        g.FillRectangle(brush, plot.Right + 8, plot.Top + i * 16 + 3, 10, 10);
                    TextRenderer.DrawText(g, seriesList[i].Label, Font, new Point(plot.Right + 22, plot.Top + i * 16), ForeColor);
                }
            }
            plot = ChartDrawing.Axes(g, plot, Font, ForeColor, _chartArea.AxisX, _chartArea.AxisY);
            double max = 1;
            int count = 1;
            foreach (ChartDataSeries series in seriesList)
            {
                count = Math.Max(count, series.Y.Count);
                foreach (double y in series.Y)
                    max = Math.Max(max, y);
            }
            for (int i = 0; i < seriesList.Count; i++)
            {
                List<double> ys = seriesList[i].Y;
                Color color = s_SeriesColors[i % s_SeriesColors.Length];
                if (_chartGroups[0].ChartType == Chart2DTypeEnum.Bar)
                {
                    float slot = plot.Width / (float)count, bar = slot / (seriesList.Count + 1);
                    for (int j = 0; j < ys.Count; j++)
                    {
                        float height = (float)(ys[j] / max * plot.Height);
                        RectangleF r = new RectangleF(plot.Left + j * slot + i * bar + bar / 2, plot.Bottom - height, bar, height);
                        using (Brush brush = new SolidBrush(color))
                            g.FillRectangle(brush, r);
                        if (_chartGroups[0].Use3D)
                            using (Brush side = new SolidBrush(ControlPaint.Dark(color)))
                                g.FillPolygon(side, new[] { new PointF(r.Right, r.Top), new PointF(r.Right + 4, r.Top - 4), new PointF(r.Right + 4, r.Bottom - 4), new PointF(r.Right, r.Bottom) });
                    }
                }
                else if (ys.Count > 1)
                {
                    PointF[] points = new PointF[ys.Count];
                    for (int j = 0; j < ys.Count; j++)
                        points[j] = new PointF(plot.Left + j * plot.Width / (float)(count - 1), plot.Bottom - (float)(ys[j] / max * plot.Height));
                    using (Pen pen = new Pen(color, 2))
                        g.DrawLines(pen, points);
                }
            }
        }
    }

    /// <summary>Drawing shared by the 2D and 3D chart stand-ins.</summary>
    public static class ChartDrawing
    {
        public static Rectangle Titles(Graphics g, Rectangle bounds, Font font, Color color, Title header, Title footer)
        {
            Rectangle plot = Rectangle.Inflate(bounds, -8, -8);
            if (header.Visible && !string.IsNullOrEmpty(header.Text))
            {
                TextRenderer.DrawText(g, header.Text, font, new Rectangle(plot.Left, plot.Top, plot.Width, 20), color, TextFormatFlags.HorizontalCenter);
                plot.Y += 22; plot.Height -= 22;
            }
            if (footer.Visible && !string.IsNullOrEmpty(footer.Text))
            {
                TextRenderer.DrawText(g, footer.Text, font, new Rectangle(plot.Left, plot.Bottom - 20, plot.Width, 20), color, TextFormatFlags.HorizontalCenter);
                plot.Height -= 22;
            }
            return plot;
        }

        public static Rectangle Axes(Graphics g, Rectangle plot, Font font, Color color, Axis axisX, Axis axisY)
        {
            plot = new Rectangle(plot.Left + 24, plot.Top, Math.Max(1, plot.Width - 24), Math.Max(1, plot.Height - 20));
            using (Pen pen = new Pen(color))
            {
                g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            }
            using (Pen minor = new Pen(Color.FromArgb(60, color)))
            {
                minor.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                for (int i = 1; i < 10; i++)
                {
                    if (axisY.GridMinor.Visible)
                        g.DrawLine(minor, plot.Left, plot.Bottom - i * plot.Height / 10, plot.Right, plot.Bottom - i * plot.Height / 10);
                    if (axisX.GridMinor.Visible)
                        g.DrawLine(minor, plot.Left + i * plot.Width / 10, plot.Top, plot.Left + i * plot.Width / 10, plot.Bottom);
                }
            }
            if (!string.IsNullOrEmpty(axisX.Text))
                TextRenderer.DrawText(g, axisX.Text, font, new Rectangle(plot.Left, plot.Bottom + 2, plot.Width, 18), color, TextFormatFlags.HorizontalCenter);
            if (!string.IsNullOrEmpty(axisY.Text))
                TextRenderer.DrawText(g, axisY.Text, font, new Point(plot.Left - 24, plot.Top), color);
            return plot;
        }
    }
}
