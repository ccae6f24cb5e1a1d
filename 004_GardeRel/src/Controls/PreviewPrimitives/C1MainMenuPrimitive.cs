/*
 * Builds a menu whose items are plain ToolStripMenuItems, each tied to a C1Command kept in one
 * shared command holder, so the toolbars can link the same commands by name. Clicking an item
 * invokes its command and then calls UpdateProperties. UpdateProperties queries every command,
 * copies Enabled and Pressed to the item's Enabled and Checked, and then raises StatesUpdated for
 * the toolbars. View commands change the linked primitive and raise PropertiesChanged, and they
 * stay disabled while that primitive property is null. Outside code sets the four primitive
 * properties, and each set refreshes the states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Schedule;
using C1.Win.C1TrueDBGrid;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// The main menu of the preview. Its commands (also shown by the four toolbars) switch the views of the grid,
    /// table grid, schedule and chart primitives; the menu items and buttons show the current views.
    /// </summary>
    public class C1MainMenuPrimitive : PreviewPrimitiveUserControl
    {
        private readonly C1MainMenu _menu = new C1MainMenu();
        private readonly C1CommandHolder _commandHolder = new C1CommandHolder();
        /// <summary>
        /// Holds every item made by CommandItem, in creation order. UpdateProperties walks only
        /// this list, so an item built another way would never show its command's state.
        /// </summary>
        private readonly List<ToolStripMenuItem> _commandItems = new List<ToolStripMenuItem>();
        /// <summary>
        /// Null until set from outside. While it is null, the view commands of that primitive
        /// report disabled and never pressed.
        /// </summary>
        private C1FlexGridPrimitive _c1FlexGrid;
        private C1TrueDBGridPrimitive _c1TrueDBGrid;
        private C1SchedulePrimitive _c1Schedule;
        private C1ChartPrimitive _c1Chart;
        /// <summary>
        /// Backing delegates of the two public events, which are raised through explicit accessors.
        /// </summary>
        private EventHandler _propertiesChanged;
        private EventHandler _refreshPreviewClick;

        public C1MainMenuPrimitive()
        {
            // Keeps the control at least 24 pixels high and leaves its width free.
            MinimumSize = new Size(0, 24);
            _menu.Dock = DockStyle.Fill;

            ToolStripMenuItem file = new ToolStripMenuItem("&File");
            // These command names are the keys the toolbars match in their CommandNames lists, so
            // renaming one drops its toolbar button.
            file.DropDownItems.Add(CommandItem(AddCommand("New", "&New", null)));
            file.DropDownItems.Add(CommandItem(AddCommand("Open", "&Open...", null)));
            file.DropDownItems.Add(CommandItem(AddCommand("Save", "&Save", null)));
            file.DropDownItems.Add(CommandItem(AddCommand("Print", "&Print...", null)));
            ToolStripMenuItem edit = new ToolStripMenuItem("&Edit");
            // Name and text are the same here, so these items have no access key.
            foreach (string name in new[] { "Undo", "Redo", "Cut", "Copy", "Paste" })
                edit.DropDownItems.Add(CommandItem(AddCommand(name, name, null)));
            ToolStripMenuItem format = new ToolStripMenuItem("F&ormat");
            // Toggle commands flip Pressed on each click, and UpdateProperties shows that as the
            // item's check mark.
            foreach (string name in new[] { "Bold", "Italic", "Underline", "AlignLeft", "AlignCenter", "AlignRight" })
                format.DropDownItems.Add(CommandItem(AddToggleCommand(name)));

            ToolStripMenuItem view = new ToolStripMenuItem("&View");
            // Each view submenu gets one command per enum name, named prefix plus value, which is
            // the form of C1StatesToolbar's names such as FlexGridNormal. The three lambdas let
            // ViewMenu test whether the primitive is set, compare its current view by name, and
            // set a view parsed from the name.
            view.DropDownItems.Add(ViewMenu("C1FlexGrid", "FlexGrid", typeof(C1FlexGridPrimitive.ViewModeEnum),
                () => _c1FlexGrid != null, v => _c1FlexGrid.ViewMode.ToString() == v,
                v => _c1FlexGrid.ViewMode = (C1FlexGridPrimitive.ViewModeEnum)Enum.Parse(typeof(C1FlexGridPrimitive.ViewModeEnum), v)));
            view.DropDownItems.Add(ViewMenu("C1TrueDBGrid", "TrueDBGrid", typeof(DataViewEnum),
                () => _c1TrueDBGrid != null, v => _c1TrueDBGrid.DataView.ToString() == v,
                v => _c1TrueDBGrid.DataView = (DataViewEnum)Enum.Parse(typeof(DataViewEnum), v)));
            view.DropDownItems.Add(ViewMenu("C1Schedule", "Schedule", typeof(ScheduleViewEnum),
                () => _c1Schedule != null, v => _c1Schedule.ViewType.ToString() == v,
                v => _c1Schedule.ViewType = (ScheduleViewEnum)Enum.Parse(typeof(ScheduleViewEnum), v)));
            view.DropDownItems.Add(ViewMenu("C1Chart", "Chart", typeof(ChartView2D),
                () => _c1Chart != null, v => _c1Chart.View2D.ToString() == v,
                v => _c1Chart.View2D = (ChartView2D)Enum.Parse(typeof(ChartView2D), v)));
            view.DropDownItems.Add(new ToolStripSeparator());
            // Apart from the view and toggle commands, this is the only command with a handler. It
            // raises RefreshPreviewClick if anyone listens and changes no state here.
            C1Command refresh = AddCommand("RefreshPreview", "&Refresh Preview", delegate
            {
                if (_refreshPreviewClick != null)
                    _refreshPreviewClick(this, EventArgs.Empty);
            });
            view.DropDownItems.Add(CommandItem(refresh));

            _menu.Items.AddRange(new ToolStripItem[] { file, edit, format, view });
            // Queries the states again whenever the menu is activated, so checks and enabled flags
            // are current even if a primitive's view was changed through its own property.
            _menu.MenuActivate += delegate { UpdateProperties(); };
            Controls.Add(_menu);
        }

        /// <summary>
        /// Creates a command, hooks the click handler if one is given, and registers the command in
        /// the shared holder. A null handler leaves a command whose invocation does nothing here,
        /// and nothing rejects a duplicate name.
        /// </summary>
        private C1Command AddCommand(string name, string text, ClickEventHandler click)
        {
            C1Command command = new C1Command();
            command.Name = name;
            command.Text = text;
            if (click != null)
                command.Click += click;
            _commandHolder.Commands.Add(command);
            return command;
        }

        private C1Command AddToggleCommand(string name)
        {
            C1Command command = AddCommand(name, name, null);
            // The lambda closes over its own command, so each toggle flips only its own Pressed
            // state.
            command.Click += delegate { command.Pressed = !command.Pressed; };
            return command;
        }

        private ToolStripMenuItem ViewMenu(string text, string prefix, Type viewType, Func<bool> enabled,
            Func<string, bool> isCurrent, Action<string> setView)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            // Enum.GetNames yields the names in value order. A value named None is skipped, so it
            // gets no command and no item.
            foreach (string value in Enum.GetNames(viewType))
            {
                if (value == "None")
                    continue;
                // Each handler and state query captures this per-command copy of the name.
                string view = value;
                C1Command command = AddCommand(prefix + view, view, delegate
                {
                    // Sets the view from the name and then raises PropertiesChanged so listeners
                    // learn of the new view.
                    setView(view);
                    OnPropertiesChanged();
                });
                // UserData carries the bare view name, apart from the prefixed command name.
                command.UserData = view;
                command.CommandStateQuery += delegate (object sender, CommandStateQueryEventArgs e)
                {
                    // The command is enabled only while the primitive is set, and pressed only
                    // when it is enabled and the primitive's current view has this name as its
                    // ToString text. Because && stops at a false Enabled, isCurrent never runs
                    // against a null primitive.
                    e.Enabled = enabled();
                    e.Pressed = e.Enabled && isCurrent(view);
                };
                menu.DropDownItems.Add(CommandItem(command));
            }
            return menu;
        }

        /// <summary>
        /// Wraps a command in an item that shows the command's text and keeps the command in Tag,
        /// which UpdateProperties casts back.
        /// </summary>
        private ToolStripMenuItem CommandItem(C1Command command)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(command.Text);
            item.Tag = command;
            item.Click += delegate
            {
                // Runs the command, then calls UpdateProperties so a toggle or view change shows
                // at once on the menu and the toolbars.
                command.Invoke();
                UpdateProperties();
            };
            _commandItems.Add(item);
            return item;
        }

        /// <summary>The commands the menu and the toolbars show.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1CommandHolder CommandHolder { get { return _commandHolder; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1MainMenu MainMenu { get { return _menu; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1FlexGridPrimitive C1FlexGrid
        {
            get { return _c1FlexGrid; }
            // Each of the four setters refreshes the states at once, so setting a primitive or
            // clearing it to null enables or disables its view commands.
            set { _c1FlexGrid = value; UpdateProperties(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1TrueDBGridPrimitive C1TrueDBGrid
        {
            get { return _c1TrueDBGrid; }
            set { _c1TrueDBGrid = value; UpdateProperties(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1SchedulePrimitive C1Schedule
        {
            get { return _c1Schedule; }
            set { _c1Schedule = value; UpdateProperties(); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1ChartPrimitive C1Chart
        {
            get { return _c1Chart; }
            set { _c1Chart = value; UpdateProperties(); }
        }

        /// <summary>
        /// Raised only after a view command has changed a primitive, not on toggles or on file and
        /// edit commands.
        /// </summary>
        public event EventHandler PropertiesChanged
        {
            add { _propertiesChanged += value; }
            remove { _propertiesChanged -= value; }
        }

        public event EventHandler RefreshPreviewClick
        {
            add { _refreshPreviewClick += value; }
            remove { _refreshPreviewClick -= value; }
        }

        /// <summary>Raised after the commands' states were asked again: the toolbars show them.</summary>
        internal event EventHandler StatesUpdated;

        protected virtual void OnPropertiesChanged()
        {
            if (_propertiesChanged != null)
                _propertiesChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows the current views of the primitives on the menu items and toolbar buttons.</summary>
        public void UpdateProperties()
        {
            // For each registered item, asks its command for its state and mirrors it, Enabled to
            // Enabled and Pressed to Checked. Commands without a CommandStateQuery handler keep
            // their own flags, which is how toggles show their check.
            foreach (ToolStripMenuItem item in _commandItems)
            {
                C1Command command = (C1Command)item.Tag;
                command.QueryState();
                item.Enabled = command.Enabled;
                item.Checked = command.Pressed;
            }
            // Raised once after all items, so each subscribed toolbar refreshes once per pass.
            if (StatesUpdated != null)
                StatesUpdated(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the theme through the base, then restyles the menu. The toolbars are separate
        /// controls and are not themed here.
        /// </summary>
        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            base.ApplyTheme(theme);
            _menu.ThemeChanged(theme);
        }
    }
}
