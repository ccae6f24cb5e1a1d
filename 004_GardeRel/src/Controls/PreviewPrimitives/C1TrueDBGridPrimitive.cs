/*
 * Wraps a table grid bound to a new copy of the sample Employees table. View, caption, filter bar
 * and alternating rows are exposed as properties that read and write the grid directly. The menu's
 * view commands compare and set DataView by name.
 */
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1TrueDBGrid;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// Shows the Employees sample data in a table grid whose view, caption, filter bar and row styles the
    /// settings panel and the menu change.
    /// </summary>
    public class C1TrueDBGridPrimitive : PreviewPrimitiveUserControl
    {
        private readonly C1TrueDBGrid _grid = new C1TrueDBGrid();

        public C1TrueDBGridPrimitive()
        {
            _grid.Dock = DockStyle.Fill;
            // Each instance builds its own data set, so no data is shared between instances.
            _grid.DataSource = new Data.EmployeesDataSet().Tables["Employees"];
            Controls.Add(_grid);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1TrueDBGrid Grid { get { return _grid; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataViewEnum DataView
        {
            get { return _grid.DataView; }
            set { _grid.DataView = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowCaption
        {
            // The caption state is derived from the text: it counts as shown when the text is
            // non-empty. Setting true writes "Employees" and false clears the caption to null, so
            // a caption set elsewhere to other text also reads as shown.
            get { return !string.IsNullOrEmpty(_grid.Caption); }
            set { _grid.Caption = value ? "Employees" : null; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowFilterBar
        {
            get { return _grid.FilterBar; }
            set { _grid.FilterBar = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AlternatingRows
        {
            // Reads and writes the grid's own flag, so changes made directly on Grid show here
            // too.
            get { return _grid.AlternatingRows; }
            set { _grid.AlternatingRows = value; }
        }

        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            base.ApplyTheme(theme);
            // The base call records the theme first, then the grid is restyled.
            _grid.ThemeChanged(theme);
        }
    }
}
