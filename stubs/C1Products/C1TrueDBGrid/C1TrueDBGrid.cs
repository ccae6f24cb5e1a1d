// Stand-in for C1.Win.C1TrueDBGrid (the maker's data grid library, not served): the data view modes (parsed
// from their names, so the names are those GardeRel's commands carry) and a grid on DataGridView that keeps
// its view, caption, filter bar and alternating row styles.
using System.Drawing;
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

    public class C1TrueDBGrid : DataGridView, IC1ThemeControl
    {
        private bool _alternatingRows;

        public C1TrueDBGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
        }

        public DataViewEnum DataView { get; set; }
        public string Caption { get; set; }
        public bool FilterBar { get; set; }
        public object Theme { get; private set; }

        /// <summary>Odd and even rows drawn in different styles.</summary>
        public bool AlternatingRows
        {
            get { return _alternatingRows; }
            set
            {
                _alternatingRows = value;
                AlternatingRowsDefaultCellStyle.BackColor = value ? ControlPaint.Dark(DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : DefaultCellStyle.BackColor, 0.02f) : Color.Empty;
            }
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            BackgroundColor = ThemeColors.Get(newTheme, "C1TrueDBGrid", "BackColor", BackgroundColor);
            DefaultCellStyle.ForeColor = ThemeColors.Get(newTheme, "C1TrueDBGrid", "ForeColor", DefaultCellStyle.ForeColor);
        }
    }
}
