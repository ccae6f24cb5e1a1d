/*
 * Shows a report designer with a ribbon docked above it, so a chosen theme can be previewed on
 * both. The constructor builds the ribbon's three tabs (Design, Arrange, Page Setup), its
 * application menu, quick access toolbar and help button, then localizes the control. When no Site
 * is set, it loads a sample report from an embedded resource and locks its title label. ApplyTheme
 * passes the current Theme to the ribbon and the designer. The static Caption and Tooltip give the
 * explorer tree its text without creating an instance.
 */
using System.Reflection;
using SmartAssembly.Attributes;
using System.Windows.Forms;
using C1.Win.C1Ribbon;
using C1.Win.C1Command;
using GardeRel.Utils;
using C1.Win.C1Themes;
using C1.Win.C1Chart;
using C1.Win.C1Chart3D;
using C1.Win.C1InputPanel;
using C1.Win.C1Schedule;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using C1.Win.C1SplitContainer;
using C1.Win.C1TrueDBGrid;
using C1.Win.C1ReportDesigner;
using System.Drawing;

namespace GardeRel.Controls.PreviewControls
{
	/// <summary>
	/// Preview control wrapper for C1ReportDesigner.
	/// </summary>
	[Obfuscation(Exclude = true, ApplyToMembers = true)]
	[DoNotObfuscateType]
	public class C1ReportDesignerPreview : ThemePreviewBase
	{
		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Ribbon docked at the top, 146 pixels high. It holds the three tabs and receives the
		/// theme in ApplyTheme.
		/// </summary>
		private C1.Win.C1Ribbon.C1Ribbon rbnMain;
		private C1.Win.C1Ribbon.RibbonApplicationMenu ramMain;
		private C1.Win.C1Ribbon.RibbonButton rbtnOptions;
		private C1.Win.C1Ribbon.RibbonButton rbtnSaveAndExit;
		private C1.Win.C1Ribbon.RibbonButton rbtnCancelAndExit;
		private C1.Win.C1Ribbon.RibbonButton rbtnExit;
		private C1.Win.C1Ribbon.RibbonButton rbtnNew;
		private C1.Win.C1Ribbon.RibbonButton rbtnOpen;
		private C1.Win.C1Ribbon.RibbonButton rbtnClose;
		private C1.Win.C1Ribbon.RibbonButton rbtnSave;
		private C1.Win.C1Ribbon.RibbonButton rbtnSaveAs;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1;
		private C1.Win.C1Ribbon.RibbonButton rbtnImport;
		private C1.Win.C1Ribbon.RibbonButton rbtnExport;
		private C1.Win.C1Ribbon.RibbonListItem ribbonListItem1;
		private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
		private C1.Win.C1Ribbon.RibbonListItem ribbonListItem2;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator2;
		/// <summary>
		/// Config toolbar that holds only the Help split button, rbtnAbout.
		/// </summary>
		private C1.Win.C1Ribbon.RibbonConfigToolBar ribbonConfigToolBar1;
		private C1.Win.C1Ribbon.RibbonSplitButton rbtnAbout;
		private C1.Win.C1Ribbon.RibbonButton rbtnHelpContents;
		private C1.Win.C1Ribbon.RibbonButton rbtnCheckForUpdates;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator15;
		private C1.Win.C1Ribbon.RibbonButton rbtnAbout2;
		/// <summary>
		/// The quick access toolbar links to rbtnUndo1, the same button instance that sits in the
		/// Design tab's Edit group.
		/// </summary>
		private C1.Win.C1Ribbon.RibbonQat ribbonQat1;
		/// <summary>
		/// Each tab has its own Edit group built from separate button instances (suffixes 1, 2 and
		/// 3). Matching buttons share the same Tag values, such as "Undo" or "Paste".
		/// </summary>
		private C1.Win.C1Ribbon.RibbonTab rtDesign;
		private C1.Win.C1Ribbon.RibbonGroup rgEdit1;
		private C1.Win.C1Ribbon.RibbonButton rbtnPreview1;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator11;
		private C1.Win.C1Ribbon.RibbonButton rbtnPaste1;
		private C1.Win.C1Ribbon.RibbonButton rbtnCut1;
		private C1.Win.C1Ribbon.RibbonButton rbtnCopy1;
		private C1.Win.C1Ribbon.RibbonButton rbtnDelete1;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator3;
		private C1.Win.C1Ribbon.RibbonButton rbtnUndo1;
		private C1.Win.C1Ribbon.RibbonButton rbtnRedo1;
		private C1.Win.C1Ribbon.RibbonGroup rgFont;
		private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar1;
		private C1.Win.C1Ribbon.RibbonFontComboBox rcbFontName;
		private C1.Win.C1Ribbon.RibbonComboBox rcbFontSize;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator5;
		private C1.Win.C1Ribbon.RibbonButton rbtnFontSizeUp;
		private C1.Win.C1Ribbon.RibbonButton rbtnFontSizeDown;
		private C1.Win.C1Ribbon.RibbonToolBar ribbonToolBar2;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnFontBold;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnFontItalic;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnFontUnderline;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator8;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnTextAlignLeft;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnTextAlignCenter;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnTextAlignRight;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnTextAlignJustify;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator4;
		private C1.Win.C1Ribbon.RibbonColorPicker rbtnTextColor;
		private C1.Win.C1Ribbon.RibbonColorPicker rbtnFillColor;
		private C1.Win.C1Ribbon.RibbonGroup rgReport;
		private C1.Win.C1Ribbon.RibbonButton rbtnGroupSort;
		private C1.Win.C1Ribbon.RibbonButton rbtnDatabase;
		private C1.Win.C1Ribbon.RibbonButton rbtnReportInfo;
		private C1.Win.C1Ribbon.RibbonGroup rgFields;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldArrow;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator12;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldDataField;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldLabel;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator13;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldCheckBox;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldBarCode;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldRtf;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldCalculated;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldCommonCalculated;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldUnboundPicture;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldBoundPicture;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldLine;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldRectangle;
		private C1.Win.C1Ribbon.RibbonMenu rbtnFieldSubReport;
		private C1.Win.C1Ribbon.RibbonButton rbtnFieldPageBreak;
		private C1.Win.C1Ribbon.RibbonGroup rgTools;
		private C1.Win.C1Ribbon.RibbonButton rbtnShowPropertyGrid;
		private C1.Win.C1Ribbon.RibbonButton rbtnShowFieldList;
		private C1.Win.C1Ribbon.RibbonTab rtArrange;
		private C1.Win.C1Ribbon.RibbonGroup rgEdit2;
		private C1.Win.C1Ribbon.RibbonButton rbtnPreview2;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator111;
		private C1.Win.C1Ribbon.RibbonButton rbtnPaste2;
		private C1.Win.C1Ribbon.RibbonButton rbtnCut2;
		private C1.Win.C1Ribbon.RibbonButton rbtnCopy2;
		private C1.Win.C1Ribbon.RibbonButton rbtnDelete2;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator31;
		private C1.Win.C1Ribbon.RibbonButton rbtnUndo2;
		private C1.Win.C1Ribbon.RibbonButton rbtnRedo2;
		private C1.Win.C1Ribbon.RibbonGroup rgAutoFormat;
		private C1.Win.C1Ribbon.RibbonButton rbtnStyles;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator6;
		private C1.Win.C1Ribbon.RibbonButton rbtnApplyStyleToSelection;
		private C1.Win.C1Ribbon.RibbonButton rbtnFormatAsTableRow;
		private C1.Win.C1Ribbon.RibbonGroup rgGrid;
		private C1.Win.C1Ribbon.RibbonButton rbtnGridProperties;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator16;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnSnapToGrid;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnShowGrid;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnLockFields;
		private C1.Win.C1Ribbon.RibbonGroup rgControlAlignment;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignLeft;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignRight;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignCenter;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignTop;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignBottom;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignMiddle;
		private C1.Win.C1Ribbon.RibbonGroup rgPosition;
		private C1.Win.C1Ribbon.RibbonButton rbtnBringToFront;
		private C1.Win.C1Ribbon.RibbonButton rbtnSendToBack;
		private C1.Win.C1Ribbon.RibbonButton rbtnEqualHorizontalSpacing;
		private C1.Win.C1Ribbon.RibbonButton rbtnIncreaseHorizontalSpacing;
		private C1.Win.C1Ribbon.RibbonButton rbtnDecreaseHorizontalSpacing;
		private C1.Win.C1Ribbon.RibbonButton rbtnEqualVerticalSpacing;
		private C1.Win.C1Ribbon.RibbonButton rbtnIncreaseVerticalSpacing;
		private C1.Win.C1Ribbon.RibbonButton rbtnDecreaseVerticalSpacing;
		private C1.Win.C1Ribbon.RibbonGroup rgSize;
		private C1.Win.C1Ribbon.RibbonButton rbtnAlignToGrid;
		private C1.Win.C1Ribbon.RibbonButton rbtnHeightToTallest;
		private C1.Win.C1Ribbon.RibbonButton rbtnHeightToShortest;
		private C1.Win.C1Ribbon.RibbonButton rbtnSizeToGrid;
		private C1.Win.C1Ribbon.RibbonButton rbtnWidthToWidest;
		private C1.Win.C1Ribbon.RibbonButton rbtnWidthToNarrowest;
		private C1.Win.C1Ribbon.RibbonTab rtPageSetup;
		private C1.Win.C1Ribbon.RibbonGroup rgEdit3;
		private C1.Win.C1Ribbon.RibbonButton rbtnPreview3;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator1111;
		private C1.Win.C1Ribbon.RibbonButton rbtnPaste3;
		private C1.Win.C1Ribbon.RibbonButton rbtnCut3;
		private C1.Win.C1Ribbon.RibbonButton rbtnCopy3;
		private C1.Win.C1Ribbon.RibbonButton rbtnDelete3;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator311;
		private C1.Win.C1Ribbon.RibbonButton rbtnUndo3;
		private C1.Win.C1Ribbon.RibbonButton rbtnRedo3;
		private C1.Win.C1Ribbon.RibbonGroup rgPageLayout1;
		/// <summary>
		/// Hidden at setup (Visible = false), so the Page Layout group shows only the orientation
		/// and Page Setup buttons.
		/// </summary>
		private C1.Win.C1Ribbon.RibbonSplitButton rbtnPageSize1;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnPagePortrait1;
		private C1.Win.C1Ribbon.RibbonToggleButton rbtnPageLandscape1;
		private C1.Win.C1Ribbon.RibbonSeparator ribbonSeparator14;
		private C1.Win.C1Ribbon.RibbonButton rbtnPageSetup1;
		/// <summary>
		/// Fills the space under the ribbon and hosts the sample report loaded in the constructor.
		/// </summary>
		private C1.Win.C1ReportDesigner.C1ReportDesigner crdMain;

		/// <summary>
		/// Initializes a new instance of <see cref="C1ReportDesignerPreview" /> class.
		/// </summary>
		public C1ReportDesignerPreview()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Localize controls
			C1.Win.Localization.StringsManager.LocalizeControl(typeof(Strings), this, typeof(C1ReportDesignerPreview));

			// The sample report is loaded only when Site is null at this point. Otherwise the
			// designer is left without a report.
			if (this.Site == null)
			{
				C1.C1Report.C1Report report = new C1.C1Report.C1Report();
				// The report XML is read from the tool's own assembly. The using block closes the
				// stream right after Load, so Load must read everything it needs before returning.
				using (System.IO.Stream stm = Utils.Utils.GardeRelAssembly.GetManifestResourceStream("GardeRel.Resources.CommonTasks.xml"))
				{
					// The second argument picks one named report from the XML file, which may hold
					// several.
					report.Load(stm, "01: Alternating Background (Greenbar report)");
				}
				// The report is assigned before the field lookup, because the lookup goes through
				// crdMain.Report.
				this.crdMain.Report = report;
				// Looks up the title label by its name in the sample report's field collection.
				C1.C1Report.Field titleLbl = crdMain.Report.Fields["titleLbl"];
				// Moves the label to Left = 300 and shrinks it by 400 in the report's own units.
				// For example, a width of 9000 becomes 8600, so the right edge ends at 8900.
				titleLbl.Left = 300;
				titleLbl.Width = titleLbl.Width - 400;
				// Appends a marker so the preview shows which field cannot be edited.
				titleLbl.Text += " (locked)";
				// All layout and text changes come before this call, so the field is locked in its
				// final position and wording.
				crdMain.LockField(titleLbl);
			}
		}

        /// <summary>
        /// Update current theme on all panels.
        /// </summary>
        public override void ApplyTheme()
        {
            // The base class handles the theme first; then the theme is pushed to the child
            // controls.
            base.ApplyTheme();

            // The ribbon gets the theme through an explicit call here.
            rbnMain.ThemeChanged(this.Theme);

			// The designer surface gets the same Theme instance, so it matches the ribbon.
			crdMain.ThemeChanged(this.Theme);
        }

        /// <summary>
        /// Caption displayed in the Control Explorer tree-view.
        /// </summary>
        public static string Caption
        {
            // Static, so the explorer tree can read the caption without building this heavy
            // control.
            get
            {
                // Comes from the localized Strings resources, so it follows the UI language.
                return Strings.C1ReportDesignerPreview.Caption;
            }
        }

        /// <summary>
        /// Tooltip displayed in the Control Explorer tree-view.
        /// </summary>
        public static string Tooltip
        {
            // Static for the same reason as Caption.
            get
            {
                // Localized tooltip text from the same Strings resources.
                return Strings.C1ReportDesignerPreview.Tooltip;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				// Guards against a null container.
				if (components != null)
				{
					// Disposing the container releases every component registered in it.
					components.Dispose();
				}
			}
			// The base runs last, so it also disposes the child controls added in
			// InitializeComponent.
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(C1ReportDesignerPreview));
            this.rbnMain = new C1.Win.C1Ribbon.C1Ribbon();
            this.ramMain = new C1.Win.C1Ribbon.RibbonApplicationMenu();
            this.rbtnOptions = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnSaveAndExit = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCancelAndExit = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnExit = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnNew = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnOpen = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnClose = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnSave = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnSaveAs = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator1 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnImport = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnExport = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonListItem1 = new C1.Win.C1Ribbon.RibbonListItem();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonListItem2 = new C1.Win.C1Ribbon.RibbonListItem();
            this.ribbonSeparator2 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.ribbonConfigToolBar1 = new C1.Win.C1Ribbon.RibbonConfigToolBar();
            this.rbtnAbout = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.rbtnHelpContents = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCheckForUpdates = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator15 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnAbout2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonQat1 = new C1.Win.C1Ribbon.RibbonQat();
            this.rbtnUndo1 = new C1.Win.C1Ribbon.RibbonButton();
            this.rtDesign = new C1.Win.C1Ribbon.RibbonTab();
            this.rgEdit1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnPreview1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator11 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnPaste1 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCut1 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCopy1 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnDelete1 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator3 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnRedo1 = new C1.Win.C1Ribbon.RibbonButton();
            this.rgFont = new C1.Win.C1Ribbon.RibbonGroup();
            this.ribbonToolBar1 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.rcbFontName = new C1.Win.C1Ribbon.RibbonFontComboBox();
            this.rcbFontSize = new C1.Win.C1Ribbon.RibbonComboBox();
            this.ribbonSeparator5 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnFontSizeUp = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnFontSizeDown = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonToolBar2 = new C1.Win.C1Ribbon.RibbonToolBar();
            this.rbtnFontBold = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnFontItalic = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnFontUnderline = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator8 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnTextAlignLeft = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnTextAlignCenter = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnTextAlignRight = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnTextAlignJustify = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator4 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnTextColor = new C1.Win.C1Ribbon.RibbonColorPicker();
            this.rbtnFillColor = new C1.Win.C1Ribbon.RibbonColorPicker();
            this.rgReport = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnGroupSort = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnDatabase = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnReportInfo = new C1.Win.C1Ribbon.RibbonButton();
            this.rgFields = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnFieldArrow = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator12 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnFieldDataField = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldLabel = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator13 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnFieldCheckBox = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldBarCode = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldRtf = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldCalculated = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnFieldCommonCalculated = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldUnboundPicture = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnFieldBoundPicture = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldLine = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnFieldRectangle = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnFieldSubReport = new C1.Win.C1Ribbon.RibbonMenu();
            this.rbtnFieldPageBreak = new C1.Win.C1Ribbon.RibbonButton();
            this.rgTools = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnShowPropertyGrid = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnShowFieldList = new C1.Win.C1Ribbon.RibbonButton();
            this.rtArrange = new C1.Win.C1Ribbon.RibbonTab();
            this.rgEdit2 = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnPreview2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator111 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnPaste2 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCut2 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCopy2 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnDelete2 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator31 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnUndo2 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnRedo2 = new C1.Win.C1Ribbon.RibbonButton();
            this.rgAutoFormat = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnStyles = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator6 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnApplyStyleToSelection = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnFormatAsTableRow = new C1.Win.C1Ribbon.RibbonButton();
            this.rgGrid = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnGridProperties = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator16 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnSnapToGrid = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnShowGrid = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnLockFields = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rgControlAlignment = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnAlignLeft = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnAlignRight = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnAlignCenter = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnAlignTop = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnAlignBottom = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnAlignMiddle = new C1.Win.C1Ribbon.RibbonButton();
            this.rgPosition = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnBringToFront = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnSendToBack = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnEqualHorizontalSpacing = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnIncreaseHorizontalSpacing = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnDecreaseHorizontalSpacing = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnEqualVerticalSpacing = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnIncreaseVerticalSpacing = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnDecreaseVerticalSpacing = new C1.Win.C1Ribbon.RibbonButton();
            this.rgSize = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnAlignToGrid = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnHeightToTallest = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnHeightToShortest = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnSizeToGrid = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnWidthToWidest = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnWidthToNarrowest = new C1.Win.C1Ribbon.RibbonButton();
            this.rtPageSetup = new C1.Win.C1Ribbon.RibbonTab();
            this.rgEdit3 = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnPreview3 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator1111 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnPaste3 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCut3 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnCopy3 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnDelete3 = new C1.Win.C1Ribbon.RibbonButton();
            this.ribbonSeparator311 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnUndo3 = new C1.Win.C1Ribbon.RibbonButton();
            this.rbtnRedo3 = new C1.Win.C1Ribbon.RibbonButton();
            this.rgPageLayout1 = new C1.Win.C1Ribbon.RibbonGroup();
            this.rbtnPageSize1 = new C1.Win.C1Ribbon.RibbonSplitButton();
            this.rbtnPagePortrait1 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.rbtnPageLandscape1 = new C1.Win.C1Ribbon.RibbonToggleButton();
            this.ribbonSeparator14 = new C1.Win.C1Ribbon.RibbonSeparator();
            this.rbtnPageSetup1 = new C1.Win.C1Ribbon.RibbonButton();
            this.crdMain = new C1.Win.C1ReportDesigner.C1ReportDesigner();
            ((System.ComponentModel.ISupportInitialize)(this.rbnMain)).BeginInit();
            this.SuspendLayout();
            // 
            // rbnMain
            // 
            this.rbnMain.ApplicationMenuHolder = this.ramMain;
            this.rbnMain.ConfigToolBarHolder = this.ribbonConfigToolBar1;
            this.rbnMain.Location = new System.Drawing.Point(0, 0);
            this.rbnMain.Name = "rbnMain";
            this.rbnMain.QatHolder = this.ribbonQat1;
            this.rbnMain.Size = new System.Drawing.Size(1083, 146);
            this.rbnMain.Tabs.Add(this.rtDesign);
            this.rbnMain.Tabs.Add(this.rtArrange);
            this.rbnMain.Tabs.Add(this.rtPageSetup);
            // 
            // ramMain
            // 
            this.ramMain.BottomPaneItems.Add(this.rbtnOptions);
            this.ramMain.BottomPaneItems.Add(this.rbtnSaveAndExit);
            this.ramMain.BottomPaneItems.Add(this.rbtnCancelAndExit);
            this.ramMain.BottomPaneItems.Add(this.rbtnExit);
            this.ramMain.LeftPaneItems.Add(this.rbtnNew);
            this.ramMain.LeftPaneItems.Add(this.rbtnOpen);
            this.ramMain.LeftPaneItems.Add(this.rbtnClose);
            this.ramMain.LeftPaneItems.Add(this.rbtnSave);
            this.ramMain.LeftPaneItems.Add(this.rbtnSaveAs);
            this.ramMain.LeftPaneItems.Add(this.ribbonSeparator1);
            this.ramMain.LeftPaneItems.Add(this.rbtnImport);
            this.ramMain.LeftPaneItems.Add(this.rbtnExport);
            this.ramMain.Name = "ramMain";
            this.ramMain.RightPaneItems.Add(this.ribbonListItem1);
            this.ramMain.RightPaneItems.Add(this.ribbonListItem2);
            // 
            // rbtnOptions
            // 
            this.rbtnOptions.Name = "rbtnOptions";
            this.rbtnOptions.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnOptions.SmallImage")));
            this.rbtnOptions.Text = "&Options...";
            this.rbtnOptions.ToolTip = "Options";
            // 
            // rbtnSaveAndExit
            // 
            this.rbtnSaveAndExit.Name = "rbtnSaveAndExit";
            this.rbtnSaveAndExit.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnSaveAndExit.SmallImage")));
            this.rbtnSaveAndExit.Text = "Save && Exit";
            this.rbtnSaveAndExit.ToolTip = "Save changes and exit";
            this.rbtnSaveAndExit.Visible = false;
            // 
            // rbtnCancelAndExit
            // 
            this.rbtnCancelAndExit.Name = "rbtnCancelAndExit";
            this.rbtnCancelAndExit.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCancelAndExit.SmallImage")));
            this.rbtnCancelAndExit.Text = "Cancel && Exit";
            this.rbtnCancelAndExit.ToolTip = "Cancel changes and exit";
            this.rbtnCancelAndExit.Visible = false;
            // 
            // rbtnExit
            // 
            this.rbtnExit.Name = "rbtnExit";
            this.rbtnExit.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnExit.SmallImage")));
            this.rbtnExit.Text = "E&xit";
            this.rbtnExit.ToolTip = "Exit";
            // 
            // rbtnNew
            // 
            this.rbtnNew.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnNew.LargeImage")));
            this.rbtnNew.Name = "rbtnNew";
            this.rbtnNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnNew.SmallImage")));
            this.rbtnNew.Tag = "New";
            this.rbtnNew.Text = "&New";
            this.rbtnNew.ToolTip = "New report definition file (Ctrl+N)";
            // 
            // rbtnOpen
            // 
            this.rbtnOpen.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnOpen.LargeImage")));
            this.rbtnOpen.Name = "rbtnOpen";
            this.rbtnOpen.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnOpen.SmallImage")));
            this.rbtnOpen.Tag = "Open";
            this.rbtnOpen.Text = "&Open...";
            this.rbtnOpen.ToolTip = "Open report definition file (Ctrl+O)";
            // 
            // rbtnClose
            // 
            this.rbtnClose.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnClose.LargeImage")));
            this.rbtnClose.Name = "rbtnClose";
            this.rbtnClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnClose.SmallImage")));
            this.rbtnClose.Tag = "Close";
            this.rbtnClose.Text = "&Close";
            this.rbtnClose.ToolTip = "Close report definition file";
            // 
            // rbtnSave
            // 
            this.rbtnSave.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnSave.LargeImage")));
            this.rbtnSave.Name = "rbtnSave";
            this.rbtnSave.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnSave.SmallImage")));
            this.rbtnSave.Tag = "Save";
            this.rbtnSave.Text = "&Save";
            this.rbtnSave.ToolTip = "Save report definition file (Ctrl+S)";
            // 
            // rbtnSaveAs
            // 
            this.rbtnSaveAs.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnSaveAs.LargeImage")));
            this.rbtnSaveAs.Name = "rbtnSaveAs";
            this.rbtnSaveAs.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnSaveAs.SmallImage")));
            this.rbtnSaveAs.Tag = "SaveAs";
            this.rbtnSaveAs.Text = "Save &As...";
            this.rbtnSaveAs.ToolTip = "Save report definition in another file";
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // rbtnImport
            // 
            this.rbtnImport.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnImport.LargeImage")));
            this.rbtnImport.Name = "rbtnImport";
            this.rbtnImport.Tag = "Import";
            this.rbtnImport.Text = "&Import...";
            this.rbtnImport.ToolTip = "Import report definition file";
            // 
            // rbtnExport
            // 
            this.rbtnExport.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnExport.LargeImage")));
            this.rbtnExport.Name = "rbtnExport";
            this.rbtnExport.Tag = "Export";
            this.rbtnExport.Text = "&Export...";
            this.rbtnExport.ToolTip = "Export the current report";
            // 
            // ribbonListItem1
            // 
            this.ribbonListItem1.AllowSelection = false;
            this.ribbonListItem1.Items.Add(this.ribbonLabel1);
            this.ribbonListItem1.Name = "ribbonListItem1";
            // 
            // ribbonLabel1
            // 
            this.ribbonLabel1.Name = "ribbonLabel1";
            this.ribbonLabel1.Text = "Recent files";
            // 
            // ribbonListItem2
            // 
            this.ribbonListItem2.Items.Add(this.ribbonSeparator2);
            this.ribbonListItem2.Name = "ribbonListItem2";
            // 
            // ribbonSeparator2
            // 
            this.ribbonSeparator2.Name = "ribbonSeparator2";
            // 
            // ribbonConfigToolBar1
            // 
            this.ribbonConfigToolBar1.Items.Add(this.rbtnAbout);
            this.ribbonConfigToolBar1.Name = "ribbonConfigToolBar1";
            // 
            // rbtnAbout
            // 
            this.rbtnAbout.Items.Add(this.rbtnHelpContents);
            this.rbtnAbout.Items.Add(this.rbtnCheckForUpdates);
            this.rbtnAbout.Items.Add(this.ribbonSeparator15);
            this.rbtnAbout.Items.Add(this.rbtnAbout2);
            this.rbtnAbout.Name = "rbtnAbout";
            this.rbtnAbout.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAbout.SmallImage")));
            this.rbtnAbout.ToolTip = "Help";
            // 
            // rbtnHelpContents
            // 
            this.rbtnHelpContents.Name = "rbtnHelpContents";
            this.rbtnHelpContents.Text = "Online help...";
            // 
            // rbtnCheckForUpdates
            // 
            this.rbtnCheckForUpdates.Name = "rbtnCheckForUpdates";
            this.rbtnCheckForUpdates.Text = "Check for updates";
            // 
            // ribbonSeparator15
            // 
            this.ribbonSeparator15.Name = "ribbonSeparator15";
            // 
            // rbtnAbout2
            // 
            this.rbtnAbout2.Name = "rbtnAbout2";
            this.rbtnAbout2.Text = "About C1ReportDesigner...";
            // 
            // ribbonQat1
            // 
            this.ribbonQat1.ItemLinks.Add(this.rbtnUndo1);
            this.ribbonQat1.Name = "ribbonQat1";
            // 
            // rbtnUndo1
            // 
            this.rbtnUndo1.Name = "rbtnUndo1";
            this.rbtnUndo1.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnUndo1.SmallImage")));
            this.rbtnUndo1.Tag = "Undo";
            this.rbtnUndo1.Text = "Undo";
            this.rbtnUndo1.ToolTip = "Undo (Ctrl+Z)";
            // 
            // rtDesign
            // 
            this.rtDesign.Groups.Add(this.rgEdit1);
            this.rtDesign.Groups.Add(this.rgFont);
            this.rtDesign.Groups.Add(this.rgReport);
            this.rtDesign.Groups.Add(this.rgFields);
            this.rtDesign.Groups.Add(this.rgTools);
            this.rtDesign.Name = "rtDesign";
            this.rtDesign.Text = "Design";
            // 
            // rgEdit1
            // 
            this.rgEdit1.Items.Add(this.rbtnPreview1);
            this.rgEdit1.Items.Add(this.ribbonSeparator11);
            this.rgEdit1.Items.Add(this.rbtnPaste1);
            this.rgEdit1.Items.Add(this.rbtnCut1);
            this.rgEdit1.Items.Add(this.rbtnCopy1);
            this.rgEdit1.Items.Add(this.rbtnDelete1);
            this.rgEdit1.Items.Add(this.ribbonSeparator3);
            this.rgEdit1.Items.Add(this.rbtnUndo1);
            this.rgEdit1.Items.Add(this.rbtnRedo1);
            this.rgEdit1.Name = "rgEdit1";
            this.rgEdit1.Text = "Edit";
            // 
            // rbtnPreview1
            // 
            this.rbtnPreview1.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPreview1.LargeImage")));
            this.rbtnPreview1.Name = "rbtnPreview1";
            this.rbtnPreview1.Tag = "Preview";
            this.rbtnPreview1.Text = "Preview";
            this.rbtnPreview1.ToolTip = "Preview (F5)";
            // 
            // ribbonSeparator11
            // 
            this.ribbonSeparator11.Name = "ribbonSeparator11";
            // 
            // rbtnPaste1
            // 
            this.rbtnPaste1.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste1.LargeImage")));
            this.rbtnPaste1.Name = "rbtnPaste1";
            this.rbtnPaste1.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste1.SmallImage")));
            this.rbtnPaste1.Tag = "Paste";
            this.rbtnPaste1.Text = "Paste";
            this.rbtnPaste1.ToolTip = "Paste (Ctrl+V)";
            // 
            // rbtnCut1
            // 
            this.rbtnCut1.Name = "rbtnCut1";
            this.rbtnCut1.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCut1.SmallImage")));
            this.rbtnCut1.Tag = "Cut";
            this.rbtnCut1.Text = "Cut";
            this.rbtnCut1.ToolTip = "Cut (Ctrl+X)";
            // 
            // rbtnCopy1
            // 
            this.rbtnCopy1.Name = "rbtnCopy1";
            this.rbtnCopy1.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCopy1.SmallImage")));
            this.rbtnCopy1.Tag = "Copy";
            this.rbtnCopy1.Text = "Copy";
            this.rbtnCopy1.ToolTip = "Copy (Ctrl+C)";
            // 
            // rbtnDelete1
            // 
            this.rbtnDelete1.Name = "rbtnDelete1";
            this.rbtnDelete1.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnDelete1.SmallImage")));
            this.rbtnDelete1.Tag = "Delete";
            this.rbtnDelete1.Text = "Delete";
            this.rbtnDelete1.ToolTip = "Delete (Del)";
            // 
            // ribbonSeparator3
            // 
            this.ribbonSeparator3.Name = "ribbonSeparator3";
            // 
            // rbtnRedo1
            // 
            this.rbtnRedo1.Name = "rbtnRedo1";
            this.rbtnRedo1.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnRedo1.SmallImage")));
            this.rbtnRedo1.Tag = "Redo";
            this.rbtnRedo1.Text = "Redo";
            this.rbtnRedo1.ToolTip = "Redo (Ctrl+Y)";
            // 
            // rgFont
            // 
            this.rgFont.Items.Add(this.ribbonToolBar1);
            this.rgFont.Items.Add(this.ribbonToolBar2);
            this.rgFont.Name = "rgFont";
            this.rgFont.Text = "Font";
            // 
            // ribbonToolBar1
            // 
            this.ribbonToolBar1.Items.Add(this.rcbFontName);
            this.ribbonToolBar1.Items.Add(this.rcbFontSize);
            this.ribbonToolBar1.Items.Add(this.ribbonSeparator5);
            this.ribbonToolBar1.Items.Add(this.rbtnFontSizeUp);
            this.ribbonToolBar1.Items.Add(this.rbtnFontSizeDown);
            this.ribbonToolBar1.Name = "ribbonToolBar1";
            // 
            // rcbFontName
            // 
            this.rcbFontName.MaxDropDownItems = 15;
            this.rcbFontName.Name = "rcbFontName";
            this.rcbFontName.Tag = "FontName";
            this.rcbFontName.TextAreaWidth = 108;
            // 
            // rcbFontSize
            // 
            this.rcbFontSize.Name = "rcbFontSize";
            this.rcbFontSize.Tag = "FontSize";
            this.rcbFontSize.TextAreaWidth = 40;
            // 
            // ribbonSeparator5
            // 
            this.ribbonSeparator5.Name = "ribbonSeparator5";
            // 
            // rbtnFontSizeUp
            // 
            this.rbtnFontSizeUp.Name = "rbtnFontSizeUp";
            this.rbtnFontSizeUp.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFontSizeUp.SmallImage")));
            this.rbtnFontSizeUp.Tag = "FontSizeUp";
            this.rbtnFontSizeUp.ToolTip = "Increase font size by 1pt";
            // 
            // rbtnFontSizeDown
            // 
            this.rbtnFontSizeDown.Name = "rbtnFontSizeDown";
            this.rbtnFontSizeDown.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFontSizeDown.SmallImage")));
            this.rbtnFontSizeDown.Tag = "FontSizeDown";
            this.rbtnFontSizeDown.ToolTip = "Decrease font size by 1pt";
            // 
            // ribbonToolBar2
            // 
            this.ribbonToolBar2.Items.Add(this.rbtnFontBold);
            this.ribbonToolBar2.Items.Add(this.rbtnFontItalic);
            this.ribbonToolBar2.Items.Add(this.rbtnFontUnderline);
            this.ribbonToolBar2.Items.Add(this.ribbonSeparator8);
            this.ribbonToolBar2.Items.Add(this.rbtnTextAlignLeft);
            this.ribbonToolBar2.Items.Add(this.rbtnTextAlignCenter);
            this.ribbonToolBar2.Items.Add(this.rbtnTextAlignRight);
            this.ribbonToolBar2.Items.Add(this.rbtnTextAlignJustify);
            this.ribbonToolBar2.Items.Add(this.ribbonSeparator4);
            this.ribbonToolBar2.Items.Add(this.rbtnTextColor);
            this.ribbonToolBar2.Items.Add(this.rbtnFillColor);
            this.ribbonToolBar2.Name = "ribbonToolBar2";
            // 
            // rbtnFontBold
            // 
            this.rbtnFontBold.Name = "rbtnFontBold";
            this.rbtnFontBold.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFontBold.SmallImage")));
            this.rbtnFontBold.Tag = "FontBold";
            this.rbtnFontBold.ToolTip = "Bold (Ctrl+B)";
            // 
            // rbtnFontItalic
            // 
            this.rbtnFontItalic.Name = "rbtnFontItalic";
            this.rbtnFontItalic.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFontItalic.SmallImage")));
            this.rbtnFontItalic.Tag = "FontItalic";
            this.rbtnFontItalic.ToolTip = "Italic (Ctrl+I)";
            // 
            // rbtnFontUnderline
            // 
            this.rbtnFontUnderline.Name = "rbtnFontUnderline";
            this.rbtnFontUnderline.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFontUnderline.SmallImage")));
            this.rbtnFontUnderline.Tag = "FontUnderline";
            this.rbtnFontUnderline.ToolTip = "Underline (Ctrl+U)";
            // 
            // ribbonSeparator8
            // 
            this.ribbonSeparator8.Name = "ribbonSeparator8";
            // 
            // rbtnTextAlignLeft
            // 
            this.rbtnTextAlignLeft.Name = "rbtnTextAlignLeft";
            this.rbtnTextAlignLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnTextAlignLeft.SmallImage")));
            this.rbtnTextAlignLeft.Tag = "TextAlignLeft";
            this.rbtnTextAlignLeft.ToolTip = "Align text left";
            // 
            // rbtnTextAlignCenter
            // 
            this.rbtnTextAlignCenter.Name = "rbtnTextAlignCenter";
            this.rbtnTextAlignCenter.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnTextAlignCenter.SmallImage")));
            this.rbtnTextAlignCenter.Tag = "TextAlignCenter";
            this.rbtnTextAlignCenter.ToolTip = "Align text center";
            // 
            // rbtnTextAlignRight
            // 
            this.rbtnTextAlignRight.Name = "rbtnTextAlignRight";
            this.rbtnTextAlignRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnTextAlignRight.SmallImage")));
            this.rbtnTextAlignRight.Tag = "TextAlignRight";
            this.rbtnTextAlignRight.ToolTip = "Align text right";
            // 
            // rbtnTextAlignJustify
            // 
            this.rbtnTextAlignJustify.Name = "rbtnTextAlignJustify";
            this.rbtnTextAlignJustify.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnTextAlignJustify.SmallImage")));
            this.rbtnTextAlignJustify.Tag = "TextAlignJustify";
            this.rbtnTextAlignJustify.ToolTip = "Justify text";
            // 
            // ribbonSeparator4
            // 
            this.ribbonSeparator4.Name = "ribbonSeparator4";
            // 
            // rbtnTextColor
            // 
            this.rbtnTextColor.Color = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.rbtnTextColor.Name = "rbtnTextColor";
            this.rbtnTextColor.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnTextColor.SmallImage")));
            this.rbtnTextColor.Tag = "TextColor";
            this.rbtnTextColor.ToolTip = "Text color";
            // 
            // rbtnFillColor
            // 
            this.rbtnFillColor.Color = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.rbtnFillColor.Name = "rbtnFillColor";
            this.rbtnFillColor.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFillColor.SmallImage")));
            this.rbtnFillColor.Tag = "FillColor";
            this.rbtnFillColor.ToolTip = "Fill color";
            // 
            // rgReport
            // 
            this.rgReport.Items.Add(this.rbtnGroupSort);
            this.rgReport.Items.Add(this.rbtnDatabase);
            this.rgReport.Items.Add(this.rbtnReportInfo);
            this.rgReport.Name = "rgReport";
            this.rgReport.Text = "Data";
            // 
            // rbtnGroupSort
            // 
            this.rbtnGroupSort.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnGroupSort.LargeImage")));
            this.rbtnGroupSort.Name = "rbtnGroupSort";
            this.rbtnGroupSort.Tag = "GroupSort";
            this.rbtnGroupSort.Text = "Sorting and grouping";
            this.rbtnGroupSort.ToolTip = "Sorting and grouping";
            // 
            // rbtnDatabase
            // 
            this.rbtnDatabase.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnDatabase.LargeImage")));
            this.rbtnDatabase.Name = "rbtnDatabase";
            this.rbtnDatabase.Tag = "Database";
            this.rbtnDatabase.Text = "Data Source";
            this.rbtnDatabase.ToolTip = "Data source";
            // 
            // rbtnReportInfo
            // 
            this.rbtnReportInfo.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnReportInfo.LargeImage")));
            this.rbtnReportInfo.Name = "rbtnReportInfo";
            this.rbtnReportInfo.Tag = "ReportInfo";
            this.rbtnReportInfo.Text = "Report Info";
            this.rbtnReportInfo.ToolTip = "Report info";
            // 
            // rgFields
            // 
            this.rgFields.Items.Add(this.rbtnFieldArrow);
            this.rgFields.Items.Add(this.ribbonSeparator12);
            this.rgFields.Items.Add(this.rbtnFieldDataField);
            this.rgFields.Items.Add(this.rbtnFieldLabel);
            this.rgFields.Items.Add(this.ribbonSeparator13);
            this.rgFields.Items.Add(this.rbtnFieldCheckBox);
            this.rgFields.Items.Add(this.rbtnFieldBarCode);
            this.rgFields.Items.Add(this.rbtnFieldRtf);
            this.rgFields.Items.Add(this.rbtnFieldCalculated);
            this.rgFields.Items.Add(this.rbtnFieldCommonCalculated);
            this.rgFields.Items.Add(this.rbtnFieldUnboundPicture);
            this.rgFields.Items.Add(this.rbtnFieldBoundPicture);
            this.rgFields.Items.Add(this.rbtnFieldLine);
            this.rgFields.Items.Add(this.rbtnFieldRectangle);
            this.rgFields.Items.Add(this.rbtnFieldSubReport);
            this.rgFields.Items.Add(this.rbtnFieldPageBreak);
            this.rgFields.Name = "rgFields";
            this.rgFields.Text = "Fields";
            // 
            // rbtnFieldArrow
            // 
            this.rbtnFieldArrow.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldArrow.LargeImage")));
            this.rbtnFieldArrow.Name = "rbtnFieldArrow";
            this.rbtnFieldArrow.Text = "Arrow";
            this.rbtnFieldArrow.ToolTip = "Arrow";
            // 
            // ribbonSeparator12
            // 
            this.ribbonSeparator12.Name = "ribbonSeparator12";
            // 
            // rbtnFieldDataField
            // 
            this.rbtnFieldDataField.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldDataField.LargeImage")));
            this.rbtnFieldDataField.Name = "rbtnFieldDataField";
            this.rbtnFieldDataField.Text = "Data Field";
            this.rbtnFieldDataField.ToolTip = "Add data field";
            // 
            // rbtnFieldLabel
            // 
            this.rbtnFieldLabel.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldLabel.LargeImage")));
            this.rbtnFieldLabel.Name = "rbtnFieldLabel";
            this.rbtnFieldLabel.Text = "Label";
            this.rbtnFieldLabel.ToolTip = "Add label";
            // 
            // ribbonSeparator13
            // 
            this.ribbonSeparator13.Name = "ribbonSeparator13";
            // 
            // rbtnFieldCheckBox
            // 
            this.rbtnFieldCheckBox.Name = "rbtnFieldCheckBox";
            this.rbtnFieldCheckBox.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldCheckBox.SmallImage")));
            this.rbtnFieldCheckBox.ToolTip = "Add checkbox";
            // 
            // rbtnFieldBarCode
            // 
            this.rbtnFieldBarCode.Name = "rbtnFieldBarCode";
            this.rbtnFieldBarCode.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldBarCode.SmallImage")));
            this.rbtnFieldBarCode.ToolTip = "Add barcode";
            // 
            // rbtnFieldRtf
            // 
            this.rbtnFieldRtf.Name = "rbtnFieldRtf";
            this.rbtnFieldRtf.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldRtf.SmallImage")));
            this.rbtnFieldRtf.ToolTip = "Add RTF field";
            // 
            // rbtnFieldCalculated
            // 
            this.rbtnFieldCalculated.Name = "rbtnFieldCalculated";
            this.rbtnFieldCalculated.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldCalculated.SmallImage")));
            this.rbtnFieldCalculated.ToolTip = "Add calculated field";
            // 
            // rbtnFieldCommonCalculated
            // 
            this.rbtnFieldCommonCalculated.Name = "rbtnFieldCommonCalculated";
            this.rbtnFieldCommonCalculated.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldCommonCalculated.SmallImage")));
            this.rbtnFieldCommonCalculated.ToolTip = "Add common calculated field";
            // 
            // rbtnFieldUnboundPicture
            // 
            this.rbtnFieldUnboundPicture.Name = "rbtnFieldUnboundPicture";
            this.rbtnFieldUnboundPicture.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldUnboundPicture.SmallImage")));
            this.rbtnFieldUnboundPicture.ToolTip = "Add unbound picture";
            // 
            // rbtnFieldBoundPicture
            // 
            this.rbtnFieldBoundPicture.Name = "rbtnFieldBoundPicture";
            this.rbtnFieldBoundPicture.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldBoundPicture.SmallImage")));
            this.rbtnFieldBoundPicture.ToolTip = "Add bound picture";
            // 
            // rbtnFieldLine
            // 
            this.rbtnFieldLine.Name = "rbtnFieldLine";
            this.rbtnFieldLine.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldLine.SmallImage")));
            this.rbtnFieldLine.ToolTip = "Add line";
            // 
            // rbtnFieldRectangle
            // 
            this.rbtnFieldRectangle.Name = "rbtnFieldRectangle";
            this.rbtnFieldRectangle.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldRectangle.SmallImage")));
            this.rbtnFieldRectangle.ToolTip = "Add rectangle";
            // 
            // rbtnFieldSubReport
            // 
            this.rbtnFieldSubReport.Name = "rbtnFieldSubReport";
            this.rbtnFieldSubReport.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldSubReport.SmallImage")));
            this.rbtnFieldSubReport.ToolTip = "Add sub-report";
            // 
            // rbtnFieldPageBreak
            // 
            this.rbtnFieldPageBreak.Name = "rbtnFieldPageBreak";
            this.rbtnFieldPageBreak.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFieldPageBreak.SmallImage")));
            this.rbtnFieldPageBreak.ToolTip = "Add page break";
            // 
            // rgTools
            // 
            this.rgTools.Items.Add(this.rbtnShowPropertyGrid);
            this.rgTools.Items.Add(this.rbtnShowFieldList);
            this.rgTools.Name = "rgTools";
            this.rgTools.Text = "Tools";
            // 
            // rbtnShowPropertyGrid
            // 
            this.rbtnShowPropertyGrid.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnShowPropertyGrid.LargeImage")));
            this.rbtnShowPropertyGrid.Name = "rbtnShowPropertyGrid";
            this.rbtnShowPropertyGrid.Tag = "ShowPropertyGrid";
            this.rbtnShowPropertyGrid.Text = "Property Grid";
            this.rbtnShowPropertyGrid.ToolTip = "Property grid (F4)";
            // 
            // rbtnShowFieldList
            // 
            this.rbtnShowFieldList.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnShowFieldList.LargeImage")));
            this.rbtnShowFieldList.Name = "rbtnShowFieldList";
            this.rbtnShowFieldList.Tag = "ShowFieldList";
            this.rbtnShowFieldList.Text = "Field List";
            this.rbtnShowFieldList.ToolTip = "Field list";
            // 
            // rtArrange
            // 
            this.rtArrange.Groups.Add(this.rgEdit2);
            this.rtArrange.Groups.Add(this.rgAutoFormat);
            this.rtArrange.Groups.Add(this.rgGrid);
            this.rtArrange.Groups.Add(this.rgControlAlignment);
            this.rtArrange.Groups.Add(this.rgPosition);
            this.rtArrange.Groups.Add(this.rgSize);
            this.rtArrange.Name = "rtArrange";
            this.rtArrange.Text = "Arrange";
            // 
            // rgEdit2
            // 
            this.rgEdit2.Items.Add(this.rbtnPreview2);
            this.rgEdit2.Items.Add(this.ribbonSeparator111);
            this.rgEdit2.Items.Add(this.rbtnPaste2);
            this.rgEdit2.Items.Add(this.rbtnCut2);
            this.rgEdit2.Items.Add(this.rbtnCopy2);
            this.rgEdit2.Items.Add(this.rbtnDelete2);
            this.rgEdit2.Items.Add(this.ribbonSeparator31);
            this.rgEdit2.Items.Add(this.rbtnUndo2);
            this.rgEdit2.Items.Add(this.rbtnRedo2);
            this.rgEdit2.Name = "rgEdit2";
            this.rgEdit2.Text = "Edit";
            // 
            // rbtnPreview2
            // 
            this.rbtnPreview2.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPreview2.LargeImage")));
            this.rbtnPreview2.Name = "rbtnPreview2";
            this.rbtnPreview2.Tag = "Preview";
            this.rbtnPreview2.Text = "Preview";
            this.rbtnPreview2.ToolTip = "Preview (F5)";
            // 
            // ribbonSeparator111
            // 
            this.ribbonSeparator111.Name = "ribbonSeparator111";
            // 
            // rbtnPaste2
            // 
            this.rbtnPaste2.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste2.LargeImage")));
            this.rbtnPaste2.Name = "rbtnPaste2";
            this.rbtnPaste2.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste2.SmallImage")));
            this.rbtnPaste2.Tag = "Paste";
            this.rbtnPaste2.Text = "Paste";
            this.rbtnPaste2.ToolTip = "Paste (Ctrl+V)";
            // 
            // rbtnCut2
            // 
            this.rbtnCut2.Name = "rbtnCut2";
            this.rbtnCut2.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCut2.SmallImage")));
            this.rbtnCut2.Tag = "Cut";
            this.rbtnCut2.Text = "Cut";
            this.rbtnCut2.ToolTip = "Cut (Ctrl+X)";
            // 
            // rbtnCopy2
            // 
            this.rbtnCopy2.Name = "rbtnCopy2";
            this.rbtnCopy2.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCopy2.SmallImage")));
            this.rbtnCopy2.Tag = "Copy";
            this.rbtnCopy2.Text = "Copy";
            this.rbtnCopy2.ToolTip = "Copy (Ctrl+C)";
            // 
            // rbtnDelete2
            // 
            this.rbtnDelete2.Name = "rbtnDelete2";
            this.rbtnDelete2.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnDelete2.SmallImage")));
            this.rbtnDelete2.Tag = "Delete";
            this.rbtnDelete2.Text = "Delete";
            this.rbtnDelete2.ToolTip = "Delete (Del)";
            // 
            // ribbonSeparator31
            // 
            this.ribbonSeparator31.Name = "ribbonSeparator31";
            // 
            // rbtnUndo2
            // 
            this.rbtnUndo2.Name = "rbtnUndo2";
            this.rbtnUndo2.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnUndo2.SmallImage")));
            this.rbtnUndo2.Tag = "Undo";
            this.rbtnUndo2.Text = "Undo";
            this.rbtnUndo2.ToolTip = "Undo (Ctrl+Z)";
            // 
            // rbtnRedo2
            // 
            this.rbtnRedo2.Name = "rbtnRedo2";
            this.rbtnRedo2.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnRedo2.SmallImage")));
            this.rbtnRedo2.Tag = "Redo";
            this.rbtnRedo2.Text = "Redo";
            this.rbtnRedo2.ToolTip = "Redo (Ctrl+Y)";
            // 
            // rgAutoFormat
            // 
            this.rgAutoFormat.Items.Add(this.rbtnStyles);
            this.rgAutoFormat.Items.Add(this.ribbonSeparator6);
            this.rgAutoFormat.Items.Add(this.rbtnApplyStyleToSelection);
            this.rgAutoFormat.Items.Add(this.rbtnFormatAsTableRow);
            this.rgAutoFormat.Name = "rgAutoFormat";
            this.rgAutoFormat.Text = "AutoFormat";
            // 
            // rbtnStyles
            // 
            this.rbtnStyles.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnStyles.LargeImage")));
            this.rbtnStyles.Name = "rbtnStyles";
            this.rbtnStyles.Tag = "Styles";
            this.rbtnStyles.Text = "Styles";
            this.rbtnStyles.ToolTip = "Styles";
            // 
            // ribbonSeparator6
            // 
            this.ribbonSeparator6.Name = "ribbonSeparator6";
            // 
            // rbtnApplyStyleToSelection
            // 
            this.rbtnApplyStyleToSelection.Name = "rbtnApplyStyleToSelection";
            this.rbtnApplyStyleToSelection.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnApplyStyleToSelection.SmallImage")));
            this.rbtnApplyStyleToSelection.Tag = "ApplyStyleToSelection";
            this.rbtnApplyStyleToSelection.Text = "Apply Style";
            this.rbtnApplyStyleToSelection.ToolTip = "Apply style to selection";
            // 
            // rbtnFormatAsTableRow
            // 
            this.rbtnFormatAsTableRow.Name = "rbtnFormatAsTableRow";
            this.rbtnFormatAsTableRow.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnFormatAsTableRow.SmallImage")));
            this.rbtnFormatAsTableRow.Tag = "FormatAsTableRow";
            this.rbtnFormatAsTableRow.Text = "As Table Row";
            this.rbtnFormatAsTableRow.ToolTip = "Format as table row";
            // 
            // rgGrid
            // 
            this.rgGrid.Items.Add(this.rbtnGridProperties);
            this.rgGrid.Items.Add(this.ribbonSeparator16);
            this.rgGrid.Items.Add(this.rbtnSnapToGrid);
            this.rgGrid.Items.Add(this.rbtnShowGrid);
            this.rgGrid.Items.Add(this.rbtnLockFields);
            this.rgGrid.Name = "rgGrid";
            this.rgGrid.Text = "Grid";
            // 
            // rbtnGridProperties
            // 
            this.rbtnGridProperties.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnGridProperties.LargeImage")));
            this.rbtnGridProperties.Name = "rbtnGridProperties";
            this.rbtnGridProperties.Tag = "GridProperties";
            this.rbtnGridProperties.Text = "Grid Properties";
            this.rbtnGridProperties.ToolTip = "Grid properties";
            // 
            // ribbonSeparator16
            // 
            this.ribbonSeparator16.Name = "ribbonSeparator16";
            // 
            // rbtnSnapToGrid
            // 
            this.rbtnSnapToGrid.Name = "rbtnSnapToGrid";
            this.rbtnSnapToGrid.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnSnapToGrid.SmallImage")));
            this.rbtnSnapToGrid.Tag = "SnapToGrid";
            this.rbtnSnapToGrid.Text = "Snap to Grid";
            this.rbtnSnapToGrid.ToolTip = "Snap to grid";
            // 
            // rbtnShowGrid
            // 
            this.rbtnShowGrid.Name = "rbtnShowGrid";
            this.rbtnShowGrid.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnShowGrid.SmallImage")));
            this.rbtnShowGrid.Tag = "ShowGrid";
            this.rbtnShowGrid.Text = "Show Grid";
            this.rbtnShowGrid.ToolTip = "Show grid (Ctrl+G)";
            // 
            // rbtnLockFields
            // 
            this.rbtnLockFields.Name = "rbtnLockFields";
            this.rbtnLockFields.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnLockFields.SmallImage")));
            this.rbtnLockFields.Text = "Lock Fields";
            // 
            // rgControlAlignment
            // 
            this.rgControlAlignment.Items.Add(this.rbtnAlignLeft);
            this.rgControlAlignment.Items.Add(this.rbtnAlignRight);
            this.rgControlAlignment.Items.Add(this.rbtnAlignCenter);
            this.rgControlAlignment.Items.Add(this.rbtnAlignTop);
            this.rgControlAlignment.Items.Add(this.rbtnAlignBottom);
            this.rgControlAlignment.Items.Add(this.rbtnAlignMiddle);
            this.rgControlAlignment.Name = "rgControlAlignment";
            this.rgControlAlignment.Text = "Control Alignment";
            // 
            // rbtnAlignLeft
            // 
            this.rbtnAlignLeft.Name = "rbtnAlignLeft";
            this.rbtnAlignLeft.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignLeft.SmallImage")));
            this.rbtnAlignLeft.Tag = "AlignLeft";
            this.rbtnAlignLeft.Text = "Left";
            this.rbtnAlignLeft.ToolTip = "Align lefts";
            // 
            // rbtnAlignRight
            // 
            this.rbtnAlignRight.Name = "rbtnAlignRight";
            this.rbtnAlignRight.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignRight.SmallImage")));
            this.rbtnAlignRight.Tag = "AlignRight";
            this.rbtnAlignRight.Text = "Right";
            this.rbtnAlignRight.ToolTip = "Align rights";
            // 
            // rbtnAlignCenter
            // 
            this.rbtnAlignCenter.Name = "rbtnAlignCenter";
            this.rbtnAlignCenter.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignCenter.SmallImage")));
            this.rbtnAlignCenter.Tag = "AlignCenter";
            this.rbtnAlignCenter.Text = "Center";
            this.rbtnAlignCenter.ToolTip = "Align centers";
            // 
            // rbtnAlignTop
            // 
            this.rbtnAlignTop.Name = "rbtnAlignTop";
            this.rbtnAlignTop.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignTop.SmallImage")));
            this.rbtnAlignTop.Tag = "AlignTop";
            this.rbtnAlignTop.Text = "Top";
            this.rbtnAlignTop.ToolTip = "Align tops";
            // 
            // rbtnAlignBottom
            // 
            this.rbtnAlignBottom.Name = "rbtnAlignBottom";
            this.rbtnAlignBottom.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignBottom.SmallImage")));
            this.rbtnAlignBottom.Tag = "AlignBottom";
            this.rbtnAlignBottom.Text = "Bottom";
            this.rbtnAlignBottom.ToolTip = "Align bottoms";
            // 
            // rbtnAlignMiddle
            // 
            this.rbtnAlignMiddle.Name = "rbtnAlignMiddle";
            this.rbtnAlignMiddle.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignMiddle.SmallImage")));
            this.rbtnAlignMiddle.Tag = "AlignMiddle";
            this.rbtnAlignMiddle.Text = "Middle";
            this.rbtnAlignMiddle.ToolTip = "Align middles";
            // 
            // rgPosition
            // 
            this.rgPosition.Items.Add(this.rbtnBringToFront);
            this.rgPosition.Items.Add(this.rbtnSendToBack);
            this.rgPosition.Items.Add(this.rbtnEqualHorizontalSpacing);
            this.rgPosition.Items.Add(this.rbtnIncreaseHorizontalSpacing);
            this.rgPosition.Items.Add(this.rbtnDecreaseHorizontalSpacing);
            this.rgPosition.Items.Add(this.rbtnEqualVerticalSpacing);
            this.rgPosition.Items.Add(this.rbtnIncreaseVerticalSpacing);
            this.rgPosition.Items.Add(this.rbtnDecreaseVerticalSpacing);
            this.rgPosition.Name = "rgPosition";
            this.rgPosition.Text = "Position";
            // 
            // rbtnBringToFront
            // 
            this.rbtnBringToFront.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnBringToFront.LargeImage")));
            this.rbtnBringToFront.Name = "rbtnBringToFront";
            this.rbtnBringToFront.Tag = "BringToFront";
            this.rbtnBringToFront.Text = "Bring to Front";
            this.rbtnBringToFront.ToolTip = "Bring to front";
            // 
            // rbtnSendToBack
            // 
            this.rbtnSendToBack.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnSendToBack.LargeImage")));
            this.rbtnSendToBack.Name = "rbtnSendToBack";
            this.rbtnSendToBack.Tag = "SendToBack";
            this.rbtnSendToBack.Text = "Send to Back";
            this.rbtnSendToBack.ToolTip = "Send to back";
            // 
            // rbtnEqualHorizontalSpacing
            // 
            this.rbtnEqualHorizontalSpacing.Name = "rbtnEqualHorizontalSpacing";
            this.rbtnEqualHorizontalSpacing.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnEqualHorizontalSpacing.SmallImage")));
            this.rbtnEqualHorizontalSpacing.Tag = "EqualHorizontalSpacing";
            this.rbtnEqualHorizontalSpacing.Text = "Equal Horizontal";
            this.rbtnEqualHorizontalSpacing.ToolTip = "Equalize horizontal spacing";
            // 
            // rbtnIncreaseHorizontalSpacing
            // 
            this.rbtnIncreaseHorizontalSpacing.Name = "rbtnIncreaseHorizontalSpacing";
            this.rbtnIncreaseHorizontalSpacing.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnIncreaseHorizontalSpacing.SmallImage")));
            this.rbtnIncreaseHorizontalSpacing.Tag = "IncreaseHorizontalSpacing";
            this.rbtnIncreaseHorizontalSpacing.Text = "Increase Horizontal";
            this.rbtnIncreaseHorizontalSpacing.ToolTip = "Increase horizontal spacing";
            // 
            // rbtnDecreaseHorizontalSpacing
            // 
            this.rbtnDecreaseHorizontalSpacing.Name = "rbtnDecreaseHorizontalSpacing";
            this.rbtnDecreaseHorizontalSpacing.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnDecreaseHorizontalSpacing.SmallImage")));
            this.rbtnDecreaseHorizontalSpacing.Tag = "DecreaseHorizontalSpacing";
            this.rbtnDecreaseHorizontalSpacing.Text = "Decrease Horizontal";
            this.rbtnDecreaseHorizontalSpacing.ToolTip = "Decrease horizontal spacing";
            // 
            // rbtnEqualVerticalSpacing
            // 
            this.rbtnEqualVerticalSpacing.Name = "rbtnEqualVerticalSpacing";
            this.rbtnEqualVerticalSpacing.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnEqualVerticalSpacing.SmallImage")));
            this.rbtnEqualVerticalSpacing.Tag = "EqualVerticalSpacing";
            this.rbtnEqualVerticalSpacing.Text = "Equal Vertical";
            this.rbtnEqualVerticalSpacing.ToolTip = "Equalize vertical spacing";
            // 
            // rbtnIncreaseVerticalSpacing
            // 
            this.rbtnIncreaseVerticalSpacing.Name = "rbtnIncreaseVerticalSpacing";
            this.rbtnIncreaseVerticalSpacing.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnIncreaseVerticalSpacing.SmallImage")));
            this.rbtnIncreaseVerticalSpacing.Tag = "IncreaseVerticalSpacing";
            this.rbtnIncreaseVerticalSpacing.Text = "Increase Vertical";
            this.rbtnIncreaseVerticalSpacing.ToolTip = "Increase vertical spacing";
            // 
            // rbtnDecreaseVerticalSpacing
            // 
            this.rbtnDecreaseVerticalSpacing.Name = "rbtnDecreaseVerticalSpacing";
            this.rbtnDecreaseVerticalSpacing.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnDecreaseVerticalSpacing.SmallImage")));
            this.rbtnDecreaseVerticalSpacing.Tag = "DecreaseVerticalSpacing";
            this.rbtnDecreaseVerticalSpacing.Text = "Decrease Vertical";
            this.rbtnDecreaseVerticalSpacing.ToolTip = "Decrease vertical spacing";
            // 
            // rgSize
            // 
            this.rgSize.Items.Add(this.rbtnAlignToGrid);
            this.rgSize.Items.Add(this.rbtnHeightToTallest);
            this.rgSize.Items.Add(this.rbtnHeightToShortest);
            this.rgSize.Items.Add(this.rbtnSizeToGrid);
            this.rgSize.Items.Add(this.rbtnWidthToWidest);
            this.rgSize.Items.Add(this.rbtnWidthToNarrowest);
            this.rgSize.Name = "rgSize";
            this.rgSize.Text = "Size";
            // 
            // rbtnAlignToGrid
            // 
            this.rbtnAlignToGrid.Name = "rbtnAlignToGrid";
            this.rbtnAlignToGrid.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnAlignToGrid.SmallImage")));
            this.rbtnAlignToGrid.Tag = "AlignToGrid";
            this.rbtnAlignToGrid.Text = "To Grid";
            this.rbtnAlignToGrid.ToolTip = "Align to grid";
            // 
            // rbtnHeightToTallest
            // 
            this.rbtnHeightToTallest.Name = "rbtnHeightToTallest";
            this.rbtnHeightToTallest.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnHeightToTallest.SmallImage")));
            this.rbtnHeightToTallest.Tag = "HeightToTallest";
            this.rbtnHeightToTallest.Text = "To Tallest";
            this.rbtnHeightToTallest.ToolTip = "Height to tallest";
            // 
            // rbtnHeightToShortest
            // 
            this.rbtnHeightToShortest.Name = "rbtnHeightToShortest";
            this.rbtnHeightToShortest.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnHeightToShortest.SmallImage")));
            this.rbtnHeightToShortest.Tag = "HeightToShortest";
            this.rbtnHeightToShortest.Text = "To Shortest";
            this.rbtnHeightToShortest.ToolTip = "Height to shortest";
            // 
            // rbtnSizeToGrid
            // 
            this.rbtnSizeToGrid.Name = "rbtnSizeToGrid";
            this.rbtnSizeToGrid.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnSizeToGrid.SmallImage")));
            this.rbtnSizeToGrid.Tag = "SizeToGrid";
            this.rbtnSizeToGrid.Text = "Size To Grid";
            this.rbtnSizeToGrid.ToolTip = "Size to grid";
            // 
            // rbtnWidthToWidest
            // 
            this.rbtnWidthToWidest.Name = "rbtnWidthToWidest";
            this.rbtnWidthToWidest.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnWidthToWidest.SmallImage")));
            this.rbtnWidthToWidest.Tag = "WidthToWidest";
            this.rbtnWidthToWidest.Text = "To Widest";
            this.rbtnWidthToWidest.ToolTip = "Width to widest";
            // 
            // rbtnWidthToNarrowest
            // 
            this.rbtnWidthToNarrowest.Name = "rbtnWidthToNarrowest";
            this.rbtnWidthToNarrowest.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnWidthToNarrowest.SmallImage")));
            this.rbtnWidthToNarrowest.Tag = "WidthToNarrowest";
            this.rbtnWidthToNarrowest.Text = "To Narrowest";
            this.rbtnWidthToNarrowest.ToolTip = "Width to narrowest";
            // 
            // rtPageSetup
            // 
            this.rtPageSetup.Groups.Add(this.rgEdit3);
            this.rtPageSetup.Groups.Add(this.rgPageLayout1);
            this.rtPageSetup.Name = "rtPageSetup";
            this.rtPageSetup.Text = "Page Setup";
            // 
            // rgEdit3
            // 
            this.rgEdit3.Items.Add(this.rbtnPreview3);
            this.rgEdit3.Items.Add(this.ribbonSeparator1111);
            this.rgEdit3.Items.Add(this.rbtnPaste3);
            this.rgEdit3.Items.Add(this.rbtnCut3);
            this.rgEdit3.Items.Add(this.rbtnCopy3);
            this.rgEdit3.Items.Add(this.rbtnDelete3);
            this.rgEdit3.Items.Add(this.ribbonSeparator311);
            this.rgEdit3.Items.Add(this.rbtnUndo3);
            this.rgEdit3.Items.Add(this.rbtnRedo3);
            this.rgEdit3.Name = "rgEdit3";
            this.rgEdit3.Text = "Edit";
            // 
            // rbtnPreview3
            // 
            this.rbtnPreview3.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPreview3.LargeImage")));
            this.rbtnPreview3.Name = "rbtnPreview3";
            this.rbtnPreview3.Tag = "Preview";
            this.rbtnPreview3.Text = "Preview";
            this.rbtnPreview3.ToolTip = "Preview (F5)";
            // 
            // ribbonSeparator1111
            // 
            this.ribbonSeparator1111.Name = "ribbonSeparator1111";
            // 
            // rbtnPaste3
            // 
            this.rbtnPaste3.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste3.LargeImage")));
            this.rbtnPaste3.Name = "rbtnPaste3";
            this.rbtnPaste3.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnPaste3.SmallImage")));
            this.rbtnPaste3.Tag = "Paste";
            this.rbtnPaste3.Text = "Paste";
            this.rbtnPaste3.ToolTip = "Paste (Ctrl+V)";
            // 
            // rbtnCut3
            // 
            this.rbtnCut3.Name = "rbtnCut3";
            this.rbtnCut3.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCut3.SmallImage")));
            this.rbtnCut3.Tag = "Cut";
            this.rbtnCut3.Text = "Cut";
            this.rbtnCut3.ToolTip = "Cut (Ctrl+X)";
            // 
            // rbtnCopy3
            // 
            this.rbtnCopy3.Name = "rbtnCopy3";
            this.rbtnCopy3.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnCopy3.SmallImage")));
            this.rbtnCopy3.Tag = "Copy";
            this.rbtnCopy3.Text = "Copy";
            this.rbtnCopy3.ToolTip = "Copy (Ctrl+C)";
            // 
            // rbtnDelete3
            // 
            this.rbtnDelete3.Name = "rbtnDelete3";
            this.rbtnDelete3.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnDelete3.SmallImage")));
            this.rbtnDelete3.Tag = "Delete";
            this.rbtnDelete3.Text = "Delete";
            this.rbtnDelete3.ToolTip = "Delete (Del)";
            // 
            // ribbonSeparator311
            // 
            this.ribbonSeparator311.Name = "ribbonSeparator311";
            // 
            // rbtnUndo3
            // 
            this.rbtnUndo3.Name = "rbtnUndo3";
            this.rbtnUndo3.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnUndo3.SmallImage")));
            this.rbtnUndo3.Tag = "Undo";
            this.rbtnUndo3.Text = "Undo";
            this.rbtnUndo3.ToolTip = "Undo (Ctrl+Z)";
            // 
            // rbtnRedo3
            // 
            this.rbtnRedo3.Name = "rbtnRedo3";
            this.rbtnRedo3.SmallImage = ((System.Drawing.Image)(resources.GetObject("rbtnRedo3.SmallImage")));
            this.rbtnRedo3.Tag = "Redo";
            this.rbtnRedo3.Text = "Redo";
            this.rbtnRedo3.ToolTip = "Redo (Ctrl+Y)";
            // 
            // rgPageLayout1
            // 
            this.rgPageLayout1.Items.Add(this.rbtnPageSize1);
            this.rgPageLayout1.Items.Add(this.rbtnPagePortrait1);
            this.rgPageLayout1.Items.Add(this.rbtnPageLandscape1);
            this.rgPageLayout1.Items.Add(this.ribbonSeparator14);
            this.rgPageLayout1.Items.Add(this.rbtnPageSetup1);
            this.rgPageLayout1.Name = "rgPageLayout1";
            this.rgPageLayout1.Text = "Page Layout";
            // 
            // rbtnPageSize1
            // 
            this.rbtnPageSize1.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPageSize1.LargeImage")));
            this.rbtnPageSize1.Name = "rbtnPageSize1";
            this.rbtnPageSize1.Text = "Size";
            this.rbtnPageSize1.ToolTip = "Page size";
            this.rbtnPageSize1.Visible = false;
            // 
            // rbtnPagePortrait1
            // 
            this.rbtnPagePortrait1.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPagePortrait1.LargeImage")));
            this.rbtnPagePortrait1.Name = "rbtnPagePortrait1";
            this.rbtnPagePortrait1.Tag = "PagePortrait";
            this.rbtnPagePortrait1.Text = "Portrait";
            this.rbtnPagePortrait1.ToolTip = "Portrait";
            // 
            // rbtnPageLandscape1
            // 
            this.rbtnPageLandscape1.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPageLandscape1.LargeImage")));
            this.rbtnPageLandscape1.Name = "rbtnPageLandscape1";
            this.rbtnPageLandscape1.Tag = "PageLandscape";
            this.rbtnPageLandscape1.Text = "Landscape";
            this.rbtnPageLandscape1.ToolTip = "Landscape";
            // 
            // ribbonSeparator14
            // 
            this.ribbonSeparator14.Name = "ribbonSeparator14";
            // 
            // rbtnPageSetup1
            // 
            this.rbtnPageSetup1.LargeImage = ((System.Drawing.Image)(resources.GetObject("rbtnPageSetup1.LargeImage")));
            this.rbtnPageSetup1.Name = "rbtnPageSetup1";
            this.rbtnPageSetup1.Tag = "PageSetup";
            this.rbtnPageSetup1.Text = "Page Setup";
            this.rbtnPageSetup1.ToolTip = "Page setup";
            // 
            // crdMain
            // 
            this.crdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crdMain.ForeColorGroup = System.Drawing.SystemColors.Highlight;
            this.crdMain.Location = new System.Drawing.Point(0, 146);
            this.crdMain.Name = "crdMain";
            this.crdMain.Size = new System.Drawing.Size(1083, 451);
            this.crdMain.TabIndex = 1;
            this.crdMain.Text = "c1ReportDesigner1";
            this.crdMain.ZoomFactor = 1F;
            // 
            // C1ReportDesignerPreview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.crdMain);
            this.Controls.Add(this.rbnMain);
            this.Name = "C1ReportDesignerPreview";
            this.Size = new System.Drawing.Size(1083, 597);
            ((System.ComponentModel.ISupportInitialize)(this.rbnMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
