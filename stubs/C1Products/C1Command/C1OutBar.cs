// Stand-in for C1.Win.C1Command (the maker's command/menu/docking library, not served): the Outlook-style bar,
// one caption button per page; the selected page fills the space between the captions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Command
{
    public class C1OutBar : Panel, ISupportInitialize, IC1ThemeControl
    {
        private readonly Dictionary<C1OutPage, Button> _captions = new Dictionary<C1OutPage, Button>();
        private C1OutPage _selectedPage;

        public ImageList ImageList { get; set; }
        public bool ShowScrollButtons { get; set; }
        public object Theme { get; private set; }

        public event EventHandler SelectedPageChanged;

        public C1OutPage SelectedPage
        {
            get { return _selectedPage; }
            set
            {
                if (_selectedPage == value)
                    return;
                _selectedPage = value;
                ArrangePages();
                if (SelectedPageChanged != null)
                    SelectedPageChanged(this, EventArgs.Empty);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            C1OutPage page = e.Control as C1OutPage;
            if (page == null)
                return;
            Button caption = new Button();
            // The caption button shows only the page's Text. The bar's ImageList and the page's
            // ImageIndex put no image on it here, whereas the library's captions show the page's
            // image from that list.
            caption.Text = page.Text;
            caption.Height = 24;
            caption.FlatStyle = FlatStyle.Flat;
            caption.Click += delegate { SelectedPage = page; };
            _captions[page] = caption;
            Controls.Add(caption);
            page.VisibleChanged += delegate { ArrangePages(); };
            page.TextChanged += delegate { caption.Text = page.Text; };
            if (_selectedPage == null)
                _selectedPage = page;
            ArrangePages();
        }

        private void ArrangePages()
        {
            SuspendLayout();
            // captions of the pages up to the selected one at the top, the others at the bottom
            bool below = false;
            int index = 0;
            foreach (Control control in Controls)
            {
                C1OutPage page = control as C1OutPage;
                if (page == null)
                    continue;
                Button caption = _captions[page];
                bool shown = page.ShownInBar;
                caption.Visible = shown;
                caption.Dock = below ? DockStyle.Bottom : DockStyle.Top;
                page.Dock = DockStyle.Fill;
                page.SetShown(shown && page == _selectedPage);
                if (page == _selectedPage)
                    below = true;
                index++;
            }
            // docking takes the controls in reverse order; keep the captions in page order
            foreach (Control control in Controls)
            {
                C1OutPage page = control as C1OutPage;
                if (page != null && page == _selectedPage)
                    page.BringToFront();
            }
            ResumeLayout();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1OutBar");
            foreach (Button caption in _captions.Values)
                ThemeColors.Apply(caption, newTheme, "C1OutBar\\Caption");
        }
    }

    public class C1OutPage : Panel
    {
        private bool _shownInBar = true;
        private bool _settingShown;

        public int ImageIndex { get; set; } = -1;

        internal bool ShownInBar { get { return _shownInBar; } }

        /// <summary>Visible = false takes the page out of the bar; the bar shows only its selected page.</summary>
        public new bool Visible
        {
            get { return _shownInBar; }
            set
            {
                _shownInBar = value;
                base.Visible = value;
            }
        }

        internal void SetShown(bool shown)
        {
            _settingShown = true;
            base.Visible = shown;
            _settingShown = false;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!_settingShown)
                base.OnVisibleChanged(e);
        }
    }
}
