using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;

namespace InputPanelExample
{
    // A form with a C1InputPanel holding the basic inputs in rows: a group header, labels, a text
    // box, a check box, a button, a separator and an image. The status line at the bottom tells
    // what the components report. With --smoke the form closes itself after it has been shown.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "C1InputPanel example", ClientSize = new Size(420, 300) };
            var status = new Label { Dock = DockStyle.Bottom, Height = 24 };
            var panel = new C1InputPanel { Dock = DockStyle.Fill };

            var header = new InputGroupHeader { Text = "Contact" };
            var nameLabel = new InputLabel { Text = "Name:", Width = 80 };
            var name = new InputTextBox { Width = 200, Break = BreakType.Row };
            var subscribe = new InputCheckBox { Text = "Subscribe to the newsletter", Break = BreakType.Row };
            var separator = new InputSeparator();
            var image = new InputImage { Image = MakeImage() };
            var send = new InputButton { Text = "Send" };

            name.TextChanged += (s, e) => status.Text = "Name: " + name.Text;
            subscribe.CheckedChanged += (s, e) => status.Text = "Subscribe: " + subscribe.Checked;
            send.Click += (s, e) => status.Text = "Sent to " + name.Text + (subscribe.Checked ? " (subscribed)" : "");

            panel.Items.AddRange(new InputComponent[] { header, nameLabel, name, subscribe, separator, image, send });
            AddCommands(form, panel, status, Array.IndexOf(args, "--smoke") >= 0);
            AddValueEditors(panel, status);
            form.Controls.Add(panel);
            form.Controls.Add(status);
            AddBinding(form, status, Array.IndexOf(args, "--smoke") >= 0);

            if (Array.IndexOf(args, "--smoke") >= 0)
            {
                form.Shown += (s, e) =>
                {
                    panel.Refresh();
                    Application.DoEvents();
                    name.Text = "Ada";
                    subscribe.Checked = true;
                    send.Focus(); // PerformClick clicks the button that has the focus, as Enter does
                    send.PerformClick();
                    Console.WriteLine(status.Text);
                    foreach (InputComponent item in panel.Items)
                        Console.WriteLine("{0,-18} {1}", item.GetType().Name, panel.GetItemBounds(item));
                    form.Close();
                };
            }
            Application.Run(form);
            return 0;
        }

        // ---- value editors ----
        // A numeric box (N2, 0 to 1000, spin buttons), a masked box (a phone mask), a combo box of
        // options and one filled from a data source, a date picker (with its drop-down calendar), a
        // time picker, a track bar with a progress bar that follows it, and two radio buttons of
        // one group; each reports its value in the status line.
        static void AddValueEditors(C1InputPanel panel, Label status)
        {
            var header = new InputGroupHeader { Text = "Values" };
            var amount = new InputNumericBox { Format = "N2", Minimum = 0, Maximum = 1000, Value = 12.5m, Width = 100 };
            var phone = new InputMaskedTextBox { Mask = "(000) 000-0000", Width = 120, Break = BreakType.Row };
            var color = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList, Width = 100 };
            color.Items.Add(new InputOption("Red"));
            color.Items.Add(new InputOption("Green"));
            color.Items.Add(new InputOption("Blue"));
            // a combo box filled from a data source: it shows Name and gives Code as SelectedValue
            var unit = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList, Width = 90, DisplayMember = "Name", ValueMember = "Code" };
            unit.DataSource = new[] { new { Code = "kg", Name = "Kilogram" }, new { Code = "lb", Name = "Pound" } };
            var day = new InputDatePicker { Value = DateTime.Today, Width = 110 };
            var time = new InputTimePicker { Value = new TimeSpan(9, 30, 0), Width = 90, Break = BreakType.Row };
            var level = new InputTrackBar { Minimum = 0, Maximum = 10, Value = 3, Width = 150 };
            var progress = new InputProgressBar { Minimum = 0, Maximum = 10, Value = 3, Width = 150, Break = BreakType.Row };
            var small = new InputRadioButton { Text = "Small", GroupName = "size", Checked = true };
            var large = new InputRadioButton { Text = "Large", GroupName = "size" };

            amount.ValueChanged += (s, e) => status.Text = "Amount: " + amount.Value;
            phone.TextChanged += (s, e) => status.Text = "Phone: " + phone.Text;
            color.SelectedIndexChanged += (s, e) => status.Text = "Color: " + color.Text;
            unit.SelectedIndexChanged += (s, e) => status.Text = "Unit: " + unit.SelectedValue;
            day.ValueChanged += (s, e) => status.Text = "Day: " + day.Value.ToShortDateString();
            time.ValueChanged += (s, e) => status.Text = "Time: " + time.Value;
            level.ValueChanged += (s, e) => { progress.Value = level.Value; status.Text = "Level: " + level.Value; };
            large.CheckedChanged += (s, e) => status.Text = "Size: " + (large.Checked ? "large" : "small");

            panel.Items.AddRange(new InputComponent[] { header, amount, phone, color, unit, day, time, level, progress, small, large });
        }

        // ---- commands, menus, hosted control, HTML label, tooltips, accelerators ----
        // A menu with a sub-menu, a split button, a toggle button (CheckOnClick), a hosted
        // NumericUpDown, an HTML label with a link; tooltips on the components; "&" gives the
        // accelerators (Alt+B toggles Bold).
        static void AddCommands(Form form, C1InputPanel panel, Label status, bool smoke)
        {
            var menu = new InputMenu { Text = "&File", ToolTipText = "File <b>commands</b>" };
            var open = new InputButton { Text = "Open" };
            var recent = new InputMenu { Text = "Recent" };
            var recentFile = new InputButton { Text = "notes.txt" };
            recent.Items.Add(recentFile);
            menu.Items.AddRange(new InputComponent[] { open, new InputSeparator(), recent });
            var save = new InputSplitButton { Text = "&Save" };
            var saveAs = new InputButton { Text = "Save as..." };
            save.Items.Add(saveAs);
            var bold = new InputButton { Text = "&Bold", CheckOnClick = true, ToolTipText = "Bold text on/off" };
            var copies = new InputControlHost(new NumericUpDown { Minimum = 1, Value = 1 }) { Width = 60 };
            var help = new InputHtmlLabel { Text = "Read the <a href='help:start'>help</a>.", Break = BreakType.Row };

            open.Click += (s, e) => status.Text = "Open";
            recentFile.Click += (s, e) => status.Text = "Open notes.txt";
            save.Click += (s, e) => status.Text = "Save";
            saveAs.Click += (s, e) => status.Text = "Save as";
            bold.PressedChanged += (s, e) => status.Text = "Bold: " + bold.Pressed;
            copies.Control.TextChanged += (s, e) => status.Text = "Copies: " + copies.Control.Text;
            help.LinkClicked += (s, e) => status.Text = "Link: " + e.HRef;
            panel.ToolTipLinkClicked += (s, e) => status.Text = "Tooltip link: " + e.HRef;
            panel.Items.AddRange(new InputComponent[] { new InputSeparator(), menu, save, bold, copies, help });

            if (smoke)
            {
                form.Shown += (s, e) =>
                {
                    panel.Refresh();
                    menu.DroppedDown = true;
                    Console.WriteLine("File menu open: " + menu.DroppedDown);
                    menu.DroppedDown = false;
                    panel.ShowToolTip(bold, 0, 0);
                    panel.HideToolTip();
                };
            }
        }

        // ---- data binding, record navigation, visual styles ----
        // A second panel on the right bound to a table of people: SetDataBinding makes its header,
        // navigator and editors; edits go to the rows; Delete asks before it removes a row; the
        // combo box at its end switches the panel's visual style.
        static void AddBinding(Form form, Label status, bool smoke)
        {
            var people = new System.Data.DataTable("People");
            people.Columns.Add("Name", typeof(string));
            people.Columns.Add("City", typeof(string));
            people.Columns.Add("Member", typeof(bool));
            people.Rows.Add("Ada", "Paris", true);
            people.Rows.Add("Bob", "Rome", false);
            var bound = new C1InputPanel { Dock = DockStyle.Right, Width = 280 };
            form.Width += bound.Width;
            form.Controls.Add(bound);
            bound.SetDataBinding(people, "", true);

            InputDataNavigator navigator = null;
            foreach (InputComponent item in bound.Items)
                if (item is InputDataNavigator)
                    navigator = (InputDataNavigator)item;
            navigator.PositionChanged += (s, e) => status.Text = "Record " + (navigator.Position + 1) + ": " + people.DefaultView[navigator.Position]["Name"];
            navigator.ConfirmDelete += (s, e) => e.Cancel = MessageBox.Show(form, "Delete this record?", "People", MessageBoxButtons.YesNo) != DialogResult.Yes;
            var style = new InputComboBox { DropDownStyle = InputComboBoxStyle.DropDownList, Width = 120, Break = BreakType.Row };
            foreach (string name in Enum.GetNames(typeof(VisualStyle)))
                style.Items.Add(new InputOption(name));
            style.SelectedIndexChanged += (s, e) =>
            {
                bound.VisualStyle = (VisualStyle)Enum.Parse(typeof(VisualStyle), style.Text);
                status.Text = "Visual style: " + bound.VisualStyle;
            };
            bound.Items.AddRange(new InputComponent[] { new InputLabel { Text = "Style:" }, style });

            if (smoke)
            {
                form.Shown += (s, e) =>
                {
                    navigator.ClickButton(InputNavigatorButton.MoveNext);
                    Console.WriteLine(status.Text);
                    style.SelectedIndex = 0;
                    Console.WriteLine(status.Text);
                    Console.WriteLine("Rows: " + people.Rows.Count);
                };
            }
        }

        static Image MakeImage()
        {
            var bmp = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.White, 8, 8, 16, 16);
            }
            return bmp;
        }
    }
}
