/*
 * Supplies the images for panel items drawn in a chosen VisualStyle, one lazily created instance
 * per style. Each item's image is loaded from an embedded resource named "<style>.<item>.png" on
 * first use and kept in a per-instance cache. Stateful items go through InputUtil.ExtractImageH or
 * ExtractImageV, which receive the cached image, the state index and the number of names in that
 * state's enum. The static constructor must fill itemNames and all the state counts before any
 * getter runs, which the CLR guarantees before first use of the type.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms.VisualStyles;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Contains indexed images used to draw items with a certain <see cref="VisualStyle"/> which differs from the current user Windows operating environment style. 
	/// Calling the indexed methods return you the same images as <see cref="VisualStyleRenderer"/> would do for the current user Windows visual style.
	/// </summary>
	internal class VisualStyleImages
	{
		/// <summary>
		/// One slot per VisualStyle name, filled on demand by GetInstance and indexed by the
		/// style's integer value.
		/// </summary>
		private static VisualStyleImages[] instances;

		/// <summary>
		/// Computes every lookup table once. Each count is the number of names in a state enum and
		/// is later passed to InputUtil as the state count for that item's image. Adding a member
		/// to one of these enums changes its count, so the matching resource image has to change
		/// with it.
		/// </summary>
		static VisualStyleImages()
		{
			VisualStyleImages.instances = new VisualStyleImages[Enum.GetNames(typeof(VisualStyle)).Length];
			// Enum.GetNames returns names ordered by value, and PanelItem runs from 0 to 47
			// without gaps, so itemNames[(int)item] is exactly the member's name. For example,
			// PanelItem.DayCell (7) gives "DayCell".
			VisualStyleImages.itemNames = Enum.GetNames(typeof(PanelItem));
			VisualStyleImages.checkBoxStateCount = Enum.GetNames(typeof(CheckBoxState)).Length;
			VisualStyleImages.comboBoxDropDownStateCount = Enum.GetNames(typeof(ComboBoxDropDownState)).Length;
			VisualStyleImages.datePickerDropDownArrowStateCount = Enum.GetNames(typeof(DatePickerDropDownArrowState)).Length;
			VisualStyleImages.dayCellStateCount = Enum.GetNames(typeof(DayCellState)).Length;
			VisualStyleImages.dropDownArrowStateCount = Enum.GetNames(typeof(DropDownArrowState)).Length;
			VisualStyleImages.gripPanelStyleCount = Enum.GetNames(typeof(GripPanelStyle)).Length;
			VisualStyleImages.groupCollapsedStateCount = Enum.GetNames(typeof(GroupCollapsedState)).Length;
			VisualStyleImages.imageCellStyleCount = Enum.GetNames(typeof(ImageCellStyle)).Length;
			VisualStyleImages.monthYearButtonStateCount = Enum.GetNames(typeof(MonthYearButtonState)).Length;
			VisualStyleImages.progressBarProgressStateCount = Enum.GetNames(typeof(ProgressBarProgressState)).Length;
			VisualStyleImages.radioButtonStateCount = Enum.GetNames(typeof(RadioButtonState)).Length;
			VisualStyleImages.scrollBarArrowStateCount = Enum.GetNames(typeof(ScrollBarArrowState)).Length;
			VisualStyleImages.scrollBarButtonStateCount = Enum.GetNames(typeof(ScrollBarButtonState)).Length;
			VisualStyleImages.scrollBarGripperStateCount = Enum.GetNames(typeof(ScrollBarGripperState)).Length;
			VisualStyleImages.scrollBarThumbStateCount = Enum.GetNames(typeof(ScrollBarThumbState)).Length;
			VisualStyleImages.scrollBarTrackStateCount = Enum.GetNames(typeof(ScrollBarTrackState)).Length;
			VisualStyleImages.sliderButtonStateCount = Enum.GetNames(typeof(SliderButtonState)).Length;
			VisualStyleImages.sliderThumbStateCount = Enum.GetNames(typeof(SliderThumbState)).Length;
			VisualStyleImages.spinUpDownArrowStateCount = Enum.GetNames(typeof(SpinUpDownArrowState)).Length;
			VisualStyleImages.spinUpDownButtonStateCount = Enum.GetNames(typeof(SpinUpDownButtonState)).Length;
			VisualStyleImages.splitButtonStateCount = Enum.GetNames(typeof(SplitButtonState)).Length;
			VisualStyleImages.splitDropDownStateCount = Enum.GetNames(typeof(SplitDropDownState)).Length;
			VisualStyleImages.splitOuterStateCount = Enum.GetNames(typeof(SplitOuterState)).Length;
			VisualStyleImages.subMenuArrowStateCount = Enum.GetNames(typeof(SubMenuArrowState)).Length;
			VisualStyleImages.textAreaStateCount = Enum.GetNames(typeof(TextAreaState)).Length;
			VisualStyleImages.toggleButtonStateCount = Enum.GetNames(typeof(ToggleButtonState)).Length;
			VisualStyleImages.toolBarButtonStateCount = Enum.GetNames(typeof(ToolBarButtonState)).Length;
		}

		/// <summary>
		/// Returns the single shared instance for a style, creating it on the first request. Every
		/// caller asking for the same style gets the same object and so shares its image cache. The
		/// style's integer value must lie below the number of VisualStyle names, or the array
		/// access throws IndexOutOfRangeException.
		/// </summary>
		internal static VisualStyleImages GetInstance(VisualStyle style)
		{
			VisualStyleImages instance;
			// A null slot means no instance has been built yet for this style.
			VisualStyleImages cached = VisualStyleImages.instances[(int)style];
			if (cached == null)
			{
				instance = new VisualStyleImages(style);
				VisualStyleImages.instances[(int)style] = instance;
			}
			else
			{
				instance = cached;
			}
			return instance;
		}

		/// <summary>
		/// Private so that instances are created only through GetInstance, which keeps one instance
		/// per style.
		/// </summary>
		private VisualStyleImages(VisualStyle style)
		{
			this.visualStyle = style;
			// The prefix is the enum name plus a dot. For PanelItem.CheckBox it yields the
			// resource name "<style name>.CheckBox.png".
			this.resourcePrefix = style.ToString() + ".";
			// Keys are bare item names without the style prefix. This is unambiguous because every
			// instance serves a single style.
			this.imageCache = new Dictionary<string, Image>();
		}

		/// <summary>
		/// Loads a named image at most once per instance. The first call builds the resource name
		/// from the prefix, the item name and ".png", then stores the result. Later calls return
		/// the stored reference, so callers share one Image object and disposing it would break
		/// later draws.
		/// </summary>
		private Image GetImage(string name)
		{
			Image image = null;
			if (!this.imageCache.TryGetValue(name, out image))
			{
				// Whatever InputUtil.GetImageFromResource returns is cached as is. If it is null,
				// null is stored and returned on every later call without retrying the load.
				image = InputUtil.GetImageFromResource(this.resourcePrefix + name + ".png");
				this.imageCache.Add(name, image);
			}
			return image;
		}

		/// <summary>
		/// Maps the enum value to its name through itemNames. This requires PanelItem values to
		/// stay zero-based and contiguous, and member names to match the resource file names.
		/// </summary>
		private Image GetImage(VisualStyleImages.PanelItem item)
		{
			return this.GetImage(VisualStyleImages.itemNames[(int)item]);
		}

		/// <summary>
		/// Items without states return the whole cached resource image with no extraction.
		/// </summary>
		internal Image GetCalendarHeaderImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.CalendarHeader);
		}

		/// <summary>
		/// Takes a plain int instead of an enum. The caller must pass an index valid for
		/// CheckBoxState, whose name count is given as the state count.
		/// </summary>
		internal Image GetCheckBoxImage(int state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.CheckBox), state, VisualStyleImages.checkBoxStateCount);
		}

		internal Image GetComboBoxDropDownImage(ComboBoxDropDownState state)
		{
			// The state enum is cast to int for the index, so the enum's numeric order must match
			// the order of the states inside the resource image.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ComboBoxDropDown), (int) state, VisualStyleImages.comboBoxDropDownStateCount);
		}

		internal Image GetComboBoxItemSelectionImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.ComboBoxItemSelection);
		}

		internal Image GetComboBoxPopupBackgroundImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.ComboBoxPopupBackground);
		}

		internal Image GetComboBoxTextAreaImage(TextAreaState state)
		{
			// Uses the same textAreaStateCount as GetTextBoxTextAreaImage, so both text area
			// resources must hold the same number of states.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ComboBoxTextArea), (int) state, VisualStyleImages.textAreaStateCount);
		}

		internal Image GetDatePickerDropDownArrowImage(DatePickerDropDownArrowState state)
		{
			// Calls the vertical extractor. The direction is fixed per item, so each resource
			// image must be laid out to match the call made here.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.DatePickerDropDownArrow), (int) state, VisualStyleImages.datePickerDropDownArrowStateCount);
		}

		internal Image GetDayCellImage(DayCellState state)
		{
			// Extracts vertically using the DayCellState count.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.DayCell), (int) state, VisualStyleImages.dayCellStateCount);
		}

		internal Image GetDropDownArrowImage(DropDownArrowState state)
		{
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.DropDownArrow), (int) state, VisualStyleImages.dropDownArrowStateCount);
		}

		internal Image GetGroupCollapsedImage(GroupCollapsedState state)
		{
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.GroupCollapsed), (int) state, VisualStyleImages.groupCollapsedStateCount);
		}

		internal Image GetGroupHeaderImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.GroupHeader);
		}

		internal Image GetImageCellImage(ImageCellStyle style)
		{
			// The index comes from ImageCellStyle, not from a state enum. The extraction is
			// otherwise the same as for the state-based getters.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ImageCell), (int) style, VisualStyleImages.imageCellStyleCount);
		}

		internal Image GetMenuGroupHeaderImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.MenuGroupHeader);
		}

		internal Image GetMenuPopupBackgroundImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.MenuPopupBackground);
		}

		internal Image GetMenuSeparatorImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.MenuSeparator);
		}

		internal Image GetMonthButtonImage(MonthYearButtonState state)
		{
			// GetMonthButtonImage and GetYearButtonImage both use monthYearButtonStateCount over
			// separate resources, MonthButton and YearButton.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.MonthButton), (int) state, VisualStyleImages.monthYearButtonStateCount);
		}

		internal Image GetPopupGripPanelImage(GripPanelStyle style)
		{
			// Indexed by GripPanelStyle and extracted vertically.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.PopupGripPanel), (int) style, VisualStyleImages.gripPanelStyleCount);
		}

		internal Image GetPopupResizeGripperImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.PopupResizeGripper);
		}

		internal Image GetProgressBarImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.ProgressBar);
		}

		internal Image GetProgressBarProgressImage(ProgressBarProgressState state)
		{
			// Only the progress fill has states. The bar background from GetProgressBarImage is
			// returned whole.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.ProgressBarProgress), (int) state, VisualStyleImages.progressBarProgressStateCount);
		}

		internal Image GetRadioButtonImage(int state)
		{
			// Takes a plain int, like GetCheckBoxImage. The index must be valid for
			// RadioButtonState.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.RadioButton), state, VisualStyleImages.radioButtonStateCount);
		}

		internal Image GetScrollBarHArrowImage(ScrollBarArrowState state)
		{
			// The horizontal scroll bar getters call ExtractImageH, except the thumb, which calls
			// ExtractImageV.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarHArrow), (int) state, VisualStyleImages.scrollBarArrowStateCount);
		}

		internal Image GetScrollBarHButtonImage(ScrollBarButtonState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarHButton), (int) state, VisualStyleImages.scrollBarButtonStateCount);
		}

		internal Image GetScrollBarHGripperImage(ScrollBarGripperState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarHGripper), (int) state, VisualStyleImages.scrollBarGripperStateCount);
		}

		internal Image GetScrollBarHThumbImage(ScrollBarThumbState state)
		{
			// Calls ExtractImageV even though the neighbouring horizontal scroll bar items call
			// ExtractImageH. The direction follows each resource's layout, not the scroll bar's
			// orientation.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.ScrollBarHThumb), (int) state, VisualStyleImages.scrollBarThumbStateCount);
		}

		internal Image GetScrollBarHTrackImage(ScrollBarTrackState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarHTrack), (int) state, VisualStyleImages.scrollBarTrackStateCount);
		}

		internal Image GetScrollBarVArrowImage(ScrollBarArrowState state)
		{
			// The vertical arrow calls ExtractImageV. The remaining vertical scroll bar parts
			// below call ExtractImageH. Both orientations share scrollBarArrowStateCount.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.ScrollBarVArrow), (int) state, VisualStyleImages.scrollBarArrowStateCount);
		}

		internal Image GetScrollBarVButtonImage(ScrollBarButtonState state)
		{
			// Shares scrollBarButtonStateCount with the horizontal button getter.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarVButton), (int) state, VisualStyleImages.scrollBarButtonStateCount);
		}

		internal Image GetScrollBarVGripperImage(ScrollBarGripperState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarVGripper), (int) state, VisualStyleImages.scrollBarGripperStateCount);
		}

		internal Image GetScrollBarVThumbImage(ScrollBarThumbState state)
		{
			// Shares scrollBarThumbStateCount with GetScrollBarHThumbImage but uses the horizontal
			// extractor.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarVThumb), (int) state, VisualStyleImages.scrollBarThumbStateCount);
		}

		internal Image GetScrollBarVTrackImage(ScrollBarTrackState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ScrollBarVTrack), (int) state, VisualStyleImages.scrollBarTrackStateCount);
		}

		internal Image GetSliderButtonImage(SliderButtonState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.SliderButton), (int) state, VisualStyleImages.sliderButtonStateCount);
		}

		internal Image GetSliderHThumbImage(SliderThumbState state)
		{
			// The horizontal slider thumb calls ExtractImageH. The vertical thumb calls
			// ExtractImageV with the same sliderThumbStateCount.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.SliderHThumb), (int) state, VisualStyleImages.sliderThumbStateCount);
		}

		internal Image GetSliderHTickImage()
		{
			// Ticks and tracks for both slider orientations are stateless and returned whole.
			return this.GetImage(VisualStyleImages.PanelItem.SliderHTick);
		}

		internal Image GetSliderHTrackImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.SliderHTrack);
		}

		internal Image GetSliderVThumbImage(SliderThumbState state)
		{
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.SliderVThumb), (int) state, VisualStyleImages.sliderThumbStateCount);
		}

		internal Image GetSliderVTickImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.SliderVTick);
		}

		internal Image GetSliderVTrackImage()
		{
			return this.GetImage(VisualStyleImages.PanelItem.SliderVTrack);
		}

		internal Image GetSpinUpDownArrowImage(SpinUpDownArrowState state)
		{
			// The spin arrow and spin button are both extracted vertically, each with its own
			// state count.
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.SpinUpDownArrow), (int) state, VisualStyleImages.spinUpDownArrowStateCount);
		}

		internal Image GetSpinUpDownButtonImage(SpinUpDownButtonState state)
		{
			return InputUtil.ExtractImageV(this.GetImage(VisualStyleImages.PanelItem.SpinUpDownButton), (int) state, VisualStyleImages.spinUpDownButtonStateCount);
		}

		internal Image GetSplitButtonImage(SplitButtonState state)
		{
			// The three split button parts, button, drop-down and outer, are separate resources,
			// each indexed by its own state enum.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.SplitButton), (int) state, VisualStyleImages.splitButtonStateCount);
		}

		internal Image GetSplitDropDownImage(SplitDropDownState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.SplitDropDown), (int) state, VisualStyleImages.splitDropDownStateCount);
		}

		internal Image GetSplitOuterImage(SplitOuterState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.SplitOuter), (int) state, VisualStyleImages.splitOuterStateCount);
		}

		internal Image GetSubMenuArrowImage(SubMenuArrowState state)
		{
			// Extracts the submenu arrow horizontally using the SubMenuArrowState count.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.SubMenuArrow), (int) state, VisualStyleImages.subMenuArrowStateCount);
		}

		internal Image GetTextBoxTextAreaImage(TextAreaState state)
		{
			// Same state enum and count as GetComboBoxTextAreaImage, but a separate
			// TextBoxTextArea resource.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.TextBoxTextArea), (int) state, VisualStyleImages.textAreaStateCount);
		}

		internal Image GetToggleButtonImage(ToggleButtonState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ToggleButton), (int) state, VisualStyleImages.toggleButtonStateCount);
		}

		internal Image GetToolBarButtonImage(ToolBarButtonState state)
		{
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.ToolBarButton), (int) state, VisualStyleImages.toolBarButtonStateCount);
		}

		internal Image GetYearButtonImage(MonthYearButtonState state)
		{
			// Reuses MonthYearButtonState with the YearButton resource.
			return InputUtil.ExtractImageH(this.GetImage(VisualStyleImages.PanelItem.YearButton), (int) state, VisualStyleImages.monthYearButtonStateCount);
		}

		/// <summary>
		/// Names of the PanelItem members, indexed by value. They double as cache keys and as
		/// resource name parts.
		/// </summary>
		private static string[] itemNames;
	
		private static int checkBoxStateCount;

		private static int comboBoxDropDownStateCount;

		private static int datePickerDropDownArrowStateCount;

		private static int dayCellStateCount;

		private static int dropDownArrowStateCount;

		private static int gripPanelStyleCount;

		private static int groupCollapsedStateCount;

		private static int imageCellStyleCount;

		/// <summary>
		/// Shared by the month and year button getters.
		/// </summary>
		private static int monthYearButtonStateCount;

		private static int progressBarProgressStateCount;

		private static int radioButtonStateCount;

		/// <summary>
		/// Each of these scroll bar counts is shared by the horizontal and vertical variant of the
		/// same part.
		/// </summary>
		private static int scrollBarArrowStateCount;

		private static int scrollBarButtonStateCount;

		private static int scrollBarGripperStateCount;

		private static int scrollBarThumbStateCount;

		private static int scrollBarTrackStateCount;

		private static int sliderButtonStateCount;

		/// <summary>
		/// Shared by the horizontal and vertical slider thumbs.
		/// </summary>
		private static int sliderThumbStateCount;

		private static int spinUpDownArrowStateCount;

		private static int spinUpDownButtonStateCount;

		private static int splitButtonStateCount;

		private static int splitDropDownStateCount;

		private static int splitOuterStateCount;

		private static int subMenuArrowStateCount;

		/// <summary>
		/// Shared by the combo box and text box text area getters.
		/// </summary>
		private static int textAreaStateCount;

		private static int toggleButtonStateCount;

		private static int toolBarButtonStateCount;

		/// <summary>
		/// Per-instance cache from item name to the loaded image, filled by GetImage(string) and
		/// never cleared.
		/// </summary>
		private Dictionary<string, Image> imageCache;

		/// <summary>
		/// The style this instance was created for. Only the prefix derived from it is used for
		/// lookups.
		/// </summary>
		private VisualStyle visualStyle;

		/// <summary>
		/// The style's enum name followed by a dot, prepended to every resource lookup.
		/// </summary>
		private string resourcePrefix;

		/// <summary>
		/// Each member name is part of a resource file name, so renaming a member changes which
		/// resource is loaded. Values must stay 0 to 47 in order for the itemNames lookup to work.
		/// </summary>
		private enum PanelItem
		{
			CalendarHeader = 0,
			CheckBox = 1,
			ComboBoxDropDown = 2,
			ComboBoxItemSelection = 3,
			ComboBoxPopupBackground = 4,
			ComboBoxTextArea = 5,
			DatePickerDropDownArrow = 6,
			DayCell = 7,
			DropDownArrow = 8,
			GroupCollapsed = 9,
			GroupHeader = 10,
			ImageCell = 11,
			MenuGroupHeader = 12,
			MenuPopupBackground = 13,
			MenuSeparator = 14,
			MonthButton = 15,
			PopupGripPanel = 16,
			PopupResizeGripper = 17,
			ProgressBar = 18,
			ProgressBarProgress = 19,
			RadioButton = 20,
			ScrollBarHArrow = 21,
			ScrollBarHButton = 22,
			ScrollBarHGripper = 23,
			ScrollBarHThumb = 24,
			ScrollBarHTrack = 25,
			ScrollBarVArrow = 26,
			ScrollBarVButton = 27,
			ScrollBarVGripper = 28,
			ScrollBarVThumb = 29,
			ScrollBarVTrack = 30,
			SliderButton = 31,
			SliderHThumb = 32,
			SliderHTick = 33,
			SliderHTrack = 34,
			SliderVThumb = 35,
			SliderVTick = 36,
			SliderVTrack = 37,
			SpinUpDownArrow = 38,
			SpinUpDownButton = 39,
			SplitButton = 40,
			SplitDropDown = 41,
			SplitOuter = 42,
			SubMenuArrow = 43,
			TextBoxTextArea = 44,
			ToggleButton = 45,
			ToolBarButton = 46,
			YearButton = 47
		}
	}
}
