/*
 * Builds a window whose main area is a C1SplitContainer with three C1SplitterPanel panels, each
 * hosting one standard control, with a style combo box docked above it and a status label below.
 * CreateForm builds and wires everything and returns the form without showing it, so Main only
 * enables visual styles and runs the message loop. The combo box and the status label reach the
 * container and the Preview panel only through the handlers attached near the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1SplitContainer;

namespace SplitContainerExample
{
    // A C1SplitContainer of three panels: "Folders" docked left (collapsible), "Preview" docked
    // top (with a close button), and "Details" filling the rest. The combo box switches the
    // visual style; the status line tells what the panels did.
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Runs before CreateForm is evaluated, so visual styles are on before any control of
            // the form is created.
            Application.EnableVisualStyles();
            Application.Run(CreateForm());
        }

        internal static Form CreateForm()
        {
            Form form = new Form();
            form.Text = "C1SplitContainer example";
            form.ClientSize = new Size(640, 420);

            Label status = new Label();
            status.Dock = DockStyle.Bottom;
            status.Height = 20;

            ComboBox styles = new ComboBox();
            styles.Dock = DockStyle.Top;
            styles.DropDownStyle = ComboBoxStyle.DropDownList;
            // Every VisualStyle value except Custom becomes an entry, stored as the enum value
            // itself, which the cast in the handler below relies on.
            foreach (VisualStyle vs in Enum.GetValues(typeof(VisualStyle)))
                if (vs != VisualStyle.Custom)
                    styles.Items.Add(vs);

            C1SplitContainer split = new C1SplitContainer();
            split.Dock = DockStyle.Fill;

            C1SplitterPanel folders = new C1SplitterPanel();
            folders.Text = "Folders";
            folders.ShowHeader = true;
            folders.Dock = PanelDockStyle.Left;
            folders.Width = 180;
            folders.MinWidth = 80;
            folders.Collapsible = true;
            TreeView tree = new TreeView();
            tree.Dock = DockStyle.Fill;
            TreeNode root = tree.Nodes.Add("Mailbox");
            root.Nodes.Add("Inbox");
            root.Nodes.Add("Sent");
            root.Nodes.Add("Drafts");
            root.Expand();
            folders.Controls.Add(tree);

            C1SplitterPanel preview = new C1SplitterPanel();
            preview.Text = "Preview";
            preview.ShowHeader = true;
            preview.ShowCloseButton = true;
            preview.HeaderTextAlign = PanelTextAlign.Center;
            preview.Dock = PanelDockStyle.Top;
            preview.SizeRatio = 40;
            preview.MinHeight = 40;
            TextBox text = new TextBox();
            text.Multiline = true;
            text.Dock = DockStyle.Fill;
            text.Text = "Drag the splitters to resize the panels.\r\nClick the handle of Folders to collapse it.";
            preview.Controls.Add(text);

            C1SplitterPanel details = new C1SplitterPanel();
            details.Text = "Details";
            details.ShowHeader = true;
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            list.Items.AddRange(new object[] { "From: Ann", "Subject: Meeting", "Size: 12 KB" });
            details.Controls.Add(list);

            split.Panels.Add(folders);
            split.Panels.Add(preview);
            split.Panels.Add(details);

            styles.SelectedIndexChanged += delegate { split.VisualStyle = (VisualStyle)styles.SelectedItem; };
            // The handler is attached first, so this assignment already raises it and writes the
            // container's current style back, when that style is one of the listed entries.
            styles.SelectedItem = split.VisualStyle;
            preview.HeaderClick += delegate { status.Text = "Preview header clicked"; };
            preview.HeaderDoubleClick += delegate { status.Text = "Preview header double-clicked"; };

            // The Fill-docked container is added first because WinForms lays out docked controls
            // from the last added to the first, so styles and status take their strips at top and
            // bottom and the container gets what is left.
            form.Controls.Add(split);
            form.Controls.Add(styles);
            form.Controls.Add(status);
            return form;
        }
    }
}
