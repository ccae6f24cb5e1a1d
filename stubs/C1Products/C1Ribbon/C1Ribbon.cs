// Stand-in for C1.Win.C1Ribbon (the maker's ribbon library, not served): a ribbon docked at the top of its
// parent with tabs of groups of items, an application menu, a quick access toolbar and a config toolbar.
// It draws the tab captions and the selected tab's groups with their items' texts; a click on a caption
// selects that tab.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Ribbon
{
    /// <summary>
    /// Items here have no Click event, and a click on one does nothing because the ribbon's mouse
    /// handling only switches tabs. The library's items, such as RibbonButton, raise Click.
    /// </summary>
    public class RibbonItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class RibbonItemCollection : List<RibbonItem>
    {
    }

    public class RibbonButton : RibbonItem { }
    public class RibbonToggleButton : RibbonItem { }
    public class RibbonSeparator : RibbonItem { }
    public class RibbonLabel : RibbonItem { }

    public class RibbonColorPicker : RibbonItem
    {
        public Color Color { get; set; }
    }

    public class RibbonComboBox : RibbonItem
    {
        public int TextAreaWidth { get; set; }
    }

    public class RibbonFontComboBox : RibbonComboBox
    {
        public int MaxDropDownItems { get; set; }
    }

    public class RibbonItemContainer : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class RibbonMenu : RibbonItemContainer { }
    public class RibbonSplitButton : RibbonItemContainer { }
    public class RibbonToolBar : RibbonItemContainer { }
    public class RibbonConfigToolBar : RibbonItemContainer { }
    public class RibbonGroup : RibbonItemContainer { }

    public class RibbonListItem : RibbonItemContainer
    {
        public bool AllowSelection { get; set; }
    }

    public class RibbonQat : RibbonItem
    {
        public RibbonItemCollection ItemLinks { get; } = new RibbonItemCollection();
    }

    public class RibbonApplicationMenu : RibbonItem
    {
        public RibbonItemCollection LeftPaneItems { get; } = new RibbonItemCollection();
        public RibbonItemCollection RightPaneItems { get; } = new RibbonItemCollection();
        public RibbonItemCollection BottomPaneItems { get; } = new RibbonItemCollection();
    }

    public class RibbonTab : RibbonItem
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class C1Ribbon : Control, ISupportInitialize, IC1ThemeControl
    {
        private const int CaptionHeight = 24;
        private readonly List<RibbonTab> _tabs = new List<RibbonTab>();
        private readonly List<Rectangle> _captionBounds = new List<Rectangle>();
        private int _selectedIndex;

        public C1Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 146;
            DoubleBuffered = true;
        }

        public List<RibbonTab> Tabs { get { return _tabs; } }
        /// <summary>
        /// The quick access toolbar and config toolbar set below are stored but never drawn; the
        /// library shows both on the ribbon.
        /// </summary>
        public RibbonApplicationMenu ApplicationMenuHolder { get; set; }
        public RibbonConfigToolBar ConfigToolBarHolder { get; set; }
        public RibbonQat QatHolder { get; set; }
        public object Theme { get; private set; }

        public RibbonTab SelectedTab
        {
            get { return _selectedIndex < _tabs.Count ? _tabs[_selectedIndex] : null; }
            set
            {
                int index = _tabs.IndexOf(value);
                if (index >= 0)
                {
                    _selectedIndex = index;
                    Invalidate();
                }
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1Ribbon");
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < _captionBounds.Count; i++)
                if (_captionBounds[i].Contains(e.Location))
                    SelectedTab = _tabs[i];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            _captionBounds.Clear();
            int x = 4;
            if (ApplicationMenuHolder != null)
            {
                // This box only shows a caption, and clicking it does nothing; the library opens
                // the application menu's panes from this button.
                Rectangle menu = new Rectangle(x, 2, 44, CaptionHeight - 4);
                using (Brush brush = new SolidBrush(ControlPaint.Dark(BackColor)))
                    g.FillRectangle(brush, menu);
                TextRenderer.DrawText(g, "File", Font, menu, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x = menu.Right + 6;
            }
            for (int i = 0; i < _tabs.Count; i++)
            {
                Size size = TextRenderer.MeasureText(_tabs[i].Text ?? "", Font);
                Rectangle caption = new Rectangle(x, 2, size.Width + 16, CaptionHeight - 2);
                _captionBounds.Add(caption);
                if (i == _selectedIndex)
                    using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
                        g.DrawRectangle(pen, caption.X, caption.Y, caption.Width, caption.Height);
                TextRenderer.DrawText(g, _tabs[i].Text, Font, caption, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                x = caption.Right + 2;
            }
            RibbonTab tab = SelectedTab;
            if (tab == null)
                return;
            int left = 4;
            foreach (RibbonGroup group in tab.Groups)
            {
                List<string> texts = new List<string>();
                CollectTexts(group.Items, texts);
                int columns = Math.Max(1, (texts.Count + 3) / 4);
                Rectangle box = new Rectangle(left, CaptionHeight + 4, columns * 80, Height - CaptionHeight - 8);
                using (Pen pen = new Pen(ControlPaint.Dark(BackColor)))
                    g.DrawRectangle(pen, box);
                for (int i = 0; i < texts.Count; i++)
                    TextRenderer.DrawText(g, texts[i], Font, new Rectangle(box.X + 2 + (i / 4) * 80, box.Y + 2 + (i % 4) * 18, 78, 18),
                        ForeColor, TextFormatFlags.EndEllipsis);
                TextRenderer.DrawText(g, group.Text, Font, new Rectangle(box.X, box.Bottom - 18, box.Width, 16), ForeColor, TextFormatFlags.HorizontalCenter);
                left = box.Right + 4;
            }
        }

        /// <summary>
        /// Only the items' texts are drawn; SmallImage and LargeImage are ignored here, unlike the
        /// library, which shows the items' images.
        /// </summary>
        private static void CollectTexts(IEnumerable<RibbonItem> items, List<string> texts)
        {
            foreach (RibbonItem item in items)
            {
                if (!item.Visible)
                    continue;
                RibbonItemContainer container = item as RibbonItemContainer;
                if (container is RibbonToolBar)
                    CollectTexts(container.Items, texts);
                else if (!string.IsNullOrEmpty(item.Text))
                    texts.Add(item.Text);
                else if (item is RibbonComboBox)
                    texts.Add("[" + item.Name + "]");
            }
        }
    }
}
