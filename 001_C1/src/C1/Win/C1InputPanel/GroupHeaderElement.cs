/*
 * Builds and drives the header row of an input group, and a label that shows HTML content.
 * GroupHeaderElement puts a collapsing cell, an image cell and a text cell in an inner group
 * inside an outer group. It keeps the header settings in fields, and its setters call RefreshPanel
 * when a value changes. Styling takes one of two paths, marked by the custom-styled flag:
 * ApplyLayout reads an InputPanelStyleSet and answers named style requests in RouteRequestFrom,
 * while ApplyStyle reads a CoreStyleContext. Mouse clicks on the collapsing cell toggle the
 * collapse, and a matching mnemonic moves focus to a following sibling; HtmlLabelElement uses the
 * same styling paths and focuses a neighbour.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Overlay.Framework;
using Overlay.Framework.Html;

namespace C1.Win.C1InputPanel
{
    internal class GroupHeaderElement : InputElement, IImageProperties, IPaintTheme
    {
        #region Fields

        /// <summary>
        /// The element tree built in GetColor is outer group, then inner group, then the
        /// collapsing, image and text cells, each holding one child.
        /// </summary>
        private DefaultStyledElement outerHeaderGroup;
        private DefaultStyledElement headerGroup;
        private DefaultStyledElement collapsingCell;
        private ImageElement collapsingGlyph;
        private DefaultStyledElement imageCell;
        private ButtonImageHolder imageHolder;
        private DefaultStyledElement headerTextCell;
        private IImageElement headerText;

        /// <summary>
        /// Created only by SetBackColor, and only for a non-empty color. It stays null when no back
        /// color is set, and the outer background then comes from the style brush set.
        /// </summary>
        private Brush brush;
        /// <summary>
        /// Owned by this element: each ApplyStyle run disposes the previous bold font before
        /// storing the new one.
        /// </summary>
        private Font boldFont;
        /// <summary>
        /// Where the last press happened, kept so OnMouseUp can require that both press and release
        /// fall inside the collapsing cell.
        /// </summary>
        private Point mouseDownLocation;
        private HorizontalAlignment headerAlignment;
        private Image headerImage;
        private bool isCollapsible;
        private bool isCollapsed;
        private Color backColor = Color.Empty;
        private HotkeyPrefix hotkeyPrefix = HotkeyPrefix.Show;
        private Size imageSize = InputUtil.NotSetSize;
        private InputImageAlignment imageAlignment = InputImageAlignment.MiddleCenter;
        private InputImageScaling imageScaling = InputImageScaling.Scale;
        /// <summary>
        /// -1 means no index. An index and a key are never both set by the setters: SetImageIndex
        /// clears the key and SetImageKey resets the index.
        /// </summary>
        private int imageIndex = -1;
        private string imageKey = string.Empty;

        #endregion

        #region Constructors

        internal GroupHeaderElement(InputGroupHeader header)
            : base(header) { }

        #endregion

        #region Base Implementation

        /// <summary>
        /// Builds the child tree once, with the element itself not focusable. The collapsing and
        /// image cells start hidden until SetIsCollapsible or SetGroupImage shows them.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();
            this.SetFocusable(false);

            outerHeaderGroup = new DefaultStyledElement();
            headerGroup = new DefaultStyledElement();
            collapsingCell = new DefaultStyledElement();
            collapsingGlyph = new ImageElement();
            imageCell = new DefaultStyledElement();
            imageHolder = new ButtonImageHolder(this);
            headerTextCell = new DefaultStyledElement();
            headerText = new IImageElement();
            headerText.SetText(string.Empty);

            collapsingCell.GetChildren().Add(collapsingGlyph);
            imageCell.GetChildren().Add(imageHolder);
            headerTextCell.GetChildren().Add(headerText);
            headerGroup.GetChildren().Add(collapsingCell);
            headerGroup.GetChildren().Add(imageCell);
            headerGroup.GetChildren().Add(headerTextCell);
            outerHeaderGroup.GetChildren().Add(headerGroup);
            this.GetChildren().Add(outerHeaderGroup);

            // default settings
            collapsingCell.SetVisible(false);
            imageCell.SetVisible(false);
        }

        /// <summary>
        /// Disposes and clears the back color brush, so the outer background falls back to the
        /// style brush set until SetBackColor makes a new brush.
        /// </summary>
        internal override void OnInitialized()
        {
            if (brush != null)
            {
                brush.Dispose();
                brush = null;
            }
        }

        /// <summary>
        /// Returns false because the brush belongs to this element, which disposes it itself in
        /// SetBackColor and OnInitialized.
        /// </summary>
        bool IPaintTheme.MustDisposeBrush() { return false; }

        Brush IPaintTheme.GetBrush(Rectangle bounds)
        {
            return brush;
        }

        Color IPaintTheme.GetColor()
        {
            return backColor;
        }

        Size IImageProperties.GetImageSize() { return this.ImageSize; }

        InputImageAlignment IImageProperties.GetImageAlignment() { return this.ImageAlignment; }

        InputImageScaling IImageProperties.GetImageScaling() { return this.ImageScaling; }

        #endregion

        #region Properties

        internal string HeaderTextValue
        {
            get { return headerText.GetText(); }
        }

        internal void SetHeaderTextValue(string value)
        {
            headerText.SetText(value);
        }

        internal HotkeyPrefix HotkeyPrefix
        {
            get { return hotkeyPrefix; }
        }

        internal void SetHotkeyPrefix(HotkeyPrefix value)
        {
            if (hotkeyPrefix != value)
            {
                hotkeyPrefix = value;
                RefreshPanel();
            }
        }

        internal HorizontalAlignment HeaderAlignment
        {
            get { return headerAlignment; }
        }

        /// <summary>
        /// Rebuilds the inner group's child order. For Right the order is image, text, collapsing
        /// glyph, so the glyph ends up at the far end. Left and Center keep the glyph first.
        /// </summary>
        internal void SetHeaderAlignment(HorizontalAlignment value)
        {
            if (headerAlignment != value)
            {
                headerAlignment = value;
                this.headerGroup.GetChildren().Clear();

                if (value == HorizontalAlignment.Right)
                {
                    this.headerGroup.GetChildren().Add(imageCell);
                    this.headerGroup.GetChildren().Add(headerTextCell);
                    this.headerGroup.GetChildren().Add(collapsingCell);
                }
                else
                {
                    this.headerGroup.GetChildren().Add(collapsingCell);
                    this.headerGroup.GetChildren().Add(imageCell);
                    this.headerGroup.GetChildren().Add(headerTextCell);
                }

                RefreshPanel();
            }
        }

        internal Image GroupImage
        {
            get { return imageHolder.Image; }
        }

        /// <summary>
        /// The image cell is shown only while there is an image, so a null image takes no room in
        /// the row.
        /// </summary>
        internal void SetGroupImage(Image value)
        {
            imageHolder.Image = value;
            imageCell.SetVisible(value != null);
        }

        internal Image HeaderImage
        {
            get { return headerImage; }
        }

        internal void SetHeaderImage(Image value)
        {
            if (!ReferenceEquals(headerImage, value))
            {
                headerImage = value;
                RefreshPanel();
            }
        }

        internal int ImageIndex
        {
            get { return imageIndex; }
        }

        /// <summary>
        /// Only a non-negative index clears the key. For example, SetImageIndex(2) with key "a"
        /// leaves index 2 and key empty, while SetImageIndex(-1) keeps any key.
        /// </summary>
        internal void SetImageIndex(int value)
        {
            if (value != imageIndex)
            {
                if (value >= 0)
                {
                    imageKey = string.Empty;
                }

                imageIndex = value;
                RefreshPanel();
            }
        }

        internal string ImageKey
        {
            get { return imageKey; }
        }

        /// <summary>
        /// A non-empty key resets the index to -1, but an empty key leaves the index as it was.
        /// </summary>
        internal void SetImageKey(string value)
        {
            if (value != imageKey)
            {
                if (value.Length > 0)
                {
                    imageIndex = -1;
                }

                imageKey = value;
                RefreshPanel();
            }
        }

        internal Size ImageSize
        {
            get { return imageSize; }
        }

        internal void SetImageSize(Size value)
        {
            if (imageSize.Width != value.Width || imageSize.Height != value.Height)
            {
                imageSize = value;
                RefreshPanel();
            }
        }

        internal InputImageAlignment ImageAlignment
        {
            get { return imageAlignment; }
        }

        internal void SetImageAlignment(InputImageAlignment value)
        {
            if (imageAlignment != value)
            {
                imageAlignment = value;
                RefreshPanel();
            }
        }

        internal InputImageScaling ImageScaling
        {
            get { return imageScaling; }
        }

        internal void SetImageScaling(InputImageScaling value)
        {
            if (imageScaling != value)
            {
                imageScaling = value;
                RefreshPanel();
            }
        }

        internal Color BackColor
        {
            get { return backColor; }
        }

        /// <summary>
        /// The old brush is disposed before the color changes. An empty color leaves no brush, so
        /// RouteRequestFrom goes back to the style brush set. The header's BackColorChanged event
        /// is raised only on a real change.
        /// </summary>
        internal void SetBackColor(Color value)
        {
            if (backColor != value)
            {
                if (brush != null)
                {
                    brush.Dispose();
                    brush = null;
                }

                backColor = value;
                if (!value.IsEmpty)
                {
                    brush = new SolidBrush(value);
                }

                RefreshPanel();
                Header.RaiseBackColorChanged();
            }
        }

        internal bool IsCollapsible
        {
            get { return isCollapsible; }
        }

        internal void SetIsCollapsible(bool value)
        {
            if (isCollapsible != value)
            {
                isCollapsible = value;
                collapsingCell.SetVisible(value);
                RefreshPanel();
            }
        }

        internal bool IsCollapsed
        {
            get { return isCollapsed; }
        }

        /// <summary>
        /// When collapsing, the panel's focused element is cleared before the layout is refreshed.
        /// CollapsedChanged is raised even if the component has no panel.
        /// </summary>
        internal void SetIsCollapsed(bool value)
        {
            if (isCollapsed != value)
            {
                isCollapsed = value;

                C1InputPanel panel = GetInputComponent().InputPanel;
                if (panel != null)
                {
                    if (value)
                    {
                        panel.FocusedElement = null;
                    }

                    panel.RefreshLayout();
                }

                Header.RaiseCollapsedChanged();
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Returns the outer group's height while that height is not fixed, and -1 when it is
        /// fixed.
        /// </summary>
        internal override int SelectionStart()
        {
                if (!outerHeaderGroup.IsHeightFixed())
                {
                    return outerHeaderGroup.GetHeight();
                }

                return -1;
            }

        internal override void SetSelectionStart(int value)
        {
            outerHeaderGroup.SetHeight(value);
        }

        internal override Element GetElement()
        {
            return outerHeaderGroup;
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Answers the named style requests of the style-set path and returns true for each name it
        /// handles. Any other name returns false and is left to the default handling.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext context, Element element)
        {
            InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
            StyleColorSet colors = style.ColorSet;

            switch (context.GetStyleName())
            {
                case "CollapsingGlyph":
                    // A collapsed group shows the plus sign and an expanded one shows the minus
                    // sign, in the menu fore color that matches the enabled state.
                    StyleGlyph glyph = (this.isCollapsed) ? StyleGlyph.PlusSign : StyleGlyph.MinusSign;
                    StyleColor color = (IsEnabledInHierarchy()) ? StyleColor.MenuEnabledFore : StyleColor.MenuDisabledFore;
                    context.SetImage(style.GlyphSet.GetColored(glyph, colors[color], context.IsRightToLeft()));
                    return true;

                case "HeaderText":
                    if (IsEnabledInHierarchy())
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colors[StyleColor.HeaderText]));
                    }
                    else
                    {
                        context.SetForeColor(colors[StyleColor.HeaderDisabledText]);
                    }
                    return true;

                case "MenuHeaderText":
                    if (IsEnabledInHierarchy())
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colors[StyleColor.MenuHeaderText]));
                    }
                    else
                    {
                        context.SetForeColor(colors[StyleColor.MenuDisabledText]);
                    }
                    return true;

                // Without a brush, the background is the alternate group header brush when flag 5
                // is set (the menu case in ApplyLayout), otherwise the plain one. With a brush,
                // the element paints itself through IPaintTheme.
                case "GroupHeaderOuter":
                    if (brush == null)
                    {
                        context.SetBackground(style.BrushSet.GetBrushSource(IsFlag5() ? StyleBrush.GroupHeaderAlternate : StyleBrush.GroupHeader));
                    }
                    else
                    {
                        context.SetBackground((IPaintTheme)this);
                    }
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Style-set path. On the first run after ApplyStyle, the glyph image set there is cleared,
        /// because here the glyph comes from the CollapsingGlyph request in RouteRequestFrom.
        /// </summary>
        internal override void ApplyLayout(InputPanelStyleSet styles)
        {
            if (!IsCustomStyled())
            {
                this.SetCustomStyled(true);
                collapsingGlyph.Image = null;
            }

            InputStyle style = styles.GetInputStyle();
            this.SetGroupImage(this.SelectImage(this.HeaderImage, this.ImageIndex, this.ImageKey));

            StyleOverrides overrides = GetInputComponent().Style;
            BoxStyle node;

            // Inside a screen-modal or panel-section context the header uses menu styles and can't
            // collapse. The collapsible flag is forced off here without calling its setter.
            if (IsScreenModal() || IsPanelSection())
            {
                this.SetFlag5(true);
                collapsingCell.SetVisible(false);
                isCollapsible = false;

                this.SetStyle(styles.GetMenuStyle(XMenuStyles.GroupHeader));
                headerGroup.SetStyle(styles.GetMenuStyle(XMenuStyles.GroupHeaderInner));
                headerTextCell.SetStyle(styles.GetMenuStyle(XMenuStyles.HeaderTextCell));

                node = overrides.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.MenuHeaderText), true);
                node.KeyPrefix = hotkeyPrefix;
                headerText.SetStyle(node);

                node = styles.GetMenuStyle(XMenuStyles.GroupHeaderOuter);
            }
            else
            {
                this.SetFlag5(false);

                this.SetStyle(overrides.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.TopAlignedContents)));
                headerGroup.SetStyle(styles.GetElementStyle(XElementStyles.GroupHeaderInner));
                headerTextCell.SetStyle(styles.GetElementStyle(XElementStyles.HeaderTextCell));

                node = overrides.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.HeaderText), true);
                node.KeyPrefix = hotkeyPrefix;
                headerText.SetStyle(node);

                node = styles.GetElementStyle(XElementStyles.GroupHeaderOuter);
            }

            // Left keeps the style set's own style object. Other alignments change a clone, so the
            // style set's style stays unchanged: Right maps to Far and Center maps to Center.
            if (headerAlignment != HorizontalAlignment.Left)
            {
                node = node.CloneStyle();
                node.HorizontalAlign = (headerAlignment == HorizontalAlignment.Right) ?
                    BoxAlignment.Far : BoxAlignment.Center;
            }

            outerHeaderGroup.SetStyle(node);

            // The glyph is sized to the glyph set's collapse-group glyph size, expanded by the
            // glyph's own style.
            if (isCollapsible)
            {
                collapsingCell.SetStyle(styles.GetElementStyle(XElementStyles.CollapsingCell));
                collapsingGlyph.SetStyle(styles.GetElementStyle(XElementStyles.CollapsingGlyph));
                collapsingGlyph.SetSize(collapsingGlyph.GetStyle().ExpandSize(
                    style.GlyphSet.GetSize(StyleGlyph.CollapseGroup)));
            }

            imageCell.SetStyle(styles.GetCoreStyle(XCoreStyles.ImageCell));
            imageHolder.ApplyLayout(styles);
        }

        /// <summary>
        /// Built-in style path. On the first run after ApplyLayout, the glyph gets a fixed width
        /// and height and no style, because here it shows a plain image from the context.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext context)
        {
            if (IsCustomStyled())
            {
                this.SetCustomStyled(false);
                collapsingGlyph.SetFlag(StateFlags.WidthFixed, true);
                collapsingGlyph.SetFlag(StateFlags.HeightFixed, true);
                collapsingGlyph.SetStyle(null);
            }

            this.SetGroupImage(this.SelectImage(this.HeaderImage, this.ImageIndex, this.ImageKey));

            StyleOverrides overrides = GetInputComponent().Style;
            this.SetStyle(overrides.ApplyToAllStyles(context.GetStyle(CoreStyles.TopAlignedElement)));

            bool isMenu = IsScreenModal() || IsPanelSection();
            BoxStyle node;

            if (isMenu)
            {
                // The style is cloned because CoreStyleContext caches one style per part for each
                // visual style. Setting a fill or alignment on the cached style would change every
                // group header of that style.
                node = context.GetStyle(GroupStyles.MenuGroupHeader).CloneStyle();
            }
            else
            {
                node = context.GetStyle(GroupStyles.GroupHeader).CloneStyle();
            }

            // The node is set before it is changed below, so the later fill and alignment changes
            // still reach the outer group through the same object.
            outerHeaderGroup.SetStyle(node);

            if (!backColor.IsEmpty)
            {
                node.FillColor = backColor;
            }

            switch (headerAlignment)
            {
                case HorizontalAlignment.Left:
                    node.HorizontalAlign = BoxAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    node.HorizontalAlign = BoxAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    node.HorizontalAlign = BoxAlignment.Far;
                    break;
            }

            // Menu headers can't collapse, as in ApplyLayout.
            if (isMenu)
            {
                isCollapsible = false;
                collapsingCell.SetVisible(false);
            }
            else
            {
                GetPadding();
            }

            headerGroup.SetStyle(context.GetStyle(CoreStyles.CenterAlignedElement));
            headerTextCell.SetStyle(context.GetStyle(GroupStyles.TextCell));

            node = overrides.CreateTextStyle(context, this, false);
            headerText.SetStyle(node);

            // The key prefix is copied to the disabled variant too, so a disabled header shows or
            // hides the mnemonic underline in the same way.
            node.KeyPrefix = hotkeyPrefix;
            if (node.DisabledStyle != null)
            {
                node.DisabledStyle.KeyPrefix = hotkeyPrefix;
            }

            // Without a font override the header text is the resolved font made bold, keeping its
            // other styles. For example, an italic font becomes bold italic.
            if (overrides.Font == null)
            {
                Font font = BoxStyle.ResolveFont(this);
                font = new Font(font, font.Style | FontStyle.Bold);
                if (boldFont != null)
                {
                    boldFont.Dispose();
                }
                boldFont = font;
                node.Font = font;

                if (node.DisabledStyle != null)
                {
                    node.DisabledStyle.Font = font;
                }
            }

            if (!isCollapsible)
            {
                imageCell.SetStyle(context.GetStyle(GroupStyles.ImageCell));
            }
            else
            {
                collapsingCell.SetStyle(context.GetStyle(GroupStyles.CollapseCell));
                // A collapsed group shows the expand image and an expanded one shows the collapse
                // image.
                collapsingGlyph.Image = (isCollapsed) ? context.GetExpandImage() : context.GetCollapseImage();
                imageCell.SetStyle(context.GetStyle(GroupStyles.ImageCellCollapsible));
            }

            imageHolder.ApplyStyle(context);
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.mouseDownLocation = e.Location;
        }

        /// <summary>
        /// The collapse toggles only when both the press and the release were inside the collapsing
        /// cell's bounds, so a drag that only ends on the glyph does nothing. The stored location
        /// is then reset.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (this.IsCollapsible)
            {
                C1InputPanel panel = GetInputComponent().InputPanel;
                if (panel != null)
                {
                    Rectangle bounds = panel.GetElementBounds(this.collapsingCell);
                    if (bounds.Contains(this.mouseDownLocation) && bounds.Contains(e.Location))
                    {
                        this.SetIsCollapsed(!this.IsCollapsed);
                    }
                }
            }

            this.mouseDownLocation = Point.Empty;
        }

        /// <summary>
        /// Base OnEnter is not called here: entering only raises the component's click.
        /// </summary>
        public override void OnEnter(EventArgs e)
        {
            GetInputComponent().RaiseClick(true);
        }

        public override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
        }

        /// <summary>
        /// A collapsed header does not take its mnemonic. With header text "&amp;Options", the key
        /// 'o' matches through Control.IsMnemonic.
        /// </summary>
        internal override bool HandleKeyPress(char charCode)
        {
            return IsEnabledInHierarchy() && IsEffectivelyVisible() && !this.IsCollapsed &&
                Control.IsMnemonic(charCode, this.HeaderTextValue);
        }

        /// <summary>
        /// Focus goes to the first later sibling that accepts it. The result is false when this
        /// element is not in its parent's list or when no later sibling takes focus.
        /// </summary>
        internal override bool HandleKeyDown(char charCode)
        {
            ItemList items = GetParent().GetChildren();
            int index = items.IndexOf(this);

            if (index >= 0)
            {
                index++; // begin searching from index after

                while (index < items.Count)
                {
                    InputElement element = items.GetItem(index) as InputElement;
                    if (element != null && element.TryEnsureFocus(false))
                    {
                        return true;
                    }
                    index++;
                }
            }

            return false;
        }

        #endregion

        #region Privates

        private InputGroupHeader Header
        {
            get { return (InputGroupHeader)GetInputComponent(); }
        }

        #endregion
    }

    internal class HtmlLabelElement : InputElement
    {
        private BodyElement content;
        private DefaultStyledElement outerGroup;

        #region Constructors

        internal HtmlLabelElement(InputHtmlLabel label)
            : base(label) { }

        #endregion

        #region Base Implementation

        /// <summary>
        /// Builds the label as HTML body content inside an outer group. The label is not focusable
        /// and has no break type.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();
            this.SetFocusable(false);
            base.SetBreakType(BreakType.None);

            this.content = new BodyElement(new BoxStyle(), false);
            content.AutoRefresh = true;
            content.Html = string.Empty;
            this.outerGroup = new DefaultStyledElement();
            outerGroup.GetChildren().Add(content);
            this.GetChildren().Add(outerGroup);
        }

        #endregion

        #region Additional

        internal string LabelText
        {
            get { return content.Html; }
        }

        /// <summary>
        /// The style is saved before the markup is assigned and set again afterwards, so the label
        /// keeps its style across new markup. Underlining is then pushed down to the new content.
        /// </summary>
        internal void SetLabelText(string value)
        {
            BoxStyle style = content.GetStyle();
            content.Html = value;
            content.SetStyle(style);

            StyleOverrides overrides = GetInputComponent().Style;
            if (content.GetChildren() != null)
            {
                ApplyUnderline(content, overrides.Underlined);
            }

            this.IsEnabled();
        }

        /// <summary>
        /// Runs only outside initialization and while the outer group's width is fixed. The width
        /// is set to 10000 and then to -1, but only when the label's own width is fixed or its
        /// alignment is not Spread.
        /// </summary>
        internal void IsEnabled()
        {
            if (!GetInputComponent().Initializing && outerGroup.IsWidthFixed())
            {
                if (IsWidthFixed() || GetInputComponent().EffectiveHorizontalAlign != InputContentAlignment.Spread)
                {
                    outerGroup.SetWidth(10000);
                    outerGroup.SetWidth(-1);
                }
            }
        }

        /// <summary>
        /// Returns the outer group's height while it is not fixed, and -1 when it is fixed.
        /// </summary>
        internal override int SelectionStart()
        {
                if (!outerGroup.IsHeightFixed())
                {
                    return outerGroup.GetHeight();
                }

                return -1;
            }

        /// <summary>
        /// For -1, the height is first set to 10000 before it is set to -1.
        /// </summary>
        internal override void SetSelectionStart(int value)
        {
            if (value == -1)
            {
                outerGroup.SetHeight(10000);
            }

            outerGroup.SetHeight(value);
        }

        /// <summary>
        /// Returns the outer group's width while it is not fixed, and -1 when it is fixed.
        /// </summary>
        internal override int SelectionLength()
        {
                if (!outerGroup.IsWidthFixed())
                {
                    return outerGroup.GetWidth();
                }

                return -1;
            }

        /// <summary>
        /// For -1, the width is first set to 10000 before it is set to -1.
        /// </summary>
        internal override void SetSelectionLength(int value)
        {
            if (value == -1)
            {
                outerGroup.SetWidth(10000);
            }

            outerGroup.SetWidth(value);
        }

        internal override Element GetElement()
        {
            return outerGroup;
        }

        /// <summary>
        /// Handles only the OuterText request: the disabled text color when the element is disabled
        /// in its hierarchy, otherwise the text color run through the component's fore color
        /// override.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext context, Element element)
        {
            InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
            StyleColorSet colors = style.ColorSet;
            string id = context.GetStyleName();

            if (id != null && id == "OuterText")
            {
                if (!element.IsEnabledInHierarchy())
                {
                    context.SetForeColor(colors[StyleColor.DisabledText]);
                }
                else
                {
                    context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colors[StyleColor.Text]));
                }

                return true;
            }

            return false;
        }

        internal override void ApplyLayout(InputPanelStyleSet styles)
        {
            styles.GetInputStyle();
            StyleOverrides overrides = GetInputComponent().Style;

            this.SetStyle(overrides.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.SpreadContents)));
            this.outerGroup.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));

            // Assigning the empty string first makes the second assignment a change from the
            // previous value, even when the markup is the same.
            string html = content.Html;
            content.Html = string.Empty;
            content.Html = html;

            content.SetStyle(overrides.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.OuterText), false));

            if (content.GetChildren() != null)
            {
                ApplyUnderline(content, overrides.Underlined);
            }
        }

        /// <summary>
        /// Built-in path: the label takes the InputLabel style with the component's overrides, and
        /// its content takes the override text style.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext context)
        {
            StyleOverrides overrides = GetInputComponent().Style;

            this.SetStyle(overrides.ApplyToAllStyles(context.GetStyle(CoreStyles.InputLabel)));
            GetPadding();
            this.outerGroup.SetStyle(context.GetStyle(CoreStyles.OuterElement));

            string html = content.Html;
            content.Html = string.Empty;
            content.Html = html;

            content.SetStyle(overrides.CreateTextStyle(context, this, true));

            if (content.GetChildren() != null)
            {
                ApplyUnderline(content, overrides.Underlined);
            }
        }

        /// <summary>
        /// Walks every descendant and sets PaddingEnabled to the underline setting on each style
        /// that is not read-only. Read-only styles are skipped but their children are still
        /// visited.
        /// </summary>
        private static void ApplyUnderline(Element element, bool underlined)
        {
            ItemList items = element.GetChildren();
            for (int i = 0; i < items.Count; i++)
            {
                Element child = items.GetItem(i);

                if (child.GetStyle() != null && !child.GetStyle().IsReadOnly)
                {
                    child.GetStyle().PaddingEnabled = underlined;
                }

                if (child.GetChildren() != null)
                {
                    ApplyUnderline(child, underlined);
                }
            }
        }

        #endregion

        #region Hotkey handling

        public override void OnEnter(EventArgs e)
        {
            GetInputComponent().RaiseClick(true);
        }

        /// <summary>
        /// Matches the mnemonic in the label's HTML text, but only while the label is enabled and
        /// visible.
        /// </summary>
        internal override bool HandleKeyPress(char charCode)
        {
            return IsEnabledInHierarchy() && IsEffectivelyVisible() && Control.IsMnemonic(charCode, this.LabelText);
        }

        /// <summary>
        /// The next sibling is tried first and then the previous one, one step each way. The result
        /// is false when neither accepts focus or this element is not in its parent's list.
        /// </summary>
        internal override bool HandleKeyDown(char charCode)
        {
            ItemList items = GetParent().GetChildren();
            int index = items.IndexOf(this);

            if (index > -1)
            {
                InputElement element;

                if (index < (items.Count - 1))
                {
                    element = items.GetItem(index + 1) as InputElement;
                    if (element != null && element.TryEnsureFocus(false))
                    {
                        return true;
                    }
                }

                if (index > 0)
                {
                    element = items.GetItem(index - 1) as InputElement;
                    if (element != null && element.TryEnsureFocus(false))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion
    }
}
