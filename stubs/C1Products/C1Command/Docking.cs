// Stand-in for C1.Win.C1Command (the maker's command/menu/docking library, not served): the dock area, the
// docking tab and its pages.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Command
{
    /// <summary>An area docked to a side of its form that holds toolbars or docking tabs.</summary>
    public class C1CommandDock : Panel, ISupportInitialize, IC1ThemeControl
    {
        public C1CommandDock()
        {
            Dock = DockStyle.Top;
        }

        public int Id { get; set; }
        public object Theme { get; private set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1CommandDock");
        }
    }

    public class C1DockingTab : TabControl, ISupportInitialize, IC1ThemeControl
    {
        /// <summary>
        /// BorderStyle, CanAutoHide, CanMoveTabs, SelectedTabBold, ShowCaption and ShowTabList are
        /// only stored in this stub. The tabs draw as a plain TabControl, with no caption bar, tab
        /// list, auto-hide, tab dragging or bold selected tab as the library offers.
        /// </summary>
        public new BorderStyle BorderStyle { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanMoveTabs { get; set; }
        public bool SelectedTabBold { get; set; }
        public bool ShowCaption { get; set; }
        public bool ShowTabList { get; set; }
        public object Theme { get; private set; }

        public TabSizeModeEnum TabSizeMode
        {
            get { return base.SizeMode == System.Windows.Forms.TabSizeMode.FillToRight ? TabSizeModeEnum.Fill : TabSizeModeEnum.Normal; }
            set { base.SizeMode = value == TabSizeModeEnum.Fill ? System.Windows.Forms.TabSizeMode.FillToRight : System.Windows.Forms.TabSizeMode.Normal; }
        }

        public event EventHandler SelectedTabChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedTabChanged != null)
                SelectedTabChanged(this, e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            foreach (TabPage page in TabPages)
                ThemeColors.Apply(page, newTheme, "C1DockingTab");
        }
    }

    public class C1DockingTabPage : TabPage
    {
        public bool CaptionVisible { get; set; }
    }
}
