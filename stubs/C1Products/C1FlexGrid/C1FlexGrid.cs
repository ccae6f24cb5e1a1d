// Stand-in for C1.Win.C1FlexGrid (the maker's grid library, not served): a grid of cells with a fixed header
// row and column, filled from a data source (a copy of its rows), tree node rows, subtotals, frozen rows and
// columns, a cursor and a selection drawn as set.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
    public class C1FlexGrid : ScrollableControl, ISupportInitialize, IC1ThemeControl
    {
        private readonly RowCollection _rows;
        private readonly ColumnCollection _cols;
        private readonly GridTree _tree;
        private object _dataSource;
        private bool _initializing;
        private int _updating;
        private Color _fixedBackColor = SystemColors.Control;

        public C1FlexGrid()
        {
            _rows = new RowCollection(this);
            _cols = new ColumnCollection(this);
            _tree = new GridTree(this);
            DoubleBuffered = true;
            AutoScroll = true;
            BackColor = SystemColors.Window;
            Row = 1;
            Col = 1;
        }

        public RowCollection Rows { get { return _rows; } }
        public ColumnCollection Cols { get { return _cols; } }
        public GridTree Tree { get { return _tree; } }
        /// <summary>
        /// AllowAddNew, AllowResizing, BorderStyle and ColumnInfo are only stored in this stub. The
        /// library's grid adds a new-row line, lets the user resize rows and columns, draws the
        /// border style, and applies the ColumnInfo string to its columns.
        /// </summary>
        public bool AllowAddNew { get; set; }
        public AllowResizingEnum AllowResizing { get; set; }
        public BorderStyleEnum BorderStyle { get; set; }
        public string ColumnInfo { get; set; }
        private SelectionModeEnum _selectionMode;
        private FocusRectEnum _focusRect = FocusRectEnum.Light;
        private bool _showCursor;

        public SelectionModeEnum SelectionMode
        {
            get { return _selectionMode; }
            set { _selectionMode = value; Invalidate(); }
        }

        public FocusRectEnum FocusRect
        {
            get { return _focusRect; }
            set { _focusRect = value; Invalidate(); }
        }

        public bool ShowCursor
        {
            get { return _showCursor; }
            set { _showCursor = value; Invalidate(); }
        }
        public int Row { get; set; }
        public int Col { get; set; }
        public object Theme { get; private set; }

        /// <summary>The rows of the source (a list, a list source or a BindingSource) become the scrollable rows,
        /// its item properties the scrollable columns, their captions the header row.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (!_initializing)
                    Bind();
            }
        }

        private void Bind()
        {
            _rows.Count = _rows.Fixed;
            _cols.Count = _cols.Fixed;
            foreach (Row row in _rows.List)
                row.Cells.Clear();
            if (_dataSource != null)
            {
                IList list = ListBindingHelper.GetList(_dataSource) as IList;
                PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(_dataSource);
                foreach (PropertyDescriptor prop in props)
                {
                    Column column = new Column(prop.Name);
                    column.Caption = prop.DisplayName;
                    _cols.Add(column);
                    _rows[0][column.Index] = prop.DisplayName;
                }
                if (list != null)
                {
                    foreach (object item in list)
                    {
                        Row row = new Row(this);
                        row.Cells.Add(null);
                        foreach (PropertyDescriptor prop in props)
                        {
                            object value = prop.GetValue(item);
                            row.Cells.Add(value is DBNull ? null : value);
                        }
                        _rows.List.Add(row);
                    }
                }
            }
            UpdateScrollSize();
        }

        public object GetData(int row, int col)
        {
            return _rows[row][col];
        }

        public object GetData(int row, string colName)
        {
            Column column = _cols[colName];
            return column == null ? null : _rows[row][column.Index];
        }

        public void SetData(int row, int col, object value)
        {
            _rows[row][col] = value;
        }

        /// <summary>
        /// The flags are ignored here, and every cell value of the rows below the fixed ones is
        /// removed. The library's Clear clears content, styles or both as the flags say.
        /// </summary>
        public void Clear(ClearFlags flags)
        {
            for (int r = _rows.Fixed; r < _rows.Count; r++)
                _rows[r].Cells.Clear();
            Invalidate();
        }

        /// <summary>AggregateEnum.Clear removes the node rows (subtotals).</summary>
        public void Subtotal(AggregateEnum function)
        {
            if (function == AggregateEnum.Clear)
                _rows.List.RemoveAll(row => row.IsNode);
            UpdateScrollSize();
        }

        /// <summary>
        /// Adds a node row of the given level above each group of data rows whose values in the columns
        /// groupFrom..groupTo are equal, holding the caption and the aggregate of column totalOn over the group.
        /// groupFrom -1 makes one group of all data rows. A node of the same level already above the group is
        /// updated instead of added again.
        /// </summary>
        public void Subtotal(AggregateEnum function, int level, int groupFrom, int groupTo, int totalOn, string caption)
        {
            List<List<Row>> groups = new List<List<Row>>();
            List<Row> current = null;
            Row previous = null;
            foreach (Row row in _rows.List.ToArray())
            {
                if (row.IsNode || row.Index < _rows.Fixed)
                    continue;
                if (current == null || (groupFrom >= 0 && !SameGroup(previous, row, groupFrom, groupTo)))
                {
                    current = new List<Row>();
                    groups.Add(current);
                }
                current.Add(row);
                previous = row;
            }
            foreach (List<Row> group in groups)
            {
                // The function argument is ignored, so every group gets the sum of its values in
                // column totalOn. The library computes the aggregate it names, such as count,
                // average or maximum.
                double sum = 0;
                foreach (Row row in group)
                {
                    object value = row[totalOn];
                    if (value != null)
                        sum += Convert.ToDouble(value);
                }
                Row node = FindOrInsertNode(group[0].Index, level);
                int captionCol = groupTo >= 0 ? groupTo : Math.Max(_tree.Column, _cols.Fixed);
                node[captionCol] = groupFrom >= 0 ? string.Format("{0}: {1}", caption, group[0][groupTo]) : caption;
                node[totalOn] = sum;
            }
            UpdateScrollSize();
        }

        private static bool SameGroup(Row a, Row b, int from, int to)
        {
            for (int c = from; c <= to; c++)
                if (!Equals(a[c], b[c]))
                    return false;
            return true;
        }

        private Row FindOrInsertNode(int firstDataRow, int level)
        {
            // node rows above a group go from the outer level down to the inner one
            int index = firstDataRow;
            while (index - 1 >= _rows.Fixed && _rows[index - 1].IsNode && _rows[index - 1].Level >= level)
            {
                if (_rows[index - 1].Level == level)
                    return _rows[index - 1];
                index--;
            }
            return _rows.InsertNode(index, level).Row;
        }

        public void AutoSizeCols()
        {
            using (Graphics g = CreateGraphics())
            {
                foreach (Column column in _cols.List)
                {
                    int width = 20;
                    foreach (Row row in _rows.List)
                    {
                        object value = row[column.Index];
                        if (value != null)
                            width = Math.Max(width, TextRenderer.MeasureText(g, Format(value), Font).Width + 6);
                    }
                    column.Width = Math.Min(width, 300);
                }
            }
            UpdateScrollSize();
        }

        public void AutoSizeRows()
        {
            // Only the shared default height grows here, to one line of the grid font plus 4. The
            // library sizes each row to the content of its cells.
            _rows.DefaultSize = Math.Max(_rows.DefaultSize, Font.Height + 4);
            UpdateScrollSize();
        }

        public void BeginUpdate()
        {
            _updating++;
        }

        public void EndUpdate()
        {
            if (_updating > 0)
                _updating--;
            if (_updating == 0)
                Invalidate();
        }

        void ISupportInitialize.BeginInit()
        {
            _initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            Bind();
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1FlexGrid");
            _fixedBackColor = ThemeColors.Get(newTheme, "C1FlexGrid\\Fixed", "BackColor", _fixedBackColor);
            Invalidate();
        }

        private static string Format(object value)
        {
            return value is double ? ((double)value).ToString("#,##0.##") : Convert.ToString(value);
        }

        private void UpdateScrollSize()
        {
            int width = 0;
            foreach (Column column in _cols.List)
                if (column.Visible)
                    width += column.Width;
            AutoScrollMinSize = new Size(width, _rows.Count * _rows.DefaultSize);
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int y = e.Y - AutoScrollPosition.Y;
            int x = e.X - AutoScrollPosition.X;
            int r = y / _rows.DefaultSize;
            int left = 0;
            for (int c = 0; c < _cols.Count; c++)
            {
                if (!_cols[c].Visible)
                    continue;
                if (x >= left && x < left + _cols[c].Width && r >= _rows.Fixed && r < _rows.Count && c >= _cols.Fixed)
                {
                    // A click moves Row and Col but raises no RowColChange or SelChange event, and
                    // dragging selects no range. The library's grid raises those events when its
                    // cursor moves.
                    Row = r;
                    Col = c;
                    Invalidate();
                }
                left += _cols[c].Width;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_updating > 0)
                return;
            Graphics g = e.Graphics;
            int h = _rows.DefaultSize;
            // scrollable cells first, then the fixed and frozen ones over them
            for (int pass = 0; pass < 2; pass++)
            {
                for (int r = 0; r < _rows.Count; r++)
                {
                    bool rowFixed = r < _rows.Fixed + _rows.Frozen;
                    int y = rowFixed ? r * h : r * h + AutoScrollPosition.Y;
                    int x0 = 0;
                    for (int c = 0; c < _cols.Count; c++)
                    {
                        Column column = _cols[c];
                        if (!column.Visible)
                            continue;
                        bool colFixed = c < _cols.Fixed + _cols.Frozen;
                        int x = colFixed ? x0 : x0 + AutoScrollPosition.X;
                        x0 += column.Width;
                        if ((rowFixed || colFixed) != (pass == 1))
                            continue;
                        Rectangle rect = new Rectangle(x, y, column.Width, h);
                        if (!rect.IntersectsWith(e.ClipRectangle))
                            continue;
                        DrawCell(g, rect, r, c);
                    }
                }
            }
        }

        private void DrawCell(Graphics g, Rectangle rect, int r, int c)
        {
            Row row = _rows[r];
            bool isFixed = r < _rows.Fixed || c < _cols.Fixed;
            bool selected = !isFixed && IsSelected(r, c);
            Color back = isFixed ? _fixedBackColor : selected ? SystemColors.Highlight
                : row.IsNode ? ControlPaint.LightLight(_fixedBackColor) : BackColor;
            using (Brush brush = new SolidBrush(back))
                g.FillRectangle(brush, rect);
            using (Pen pen = new Pen(isFixed ? SystemColors.ControlDark : SystemColors.ControlLight))
                g.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            Rectangle text = rect;
            if (c == _tree.Column && !isFixed)
            {
                int indent = (row.IsNode ? row.Level : LevelOfData(r) + 1) * 10;
                text = new Rectangle(rect.X + indent, rect.Y, Math.Max(0, rect.Width - indent), rect.Height);
            }
            object value = row[c];
            if (value != null)
                TextRenderer.DrawText(g, Format(value), row.IsNode ? NodeFont : Font, text,
                    selected ? SystemColors.HighlightText : ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (ShowCursor && c == 0 && r == Row)
                g.FillPolygon(Brushes.Black, new[] { new Point(rect.X + 4, rect.Y + 4), new Point(rect.X + 4, rect.Bottom - 4), new Point(rect.X + 10, rect.Y + rect.Height / 2) });
            if (r == Row && c == Col && FocusRect != FocusRectEnum.None)
                using (Pen pen = new Pen(ForeColor, FocusRect == FocusRectEnum.Solid ? 2 : 1))
                {
                    if (FocusRect == FocusRectEnum.Light)
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(pen, rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3);
                }
        }

        private Font _nodeFont;

        private Font NodeFont
        {
            get
            {
                if (_nodeFont == null || _nodeFont.FontFamily.Name != Font.FontFamily.Name || _nodeFont.Size != Font.Size)
                    _nodeFont = new Font(Font, FontStyle.Bold);
                return _nodeFont;
            }
        }

        /// <summary>
        /// Only the Row and Column modes highlight here, and only the cursor's row or column. Every
        /// other mode draws no selection at all, unlike the library, where for instance a range
        /// chosen with the mouse is highlighted.
        /// </summary>
        private bool IsSelected(int r, int c)
        {
            switch (SelectionMode)
            {
                case SelectionModeEnum.Row: return r == Row;
                case SelectionModeEnum.Column: return c == Col;
                default: return false;
            }
        }

        private int LevelOfData(int r)
        {
            for (int i = r - 1; i >= _rows.Fixed; i--)
                if (_rows[i].IsNode)
                    return _rows[i].Level;
            return -1;
        }
    }
}
