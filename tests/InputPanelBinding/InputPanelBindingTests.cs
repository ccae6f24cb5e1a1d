/*
 * Tests data binding of C1InputPanel against a small DataTable, plus the data navigator's buttons
 * and events, the error frame, Save and Load of the item list, and changes of visual style or
 * theme. Helpers build the table with both rows Unchanged and show the panel docked in a form the
 * caller disposes. Other helpers find a component by type and DataField, and render the panel to a
 * bitmap after a refresh. Most tests bind or fill the panel first and act through its public
 * members. They then check row values and RowState, the navigator's Position and Count, or painted
 * pixels.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1InputPanel;
using Xunit;

namespace Tests.InputPanelBinding
{
    // C1InputPanel data binding, record navigation, error frame, Save/Load and visual styles,
    // on a shown form (run under xvfb-run)
    public class InputPanelBindingTests
    {
        static DataTable People()
        {
            var t = new DataTable("People");
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("City", typeof(string));
            t.Columns.Add("Member", typeof(bool));
            t.Rows.Add("Ada", "Paris", true);
            t.Rows.Add("Bob", "Rome", false);
            // AcceptChanges marks both rows Unchanged, so any later RowState other than Unchanged
            // comes from the panel.
            t.AcceptChanges();
            return t;
        }

        /// <summary>
        /// The panel is docked to fill the 500 by 400 client area. The returned form is the
        /// caller's to dispose, and disposing it also disposes the panel it contains.
        /// </summary>
        static Form Show(C1InputPanel panel)
        {
            var form = new Form { ClientSize = new Size(500, 400) };
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return form;
        }

        static T Item<T>(C1InputPanel panel, string field = null) where T : InputComponent
        {
            // With no field given, the first component of type T is returned; First throws if
            // nothing matches.
            return panel.Items.OfType<T>().First(c => field == null || c.DataField == field);
        }

        static Bitmap Paint(C1InputPanel panel)
        {
            // Refresh and DoEvents come first, so the bitmap holds the current style and state.
            panel.Refresh();
            Application.DoEvents();
            var bmp = new Bitmap(panel.Width, panel.Height);
            panel.DrawToBitmap(bmp, new Rectangle(Point.Empty, panel.Size));
            return bmp;
        }

        [Fact]
        public void SetDataBinding_GeneratesEditorsAndTypedEditReachesRow()
        {
            var t = People();
            var panel = new C1InputPanel();
            using (Show(panel))
            {
                panel.SetDataBinding(t, "", true);
                Application.DoEvents();
                // header, navigator, separator, then a label and an editor per column
                Assert.Equal(new[] { "InputGroupHeader", "InputDataNavigator", "InputSeparator", "InputLabel", "InputTextBox",
                    "InputLabel", "InputTextBox", "InputCheckBox" }, panel.Items.Cast<InputComponent>().Select(c => c.GetType().Name));
                var name = Item<InputTextBox>(panel, "Name");
                Assert.Equal("Ada", name.Text);
                Assert.True(Item<InputCheckBox>(panel, "Member").Checked);

                name.TextBox.Focus();
                // AppendText edits the editor's text directly; after DoEvents the change is
                // already in the row.
                name.TextBox.AppendText("!");
                Application.DoEvents();
                Assert.Equal("Ada!", t.Rows[0]["Name"]);
                // Only the edited row changes; the second row stays Unchanged.
                Assert.Equal(DataRowState.Unchanged, t.Rows[1].RowState);
            }
        }

        [Fact]
        public void Navigator_MovesAddsCancelsAndDeletes()
        {
            var t = People();
            var panel = new C1InputPanel();
            using (Show(panel))
            {
                panel.SetDataBinding(t, "", true);
                var nav = Item<InputDataNavigator>(panel);
                var name = Item<InputTextBox>(panel, "Name");
                int moves = 0;
                nav.PositionChanged += (s, e) => moves++;

                // Each move raises PositionChanged, so MoveNext and MoveFirst count two.
                nav.ClickButton(InputNavigatorButton.MoveNext);
                Assert.Equal(1, nav.Position);
                Assert.Equal("Bob", name.Text);
                nav.ClickButton(InputNavigatorButton.MoveFirst);
                Assert.Equal("Ada", name.Text);
                Assert.Equal(2, moves);
                // moving reads the rows but changes none of them
                Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Unchanged, r.RowState));

                // AddNew puts a pending row at position 2 and raises Count to 3; Cancel takes it
                // back out, leaving 2.
                nav.ClickButton(InputNavigatorButton.AddNew);
                Assert.Equal(2, nav.Position);
                Assert.Equal(3, nav.CurrencyManager.Count);
                nav.ClickButton(InputNavigatorButton.Cancel);
                Assert.Equal(2, nav.CurrencyManager.Count);

                nav.ClickButton(InputNavigatorButton.MoveFirst);
                // Delete acts on the current first row. The DataRow stays in the table marked
                // Deleted, Count drops to 1, and the editor shows Bob.
                nav.ClickButton(InputNavigatorButton.Delete);
                Assert.Equal(DataRowState.Deleted, t.Rows[0].RowState);
                Assert.Equal(1, nav.CurrencyManager.Count);
                Assert.Equal("Bob", name.Text);
            }
        }

        [Fact]
        public void Navigator_ConfirmDeleteCancelsAndSaveRaisesSaveData()
        {
            var t = People();
            var panel = new C1InputPanel();
            using (Show(panel))
            {
                panel.SetDataBinding(t, "", true);
                var nav = Item<InputDataNavigator>(panel);
                // The Save button is turned on before Save is clicked, and that click must raise
                // SaveData once.
                nav.ShowSaveButton = true;
                int saves = 0;
                // Setting Cancel in ConfirmDelete stops the delete, so every row stays Unchanged.
                nav.ConfirmDelete += (s, e) => e.Cancel = true;
                nav.SaveData += (s, e) => saves++;
                nav.ClickButton(InputNavigatorButton.Delete);
                Assert.All(t.Rows.Cast<DataRow>(), r => Assert.Equal(DataRowState.Unchanged, r.RowState));
                nav.ClickButton(InputNavigatorButton.Save);
                Assert.Equal(1, saves);
            }
        }

        [Fact]
        public void ComboBox_ArrayWithNullFirst_ListsEachElement()
        {
            var panel = new C1InputPanel();
            var combo = new InputComboBox();
            panel.Items.Add(combo);
            using (Show(panel))
            {
                // The leading null still counts as an element, giving three items.
                combo.DataSource = new[] { null, "Paris", "Rome" };
                Assert.Equal(3, combo.Items.Count);
            }
        }

        [Fact]
        public void DataField_ThatDoesNotExist_LeavesTheComponentUnbound()
        {
            var t = People();
            var panel = new C1InputPanel();
            var box = new InputTextBox();
            panel.Items.Add(box);
            using (Show(panel))
            {
                box.DataSource = t;
                // An unknown field name is not kept: DataField reads back empty and no Binding is
                // added. A real column then binds and shows the first row's City.
                box.DataField = "Nope";
                Assert.Equal(string.Empty, box.DataField);
                Assert.Empty(box.DataBindings);
                box.DataField = "City";
                Assert.Equal("Paris", box.Text);
            }
        }

        [Fact]
        public void ErrorText_PaintsTheErrorFrame()
        {
            var panel = new C1InputPanel { ErrorFrameColor = Color.Red, ErrorFrameThickness = 2 };
            var box = new InputTextBox { Width = 150 };
            panel.Items.Add(box);
            using (Show(panel))
            {
                // the frame rings the box, just outside its bounds
                Rectangle r = panel.GetItemBounds(box);
                // The pixel just left of the box at mid-height lies on the frame; it is not red
                // while ErrorText is unset, and red once it is set.
                Assert.NotEqual(Color.Red.ToArgb(), Paint(panel).GetPixel(r.X - 1, r.Y + r.Height / 2).ToArgb());
                box.ErrorText = "Required";
                Assert.Equal(Color.Red.ToArgb(), Paint(panel).GetPixel(r.X - 1, r.Y + r.Height / 2).ToArgb());
            }
        }

        [Fact]
        public void SaveThenLoad_GivesTheSameItems()
        {
            var panel = new C1InputPanel();
            var copy = new C1InputPanel();
            panel.Items.AddRange(new InputComponent[] {
                new InputGroupHeader { Text = "Head" }, new InputLabel { Text = "Name:", Width = 60 },
                new InputTextBox { Text = "Ada", Width = 120 }, new InputCheckBox { Text = "Check", Checked = true },
                new InputSeparator(), new InputButton { Text = "Go" }, new InputDataNavigator(),
                new InputNumericBox { Value = 5 }, new InputDatePicker { Value = new DateTime(2020, 1, 2) },
                new InputRadioButton { Text = "R" }, new InputHtmlLabel { Text = "<b>h</b>" }, new InputMenu { Text = "M" } });
            using (Show(panel))
            {
                // Load gets a fresh stream over the saved bytes, positioned at its start.
                var ms = new MemoryStream();
                panel.Save(ms);
                copy.Load(new MemoryStream(ms.ToArray()));
                // Each item compares as type name, Text and Width, in order; the check box's
                // Checked is compared separately.
                Assert.Equal(panel.Items.Cast<InputComponent>().Select(c => c.GetType().Name + ":" + c.Text + ":" + c.Width),
                    copy.Items.Cast<InputComponent>().Select(c => c.GetType().Name + ":" + c.Text + ":" + c.Width));
                Assert.True(copy.Items.OfType<InputCheckBox>().Single().Checked);
            }
        }

        [Fact]
        public void Load_OfXmlWithoutPanel_Throws()
        {
            var panel = new C1InputPanel();
            panel.Items.Add(new InputLabel { Text = "kept?" });
            var doc = new XmlDocument();
            doc.LoadXml("<other/>");
            // A document whose root is not a panel fails with XmlException, and the item already
            // in the panel is still there afterwards.
            Assert.Throws<XmlException>(() => panel.Load(doc));
            Assert.Single(panel.Items);
        }

        [Fact]
        public void VisualStyle_CustomPaintsTheInputStyleColours()
        {
            var panel = new C1InputPanel { VisualStyle = VisualStyle.System };
            var header = new InputGroupHeader { Text = "Head" };
            panel.Items.Add(header);
            using (Show(panel))
            {
                Rectangle r = panel.GetItemBounds(header);
                // A point 20 px inside the header's right end, at mid-height, is sampled under
                // each style.
                Point p = new Point(r.Right - 20, r.Y + r.Height / 2);
                Color system = Paint(panel).GetPixel(p.X, p.Y);
                panel.VisualStyle = VisualStyle.Custom;
                Color custom = Paint(panel).GetPixel(p.X, p.Y);
                Assert.NotEqual(system.ToArgb(), custom.ToArgb());
                // Custom must paint a different, fully opaque colour at that point.
                Assert.Equal(255, custom.A);
            }
        }

        [Fact]
        public void ThemeChanged_PaintsTheThemeColours()
        {
            var panel = new C1InputPanel { VisualStyle = VisualStyle.System };
            var header = new InputGroupHeader { Text = "Head" };
            panel.Items.Add(header);
            using (Show(panel))
            {
                // The theme keys are backslash paths; one sets VisualStyle to Custom, the other
                // the group header's default background.
                var theme = new System.Collections.Hashtable();
                theme[@"C1InputPanel\VisualStyle"] = "Custom";
                theme[@"C1InputPanel\Elements\GroupHeader\Default\Background"] = Color.FromArgb(0, 128, 0);
                panel.ThemeChanged(theme);
                Assert.Equal(VisualStyle.Custom, panel.VisualStyle);
                Rectangle r = panel.GetItemBounds(header);
                // The sampled header pixel must equal the theme's background colour exactly.
                Assert.Equal(Color.FromArgb(0, 128, 0).ToArgb(), Paint(panel).GetPixel(r.Right - 20, r.Y + r.Height / 2).ToArgb());
            }
        }
    }
}
