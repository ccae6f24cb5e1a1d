/*
 * Builds the element trees behind an input panel and behind each option row of a combo drop-down.
 * A ComboOptionPanel nests a ComboOptionElement, a text cell and a text element; the inner element
 * copies its AutoSized and LayoutRequested state up to the panel, and the panel's restyle then
 * keeps the text background in step. Activating a row reports it to the owning combo box.
 * InputPanelElement is the scrolling root: it holds the background, border and visual style
 * settings and owns two brushes. ApplyActiveStyle styles it through either the custom input style
 * set or the default style context, and passes the same choice on to every item.
 */
namespace C1.Win.C1InputPanel
{
    using Overlay.Framework;
    using ScrollBar = Overlay.Framework.ScrollBar;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ComboOptionPanel : InputElement
    {
        internal ComboOptionPanel(InputOption owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Setup step: after base setup the row is made non-focusable and its tree is built as this
        /// → optionElement_ → textCell_ → textElement_, with the text starting empty.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();
            this.SetFocusable(false);
            this.optionElement_ = new ComboOptionElement(this);
            this.textCell_ = new DefaultStyledElement();
            this.textElement_ = new IImageElement();
            this.textElement_.SetText(string.Empty);
            this.optionElement_.GetChildren().Add(this.textCell_);
            this.textCell_.GetChildren().Add(this.textElement_);
            this.GetChildren().Add(this.optionElement_);
        }

        /// <summary>
        /// Reads and writes the text of the innermost element, so the row shows whatever label is
        /// set here.
        /// </summary>
        internal string OptionLabel
        {
            get
            {
                return this.textElement_.GetText();
            }
            set
            {
                this.textElement_.SetText(value);
            }
        }

        /// <summary>
        /// Null when the option's owner is not an InputComboBox. NotifyScreen and
        /// ComboOptionElement.OnMouseClick both reach the combo box through this property.
        /// </summary>
        internal ComboBoxElement OwnerComboBox
        {
            get
            {
                InputComboBox comboBox = this.GetInputComponent().Owner as InputComboBox;
                if (comboBox == null)
                {
                    return null;
                }
                return comboBox.XInputComboBox;
            }
        }

        /// <summary>
        /// Answers style requests for the row's two named parts and returns true for them. Any
        /// other name returns false.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext sm, Element child)
        {
            InputStyle inputStyle = ((InputPanelStyleSet)sm.GetStyleSet()).GetInputStyle();
            StyleColorSet colorSet = inputStyle.ColorSet;
            switch (sm.GetStyleName())
            {
                case "OptionElement":
                    // The MenuHot background is set only while optionElement_ reports
                    // IsLayoutRequested. Otherwise the background from the style itself stays.
                    if (this.optionElement_.IsLayoutRequested())
                    {
                        sm.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.MenuHot));
                    }
                    return true;
                case "OptionText":
                    // A disabled row gets the fixed MenuDisabledText colour. An enabled one gets
                    // MenuText passed through the component's ResolveForeColor.
                    if (this.IsEnabledInHierarchy())
                    {
                        sm.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.MenuText]));
                    }
                    else
                    {
                        sm.SetForeColor(colorSet[StyleColor.MenuDisabledText]);
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Used on the custom-style path. It records that the parts now carry custom styles, which
        /// SyncTextBrush checks before touching any brush.
        /// </summary>
        internal override void ApplyLayout(InputPanelStyleSet xs)
        {
            // The flag is checked before it is set, so it is only written when it actually
            // changes.
            if (!this.IsCustomStyled())
            {
                this.SetCustomStyled(true);
            }
            StyleOverrides s = this.GetInputComponent().Style;
            this.SetStyle(xs.GetCoreStyle(XCoreStyles.SpreadContents));
            this.optionElement_.SetStyle(xs.GetElementStyle(XElementStyles.OptionElement));
            this.textCell_.SetStyle(xs.GetCoreStyle(XCoreStyles.TextCell));
            // Only the text element gets the component's font and underline overrides. The
            // container parts take the shared styles unchanged.
            this.textElement_.SetStyle(s.ApplyFontAndUnderline(xs.GetElementStyle(XElementStyles.OptionText), false));
        }

        /// <summary>
        /// Used on the default-style path. It clears the custom flag so that SyncTextBrush works on
        /// the styles assigned here.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext xs)
        {
            if (this.IsCustomStyled())
            {
                this.SetCustomStyled(false);
            }
            StyleOverrides s = this.GetInputComponent().Style;
            this.SetStyle(s.ApplyToAllStyles(xs.GetStyle(ComboBoxStyles.OptionOuter)));
            this.optionElement_.SetStyle(xs.GetStyle(ComboBoxStyles.OptionElement));
            this.textCell_.SetStyle(xs.GetStyle(ComboBoxStyles.OptionTextCell));
            this.textElement_.SetStyle(s.ApplyToAllStyles(xs.GetStyle(ComboBoxStyles.OptionText)));
            // This call must come after the option element's style is set, because SyncTextBrush
            // reads that style's HotStyle.
            this.SyncTextBrush();
        }

        /// <summary>
        /// This runs when ComboOptionElement.OnStateChanged restyles the panel. The text brush is
        /// synced again so it follows the new state.
        /// </summary>
        internal override void UpdateStyle()
        {
            base.UpdateStyle();
            this.SyncTextBrush();
        }

        /// <summary>
        /// The base notification is skipped while the combo box is updating its text. The selection
        /// change is still passed on either way.
        /// </summary>
        internal override void NotifyScreen()
        {
            if (!this.OwnerComboBox.IsUpdatingText())
            {
                base.NotifyScreen();
            }
            this.OwnerComboBox.ChangeSelection(this, true, true);
        }

        private InputOption Option
        {
            get
            {
                return (InputOption)this.GetInputComponent();
            }
        }

        /// <summary>
        /// Sets the option element's state with the style screen locked. It saves the earlier lock
        /// state first and restores it afterwards, so a caller that already held the lock keeps it.
        /// </summary>
        internal void SetPopupVisible(bool visible)
        {
            bool tracking = false;
            if (this.StyleScreen() != null)
            {
                tracking = this.StyleScreen().IsLocked();
                this.StyleScreen().SetLocked(true);
            }
            // Showing only calls RequestLayout(true). Hiding also clears AutoSized first, so the
            // row leaves both states.
            if (visible)
            {
                this.optionElement_.RequestLayout(true);
            }
            else
            {
                this.optionElement_.SetAutoSized(false);
                this.optionElement_.RequestLayout(false);
            }
            if (this.StyleScreen() != null)
            {
                this.StyleScreen().SetLocked(tracking);
            }
        }

        /// <summary>
        /// In default-style mode the text element's background is made to match the option element.
        /// It uses HotStyle.BackBrush while this panel reports IsLayoutRequested, and the plain
        /// BackBrush otherwise.
        /// </summary>
        private void SyncTextBrush()
        {
            if (!this.IsCustomStyled())
            {
                BoxStyle style = this.optionElement_.GetStyle();
                // Nothing is copied when there is no HotStyle, or when HotStyle shares the same
                // brush object, because then both states look the same.
                if (style != null && style.HotStyle != null && !ReferenceEquals(style.BackBrush, style.HotStyle.BackBrush))
                {
                    // This panel's IsLayoutRequested is the one checked here.
                    // ComboOptionElement.OnStateChanged mirrors it from the inner element through
                    // owner_.RequestLayout.
                    this.textElement_.GetStyle().BackBrush = this.IsLayoutRequested() ? style.HotStyle.BackBrush : style.BackBrush;
                }
            }
        }

        private ComboOptionElement optionElement_;
        private DefaultStyledElement textCell_;
        private IImageElement textElement_;
    }

    /// <summary>
    /// The clickable inner element of a row. It is built for the same component as its panel and
    /// keeps that panel to report activation and state changes to.
    /// </summary>
    internal class ComboOptionElement : InputElementBase
    {
        internal ComboOptionElement(ComboOptionPanel owner)
            : base(owner.GetInputComponent())
        {
            this.owner_ = owner;
        }

        internal ComboOptionPanel Owner
        {
            get
            {
                return this.owner_;
            }
        }

        /// <summary>
        /// Activation goes through the panel's NotifyScreen, and only when CanClick allows it.
        /// </summary>
        protected override void OnActivate()
        {
            if (this.CanClick())
            {
                this.owner_.NotifyScreen();
            }
        }

        /// <summary>
        /// Only the left button activates. AutoSized is cleared after activation, and
        /// OnStateChanged then passes that change on to the panel.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.OnActivate();
                this.SetAutoSized(false);
            }
        }

        /// <summary>
        /// A click is swallowed when it comes less than 1,500,000 ticks after the combo box's
        /// activity ticks. DateTime ticks are 100 ns, so that is 150 ms. Without a combo box, the
        /// click always goes to the base.
        /// </summary>
        public override void OnMouseClick(MouseEventArgs e)
        {
            ComboBoxElement comboBox = this.owner_.OwnerComboBox;
            if (comboBox != null)
            {
                if ((DateTime.UtcNow.Ticks - comboBox.GetActivityTicks()) < 1500000L)
                {
                    return;
                }
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Each state bit in flags is compared with the element's current value. Where AutoSized or
        /// LayoutRequested differs, the current value is copied to the panel and the panel is
        /// restyled.
        /// </summary>
        protected override void OnStateChanged(Element.StateFlags flags)
        {
            if (this.owner_ != null)
            {
                // Example: the flags carry AutoSized, but IsAutoSized() now returns false. The
                // panel then gets SetAutoSized(false) followed by UpdateStyle.
                if (this.IsAutoSized() != ((flags & Element.StateFlags.AutoSized) == Element.StateFlags.AutoSized))
                {
                    this.owner_.SetAutoSized(this.IsAutoSized());
                    this.owner_.UpdateStyle();
                }
                if (this.IsLayoutRequested() != ((flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested))
                {
                    this.owner_.RequestLayout(this.IsLayoutRequested());
                    this.owner_.UpdateStyle();
                }
            }
        }

        private ComboOptionPanel owner_;
    }

    /// <summary>
    /// The scrolling root element of a C1InputPanel. Its content is one inner LayoutPanel that
    /// holds the items.
    /// </summary>
    internal class InputPanelElement : ScrollContainer, ITitled, IPaintTheme
    {
        /// <summary>
        /// The panel every setter reports to through RefreshLayout and the matching change event.
        /// </summary>
        private C1InputPanel inputPanel_;
        private VisualStyle visualStyle_;
        private CoreStyleContext defaultStyles_;
        private InputPanelStyleSet inputStyles_;
        private LayoutPanel innerPanel_;
        private ImageElement verticalStartArrow_;
        private ImageElement verticalEndArrow_;
        private ImageElement horizontalStartArrow_;
        private ImageElement horizontalEndArrow_;
        /// <summary>
        /// Both brushes are owned here and disposed when replaced or in ReleaseBrushes. Each is
        /// null when its colour is Color.Empty.
        /// </summary>
        private Brush backBrush_;
        private Image backImage_;
        private ImageLayout backImageLayout_;
        private int borderWidth_;
        private Brush borderBrush_;
        /// <summary>
        /// Caption text. It is never null, because SetCaption turns null into an empty string.
        /// </summary>
        private string text_ = string.Empty;
        /// <summary>
        /// Color.Empty means no custom background or accent has been set.
        /// </summary>
        private Color backColor_ = Color.Empty;
        private Color accentColor_ = Color.Empty;
        private Color borderColor_ = Color.Empty;

        /// <summary>
        /// Starts with the System visual style, tiled background images and a brush for the default
        /// border colour. Both scroll bars are enabled.
        /// </summary>
        internal InputPanelElement(C1InputPanel inputPanel)
        {
            this.inputPanel_ = inputPanel;
            this.visualStyle_ = VisualStyle.System;
            this.backImageLayout_ = ImageLayout.Tile;
            this.borderColor_ = CoreStyleContext.DefaultBorderColor;
            this.borderBrush_ = new SolidBrush(this.borderColor_);
            this.SetHitTestEnabled(true);
            base.SetScrollBars(ScrollBars.Both);
            this.verticalStartArrow_ = new ImageElement();
            this.verticalEndArrow_ = new ImageElement();
            ScrollBar scrollBar = this.VerticalScrollBar();
            // Image elements are added inside each arrow button. RouteRequestFrom later tells the
            // start and end arrows apart by reference to pick the arrow glyph.
            scrollBar.StartArrow.GetChildren().Add(this.verticalStartArrow_);
            scrollBar.EndArrow.GetChildren().Add(this.verticalEndArrow_);
            // A range change on either scroll bar recolours its buttons and thumb in default-style
            // mode.
            scrollBar.AddRangeChanged(new EventHandler(this.VerticalScrollRangeChanged));
            this.horizontalStartArrow_ = new ImageElement();
            this.horizontalEndArrow_ = new ImageElement();
            scrollBar = this.HorizontalScrollBar();
            scrollBar.StartArrow.GetChildren().Add(this.horizontalStartArrow_);
            scrollBar.EndArrow.GetChildren().Add(this.horizontalEndArrow_);
            scrollBar.AddRangeChanged(new EventHandler(this.HorizontalScrollRangeChanged));
            this.innerPanel_ = new LayoutPanel(this);
            // The inner panel becomes the scrolled content. GetInnerPanel gives it out to callers.
            this.SetContent(this.innerPanel_);
        }

        /// <summary>
        /// False because backBrush_ stays owned by this element and is disposed in
        /// SetBackgroundColor or ReleaseBrushes, not by the painter.
        /// </summary>
        bool IPaintTheme.MustDisposeBrush()
        {
            return false;
        }

        /// <summary>
        /// The bounds are ignored; the same solid background brush is returned for any area.
        /// </summary>
        Brush IPaintTheme.GetBrush(Rectangle bounds)
        {
            return this.backBrush_;
        }

        Color IPaintTheme.GetColor()
        {
            return this.backColor_;
        }

        string ITitled.GetToolTipText()
        {
            return this.text_;
        }

        /// <summary>
        /// Returns the caption, the same text_ that SetCaption writes and that the tooltip shows.
        /// </summary>
        internal string IsEnabled()
        {
            return this.text_;
        }

        internal void SetCaption(string value)
        {
            this.text_ = value ?? string.Empty;
        }

        internal Image GetBackgroundImage()
        {
            return this.backImage_;
        }

        /// <summary>
        /// Each setter in this group changes its field only when the value differs. It then relays
        /// out the panel and raises the panel's matching change event, so setting an equal value
        /// raises nothing.
        /// </summary>
        internal void SetBackgroundImage(Image value)
        {
            if (this.backImage_ != value)
            {
                this.backImage_ = value;
                this.inputPanel_.RefreshLayout();
                this.inputPanel_.RaiseBackgroundImageChanged();
            }
        }

        internal ImageLayout GetBackgroundLayout()
        {
            return this.backImageLayout_;
        }

        internal void SetBackgroundLayout(ImageLayout value)
        {
            if (this.backImageLayout_ != value)
            {
                this.backImageLayout_ = value;
                this.inputPanel_.RefreshLayout();
                this.inputPanel_.RaiseBackgroundImageLayoutChanged();
            }
        }

        internal Color GetBackgroundColor()
        {
            return this.backColor_;
        }

        /// <summary>
        /// The old brush is disposed before it is replaced. For Color.Empty, backBrush_ stays null,
        /// and RouteRequestFrom then falls back to the style set's Panel brush.
        /// </summary>
        internal void SetBackgroundColor(Color value)
        {
            if (this.backColor_ != value)
            {
                if (this.backBrush_ != null)
                {
                    this.backBrush_.Dispose();
                    this.backBrush_ = null;
                }
                this.backColor_ = value;
                if (value.IsEmpty == false)
                {
                    this.backBrush_ = new SolidBrush(value);
                }
                this.inputPanel_.RefreshLayout();
                this.inputPanel_.RaiseBackColorChanged();
            }
        }

        internal Color GetAccentColor()
        {
            return this.accentColor_;
        }

        /// <summary>
        /// Changing the accent colour raises the panel's ForeColorChanged event.
        /// </summary>
        internal void SetAccentColor(Color value)
        {
            if (this.accentColor_ != value)
            {
                this.accentColor_ = value;
                this.inputPanel_.RefreshLayout();
                this.inputPanel_.RaiseForeColorChanged();
            }
        }

        internal int GetBorderWidth()
        {
            return this.borderWidth_;
        }

        /// <summary>
        /// No event is raised for the width. RouteRequestFrom draws a border only when the width is
        /// above 0 and a border brush exists.
        /// </summary>
        internal void SetBorderWidth(int value)
        {
            if (this.borderWidth_ != value)
            {
                this.borderWidth_ = value;
                this.inputPanel_.RefreshLayout();
            }
        }

        /// <summary>
        /// Returns the border colour, the counterpart of SetBorderColor.
        /// </summary>
        internal Color GetColor()
        {
            return this.borderColor_;
        }

        /// <summary>
        /// Setting Color.Empty leaves borderBrush_ null. That turns the border off on the custom
        /// path even when the width is above 0.
        /// </summary>
        internal void SetBorderColor(Color value)
        {
            if (this.borderColor_ != value)
            {
                if (this.borderBrush_ != null)
                {
                    this.borderBrush_.Dispose();
                    this.borderBrush_ = null;
                }
                this.borderColor_ = value;
                if (value.IsEmpty == false)
                {
                    this.borderBrush_ = new SolidBrush(value);
                }
                this.inputPanel_.RefreshLayout();
            }
        }

        /// <summary>
        /// Built lazily from the current visual style. SetVisualStyle clears it so that the next
        /// call rebuilds it.
        /// </summary>
        internal CoreStyleContext GetDefaultStyleSet()
        {
            if (this.defaultStyles_ == null)
            {
                this.defaultStyles_ = CoreStyleContext.FromVisualStyle(this.visualStyle_);
            }
            return this.defaultStyles_;
        }

        /// <summary>
        /// Created once, then rebuilt whenever the panel's StyleSetNeedsRefresh flag is set. The
        /// flag is cleared only after BuildStyles has run.
        /// </summary>
        internal InputPanelStyleSet GetInputStyleSet()
        {
            if (this.inputStyles_ == null)
            {
                this.inputStyles_ = new InputPanelStyleSet(this.inputPanel_);
            }
            if (this.inputPanel_.StyleSetNeedsRefresh)
            {
                this.inputStyles_.BuildStyles();
                this.inputPanel_.StyleSetNeedsRefresh = false;
            }
            return this.inputStyles_;
        }

        internal VisualStyle GetVisualStyle()
        {
            return this.visualStyle_;
        }

        /// <summary>
        /// Only the default style context depends on the visual style, so that is the only cache
        /// dropped here.
        /// </summary>
        internal void SetVisualStyle(VisualStyle value)
        {
            if (this.visualStyle_ != value)
            {
                this.visualStyle_ = value;
                this.defaultStyles_ = null;
                this.inputPanel_.RefreshLayout();
            }
        }

        internal bool IsCustomStyle()
        {
            return this.visualStyle_ == VisualStyle.Custom;
        }

        internal C1InputPanel GetInputPanel()
        {
            return this.inputPanel_;
        }

        internal LayoutPanel GetInnerPanel()
        {
            return this.innerPanel_;
        }

        /// <summary>
        /// Disposes both owned brushes and nulls them, so a second call does nothing.
        /// </summary>
        internal void ReleaseBrushes()
        {
            if (this.backBrush_ != null)
            {
                this.backBrush_.Dispose();
                this.backBrush_ = null;
            }
            if (this.borderBrush_ != null)
            {
                this.borderBrush_.Dispose();
                this.borderBrush_ = null;
            }
        }

        /// <summary>
        /// The Custom visual style routes through the input style set, which calls ApplyLayout on
        /// each item. Every other style uses the default context and calls ApplyStyle on each item.
        /// </summary>
        internal void ApplyActiveStyle()
        {
            if (this.IsCustomStyle())
            {
                this.ApplyInputStyles(this.GetInputStyleSet());
                return;
            }
            this.ApplyDefaultStyles(this.GetDefaultStyleSet());
        }

        /// <summary>
        /// Answers style requests for the panel body and the scroll bar parts and returns true for
        /// each of them. Any other name returns false.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext sm, Element child)
        {
            InputStyle elem = ((InputPanelStyleSet)sm.GetStyleSet()).GetInputStyle();
            StyleColorSet colorSet = elem.ColorSet;
            switch (sm.GetStyleName())
            {
                case "InputPanel":
                    if (this.backBrush_ != null)
                    {
                        // With a custom back colour the panel itself acts as the paint theme,
                        // through IPaintTheme.GetBrush. Otherwise the style set's Panel brush is
                        // used.
                        sm.SetBackground((IPaintTheme)this);
                    }
                    else
                    {
                        sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.Panel));
                    }
                    if (this.borderWidth_ > 0 && this.borderBrush_ != null)
                    {
                        sm.SetBorder(new BoxEdges(this.borderWidth_));
                        sm.SetBorderBrush(this.borderBrush_);
                    }
                    // The background image is handed over here even when it is null.
                    // ApplyInputStyles does not set the image on the style.
                    sm.SetImage(this.backImage_);
                    return true;
                case "VScrollArrow":
                    // A disabled arrow gets no glyph but is still reported as handled.
                    if (child.IsEnabledInHierarchy())
                    {
                        StyleGlyph arrowGlyph;
                        // The start arrow of the vertical bar gets ArrowUp and its end arrow gets
                        // ArrowDown. The glyph is coloured and, under right-to-left layout,
                        // flipped by the style set.
                        if (ReferenceEquals(child, this.verticalStartArrow_))
                        {
                            arrowGlyph = StyleGlyph.ArrowUp;
                        }
                        else
                        {
                            arrowGlyph = StyleGlyph.ArrowDown;
                        }
                        sm.SetImage(elem.GlyphSet.GetColored(arrowGlyph, elem.ColorSet[StyleColor.ScrollBarArrow], sm.IsRightToLeft()));
                    }
                    return true;
                case "HScrollArrow":
                    if (child.IsEnabledInHierarchy())
                    {
                        StyleGlyph arrowGlyph;
                        if (ReferenceEquals(child, this.horizontalStartArrow_))
                        {
                            arrowGlyph = StyleGlyph.ArrowLeft;
                        }
                        else
                        {
                            arrowGlyph = StyleGlyph.ArrowRight;
                        }
                        sm.SetImage(elem.GlyphSet.GetColored(arrowGlyph, elem.ColorSet[StyleColor.ScrollBarArrow], sm.IsRightToLeft()));
                    }
                    return true;
                case "VScrollBarButton":
                case "HScrollBarButton":
                    // The checks run in order: IsAutoSized picks the Pressed brush and border, and
                    // otherwise IsLayoutRequested picks the Hot ones. A button with both set is
                    // drawn as Pressed.
                    if (child.IsEnabledInHierarchy())
                    {
                        StyleColor borderColor;
                        sm.SetBorder(new BoxEdges(1));
                        if (child.IsAutoSized())
                        {
                            borderColor = StyleColor.ScrollBarButtonPressedBorder;
                            sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarButtonPressed));
                        }
                        else if (child.IsLayoutRequested())
                        {
                            borderColor = StyleColor.ScrollBarButtonHotBorder;
                            sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarButtonHot));
                        }
                        else
                        {
                            borderColor = StyleColor.ScrollBarButtonBorder;
                            sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarButton));
                        }
                        sm.SetBorderBrush(colorSet.GetBrush(borderColor));
                    }
                    return true;
                case "VScrollBarThumb":
                case "HScrollBarThumb":
                    if (child.IsEnabledInHierarchy())
                    {
                        StyleColor borderColor;
                        sm.SetBorder(new BoxEdges(1));
                        if (child.IsAutoSized())
                        {
                            borderColor = StyleColor.ScrollBarThumbPressedBorder;
                            sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarThumbPressed));
                        }
                        else if (child.IsLayoutRequested())
                        {
                            borderColor = StyleColor.ScrollBarThumbHotBorder;
                            sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarThumbHot));
                        }
                        else
                        {
                            borderColor = StyleColor.ScrollBarThumbBorder;
                            sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarThumb));
                        }
                        sm.SetBorderBrush(colorSet.GetBrush(borderColor));
                    }
                    return true;
                case "VScrollBarPage":
                    // The track is painted only while the thumb is enabled, which makes an
                    // unusable bar look empty.
                    if (this.VerticalScrollBar().Thumb.IsEnabledInHierarchy())
                    {
                        sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarTrack));
                    }
                    return true;
                case "HScrollBarPage":
                    if (this.HorizontalScrollBar().Thumb.IsEnabledInHierarchy())
                    {
                        sm.SetBackground(elem.BrushSet.GetBrushSource(StyleBrush.ScrollBarTrack));
                    }
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Custom-style path. Cloned styles let this method change MinimumSize and Margin without
        /// altering the shared style set.
        /// </summary>
        internal void ApplyInputStyles(InputPanelStyleSet xs)
        {
            xs.GetInputStyle();
            this.innerPanel_.SetStyle(xs.GetElementStyle(XElementStyles.InnerPanel).CloneStyle());
            this.innerPanel_.GetStyle().MinimumSize = this.inputPanel_.ChildSpacing;
            BoxStyle all = xs.GetElementStyle(XElementStyles.InputPanel).CloneStyle();
            // The margin is the panel padding plus the border width on each side. For example,
            // padding 4 and border 2 give a margin of 6.
            all.Margin = InputUtil.PaddingToThickness(this.inputPanel_.Padding);
            if (this.borderWidth_ > 0)
            {
                all.Margin = new BoxEdges(all.Margin.Left + this.borderWidth_, all.Margin.Top + this.borderWidth_, all.Margin.Right + this.borderWidth_, all.Margin.Bottom + this.borderWidth_);
            }
            // Maps the WinForms ImageLayout to the style's scaling. None and Center both clip the
            // image and differ only in placement.
            switch (this.backImageLayout_)
            {
                case ImageLayout.None:
                    all.ImageLayout = ImageScaling.Clip;
                    all.ImagePlacement = ImageAlignment.TopLeft;
                    break;

                case ImageLayout.Tile:
                    all.ImageLayout = ImageScaling.Tile;
                    break;

                case ImageLayout.Center:
                    all.ImageLayout = ImageScaling.Clip;
                    all.ImagePlacement = ImageAlignment.MiddleCenter;
                    break;

                case ImageLayout.Stretch:
                    all.ImageLayout = ImageScaling.Stretch;
                    break;

                case ImageLayout.Zoom:
                    all.ImageLayout = ImageScaling.Scale;
                    break;
            }
            all.Font = this.inputPanel_.Font;
            this.SetStyle(all);
            ScrollBar scrollBar = this.VerticalScrollBar();
            scrollBar.ProportionalThumb = true;
            scrollBar.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollBar));
            this.verticalStartArrow_.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollArrow));
            this.verticalEndArrow_.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollArrow));
            scrollBar.StartArrow.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollBarButton));
            scrollBar.EndArrow.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollBarButton));
            scrollBar.StartTrack.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollBarPage));
            scrollBar.EndTrack.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollBarPage));
            scrollBar.Thumb.SetStyle(xs.GetDropDownStyle(XDropDownStyles.VScrollBarThumb));
            // Thumb images are cleared on this path, because OnPaint sets them only for the
            // non-custom styles.
            scrollBar.Thumb.Image = (Image)null;
            scrollBar = this.HorizontalScrollBar();
            scrollBar.ProportionalThumb = true;
            scrollBar.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollBar));
            this.horizontalStartArrow_.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollArrow));
            this.horizontalEndArrow_.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollArrow));
            scrollBar.StartArrow.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollBarButton));
            scrollBar.EndArrow.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollBarButton));
            scrollBar.StartTrack.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollBarPage));
            scrollBar.EndTrack.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollBarPage));
            scrollBar.Thumb.SetStyle(xs.GetDropDownStyle(XDropDownStyles.HScrollBarThumb));
            scrollBar.Thumb.Image = (Image)null;
            // Each item is styled for the custom path as well, which also sets its custom-styled
            // flag.
            foreach (InputComponent input in this.inputPanel_.Items)
            {
                input.XInputElement.ApplyLayout(xs);
            }
        }

        /// <summary>
        /// Default-style path, driven by the visual style's core styles.
        /// </summary>
        internal void ApplyDefaultStyles(CoreStyleContext xs)
        {
            this.innerPanel_.SetStyle(xs.GetStyle(CoreStyles.InnerPanel).CloneStyle());
            this.innerPanel_.GetStyle().MinimumSize = this.inputPanel_.ChildSpacing;
            BoxStyle all = xs.GetStyle(CoreStyles.InputPanel).CloneStyle();
            all.Margin = InputUtil.PaddingToThickness(this.inputPanel_.Padding);
            // The background image and its layout are applied only when an image is set. Otherwise
            // the cloned style keeps its own.
            if (this.backImage_ != null)
            {
                all.BackImage = this.backImage_;
                switch (this.backImageLayout_)
                {
                    case ImageLayout.None:
                        all.ImageLayout = ImageScaling.Clip;
                        all.ImagePlacement = ImageAlignment.TopLeft;
                        break;

                    case ImageLayout.Tile:
                        all.ImageLayout = ImageScaling.Tile;
                        break;

                    case ImageLayout.Center:
                        all.ImageLayout = ImageScaling.Clip;
                        all.ImagePlacement = ImageAlignment.MiddleCenter;
                        break;

                    case ImageLayout.Stretch:
                        all.ImageLayout = ImageScaling.Stretch;
                        break;

                    case ImageLayout.Zoom:
                        all.ImageLayout = ImageScaling.Scale;
                        break;
                }
            }
            if (!this.backColor_.IsEmpty)
            {
                all.FillColor = this.backColor_;
            }
            // A border width above 0 sets BorderSpacing to that width and uses the border colour
            // as the style's ForeColor.
            if (this.borderWidth_ > 0)
            {
                all.BorderSpacing = new BoxEdges(this.borderWidth_);
                all.ForeColor = this.borderColor_;
            }
            all.Font = this.inputPanel_.Font;
            this.SetStyle(all);
            ScrollBar scrollBar = this.VerticalScrollBar();
            scrollBar.ProportionalThumb = true;
            this.verticalStartArrow_.SetStyle(xs.GetStyle(ScrollBarStyles.ArrowUp));
            this.verticalEndArrow_.SetStyle(xs.GetStyle(ScrollBarStyles.ArrowDown));
            BoxStyle style = xs.GetStyle(ScrollBarStyles.VScrollButton);
            // Each arrow button and thumb gets its own clone, because the range-changed handlers
            // overwrite BackBrush on those styles one by one. The shared page style is not changed
            // and is not cloned.
            scrollBar.StartArrow.SetStyle(style.CloneStyle());
            scrollBar.EndArrow.SetStyle(style.CloneStyle());
            style = xs.GetStyle(ScrollBarStyles.VScrollPage);
            scrollBar.StartTrack.SetStyle(style);
            scrollBar.EndTrack.SetStyle(style);
            scrollBar.Thumb.SetStyle(xs.GetStyle(ScrollBarStyles.VScrollThumb).CloneStyle());
            scrollBar = this.HorizontalScrollBar();
            scrollBar.ProportionalThumb = true;
            this.horizontalStartArrow_.SetStyle(xs.GetStyle(ScrollBarStyles.ArrowLeft));
            this.horizontalEndArrow_.SetStyle(xs.GetStyle(ScrollBarStyles.ArrowRight));
            style = xs.GetStyle(ScrollBarStyles.HScrollButton);
            scrollBar.StartArrow.SetStyle(style.CloneStyle());
            scrollBar.EndArrow.SetStyle(style.CloneStyle());
            style = xs.GetStyle(ScrollBarStyles.HScrollPage);
            scrollBar.StartTrack.SetStyle(style);
            scrollBar.EndTrack.SetStyle(style);
            scrollBar.Thumb.SetStyle(xs.GetStyle(ScrollBarStyles.HScrollThumb).CloneStyle());
            foreach (InputComponent input in this.inputPanel_.Items)
            {
                input.XInputElement.ApplyStyle(xs);
            }
        }

        /// <summary>
        /// In default-style mode the vertical bar's buttons and thumb are recoloured from the
        /// cached default brushes, Hot or plain depending on the bar's IsLayoutRequested. Nothing
        /// happens until ApplyDefaultStyles has given all three a style.
        /// </summary>
        private void VerticalScrollRangeChanged(object sender, EventArgs e)
        {
            if (this.IsCustomStyle() == false)
            {
                ScrollBar verticalScroll = this.VerticalScrollBar();
                BoxStyle startArrowStyle = verticalScroll.StartArrow.GetStyle();
                BoxStyle endArrowStyle = verticalScroll.EndArrow.GetStyle();
                BoxStyle thumbStyle = verticalScroll.Thumb.GetStyle();
                CoreStyleContext styles = this.GetDefaultStyleSet();
                if (startArrowStyle != null && endArrowStyle != null && thumbStyle != null)
                {
                    if (verticalScroll.IsLayoutRequested())
                    {
                        startArrowStyle.BackBrush = styles.GetVerticalButtonHotBrush();
                        endArrowStyle.BackBrush = styles.GetVerticalButtonHotBrush();
                        thumbStyle.BackBrush = styles.GetVerticalThumbHotBrush();
                    }
                    else
                    {
                        startArrowStyle.BackBrush = styles.GetVerticalButtonBrush();
                        endArrowStyle.BackBrush = styles.GetVerticalButtonBrush();
                        thumbStyle.BackBrush = styles.GetVerticalThumbBrush();
                    }
                    verticalScroll.Invalidate();
                }
            }
        }

        /// <summary>
        /// Same as the vertical handler, but with the horizontal brushes.
        /// </summary>
        private void HorizontalScrollRangeChanged(object sender, EventArgs e)
        {
            if (this.IsCustomStyle() == false)
            {
                ScrollBar horizontalScroll = this.HorizontalScrollBar();
                BoxStyle startArrowStyle = horizontalScroll.StartArrow.GetStyle();
                BoxStyle endArrowStyle = horizontalScroll.EndArrow.GetStyle();
                BoxStyle thumbStyle = horizontalScroll.Thumb.GetStyle();
                CoreStyleContext styles = this.GetDefaultStyleSet();
                if (startArrowStyle != null && endArrowStyle != null && thumbStyle != null)
                {
                    if (horizontalScroll.IsLayoutRequested())
                    {
                        startArrowStyle.BackBrush = styles.GetHorizontalButtonHotBrush();
                        endArrowStyle.BackBrush = styles.GetHorizontalButtonHotBrush();
                        thumbStyle.BackBrush = styles.GetHorizontalThumbHotBrush();
                    }
                    else
                    {
                        startArrowStyle.BackBrush = styles.GetHorizontalButtonBrush();
                        endArrowStyle.BackBrush = styles.GetHorizontalButtonBrush();
                        thumbStyle.BackBrush = styles.GetHorizontalThumbBrush();
                    }
                    horizontalScroll.Invalidate();
                }
            }
        }

        /// <summary>
        /// After each base paint the arrow image elements are sized to their buttons, so the glyphs
        /// follow the button sizes.
        /// </summary>
        public override void OnPaint(Graphics g)
        {
            base.OnPaint(g);
            ScrollBar verticalScroll = this.VerticalScrollBar();
            this.verticalStartArrow_.SetSize(verticalScroll.StartArrow.GetSize());
            this.verticalEndArrow_.SetSize(verticalScroll.EndArrow.GetSize());
            ScrollBar horizontalScroll = this.HorizontalScrollBar();
            this.horizontalStartArrow_.SetSize(horizontalScroll.StartArrow.GetSize());
            this.horizontalEndArrow_.SetSize(horizontalScroll.EndArrow.GetSize());
            if (this.IsCustomStyle() == false)
            {
                ScrollBar.ScrollThumb thumb = verticalScroll.Thumb;
                // In default-style mode the grip image is shown only on an enabled thumb at least
                // 14 pixels long along its axis. Shorter or disabled thumbs show none.
                if (verticalScroll.IsEnabledInHierarchy() && thumb.GetHeight() >= 14)
                {
                    thumb.Image = this.GetDefaultStyleSet().GetVerticalThumbImage();
                }
                else
                {
                    thumb.Image = (Image)null;
                }
                thumb = horizontalScroll.Thumb;
                if (horizontalScroll.IsEnabledInHierarchy() && thumb.GetWidth() >= 14)
                {
                    thumb.Image = this.GetDefaultStyleSet().GetHorizontalThumbImage();
                    // This return skips only the clearing line below, which is needed when the
                    // horizontal thumb is too short.
                    return;
                }
                thumb.Image = (Image)null;
            }
        }
    }
}
