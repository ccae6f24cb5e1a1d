// Stand-in for C1.Win.C1TrueDBGrid (the maker's data grid library, not served): the data view modes (parsed
// from their names, so the names are those GardeRel's commands carry) and a grid that keeps its view and
// shows its caption above the rows, a filter bar (one box per column; typed text keeps the rows whose value
// in that column starts with it) and odd/even row styles.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1TrueDBGrid
{
    public enum DataViewEnum
    {
        Normal,
        Inverted,
        Form,
        GroupBy,
        MultipleLines,
        Hierarchical
    }

    public class C1TrueDBGrid : Panel, IC1ThemeControl
    {
        private readonly Label _caption = new Label();
        private readonly FlowLayoutPanel _filterBar = new FlowLayoutPanel();
        private readonly DataGridView _view = new DataGridView();
        private readonly List<TextBox> _filters = new List<TextBox>();
        private DataView _dataView;
        private bool _alternatingRows;

        public C1TrueDBGrid()
        {
            _view.Dock = DockStyle.Fill;
            _view.ReadOnly = true;
            _view.AllowUserToAddRows = false;
            _view.ColumnWidthChanged += delegate { ArrangeFilters(); };
            _view.DataBindingComplete += delegate { RebuildFilters(); };
            _filterBar.Dock = DockStyle.Top;
            _filterBar.Height = 22;
            _filterBar.WrapContents = false;
            _filterBar.Visible = false;
            _caption.Dock = DockStyle.Top;
            _caption.TextAlign = ContentAlignment.MiddleCenter;
            _caption.Font = new Font(Font, FontStyle.Bold);
            _caption.Visible = false;
            Controls.Add(_view);
            Controls.Add(_filterBar);
            Controls.Add(_caption);
        }

        public DataViewEnum DataView { get; set; }
        public object Theme { get; private set; }

        /// <summary>A table (or anything a DataGridView shows); a table is shown through a view the filter bar filters.</summary>
        public object DataSource
        {
            get { return _dataView ?? _view.DataSource; }
            set
            {
                DataTable table = value as DataTable;
                _dataView = table == null ? null : new DataView(table);
                _view.DataSource = (object)_dataView ?? value;
                RebuildFilters();
            }
        }

        // one filter box per column, once the view has made its columns
        private void RebuildFilters()
        {
            if (_filters.Count == _view.Columns.Count)
                return;
            _filterBar.Controls.Clear();
            _filters.Clear();
            foreach (DataGridViewColumn column in _view.Columns)
            {
                TextBox box = new TextBox();
                box.Tag = column.DataPropertyName;
                box.Margin = Padding.Empty;
                box.TextChanged += delegate { ApplyFilter(); };
                _filters.Add(box);
                _filterBar.Controls.Add(box);
            }
            ArrangeFilters();
        }

        public string Caption
        {
            get { return _caption.Text; }
            set
            {
                _caption.Text = value;
                _caption.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public bool FilterBar
        {
            get { return _filterBar.Visible; }
            set { _filterBar.Visible = value; }
        }

        /// <summary>Odd and even rows drawn in different styles.</summary>
        public bool AlternatingRows
        {
            get { return _alternatingRows; }
            set
            {
                _alternatingRows = value;
                _view.AlternatingRowsDefaultCellStyle.BackColor = value ? ControlPaint.Light(_view.BackgroundColor) : Color.Empty;
            }
        }

        private void ArrangeFilters()
        {
            int left = _view.RowHeadersVisible ? _view.RowHeadersWidth : 0;
            _filterBar.Padding = new Padding(left, 0, 0, 0);
            for (int i = 0; i < _filters.Count && i < _view.Columns.Count; i++)
                _filters[i].Width = _view.Columns[i].Width;
        }

        private void ApplyFilter()
        {
            if (_dataView == null)
                return;
            StringBuilder filter = new StringBuilder();
            foreach (TextBox box in _filters)
            {
                if (box.Text.Length == 0)
                    continue;
                if (filter.Length > 0)
                    filter.Append(" AND ");
                filter.AppendFormat("CONVERT([{0}], 'System.String') LIKE '{1}*'",
                    ((string)box.Tag).Replace("]", "\\]"), EscapeLike(box.Text));
            }
            _dataView.RowFilter = filter.ToString();
        }

        // a text taken literally in a LIKE pattern of a DataView filter
        private static string EscapeLike(string text)
        {
            StringBuilder escaped = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\'')
                    escaped.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']')
                    escaped.Append('[').Append(c).Append(']');
                else
                    escaped.Append(c);
            }
            return escaped.ToString();
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            _view.BackgroundColor = ThemeColors.Get(newTheme, "C1TrueDBGrid", "BackColor", _view.BackgroundColor);
            _view.DefaultCellStyle.ForeColor = ThemeColors.Get(newTheme, "C1TrueDBGrid", "ForeColor", _view.DefaultCellStyle.ForeColor);
            ThemeColors.Apply(_caption, newTheme, "C1TrueDBGrid\\Caption");
            AlternatingRows = _alternatingRows;
        }
    }
}
