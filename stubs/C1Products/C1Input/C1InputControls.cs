// Stand-in for C1.Win.C1Input (the maker's input controls library, not served): label, check box, numeric
// editor with post-validation intervals, split button with drop-down items and combo box.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Input
{
    [Flags]
    public enum DropDownControlButtonFlags
    {
        None = 0,
        UpDown = 1
    }

    public enum DropDownStyle
    {
        Default,
        DropDownList
    }

    public class C1Label : Label, ISupportInitialize, IC1ThemeControl
    {
        public bool TextDetached { get; set; }
        public object Theme { get; private set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1Label");
        }
    }

    public class C1CheckBox : CheckBox, IC1ThemeControl
    {
        public BorderStyle BorderStyle { get; set; }
        public object Value { get; set; }
        public object Theme { get; private set; }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1CheckBox");
        }
    }

    /// <summary>A range of values the editor accepts.</summary>
    public class ValueInterval
    {
        public ValueInterval(object minValue, object maxValue, bool includeMin, bool includeMax)
        {
            MinValue = minValue;
            MaxValue = maxValue;
            IncludeMin = includeMin;
            IncludeMax = includeMax;
        }

        public object MinValue { get; private set; }
        public object MaxValue { get; private set; }
        public bool IncludeMin { get; private set; }
        public bool IncludeMax { get; private set; }

        public bool Contains(decimal value)
        {
            decimal min = Convert.ToDecimal(MinValue), max = Convert.ToDecimal(MaxValue);
            return (IncludeMin ? value >= min : value > min) && (IncludeMax ? value <= max : value < max);
        }
    }

    public class PostValidation
    {
        private readonly List<ValueInterval> _intervals = new List<ValueInterval>();

        public List<ValueInterval> Intervals { get { return _intervals; } }

        public bool IsValid(decimal value)
        {
            if (_intervals.Count == 0)
                return true;
            foreach (ValueInterval interval in _intervals)
                if (interval.Contains(value))
                    return true;
            return false;
        }
    }

    /// <summary>A numeric editor whose typed value passes PostValidation before it is taken.</summary>
    public class C1NumericEdit : NumericUpDown, IC1ThemeControl
    {
        private readonly PostValidation _postValidation = new PostValidation();
        private decimal _lastValid;

        public C1NumericEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
        }

        public PostValidation PostValidation { get { return _postValidation; } }
        public bool AutoOpen { get; set; }
        public Padding ImagePadding { get; set; }
        public DropDownControlButtonFlags VisibleButtons { get; set; }
        public object Theme { get; private set; }

        public new object Value
        {
            get { return base.Value; }
            set { base.Value = Convert.ToDecimal(value); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // A value that falls outside every interval is silently set back to the last valid
            // value here, and no event is raised; the library's input controls report a failed
            // validation through their ValidationError event.
            if (!_postValidation.IsValid(base.Value))
            {
                base.Value = _lastValid;
                return;
            }
            _lastValid = base.Value;
            base.OnValueChanged(e);
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1NumericEdit");
        }
    }

    public class DropDownItem : ToolStripMenuItem
    {
    }

    public delegate void DropDownItemClickedEventHandler(object sender, DropDownItemClickedEventArgs e);

    public class DropDownItemClickedEventArgs : EventArgs
    {
        public DropDownItemClickedEventArgs(DropDownItem clickedItem)
        {
            ClickedItem = clickedItem;
        }

        public DropDownItem ClickedItem { get; private set; }
    }

    /// <summary>A button that opens its items below it; choosing one raises DropDownItemClicked.</summary>
    public class C1SplitButton : Button, IC1ThemeControl
    {
        private readonly ContextMenuStrip _dropDown = new ContextMenuStrip();

        public C1SplitButton()
        {
            _dropDown.ItemClicked += delegate (object sender, ToolStripItemClickedEventArgs e)
            {
                DropDownItem item = e.ClickedItem as DropDownItem;
                if (item != null)
                    OnDropDownItemClicked(new DropDownItemClickedEventArgs(item));
            };
        }

        public ToolStripItemCollection Items { get { return _dropDown.Items; } }
        public object Theme { get; private set; }

        public event DropDownItemClickedEventHandler DropDownItemClicked;

        protected virtual void OnDropDownItemClicked(DropDownItemClickedEventArgs e)
        {
            if (DropDownItemClicked != null)
                DropDownItemClicked(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Any click on this button opens the drop-down list. The library's split button opens
            // its list only from the arrow part and raises Click from the main part.
            _dropDown.Show(this, new Point(0, Height));
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1SplitButton");
        }
    }

    public class C1ComboBox : ComboBox, ISupportInitialize, IC1ThemeControl
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public bool AutoOpen { get; set; }
        public int GapHeight { get; set; }
        public Padding ImagePadding { get; set; }
        public string ItemsDisplayMember { get; set; }
        public string ItemsValueMember { get; set; }
        public object Theme { get; private set; }

        public new DropDownStyle DropDownStyle
        {
            get { return base.DropDownStyle == ComboBoxStyle.DropDownList ? DropDownStyle.DropDownList : DropDownStyle.Default; }
            set { base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        public event EventHandler SelectedItemChanged;

        /// <summary>Fills the items with the values of an enum type.</summary>
        public void SetItemsDataSource(object dataSource, string dataMember)
        {
            // Only an enum Type fills the list here, and dataMember is ignored; any other source
            // leaves the list empty. The library's combo box binds its items to ordinary data
            // sources such as tables and lists.
            Items.Clear();
            Type enumType = dataSource as Type;
            if (enumType != null && enumType.IsEnum)
                foreach (object value in Enum.GetValues(enumType))
                    Items.Add(value);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedItemChanged != null)
                SelectedItemChanged(this, e);
        }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1ComboBox");
        }
    }
}
