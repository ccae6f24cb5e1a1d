/*
 * Builds the input panel's style tables in one pass. BuildStyles reads the owner's InputStyle and
 * Font, resolves the shared text font and padding flag once, then creates BoxStyle objects and
 * registers each one through SetCoreStyle, SetElementStyle, SetDropDownStyle, SetCalendarStyle or
 * SetMenuStyle under an enum key. Alignment, margins, minimum sizes, image placement and hotkey
 * handling are fixed in code; fonts, padding flags, colors, brushes and two spacing values come
 * from the InputStyle's FontSet, FlagSet, ColorSet, BrushSet and ConstSet. Many styles then get a
 * render cache, either StyleContext.Default or a StyleContext built around the style that adds a
 * background, foreground color or border.
 */
using System;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    internal partial class InputPanelStyleSet
    {
        /// <summary>
        /// Enum.GetNames returns each enum's member names in the order of their underlying values;
        /// as static initializers these five arrays are computed once per type and shared by every
        /// InputPanelStyleSet instance.
        /// </summary>
        static private string[] _xcoreStyleNames = Enum.GetNames(typeof(XCoreStyles));
        static private string[] _xelementStyleNames = Enum.GetNames(typeof(XElementStyles));
        static private string[] _xdropDownStyleNames = Enum.GetNames(typeof(XDropDownStyles));
        static private string[] _xcalendarStyleNames = Enum.GetNames(typeof(XCalendarStyles));
        static private string[] _xmenuStyleNames = Enum.GetNames(typeof(XMenuStyles));

        /// <summary>
        /// Reads _owner.InputStyle and _owner.Font at the start, so both must be reachable on the
        /// owner before this runs; every style below is derived from that one InputStyle snapshot.
        /// </summary>
        internal void BuildStyles()
        {
            // istyle and csColor are fetched once and reused for every font, flag, constant, color
            // and brush lookup below, and _inputStyle is set to the same InputStyle object the
            // styles are built from.
            InputStyle istyle = _owner.InputStyle;
            StyleColorSet csColor = istyle.ColorSet;
            _inputStyle = istyle;

            // The owner's Font is the argument to each FontSet GetFont call in this method: the
            // text, header text and menu header fonts all receive it.
            Font zonefont = _owner.Font;

			// elementFont and elementPadding are shared: OuterText, OptionText, the calendar
			// header text, day header, day styles and TodayDemoText take both, while BoxText,
			// TextBoxElement, UpDownTextBox and ComboTextBox take only the font.
			Font elementFont      = istyle.FontSet[StyleFont.Text].GetFont(zonefont);
			bool elementPadding   = istyle.FlagSet[StyleFlag.TextFontPadding];

            // xc is given a fresh BoxStyle(this) before each style, so every registered style is
            // its own object; each AttachRenderCache call acts on the style registered just before
            // it.
            BoxStyle xc;

            // The first three core content layouts differ only in vertical alignment: Spread,
            // Center and Near, all with Spread horizontally; ImageCell then centers on both axes.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            SetCoreStyle(XCoreStyles.SpreadContents, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Center;
            SetCoreStyle(XCoreStyles.MiddleAlignedContents, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Near;
            SetCoreStyle(XCoreStyles.TopAlignedContents, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Center;
            SetCoreStyle(XCoreStyles.ImageCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

            // The core ImageElement keeps every BoxStyle default; it only receives the default
            // render cache.
            xc = new BoxStyle(this);
            SetCoreStyle(XCoreStyles.ImageElement, xc);
            xc.AttachRenderCache(StyleContext.Default);

			// OuterText is the template for the body text styles: element font and padding flag,
			// Near alignment, no word wrap, and HotkeyPrefix.Show, so an ampersand-marked mnemonic
			// character is drawn underlined.
			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            xc.WordWrap = false;
            // OuterText gets no render cache here, unlike the alignment-only core styles above.
            SetCoreStyle(XCoreStyles.OuterText, xc);

            // NormalText starts from CloneStyle of the OuterText style and only adds a margin
            // whose nonzero value is in the fourth BoxEdges argument; the margin is set before
            // registration.
            BoxStyle txt = xc.CloneStyle();
            txt.Margin = new BoxEdges(0, 0, 0, 1);

            SetCoreStyle(XCoreStyles.NormalText, txt);

			// MenuText is cloned from NormalText, so it carries the same font, padding flag,
			// hotkey handling and one-unit margin as set here, registered under its own core key.
			txt = txt.CloneStyle();
			SetCoreStyle(XCoreStyles.MenuText, txt);

			// HeaderText resolves its own font and padding flag from the HeaderText entries of
			// FontSet and FlagSet and uses HotkeyPrefix.Hide, which still interprets ampersands
			// but does not underline the mnemonic.
			xc = new BoxStyle(this);
			xc.Font = istyle.FontSet[StyleFont.HeaderText].GetFont(zonefont);
			xc.PaddingEnabled = istyle.FlagSet[StyleFlag.HeaderTextFontPadding];
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            xc.Margin = new BoxEdges(0, 0, 0, 1);
            xc.WordWrap = false;
            SetCoreStyle(XCoreStyles.HeaderText, xc);

            // MenuHeaderText repeats the HeaderText settings, including the fourth-argument margin
            // of 1, but takes its font and padding flag from the MenuHeader entries instead.
            xc = new BoxStyle(this);
			xc.Font = istyle.FontSet[StyleFont.MenuHeader].GetFont(zonefont);
			xc.PaddingEnabled = istyle.FlagSet[StyleFlag.MenuHeaderFontPadding];
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            xc.Margin = new BoxEdges(0, 0, 0, 1);
            xc.WordWrap = false;
            SetCoreStyle(XCoreStyles.MenuHeaderText, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Near;
            xc.VerticalAlign = BoxAlignment.Center;
            SetCoreStyle(XCoreStyles.TextCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

            // BoxElement uses a margin of 1 in all four BoxEdges arguments with Spread alignment
            // on both axes, and gets no render cache here.
            xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(1, 1, 1, 1);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            SetCoreStyle(XCoreStyles.BoxElement, xc);

            // BoxText sets the element font but not elementPadding, so its PaddingEnabled stays
            // whatever a new BoxStyle starts with.
            xc = new BoxStyle(this);
			xc.Font = elementFont;
            xc.VerticalAlign = BoxAlignment.Center;
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            xc.WordWrap = false;
            SetCoreStyle(XCoreStyles.BoxText, xc);

            // The drop-down arrow image is placed MiddleCenter with Clip layout, and its margin is
            // 1 in the first and third BoxEdges arguments only.
            xc = new BoxStyle(this);
            xc.ImagePlacement = ImageAlignment.MiddleCenter;
            xc.ImageLayout = ImageScaling.Clip;
            xc.Margin = new BoxEdges(1, 0, 1, 0);
            SetCoreStyle(XCoreStyles.DropDownArrow, xc);

            // The outer panel margin is converted from InputPanelDefaults.DefaultPadding by
            // InputUtil.PaddingToThickness, so changing that default padding changes this margin
            // as well.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            xc.Margin = InputUtil.PaddingToThickness(InputPanelDefaults.DefaultPadding);
            SetElementStyle(XElementStyles.InputPanel, xc);

            xc = new BoxStyle(this);
            // System.Drawing.Size takes width then height, so InnerPanel has a minimum of 4 wide
            // and 2 high; its alignment and margin stay default.
            xc.MinimumSize = new Size(4, 2);
            SetElementStyle(XElementStyles.InnerPanel, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            xc.Margin = new BoxEdges(2,2,2,2);
            SetElementStyle(XElementStyles.CheckRadio, xc);
            xc.AttachRenderCache(StyleContext.Default);

            // The three check/radio placement styles mirror each other: CheckRadioLeft pairs Near
            // horizontal alignment with 4 in the first margin argument, CheckRadioRight pairs Far
            // with 4 in the third, and CheckRadioTop pairs Near vertical alignment with 2 in the
            // second.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Near;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(4,0,0,0);
            SetElementStyle(XElementStyles.CheckRadioLeft, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Far;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(0,0,4,0);
            SetElementStyle(XElementStyles.CheckRadioRight, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Near;
            xc.Margin = new BoxEdges(0, 2, 0, 0);
            SetElementStyle(XElementStyles.CheckRadioTop, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
            SetElementStyle(XElementStyles.CheckImage, xc);

			// Both radio image styles turn on AntiAlias; only RadioButtonImage is also centered on
			// both axes, and neither receives a render cache.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.AntiAlias = true;
			SetElementStyle(XElementStyles.RadioButtonImage, xc);

            xc = new BoxStyle(this);
            xc.AntiAlias = true;
            SetElementStyle(XElementStyles.RadioInnerImage, xc);

            // ButtonInner combines centered content with an uneven margin (5 in the third
            // argument, 4 in the others) and a minimum size of 4 by 4.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(4, 4, 5, 4);
            xc.MinimumSize = new Size(4,4);
            SetElementStyle(XElementStyles.ButtonInner, xc);

            // MenuDockPanel sets only vertical Spread and a 2,4,2,4 margin; the menu image, text
            // and drop-down cells that follow all center vertically and receive the default render
            // cache.
            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Spread;
            xc.Margin = new BoxEdges(2, 4, 2, 4);
            SetElementStyle(XElementStyles.MenuDockPanel, xc);

            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(2, 0, 2, 0);
            SetElementStyle(XElementStyles.MenuImageCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Center;
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.Margin = new BoxEdges(2, 0, 2, 0);
            SetElementStyle(XElementStyles.MenuTextCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(4, 0, 2, 0);
            SetElementStyle(XElementStyles.MenuDropDownCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

            // SplitOuter frames the split button with 1 on every edge; SplitButton and
            // SplitDropDown share Near/Center alignment and differ only in margin, 1,3,2,3 versus
            // 4,3,3,3.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            xc.Margin = new BoxEdges(1, 1, 1, 1);
            SetElementStyle(XElementStyles.SplitOuter, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Near;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(1, 3, 2, 3);
            SetElementStyle(XElementStyles.SplitButton, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Near;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(4, 3, 3, 3);
            SetElementStyle(XElementStyles.SplitDropDown, xc);

            // InputSeparator's BoxStyle has no layout settings at all; its appearance comes
            // entirely from the render cache built next.
            xc = new BoxStyle(this);
            SetElementStyle(XElementStyles.InputSeparator, xc);

			// The context wraps the already-registered style and takes the ColorSet's
			// ItemSeparator color source as background before being attached back to the same
			// style; the calendar header, header text, today text and menu separator repeat this
			// wrap-then-attach pattern.
			StyleContext bs = new StyleContext(xc);
			bs.SetBackground(
				csColor.GetColorSource(StyleColor.ItemSeparator));
			xc.AttachRenderCache(bs);

            // GroupHeaderOuter has a 7,2,7,2 margin with Near/Center alignment, and
            // GroupHeaderInner requires at least 6 wide with no minimum height.
            xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(7, 2, 7, 2);
            xc.HorizontalAlign = BoxAlignment.Near;
            xc.VerticalAlign = BoxAlignment.Center;
            SetElementStyle(XElementStyles.GroupHeaderOuter, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Near;
            xc.VerticalAlign = BoxAlignment.Center;
            xc.MinimumSize = new Size(6, 0);
            SetElementStyle(XElementStyles.GroupHeaderInner, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Center;
            SetElementStyle(XElementStyles.CollapsingCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.ImagePlacement = ImageAlignment.MiddleCenter;
            xc.ImageLayout = ImageScaling.Clip;
            xc.Margin = new BoxEdges(1, 2, 1, 2);
            SetElementStyle(XElementStyles.CollapsingGlyph, xc);

            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Center;
            xc.HorizontalAlign = BoxAlignment.Near;
            SetElementStyle(XElementStyles.HeaderTextCell, xc);
            xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
			xc.Margin = new BoxEdges(5, 3, 6, 4);
			SetElementStyle(XElementStyles.OptionElement, xc);

			// OptionText uses HotkeyPrefix.None, so an ampersand in option text is drawn as a
			// literal character instead of marking a mnemonic, unlike the Show and Hide styles
			// elsewhere.
			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.WordWrap = false;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
			SetElementStyle(XElementStyles.OptionText, xc);

			// The trackbar styles come in horizontal/vertical pairs that swap axes: the horizontal
			// bar uses Spread across and Center vertically with margin 2,3,2,2, the vertical bar
			// the reverse with 3,2,2,2, and the dock and slider pairs swap their alignment axes
			// the same way.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Center;
			xc.Margin = new BoxEdges(2, 3, 2, 2);
			SetElementStyle(XElementStyles.TrackBarHorizontal, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Spread;
			xc.Margin = new BoxEdges(3, 2, 2, 2);
			SetElementStyle(XElementStyles.TrackBarVertical, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.VerticalAlign = BoxAlignment.Spread;
			SetElementStyle(XElementStyles.TrackBarDockHorizontal, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			SetElementStyle(XElementStyles.TrackBarDockVertical, xc);
			xc.AttachRenderCache(StyleContext.Default);

			// TrackBarButton centers and clips its image inside a margin of 4 on every edge, while
			// TrackBarThumb keeps all defaults and gets no render cache.
			xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
			xc.Margin = new BoxEdges(4, 4, 4, 4);
			SetElementStyle(XElementStyles.TrackBarButton, xc);

			xc = new BoxStyle(this);
			xc.VerticalAlign = BoxAlignment.Center;
			xc.HorizontalAlign = BoxAlignment.Near;
			SetElementStyle(XElementStyles.TrackBarSliderHorizontal, xc);

			xc = new BoxStyle(this);
			xc.VerticalAlign = BoxAlignment.Near;
			xc.HorizontalAlign = BoxAlignment.Center;
			SetElementStyle(XElementStyles.TrackBarSliderVertical, xc);

			xc = new BoxStyle(this);
			SetElementStyle(XElementStyles.TrackBarThumb, xc);

			// The outer progress bar margin comes from ConstSet's ProgressBarPadding through the
			// single-argument BoxEdges constructor, so it follows the InputStyle; the inner margin
			// is fixed at BoxEdges(2).
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin =
				new BoxEdges(istyle.ConstSet[StyleConst.ProgressBarPadding]);
			SetElementStyle(XElementStyles.ProgressBarOuter, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(2);
			SetElementStyle(XElementStyles.ProgressBarInner, xc);

			// The progress fill sets only ImageLayout to TileStretch and has no render cache here.
			xc = new BoxStyle(this);
			xc.ImageLayout = ImageScaling.TileStretch;
			SetElementStyle(XElementStyles.ProgressBarProgress, xc);

			// TextBoxElement takes the element font without the padding flag, aligns Near
			// vertically and uses a 4,4,3,5 margin.
			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.Margin = new BoxEdges(4,4,3,5);
			xc.VerticalAlign = BoxAlignment.Near;
			SetElementStyle(XElementStyles.TextBoxElement, xc);

			xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(1, 1, 1, 1);
			SetElementStyle(XElementStyles.UpDownElement, xc);

			// UpDownTextBox and ComboTextBox are built with identical settings: element font
			// without padding flag, margin 3,3,2,4, Center/Near alignment, HotkeyPrefix.Hide and
			// no word wrap.
			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.Margin = new BoxEdges(3,3,2,4);
			xc.VerticalAlign = BoxAlignment.Center;
 			xc.HorizontalAlign = BoxAlignment.Near;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            xc.WordWrap = false;
			SetElementStyle(XElementStyles.UpDownTextBox, xc);

			// SpinPanel has margin only in the first argument; the up and down buttons both use 4
			// in the first and third arguments with vertical centering, and their arrows are
			// centered, clipped images with 1 in the first and third.
			xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(1, 0, 0, 0);
			SetElementStyle(XElementStyles.SpinPanel, xc);

            xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(4, 0, 4, 0);
            xc.VerticalAlign = BoxAlignment.Center;
            SetElementStyle(XElementStyles.SpinUpButton, xc);

			xc = new BoxStyle(this);
			xc.Margin = new BoxEdges(4, 0, 4, 0);
			xc.VerticalAlign = BoxAlignment.Center;
			SetElementStyle(XElementStyles.SpinDownButton, xc);

			xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
			xc.Margin = new BoxEdges(1,0,1,0);
			SetElementStyle(XElementStyles.SpinUpArrow, xc);

			xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
			xc.Margin = new BoxEdges(1,0,1,0);
			SetElementStyle(XElementStyles.SpinDownArrow, xc);

			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.Margin = new BoxEdges(3,3,2,4);
			xc.VerticalAlign = BoxAlignment.Center;
 			xc.HorizontalAlign = BoxAlignment.Near;
			xc.KeyPrefix = System.Drawing.Text.HotkeyPrefix.Hide;
            xc.WordWrap = false;
			SetElementStyle(XElementStyles.ComboTextBox, xc);

			// ComboDropDown matches SplitDropDown's alignment and 4,3,3,3 margin, while
			// DatePickerDropDown uses the tighter 3,1,2,1.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(4, 3, 3, 3);
			SetElementStyle(XElementStyles.ComboDropDown, xc);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.VerticalAlign = BoxAlignment.Center;
			xc.Margin = new BoxEdges(3,1,2,1);
			SetElementStyle(XElementStyles.DatePickerDropDown, xc);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			xc.VerticalAlign = BoxAlignment.Spread;
			xc.Margin = new BoxEdges(2,2,2,2);
			SetElementStyle(XElementStyles.InputImage, xc);
			xc.AttachRenderCache(StyleContext.Default);

			// XElementStyles.ImageElement is a separate entry from the XCoreStyles.ImageElement
			// registered earlier; both keep default settings and receive only the default render
			// cache.
			xc = new BoxStyle(this);
			SetElementStyle(XElementStyles.ImageElement, xc);
			xc.AttachRenderCache(StyleContext.Default);

			// NavigatorButton uses the two-argument BoxEdges constructor with 4 and 4 and centers
			// on both axes.
			xc = new BoxStyle(this);
			xc.Margin = new BoxEdges(4, 4);
			xc.HorizontalAlign = BoxAlignment.Center;
			xc.VerticalAlign = BoxAlignment.Center;
			SetElementStyle(XElementStyles.NavigatorButton, xc);

            // The vertical and horizontal scroll bar styles are built identically: the bar gets
            // the default render cache, the arrow is a centered clipped image, the button centers
            // on both axes, and thumb and page keep defaults without a cache.
            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.VScrollBar, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.ImagePlacement = ImageAlignment.MiddleCenter;
            xc.ImageLayout = ImageScaling.Clip;
            SetDropDownStyle(XDropDownStyles.VScrollArrow, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Center;
            SetDropDownStyle(XDropDownStyles.VScrollBarButton, xc);

            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.VScrollBarThumb, xc);

            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.VScrollBarPage, xc);

            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.HScrollBar, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.ImagePlacement = ImageAlignment.MiddleCenter;
            xc.ImageLayout = ImageScaling.Clip;
            SetDropDownStyle(XDropDownStyles.HScrollArrow, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Center;
            SetDropDownStyle(XDropDownStyles.HScrollBarButton, xc);

            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.HScrollBarThumb, xc);

            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.HScrollBarPage, xc);

            // Both combo grip panels show the SizeNS cursor, the north-south resize arrow, with
            // Center/Near alignment; they differ only in the second margin argument, 3 versus 2.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Near;
            xc.Margin = new BoxEdges(0, 3, 0, 0);
            xc.Cursor = System.Windows.Forms.Cursors.SizeNS;
            SetDropDownStyle(XDropDownStyles.ComboGripPanel, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Near;
            xc.Margin = new BoxEdges(0, 2, 0, 0);
            xc.Cursor = System.Windows.Forms.Cursors.SizeNS;
            SetDropDownStyle(XDropDownStyles.ComboGripTopPanel, xc);
            xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
            SetDropDownStyle(XDropDownStyles.ComboGripHandle, xc);

			// The drop-down Panel sets only horizontal Spread before taking the default render
			// cache.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			SetDropDownStyle(XDropDownStyles.Panel, xc);
			xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
			xc.Margin = new BoxEdges(2);
            SetCalendarStyle(XCalendarStyles.PaneGrid, xc);
            xc.AttachRenderCache(StyleContext.Default);

            // The calendar Header sets Padding as well as Margin: padding 3 in the fourth argument
            // and margin 2 on all edges.
            xc = new BoxStyle(this);
            xc.Padding = new BoxEdges(0, 0, 0, 3);
            xc.Margin = new BoxEdges(2, 2, 2, 2);
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Spread;
            SetCalendarStyle(XCalendarStyles.Header, xc);

            // Unlike the separator backgrounds, which use ColorSet color sources, the header
            // background comes from the BrushSet's CalendarHeader brush source.
            bs = new StyleContext(xc);
            bs.SetBackground(
                istyle.BrushSet.GetBrushSource(StyleBrush.CalendarHeader));
            xc.AttachRenderCache(bs);

			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.HorizontalAlign = BoxAlignment.Center;
			xc.VerticalAlign = BoxAlignment.Center;
			SetCalendarStyle(XCalendarStyles.HeaderText, xc);

            // The header text foreground is read with the ColorSet indexer for CalendarHeaderText.
            bs = new StyleContext(xc);
            bs.SetForeColor(csColor[StyleColor.CalendarHeaderText]);
            xc.AttachRenderCache(bs);

			// PrevButton and NextButton mirror their margins: 5,5,6,5 versus 6,5,5,5, both
			// vertically centered with the default render cache.
			xc = new BoxStyle(this);
			xc.Margin = new BoxEdges(5, 5, 6, 5);
			xc.VerticalAlign = BoxAlignment.Center;
			SetCalendarStyle(XCalendarStyles.PrevButton, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.Margin = new BoxEdges(6, 5, 5, 5);
			xc.VerticalAlign = BoxAlignment.Center;
			SetCalendarStyle(XCalendarStyles.NextButton, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
			SetCalendarStyle(XCalendarStyles.PrevNextArrow, xc);

			// DayHeader aligns Far horizontally and Center vertically with margin 4,1,4,2; its
			// context adds a border only in the fourth BoxEdges argument.
			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.Margin = new BoxEdges(4, 1, 4, 2);
			xc.HorizontalAlign = BoxAlignment.Far;
			xc.VerticalAlign = BoxAlignment.Center;
			SetCalendarStyle(XCalendarStyles.DayHeader, xc);

            // bn holds the bordered contexts; the border brush is taken from the MenuSeparator
            // color and the day header text from CalendarText.
            StyleContext bn;
            bn = new StyleContext(xc);
            bn.SetBorder(new BoxEdges(0,0,0,1));
            bn.SetBorderBrush(csColor.GetBrush(StyleColor.MenuSeparator));
            bn.SetForeColor(csColor[StyleColor.CalendarText]);
            xc.AttachRenderCache(bn);

			// Day, DayToday and DayTrail are built with the same font, padding flag, 0,2,4,2
			// margin, Far/Center alignment and no word wrap, each as its own object, and none gets
			// a render cache here.
			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.Margin = new BoxEdges(0,2,4,2);
			xc.HorizontalAlign = BoxAlignment.Far;
			xc.VerticalAlign = BoxAlignment.Center;
            xc.WordWrap = false;
			SetCalendarStyle(XCalendarStyles.Day, xc);

			xc = new BoxStyle(this);
            xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.Margin = new BoxEdges(0, 2, 4, 2);
			xc.HorizontalAlign = BoxAlignment.Far;
			xc.VerticalAlign = BoxAlignment.Center;
			xc.WordWrap = false;
			SetCalendarStyle(XCalendarStyles.DayToday, xc);

			xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
			xc.Margin = new BoxEdges(0, 2, 4, 2);
			xc.HorizontalAlign = BoxAlignment.Far;
			xc.VerticalAlign = BoxAlignment.Center;
			xc.WordWrap = false;
			SetCalendarStyle(XCalendarStyles.DayTrail, xc);

            // DayCell and DayCellFocused have identical Spread/Spread settings and no render cache
            // here.
            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            SetCalendarStyle(XCalendarStyles.DayCell, xc);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
            xc.VerticalAlign = BoxAlignment.Spread;
            SetCalendarStyle(XCalendarStyles.DayCellFocused, xc);

            // BottomCell centers horizontally with margin 4 in the second argument, and its
            // context draws a border only in the second argument using the MenuSeparator brush.
            xc = new BoxStyle(this);
            xc.Margin = new BoxEdges(0, 4, 0, 0);
            xc.HorizontalAlign = BoxAlignment.Center;
            SetCalendarStyle(XCalendarStyles.BottomCell, xc);

            bn = new StyleContext(xc);
            bn.SetBorder(new BoxEdges(0, 1, 0, 0));
            bn.SetBorderBrush(csColor.GetBrush(StyleColor.MenuSeparator));
            xc.AttachRenderCache(bn);

            // TodayDemo needs at least 6 wide with no minimum height; TodayDemoText centers the
            // element font on both axes and takes CalendarText as foreground, the same color
            // DayHeader uses.
            xc = new BoxStyle(this);
            xc.VerticalAlign = BoxAlignment.Center;
			xc.MinimumSize = new Size(6, 0);
			SetCalendarStyle(XCalendarStyles.TodayDemo, xc);
			xc.AttachRenderCache(StyleContext.Default);

            xc = new BoxStyle(this);
			xc.Font = elementFont;
			xc.PaddingEnabled = elementPadding;
            xc.HorizontalAlign = BoxAlignment.Center;
            xc.VerticalAlign = BoxAlignment.Center;
            SetCalendarStyle(XCalendarStyles.TodayDemoText, xc);

            bs = new StyleContext(xc);
            bs.SetForeColor(csColor[StyleColor.CalendarText]);
            xc.AttachRenderCache(bs);

			// MenuItem uses Spread horizontally and Center vertically with a 2 margin on every
			// edge and receives no render cache, unlike MenuImageCell after it.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(2,2,2,2);
            SetMenuStyle(XMenuStyles.MenuItem, xc);

			xc = new BoxStyle(this);
	        xc.Margin = new BoxEdges(2,2,2,2);
            xc.HorizontalAlign = BoxAlignment.Center;
			xc.VerticalAlign = BoxAlignment.Center;
			SetMenuStyle(XMenuStyles.MenuImageCell, xc);
			xc.AttachRenderCache(StyleContext.Default);

			// MenuToggleImageCell positions its content through ImagePlacement and ImageLayout
			// instead of alignment and gets no render cache.
			xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
			xc.Margin = new BoxEdges(2,2,2,2);
			SetMenuStyle(XMenuStyles.MenuToggleImageCell, xc);

			// MenuLabelCell leaves 5 in the first and third margin arguments around Near/Center
			// content.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.VerticalAlign = BoxAlignment.Center;
			xc.Margin = new BoxEdges(5,0,5,0);
			SetMenuStyle(XMenuStyles.MenuLabelCell, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			xc.VerticalAlign = BoxAlignment.Spread;
			SetMenuStyle(XMenuStyles.MenuSplit, xc);

			// Inside a menu split, the button part uses margin 2,2,1,2 and the default cache,
			// while the drop-down part uses a wider 7,3,7,2 and no cache.
			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.VerticalAlign = BoxAlignment.Center;
			xc.Margin = new BoxEdges(2,2,1,2);
			SetMenuStyle(XMenuStyles.MenuSplitButton, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.VerticalAlign = BoxAlignment.Center;
			xc.Margin = new BoxEdges(7,3,7,2);
			SetMenuStyle(XMenuStyles.MenuSplitDropDown, xc);

			// SubmenuArrowCell centers vertically with margin 7,1,5,0; the arrow inside it is a
			// centered, clipped image.
			xc = new BoxStyle(this);
			xc.VerticalAlign = BoxAlignment.Center;
            xc.Margin = new BoxEdges(7, 1, 5, 0);
			SetMenuStyle(XMenuStyles.SubmenuArrowCell, xc);
			xc.AttachRenderCache(StyleContext.Default);

			xc = new BoxStyle(this);
			xc.ImagePlacement = ImageAlignment.MiddleCenter;
			xc.ImageLayout = ImageScaling.Clip;
			SetMenuStyle(XMenuStyles.SubmenuArrowElement, xc);

			// The menu separator uses Padding, not Margin: the first argument comes from
			// ConstSet's MenuSeparatorLeftPadding and the rest are fixed, so a constant of 30
			// gives BoxEdges(30, 1, 0, 1).
			xc = new BoxStyle(this);
            xc.Padding =
                new BoxEdges(istyle.ConstSet[StyleConst.MenuSeparatorLeftPadding],
                    1,0,1);
            SetMenuStyle(XMenuStyles.ItemSeparator, xc);

            // The separator background comes from the MenuSeparator color source, the same color
            // whose brush borders the calendar day header and bottom cell.
            bs = new StyleContext(xc);
            bs.SetBackground(csColor.GetColorSource(StyleColor.MenuSeparator));
            xc.AttachRenderCache(bs);

            xc = new BoxStyle(this);
            xc.HorizontalAlign = BoxAlignment.Spread;
			xc.VerticalAlign = BoxAlignment.Near;
            SetMenuStyle(XMenuStyles.GroupHeader, xc);
            xc.AttachRenderCache(StyleContext.Default);

			// The menu GroupHeaderOuter uses a 4,2,4,2 margin, smaller than the element
			// GroupHeaderOuter's 7,2,7,2, and GroupHeaderInner needs only 1 wide.
			xc = new BoxStyle(this);
			xc.Margin = new BoxEdges(4, 2, 4, 2);
			xc.HorizontalAlign = BoxAlignment.Near;
			xc.VerticalAlign = BoxAlignment.Center;
			SetMenuStyle(XMenuStyles.GroupHeaderOuter, xc);

			xc = new BoxStyle(this);
			xc.HorizontalAlign = BoxAlignment.Spread;
			xc.VerticalAlign = BoxAlignment.Spread;
			xc.MinimumSize = new Size(1, 0);
			SetMenuStyle(XMenuStyles.GroupHeaderInner, xc);
			xc.AttachRenderCache(StyleContext.Default);

			// The menu HeaderTextCell adds a 6,0,6,0 margin; the element-level HeaderTextCell with
			// the same alignment has no margin.
			xc = new BoxStyle(this);
			xc.VerticalAlign = BoxAlignment.Center;
			xc.HorizontalAlign = BoxAlignment.Near;
            xc.Margin = new BoxEdges(6, 0, 6, 0);
            SetMenuStyle(XMenuStyles.HeaderTextCell, xc);
            xc.AttachRenderCache(StyleContext.Default);
        }   
    }
}
