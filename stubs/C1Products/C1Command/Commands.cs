// Stand-in for C1.Win.C1Command (the maker's command/menu/docking library, not served): commands, their links,
// the command holder and the event arguments GardeRel uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public delegate void ClickEventHandler(object sender, ClickEventArgs e);
    public delegate void CommandStateQueryEventHandler(object sender, CommandStateQueryEventArgs e);

    public class ClickEventArgs : EventArgs
    {
    }

    /// <summary>Asks the handler for the command's current state.</summary>
    public class CommandStateQueryEventArgs : EventArgs
    {
        public CommandStateQueryEventArgs(bool enabled, bool pressed)
        {
            Enabled = enabled;
            Pressed = pressed;
        }

        public bool Enabled { get; set; }
        public bool Pressed { get; set; }
    }

    /// <summary>An action shown by toolbar buttons and menu items linked to it.</summary>
    public class C1Command : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string ShortcutText { get; set; }
        public int ImageIndex { get; set; } = -1;
        public object UserData { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Pressed { get; set; }

        public event ClickEventHandler Click;
        public event CommandStateQueryEventHandler CommandStateQuery;

        /// <summary>Runs the command's Click handlers.</summary>
        public void Invoke()
        {
            if (Click != null)
                Click(this, new ClickEventArgs());
        }

        /// <summary>Asks the CommandStateQuery handlers for Enabled and Pressed and keeps their answer.</summary>
        public void QueryState()
        {
            if (CommandStateQuery == null)
                return;
            CommandStateQueryEventArgs e = new CommandStateQueryEventArgs(Enabled, Pressed);
            CommandStateQuery(this, e);
            Enabled = e.Enabled;
            Pressed = e.Pressed;
        }
    }

    public class C1CommandLink : Component
    {
        private C1Command _command;
        private int _sortOrder;
        internal event EventHandler Changed;

        public C1Command Command
        {
            get { return _command; }
            set { _command = value; OnChanged(); }
        }

        public int SortOrder
        {
            get { return _sortOrder; }
            set { _sortOrder = value; OnChanged(); }
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Only Add and AddRange hook a link and raise Changed. Remove, Insert and Clear are the plain
    /// List ones, so a toolbar's buttons do not follow them, unlike the library's collection, whose
    /// bar follows every change to its links.
    /// </summary>
    public class C1CommandLinks : List<C1CommandLink>
    {
        internal event EventHandler Changed;

        public new void Add(C1CommandLink link)
        {
            base.Add(link);
            link.Changed += LinkChanged;
            LinkChanged(link, EventArgs.Empty);
        }

        public new void AddRange(IEnumerable<C1CommandLink> links)
        {
            foreach (C1CommandLink link in links)
                Add(link);
        }

        private void LinkChanged(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Holds the commands of a form and the images they show.</summary>
    public class C1CommandHolder : Component, ISupportInitialize
    {
        private readonly List<C1Command> _commands = new List<C1Command>();

        public List<C1Command> Commands { get { return _commands; } }
        public ImageList ImageList { get; set; }
        public object Owner { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    [Flags]
    public enum ButtonLookFlags
    {
        Default = 0,
        Text = 1,
        Image = 2
    }

    public enum TabSizeModeEnum
    {
        Normal,
        Fill
    }
}
