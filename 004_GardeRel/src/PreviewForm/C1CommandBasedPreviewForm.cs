/*
 * Hosts preview primitives in docked tabs and ties them together: on load, the settings panel and
 * the main menu are both given the same grid, schedule and chart primitives, and a property change
 * in either makes the other refresh its display. The settings page and the main tab mirror each
 * other through a pair of handlers that share the update lock, so one change does not bounce back
 * and forth. ApplyTheme themes the whole control tree, then each primitive and docking tab. The
 * refresh command re-applies the theme held by the handler that callers assign through
 * IPreviewForm.
 */
using System;
using System.Windows.Forms;
using GardeRel.Forms;
using GardeRel.Classes;
using C1.Win.C1Themes;
using C1.Win.C1Command;
using C1.Win.C1InputPanel;
using C1.Win.Localization;
using C1.Schedule;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1FlexGrid.Util;

namespace GardeRel.PreviewForm
{
    /// <summary>
    /// Summary description for CommandBasedPreviewForm.
    /// </summary>
    public partial class C1CommandBasedPreviewForm : BaseForm, IPreviewForm
    {
        /// <summary>
        /// Assigned only through IPreviewForm.ThemeHandler; while it is null, the refresh command
        /// does nothing.
        /// </summary>
        private ThemeHandler _themeHandler;
        #region Constructor

        /// <summary>
        /// Localization runs after InitializeComponent because the controls whose text it replaces
        /// must already exist.
        /// </summary>
        public C1CommandBasedPreviewForm()
        {
            this.InitializeComponent();
            StringsManager.LocalizeControl(typeof(Strings), this, typeof(C1CommandBasedPreviewForm));
        }
        #endregion
        #region Form Events

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Cancel is set after the base call, so it overrides whatever FormClosing handlers
            // decided. The form and its primitives stay alive and can be shown and themed again.
            e.Cancel = true;
            this.Hide();
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //need to set after loading.
            this.c1NavBarPrimitiveNew1.Calendar.Schedule = this.c1SchedulePrimitive1.Schedule;

            //Link Primitives together.
            this.c1SettingPrimitive1.C1FlexGrid = this.c1FlexGridPrimitive1;
            this.c1SettingPrimitive1.C1TrueDBGrid = this.c1TrueDBGridPrimitive1;
            this.c1SettingPrimitive1.C1Schedule = this.c1SchedulePrimitive1;
            this.c1SettingPrimitive1.C1Chart = this.c1ChartPrimitive1;

            // The menu gets the same four primitives as the settings panel, so both edit the same
            // controls. Their PropertiesChanged handlers below keep the two views consistent.
            this.c1MainMenuPrimitive1.C1FlexGrid = this.c1FlexGridPrimitive1;
            this.c1MainMenuPrimitive1.C1TrueDBGrid = this.c1TrueDBGridPrimitive1;
            this.c1MainMenuPrimitive1.C1Schedule = this.c1SchedulePrimitive1;
            this.c1MainMenuPrimitive1.C1Chart = this.c1ChartPrimitive1;
        }
        #endregion

        #region Member Functions
        /// <summary>
        /// The theme is passed on unchecked. The refresh handler filters out a null handler or
        /// theme, but direct and interface callers must supply a usable theme themselves.
        /// </summary>
        public void ApplyTheme(C1Theme theme)
        {
            // apply theme to this form and all children recursively...
            C1ThemeController.ApplyThemeToObject(this, theme);
            // but give the primitives a chance to do something "special"...
            this.c1StatusBarPrimitive1.ApplyTheme(theme);
            this.c1MainMenuPrimitive1.ApplyTheme(theme);
            this.c1FileToolBar1.ThemeChanged(theme);
            this.c1EditToolbar1.ThemeChanged(theme);
            this.c1FormatToolbar1.ThemeChanged(theme);
            this.c1StatesToolbar1.ThemeChanged(theme);
            this.c1NavBarPrimitiveNew1.ApplyTheme(theme);
            this.c1OutBarPrimitive1.ApplyTheme(theme);
            this.c1FlexGridPrimitive1.ApplyTheme(theme);
            this.c1TrueDBGridPrimitive1.ApplyTheme(theme);
            this.c1SchedulePrimitive1.ApplyTheme(theme);
            this.c1SettingPrimitive1.ApplyTheme(theme);
            this.c1InputPrimitive1.ApplyTheme(theme);
            this.c1ChartPrimitive1.ApplyTheme(theme);
            this.c1ReportDesignerPreview1.Theme = theme;
            // do container pages as well... (they don't "know" to apply their properties)...
            this.cdtMain.ThemeChanged(theme);
            this.cdtRight.ThemeChanged(theme);
            this.cdtBottom.ThemeChanged(theme);
        }
        #endregion

        #region IPreviewForm Members

        /// <summary>
        /// The explicit interface member forwards to the public method, so both routes run the same
        /// steps.
        /// </summary>
        void IPreviewForm.ApplyTheme(C1Theme theme)
        {
            this.ApplyTheme(theme);
        }

        GardeRel.Classes.ThemeHandler IPreviewForm.ThemeHandler
        {
            get
            {
                return _themeHandler;
            }
            set
            {
                _themeHandler = value;
            }
        }

        #endregion

        #region Control Events

        private void c1SettingPrimitive1_SelectedPageChanged(object sender, EventArgs e)
        {
            // Setting cdtMain.SelectedTab below raises cdtMain_SelectedTabChanged. That handler
            // checks the same lock, so the echo returns early instead of setting SelectedPage
            // again.
            if (UpdateLocked) return;

            BeginUpdate();
            // Settings pages with no matching tab leave the main tab as it is. For example,
            // choosing C1ChartPage selects cdtpC1Chart.
            if (c1SettingPrimitive1.SelectedPage == c1SettingPrimitive1.C1FlexGridPage)
            {
                cdtMain.SelectedTab = cdtpC1FlexGrid;
            }
            else if (c1SettingPrimitive1.SelectedPage == c1SettingPrimitive1.C1TrueDBGridPage)
            {
                cdtMain.SelectedTab = cdtpC1TrueDBGrid;
            }
            else if (c1SettingPrimitive1.SelectedPage == c1SettingPrimitive1.C1SchedulePage)
            {
                cdtMain.SelectedTab = cdtpSchedule;
            }
            else if (c1SettingPrimitive1.SelectedPage == c1SettingPrimitive1.C1ChartPage)
            {
                cdtMain.SelectedTab = cdtpC1Chart;
            }
            EndUpdate();
        }
        private void cdtMain_SelectedTabChanged(object sender, EventArgs e)
        {
            // This mirrors the handler above. Here all four main tabs map to a settings page, so
            // every tab switch moves the settings panel.
            if (UpdateLocked) return;

            BeginUpdate();
            if (cdtMain.SelectedTab == cdtpC1FlexGrid)
            {
                c1SettingPrimitive1.SelectedPage = c1SettingPrimitive1.C1FlexGridPage;
            }
            else if (cdtMain.SelectedTab == cdtpC1TrueDBGrid)
            {
                c1SettingPrimitive1.SelectedPage = c1SettingPrimitive1.C1TrueDBGridPage;
            }
            else if (cdtMain.SelectedTab == cdtpSchedule)
            {
                c1SettingPrimitive1.SelectedPage = c1SettingPrimitive1.C1SchedulePage;
            }
            else if (cdtMain.SelectedTab == cdtpC1Chart)
            {
                c1SettingPrimitive1.SelectedPage = c1SettingPrimitive1.C1ChartPage;
            }
            EndUpdate();
        }

        private void c1SettingPrimitive1_PropertiesChanged(object sender, EventArgs e)
        {
            // Skipped while the lock is held, so changes made during page or tab syncing do not
            // trigger a menu refresh.
            if (UpdateLocked) return;
            this.c1MainMenuPrimitive1.UpdateProperties();
        }

        private void c1MainMenuPrimitive1_PropertiesChanged(object sender, EventArgs e)
        {
            if (UpdateLocked) return;
            this.c1SettingPrimitive1.UpdateProperties();
        }

        private void c1MainMenuPrimitive1_RefreshPreviewClick(object sender, EventArgs e)
        {
            // Both checks are needed, because a handler may be assigned before it holds a theme.
            if ((_themeHandler != null) && (_themeHandler.Theme != null))
            {
                this.ApplyTheme(_themeHandler.Theme);
            }
        }
        #endregion
    }
}
