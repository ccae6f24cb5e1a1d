// Stand-in for C1.Win.C1Chart3D (the maker's 3D chart library, not served): header, footer, legend, axes and
// one chart group of a grid of Z values read from the PropBag, drawn in an oblique projection as a surface,
// bars or scattered points. PropBag (this stand-in's plain form): one line per grid row, "z1 z2 z3 ...".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Chart3D
{
    public enum Chart3DTypeEnum
    {
        Surface,
        Bar,
        Scatter
    }

    public class Chart3DGroup
    {
        public Chart3DTypeEnum ChartType { get; set; }
        public List<double[]> Rows { get; } = new List<double[]>();
    }

    public class C1Chart3D : Control, ISupportInitialize, IC1ThemeControl
    {
        private readonly Title _header = new Title();
        private readonly Title _footer = new Title();
        private readonly Legend _legend = new Legend();
        /// <summary>
        /// The 2D chart area is reused, so there are only X and Y axes; the library's 3D chart area
        /// also has a Z axis.
        /// </summary>
        private readonly ChartArea _chartArea = new ChartArea();
        private readonly Chart3DGroup[] _chartGroups = { new Chart3DGroup() };
        private string _propBag;

        public C1Chart3D()
        {
            DoubleBuffered = true;
            foreach (Title title in new Title[] { _header, _footer, _legend, _chartArea.AxisX, _chartArea.AxisY })
                title.Changed += delegate { Invalidate(); };
        }

        public Title Header { get { return _header; } }
        public Title Footer { get { return _footer; } }
        public Legend Legend { get { return _legend; } }
        public ChartArea ChartArea { get { return _chartArea; } }
        public Chart3DGroup[] ChartGroups { get { return _chartGroups; } }
        public object Theme { get; private set; }

        public string PropBag
        {
            get { return _propBag; }
            set
            {
                _propBag = value;
                _chartGroups[0].Rows.Clear();
                if (value != null)
                    foreach (string line in value.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        _chartGroups[0].Rows.Add(Array.ConvertAll(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries),
                            s => double.Parse(s, CultureInfo.InvariantCulture)));
                Invalidate();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1Chart3D");
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle plot = ChartDrawing.Titles(g, ClientRectangle, Font, ForeColor, _header, _footer);
            if (_legend.Visible)
            {
                plot.Width -= 60;
                TextRenderer.DrawText(g, "Z", Font, new Point(plot.Right + 8, plot.Top), ForeColor);
            }
            plot = ChartDrawing.Axes(g, plot, Font, ForeColor, _chartArea.AxisX, _chartArea.AxisY);
            List<double[]> rows = _chartGroups[0].Rows;
            if (rows.Count == 0)
                return;
            double max = 1;
            foreach (double[] row in rows)
                foreach (double z in row)
                    max = Math.Max(max, z);
            int nx = rows[0].Length, ny = rows.Count;
            float cellX = plot.Width * 0.7f / Math.Max(1, nx - 1), depth = plot.Height * 0.3f / Math.Max(1, ny - 1);
            Func<int, int, PointF> project = (i, j) => new PointF(
                plot.Left + i * cellX + j * depth,
                plot.Bottom - j * depth - (float)(rows[j][i] / max * plot.Height * 0.6));
            using (Pen pen = new Pen(Color.SteelBlue))
            using (Brush brush = new SolidBrush(Color.SteelBlue))
            {
                for (int j = ny - 1; j >= 0; j--)
                    for (int i = 0; i < nx && i < rows[j].Length; i++)
                    {
                        PointF p = project(i, j);
                        switch (_chartGroups[0].ChartType)
                        {
                            case Chart3DTypeEnum.Surface:
                                if (i + 1 < rows[j].Length) g.DrawLine(pen, p, project(i + 1, j));
                                if (j + 1 < ny && i < rows[j + 1].Length) g.DrawLine(pen, p, project(i, j + 1));
                                break;
                            case Chart3DTypeEnum.Bar:
                                float baseY = plot.Bottom - j * depth;
                                g.FillRectangle(brush, p.X, p.Y, Math.Max(2, cellX / 2), Math.Max(1, baseY - p.Y));
                                break;
                            case Chart3DTypeEnum.Scatter:
                                g.FillEllipse(brush, p.X - 2, p.Y - 2, 4, 4);
                                break;
                        }
                    }
            }
        }
    }
}
