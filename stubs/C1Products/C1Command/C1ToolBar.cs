// Stand-in for C1.Win.C1Command (the maker's command/menu/docking library, not served): a toolbar showing one
// button per command link; a click runs the command, the buttons show the state its handlers report.
using System;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Command
{
    public class C1ToolBar : ToolStrip, IC1ThemeControl
    {
        private readonly C1CommandLinks _links = new C1CommandLinks();
        private bool _horizontal = true;

        public C1ToolBar()
        {
            _links.Changed += delegate { RebuildButtons(); };
            GripStyle = ToolStripGripStyle.Hidden;
            // placed by its Location in a command dock
            Dock = DockStyle.None;
            AutoSize = false;
        }

        public C1CommandLinks CommandLinks { get { return _links; } }
        public C1CommandHolder CommandHolder { get; set; }
        public ButtonLookFlags ButtonLookVert { get; set; }
        /// <summary>
        /// Movable is only stored in this stub. The library's toolbar can then be dragged by the
        /// user, while this one stays where Dock None and its Location put it.
        /// </summary>
        public bool Movable { get; set; }
        public object Theme { get; private set; }

        public bool Horizontal
        {
            get { return _horizontal; }
            set
            {
                _horizontal = value;
                LayoutStyle = value ? ToolStripLayoutStyle.HorizontalStackWithOverflow : ToolStripLayoutStyle.VerticalStackWithOverflow;
            }
        }

        private void RebuildButtons()
        {
            Items.Clear();
            C1CommandLink[] links = _links.ToArray();
            Array.Sort(links, (a, b) => a.SortOrder.CompareTo(b.SortOrder));
            foreach (C1CommandLink link in links)
            {
                C1Command command = link.Command;
                if (command == null)
                    continue;
                ToolStripButton button = new ToolStripButton(command.Text);
                button.Tag = command;
                if (CommandHolder != null && CommandHolder.ImageList != null
                    && command.ImageIndex >= 0 && command.ImageIndex < CommandHolder.ImageList.Images.Count)
                    button.Image = CommandHolder.ImageList.Images[command.ImageIndex];
                button.DisplayStyle = !_horizontal && (ButtonLookVert & ButtonLookFlags.Text) != 0
                    ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                if (button.Image == null)
                    button.DisplayStyle = ToolStripItemDisplayStyle.Text;
                button.Click += delegate
                {
                    command.Invoke();
                    UpdateStates();
                };
                Items.Add(button);
            }
            UpdateStates();
        }

        /// <summary>Asks each command for its state and shows it on its button.</summary>
        public void UpdateStates()
        {
            foreach (ToolStripItem item in Items)
            {
                C1Command command = item.Tag as C1Command;
                ToolStripButton button = item as ToolStripButton;
                if (command == null || button == null)
                    continue;
                command.QueryState();
                if (button.Enabled != command.Enabled)
                    button.Enabled = command.Enabled;
                if (button.Checked != command.Pressed)
                    button.Checked = command.Pressed;
                if (button.Text != command.Text)
                    button.Text = command.Text;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            RebuildButtons();
            // the buttons follow their commands' state whenever the application is idle
            Application.Idle += ApplicationIdle;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.Idle -= ApplicationIdle;
            base.OnHandleDestroyed(e);
        }

        private void ApplicationIdle(object sender, EventArgs e)
        {
            if (Visible)
                UpdateStates();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                UpdateStates();
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1ToolBar");
        }
    }
}
