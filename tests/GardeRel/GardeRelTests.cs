/*
 * Each test writes a theme to an XML file in its own temp directory, loads it into the preview
 * form the way start-up does, shows the form and then walks the whole control tree. The walk
 * checks that every theme-aware control and preview primitive holds that exact theme object. Other
 * tests check that the toolbar, menu, tabs, settings pane, chart and grid stay in step with one
 * another. Forms opened by ShowPreview are kept in _forms so Dispose can release them before the
 * temp directory is deleted. One test loads the report designer preview on its own, and one
 * round-trips designer data through DesignerSerializer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Themes;
using C1.Win.C1Themes.Serialization;
using GardeRel;
using GardeRel.Classes;
using GardeRel.Controls.PreviewControls;
using GardeRel.Controls.PreviewPrimitives;
using GardeRel.PreviewForm;
using Xunit;

namespace Tests.GardeRel
{
    // GardeRel's preview form and panes on a shown form (run under xvfb-run).
    [Collection("Licensing")]
    public class GardeRelTests : IDisposable
    {
        /// <summary>
        /// The "N" GUID format gives 32 hex digits with no dashes, so every test instance writes
        /// its theme files to a separate directory.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "garderel-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The tests never close the forms they show, so each one is collected here and disposed in
        /// Dispose.
        /// </summary>
        readonly List<Form> _forms = new List<Form>();

        public GardeRelTests()
        {
            // xUnit makes a new instance for each test, so each test starts with an empty
            // directory.
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            foreach (Form form in _forms)
                form.Dispose();
            // This runs after the forms are disposed, and it is recursive so every saved theme
            // file goes with the directory.
            Directory.Delete(_dir, true);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Find searches the whole subtree. Single throws when the name matches no control or
            // several, so a renamed or duplicated control fails here. The cast throws if the
            // control has another type.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Pre-order depth-first walk: for form → panel → grid it yields panel, then grid. The form
        /// itself is never yielded.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control c in All(child))
                    yield return c;
            }
        }

        /// <summary>
        /// The theme gets a common back colour and a gold colour for fixed grid cells. It is saved
        /// with DesignerSerializer because ShowPreview and the tests load it back with the same
        /// serializer.
        /// </summary>
        string ThemeFile(string name, Color back)
        {
            C1Theme theme = new C1Theme();
            theme.Name = name;
            // The key is a backslash path into the theme's properties; the grid assertions later
            // compare against this colour.
            theme.SetValue(@"Common\BackColor", back);
            theme.SetValue(@"C1FlexGrid\Fixed\BackColor", Color.Gold);
            string file = Path.Combine(_dir, name + ".xml");
            theme.Save(file, new DesignerSerializer());
            return file;
        }

        // as GardeRel's Main does: a ThemeHandler with the theme from a file, the preview form shown with it
        C1CommandBasedPreviewForm ShowPreview(string themeFile)
        {
            ThemeHandler handler = new ThemeHandler(C1Theme.Load(themeFile, new DesignerSerializer()));
            C1CommandBasedPreviewForm form = new C1CommandBasedPreviewForm();
            // The form is registered before it is shown, so Dispose still releases it if a later
            // step throws.
            _forms.Add(form);
            ((IPreviewForm)form).ThemeHandler = handler;
            // The theme is applied before Show, so the first layout already uses it.
            form.ApplyTheme(handler.Theme);
            form.Show();
            // Pending window messages are processed here, so handle creation and layout finish
            // before the caller asserts anything.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Only controls that implement IC1ThemeControl and also have a public Theme property are
        /// counted. Primitives are checked but not counted. The report designer preview is checked
        /// by name.
        /// </summary>
        static void AssertAllThemed(Form form, C1Theme theme)
        {
            int themed = 0;
            foreach (Control control in All(form))
            {
                // The property is read by reflection so that any control type can be checked in
                // the same way. Types without a Theme property return null here and are skipped.
                var prop = control.GetType().GetProperty("Theme");
                if (control is C1.Win.C1Themes.Shared.IC1ThemeControl && prop != null)
                {
                    // Same checks reference identity, so a control holding an equal but separate
                    // theme object fails.
                    Assert.Same(theme, prop.GetValue(control, null));
                    themed++;
                }
                if (control is PreviewPrimitiveUserControl)
                    Assert.Same(theme, ((PreviewPrimitiveUserControl)control).Theme);
            }
            // More than 40 hits shows the walk really reached the sample panes; the message
            // reports the count.
            Assert.True(themed > 40, "themed controls: " + themed);
            Assert.Same(theme, Find<C1ReportDesignerPreview>(form, "c1ReportDesignerPreview1").Theme);
        }

        [Fact]
        public void PreviewForm_ShowsThemeFromFileOnEverySampleControl()
        {
            // The grid colours are compared through ToArgb because Color equality also compares
            // whether a colour is named, and LightBlue is a named colour.
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("Ocean", Color.LightBlue));
            C1Theme theme = ((IPreviewForm)form).ThemeHandler.Theme;

            // The theme name survives the save and load through DesignerSerializer.
            Assert.Equal("Ocean", theme.Name);
            AssertAllThemed(form, theme);
            C1FlexGrid grid = Find<C1FlexGridPrimitive>(form, "c1FlexGridPrimitive1").Grid;
            // The grid's BackColor comes from the Common\BackColor entry set in ThemeFile.
            Assert.Equal(Color.LightBlue.ToArgb(), grid.BackColor.ToArgb());
        }

        [Fact]
        public void PreviewForm_SecondThemeReplacesFirst()
        {
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("First", Color.LightBlue));
            // Setting the handler's Theme does not apply it by itself; nothing changes on screen
            // until the refresh command runs.
            C1Theme second = C1Theme.Load(ThemeFile("Second", Color.MistyRose), new DesignerSerializer());
            ((IPreviewForm)form).ThemeHandler.Theme = second;

            // the menu's Refresh Preview applies the handler's theme again
            C1MainMenuPrimitive menu = Find<C1MainMenuPrimitive>(form, "c1MainMenuPrimitive1");
            // Single fails if the menu has no RefreshPreview command or has two.
            menu.CommandHolder.Commands.Single(c => c.Name == "RefreshPreview").Invoke();

            // Every control must now hold the second theme, and none may still hold the first.
            AssertAllThemed(form, second);
            C1FlexGrid grid = Find<C1FlexGridPrimitive>(form, "c1FlexGridPrimitive1").Grid;
            Assert.Equal(Color.MistyRose.ToArgb(), grid.BackColor.ToArgb());
        }

        [Fact]
        public void SettingPrimitive_ViewChangeReachesGridAndMenu()
        {
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("Ocean", Color.LightBlue));
            C1ToolBar views = Find<C1ToolBar>(form, "ctbC1FlexGrid");
            // Each toolbar button's Tag is cast to C1Command, and its UserData string names the
            // view. The as-cast gives null for data that is not a string, which never matches
            // "Tree".
            ToolStripButton tree = views.Items.OfType<ToolStripButton>().Single(b => ((C1Command)b.Tag).UserData as string == "Tree");

            tree.PerformClick();

            // One click must reach three places: the primitive's ViewMode, the toolbar button's
            // Checked state, and the menu, where FlexGridTree is pressed and FlexGridNormal is
            // released.
            Assert.Equal(C1FlexGridPrimitive.ViewModeEnum.Tree, Find<C1FlexGridPrimitive>(form, "c1FlexGridPrimitive1").ViewMode);
            Assert.True(tree.Checked);
            C1MainMenuPrimitive menu = Find<C1MainMenuPrimitive>(form, "c1MainMenuPrimitive1");
            Assert.True(menu.CommandHolder.Commands.Single(c => c.Name == "FlexGridTree").Pressed);
            Assert.False(menu.CommandHolder.Commands.Single(c => c.Name == "FlexGridNormal").Pressed);
        }

        [Fact]
        public void SettingPrimitive_FollowsMainTab()
        {
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("Ocean", Color.LightBlue));
            C1DockingTab main = Find<C1DockingTab>(form, "cdtMain");
            C1SettingPrimitive settings = Find<C1SettingPrimitive>(form, "c1SettingPrimitive1");

            // Only the main docking tab is changed; the settings pane is expected to follow it by
            // itself.
            main.SelectedTab = Find<C1DockingTabPage>(form, "cdtpC1Chart");

            Assert.Same(settings.C1ChartPage, settings.SelectedPage);
        }

        [Fact]
        public void ChartPrimitive_SideBySideSettingMovesThe3DChartBelow()
        {
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("Ocean", Color.LightBlue));
            C1ChartPrimitive chart = Find<C1ChartPrimitive>(form, "c1ChartPrimitive1");
            // The chart starts in side-by-side mode.
            Assert.True(chart.SideBySide);

            // Unchecking the vertical-layout box switches SideBySide off.
            Find<CheckBox>(form, "ccbCHVertical").Checked = false;

            Assert.False(chart.SideBySide);
            Control chart2D = Find<Control>(chart, "ccChart2D"), chart3D = Find<Control>(chart, "ccChart3D");
            // The check compares the containers of the two charts: the 3D chart's container must
            // start at or below the bottom of the 2D chart's container.
            Assert.True(chart3D.Parent.Top >= chart2D.Parent.Bottom);
        }

        [Fact]
        public void FlexGridPrimitive_SubtotalsSumTheData()
        {
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("Ocean", Color.LightBlue));
            C1FlexGridPrimitive primitive = Find<C1FlexGridPrimitive>(form, "c1FlexGridPrimitive1");

            primitive.ViewMode = C1FlexGridPrimitive.ViewModeEnum.Subtotals;
            // The node count is taken before the theme is applied again. The comparison below then
            // shows that applying a theme neither rebuilds nor drops subtotal rows.
            int nodes = primitive.Grid.Rows.List().Count(r => r.IsNode);
            form.ApplyTheme(((IPreviewForm)form).ThemeHandler.Theme);

            C1FlexGrid grid = primitive.Grid;
            List<Row> rows = grid.Rows.List();
            Assert.Equal(nodes, rows.Count(r => r.IsNode));
            double all = rows.Where(r => !r.IsNode && r.Index >= grid.Rows.Fixed).Sum(r => Convert.ToDouble(r[8]));
            // The grand total is the only node at Level -1.
            Row grandTotal = rows.Single(r => r.IsNode && r.Level == -1);
            Assert.Equal(all, (double)grandTotal[8]);
            // each first-level node holds the sum of the data rows up to the next first-level node
            for (int i = 0; i < rows.Count; i++)
            {
                if (!rows[i].IsNode || rows[i].Level != 0)
                    continue;
                double sum = 0;
                // The scan stops at the next node of level 0 or below, which is the next
                // first-level node or the grand total. Deeper nodes are skipped by the IsNode
                // check so their subtotals are not counted twice. Example: L0 node, data 10, L1
                // node, data 5, L0 node gives 15.
                for (int j = i + 1; j < rows.Count && !(rows[j].IsNode && rows[j].Level <= 0); j++)
                    if (!rows[j].IsNode)
                        sum += Convert.ToDouble(rows[j][8]);
                Assert.Equal(sum, (double)rows[i][8]);
            }
        }

        [Fact]
        public void FlexGridPrimitive_TreeNodesShowTheirCaptionInTheTreeColumn()
        {
            C1CommandBasedPreviewForm form = ShowPreview(ThemeFile("Ocean", Color.LightBlue));
            C1FlexGridPrimitive primitive = Find<C1FlexGridPrimitive>(form, "c1FlexGridPrimitive1");

            primitive.ViewMode = C1FlexGridPrimitive.ViewModeEnum.Tree;

            C1FlexGrid grid = primitive.Grid;
            List<Row> nodes = grid.Rows.List().Where(r => r.IsNode).ToList();
            Assert.NotEmpty(nodes);
            // Node rows whose tree-column cell is null are compared as "", so they fail the
            // StartsWith check instead of throwing.
            Assert.All(nodes, r => Assert.StartsWith("Country: ", r[grid.Tree.Column] as string ?? ""));
        }

        [Fact]
        public void ReportDesignerPreview_LoadsSampleReportWithTitleLocked()
        {
            // The preview is built with no form and no theme; its constructor alone must load the
            // sample report.
            using (C1ReportDesignerPreview preview = new C1ReportDesignerPreview())
            {
                var designer = Find<C1.Win.C1ReportDesigner.C1ReportDesigner>(preview, "crdMain");
                C1.C1Report.Field title = designer.Report.Fields["titleLbl"];

                Assert.Equal("01: Alternating Background (Greenbar report)", designer.Report.ReportName);
                // The title field must be locked in the designer, marked in its text, and placed
                // at Left 300.
                Assert.True(designer.IsFieldLocked(title));
                Assert.EndsWith(" (locked)", title.Text);
                Assert.Equal(300.0, title.Left);
            }
        }

        [Fact]
        public void DesignerSerializer_RoundTripKeepsEachRegisteredType()
        {
            C1Theme theme = new C1Theme();
            theme.Name = "Designer";
            theme.SetValue(@"C1FlexGrid\BackColor", Color.Honeydew);
            // The three designer entries have different types. This shows the serializer keeps
            // each registered type apart and in order.
            theme.DesignerData.Add(new ControlInfo { Name = "C1FlexGrid" });
            theme.DesignerData.Add(new PreviewInfo { Name = "C1CommandBasedPreviewForm" });
            theme.DesignerData.Add(new ThemeItemDesignerInfo { Name = @"C1FlexGrid\BackColor" });
            string file = Path.Combine(_dir, "designer.xml");

            theme.Save(file, new DesignerSerializer());
            C1Theme back = C1Theme.Load(file, new DesignerSerializer());

            Assert.Equal(Color.Honeydew, back.GetValue(@"C1FlexGrid\BackColor"));
            // IsType requires the exact type, so a base or derived type read back fails.
            Assert.Equal("C1FlexGrid", Assert.IsType<ControlInfo>(back.DesignerData[0]).Name);
            Assert.Equal("C1CommandBasedPreviewForm", Assert.IsType<PreviewInfo>(back.DesignerData[1]).Name);
            Assert.Equal(@"C1FlexGrid\BackColor", Assert.IsType<ThemeItemDesignerInfo>(back.DesignerData[2]).Name);
            // a serializer that does not know the designer's types refuses the file
            Assert.Throws<XmlException>(() => C1Theme.Load(file, new Serializer()));
        }
    }

    /// <summary>
    /// RowCollection is copied into a List so LINQ can query it. Indexes run from 0 to Count-1 and
    /// include the fixed rows.
    /// </summary>
    static class RowsExtensions
    {
        public static List<Row> List(this RowCollection rows)
        {
            List<Row> list = new List<Row>();
            for (int i = 0; i < rows.Count; i++)
                list.Add(rows[i]);
            return list;
        }
    }
}
