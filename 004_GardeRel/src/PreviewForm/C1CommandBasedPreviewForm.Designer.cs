namespace GardeRel.PreviewForm
{
    using System.Windows.Forms;
    using C1.Win.C1Command;
    using C1.Win.C1InputPanel;

    partial class C1CommandBasedPreviewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ilSmall;
        private C1.Win.C1Command.C1CommandDock ccdTop;
        private GardeRel.Controls.PreviewPrimitives.C1NavBarPrimitive c1NavBarPrimitiveNew1;
        private C1.Win.C1Command.C1CommandDock ccdLeft;
        private C1.Win.C1Command.C1CommandDock ccdRight;
        private C1.Win.C1Command.C1DockingTab cdtRight;
        private C1.Win.C1Command.C1DockingTabPage cdtpC1ControlsSettings;
        private C1.Win.C1Command.C1DockingTabPage cdtpOutBar;
        private C1.Win.C1Command.C1CommandDock ccdBottom;
        private C1.Win.C1Command.C1DockingTab cdtMain;
        private C1.Win.C1Command.C1DockingTabPage cdtpC1FlexGrid;
        private C1.Win.C1Command.C1DockingTabPage cdtpSchedule;
        private C1.Win.C1Command.C1DockingTabPage cdtpC1TrueDBGrid;
        private GardeRel.Controls.PreviewPrimitives.C1FlexGridPrimitive c1FlexGridPrimitive1;
        private GardeRel.Controls.PreviewPrimitives.C1TrueDBGridPrimitive c1TrueDBGridPrimitive1;
        private GardeRel.Controls.PreviewPrimitives.C1SchedulePrimitive c1SchedulePrimitive1;
        private GardeRel.Controls.PreviewPrimitives.C1SettingPrimitive c1SettingPrimitive1;
        private C1.Win.C1Command.C1DockingTab cdtBottom;
        private C1.Win.C1Command.C1DockingTabPage cdtpC1Input;
        private GardeRel.Controls.PreviewPrimitives.C1InputPrimitive c1InputPrimitive1;
        private GardeRel.Controls.PreviewPrimitives.C1OutBarPrimitive c1OutBarPrimitive1;
        private C1.Win.C1Command.C1DockingTabPage cdtpC1Chart;
        private GardeRel.Controls.PreviewPrimitives.C1ChartPrimitive c1ChartPrimitive1;
        private C1.Win.C1Command.C1DockingTabPage cdtpC1ReportDesigner;
        private GardeRel.Controls.PreviewControls.C1ReportDesignerPreview c1ReportDesignerPreview1;
        private GardeRel.Controls.PreviewPrimitives.C1MainMenuPrimitive c1MainMenuPrimitive1;
        private GardeRel.Controls.PreviewPrimitives.C1StatesToolbar c1StatesToolbar1;
        private GardeRel.Controls.PreviewPrimitives.C1FormatToolbar c1FormatToolbar1;
        private GardeRel.Controls.PreviewPrimitives.C1EditToolbar c1EditToolbar1;
        private GardeRel.Controls.PreviewPrimitives.C1FileToolBar c1FileToolBar1;
        private GardeRel.Controls.PreviewPrimitives.C1StatusBarPrimitive c1StatusBarPrimitive1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GardeRel.PreviewForm.C1CommandBasedPreviewForm));
            this.ilSmall = new System.Windows.Forms.ImageList(this.components);
            this.ccdTop = new C1.Win.C1Command.C1CommandDock();
            this.c1StatesToolbar1 = new GardeRel.Controls.PreviewPrimitives.C1StatesToolbar();
            this.c1MainMenuPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1MainMenuPrimitive();
            this.c1FormatToolbar1 = new GardeRel.Controls.PreviewPrimitives.C1FormatToolbar();
            this.c1EditToolbar1 = new GardeRel.Controls.PreviewPrimitives.C1EditToolbar();
            this.c1FileToolBar1 = new GardeRel.Controls.PreviewPrimitives.C1FileToolBar();
            this.ccdRight = new C1.Win.C1Command.C1CommandDock();
            this.cdtRight = new C1.Win.C1Command.C1DockingTab();
            this.cdtpC1ControlsSettings = new C1.Win.C1Command.C1DockingTabPage();
            this.c1SettingPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1SettingPrimitive();
            this.cdtpOutBar = new C1.Win.C1Command.C1DockingTabPage();
            this.c1OutBarPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1OutBarPrimitive();
            this.ccdLeft = new C1.Win.C1Command.C1CommandDock();
            this.ccdBottom = new C1.Win.C1Command.C1CommandDock();
            this.cdtBottom = new C1.Win.C1Command.C1DockingTab();
            this.cdtpC1Input = new C1.Win.C1Command.C1DockingTabPage();
            this.c1InputPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1InputPrimitive();
            this.cdtMain = new C1.Win.C1Command.C1DockingTab();
            this.cdtpC1FlexGrid = new C1.Win.C1Command.C1DockingTabPage();
            this.c1FlexGridPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1FlexGridPrimitive();
            this.cdtpC1TrueDBGrid = new C1.Win.C1Command.C1DockingTabPage();
            this.c1TrueDBGridPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1TrueDBGridPrimitive();
            this.cdtpSchedule = new C1.Win.C1Command.C1DockingTabPage();
            this.c1SchedulePrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1SchedulePrimitive();
            this.cdtpC1Chart = new C1.Win.C1Command.C1DockingTabPage();
            this.c1ChartPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1ChartPrimitive();
            this.cdtpC1ReportDesigner = new C1.Win.C1Command.C1DockingTabPage();
            this.c1ReportDesignerPreview1 = new GardeRel.Controls.PreviewControls.C1ReportDesignerPreview();
            this.c1NavBarPrimitiveNew1 = new GardeRel.Controls.PreviewPrimitives.C1NavBarPrimitive();
            this.c1StatusBarPrimitive1 = new GardeRel.Controls.PreviewPrimitives.C1StatusBarPrimitive();
            ((System.ComponentModel.ISupportInitialize)(this.ccdTop)).BeginInit();
            this.ccdTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccdRight)).BeginInit();
            this.ccdRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdtRight)).BeginInit();
            this.cdtRight.SuspendLayout();
            this.cdtpC1ControlsSettings.SuspendLayout();
            this.cdtpOutBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccdLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdBottom)).BeginInit();
            this.ccdBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdtBottom)).BeginInit();
            this.cdtBottom.SuspendLayout();
            this.cdtpC1Input.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdtMain)).BeginInit();
            this.cdtMain.SuspendLayout();
            this.cdtpC1FlexGrid.SuspendLayout();
            this.cdtpC1TrueDBGrid.SuspendLayout();
            this.cdtpSchedule.SuspendLayout();
            this.cdtpC1Chart.SuspendLayout();
            this.cdtpC1ReportDesigner.SuspendLayout();
            this.SuspendLayout();
            // 
            // ilSmall
            // 
            this.ilSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSmall.ImageStream")));
            this.ilSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.ilSmall.Images.SetKeyName(0, "FileNew.png");
            this.ilSmall.Images.SetKeyName(1, "DatabaseQueryNew.png");
            this.ilSmall.Images.SetKeyName(2, "FileOpen.png");
            this.ilSmall.Images.SetKeyName(3, "FileClose.png");
            this.ilSmall.Images.SetKeyName(4, "FileSave.png");
            this.ilSmall.Images.SetKeyName(5, "FileSaveAs.png");
            this.ilSmall.Images.SetKeyName(6, "FilePrint.png");
            this.ilSmall.Images.SetKeyName(7, "Undo.png");
            this.ilSmall.Images.SetKeyName(8, "Redo.png");
            this.ilSmall.Images.SetKeyName(9, "Cut.png");
            this.ilSmall.Images.SetKeyName(10, "Copy.png");
            this.ilSmall.Images.SetKeyName(11, "Paste.png");
            this.ilSmall.Images.SetKeyName(12, "SlicerDelete.png");
            this.ilSmall.Images.SetKeyName(13, "FindDialogExcel.png");
            this.ilSmall.Images.SetKeyName(14, "FontBold.PNG");
            this.ilSmall.Images.SetKeyName(15, "FontItalic_SmallImage.PNG");
            this.ilSmall.Images.SetKeyName(16, "FontUnderline_SmallImage.PNG");
            this.ilSmall.Images.SetKeyName(17, "FontStrikeout_SmallImage.PNG");
            this.ilSmall.Images.SetKeyName(18, "AlignLeft.png");
            this.ilSmall.Images.SetKeyName(19, "AlignCenter.png");
            this.ilSmall.Images.SetKeyName(20, "AlignRight.png");
            this.ilSmall.Images.SetKeyName(21, "AlignJustify.png");
            this.ilSmall.Images.SetKeyName(22, "FontDialog.png");
            this.ilSmall.Images.SetKeyName(23, "FontColorCycle.png");
            this.ilSmall.Images.SetKeyName(24, "MacroRecord.png");
            this.ilSmall.Images.SetKeyName(25, "ViewNormalViewExcel.png");
            this.ilSmall.Images.SetKeyName(26, "ViewDraftView.png");
            this.ilSmall.Images.SetKeyName(27, "ViewOutlineView.png");
            this.ilSmall.Images.SetKeyName(28, "Normal.png");
            this.ilSmall.Images.SetKeyName(29, "Inverted.png");
            this.ilSmall.Images.SetKeyName(30, "FormView.png");
            this.ilSmall.Images.SetKeyName(31, "GroupBy.png");
            this.ilSmall.Images.SetKeyName(32, "Multiline.png");
            this.ilSmall.Images.SetKeyName(33, "Hierarchical.png");
            this.ilSmall.Images.SetKeyName(34, "TableInsertGallery.png");
            this.ilSmall.Images.SetKeyName(35, "tree.png");
            this.ilSmall.Images.SetKeyName(36, "OutlineSubtotals.png");
            this.ilSmall.Images.SetKeyName(37, "DailyView.png");
            this.ilSmall.Images.SetKeyName(38, "WeeklyView.png");
            this.ilSmall.Images.SetKeyName(39, "WorkWeek.png");
            this.ilSmall.Images.SetKeyName(40, "MonthlyView.png");
            this.ilSmall.Images.SetKeyName(41, "BorderBottom.png");
            this.ilSmall.Images.SetKeyName(42, "BorderTop.png");
            this.ilSmall.Images.SetKeyName(43, "BorderLeft.png");
            this.ilSmall.Images.SetKeyName(44, "BorderRight.png");
            this.ilSmall.Images.SetKeyName(45, "C1TopicBarSmall.png");
            this.ilSmall.Images.SetKeyName(46, "SlicerSettings.png");
            this.ilSmall.Images.SetKeyName(47, "TimeScaleMenu.png");
            this.ilSmall.Images.SetKeyName(48, "Refresh.png");
            // 
            // ccdTop
            // 
            this.ccdTop.Controls.Add(this.c1StatesToolbar1);
            this.ccdTop.Controls.Add(this.c1FormatToolbar1);
            this.ccdTop.Controls.Add(this.c1EditToolbar1);
            this.ccdTop.Controls.Add(this.c1FileToolBar1);
            this.ccdTop.Id = 1;
            this.ccdTop.Location = new System.Drawing.Point(0, 21);
            this.ccdTop.Name = "ccdTop";
            this.ccdTop.Size = new System.Drawing.Size(1227, 53);
            // 
            // c1StatesToolbar1
            // 
            this.c1StatesToolbar1.Location = new System.Drawing.Point(898, 0);
            this.c1StatesToolbar1.MainMenuPrimitive = this.c1MainMenuPrimitive1;
            this.c1StatesToolbar1.Name = "c1StatesToolbar1";
            this.c1StatesToolbar1.Size = new System.Drawing.Size(282, 24);
            // 
            // c1MainMenuPrimitive1
            // 
            this.c1MainMenuPrimitive1.AutoSize = true;
            this.c1MainMenuPrimitive1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.c1MainMenuPrimitive1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1MainMenuPrimitive1.Location = new System.Drawing.Point(0, 0);
            this.c1MainMenuPrimitive1.Name = "c1MainMenuPrimitive1";
            this.c1MainMenuPrimitive1.Size = new System.Drawing.Size(1227, 21);
            this.c1MainMenuPrimitive1.TabIndex = 16;
            this.c1MainMenuPrimitive1.PropertiesChanged += new System.EventHandler(this.c1MainMenuPrimitive1_PropertiesChanged);
            this.c1MainMenuPrimitive1.RefreshPreviewClick += new System.EventHandler(this.c1MainMenuPrimitive1_RefreshPreviewClick);
            // 
            // c1FormatToolbar1
            // 
            this.c1FormatToolbar1.Location = new System.Drawing.Point(375, 0);
            this.c1FormatToolbar1.MainMenuPrimitive = this.c1MainMenuPrimitive1;
            this.c1FormatToolbar1.Name = "c1FormatToolbar1";
            this.c1FormatToolbar1.Size = new System.Drawing.Size(517, 24);
            // 
            // c1EditToolbar1
            // 
            this.c1EditToolbar1.Location = new System.Drawing.Point(223, 0);
            this.c1EditToolbar1.MainMenuPrimitive = this.c1MainMenuPrimitive1;
            this.c1EditToolbar1.Name = "c1EditToolbar1";
            this.c1EditToolbar1.Size = new System.Drawing.Size(152, 24);
            // 
            // c1FileToolBar1
            // 
            this.c1FileToolBar1.Location = new System.Drawing.Point(1, 0);
            this.c1FileToolBar1.MainMenuPrimitive = this.c1MainMenuPrimitive1;
            this.c1FileToolBar1.Name = "c1FileToolBar1";
            this.c1FileToolBar1.Size = new System.Drawing.Size(221, 24);
            // 
            // ccdRight
            // 
            this.ccdRight.Controls.Add(this.cdtRight);
            this.ccdRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.ccdRight.Id = 2;
            this.ccdRight.Location = new System.Drawing.Point(934, 74);
            this.ccdRight.Name = "ccdRight";
            this.ccdRight.Size = new System.Drawing.Size(293, 629);
            // 
            // cdtRight
            // 
            this.cdtRight.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.cdtRight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cdtRight.CanAutoHide = true;
            this.cdtRight.CanMoveTabs = true;
            this.cdtRight.Controls.Add(this.cdtpC1ControlsSettings);
            this.cdtRight.Controls.Add(this.cdtpOutBar);
            this.cdtRight.ImageList = this.ilSmall;
            this.cdtRight.Location = new System.Drawing.Point(0, 0);
            this.cdtRight.Name = "cdtRight";
            this.cdtRight.SelectedTabBold = true;
            this.cdtRight.ShowCaption = true;
            this.cdtRight.ShowTabList = true;
            this.cdtRight.Size = new System.Drawing.Size(293, 629);
            this.cdtRight.TabIndex = 8;
            this.cdtRight.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.Fill;
            // 
            // cdtpC1ControlsSettings
            // 
            this.cdtpC1ControlsSettings.CaptionVisible = true;
            this.cdtpC1ControlsSettings.Controls.Add(this.c1SettingPrimitive1);
            this.cdtpC1ControlsSettings.ImageIndex = 46;
            this.cdtpC1ControlsSettings.Location = new System.Drawing.Point(0, 0);
            this.cdtpC1ControlsSettings.Name = "cdtpC1ControlsSettings";
            this.cdtpC1ControlsSettings.Size = new System.Drawing.Size(290, 601);
            this.cdtpC1ControlsSettings.TabIndex = 1;
            this.cdtpC1ControlsSettings.Text = "C1 Settings";
            // 
            // c1SettingPrimitive1
            // 
            this.c1SettingPrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SettingPrimitive1.Location = new System.Drawing.Point(0, 20);
            this.c1SettingPrimitive1.Name = "c1SettingPrimitive1";
            this.c1SettingPrimitive1.Size = new System.Drawing.Size(290, 581);
            this.c1SettingPrimitive1.TabIndex = 0;
            this.c1SettingPrimitive1.SelectedPageChanged += new System.EventHandler(this.c1SettingPrimitive1_SelectedPageChanged);
            this.c1SettingPrimitive1.PropertiesChanged += new System.EventHandler(this.c1SettingPrimitive1_PropertiesChanged);
            // 
            // cdtpOutBar
            // 
            this.cdtpOutBar.CaptionVisible = true;
            this.cdtpOutBar.Controls.Add(this.c1OutBarPrimitive1);
            this.cdtpOutBar.ImageIndex = 45;
            this.cdtpOutBar.Location = new System.Drawing.Point(0, 0);
            this.cdtpOutBar.Name = "cdtpOutBar";
            this.cdtpOutBar.Size = new System.Drawing.Size(290, 601);
            this.cdtpOutBar.TabIndex = 0;
            this.cdtpOutBar.Text = "C1OutBar";
            // 
            // c1OutBarPrimitive1
            // 
            this.c1OutBarPrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1OutBarPrimitive1.Location = new System.Drawing.Point(0, 20);
            this.c1OutBarPrimitive1.Name = "c1OutBarPrimitive1";
            this.c1OutBarPrimitive1.Size = new System.Drawing.Size(290, 581);
            this.c1OutBarPrimitive1.TabIndex = 0;
            // 
            // ccdLeft
            // 
            this.ccdLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.ccdLeft.Id = 4;
            this.ccdLeft.Location = new System.Drawing.Point(266, 74);
            this.ccdLeft.Name = "ccdLeft";
            this.ccdLeft.Size = new System.Drawing.Size(207, 349);
            // 
            // ccdBottom
            // 
            this.ccdBottom.Controls.Add(this.cdtBottom);
            this.ccdBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ccdBottom.Id = 7;
            this.ccdBottom.Location = new System.Drawing.Point(266, 423);
            this.ccdBottom.Name = "ccdBottom";
            this.ccdBottom.Size = new System.Drawing.Size(668, 280);
            // 
            // cdtBottom
            // 
            this.cdtBottom.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.cdtBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cdtBottom.CanAutoHide = true;
            this.cdtBottom.CanMoveTabs = true;
            this.cdtBottom.Controls.Add(this.cdtpC1Input);
            this.cdtBottom.Location = new System.Drawing.Point(0, 0);
            this.cdtBottom.Name = "cdtBottom";
            this.cdtBottom.ShowCaption = true;
            this.cdtBottom.Size = new System.Drawing.Size(668, 280);
            this.cdtBottom.TabIndex = 0;
            this.cdtBottom.TabSizeMode = C1.Win.C1Command.TabSizeModeEnum.Fill;
            // 
            // cdtpC1Input
            // 
            this.cdtpC1Input.CaptionVisible = true;
            this.cdtpC1Input.Controls.Add(this.c1InputPrimitive1);
            this.cdtpC1Input.Location = new System.Drawing.Point(24, 0);
            this.cdtpC1Input.Name = "cdtpC1Input";
            this.cdtpC1Input.Size = new System.Drawing.Size(641, 277);
            this.cdtpC1Input.TabIndex = 0;
            this.cdtpC1Input.Text = "C1Input";
            // 
            // c1InputPrimitive1
            // 
            this.c1InputPrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1InputPrimitive1.Location = new System.Drawing.Point(0, 20);
            this.c1InputPrimitive1.Name = "c1InputPrimitive1";
            this.c1InputPrimitive1.Size = new System.Drawing.Size(641, 257);
            this.c1InputPrimitive1.TabIndex = 0;
            // 
            // cdtMain
            // 
            this.cdtMain.Controls.Add(this.cdtpC1FlexGrid);
            this.cdtMain.Controls.Add(this.cdtpC1TrueDBGrid);
            this.cdtMain.Controls.Add(this.cdtpSchedule);
            this.cdtMain.Controls.Add(this.cdtpC1Chart);
            this.cdtMain.Controls.Add(this.cdtpC1ReportDesigner);
            this.cdtMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdtMain.Location = new System.Drawing.Point(473, 74);
            this.cdtMain.Name = "cdtMain";
            this.cdtMain.Size = new System.Drawing.Size(461, 349);
            this.cdtMain.TabIndex = 10;
            this.cdtMain.SelectedTabChanged += new System.EventHandler(this.cdtMain_SelectedTabChanged);
            // 
            // cdtpC1FlexGrid
            // 
            this.cdtpC1FlexGrid.Controls.Add(this.c1FlexGridPrimitive1);
            this.cdtpC1FlexGrid.Location = new System.Drawing.Point(1, 24);
            this.cdtpC1FlexGrid.Name = "cdtpC1FlexGrid";
            this.cdtpC1FlexGrid.Size = new System.Drawing.Size(459, 324);
            this.cdtpC1FlexGrid.TabIndex = 0;
            this.cdtpC1FlexGrid.Text = "C1FlexGrid";
            // 
            // c1FlexGridPrimitive1
            // 
            this.c1FlexGridPrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridPrimitive1.Location = new System.Drawing.Point(0, 0);
            this.c1FlexGridPrimitive1.Name = "c1FlexGridPrimitive1";
            this.c1FlexGridPrimitive1.Size = new System.Drawing.Size(459, 324);
            this.c1FlexGridPrimitive1.TabIndex = 0;
            // 
            // cdtpC1TrueDBGrid
            // 
            this.cdtpC1TrueDBGrid.Controls.Add(this.c1TrueDBGridPrimitive1);
            this.cdtpC1TrueDBGrid.Location = new System.Drawing.Point(1, 24);
            this.cdtpC1TrueDBGrid.Name = "cdtpC1TrueDBGrid";
            this.cdtpC1TrueDBGrid.Size = new System.Drawing.Size(459, 324);
            this.cdtpC1TrueDBGrid.TabIndex = 2;
            this.cdtpC1TrueDBGrid.Text = "C1TrueDBGrid";
            // 
            // c1TrueDBGridPrimitive1
            // 
            this.c1TrueDBGridPrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1TrueDBGridPrimitive1.Location = new System.Drawing.Point(0, 0);
            this.c1TrueDBGridPrimitive1.Name = "c1TrueDBGridPrimitive1";
            this.c1TrueDBGridPrimitive1.Size = new System.Drawing.Size(459, 324);
            this.c1TrueDBGridPrimitive1.TabIndex = 0;
            // 
            // cdtpSchedule
            // 
            this.cdtpSchedule.Controls.Add(this.c1SchedulePrimitive1);
            this.cdtpSchedule.Location = new System.Drawing.Point(1, 24);
            this.cdtpSchedule.Name = "cdtpSchedule";
            this.cdtpSchedule.Size = new System.Drawing.Size(459, 324);
            this.cdtpSchedule.TabIndex = 1;
            this.cdtpSchedule.Text = "C1Schedule";
            // 
            // c1SchedulePrimitive1
            // 
            this.c1SchedulePrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1SchedulePrimitive1.Location = new System.Drawing.Point(0, 0);
            this.c1SchedulePrimitive1.Name = "c1SchedulePrimitive1";
            this.c1SchedulePrimitive1.Size = new System.Drawing.Size(459, 324);
            this.c1SchedulePrimitive1.TabIndex = 0;
            // 
            // cdtpC1Chart
            // 
            this.cdtpC1Chart.Controls.Add(this.c1ChartPrimitive1);
            this.cdtpC1Chart.Location = new System.Drawing.Point(1, 24);
            this.cdtpC1Chart.Name = "cdtpC1Chart";
            this.cdtpC1Chart.Size = new System.Drawing.Size(459, 324);
            this.cdtpC1Chart.TabIndex = 3;
            this.cdtpC1Chart.Text = "C1Chart";
            // 
            // c1ChartPrimitive1
            // 
            this.c1ChartPrimitive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1ChartPrimitive1.Location = new System.Drawing.Point(0, 0);
            this.c1ChartPrimitive1.Name = "c1ChartPrimitive1";
            this.c1ChartPrimitive1.Size = new System.Drawing.Size(459, 324);
            this.c1ChartPrimitive1.TabIndex = 1;
            // 
            // cdtpC1ReportDesigner
            // 
            this.cdtpC1ReportDesigner.Controls.Add(this.c1ReportDesignerPreview1);
            this.cdtpC1ReportDesigner.Location = new System.Drawing.Point(1, 24);
            this.cdtpC1ReportDesigner.Name = "cdtpC1ReportDesigner";
            this.cdtpC1ReportDesigner.Size = new System.Drawing.Size(459, 324);
            this.cdtpC1ReportDesigner.TabIndex = 4;
            this.cdtpC1ReportDesigner.Text = "C1ReportDesigner";
            // 
            // c1ReportDesignerPreview1
            // 
            this.c1ReportDesignerPreview1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1ReportDesignerPreview1.Location = new System.Drawing.Point(0, 0);
            this.c1ReportDesignerPreview1.Name = "c1ReportDesignerPreview1";
            this.c1ReportDesignerPreview1.Size = new System.Drawing.Size(459, 324);
            this.c1ReportDesignerPreview1.TabIndex = 0;
            // 
            // c1NavBarPrimitiveNew1
            // 
            this.c1NavBarPrimitiveNew1.AutoSize = true;
            this.c1NavBarPrimitiveNew1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.c1NavBarPrimitiveNew1.Dock = System.Windows.Forms.DockStyle.Left;
            this.c1NavBarPrimitiveNew1.Location = new System.Drawing.Point(0, 74);
            this.c1NavBarPrimitiveNew1.Name = "c1NavBarPrimitiveNew1";
            this.c1NavBarPrimitiveNew1.Size = new System.Drawing.Size(266, 629);
            this.c1NavBarPrimitiveNew1.TabIndex = 3;
            // 
            // c1StatusBarPrimitive1
            // 
            this.c1StatusBarPrimitive1.AutoSize = true;
            this.c1StatusBarPrimitive1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.c1StatusBarPrimitive1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.c1StatusBarPrimitive1.Location = new System.Drawing.Point(0, 703);
            this.c1StatusBarPrimitive1.Name = "c1StatusBarPrimitive1";
            this.c1StatusBarPrimitive1.Size = new System.Drawing.Size(1227, 23);
            this.c1StatusBarPrimitive1.TabIndex = 17;
            // 
            // C1CommandBasedPreviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1227, 726);
            this.Controls.Add(this.cdtMain);
            this.Controls.Add(this.ccdLeft);
            this.Controls.Add(this.ccdBottom);
            this.Controls.Add(this.ccdRight);
            this.Controls.Add(this.c1NavBarPrimitiveNew1);
            this.Controls.Add(this.ccdTop);
            this.Controls.Add(this.c1MainMenuPrimitive1);
            this.Controls.Add(this.c1StatusBarPrimitive1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "C1CommandBasedPreviewForm";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Regular Form, C1Command Main Menu";
            ((System.ComponentModel.ISupportInitialize)(this.ccdTop)).EndInit();
            this.ccdTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccdRight)).EndInit();
            this.ccdRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cdtRight)).EndInit();
            this.cdtRight.ResumeLayout(false);
            this.cdtpC1ControlsSettings.ResumeLayout(false);
            this.cdtpOutBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ccdLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ccdBottom)).EndInit();
            this.ccdBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cdtBottom)).EndInit();
            this.cdtBottom.ResumeLayout(false);
            this.cdtpC1Input.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cdtMain)).EndInit();
            this.cdtMain.ResumeLayout(false);
            this.cdtpC1FlexGrid.ResumeLayout(false);
            this.cdtpC1TrueDBGrid.ResumeLayout(false);
            this.cdtpSchedule.ResumeLayout(false);
            this.cdtpC1Chart.ResumeLayout(false);
            this.cdtpC1ReportDesigner.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
