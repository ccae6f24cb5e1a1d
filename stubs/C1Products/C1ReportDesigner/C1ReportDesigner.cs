// Stand-in for C1.Win.C1ReportDesigner (the maker's report designer control, not served): shows the sections of
// a C1.C1Report report one below the other with their fields; a field can be dragged to another place unless
// it is locked.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.C1Report;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1ReportDesigner
{
    public class C1ReportDesigner : ScrollableControl, IC1ThemeControl
    {
        private const int BandHeight = 18;
        private readonly HashSet<Field> _lockedFields = new HashSet<Field>();
        private readonly Dictionary<Field, RectangleF> _fieldBounds = new Dictionary<Field, RectangleF>();
        private C1.C1Report.C1Report _report;
        private Field _dragged;
        private Point _dragStart;

        public C1ReportDesigner()
        {
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
        }

        public Color ForeColorGroup { get; set; } = SystemColors.Highlight;
        public float ZoomFactor { get; set; } = 1f;
        public object Theme { get; private set; }

        public C1.C1Report.C1Report Report
        {
            get { return _report; }
            set
            {
                _report = value;
                _lockedFields.Clear();
                Invalidate();
            }
        }

        /// <summary>Keeps the field where it is: the designer no longer lets it be moved.</summary>
        public void LockField(Field field)
        {
            _lockedFields.Add(field);
            Invalidate();
        }

        public bool IsFieldLocked(Field field)
        {
            return _lockedFields.Contains(field);
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1ReportDesigner");
            Invalidate();
        }

        private float Scale(double twips)
        {
            return (float)(twips / 1440.0 * 96.0 * ZoomFactor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _fieldBounds.Clear();
            if (_report == null)
                return;
            Graphics g = e.Graphics;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            float width = Scale(_report.Layout.Width > 0 ? _report.Layout.Width : 9360), y = 8;
            foreach (Section section in SectionsInPageOrder())
            {
                if (!section.Visible)
                    continue;
                bool group = section.Type != SectionTypeEnum.Detail && section.Type > SectionTypeEnum.PageFooter;
                using (Brush band = new SolidBrush(ControlPaint.Light(BackColor)))
                    g.FillRectangle(band, 8, y, width, BandHeight);
                TextRenderer.DrawText(g, section.Name, Font, new Point(10, (int)y + 2), group ? ForeColorGroup : ForeColor);
                y += BandHeight;
                float height = Scale(section.Height);
                using (Brush paper = new SolidBrush(section.BackColor.A == 0 ? Color.White : section.BackColor))
                    g.FillRectangle(paper, 8, y, width, height);
                foreach (Field field in section.Fields)
                {
                    RectangleF r = new RectangleF(8 + Scale(field.Left), y + Scale(field.Top), Scale(field.Width), Scale(field.Height));
                    _fieldBounds[field] = r;
                    bool locked = IsFieldLocked(field);
                    using (Pen pen = new Pen(locked ? Color.Gray : Color.DarkGray))
                        g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    if (locked)
                        using (Brush hatch = new HatchBrush(HatchStyle.BackwardDiagonal, Color.LightGray, Color.Transparent))
                            g.FillRectangle(hatch, r);
                    TextRenderer.DrawText(g, field.Text, Font, Rectangle.Round(r), field.ForeColor, TextFormatFlags.EndEllipsis);
                }
                y += height;
            }
            AutoScrollMinSize = new Size((int)width + 16, (int)y + 8);
        }

        // header, page header, group headers, detail, group footers (inner first), page footer, footer
        private List<Section> SectionsInPageOrder()
        {
            List<Section> headers = new List<Section>(), footers = new List<Section>();
            Section detail = null, header = null, footer = null, pageHeader = null, pageFooter = null;
            foreach (Section section in _report.Sections)
            {
                switch (section.Type)
                {
                    case SectionTypeEnum.Detail: detail = section; break;
                    case SectionTypeEnum.Header: header = section; break;
                    case SectionTypeEnum.Footer: footer = section; break;
                    case SectionTypeEnum.PageHeader: pageHeader = section; break;
                    case SectionTypeEnum.PageFooter: pageFooter = section; break;
                    default:
                        if ((int)section.Type % 2 == 1) headers.Add(section); else footers.Insert(0, section);
                        break;
                }
            }
            List<Section> order = new List<Section>();
            order.Add(header);
            order.Add(pageHeader);
            order.AddRange(headers);
            order.Add(detail);
            order.AddRange(footers);
            order.Add(pageFooter);
            order.Add(footer);
            order.RemoveAll(s => s == null);
            return order;
        }

        private Field FieldAt(Point location)
        {
            PointF p = new PointF(location.X - AutoScrollPosition.X, location.Y - AutoScrollPosition.Y);
            foreach (KeyValuePair<Field, RectangleF> pair in _fieldBounds)
                if (pair.Value.Contains(p))
                    return pair.Key;
            return null;
        }

        /// <summary>
        /// The only edit offered here is dragging a whole field to a new place, one field at a
        /// time. The library's designer also selects fields and resizes them by their handles.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Field field = FieldAt(e.Location);
            if (field != null && !IsFieldLocked(field))
            {
                _dragged = field;
                _dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragged == null)
                return;
            double twipsPerPixel = 1440.0 / 96.0 / ZoomFactor;
            _dragged.Left = Math.Max(0, _dragged.Left + (e.X - _dragStart.X) * twipsPerPixel);
            _dragged.Top = Math.Max(0, _dragged.Top + (e.Y - _dragStart.Y) * twipsPerPixel);
            _dragStart = e.Location;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            _dragged = null;
        }
    }
}
