/*
 * A settings panel with one outlook-bar page for each of four preview targets: a flex grid, a
 * TrueDBGrid, a schedule and a chart. The owner assigns targets through the C1FlexGrid,
 * C1TrueDBGrid, C1Schedule and C1Chart properties. Each assignment calls UpdateProperties, which
 * enables a page's editors only while its target is set and copies the target's current values
 * into them. When the user edits a value, the matching handler writes it into the target and then
 * raises PropertiesChanged. The view toolbars use shared commands whose UserData string names an
 * enum member; their state-query handlers grey them out or mark them pressed. OnLoad fills the
 * enum-driven drop-downs before it runs the first UpdateProperties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel.Design;
using C1.Win.C1Command;
using C1.Win.C1Themes;
using C1.Win.C1FlexGrid;
using C1.Win.C1Chart;
using C1.C1Report;
using C1.Win.C1Input;
using C1.Win.C1SplitContainer;
using C1.Win.Localization;

namespace GardeRel.Controls.PreviewPrimitives
{
	/// <summary>
	/// Editor panel built on PreviewPrimitiveUserControl, whose BeginUpdate, EndUpdate,
	/// UpdateLocked and ApplyTheme members are used throughout.
	/// </summary>
	public class C1SettingPrimitive : PreviewPrimitiveUserControl
	{
		/// <summary>
		/// Initial values of the four Show flags, so all four pages start visible, matching the
		/// [DefaultValue(true)] attributes on the properties.
		/// </summary>
		private const bool c_DefShowC1FlexGridSettings = true;
		private const bool c_DefShowC1TrueDBGridSettings = true;
		private const bool c_DefShowC1ScheduleSettings = true;
		private const bool c_DefShowC1ChartSettings = true;

		/// <summary>
		/// The targets being edited. Any of them may be null; the editors on its page are then
		/// disabled and its view commands greyed.
		/// </summary>
		private C1FlexGridPrimitive _c1FlexGrid;
		private C1TrueDBGridPrimitive _c1TrueDBGrid;
		private C1SchedulePrimitive _c1Schedule;
		private C1ChartPrimitive _c1Chart;

		/// <summary>
		/// Backing delegate for the PropertiesChanged event. It is raised only by
		/// OnPropertiesChanged, after a user edit has been written into a target.
		/// </summary>
		private EventHandler _propertiesChanged;
		private IContainer components;

    /// <summary>
    /// Outlook bar holding the four pages. SelectedPage and SelectedPageChanged forward straight to
    /// it.
    /// </summary>
    private C1OutBar cobMain;
		private C1OutPage copC1FlexGrid;
    [EndUserLocalizeOptions(true)]
    private C1ToolBar ctbC1FlexGrid;
    /// <summary>
    /// Holds all fourteen view commands, which the three vertical toolbars share through command
    /// links.
    /// </summary>
    private C1CommandHolder cchMain;
    private ImageList ilMain;
		private Panel panel1;
    private C1Command ccCTDBGViewNormal;
    private C1Command ccCTDBGViewInverted;
    private C1Command ccCTDBGViewForm;
    private C1Command ccCTDBGViewGroupBy;
    private C1Command ccCTDBGViewMultipleLines;
    private C1Command ccCTDBGViewHierarchical;
    private C1Command ccCFGViewNormal;
    private C1Command ccCFGViewTree;
    private C1Command ccCFGViewSubtotals;
    private C1CommandLink c1CommandLink1;
    private C1CommandLink c1CommandLink2;
    private C1CommandLink c1CommandLink3;
    private C1SplitButton csbSelectionMode;
    private C1Label c1Label2;
    private C1NumericEdit cneFixedRowCount;
    private C1NumericEdit cneFixedColCount;
    private C1Label c1Label1;
    private DropDownItem dropDownItem1;
    private C1Label c1Label3;
    private C1Label c1Label4;
    private C1SplitButton csbFocusRect;
    private DropDownItem dropDownItem2;
    private C1CheckBox ccbShowCursor;
    private C1OutPage copC1TrueDBGrid;
    [EndUserLocalizeOptions(true)]
    private C1ToolBar ctbC1TrueDBGridView;
    private Panel panel2;
    private C1CheckBox ccbCTDBGShowCaption;
    private C1CommandLink c1CommandLink4;
    private C1CommandLink c1CommandLink5;
    private C1CommandLink c1CommandLink6;
    private C1CommandLink c1CommandLink7;
    private C1CommandLink c1CommandLink8;
    private C1CommandLink c1CommandLink9;
    private C1OutPage copC1Schedule;
    private Panel panel3;
    [EndUserLocalizeOptions(true)]
    private C1ToolBar ctbC1ScheduleView;
    private C1Command ccCSViewDay;
    private C1Command ccCSViewWorkWeek;
    private C1Command ccCSViewWeek;
    private C1Command ccCSViewMonth;
    private C1Command ccCSViewTimeLine;
    private C1CheckBox ccbCSOffice2003WeekView;
    private C1CheckBox ccbCSEnableGrouping;
    private C1CommandLink c1CommandLink10;
    private C1CommandLink c1CommandLink11;
    private C1CommandLink c1CommandLink12;
    private C1CommandLink c1CommandLink13;
    private C1CommandLink c1CommandLink14;
    private C1CheckBox ccbCTDBGShowFilterBar;
    private C1CheckBox ccbCTDBGAlternatingRows;
    private C1OutPage copC1Chart;
    private C1CheckBox ccbCHVertical;
    private C1SplitContainer cscChart2D;
    private C1SplitterPanel cspChart2D;
    private C1Label lblCHView2D;
    private C1ComboBox ccbCHView2D;
    private C1CheckBox ccbCHLegendVisible2D;
    private C1CheckBox ccbCHFooterVisible2D;
    private C1CheckBox ccbCHHeaderVisible2D;
    private C1SplitContainer cscChart3D;
    private C1SplitterPanel cspChart3D;
    private C1CheckBox ccbCHLegendVisible3D;
    private C1CheckBox ccbCHFooterVisible3D;
    private C1CheckBox ccbCHHeaderVisible3D;
    private C1Label lblCHView3D;
    private C1ComboBox ccbCHView3D;
    private C1CheckBox ccbCHGridMinorVisible2D;

		#region вспомогательные
		///////////////////////////////////////////////////////////////////////////////////////
		public C1SettingPrimitive()
		{
			// This call is required by the designer.
			InitializeComponent();

			// Localize form
			StringsManager.LocalizeControl(typeof(Strings), this, typeof(C1SettingPrimitive));

			//Navigate events and commands
			ccCFGViewNormal.CommandStateQuery += new CommandStateQueryEventHandler(C1FlexGridViewCommandStateQuery);
			ccCFGViewNormal.Click += new ClickEventHandler(C1FlexGridViewCommandClick);
			ccCFGViewTree.CommandStateQuery += new CommandStateQueryEventHandler(C1FlexGridViewCommandStateQuery);
			ccCFGViewTree.Click += new ClickEventHandler(C1FlexGridViewCommandClick);
			ccCFGViewSubtotals.CommandStateQuery += new CommandStateQueryEventHandler(C1FlexGridViewCommandStateQuery);
			ccCFGViewSubtotals.Click += new ClickEventHandler(C1FlexGridViewCommandClick);

			// All six TrueDBGrid view commands share one state-query handler and one click
			// handler; the sending command's UserData decides which view they refer to.
			ccCTDBGViewNormal.CommandStateQuery +=new CommandStateQueryEventHandler(C1TrueDBGridViewCommandStateQuery);
			ccCTDBGViewNormal.Click +=new ClickEventHandler(C1TrueDBGridViewCommandClick);
			ccCTDBGViewForm.CommandStateQuery +=new CommandStateQueryEventHandler(C1TrueDBGridViewCommandStateQuery);
			ccCTDBGViewForm.Click +=new ClickEventHandler(C1TrueDBGridViewCommandClick);
			ccCTDBGViewGroupBy.CommandStateQuery +=new CommandStateQueryEventHandler(C1TrueDBGridViewCommandStateQuery);
			ccCTDBGViewGroupBy.Click +=new ClickEventHandler(C1TrueDBGridViewCommandClick);
			ccCTDBGViewHierarchical.CommandStateQuery +=new CommandStateQueryEventHandler(C1TrueDBGridViewCommandStateQuery);
			ccCTDBGViewHierarchical.Click +=new ClickEventHandler(C1TrueDBGridViewCommandClick);
			ccCTDBGViewInverted.CommandStateQuery +=new CommandStateQueryEventHandler(C1TrueDBGridViewCommandStateQuery);
			ccCTDBGViewInverted.Click +=new ClickEventHandler(C1TrueDBGridViewCommandClick);
			ccCTDBGViewMultipleLines.CommandStateQuery +=new CommandStateQueryEventHandler(C1TrueDBGridViewCommandStateQuery);
			ccCTDBGViewMultipleLines.Click +=new ClickEventHandler(C1TrueDBGridViewCommandClick);

			// The five schedule view commands use the same shared-handler pattern, keyed by
			// UserData.
			ccCSViewDay.CommandStateQuery += new CommandStateQueryEventHandler(C1ScheduleViewCommandStateQuery);
			ccCSViewDay.Click += new ClickEventHandler(C1ScheduleViewCommandClick);
			ccCSViewMonth.CommandStateQuery +=new CommandStateQueryEventHandler(C1ScheduleViewCommandStateQuery);
			ccCSViewMonth.Click += new ClickEventHandler(C1ScheduleViewCommandClick);
			ccCSViewTimeLine.CommandStateQuery += new CommandStateQueryEventHandler(C1ScheduleViewCommandStateQuery);
			ccCSViewTimeLine.Click += new ClickEventHandler(C1ScheduleViewCommandClick);
			ccCSViewWeek.CommandStateQuery +=new CommandStateQueryEventHandler(C1ScheduleViewCommandStateQuery);
			ccCSViewWeek.Click += new ClickEventHandler(C1ScheduleViewCommandClick);
			ccCSViewWorkWeek.CommandStateQuery +=new CommandStateQueryEventHandler(C1ScheduleViewCommandStateQuery);
			ccCSViewWorkWeek.Click += new ClickEventHandler(C1ScheduleViewCommandClick);
		}


		#region C1FlexGrid navigation
		/////////////////////////////////////////////////////////////////////////////////////
		private void C1FlexGridViewCommandStateQuery(object sender, CommandStateQueryEventArgs e)
		{
			// UserData holds an enum member name; for example ccCFGViewTree carries "Tree", which
			// parses to ViewModeEnum.Tree. A string that names no member makes Enum.Parse throw.
			C1FlexGridPrimitive.ViewModeEnum viewMode = 
				(C1FlexGridPrimitive.ViewModeEnum)Enum.Parse(typeof(C1FlexGridPrimitive.ViewModeEnum), (string)(sender as C1Command).UserData);

			// The command is enabled only while a grid is assigned. Pressed marks the command
			// whose mode equals the grid's current ViewMode, so at most one of the three appears
			// pressed.
			e.Enabled = _c1FlexGrid != null;
			e.Pressed = _c1FlexGrid != null && _c1FlexGrid.ViewMode == viewMode;
		}

		private void C1FlexGridViewCommandClick(object sender, ClickEventArgs e)
		{
			C1FlexGridPrimitive.ViewModeEnum viewMode = 
				(C1FlexGridPrimitive.ViewModeEnum)Enum.Parse(typeof(C1FlexGridPrimitive.ViewModeEnum), (string)(sender as C1Command).UserData);

			// There is no null check here; this handler assumes a grid is assigned, which the
			// state query above makes a condition for the command being enabled.
			_c1FlexGrid.ViewMode = viewMode;

			OnPropertiesChanged();
		}
		#endregion

		#region C1TrueDBGrid navigation
		/////////////////////////////////////////////////////////////////////////////////////
		private void C1TrueDBGridViewCommandStateQuery(object sender, CommandStateQueryEventArgs e)
		{
			// Same pattern as the flex grid against DataViewEnum; for example ccCTDBGViewGroupBy's
			// UserData "GroupBy" becomes DataViewEnum.GroupBy.
			C1.Win.C1TrueDBGrid.DataViewEnum viewMode =
				(C1.Win.C1TrueDBGrid.DataViewEnum)Enum.Parse(typeof(C1.Win.C1TrueDBGrid.DataViewEnum), (string)(sender as C1Command).UserData);

			e.Enabled = _c1TrueDBGrid != null;
			e.Pressed = _c1TrueDBGrid != null && _c1TrueDBGrid.DataView == viewMode;
		}

		private void C1TrueDBGridViewCommandClick(object sender, ClickEventArgs e)
		{
			C1.Win.C1TrueDBGrid.DataViewEnum viewMode =
				(C1.Win.C1TrueDBGrid.DataViewEnum)Enum.Parse(typeof(C1.Win.C1TrueDBGrid.DataViewEnum), (string)(sender as C1Command).UserData);

			// Assumes a TrueDBGrid is assigned, as the state query requires for the command to be
			// enabled. The new view is stored first, then listeners are notified.
			_c1TrueDBGrid.DataView = viewMode;

			OnPropertiesChanged();
		}
		#endregion

		#region C1Schedule navigation
		/////////////////////////////////////////////////////////////////////////////////////
		private void C1ScheduleViewCommandStateQuery(object sender, CommandStateQueryEventArgs e)
		{
			// Schedule UserData strings carry the "View" suffix; for example "MonthView" parses to
			// ScheduleViewEnum.MonthView.
			C1.Win.C1Schedule.ScheduleViewEnum viewMode =
				(C1.Win.C1Schedule.ScheduleViewEnum)Enum.Parse(typeof(C1.Win.C1Schedule.ScheduleViewEnum), (string)(sender as C1Command).UserData);

			e.Enabled = _c1Schedule != null;
			e.Pressed = _c1Schedule != null && _c1Schedule.ViewType == viewMode;
		}

		private void C1ScheduleViewCommandClick(object sender, ClickEventArgs e)
		{
			C1.Win.C1Schedule.ScheduleViewEnum viewMode =
				(C1.Win.C1Schedule.ScheduleViewEnum)Enum.Parse(typeof(C1.Win.C1Schedule.ScheduleViewEnum), (string)(sender as C1Command).UserData);

			// Assumes a schedule is assigned, which the state query above requires for the command
			// to be enabled.
			_c1Schedule.ViewType = viewMode;

			OnPropertiesChanged();
		}
		#endregion

		/// <summary>
		/// Rebuilds the split button's drop-down from an enum type. Clearing first drops the
		/// placeholder item added in InitializeComponent.
		/// </summary>
		private void FillItems(C1SplitButton btn, Type enumType)
		{
      Array values = Enum.GetValues(enumType);
      string[] names = Enum.GetNames(enumType);

      btn.Items.Clear();
      // GetValues and GetNames are both ordered by underlying value, so index i pairs a name with
      // its own value. The Tag keeps the boxed value that the DropDownItemClicked handlers cast
      // back to the enum.
      for (int i = 0; i < values.Length; ++i)
      {
        DropDownItem dropDownItem1 = new DropDownItem();
        dropDownItem1.Text = names[i];
        dropDownItem1.Tag = values.GetValue(i);
        btn.Items.Add(dropDownItem1);
      }
		}
		/// <summary>
		/// Lets the combo box list the enum's members. The SelectedItemChanged handlers cast
		/// SelectedItem straight back to ChartView2D or ChartView3D, and UpdateProperties assigns
		/// enum values to SelectedItem.
		/// </summary>
		private void FillItems(C1ComboBox cbx, Type enumType)
		{
      cbx.SetItemsDataSource(enumType, "");
		}

		/// <summary>
		/// Raises PropertiesChanged with this control as sender. Only the user-edit handlers call
		/// it; UpdateProperties does not, so refreshing the panel never reports a change.
		/// </summary>
		protected virtual void OnPropertiesChanged()
		{
			if (_propertiesChanged != null)
			{
				_propertiesChanged(this, EventArgs.Empty);
			}
		}
		#endregion

		#region событийки
		///////////////////////////////////////////////////////////////////////////////////////
		protected override void OnLoad(EventArgs e)
		{
			// The drop-downs are filled after the base load and before UpdateProperties, which
			// sets their captions and selected items from the targets.
			base.OnLoad(e);

			FillItems(csbSelectionMode, typeof(SelectionModeEnum));
			FillItems(csbFocusRect, typeof(FocusRectEnum));

		FillItems(ccbCHView2D, typeof(ChartView2D));
		FillItems(ccbCHView3D, typeof(ChartView3D));
			
			UpdateProperties();
		}
		#endregion

		#region свойства
		///////////////////////////////////////////////////////////////////////////////////////
		[DefaultValue(true)]
		public bool ShowC1FlexGridSettings
		{
			get
			{
				return _showC1FlexGridSettings;
			}
			set
			{
				// Assigning the current value returns early and leaves the page alone.
				if (_showC1FlexGridSettings == value)
				{
					return;
				}

				_showC1FlexGridSettings = value;

				// Only the outlook page is hidden or shown. The target and the enabled state of
				// its editors are not touched.
				copC1FlexGrid.Visible = _showC1FlexGridSettings;
			}
		}
		/// <summary>
		/// Backing field declared after its property. Its start value comes from the constant,
		/// matching the DefaultValue attribute.
		/// </summary>
		private bool _showC1FlexGridSettings = c_DefShowC1FlexGridSettings;

		[DefaultValue(true)]
		public bool ShowC1TrueDBGridSettings
		{
			get
			{
				return _showC1TrueDBGridSettings;
			}
			set
			{
				if (_showC1TrueDBGridSettings == value)
				{
					return;
				}

				_showC1TrueDBGridSettings = value;

				// Same visibility toggle for the TrueDBGrid page.
				copC1TrueDBGrid.Visible = _showC1TrueDBGridSettings;
			}
		}
		private bool _showC1TrueDBGridSettings = c_DefShowC1TrueDBGridSettings;

		[DefaultValue(true)]
		public bool ShowC1ScheduleSettings
		{
			get
			{
				return _showC1ScheduleSettings;
			}
			set
			{
				if (_showC1ScheduleSettings == value)
				{
					return;
				}

				_showC1ScheduleSettings = value;

				// Same visibility toggle for the schedule page.
				copC1Schedule.Visible = _showC1ScheduleSettings;
			}
		}
		private bool _showC1ScheduleSettings = c_DefShowC1ScheduleSettings;

		[DefaultValue(true)]
		public bool ShowC1ChartSettings
		{
			get
			{
				return _showC1ChartSettings;
			}
			set
			{
				if (_showC1ChartSettings == value)
				{
					return;
				}

				_showC1ChartSettings = value;

				// Same visibility toggle for the chart page.
				copC1Chart.Visible = _showC1ChartSettings;
			}
		}
		private bool _showC1ChartSettings = c_DefShowC1ChartSettings;

		/// <summary>
		/// Hidden from the property grid and from designer serialization, so the target can only be
		/// assigned in code at run time.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1FlexGridPrimitive C1FlexGrid
		{
			get
			{
				return _c1FlexGrid;
			}
			set
			{
				// Assigning the same instance again is a no-op. Any other value, including null,
				// refreshes every page through UpdateProperties, not just the flex grid page.
				if (_c1FlexGrid == value)
				{
					return;
				}

				_c1FlexGrid = value;

				UpdateProperties();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1TrueDBGridPrimitive C1TrueDBGrid
		{
			get
			{
				return _c1TrueDBGrid;
			}
			set
			{
				if (_c1TrueDBGrid == value)
				{
					return;
				}

				_c1TrueDBGrid = value;

				// Refreshes every page, so the other targets' editors are also reloaded from their
				// targets.
				UpdateProperties();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1SchedulePrimitive C1Schedule
		{
			get
			{
				return _c1Schedule;
			}
			set
			{
				if (_c1Schedule == value)
				{
					return;
				}

				_c1Schedule = value;

				// Same as the other target setters: the whole panel is reloaded.
				UpdateProperties();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1ChartPrimitive C1Chart
		{
			get
			{
				return _c1Chart;
			}
			set
			{
				if (_c1Chart == value)
				{
					return;
				}

				_c1Chart = value;

				// Same as the other target setters: the whole panel is reloaded.
				UpdateProperties();
			}
		}

		/// <summary>
		/// Exposes the page objects so callers can compare them with SelectedPage or pass one to
		/// its setter.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1OutPage C1FlexGridPage
		{
			get
			{
				return copC1FlexGrid;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1OutPage C1TrueDBGridPage
		{
			get
			{
				return copC1TrueDBGrid;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1OutPage C1SchedulePage
		{
			get
			{
				return copC1Schedule;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1OutPage C1ChartPage
		{
			get
			{
				return copC1Chart;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1OutPage SelectedPage
		{
			get
			{
				// Passes through to the outlook bar; nothing is stored here.
				return cobMain.SelectedPage;
			}
			set
			{
				cobMain.SelectedPage = value;
			}
		}

		#endregion

		#region override-ы
		///////////////////////////////////////////////////////////////////////////////////////
		public override void ApplyTheme(C1Theme theme)
		{
			// Pushes the theme to the outlook bar, the three toolbars and each editor and label
			// listed below. A control added to a page must be added to this list to follow theme
			// changes.
			base.ApplyTheme(theme);

			cobMain.ThemeChanged(theme);

      ctbC1FlexGrid.ThemeChanged(theme);

			csbSelectionMode.ThemeChanged(theme);
			c1Label2.ThemeChanged(theme);
			cneFixedRowCount.ThemeChanged(theme);
			cneFixedColCount.ThemeChanged(theme);
			c1Label1.ThemeChanged(theme);

			c1Label3.ThemeChanged(theme);
			c1Label4.ThemeChanged(theme);
			csbFocusRect.ThemeChanged(theme);
			ccbShowCursor.ThemeChanged(theme);


      ctbC1TrueDBGridView.ThemeChanged(theme);

			ccbCTDBGShowCaption.ThemeChanged(theme);

			ctbC1ScheduleView.ThemeChanged(theme);

			ccbCSOffice2003WeekView.ThemeChanged(theme);
			ccbCSEnableGrouping.ThemeChanged(theme);

			ccbCTDBGShowFilterBar.ThemeChanged(theme);
			ccbCTDBGAlternatingRows.ThemeChanged(theme);

			ccbCHVertical.ThemeChanged(theme);
			cscChart2D.ThemeChanged(theme);
			lblCHView2D.ThemeChanged(theme);
			ccbCHView2D.ThemeChanged(theme);
			ccbCHHeaderVisible2D.ThemeChanged(theme);
			ccbCHFooterVisible2D.ThemeChanged(theme);
			ccbCHLegendVisible2D.ThemeChanged(theme);
			ccbCHGridMinorVisible2D.ThemeChanged(theme);
			cscChart3D.ThemeChanged(theme);
			lblCHView3D.ThemeChanged(theme);
			ccbCHView3D.ThemeChanged(theme);
			ccbCHHeaderVisible3D.ThemeChanged(theme);
			ccbCHFooterVisible3D.ThemeChanged(theme);
			ccbCHLegendVisible3D.ThemeChanged(theme);
		}

		public void UpdateProperties()
		{
			// Copies every target's state into its editors between BeginUpdate and EndUpdate. The
			// change handlers return early while UpdateLocked is set, which stops these writes
			// from flowing back into the targets or raising PropertiesChanged.
			BeginUpdate();

			// When no grid is assigned, these editors are disabled but keep whatever values they
			// last showed.
			cneFixedColCount.Enabled = _c1FlexGrid != null;
			cneFixedRowCount.Enabled = _c1FlexGrid != null;
			csbSelectionMode.Enabled = _c1FlexGrid != null;
			csbFocusRect.Enabled = _c1FlexGrid != null;
			ccbShowCursor.Enabled = _c1FlexGrid != null;
			if (_c1FlexGrid != null)
			{
				// The captions use the enum member name, the same text FillItems gives each
				// drop-down item.
				csbSelectionMode.Text = _c1FlexGrid.SelectionMode.ToString();
				csbFocusRect.Text = _c1FlexGrid.FocusRect.ToString();

				cneFixedColCount.Value = _c1FlexGrid.FrozenColCount;
				// The allowed range is rebuilt on every refresh, from 0 up to the grid's count
				// with both ends included. For example, a grid with 5 columns accepts 0 to 5
				// frozen columns.
				cneFixedColCount.PostValidation.Intervals.Clear();
				cneFixedColCount.PostValidation.Intervals.Add(new ValueInterval(0, _c1FlexGrid.Grid.Cols.Count, true, true));
				cneFixedRowCount.Value = _c1FlexGrid.FrozenRowCount;
				cneFixedRowCount.PostValidation.Intervals.Clear();
				// The row limit follows the grid's current row count in the same way.
				cneFixedRowCount.PostValidation.Intervals.Add(new ValueInterval(0, _c1FlexGrid.Grid.Rows.Count, true, true));
				ccbShowCursor.Checked = _c1FlexGrid.ShowCursor;
			}

			ccbCTDBGShowCaption.Enabled = _c1TrueDBGrid != null;
			ccbCTDBGShowFilterBar.Enabled = _c1TrueDBGrid != null;
			ccbCTDBGAlternatingRows.Enabled = _c1TrueDBGrid != null;
			if (_c1TrueDBGrid != null)
			{
				// Only the Normal command is set here. The pressed state of the other TrueDBGrid
				// views comes from C1TrueDBGridViewCommandStateQuery.
				ccCTDBGViewNormal.Pressed = _c1TrueDBGrid.DataView == C1.Win.C1TrueDBGrid.DataViewEnum.Normal;

				ccbCTDBGShowCaption.Checked = _c1TrueDBGrid.ShowCaption;
				ccbCTDBGShowFilterBar.Checked = _c1TrueDBGrid.ShowFilterBar;
				ccbCTDBGAlternatingRows.Checked = _c1TrueDBGrid.AlternatingRows;
			}

			ccbCSEnableGrouping.Enabled = _c1Schedule != null;
			ccbCSOffice2003WeekView.Enabled = _c1Schedule != null;
			if (_c1Schedule != null)
			{
				ccbCSEnableGrouping.Checked = _c1Schedule.EnableGrouping;
				ccbCSOffice2003WeekView.Checked = _c1Schedule.Office2003WeekView;
			}

			ccbCHVertical.Enabled = _c1Chart != null;
			lblCHView2D.Enabled = _c1Chart != null;
			ccbCHView2D.Enabled = _c1Chart != null;
			ccbCHHeaderVisible2D.Enabled = _c1Chart != null;
			ccbCHFooterVisible2D.Enabled = _c1Chart != null;
			ccbCHLegendVisible2D.Enabled = _c1Chart != null;
			ccbCHGridMinorVisible2D.Enabled = _c1Chart != null;
			lblCHView3D.Enabled = _c1Chart != null;
			ccbCHView3D.Enabled = _c1Chart != null;
			ccbCHHeaderVisible3D.Enabled = _c1Chart != null;
			ccbCHFooterVisible3D.Enabled = _c1Chart != null;
			ccbCHLegendVisible3D.Enabled = _c1Chart != null;
			if (_c1Chart != null)
			{
				// The ccbCHVertical checkbox is tied to the chart's SideBySide flag.
				ccbCHVertical.Checked = _c1Chart.SideBySide;
				// Assigns the enum value itself, which matches the enum members that FillItems
				// bound to the combo box.
				ccbCHView2D.SelectedItem = _c1Chart.View2D;
				ccbCHHeaderVisible2D.Checked = _c1Chart.HeaderVisible2D;
				ccbCHFooterVisible2D.Checked = _c1Chart.FooterVisible2D;
				ccbCHLegendVisible2D.Checked = _c1Chart.LegendVisible2D;
				ccbCHGridMinorVisible2D.Checked = _c1Chart.MinorGridVisible2D;
				ccbCHView3D.SelectedItem = _c1Chart.View3D;
				ccbCHHeaderVisible3D.Checked = _c1Chart.HeaderVisible3D;
				ccbCHFooterVisible3D.Checked = _c1Chart.FooterVisible3D;
				ccbCHLegendVisible3D.Checked = _c1Chart.LegendVisible3D;
			}

			// Ends the update bracket opened at the start of this method.
			EndUpdate();
		}
		#endregion

		#region события
		///////////////////////////////////////////////////////////////////////////////////////
		public event EventHandler SelectedPageChanged
		{
			add
			{
				// Subscriptions go straight to cobMain's event; this control keeps no list of its
				// own for SelectedPageChanged.
				cobMain.SelectedPageChanged += value;
			}
			remove
			{
				cobMain.SelectedPageChanged -= value;
			}
		}

		public event EventHandler PropertiesChanged
		{
			add
			{
				// Handlers are stored in _propertiesChanged and invoked by OnPropertiesChanged.
				_propertiesChanged += value;
			}
			remove
			{
				_propertiesChanged -= value;
			}
		}
		#endregion

		#region обработчики контролов
		///////////////////////////////////////////////////////////////////////////////////////
		private void cneFixedColCount_ValueChanged(object sender, EventArgs e)
		{
			// Skips values written by UpdateProperties, so only user edits reach the grid.
			if (UpdateLocked)
			{
				return;
			}

			// The double cast unboxes the decimal held in Value and then narrows it to int; for
			// example 3m becomes 3. Casting the object straight to int would throw.
			_c1FlexGrid.FrozenColCount = (int)(decimal)cneFixedColCount.Value;

			OnPropertiesChanged();
		}

		private void cneFixedRowCount_ValueChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// Same conversion for the row count. The allowed range was set by UpdateProperties
			// from the grid's row count.
			_c1FlexGrid.FrozenRowCount = (int)(decimal)cneFixedRowCount.Value;

			OnPropertiesChanged();
		}

		/// <summary>
		/// The caption is set to the clicked item's name. Its Tag, set by FillItems to the enum
		/// value, is cast back to SelectionModeEnum and stored on the grid.
		/// </summary>
		private void csbSelectionMode_DropDownItemClicked(object sender, DropDownItemClickedEventArgs e)
		{
			(sender as C1SplitButton).Text = e.ClickedItem.Text;
			_c1FlexGrid.SelectionMode = (SelectionModeEnum)e.ClickedItem.Tag;

			OnPropertiesChanged();
		}

		private void csbFocusRect_DropDownItemClicked(object sender, DropDownItemClickedEventArgs e)
		{
			(sender as C1SplitButton).Text = e.ClickedItem.Text;
			// The Tag holds a FocusRectEnum value placed there by FillItems.
			_c1FlexGrid.FocusRect = (FocusRectEnum)e.ClickedItem.Tag;

			OnPropertiesChanged();
		}

		private void ccbShowCursor_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// The checkbox state is copied to the grid only for user clicks; while UpdateLocked is
			// set, the method returns before this line.
			_c1FlexGrid.ShowCursor = ccbShowCursor.Checked;

			OnPropertiesChanged();
		}

		private void ccbCTDBGShowCaption_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// Writes the caption flag to the TrueDBGrid. The handler assumes a grid is assigned,
			// since UpdateProperties disables the checkbox when none is.
			_c1TrueDBGrid.ShowCaption = ccbCTDBGShowCaption.Checked;

			OnPropertiesChanged();
		}

		private void ccbCTDBGShowFilterBar_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1TrueDBGrid.ShowFilterBar = ccbCTDBGShowFilterBar.Checked;

			OnPropertiesChanged();
		}

		/// <summary>
		/// InitializeComponent wires this handler to ccbCTDBGAlternatingRows, despite its different
		/// name prefix.
		/// </summary>
		private void cbAlternatingRows_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1TrueDBGrid.AlternatingRows = ccbCTDBGAlternatingRows.Checked;

			OnPropertiesChanged();
		}

		private void ccbCSEnableGrouping_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// Writes to the schedule; the checkbox is disabled whenever no schedule is assigned.
			_c1Schedule.EnableGrouping = ccbCSEnableGrouping.Checked;

			OnPropertiesChanged();
		}

		private void ccbCSOffice2003WeekView_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1Schedule.Office2003WeekView = ccbCSOffice2003WeekView.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHVertical_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// Checking the box sets SideBySide on the chart; unchecking clears it.
			_c1Chart.SideBySide = ccbCHVertical.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHHeaderVisible2D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// Each 2D and 3D checkbox below maps one-to-one onto a chart flag of the same role and
			// follows the same guard-write-notify order.
			_c1Chart.HeaderVisible2D = ccbCHHeaderVisible2D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHFooterVisible2D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1Chart.FooterVisible2D = ccbCHFooterVisible2D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHLegendVisible2D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1Chart.LegendVisible2D = ccbCHLegendVisible2D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHGridMinorVisible2D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// The 2D page has a minor-grid checkbox, but there is no 3D counterpart.
			_c1Chart.MinorGridVisible2D = ccbCHGridMinorVisible2D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHHeaderVisible3D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1Chart.HeaderVisible3D = ccbCHHeaderVisible3D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHFooterVisible3D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1Chart.FooterVisible3D = ccbCHFooterVisible3D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHLegendVisible3D_CheckedChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			_c1Chart.LegendVisible3D = ccbCHLegendVisible3D.Checked;

			OnPropertiesChanged();
		}

		private void ccbCHView2D_SelectedItemChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// SelectedItem holds a ChartView2D value from the bound enum list, so the unboxing
			// cast matches its type.
			_c1Chart.View2D = (ChartView2D)(ccbCHView2D.SelectedItem);

			OnPropertiesChanged();
		}

		private void ccbCHView3D_SelectedItemChanged(object sender, EventArgs e)
		{
			if (UpdateLocked)
			{
				return;
			}

			// Same as the 2D combo, for ChartView3D.
			_c1Chart.View3D = (ChartView3D)(ccbCHView3D.SelectedItem);

			OnPropertiesChanged();
		}
		#endregion

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns ilMain, which was created with it. Disposing the container releases
			// the image list before the base class disposes the rest.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(C1SettingPrimitive));
      this.cobMain = new C1OutBar();
      this.copC1FlexGrid = new C1OutPage();
      this.ctbC1FlexGrid = new C1ToolBar();
      this.cchMain = new C1CommandHolder();
      this.ccCTDBGViewNormal = new C1Command();
      this.ccCTDBGViewInverted = new C1Command();
      this.ccCTDBGViewForm = new C1Command();
      this.ccCTDBGViewGroupBy = new C1Command();
      this.ccCTDBGViewMultipleLines = new C1Command();
      this.ccCTDBGViewHierarchical = new C1Command();
      this.ccCFGViewNormal = new C1Command();
      this.ccCFGViewTree = new C1Command();
      this.ccCFGViewSubtotals = new C1Command();
      this.ccCSViewDay = new C1Command();
      this.ccCSViewWorkWeek = new C1Command();
      this.ccCSViewWeek = new C1Command();
      this.ccCSViewMonth = new C1Command();
      this.ccCSViewTimeLine = new C1Command();
      this.ilMain = new ImageList(this.components);
      this.c1CommandLink1 = new C1CommandLink();
      this.c1CommandLink2 = new C1CommandLink();
      this.c1CommandLink3 = new C1CommandLink();
      this.panel1 = new Panel();
      this.ccbShowCursor = new C1CheckBox();
      this.c1Label4 = new C1Label();
      this.csbFocusRect = new C1SplitButton();
      this.dropDownItem2 = new DropDownItem();
      this.c1Label3 = new C1Label();
      this.csbSelectionMode = new C1SplitButton();
      this.dropDownItem1 = new DropDownItem();
      this.c1Label2 = new C1Label();
      this.cneFixedRowCount = new C1NumericEdit();
      this.cneFixedColCount = new C1NumericEdit();
      this.c1Label1 = new C1Label();
      this.copC1TrueDBGrid = new C1OutPage();
      this.ctbC1TrueDBGridView = new C1ToolBar();
      this.c1CommandLink4 = new C1CommandLink();
      this.c1CommandLink5 = new C1CommandLink();
      this.c1CommandLink6 = new C1CommandLink();
      this.c1CommandLink7 = new C1CommandLink();
      this.c1CommandLink8 = new C1CommandLink();
      this.c1CommandLink9 = new C1CommandLink();
      this.panel2 = new Panel();
      this.ccbCTDBGAlternatingRows = new C1CheckBox();
      this.ccbCTDBGShowFilterBar = new C1CheckBox();
      this.ccbCTDBGShowCaption = new C1CheckBox();
      this.copC1Schedule = new C1OutPage();
      this.panel3 = new Panel();
      this.ccbCSOffice2003WeekView = new C1CheckBox();
      this.ccbCSEnableGrouping = new C1CheckBox();
      this.ctbC1ScheduleView = new C1ToolBar();
      this.c1CommandLink10 = new C1CommandLink();
      this.c1CommandLink11 = new C1CommandLink();
      this.c1CommandLink12 = new C1CommandLink();
      this.c1CommandLink13 = new C1CommandLink();
      this.c1CommandLink14 = new C1CommandLink();
      this.copC1Chart = new C1OutPage();
      this.cscChart3D = new C1SplitContainer();
      this.cspChart3D = new C1SplitterPanel();
      this.ccbCHLegendVisible3D = new C1CheckBox();
      this.ccbCHFooterVisible3D = new C1CheckBox();
      this.ccbCHHeaderVisible3D = new C1CheckBox();
      this.lblCHView3D = new C1Label();
      this.ccbCHView3D = new C1ComboBox();
      this.cscChart2D = new C1SplitContainer();
      this.cspChart2D = new C1SplitterPanel();
      this.ccbCHGridMinorVisible2D = new C1CheckBox();
      this.ccbCHLegendVisible2D = new C1CheckBox();
      this.ccbCHFooterVisible2D = new C1CheckBox();
      this.ccbCHHeaderVisible2D = new C1CheckBox();
      this.lblCHView2D = new C1Label();
      this.ccbCHView2D = new C1ComboBox();
      this.ccbCHVertical = new C1CheckBox();
      ((ISupportInitialize)(this.cobMain)).BeginInit();
      this.cobMain.SuspendLayout();
      this.copC1FlexGrid.SuspendLayout();
      ((ISupportInitialize)(this.cchMain)).BeginInit();
      this.panel1.SuspendLayout();
      ((ISupportInitialize)(this.c1Label4)).BeginInit();
      ((ISupportInitialize)(this.c1Label3)).BeginInit();
      ((ISupportInitialize)(this.c1Label2)).BeginInit();
      ((ISupportInitialize)(this.cneFixedRowCount)).BeginInit();
      ((ISupportInitialize)(this.cneFixedColCount)).BeginInit();
      ((ISupportInitialize)(this.c1Label1)).BeginInit();
      this.copC1TrueDBGrid.SuspendLayout();
      this.panel2.SuspendLayout();
      this.copC1Schedule.SuspendLayout();
      this.panel3.SuspendLayout();
      this.copC1Chart.SuspendLayout();
      ((ISupportInitialize)(this.cscChart3D)).BeginInit();
      this.cscChart3D.SuspendLayout();
      this.cspChart3D.SuspendLayout();
      ((ISupportInitialize)(this.lblCHView3D)).BeginInit();
      ((ISupportInitialize)(this.ccbCHView3D)).BeginInit();
      ((ISupportInitialize)(this.cscChart2D)).BeginInit();
      this.cscChart2D.SuspendLayout();
      this.cspChart2D.SuspendLayout();
      ((ISupportInitialize)(this.lblCHView2D)).BeginInit();
      ((ISupportInitialize)(this.ccbCHView2D)).BeginInit();
      this.SuspendLayout();
      // 
      // cobMain
      // 
      this.cobMain.Controls.Add(this.copC1FlexGrid);
      this.cobMain.Controls.Add(this.copC1TrueDBGrid);
      this.cobMain.Controls.Add(this.copC1Schedule);
      this.cobMain.Controls.Add(this.copC1Chart);
      this.cobMain.Dock = DockStyle.Fill;
      this.cobMain.ImageList = this.ilMain;
      this.cobMain.Location = new Point(0, 0);
      this.cobMain.Name = "cobMain";
      this.cobMain.ShowScrollButtons = false;
      this.cobMain.Size = new Size(240, 560);
      // 
      // copC1FlexGrid
      // 
      this.copC1FlexGrid.Controls.Add(this.ctbC1FlexGrid);
      this.copC1FlexGrid.Controls.Add(this.panel1);
      this.copC1FlexGrid.ImageIndex = 0;
      this.copC1FlexGrid.Name = "copC1FlexGrid";
      this.copC1FlexGrid.Size = new Size(240, 480);
      this.copC1FlexGrid.Text = "C1FlexGrid";
      // 
      // ctbC1FlexGrid
      // 
      this.ctbC1FlexGrid.AccessibleName = "Tool Bar";
      this.ctbC1FlexGrid.AutoSize = false;
      this.ctbC1FlexGrid.ButtonLookVert = ButtonLookFlags.Image | ButtonLookFlags.Text;
      this.ctbC1FlexGrid.CommandHolder = this.cchMain;
      this.ctbC1FlexGrid.CommandLinks.AddRange(new C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink3});
      this.ctbC1FlexGrid.Dock = DockStyle.Fill;
      this.ctbC1FlexGrid.Horizontal = false;
      this.ctbC1FlexGrid.Location = new Point(0, 0);
      this.ctbC1FlexGrid.Movable = false;
      this.ctbC1FlexGrid.Name = "ctbC1FlexGrid";
      this.ctbC1FlexGrid.Size = new Size(240, 320);
      this.ctbC1FlexGrid.Text = "C1FlexGrid";
      // 
      // cchMain
      // 
      this.cchMain.Commands.Add(this.ccCTDBGViewNormal);
      this.cchMain.Commands.Add(this.ccCTDBGViewInverted);
      this.cchMain.Commands.Add(this.ccCTDBGViewForm);
      this.cchMain.Commands.Add(this.ccCTDBGViewGroupBy);
      this.cchMain.Commands.Add(this.ccCTDBGViewMultipleLines);
      this.cchMain.Commands.Add(this.ccCTDBGViewHierarchical);
      this.cchMain.Commands.Add(this.ccCFGViewNormal);
      this.cchMain.Commands.Add(this.ccCFGViewTree);
      this.cchMain.Commands.Add(this.ccCFGViewSubtotals);
      this.cchMain.Commands.Add(this.ccCSViewDay);
      this.cchMain.Commands.Add(this.ccCSViewWorkWeek);
      this.cchMain.Commands.Add(this.ccCSViewWeek);
      this.cchMain.Commands.Add(this.ccCSViewMonth);
      this.cchMain.Commands.Add(this.ccCSViewTimeLine);
      this.cchMain.ImageList = this.ilMain;
      this.cchMain.Owner = this;
      // 
      // ccCTDBGViewNormal
      // 
      this.ccCTDBGViewNormal.ImageIndex = 5;
      this.ccCTDBGViewNormal.Name = "ccCTDBGViewNormal";
      this.ccCTDBGViewNormal.ShortcutText = "";
      this.ccCTDBGViewNormal.Text = "Normal View";
      this.ccCTDBGViewNormal.UserData = "Normal";
      // 
      // ccCTDBGViewInverted
      // 
      this.ccCTDBGViewInverted.ImageIndex = 6;
      this.ccCTDBGViewInverted.Name = "ccCTDBGViewInverted";
      this.ccCTDBGViewInverted.ShortcutText = "";
      this.ccCTDBGViewInverted.Text = "Inverted View";
      this.ccCTDBGViewInverted.UserData = "Inverted";
      // 
      // ccCTDBGViewForm
      // 
      this.ccCTDBGViewForm.ImageIndex = 7;
      this.ccCTDBGViewForm.Name = "ccCTDBGViewForm";
      this.ccCTDBGViewForm.ShortcutText = "";
      this.ccCTDBGViewForm.Text = "Form  View";
      this.ccCTDBGViewForm.UserData = "Form";
      // 
      // ccCTDBGViewGroupBy
      // 
      this.ccCTDBGViewGroupBy.ImageIndex = 8;
      this.ccCTDBGViewGroupBy.Name = "ccCTDBGViewGroupBy";
      this.ccCTDBGViewGroupBy.ShortcutText = "";
      this.ccCTDBGViewGroupBy.Text = "Grouped View";
      this.ccCTDBGViewGroupBy.UserData = "GroupBy";
      // 
      // ccCTDBGViewMultipleLines
      // 
      this.ccCTDBGViewMultipleLines.ImageIndex = 9;
      this.ccCTDBGViewMultipleLines.Name = "ccCTDBGViewMultipleLines";
      this.ccCTDBGViewMultipleLines.ShortcutText = "";
      this.ccCTDBGViewMultipleLines.Text = "Multiple Lines View";
      this.ccCTDBGViewMultipleLines.UserData = "MultipleLines";
      // 
      // ccCTDBGViewHierarchical
      // 
      this.ccCTDBGViewHierarchical.ImageIndex = 10;
      this.ccCTDBGViewHierarchical.Name = "ccCTDBGViewHierarchical";
      this.ccCTDBGViewHierarchical.ShortcutText = "";
      this.ccCTDBGViewHierarchical.Text = "Hierarchical View";
      this.ccCTDBGViewHierarchical.UserData = "Hierarchical";
      // 
      // ccCFGViewNormal
      // 
      this.ccCFGViewNormal.ImageIndex = 0;
      this.ccCFGViewNormal.Name = "ccCFGViewNormal";
      this.ccCFGViewNormal.ShortcutText = "";
      this.ccCFGViewNormal.Text = "Normal View";
      this.ccCFGViewNormal.UserData = "Normal";
      // 
      // ccCFGViewTree
      // 
      this.ccCFGViewTree.ImageIndex = 3;
      this.ccCFGViewTree.Name = "ccCFGViewTree";
      this.ccCFGViewTree.ShortcutText = "";
      this.ccCFGViewTree.Text = "Tree View";
      this.ccCFGViewTree.UserData = "Tree";
      // 
      // ccCFGViewSubtotals
      // 
      this.ccCFGViewSubtotals.ImageIndex = 4;
      this.ccCFGViewSubtotals.Name = "ccCFGViewSubtotals";
      this.ccCFGViewSubtotals.ShortcutText = "";
      this.ccCFGViewSubtotals.Text = "Subtotal Styles";
      this.ccCFGViewSubtotals.UserData = "Subtotals";
      // 
      // ccCSViewDay
      // 
      this.ccCSViewDay.ImageIndex = 11;
      this.ccCSViewDay.Name = "ccCSViewDay";
      this.ccCSViewDay.ShortcutText = "";
      this.ccCSViewDay.Text = "Day View";
      this.ccCSViewDay.UserData = "DayView";
      // 
      // ccCSViewWorkWeek
      // 
      this.ccCSViewWorkWeek.ImageIndex = 12;
      this.ccCSViewWorkWeek.Name = "ccCSViewWorkWeek";
      this.ccCSViewWorkWeek.ShortcutText = "";
      this.ccCSViewWorkWeek.Text = "Work Week View";
      this.ccCSViewWorkWeek.UserData = "WorkWeekView";
      // 
      // ccCSViewWeek
      // 
      this.ccCSViewWeek.ImageIndex = 13;
      this.ccCSViewWeek.Name = "ccCSViewWeek";
      this.ccCSViewWeek.ShortcutText = "";
      this.ccCSViewWeek.Text = "Week View";
      this.ccCSViewWeek.UserData = "WeekView";
      // 
      // ccCSViewMonth
      // 
      this.ccCSViewMonth.ImageIndex = 14;
      this.ccCSViewMonth.Name = "ccCSViewMonth";
      this.ccCSViewMonth.ShortcutText = "";
      this.ccCSViewMonth.Text = "Month View";
      this.ccCSViewMonth.UserData = "MonthView";
      // 
      // ccCSViewTimeLine
      // 
      this.ccCSViewTimeLine.ImageIndex = 15;
      this.ccCSViewTimeLine.Name = "ccCSViewTimeLine";
      this.ccCSViewTimeLine.ShortcutText = "";
      this.ccCSViewTimeLine.Text = "Time Line View";
      this.ccCSViewTimeLine.UserData = "TimeLineView";
      // 
      // ilMain
      // 
      this.ilMain.ImageStream = ((ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
      this.ilMain.TransparentColor = Color.Transparent;
      this.ilMain.Images.SetKeyName(0, "Small.png");
      this.ilMain.Images.SetKeyName(1, "C1TrueDBGridSmall.png");
      this.ilMain.Images.SetKeyName(2, "C1ScheduleSmall.png");
      this.ilMain.Images.SetKeyName(3, "tree.png");
      this.ilMain.Images.SetKeyName(4, "OutlineSubtotals.png");
      this.ilMain.Images.SetKeyName(5, "Normal.png");
      this.ilMain.Images.SetKeyName(6, "Inverted.png");
      this.ilMain.Images.SetKeyName(7, "FormView.png");
      this.ilMain.Images.SetKeyName(8, "GroupBy.png");
      this.ilMain.Images.SetKeyName(9, "Multiline.png");
      this.ilMain.Images.SetKeyName(10, "Hierarchical.png");
      this.ilMain.Images.SetKeyName(11, "DailyView.png");
      this.ilMain.Images.SetKeyName(12, "WorkWeek.png");
      this.ilMain.Images.SetKeyName(13, "WeeklyView.png");
      this.ilMain.Images.SetKeyName(14, "MonthlyView.png");
      this.ilMain.Images.SetKeyName(15, "TimeScaleMenu.png");
      this.ilMain.Images.SetKeyName(16, "Small.png");
      // 
      // c1CommandLink1
      // 
      this.c1CommandLink1.Command = this.ccCFGViewNormal;
      // 
      // c1CommandLink2
      // 
      this.c1CommandLink2.Command = this.ccCFGViewTree;
      this.c1CommandLink2.SortOrder = 1;
      // 
      // c1CommandLink3
      // 
      this.c1CommandLink3.Command = this.ccCFGViewSubtotals;
      this.c1CommandLink3.SortOrder = 2;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.ccbShowCursor);
      this.panel1.Controls.Add(this.c1Label4);
      this.panel1.Controls.Add(this.csbFocusRect);
      this.panel1.Controls.Add(this.c1Label3);
      this.panel1.Controls.Add(this.csbSelectionMode);
      this.panel1.Controls.Add(this.c1Label2);
      this.panel1.Controls.Add(this.cneFixedRowCount);
      this.panel1.Controls.Add(this.cneFixedColCount);
      this.panel1.Controls.Add(this.c1Label1);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 320);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(240, 160);
      this.panel1.TabIndex = 1;
      // 
      // ccbShowCursor
      // 
      this.ccbShowCursor.AutoSize = true;
      this.ccbShowCursor.BorderStyle = BorderStyle.None;
      this.ccbShowCursor.Location = new Point(3, 134);
      this.ccbShowCursor.Name = "ccbShowCursor";
      this.ccbShowCursor.Size = new Size(85, 17);
      this.ccbShowCursor.TabIndex = 8;
      this.ccbShowCursor.Text = "Show cursor";
      this.ccbShowCursor.Value = null;
      this.ccbShowCursor.CheckedChanged += new EventHandler(this.ccbShowCursor_CheckedChanged);
      // 
      // c1Label4
      // 
      this.c1Label4.AutoSize = true;
      this.c1Label4.BorderStyle = BorderStyle.None;
      this.c1Label4.Location = new Point(3, 103);
      this.c1Label4.Name = "c1Label4";
      this.c1Label4.Size = new Size(60, 13);
      this.c1Label4.TabIndex = 7;
      this.c1Label4.Tag = null;
      this.c1Label4.Text = "Focus rect:";
      this.c1Label4.TextAlign = ContentAlignment.MiddleLeft;
      this.c1Label4.TextDetached = true;
      // 
      // csbFocusRect
      // 
      this.csbFocusRect.Items.Add(this.dropDownItem2);
      this.csbFocusRect.Location = new Point(109, 99);
      this.csbFocusRect.Name = "csbFocusRect";
      this.csbFocusRect.Size = new Size(115, 23);
      this.csbFocusRect.TabIndex = 6;
      this.csbFocusRect.Text = "c1SplitButton1";
      this.csbFocusRect.UseVisualStyleBackColor = true;
      this.csbFocusRect.DropDownItemClicked += new DropDownItemClickedEventHandler(this.csbFocusRect_DropDownItemClicked);
      // 
      // dropDownItem2
      // 
      this.dropDownItem2.Text = "dropDownItem1";
      // 
      // c1Label3
      // 
      this.c1Label3.AutoSize = true;
      this.c1Label3.BorderStyle = BorderStyle.None;
      this.c1Label3.Location = new Point(3, 74);
      this.c1Label3.Name = "c1Label3";
      this.c1Label3.Size = new Size(83, 13);
      this.c1Label3.TabIndex = 5;
      this.c1Label3.Tag = null;
      this.c1Label3.Text = "Selection mode:";
      this.c1Label3.TextAlign = ContentAlignment.MiddleLeft;
      this.c1Label3.TextDetached = true;
      // 
      // csbSelectionMode
      // 
      this.csbSelectionMode.Items.Add(this.dropDownItem1);
      this.csbSelectionMode.Location = new Point(109, 70);
      this.csbSelectionMode.Name = "csbSelectionMode";
      this.csbSelectionMode.Size = new Size(115, 23);
      this.csbSelectionMode.TabIndex = 4;
      this.csbSelectionMode.Text = "c1SplitButton1";
      this.csbSelectionMode.UseVisualStyleBackColor = true;
      this.csbSelectionMode.DropDownItemClicked += new DropDownItemClickedEventHandler(this.csbSelectionMode_DropDownItemClicked);
      // 
      // dropDownItem1
      // 
      this.dropDownItem1.Text = "dropDownItem1";
      // 
      // c1Label2
      // 
      this.c1Label2.AutoSize = true;
      this.c1Label2.BorderStyle = BorderStyle.None;
      this.c1Label2.Location = new Point(3, 34);
      this.c1Label2.Name = "c1Label2";
      this.c1Label2.Size = new Size(85, 13);
      this.c1Label2.TabIndex = 3;
      this.c1Label2.Tag = null;
      this.c1Label2.Text = "Fixed row count:";
      this.c1Label2.TextAlign = ContentAlignment.MiddleLeft;
      this.c1Label2.TextDetached = true;
      // 
      // cneFixedRowCount
      // 
      this.cneFixedRowCount.AutoOpen = false;
      this.cneFixedRowCount.ImagePadding = new Padding(0);
      this.cneFixedRowCount.Location = new Point(120, 32);
      this.cneFixedRowCount.Name = "cneFixedRowCount";
      this.cneFixedRowCount.Size = new Size(104, 18);
      this.cneFixedRowCount.TabIndex = 2;
      this.cneFixedRowCount.Tag = null;
      this.cneFixedRowCount.VisibleButtons = DropDownControlButtonFlags.UpDown;
      this.cneFixedRowCount.ValueChanged += new EventHandler(this.cneFixedRowCount_ValueChanged);
      // 
      // cneFixedColCount
      // 
      this.cneFixedColCount.AutoOpen = false;
      this.cneFixedColCount.ImagePadding = new Padding(0);
      this.cneFixedColCount.Location = new Point(120, 8);
      this.cneFixedColCount.Name = "cneFixedColCount";
      this.cneFixedColCount.Size = new Size(104, 18);
      this.cneFixedColCount.TabIndex = 1;
      this.cneFixedColCount.Tag = null;
      this.cneFixedColCount.VisibleButtons = DropDownControlButtonFlags.UpDown;
      this.cneFixedColCount.ValueChanged += new EventHandler(this.cneFixedColCount_ValueChanged);
      // 
      // c1Label1
      // 
      this.c1Label1.AutoSize = true;
      this.c1Label1.BorderStyle = BorderStyle.None;
      this.c1Label1.Location = new Point(3, 8);
      this.c1Label1.Name = "c1Label1";
      this.c1Label1.Size = new Size(102, 13);
      this.c1Label1.TabIndex = 0;
      this.c1Label1.Tag = null;
      this.c1Label1.Text = "Fixed column count:";
      this.c1Label1.TextAlign = ContentAlignment.MiddleLeft;
      this.c1Label1.TextDetached = true;
      // 
      // copC1TrueDBGrid
      // 
      this.copC1TrueDBGrid.Controls.Add(this.ctbC1TrueDBGridView);
      this.copC1TrueDBGrid.Controls.Add(this.panel2);
      this.copC1TrueDBGrid.ImageIndex = 1;
      this.copC1TrueDBGrid.Name = "copC1TrueDBGrid";
      this.copC1TrueDBGrid.Size = new Size(240, 480);
      this.copC1TrueDBGrid.Text = "C1TrueDBGrid";
      // 
      // ctbC1TrueDBGridView
      // 
      this.ctbC1TrueDBGridView.AccessibleName = "Tool Bar";
      this.ctbC1TrueDBGridView.AutoSize = false;
      this.ctbC1TrueDBGridView.ButtonLookVert = ButtonLookFlags.Image | ButtonLookFlags.Text;
      this.ctbC1TrueDBGridView.CommandHolder = this.cchMain;
      this.ctbC1TrueDBGridView.CommandLinks.AddRange(new C1CommandLink[] {
            this.c1CommandLink4,
            this.c1CommandLink5,
            this.c1CommandLink6,
            this.c1CommandLink7,
            this.c1CommandLink8,
            this.c1CommandLink9});
      this.ctbC1TrueDBGridView.Dock = DockStyle.Fill;
      this.ctbC1TrueDBGridView.Horizontal = false;
      this.ctbC1TrueDBGridView.Location = new Point(0, 0);
      this.ctbC1TrueDBGridView.Movable = false;
      this.ctbC1TrueDBGridView.Name = "ctbC1TrueDBGridView";
      this.ctbC1TrueDBGridView.Size = new Size(240, 407);
      this.ctbC1TrueDBGridView.Text = "Page1";
      // 
      // c1CommandLink4
      // 
      this.c1CommandLink4.Command = this.ccCTDBGViewNormal;
      // 
      // c1CommandLink5
      // 
      this.c1CommandLink5.Command = this.ccCTDBGViewInverted;
      this.c1CommandLink5.SortOrder = 1;
      // 
      // c1CommandLink6
      // 
      this.c1CommandLink6.Command = this.ccCTDBGViewForm;
      this.c1CommandLink6.SortOrder = 2;
      // 
      // c1CommandLink7
      // 
      this.c1CommandLink7.Command = this.ccCTDBGViewGroupBy;
      this.c1CommandLink7.SortOrder = 3;
      // 
      // c1CommandLink8
      // 
      this.c1CommandLink8.Command = this.ccCTDBGViewMultipleLines;
      this.c1CommandLink8.SortOrder = 4;
      // 
      // c1CommandLink9
      // 
      this.c1CommandLink9.Command = this.ccCTDBGViewHierarchical;
      this.c1CommandLink9.SortOrder = 5;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.ccbCTDBGAlternatingRows);
      this.panel2.Controls.Add(this.ccbCTDBGShowFilterBar);
      this.panel2.Controls.Add(this.ccbCTDBGShowCaption);
      this.panel2.Dock = DockStyle.Bottom;
      this.panel2.Location = new Point(0, 407);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(240, 73);
      this.panel2.TabIndex = 1;
      // 
      // ccbCTDBGAlternatingRows
      // 
      this.ccbCTDBGAlternatingRows.AutoSize = true;
      this.ccbCTDBGAlternatingRows.BorderStyle = BorderStyle.None;
      this.ccbCTDBGAlternatingRows.Location = new Point(3, 49);
      this.ccbCTDBGAlternatingRows.Name = "ccbCTDBGAlternatingRows";
      this.ccbCTDBGAlternatingRows.Size = new Size(147, 17);
      this.ccbCTDBGAlternatingRows.TabIndex = 2;
      this.ccbCTDBGAlternatingRows.Text = "Use Odd/Even row styles";
      this.ccbCTDBGAlternatingRows.Value = null;
      this.ccbCTDBGAlternatingRows.CheckedChanged += new EventHandler(this.cbAlternatingRows_CheckedChanged);
      // 
      // ccbCTDBGShowFilterBar
      // 
      this.ccbCTDBGShowFilterBar.AutoSize = true;
      this.ccbCTDBGShowFilterBar.BorderStyle = BorderStyle.None;
      this.ccbCTDBGShowFilterBar.Location = new Point(3, 26);
      this.ccbCTDBGShowFilterBar.Name = "ccbCTDBGShowFilterBar";
      this.ccbCTDBGShowFilterBar.Size = new Size(93, 17);
      this.ccbCTDBGShowFilterBar.TabIndex = 1;
      this.ccbCTDBGShowFilterBar.Text = "Show filter bar";
      this.ccbCTDBGShowFilterBar.Value = null;
      this.ccbCTDBGShowFilterBar.CheckedChanged += new EventHandler(this.ccbCTDBGShowFilterBar_CheckedChanged);
      // 
      // ccbCTDBGShowCaption
      // 
      this.ccbCTDBGShowCaption.AutoSize = true;
      this.ccbCTDBGShowCaption.BorderStyle = BorderStyle.None;
      this.ccbCTDBGShowCaption.Location = new Point(3, 3);
      this.ccbCTDBGShowCaption.Name = "ccbCTDBGShowCaption";
      this.ccbCTDBGShowCaption.Size = new Size(91, 17);
      this.ccbCTDBGShowCaption.TabIndex = 0;
      this.ccbCTDBGShowCaption.Text = "Show caption";
      this.ccbCTDBGShowCaption.Value = null;
      this.ccbCTDBGShowCaption.CheckedChanged += new EventHandler(this.ccbCTDBGShowCaption_CheckedChanged);
      // 
      // copC1Schedule
      // 
      this.copC1Schedule.Controls.Add(this.panel3);
      this.copC1Schedule.Controls.Add(this.ctbC1ScheduleView);
      this.copC1Schedule.ImageIndex = 2;
      this.copC1Schedule.Name = "copC1Schedule";
      this.copC1Schedule.Size = new Size(240, 480);
      this.copC1Schedule.Text = "C1Schedule";
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.ccbCSOffice2003WeekView);
      this.panel3.Controls.Add(this.ccbCSEnableGrouping);
      this.panel3.Dock = DockStyle.Bottom;
      this.panel3.Location = new Point(0, 424);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(240, 56);
      this.panel3.TabIndex = 1;
      // 
      // ccbCSOffice2003WeekView
      // 
      this.ccbCSOffice2003WeekView.AutoSize = true;
      this.ccbCSOffice2003WeekView.BorderStyle = BorderStyle.None;
      this.ccbCSOffice2003WeekView.Location = new Point(3, 26);
      this.ccbCSOffice2003WeekView.Name = "ccbCSOffice2003WeekView";
      this.ccbCSOffice2003WeekView.Size = new Size(139, 17);
      this.ccbCSOffice2003WeekView.TabIndex = 1;
      this.ccbCSOffice2003WeekView.Text = "Office 2003 Week View";
      this.ccbCSOffice2003WeekView.Value = null;
      this.ccbCSOffice2003WeekView.CheckedChanged += new EventHandler(this.ccbCSOffice2003WeekView_CheckedChanged);
      // 
      // ccbCSEnableGrouping
      // 
      this.ccbCSEnableGrouping.AutoSize = true;
      this.ccbCSEnableGrouping.BorderStyle = BorderStyle.None;
      this.ccbCSEnableGrouping.Location = new Point(3, 3);
      this.ccbCSEnableGrouping.Name = "ccbCSEnableGrouping";
      this.ccbCSEnableGrouping.Size = new Size(105, 17);
      this.ccbCSEnableGrouping.TabIndex = 0;
      this.ccbCSEnableGrouping.Text = "Enable Grouping";
      this.ccbCSEnableGrouping.Value = null;
      this.ccbCSEnableGrouping.CheckedChanged += new EventHandler(this.ccbCSEnableGrouping_CheckedChanged);
      // 
      // ctbC1ScheduleView
      // 
      this.ctbC1ScheduleView.AccessibleName = "Tool Bar";
      this.ctbC1ScheduleView.AutoSize = false;
      this.ctbC1ScheduleView.ButtonLookVert = ButtonLookFlags.Image | ButtonLookFlags.Text;
      this.ctbC1ScheduleView.CommandHolder = this.cchMain;
      this.ctbC1ScheduleView.CommandLinks.AddRange(new C1CommandLink[] {
            this.c1CommandLink10,
            this.c1CommandLink11,
            this.c1CommandLink12,
            this.c1CommandLink13,
            this.c1CommandLink14});
      this.ctbC1ScheduleView.Dock = DockStyle.Fill;
      this.ctbC1ScheduleView.Horizontal = false;
      this.ctbC1ScheduleView.Location = new Point(0, 0);
      this.ctbC1ScheduleView.Movable = false;
      this.ctbC1ScheduleView.Name = "ctbC1ScheduleView";
      this.ctbC1ScheduleView.Size = new Size(240, 480);
      this.ctbC1ScheduleView.Text = "Page1";
      // 
      // c1CommandLink10
      // 
      this.c1CommandLink10.Command = this.ccCSViewDay;
      // 
      // c1CommandLink11
      // 
      this.c1CommandLink11.Command = this.ccCSViewWorkWeek;
      this.c1CommandLink11.SortOrder = 1;
      // 
      // c1CommandLink12
      // 
      this.c1CommandLink12.Command = this.ccCSViewWeek;
      this.c1CommandLink12.SortOrder = 2;
      // 
      // c1CommandLink13
      // 
      this.c1CommandLink13.Command = this.ccCSViewMonth;
      this.c1CommandLink13.SortOrder = 3;
      // 
      // c1CommandLink14
      // 
      this.c1CommandLink14.Command = this.ccCSViewTimeLine;
      this.c1CommandLink14.SortOrder = 4;
      // 
      // copC1Chart
      // 
      this.copC1Chart.Controls.Add(this.cscChart3D);
      this.copC1Chart.Controls.Add(this.cscChart2D);
      this.copC1Chart.Controls.Add(this.ccbCHVertical);
      this.copC1Chart.ImageIndex = 16;
      this.copC1Chart.Name = "copC1Chart";
      this.copC1Chart.Size = new Size(240, 460);
      this.copC1Chart.Text = "C1Chart";
      // 
      // cscChart3D
      // 
      this.cscChart3D.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.cscChart3D.BackColor = Color.FromArgb(240, 240, 240);
      this.cscChart3D.CollapsingCueColor = Color.FromArgb(133, 133, 150);
      this.cscChart3D.ForeColor = Color.FromArgb(0, 0, 0);
      this.cscChart3D.Location = new Point(3, 158);
      this.cscChart3D.Name = "cscChart3D";
      this.cscChart3D.Panels.Add(this.cspChart3D);
      this.cscChart3D.Size = new Size(234, 120);
      this.cscChart3D.TabIndex = 1;
      // 
      // cspChart3D
      // 
      this.cspChart3D.Controls.Add(this.ccbCHLegendVisible3D);
      this.cspChart3D.Controls.Add(this.ccbCHFooterVisible3D);
      this.cspChart3D.Controls.Add(this.ccbCHHeaderVisible3D);
      this.cspChart3D.Controls.Add(this.lblCHView3D);
      this.cspChart3D.Controls.Add(this.ccbCHView3D);
      this.cspChart3D.Height = 120;
      this.cspChart3D.Location = new Point(0, 21);
      this.cspChart3D.Name = "cspChart3D";
      this.cspChart3D.Size = new Size(234, 99);
      this.cspChart3D.TabIndex = 0;
      this.cspChart3D.Text = "Chart3D";
      // 
      // ccbCHLegendVisible3D
      // 
      this.ccbCHLegendVisible3D.AutoSize = true;
      this.ccbCHLegendVisible3D.BackColor = SystemColors.Control;
      this.ccbCHLegendVisible3D.BorderStyle = BorderStyle.None;
      this.ccbCHLegendVisible3D.ForeColor = SystemColors.ControlText;
      this.ccbCHLegendVisible3D.Location = new Point(78, 75);
      this.ccbCHLegendVisible3D.Name = "ccbCHLegendVisible3D";
      this.ccbCHLegendVisible3D.Size = new Size(92, 17);
      this.ccbCHLegendVisible3D.TabIndex = 4;
      this.ccbCHLegendVisible3D.Text = "Show Legend";
      this.ccbCHLegendVisible3D.UseVisualStyleBackColor = false;
      this.ccbCHLegendVisible3D.Value = null;
      this.ccbCHLegendVisible3D.CheckedChanged += new EventHandler(this.ccbCHLegendVisible3D_CheckedChanged);
      // 
      // ccbCHFooterVisible3D
      // 
      this.ccbCHFooterVisible3D.AutoSize = true;
      this.ccbCHFooterVisible3D.BackColor = SystemColors.Control;
      this.ccbCHFooterVisible3D.BorderStyle = BorderStyle.None;
      this.ccbCHFooterVisible3D.ForeColor = SystemColors.ControlText;
      this.ccbCHFooterVisible3D.Location = new Point(78, 52);
      this.ccbCHFooterVisible3D.Name = "ccbCHFooterVisible3D";
      this.ccbCHFooterVisible3D.Size = new Size(86, 17);
      this.ccbCHFooterVisible3D.TabIndex = 3;
      this.ccbCHFooterVisible3D.Text = "Show Footer";
      this.ccbCHFooterVisible3D.UseVisualStyleBackColor = false;
      this.ccbCHFooterVisible3D.Value = null;
      this.ccbCHFooterVisible3D.CheckedChanged += new EventHandler(this.ccbCHFooterVisible3D_CheckedChanged);
      // 
      // ccbCHHeaderVisible3D
      // 
      this.ccbCHHeaderVisible3D.AutoSize = true;
      this.ccbCHHeaderVisible3D.BackColor = SystemColors.Control;
      this.ccbCHHeaderVisible3D.BorderStyle = BorderStyle.None;
      this.ccbCHHeaderVisible3D.ForeColor = SystemColors.ControlText;
      this.ccbCHHeaderVisible3D.Location = new Point(78, 29);
      this.ccbCHHeaderVisible3D.Name = "ccbCHHeaderVisible3D";
      this.ccbCHHeaderVisible3D.Size = new Size(91, 17);
      this.ccbCHHeaderVisible3D.TabIndex = 2;
      this.ccbCHHeaderVisible3D.Text = "Show Header";
      this.ccbCHHeaderVisible3D.UseVisualStyleBackColor = false;
      this.ccbCHHeaderVisible3D.Value = null;
      this.ccbCHHeaderVisible3D.CheckedChanged += new EventHandler(this.ccbCHHeaderVisible3D_CheckedChanged);
      // 
      // lblCHView3D
      // 
      this.lblCHView3D.BackColor = SystemColors.Control;
      this.lblCHView3D.BorderStyle = BorderStyle.None;
      this.lblCHView3D.ForeColor = SystemColors.ControlText;
      this.lblCHView3D.Location = new Point(3, 6);
      this.lblCHView3D.Name = "lblCHView3D";
      this.lblCHView3D.Size = new Size(69, 13);
      this.lblCHView3D.TabIndex = 0;
      this.lblCHView3D.Tag = null;
      this.lblCHView3D.Text = "View:";
      this.lblCHView3D.TextAlign = ContentAlignment.MiddleRight;
      this.lblCHView3D.TextDetached = true;
      // 
      // ccbCHView3D
      // 
      this.ccbCHView3D.AutoOpen = false;
      this.ccbCHView3D.Cursor = Cursors.Arrow;
      this.ccbCHView3D.DropDownStyle = DropDownStyle.DropDownList;
      this.ccbCHView3D.GapHeight = 0;
      this.ccbCHView3D.ImagePadding = new Padding(0);
      this.ccbCHView3D.ItemsDisplayMember = "";
      this.ccbCHView3D.ItemsValueMember = "";
      this.ccbCHView3D.Location = new Point(78, 3);
      this.ccbCHView3D.Name = "ccbCHView3D";
      this.ccbCHView3D.Size = new Size(153, 18);
      this.ccbCHView3D.TabIndex = 1;
      this.ccbCHView3D.Tag = null;
      this.ccbCHView3D.SelectedItemChanged += new EventHandler(this.ccbCHView3D_SelectedItemChanged);
      // 
      // cscChart2D
      // 
      this.cscChart2D.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.cscChart2D.BackColor = Color.FromArgb(240, 240, 240);
      this.cscChart2D.CollapsingCueColor = Color.FromArgb(133, 133, 150);
      this.cscChart2D.ForeColor = Color.FromArgb(0, 0, 0);
      this.cscChart2D.Location = new Point(3, 8);
      this.cscChart2D.Name = "cscChart2D";
      this.cscChart2D.Panels.Add(this.cspChart2D);
      this.cscChart2D.Size = new Size(234, 143);
      this.cscChart2D.TabIndex = 0;
      // 
      // cspChart2D
      // 
      this.cspChart2D.Controls.Add(this.ccbCHGridMinorVisible2D);
      this.cspChart2D.Controls.Add(this.ccbCHLegendVisible2D);
      this.cspChart2D.Controls.Add(this.ccbCHFooterVisible2D);
      this.cspChart2D.Controls.Add(this.ccbCHHeaderVisible2D);
      this.cspChart2D.Controls.Add(this.lblCHView2D);
      this.cspChart2D.Controls.Add(this.ccbCHView2D);
      this.cspChart2D.Height = 143;
      this.cspChart2D.Location = new Point(0, 21);
      this.cspChart2D.Name = "cspChart2D";
      this.cspChart2D.Size = new Size(234, 122);
      this.cspChart2D.TabIndex = 0;
      this.cspChart2D.Text = "Chart2D";
      // 
      // ccbCHGridMinorVisible2D
      // 
      this.ccbCHGridMinorVisible2D.AutoSize = true;
      this.ccbCHGridMinorVisible2D.BackColor = SystemColors.Control;
      this.ccbCHGridMinorVisible2D.BorderStyle = BorderStyle.None;
      this.ccbCHGridMinorVisible2D.ForeColor = SystemColors.ControlText;
      this.ccbCHGridMinorVisible2D.Location = new Point(78, 98);
      this.ccbCHGridMinorVisible2D.Name = "ccbCHGridMinorVisible2D";
      this.ccbCHGridMinorVisible2D.Size = new Size(104, 17);
      this.ccbCHGridMinorVisible2D.TabIndex = 5;
      this.ccbCHGridMinorVisible2D.Text = "Show Minor Grid";
      this.ccbCHGridMinorVisible2D.UseVisualStyleBackColor = false;
      this.ccbCHGridMinorVisible2D.Value = null;
      this.ccbCHGridMinorVisible2D.CheckedChanged += new EventHandler(this.ccbCHGridMinorVisible2D_CheckedChanged);
      // 
      // ccbCHLegendVisible2D
      // 
      this.ccbCHLegendVisible2D.AutoSize = true;
      this.ccbCHLegendVisible2D.BackColor = SystemColors.Control;
      this.ccbCHLegendVisible2D.BorderStyle = BorderStyle.None;
      this.ccbCHLegendVisible2D.ForeColor = SystemColors.ControlText;
      this.ccbCHLegendVisible2D.Location = new Point(78, 75);
      this.ccbCHLegendVisible2D.Name = "ccbCHLegendVisible2D";
      this.ccbCHLegendVisible2D.Size = new Size(92, 17);
      this.ccbCHLegendVisible2D.TabIndex = 4;
      this.ccbCHLegendVisible2D.Text = "Show Legend";
      this.ccbCHLegendVisible2D.UseVisualStyleBackColor = false;
      this.ccbCHLegendVisible2D.Value = null;
      this.ccbCHLegendVisible2D.CheckedChanged += new EventHandler(this.ccbCHLegendVisible2D_CheckedChanged);
      // 
      // ccbCHFooterVisible2D
      // 
      this.ccbCHFooterVisible2D.AutoSize = true;
      this.ccbCHFooterVisible2D.BackColor = SystemColors.Control;
      this.ccbCHFooterVisible2D.BorderStyle = BorderStyle.None;
      this.ccbCHFooterVisible2D.ForeColor = SystemColors.ControlText;
      this.ccbCHFooterVisible2D.Location = new Point(78, 52);
      this.ccbCHFooterVisible2D.Name = "ccbCHFooterVisible2D";
      this.ccbCHFooterVisible2D.Size = new Size(86, 17);
      this.ccbCHFooterVisible2D.TabIndex = 3;
      this.ccbCHFooterVisible2D.Text = "Show Footer";
      this.ccbCHFooterVisible2D.UseVisualStyleBackColor = false;
      this.ccbCHFooterVisible2D.Value = null;
      this.ccbCHFooterVisible2D.CheckedChanged += new EventHandler(this.ccbCHFooterVisible2D_CheckedChanged);
      // 
      // ccbCHHeaderVisible2D
      // 
      this.ccbCHHeaderVisible2D.AutoSize = true;
      this.ccbCHHeaderVisible2D.BackColor = SystemColors.Control;
      this.ccbCHHeaderVisible2D.BorderStyle = BorderStyle.None;
      this.ccbCHHeaderVisible2D.ForeColor = SystemColors.ControlText;
      this.ccbCHHeaderVisible2D.Location = new Point(78, 29);
      this.ccbCHHeaderVisible2D.Name = "ccbCHHeaderVisible2D";
      this.ccbCHHeaderVisible2D.Size = new Size(91, 17);
      this.ccbCHHeaderVisible2D.TabIndex = 2;
      this.ccbCHHeaderVisible2D.Text = "Show Header";
      this.ccbCHHeaderVisible2D.UseVisualStyleBackColor = false;
      this.ccbCHHeaderVisible2D.Value = null;
      this.ccbCHHeaderVisible2D.CheckedChanged += new EventHandler(this.ccbCHHeaderVisible2D_CheckedChanged);
      // 
      // lblCHView2D
      // 
      this.lblCHView2D.BackColor = SystemColors.Control;
      this.lblCHView2D.BorderStyle = BorderStyle.None;
      this.lblCHView2D.ForeColor = SystemColors.ControlText;
      this.lblCHView2D.Location = new Point(3, 6);
      this.lblCHView2D.Name = "lblCHView2D";
      this.lblCHView2D.Size = new Size(69, 13);
      this.lblCHView2D.TabIndex = 0;
      this.lblCHView2D.Tag = null;
      this.lblCHView2D.Text = "View:";
      this.lblCHView2D.TextAlign = ContentAlignment.MiddleRight;
      this.lblCHView2D.TextDetached = true;
      // 
      // ccbCHView2D
      // 
      this.ccbCHView2D.AutoOpen = false;
      this.ccbCHView2D.Cursor = Cursors.Arrow;
      this.ccbCHView2D.DropDownStyle = DropDownStyle.DropDownList;
      this.ccbCHView2D.GapHeight = 0;
      this.ccbCHView2D.ImagePadding = new Padding(0);
      this.ccbCHView2D.ItemsDisplayMember = "";
      this.ccbCHView2D.ItemsValueMember = "";
      this.ccbCHView2D.Location = new Point(78, 3);
      this.ccbCHView2D.Name = "ccbCHView2D";
      this.ccbCHView2D.Size = new Size(153, 18);
      this.ccbCHView2D.TabIndex = 1;
      this.ccbCHView2D.Tag = null;
      this.ccbCHView2D.SelectedItemChanged += new EventHandler(this.ccbCHView2D_SelectedItemChanged);
      // 
      // ccbCHVertical
      // 
      this.ccbCHVertical.AutoSize = true;
      this.ccbCHVertical.BorderStyle = BorderStyle.None;
      this.ccbCHVertical.Location = new Point(6, 284);
      this.ccbCHVertical.Name = "ccbCHVertical";
      this.ccbCHVertical.Size = new Size(143, 17);
      this.ccbCHVertical.TabIndex = 2;
      this.ccbCHVertical.Text = "Show charts side by side";
      this.ccbCHVertical.Value = null;
      this.ccbCHVertical.CheckedChanged += new EventHandler(this.ccbCHVertical_CheckedChanged);
      // 
      // C1SettingPrimitive
      // 
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.Controls.Add(this.cobMain);
      this.Name = "C1SettingPrimitive";
      this.Size = new Size(240, 560);
      ((ISupportInitialize)(this.cobMain)).EndInit();
      this.cobMain.ResumeLayout(false);
      this.copC1FlexGrid.ResumeLayout(false);
      ((ISupportInitialize)(this.cchMain)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((ISupportInitialize)(this.c1Label4)).EndInit();
      ((ISupportInitialize)(this.c1Label3)).EndInit();
      ((ISupportInitialize)(this.c1Label2)).EndInit();
      ((ISupportInitialize)(this.cneFixedRowCount)).EndInit();
      ((ISupportInitialize)(this.cneFixedColCount)).EndInit();
      ((ISupportInitialize)(this.c1Label1)).EndInit();
      this.copC1TrueDBGrid.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.copC1Schedule.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.copC1Chart.ResumeLayout(false);
      this.copC1Chart.PerformLayout();
      ((ISupportInitialize)(this.cscChart3D)).EndInit();
      this.cscChart3D.ResumeLayout(false);
      this.cspChart3D.ResumeLayout(false);
      this.cspChart3D.PerformLayout();
      ((ISupportInitialize)(this.lblCHView3D)).EndInit();
      ((ISupportInitialize)(this.ccbCHView3D)).EndInit();
      ((ISupportInitialize)(this.cscChart2D)).EndInit();
      this.cscChart2D.ResumeLayout(false);
      this.cspChart2D.ResumeLayout(false);
      this.cspChart2D.PerformLayout();
      ((ISupportInitialize)(this.lblCHView2D)).EndInit();
      ((ISupportInitialize)(this.ccbCHView2D)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion
	}
}
