/*
 * Declares the panel's enumerations and event-handler delegate types, none of which holds logic.
 * Members without explicit values are numbered from zero in declaration order, so inserting or
 * reordering a member renumbers every later one, and for the public enums those numbers are
 * compiled into calling code. Several enums mirror one another by name and number, so a cast maps
 * one onto the other; others reuse names at different numbers, where a cast would mismatch. Many
 * state enums are laid out in blocks of equal size, so a member's group and state can be read off
 * its number.
 */
using System;
using System.ComponentModel;

namespace C1.Win.C1InputPanel {
	/// <summary>
	/// None is zero, so an unset BreakType means no break; Row, Column and Group follow as 1, 2 and
	/// 3.
	/// </summary>
	public enum BreakType {
        /// <summary>
        /// No specific break operation.
        /// </summary>
		None,
        /// <summary>
        /// Wrap to the next row of items;
        /// </summary>
		Row,
        /// <summary>
        /// Wrap to next column (or word in text);
        /// </summary>
		Column,
        /// <summary>
        /// Visually separate a group of items;
        /// </summary>
		Group
	}
    /// <summary>
    /// Sixteen members numbered 0 to 15, from Day up to PaneGrid.
    /// </summary>
    internal enum CalendarStyles {
        Day,
        DayTrail,
        DayToday,
        DayCell,
        DayCellFocused,
        DayCellSelected,
        Header,
        DayHeader,
        MonthCaption,
        PrevMonth,
        NextMonth,
        PrevYear,
        NextYear,
        BottomCell,
        TodayDemo,
        PaneGrid,
    }
    /// <summary>
    /// Normal is 0, so it is the value a field of this type holds before anything is assigned.
    /// </summary>
    internal enum ComboBoxDropDownState {
        Normal,
        Hot,
        EditorHot,
        Pressed,
        Disabled,
    }
    internal enum ComboBoxStyles {
        TextArea,
        TextCell,
        DockPanel,
        DropDownArrow,
        DropDownCell,
        DropDownEditable,
        DropDownNotEditable,
        OptionElement,
        OptionTextCell,
        OptionText,
        OptionOuter,
        GripHandle,
        GripPanel,
        GripTopPanel,
        Pane,
    }
    /// <summary>
    /// Hidden from code completion but still public and usable. Its five explicit values match
    /// InputContentAlignment name for name, so a cast between the two keeps the meaning; for
    /// example, Center is 3 in both.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum ContentAlignment {
        NotSet = 0,
        Near = 1,
        Far = 2,
        Center = 3,
        Spread = 4
    }
    /// <summary>
    /// Follows the standard sender-and-arguments event shape, as do the other delegates declared
    /// here.
    /// </summary>
    public delegate void ContextMenuShowingEventHandler(object sender, ContextMenuShowingEventArgs e);
    /// <summary>
    /// Thirty-two members, 0 to 31. The list is mostly alphabetical, but TopAlignedElement and
    /// CenterAlignedElement break the order, so a member's number follows its position, not its
    /// name.
    /// </summary>
    internal enum CoreStyles {
        ButtonImageCell,
        ButtonInner,
        ButtonTextCell,
        CheckRadio,
        CheckRadioLeft,
        CheckRadioRight,
        CheckRadioTop,
        DropDownDateArrow,
        DropDownDateElement,
        ImageCell,
        ImageElement,
        InnerText,
        InnerPanel,
        InputImage,
        InputLabel,
        InputPanel,
        InputSeparator,
        OuterElement,
        TopAlignedElement,
        CenterAlignedElement,
        OuterText,
        ProgressBar,
        ProgressBarElement,
        ProgressBarProgress,
        SpinUpArrow,
        SpinDownArrow,
        SpinUpButton,
        SpinDownButton,
        TextBoxElement,
        UpDownTextBoxElement,
        UpDownTextBoxElementNoUpDown,
        UpDownTextBox,
    }
    /// <summary>
    /// Shares its three names and numbers with DropDownArrowState: Normal 0, HotPressed 1, Disabled
    /// 2.
    /// </summary>
    internal enum DatePickerDropDownArrowState {
        Normal,
        HotPressed,
        Disabled,
    }
    /// <summary>
    /// There is no Normal member, so the default value of this type is Focused (0).
    /// </summary>
    internal enum DayCellState {
        Focused,
        Hot,
        HotSelected,
        Selected,
        Today,
    }
    /// <summary>
    /// Adds ComboBoxHotPressed as 3, after the three members it shares with
    /// DatePickerDropDownArrowState.
    /// </summary>
    internal enum DropDownArrowState {
        Normal,
        HotPressed,
        Disabled,
        ComboBoxHotPressed,
    }
    internal enum GripPanelStyle {
        Bottom,
        Top,
    }
    internal enum GroupCollapsedState {
        Plus,
        Minus,
    }
    internal enum GroupStyles {
        CollapseCell,
        GroupHeader,
        ImageCell,
        ImageCellCollapsible,
        MenuGroupHeader,
        TextCell,
    }
    /// <summary>
    /// Declares two get-only properties and five parameterless methods; GetEditorNewItemTypes
    /// returns values of the NewItemType enum declared further down.
    /// </summary>
    internal interface IInputComponent {
        bool Initializing { get; }
        IContainer Container { get; }
        InputComponentCollection GetComponents();
        Overlay.Framework.ItemList GetElements();
        NewItemType[] GetEditorNewItemTypes();
        int GetDefaultNewTypeIndex();
        string GetEditorCaption();
    }
    /// <summary>
    /// Normal is 0, and the six Pressed members form two runs of three: hot, plain and disabled,
    /// first with an image and then without. Adding 3 to a member of the first run gives its
    /// no-image twin; for example, PressedImage 2 becomes PressedNoImage 5.
    /// </summary>
    internal enum ImageCellStyle {
        Normal,
        PressedHotImage,
        PressedImage,
        PressedDisabledImage,
        PressedHotNoImage,
        PressedNoImage,
        PressedDisabledNoImage,
    }
    /// <summary>
    /// None is 0, so completion stays off unless a mode is chosen.
    /// </summary>
    public enum InputAutoCompleteMode {
        /// <summary>
        /// Automatic text completion is disabled.
        /// </summary>
        None,
        /// <summary>
        /// Completion is performed on the basis of the typed text and the items in the drop-down menu.
        /// </summary>
        Suggest,
        /// <summary>
        /// The control completes the best matching source item based on the typed prefix.
        /// </summary>
        Append,
    }
    public enum InputComboBoxStyle {
        /// <summary>
        /// A drop-down style combo box. The text portion is editable. 
        /// The user must click the arrow button to display the list portion.
        /// </summary>
        DropDown,  // 0
        /// <summary>
        /// A drop-down style combo box. The text portion is read-only.
        /// The user must click the arrow button to display the list portion.
        /// </summary>
        DropDownList, // 1
    }
    /// <summary>
    /// Values are written out, so reordering the members does not renumber them. They equal
    /// ContentAlignment's, and the theme Alignment and framework BoxAlignment enums use the same
    /// names at the same numbers.
    /// </summary>
    public enum InputContentAlignment {
        NotSet = 0,
        Near = 1,
        Far = 2,
        Center = 3,
        Spread = 4
    }
    /// <summary>
    /// ShortDate is 0 and Custom is last at 4; InputTimeFormat below also ends in Custom, at 2.
    /// </summary>
    public enum InputDateFormat {
        ShortDate,
        LongDate,
        MonthDay,
        YearMonth,
        Custom
    }
    public enum InputElementType {
        ContentElement,
        ToolTippedElement,
        WholeComponent,
        RootToolTippedElement,
    }
    /// <summary>
    /// The editor is named by an assembly-qualified string, so no compile-time reference to the
    /// design assembly is needed. The version inside that string is written out literally and does
    /// not follow LicenseInfo's constants.
    /// </summary>
    [System.ComponentModel.Editor("C1.Win.C1InputPanel.Design.ImageAlignmentEditor, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74", typeof(System.Drawing.Design.UITypeEditor))]
    public enum InputImageAlignment {
    /// <summary>
    /// Nine members in three rows of three, numbered 0 to 8: value / 3 gives the row (top, middle,
    /// bottom) and value % 3 gives the column (left, center, right). For example, MiddleRight is 5,
    /// which is row 1, column 2. ImageAlignment in the framework uses the same order.
    /// </summary>
    TopLeft,TopCenter,TopRight,MiddleLeft,MiddleCenter,MiddleRight,BottomLeft,BottomCenter,BottomRight
    }
    /// <summary>
    /// None is 0 and TileStretch is 5; Stretch is 3 here but 1 in InputImageScaling, so the two do
    /// not convert by cast.
    /// </summary>
    public enum InputImageLayout {
        None,Tile,Center,Stretch,Zoom,TileStretch
    }
    /// <summary>
    /// Has the same names and numbers, 0 to 6, as the first seven members of the framework's
    /// ImageScaling, which adds None as 7; a cast from this type therefore maps one to one.
    /// </summary>
    public enum InputImageScaling {
        Clip, Stretch, Scale, Tile, TileStretch, TileStretchHorizontal, TileStretchVertical
    }
    /// <summary>
    /// Plain ordinal values 0 to 10, not bit flags. Unlike InputNavigatorItems it has Edit, Save
    /// and Reload and lacks the position box and count label, so a member's number is not its
    /// flag's bit position.
    /// </summary>
    public enum InputNavigatorButton {
        MoveFirst,
        MovePrevious,
        MoveNext,
        MoveLast,
        AddNew,
        Delete,
        Edit,
        Apply,
        Cancel,
        Save,
        Reload,
    }
    public delegate void InputNavigatorClickEventHandler(object sender, InputNavigatorClickEventArgs e);
    public delegate void InputNavigatorEditingEventHandler(object sender, InputNavigatorEditingEventArgs e);
    public delegate void InputNavigatorErrorEventHandler(object sender, InputNavigatorErrorEventArgs e);
    /// <summary>
    /// Ten single-bit flags from 0x1 to 0x200, and All is 0x3FF, their union (1 + 2 + ... + 512 =
    /// 1023). Clearing bits gives subsets; for example, All with AddNewButton and DeleteButton
    /// cleared is 0x33F. A new flag at 0x400 would not be part of All unless All is widened.
    /// </summary>
    [Flags]
    public enum InputNavigatorItems {
        None = 0,
        /// <summary>
        /// if set MoveFirst button is visible
        /// </summary>
        MoveFirstButton = 1,
        /// <summary>
        /// if set MovePrevious button is visible
        /// </summary>
        MovePreviousButton = 2,
        /// <summary>
        /// if set Position InputBox is visible
        /// </summary>
        PositionInputBox = 4,
        /// <summary>
        /// if set Count label is visible
        /// </summary>
        CountLabel = 8, 
        /// <summary>
        /// if set MoveNext button is visible
        /// </summary>
        MoveNextButton = 0x10,
        /// <summary>
        /// if set MoveLast button is visible
        /// </summary>
        MoveLastButton = 0x20,
        /// <summary>
        /// if set AddNew button is visible
        /// </summary>
        AddNewButton = 0x40,
        /// <summary>
        /// if set Delete button is visible
        /// </summary>
        DeleteButton = 0x80,
        /// <summary>
        /// if set Apply button is visible
        /// </summary>
        ApplyButton = 0x100,
        /// <summary>
        /// if set Cancel button is visible
        /// </summary>
        CancelButton = 0x200,
        /// <summary>
        /// is set if all navigator items are visible
        /// </summary>
        All = 0x3FF,
    }
    /// <summary>
    /// General is 4 and Custom is last at 8.
    /// </summary>
    public enum InputNumberFormat {
        Currency,
        Decimal,
        Scientific,
        FixedPoint,
        General,
        Number,
        Percent,
        Hexadecimal,
        Custom
    }
    internal enum InputThemeBrush {
        ComboBoxOption,
        DefaultInner,
        DefaultOuter,
        Disabled,
        GroupHeader,
        MenuGroupHeader,
        InputPanel,
        InputSeparator,
        TextArea,
        TextAreaDisabled,
        TextAreaHot,
    }
    public enum InputTimeFormat {
        ShortTime,
        LongTime,
        Custom
    }
    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);
    /// <summary>
    /// Twenty-three members, 0 to 22. SplitButton, SplitDropDown and SplitOuter sit at 16 to 18 and
    /// their Item forms at 19 to 21, so adding 3 maps one run onto the other.
    /// </summary>
    internal enum MenuStyles {
        ImageCell,
        TextElement,
        TextCell,
        DropDownArrow,
        DropDownElement,
        DockPanel,
        ItemInner,
        ItemImageCell,
        ToggleButtonImageCell,
        ToggleButtonNoImageCell,
        ItemImage,
        ItemTextCell,
        ItemArrowCell,
        ArrowElement,
        ItemSeparator,
        SplitDockPanel,
        SplitButton,
        SplitDropDown,
        SplitOuter,
        ItemSplitButton,
        ItemSplitDropDown,
        ItemSplitOuter,
        Pane,
    }
    /// <summary>
    /// Bit 0 marks hot and bit 1 marks next: Prev 0, PrevHot 1, Next 2, NextHot 3.
    /// </summary>
    internal enum MonthYearButtonState {
        Prev,
        PrevHot,
        Next,
        NextHot,
    }
    internal enum NavigatorStyles {
        Button,
        ButtonCenter,
        ButtonLeft,
        ButtonRight,
        Navigator,
        CenterPanel,
    }
    /// <summary>
    /// Twenty-one members, 0 to 20, in alphabetical order; inserting one in its alphabetical place
    /// renumbers every member after it.
    /// </summary>
    internal enum NewItemType {
        InputButton,
        InputCheckBox,
        InputComboBox,
        InputControlHost,
        InputDataNavigator,
        InputDatePicker,
        InputGroupHeader,
        InputHtmlLabel,
        InputImage,
        InputLabel,
        InputMaskedTextBox,
        InputMenu,
        InputNumericBox,
        InputOption,
        InputProgressBar,
        InputRadioButton,
        InputSeparator,
        InputSplitButton,
        InputTextBox,
        InputTimePicker,
        InputTrackBar
    }
    public delegate void PrepareDateTimeFormatEventHandler(object sender, PrepareDateTimeFormatEventArgs e);
    public delegate void PrepareNumberFormatEventHandler(object sender, PrepareNumberFormatEventArgs e);
    internal enum ProgressBarProgressState {
        Normal,
        Disabled,
    }
    /// <summary>
    /// Bit 0 marks disabled and bit 1 the down or right arrow, running from UpLeftNormal 0 to
    /// DownRightDisabled 3.
    /// </summary>
    internal enum ScrollBarArrowState {
        UpLeftNormal,
        UpLeftDisabled,
        DownRightNormal,
        DownRightDisabled,
    }
    /// <summary>
    /// Has the same five names in the same order as ScrollBarThumbState, 0 to 4, so a cast between
    /// the two keeps the meaning.
    /// </summary>
    internal enum ScrollBarButtonState {
        Normal,
        Hot,
        ScrollBarHot,
        Pressed,
        Disabled,
    }
    /// <summary>
    /// Matches the button and thumb states at 0, 2 and 3, but names 1 ThumbHot instead of Hot and
    /// has no Disabled member.
    /// </summary>
    internal enum ScrollBarGripperState {
        Normal,
        ThumbHot,
        ScrollBarHot,
        Pressed,
    }
    internal enum ScrollBarStyles {
        ArrowLeft,
        ArrowRight,
        ArrowUp,
        ArrowDown,
        HScrollButton,
        VScrollButton,
        HScrollPage,
        VScrollPage,
        HScrollThumb,
        VScrollThumb,
    }
    internal enum ScrollBarThumbState {
        Normal,
        Hot,
        ScrollBarHot,
        Pressed,
        Disabled,
    }
    internal enum ScrollBarTrackState {
        Normal,
        Pressed,
    }
    /// <summary>
    /// Two blocks of four: value / 4 picks Prev (0) or Next (1), and value % 4 picks Normal, Hot,
    /// Pressed or Disabled. For example, NextPressed is 6, which is block 1, state 2.
    /// </summary>
    internal enum SliderButtonState {
        PrevNormal,
        PrevHot,
        PrevPressed,
        PrevDisabled,
        NextNormal,
        NextHot,
        NextPressed,
        NextDisabled,
    }
    /// <summary>
    /// Three blocks of three: value / 3 picks TopLeft, BottomRight or Both, and value % 3 picks
    /// Normal, Hot or Pressed. For example, BottomRightPressed is 5, which is block 1, state 2.
    /// </summary>
    internal enum SliderThumbState {
        TopLeftNormal,
        TopLeftHot,
        TopLeftPressed,
        BottomRightNormal,
        BottomRightHot,
        BottomRightPressed,
        BothNormal,
        BothHot,
        BothPressed,
    }
    public delegate void SpinButtonClickEventHandler(object sender, SpinButtonClickEventArgs e);
    /// <summary>
    /// Up members are 0 to 2 and Down members 3 to 5, each in the order Normal, Hot, Disabled, so
    /// adding 3 turns an up state into the matching down state.
    /// </summary>
    internal enum SpinUpDownArrowState {
        UpNormal,
        UpHot,
        UpDisabled,
        DownNormal,
        DownHot,
        DownDisabled,
    }
    /// <summary>
    /// Laid out like SpinUpDownArrowState, with Up at 0 to 2 and Down at 3 to 5, but with no Normal
    /// member, so UpHot (0) is the default.
    /// </summary>
    internal enum SpinUpDownButtonState {
        UpHot,
        UpEditorHot,
        UpPressed,
        DownHot,
        DownEditorHot,
        DownPressed,
    }
    internal enum SplitButtonState {
        Hot,
        LightHot,
        Pressed,
    }
    internal enum SplitDropDownState {
        Hot,
        Pressed,
        Releasing,
    }
    internal enum SplitOuterState {
        Normal,
        LightHot,
        Disabled,
        HotMenu,
    }
    /// <summary>
    /// None is 0, so a default StyleBrush names no brush, and the brush keys run from 1 to 27.
    /// Appending after GroupHeaderAlternate keeps the existing numbers, while inserting anywhere
    /// else does not.
    /// </summary>
    public enum StyleBrush {
        None,
        Panel,
        GroupHeader,
        Button,
        ButtonDisabled,
        ButtonHot,
        ButtonPressed,
        ButtonToggled,
        CheckBox,
        CheckBoxDisabled,
        ProgressBar,
        ProgressBarDisabled,
        MenuHeader,
        MenuHot,
        MenuPressed,
        MenuCheckBox,
        CalendarHeader,
        CalendarHotDay,
        CalendarPressedDay,
        CalendarToggledDay,
        ScrollBarThumb,
        ScrollBarThumbHot,
        ScrollBarThumbPressed,
        ScrollBarButton,
        ScrollBarButtonHot,
        ScrollBarButtonPressed,
        ScrollBarTrack,
        GroupHeaderAlternate,
    }
    /// <summary>
    /// Several names differ only in word order but are separate members with different numbers:
    /// HotArrow and ArrowHot, PressedArrow and ArrowPressed, DisabledArrow and ArrowDisabled, and
    /// HotDropDownArrow beside DropDownArrowHot.
    /// </summary>
    public enum StyleColor {
        None,
        DisabledText,
        Text,
        HeaderText,
        HeaderDisabledText,
        HeaderGlyphDisabled,
        HeaderGlyph,
        ItemSeparator,
        ButtonText,
        ButtonDisabledText,
        ButtonHotText,
        ButtonPressedText,
        ButtonToggledText,
        ButtonBorder,
        ButtonDisabledBorder,
        ButtonHotBorder,
        ButtonPressedBorder,
        BoxDisabledBackground,
        BoxBackground,
        BoxBorder,
        BoxDisabledBorder,
        BoxHotBorder,
        BoxDisabledText,
        BoxText,
        CheckMarkDisabled,
        CheckMarkHot,
        CheckMarkPressed,
        CheckMark,
        ProgressBarBorder,
        ProgressBarDisabledBorder,
        DropDownArrowDisabled,
        DropDownArrowHot,
        DropDownArrowPressed,
        DropDownArrow,
        TrackBarGlyphHot,
        TrackBarGlyphDisabled,
        TrackBarGlyphPressed,
        TrackBarGlyph,
        TrackBarSlider,
        TrackBarSliderDisabled,
        TooltipBackground,
        TooltipBorder,
        TooltipText,
        CalendarArrowGlyph,
        CalendarArrowGlyphHot,
        CalendarArrowGlyphPressed,
        CalendarHeaderText,
        CalendarText,
        CalendarTextInactive,
        CalendarHotToggledBorder,
        DayTodayBorder,
        MenuResizeGripper,
        SubmenuArrow,
        DisabledSubmenuArrow,
        HotSubmenuArrow,
        PressedSubmenuArrow,
        DropDownBackground,
        DropDownBorder,
        MenuSeparator,
        MenuHeaderText,
        MenuText,
        MenuDisabledText,
        MenuHotText,
        MenuPressedText,
        MenuCheckBoxBorder,
        MenuCheckMark,
        ScrollBarThumbBorder,
        ScrollBarThumbHotBorder,
        ScrollBarThumbPressedBorder,
        ScrollBarButtonBorder,
        ScrollBarButtonHotBorder,
        ScrollBarButtonPressedBorder,
        ScrollBarArrow,
        GlyphNormal,
        GlyphHot,
        GlyphPressed,
        GlyphDisabled,
        TrackBarTick,
        TrackBarTickDisabled,
        ButtonGlyph,
        ButtonHotGlyph,
        ButtonPressedGlyph,
        Arrow,
        HotArrow,
        PressedArrow,
        DisabledArrow,
        ArrowHot,
        ArrowPressed,
        ArrowDisabled,
        HotDropDownArrow,
        PressedDropDownArrow,
        DisabledDropDownArrow,
        MenuEnabledFore,
        MenuDisabledFore,
        ButtonToggledBorder,
        ButtonToggledBorderDisabled,
        BoxFocusedBorder,
    }
    /// <summary>
    /// None is 0 here, as in StyleFlag, StyleFont and StyleGlyph, so an unset key of any of these
    /// types is None.
    /// </summary>
    public enum StyleConst {
        None,
        CheckBoxSize,
        RadioBoxSize,
        RadioMarkSize,
        NavigatorSeparatorWidth,
        ProgressBarPadding,
        TrackBarThumbWidth,
        TrackBarThumbHeight,
        TrackBarTickWidth,
        TrackBarTickHeight,
        GripPanelHeight,
        MenuSeparatorLeftPadding,
        TooltipGradient,
    }
    public enum StyleFlag {
        None,
        TooltipBorder,
        TooltipShadow,
        TooltipRoundedCorners,
        TooltipUseFading,
        TextFontPadding,
        HeaderTextFontPadding,
        MenuHeaderFontPadding,
    }
    public enum StyleFont {
        None,
        Text,
        HeaderText,
        MenuHeader,
        Tooltip,
    }
    public enum StyleGlyph {
        None,
        ArrowDown,
        ArrowLeft,
        ArrowRight,
        ArrowUp,
        CalendarDropDown,
        CheckMark,
        CollapseGroup,
        ExpandGroup,
        IndeterminateMark,
        MenuCheckMark,
        MinusButton,
        NextMonthArrow,
        NextYearArrow,
        PlusButton,
        PopupResizeGripper,
        PrevMonthArrow,
        PrevYearArrow,
        SmallArrowDown,
        SmallArrowUp,
        SubmenuArrow,
        DropDownArrow,
        MinusSign,
        PlusSign,
    }
    internal enum SubMenuArrowState {
        Normal,
        Disabled,
    }
    internal enum TextAreaState {
        Normal,
        Active,
        Disabled,
    }
    /// <summary>
    /// Eight colors numbered 0 to 7 in alphabetical order; ThemeLightness below runs DarkGray 0,
    /// LightGray 1, White 2.
    /// </summary>
    public enum ThemeColor {
        Azure, Blue, Green, Orange, Orchid, Red, Teal, Violet
    }
    public enum ThemeLightness {
        DarkGray, LightGray, White
    }
    /// <summary>
    /// Normal is 0 and Disabled 5. Pressing, Pressed and PressedHot take 2 to 4, and
    /// PressedDisabled is last at 6.
    /// </summary>
    internal enum ToggleButtonState {
        Normal,
        Hot,
        Pressing,
        Pressed,
        PressedHot,
        Disabled,
        PressedDisabled,
    }
    /// <summary>
    /// Four blocks of four: value / 4 picks Single, First, Last or Middle, and value % 4 picks
    /// Normal, Hot, Pressed or Disabled. For example, LastHot is 9, which is block 2, state 1. Last
    /// comes before Middle in the block order.
    /// </summary>
    internal enum ToolBarButtonState {
        SingleNormal,
        SingleHot,
        SinglePressed,
        SingleDisabled,
        FirstNormal,
        FirstHot,
        FirstPressed,
        FirstDisabled,
        LastNormal,
        LastHot,
        LastPressed,
        LastDisabled,
        MiddleNormal,
        MiddleHot,
        MiddlePressed,
        MiddleDisabled,
    }
    /// <summary>
    /// Has the same seven names and numbers, 0 to 6, as the framework's ToolTipGradientKind and the
    /// themes' BackgroundGradient, so a cast among the three keeps the meaning.
    /// </summary>
    public enum ToolTipGradient {
		None,
		Automatic,
		Silver,
		Blue,
		Gold,
		Olive,
		Vista,
    }
    public delegate void ToolTipLinkClickedEventHandler(object sender, ToolTipLinkClickedEventArgs e);
    internal enum TrackBarStyles {
        MinusButton,
        PlusButton,
        HorizontalBar,
        HorizontalDockPanel,
        HorizontalSlider,
        HorizontalThumb,
        VerticalBar,
        VerticalDockPanel,
        VerticalSlider,
        VerticalThumb,
    }
    /// <summary>
    /// Visible is 0 and the default; Hidden and Collapsed follow as 1 and 2.
    /// </summary>
    public enum Visibility {
        Visible,
        Hidden,
        Collapsed
    }
    /// <summary>
    /// Custom is 0 and the default, System is 1, and the named styles take 2 to 8.
    /// </summary>
    public enum VisualStyle {
        Custom,
        System,
        Office2007Black,
        Office2007Blue,
        Office2007Silver,
        Office2010Black,
        Office2010Blue,
        Office2010Silver,
        Windows7,
    }
    /// <summary>
    /// Reuses names from CalendarStyles at other numbers: Day is 7 here but 0 there, and PaneGrid
    /// is 0 here but 15 there. Converting between the two must therefore go by name, not by cast.
    /// </summary>
    internal enum XCalendarStyles {
        PaneGrid,
        Header,
        HeaderText,
        PrevButton,
        NextButton,
        PrevNextArrow,
        DayHeader,
        Day,
        DayToday,
        DayTrail,
        DayCell,
        DayCellFocused,
        BottomCell,
        TodayDemo,
        TodayDemoText,
    }
    /// <summary>
    /// Fourteen members, 0 to 13. ImageCell and ImageElement are 3 and 4 here but 9 and 10 in
    /// CoreStyles.
    /// </summary>
    internal enum XCoreStyles {
        SpreadContents,
        MiddleAlignedContents,
        TopAlignedContents,
        ImageCell,
        ImageElement,
        OuterText,
        NormalText,
        MenuText,
        HeaderText,
        MenuHeaderText,
        TextCell,
        BoxElement,
        BoxText,
        DropDownArrow,
    }
    /// <summary>
    /// Vertical members 0 to 4 and horizontal members 5 to 9 follow the same part order, so adding
    /// 5 maps a vertical part to its horizontal one. The combo grip parts are 10 to 12 and Panel is
    /// 13.
    /// </summary>
    internal enum XDropDownStyles {
        VScrollArrow,
        VScrollBar,
        VScrollBarButton,
        VScrollBarThumb,
        VScrollBarPage,
        HScrollArrow,
        HScrollBar,
        HScrollBarButton,
        HScrollBarThumb,
        HScrollBarPage,
        ComboGripPanel,
        ComboGripTopPanel,
        ComboGripHandle,
        Panel,
    }
    internal enum XElementStyles {
        InputPanel,
        InnerPanel,
        CheckRadio,
        CheckRadioLeft,
        CheckRadioRight,
        CheckRadioTop,
        CheckImage,
        RadioButtonImage,
        RadioInnerImage,
        ButtonInner,
        MenuDockPanel,
        MenuImageCell,
        MenuTextCell,
        MenuDropDownCell,
        SplitOuter,
        SplitButton,
        SplitDropDown,
        InputSeparator,
        GroupHeaderOuter,
        GroupHeaderInner,
        CollapsingCell,
        CollapsingGlyph,
        HeaderTextCell,
        OptionElement,
        OptionText,
        TrackBarHorizontal,
        TrackBarVertical,
        TrackBarDockHorizontal,
        TrackBarDockVertical,
        TrackBarButton,
        TrackBarSliderHorizontal,
        TrackBarSliderVertical,
        TrackBarThumb,
        ProgressBarOuter,
        ProgressBarInner,
        ProgressBarProgress,
        TextBoxElement,
        UpDownElement,
        UpDownTextBox,
        SpinPanel,
        SpinUpButton,
        SpinDownButton,
        SpinUpArrow,
        SpinDownArrow,
        ComboTextBox,
        ComboDropDown,
        DatePickerDropDown,
        InputImage,
        ImageElement,
        NavigatorButton,
    }
    /// <summary>
    /// Fourteen members, 0 to 13. GroupHeaderOuter and GroupHeaderInner are 11 and 12 here but 18
    /// and 19 in XElementStyles.
    /// </summary>
    internal enum XMenuStyles {
        MenuItem,
        MenuImageCell,
        MenuToggleImageCell,
        MenuLabelCell,
        MenuSplit,
        MenuSplitButton,
        MenuSplitDropDown,
        SubmenuArrowCell,
        SubmenuArrowElement,
        ItemSeparator,
        GroupHeader,
        GroupHeaderOuter,
        GroupHeaderInner,
        HeaderTextCell,
    }
}
