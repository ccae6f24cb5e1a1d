/*
 * Builds a split button from two parts side by side in a dock panel, a main clickable part and a
 * drop-down part, and tracks mouse presses on the main part. SplitButtonElement creates the
 * element tree in IsEnabled. It then assigns styles either from an InputPanelStyleSet
 * (ApplyLayout) or from a CoreStyleContext (ApplyStyle), and RouteRequestFrom picks brushes and
 * colors for each named style from the drop-down, hot, pressed and enabled state. SplitMainButton
 * keeps a back reference to its owner and copies its auto-sized and layout-requested flag changes
 * onto the owner, followed by UpdateStyle. Space, F4 and Alt+Down open the drop-down part, and
 * Enter or Shift+Space activate the main part, whose activation ends in NotifyScreen raising the
 * control's Click.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Menu item element for InputSplitButton, in which the inherited Element serves as the
    /// drop-down half that holds the arrow. Fields such as layoutPanel, imageCell, labelCell,
    /// textElement and arrowElement are not declared in this class, so they come from
    /// MenuItemElement; they stay unset until IsEnabled assigns them.
    /// </summary>
    internal class SplitButtonElement : MenuItemElement
    {
        #region Fields

        /// <summary>
        /// Main clickable part, created in IsEnabled. The key, focus and style code below reaches
        /// it through this field or GetMainButton.
        /// </summary>
        SplitMainButton _splitButton;

        #endregion Fields

        #region Internal Constructors

        internal SplitButtonElement(InputSplitButton ownerControl)
            :
            base(ownerControl)
        {
        }

        #endregion Internal Constructors

        #region Other Properties

        internal SplitMainButton GetMainButton()
        {
            return _splitButton;
        }

        /// <summary>
        /// The cast relies on the input component being the InputSplitButton passed to the only
        /// constructor.
        /// </summary>
        internal InputSplitButton GetSplitButton()
        {
            return (InputSplitButton)GetInputComponent();
        }

        /// <summary>
        /// Returns the dock panel's height, or -1 when that height is fixed. SetSelectionStart
        /// below writes the height back with no such check.
        /// </summary>
        internal override int SelectionStart()
        {
            if (!layoutPanel.IsHeightFixed())
            {
                return layoutPanel.GetHeight();
            }
            return -1;
        }

        internal override void SetSelectionStart(int value)
        {
            layoutPanel.SetHeight(value);
        }

        /// <summary>
        /// Same pattern for width: the dock panel's width, or -1 when it is fixed.
        /// SetSelectionLength always writes the width.
        /// </summary>
        internal override int SelectionLength()
        {
            if (!layoutPanel.IsWidthFixed())
            {
                return layoutPanel.GetWidth();
            }
            return -1;
        }

        internal override void SetSelectionLength(int value)
        {
            layoutPanel.SetWidth(value);
        }

        /// <summary>
        /// Returns the dock panel rather than this element, so callers working on the returned
        /// element get the whole two-part layout.
        /// </summary>
        internal override Element GetElement()
        {
            return layoutPanel;
        }

        #endregion Other Properties

        #region Protected Methods

        /// <summary>
        /// Builds the child tree. This element holds the dock panel; the panel's right dock holds
        /// the drop-down part with its arrow, and its fill holds the main part with the image and
        /// label cells. The style, focus and key methods below dereference these fields, so this
        /// has to run before any of them.
        /// </summary>
        protected override void IsEnabled()
        {
            layoutPanel = new DockPanel();
            _splitButton = new SplitMainButton(this);
            imageCell = new DefaultStyledElement();
            imageElement = new ButtonImageHolder(this);
            labelCell = new DefaultStyledElement();
            textElement = new LabelElement(this);
            textElement.SetText(string.Empty);
            arrowElement = new DefaultStyledElement();

            GetChildren().Add(layoutPanel);
            // The drop-down part takes the right edge and the main part fills the remaining width.
            layoutPanel.AddChild(Element, DockStyle.Right);
            layoutPanel.AddChild(_splitButton, DockStyle.Fill);
            _splitButton.GetChildren().Add(imageCell);
            _splitButton.GetChildren().Add(labelCell);
            imageCell.GetChildren().Add(imageElement);
            labelCell.GetChildren().Add(textElement);
            Element.GetChildren().Add(arrowElement);

            // Both cells start hidden, so a new split button lays out with only the two parts and
            // the arrow glyph.
            imageCell.SetVisible(false);
            labelCell.SetVisible(false);
        }

        /// <summary>
        /// Sets state-dependent style values by style name and returns true for the names handled
        /// here, false for any other. In most cases the order of precedence is drop-down open, then
        /// a part carrying the layout-requested flag, then enabled, then disabled. Several cases
        /// instead leave the style as is while the drop-down is open or the element is disabled.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext style, Element elem)
        {
            InputStyle inputStyle = ((InputPanelStyleSet)style.GetStyleSet()).GetInputStyle();
            StyleColorSet styleColors = inputStyle.ColorSet;
            switch (style.GetStyleName())
            {
                case "SplitOuter":
                    // The outline is always one pixel. It turns hot when either part has the
                    // layout-requested flag, so a flag on the arrow part alone still paints the
                    // whole outline hot.
                    style.SetBorder(new BoxEdges(1, 1, 1, 1));
                    if (DropDownVisible)
                    {
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.ButtonPressedBorder));
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
                    }
                    else if (_splitButton.IsLayoutRequested() || Element.IsLayoutRequested())
                    {
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.ButtonHotBorder));
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    else if (IsEnabledInHierarchy())
                    {
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.ButtonBorder));
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.Button));
                    }
                    else
                    {
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.ButtonDisabledBorder));
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonDisabled));
                    }
                    break;
                // The main part gets the ButtonPressed brush while it is auto-sized, which
                // OnMouseDown and Shift+Space set. It gets the hot brush when it is flagged
                // itself, and the plain Button brush when only the drop-down part is flagged.
                case "SplitButton":
                    if (DropDownVisible || !IsEnabledInHierarchy())
                    {
                        break;
                    }

                    if (_splitButton.IsAutoSized())
                    {
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
                    }
                    else if (_splitButton.IsLayoutRequested())
                    {
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    else if (Element.IsLayoutRequested())
                    {
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.Button));
                    }
                    break;
                // When either part is flagged, the drop-down part gets a one-pixel border on a
                // single edge with the hot border color. It gets the hot background only when it
                // is flagged itself; when the main part is flagged instead, it gets the plain
                // background.
                case "SplitDropDown":
                    if (DropDownVisible || !IsEnabledInHierarchy())
                    {
                        break;
                    }

                    if (Element.IsLayoutRequested())
                    {
                        style.SetBorder(new BoxEdges(1, 0, 0, 0));
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.ButtonHotBorder));
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    else if (_splitButton.IsLayoutRequested())
                    {
                        style.SetBorder(new BoxEdges(1, 0, 0, 0));
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.ButtonHotBorder));
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.Button));
                    }
                    break;
                // The disabled color skips ResolveForeColor, so the component's style overrides
                // cannot replace it. The other three states pass through it, and hot here depends
                // on the main part's flag.
                case "NormalText":
                    if (DropDownVisible)
                    {
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.ButtonPressedText]));
                    }
                    else if (_splitButton.IsLayoutRequested())
                    {
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.ButtonHotText]));
                    }
                    else if (IsEnabledInHierarchy())
                    {
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.ButtonText]));
                    }
                    else
                    {
                        style.SetForeColor(styleColors[StyleColor.ButtonDisabledText]);
                    }
                    break;
                // Unlike NormalText, the hot state here follows this element's own
                // layout-requested flag rather than the main part's.
                case "MenuText":
                    if (DropDownVisible)
                    {
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.MenuPressedText]));
                    }
                    else if (IsLayoutRequested())
                    {
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.MenuHotText]));
                    }
                    else if (IsEnabledInHierarchy())
                    {
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.MenuText]));
                    }
                    else
                    {
                        style.SetForeColor(styleColors[StyleColor.MenuDisabledText]);
                    }
                    break;
                // Disabled is tested before hot, so a disabled element never shows the hot arrow
                // even when the drop-down part is flagged.
                case "DropDownArrow":
                    StyleColor arrowColor;
                    if (DropDownVisible)
                    {
                        arrowColor = StyleColor.PressedArrow;
                    }
                    else if (!IsEnabledInHierarchy())
                    {
                        arrowColor = StyleColor.DisabledArrow;
                    }
                    else if (Element.IsLayoutRequested())
                    {
                        arrowColor = StyleColor.HotArrow;
                    }
                    else
                    {
                        arrowColor = StyleColor.Arrow;
                    }

                    style.SetImage(inputStyle.GlyphSet.GetColored(StyleGlyph.DropDownArrow, styleColors[arrowColor], false));
                    break;
                // Only the pressed and hot states set a background here; otherwise the style is
                // left unchanged.
                case "MenuSplit":
                    if (DropDownVisible)
                    {
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.MenuPressed));
                    }
                    else if (IsLayoutRequested())
                    {
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.MenuHot));
                    }
                    break;
                // In menu form the drop-down part gets a one-pixel border on three edges. Its
                // background switches between the hot menu brush and the plain drop-down
                // background color.
                case "MenuSplitDropDown":
                    if (DropDownVisible || !IsEnabledInHierarchy())
                    {
                        break;
                    }

                    style.SetBorder(new BoxEdges(0, 1, 1, 1));
                    if (Element.IsLayoutRequested())
                    {
                        style.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.MenuHot));
                    }
                    else
                    {
                        style.SetBackground(styleColors.GetColorSource(StyleColor.DropDownBackground));
                    }
                    break;
                // Chooses the submenu arrow color in the same order as DropDownArrow. It also
                // passes the style's right-to-left setting to GetColored, where the drop-down
                // arrow case always passes false.
                case "SubmenuArrowElement":
                    StyleColor color;
                    if (DropDownVisible)
                    {
                        color = StyleColor.PressedSubmenuArrow;
                    }
                    else if (!IsEnabledInHierarchy())
                    {
                        color = StyleColor.DisabledSubmenuArrow;
                    }
                    else if (Element.IsLayoutRequested())
                    {
                        color = StyleColor.HotSubmenuArrow;
                    }
                    else
                    {
                        color = StyleColor.SubmenuArrow;
                    }

                    style.SetImage(inputStyle.GlyphSet.GetColored(StyleGlyph.SubmenuArrow, styleColors[color], style.IsRightToLeft()));
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Applies styles from an InputPanelStyleSet and sets the custom-styled flag, which
        /// ApplyStyle clears again. In a panel section it uses menu styles and scales the image to
        /// 16x16. Otherwise it uses element styles and passes the outer style through the
        /// component's StyleOverrides.ApplyLayout.
        /// </summary>
        internal override void ApplyLayout(InputPanelStyleSet item)
        {
            SetCustomStyled(true);
            InputStyle inputStyle = item.GetInputStyle();
            // The image is chosen from Image, ImageIndex and ImageKey before the branch, so the
            // panel-section branch rescales that chosen image.
            SetCellImage(SelectImage(Image(), ImageIndex(), ImageKey()));
            StyleOverrides outerStyle = GetInputComponent().Style;
            if (IsPanelSection())
            {
                OnOpening();
                SetCellImage(InputUtil.ScaleImageTo16x16(CellImage()));
                SetStyle(item.GetCoreStyle(XCoreStyles.SpreadContents));

                layoutPanel.SetStyle(item.GetMenuStyle(XMenuStyles.MenuSplit));
                _splitButton.SetStyle(item.GetMenuStyle(XMenuStyles.MenuSplitButton));
                Element.SetStyle(item.GetMenuStyle(XMenuStyles.MenuSplitDropDown));
                imageCell.SetStyle(item.GetMenuStyle(XMenuStyles.MenuImageCell));
                // The image cell starts from 16x16, the size the image was just scaled to, and
                // grows by whatever ExpandSize adds for the cell's style.
                imageCell.SetSize(imageCell.GetStyle().ExpandSize(16, 16));
                labelCell.SetStyle(item.GetMenuStyle(XMenuStyles.MenuLabelCell));
                arrowElement.SetStyle(item.GetMenuStyle(XMenuStyles.SubmenuArrowElement));
                arrowElement.SetSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SubmenuArrow));
                textElement.SetStyle(outerStyle.ApplyFontAndUnderline(item.GetCoreStyle(XCoreStyles.MenuText), false));
            }
            else
            {
                SetStyle(outerStyle.ApplyLayout(this, item.GetCoreStyle(XCoreStyles.SpreadContents)));

                layoutPanel.SetStyle(item.GetElementStyle(XElementStyles.SplitOuter));
                _splitButton.SetStyle(item.GetElementStyle(XElementStyles.SplitButton));
                Element.SetStyle(item.GetElementStyle(XElementStyles.SplitDropDown));
                imageCell.SetStyle(item.GetElementStyle(XElementStyles.MenuImageCell));
                labelCell.SetStyle(item.GetElementStyle(XElementStyles.MenuTextCell));
                arrowElement.SetStyle(item.GetCoreStyle(XCoreStyles.DropDownArrow));
                // Outside panel sections the arrow is sized from the small down-arrow glyph,
                // expanded by its style; panel sections use the submenu glyph size unexpanded.
                arrowElement.SetSize(arrowElement.GetStyle().ExpandSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SmallArrowDown)));
                textElement.SetStyle(outerStyle.ApplyFontAndUnderline(item.GetCoreStyle(XCoreStyles.NormalText), false));
            }

            imageElement.ApplyLayout(item);
        }

        /// <summary>
        /// Counterpart of ApplyLayout for a CoreStyleContext. It clears the custom-styled flag and
        /// chooses between the item styles (IsFlag5) and the standalone split styles. The two
        /// button parts are not styled here directly: LoadSpreadInnerBackground, called first, sets
        /// them.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext styles)
        {
            SetCustomStyled(false);
            SetCellImage(SelectImage(Image(), ImageIndex(), ImageKey()));
            LoadSpreadInnerBackground(styles);
            StyleOverrides outerStyle = GetInputComponent().Style;
            if (IsFlag5())
            {
                SetStyle(outerStyle.ApplyToAllStyles(styles.GetStyle(MenuStyles.ItemSplitOuter)));

                layoutPanel.SetStyle(styles.GetStyle(CoreStyles.OuterElement));
                imageCell.SetStyle(styles.GetStyle(MenuStyles.ItemImageCell));
                // Flag 5 mode uses a fixed 25x24 image cell, unlike the style-expanded 16x16 cell
                // in ApplyLayout.
                imageCell.SetSize(new Size(25, 24));
                labelCell.SetStyle(styles.GetStyle(MenuStyles.ItemTextCell));
                textElement.SetStyle(outerStyle.ApplyToAllStyles(styles.GetStyle(CoreStyles.InnerText)));
                BoxStyle arrow = styles.GetStyle(MenuStyles.ArrowElement);
                arrowElement.SetStyle(arrow);
                // Both branches size the arrow element to the back image of its own style.
                arrowElement.SetSize(arrow.BackImage.Size);
                SetCellImage(InputUtil.ScaleImageTo16x16(CellImage()));
            }
            else
            {
                SetStyle(outerStyle.ApplyToAllStyles(styles.GetStyle(MenuStyles.SplitOuter)));
                GetPadding();

                layoutPanel.SetStyle(styles.GetStyle(MenuStyles.SplitDockPanel));
                imageCell.SetStyle(styles.GetStyle(MenuStyles.ImageCell));
                labelCell.SetStyle(styles.GetStyle(MenuStyles.TextCell));
                textElement.SetStyle(outerStyle.CreateTextStyle(styles, this, false));
                BoxStyle arrow = styles.GetStyle(MenuStyles.DropDownArrow);
                arrowElement.SetStyle(arrow);
                arrowElement.SetSize(arrow.BackImage.Size);
            }

            imageElement.ApplyStyle(styles);
        }

        /// <summary>
        /// Reloads the two part styles from the owning panel's default style set. It skips panel
        /// sections and does nothing when the component has no panel or the panel returns no
        /// default set. It runs after the drop-down opens or closes and in UpdateStyle, so the
        /// gradient follows the current part flags.
        /// </summary>
        internal void ApplyInputPanelStyle()
        {
            if (!IsPanelSection())
            {
                C1InputPanel inputPanel = GetInputComponent().InputPanel;
                if (inputPanel != null)
                {
                    CoreStyleContext style = inputPanel.XInputPanel.GetDefaultStyleSet();
                    if (style != null)
                    {
                        LoadSpreadInnerBackground(style);
                    }
                }
            }
        }

        /// <summary>
        /// Picks the split or item-split styles for the two parts according to IsFlag5 and assigns
        /// them. Panel sections first run OnOpening, as ApplyLayout does.
        /// </summary>
        void LoadSpreadInnerBackground(CoreStyleContext styles)
        {
            if (IsPanelSection())
            {
                OnOpening();
            }

            BoxStyle splitButtonRenderStyle = null;
            BoxStyle dropDownRenderStyle = null;
            if (!IsFlag5())
            {
                splitButtonRenderStyle = styles.GetStyle(MenuStyles.SplitButton);
                dropDownRenderStyle = styles.GetStyle(MenuStyles.SplitDropDown);
            }
            else
            {
                splitButtonRenderStyle = styles.GetStyle(MenuStyles.ItemSplitButton);
                dropDownRenderStyle = styles.GetStyle(MenuStyles.ItemSplitDropDown);
            }

            if (Element.IsLayoutRequested() || Element.IsAutoSized())
            {
                // The style is cloned before GradientCenter changes, so the style object held by
                // the context keeps its value for other users.
                splitButtonRenderStyle = splitButtonRenderStyle.CloneStyle();
                splitButtonRenderStyle.GradientCenter = styles.GradientCenter();
            }
            GetMainButton().SetStyle(splitButtonRenderStyle);

            Element.SetStyle(dropDownRenderStyle);
        }

        /// <summary>
        /// Draws the focus rectangle around the main part only, and never in flag 5 mode. The
        /// bounds shrink by 2 pixels per side outside panel sections and by 1 inside them; for
        /// example, a 60x22 main part gives a 56x18 rectangle outside a section.
        /// </summary>
        internal override void DrawFocus(Graphics graphics, C1InputPanel inputPanel)
        {
            if (!IsFlag5())
            {
                Rectangle focusRect = inputPanel.GetElementBounds(_splitButton);

                if (!IsPanelSection())
                {
                    focusRect.Inflate(-2, -2);
                }
                else
                {
                    focusRect.Inflate(-1, -1);
                }

                ControlPaint.DrawFocusRectangle(graphics, focusRect, Color.Black, Color.White);
            }
        }

        /// <summary>
        /// Raises the split button's Click after the base notification. SplitMainButton.OnActivate
        /// calls this, so activating the main part ends here.
        /// </summary>
        internal override void NotifyScreen()
        {
            base.NotifyScreen();
            GetSplitButton().RaiseClick(true);
        }

        /// <summary>
        /// Before the base handler runs, the main part's flag is matched to whether it is hot.
        /// Afterwards the part styles are reloaded and, in flag 5 mode, this element is flagged.
        /// </summary>
        internal override void OnDropDownOpened()
        {
            GetMainButton().RequestLayout(InputUtil.IsElementHot(GetMainButton()));
            base.OnDropDownOpened();

            ApplyInputPanelStyle();
            UpdateDropDownState(true);
        }

        /// <summary>
        /// With KeepOpen set, the flag moves from the drop-down part to the main part and the
        /// active element is cleared before the styles reload. UpdateDropDownState(false) then
        /// keeps this element flagged in flag 5 mode only while one of its parts still is.
        /// </summary>
        internal override void EndPopup()
        {
            base.EndPopup();
            if (KeepOpen)
            {
                Element.RequestLayout(false);
                GetMainButton().RequestLayout(true);
                InputElement.SetActiveElement(null);
            }
            ApplyInputPanelStyle();
            UpdateDropDownState(false);
        }

        /// <summary>
        /// SplitMainButton.OnStateChanged calls this whenever it forwards a flag, so each change
        /// reloads the part styles and re-syncs this element with the current drop-down visibility.
        /// </summary>
        internal override void UpdateStyle()
        {
            base.UpdateStyle();
            ApplyInputPanelStyle();
            UpdateDropDownState(DropDownVisible);
        }

        /// <summary>
        /// Acts only in flag 5 mode. It sets this element's layout-requested flag when activity is
        /// required or either part is flagged; for example, passing false while the drop-down part
        /// is flagged still sets it.
        /// </summary>
        internal void UpdateDropDownState(bool isActiveRequired)
        {
            if (IsFlag5())
            {
                RequestLayout(isActiveRequired || GetMainButton().IsLayoutRequested() || Element.IsLayoutRequested());
            }
        }

        /// <summary>
        /// Moves the layout-requested flag to whichever part InputUtil.IsElementHot reports and
        /// clears it on the other; the main part wins if both report hot. When neither is hot, the
        /// drop-down part is cleared and the main part takes oldValue.
        /// </summary>
        protected override void SetHighlight(bool oldValue)
        {
            if (InputUtil.IsElementHot(GetMainButton()))
            {
                Element.RequestLayout(false);
                GetMainButton().RequestLayout(true);
                return;
            }
            else if (InputUtil.IsElementHot(Element))
            {
                GetMainButton().RequestLayout(false);
                Element.RequestLayout(true);
                return;
            }

            Element.RequestLayout(false);
            GetMainButton().RequestLayout(oldValue);
        }

        public override bool IsInputKey(Keys keyData)
        {
            // The OR of these key flags equals Keys.Escape with Shift. While the main part is
            // auto-sized outside flag 5 mode, that key is claimed as input, matching the
            // Shift+Escape case in HandleKeyUp.
            if (keyData == (Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Shift))
            {
                if (!IsFlag5() && GetMainButton().IsAutoSized())
                {
                    return true;
                }
            }

            return base.IsInputKey(keyData);
        }

        protected override void HandleActivationKey(KeyEventArgs e)
        {
            //handle dropdown activation
            if (e.KeyData == Keys.Space ||
                e.KeyData == Keys.F4 ||
                (e.KeyCode == Keys.Down &&
                e.Modifiers == Keys.Alt))
            {
                // KeyData includes the modifiers, so this branch takes plain Space only;
                // Shift+Space fails the first test and reaches the next branch.
                Element.Activate();
                e.Handled = true;
            }
            //handle shift-space activation
            else if (e.KeyCode == Keys.Space && e.Modifiers == Keys.Shift)
            {
                // Flag 5 mode activates the main part on key down. Otherwise only the auto-sized
                // flag is set, and HandleKeyUp activates on release or clears the flag on
                // Shift+Escape.
                if (IsFlag5())
                {
                    GetMainButton().Activate();
                }
                else
                {
                    GetMainButton().SetAutoSized(true);
                }
                e.Handled = true;
            }
            //handle enter key
            else if (e.KeyData == Keys.Return)
            {
                // Enter bypasses the two-step press and activates the main part at once in both
                // modes.
                GetMainButton().Activate();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Completes the two-step Shift+Space press outside flag 5 mode. While the main part is
        /// auto-sized and Shift is held, releasing Space activates the part and releasing Escape
        /// clears the flag.
        /// </summary>
        protected override void HandleKeyUp(KeyEventArgs e)
        {
            if (!IsFlag5() && GetMainButton().IsAutoSized() && e.Modifiers == Keys.Shift)
            {
                if (e.KeyCode == Keys.Space)
                {
                    GetMainButton().Activate();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    GetMainButton().SetAutoSized(false);
                    e.Handled = true;
                }
            }
        }

        internal override bool HandleKeyPress(char charCode)
        {
            // Claims a character only when the element is visible, enabled in its hierarchy and
            // the character is the label's mnemonic according to Control.IsMnemonic; for example,
            // 's' matches the label "&Save".
            return IsEffectivelyVisible() && IsEnabledInHierarchy() && Control.IsMnemonic(charCode, LabelText());
        }

        internal override bool HandleKeyDown(char charCode)
        {
            // Any key routed here opens the drop-down part and is reported as handled.
            Element.Activate();
            return true;
        }

        #endregion Protected Methods
    }

    /// <summary>
    /// Main clickable part of a split button. It tracks presses itself: while the left button is
    /// down, the auto-sized flag follows the pointer, and activation happens on a release over the
    /// part. OnStateChanged forwards flag changes to the owner.
    /// </summary>
    internal class SplitMainButton : InputElementBase
    {
        SplitButtonElement _buttonSet;
        /// <summary>
        /// Set by a left press that CanClick allows and cleared by the left release. It gates the
        /// move and release handling.
        /// </summary>
        bool _isPressed;

        internal SplitMainButton(SplitButtonElement splitButtonSet)
            :
            base(splitButtonSet.GetInputComponent())
        {
            _buttonSet = splitButtonSet;
        }

        #region Internal Properties

        internal SplitButtonElement GetOwner()
        {
            return _buttonSet;
        }

        #endregion Internal Properties

        public override void OnMouseClick(MouseEventArgs e)
        {
            // When the owner lacks focus, clears this part's flag and re-syncs the owner with its
            // drop-down visibility.
            if (!_buttonSet.HasFocus())
            {
                this.RequestLayout(false);
                _buttonSet.UpdateDropDownState(_buttonSet.DropDownVisible);
            }
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && CanClick())
            {
                _isPressed = true;

                this.SetAutoSized(true);
            }
        }

        public override void OnMouseMove(EventArgs e)
        {
            if (_isPressed)
            {
                // While pressed, the flag follows hover, so dragging off the part drops the
                // ButtonPressed brush and dragging back restores it.
                SetAutoSized(InputUtil.IsElementHot(this));
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            // Activation needs the release to happen while the part is hot. TryEnsureFocus runs
            // first because OnActivate accepts an owner that has focus. The flag is cleared
            // whether or not activation happens.
            if (e.Button == MouseButtons.Left && _isPressed)
            {
                _isPressed = false;

                if (InputUtil.IsElementHot(this))
                {
                    _buttonSet.TryEnsureFocus(true);
                    OnActivate();
                }
                SetAutoSized(false);
            }
        }

        /// <summary>
        /// Fires only if CanClick is true and the owner is in flag 5 mode, not selectable, or
        /// focused. Outside flag 5 mode the flag is cleared before NotifyScreen and afterwards set
        /// to focus-or-hover. That last step is skipped if the component is disposed by the time
        /// NotifyScreen returns.
        /// </summary>
        protected override void OnActivate()
        {
            if (CanClick())
            {
                if (_buttonSet.IsFlag5() || !_buttonSet.IsSelectable() || _buttonSet.HasFocus())
                {
                    this.SetAutoSized(false);
                    if (!_buttonSet.IsFlag5())
                    {
                        this.RequestLayout(false);
                    }
                    _buttonSet.NotifyScreen();
                    if (!_buttonSet.IsFlag5() && !_buttonSet.GetInputComponent().IsDisposed)
                    {
                        this.RequestLayout(_buttonSet.HasFocus() || InputUtil.IsElementHot(this));
                    }
                }
            }
        }

        protected override void OnStateChanged(StateFlags changedFlags)
        {
            // Guards against calls made before the constructor body has assigned _buttonSet.
            if (_buttonSet != null)
            {
                // Forwards when the current flag differs from the AutoSized bit in changedFlags:
                // the flag is now false with the bit present, or now true with the bit absent.
                // When the two agree, nothing is forwarded. The layout-requested check below works
                // the same way.
                if (IsAutoSized() ^ ((changedFlags & StateFlags.AutoSized) == StateFlags.AutoSized))
                {
                    _buttonSet.SetAutoSized(IsAutoSized());
                    _buttonSet.UpdateStyle();
                }
                if (IsLayoutRequested() ^ ((changedFlags & StateFlags.LayoutRequested) == StateFlags.LayoutRequested))
                {
                    _buttonSet.RequestLayout(IsLayoutRequested());
                    _buttonSet.UpdateStyle();
                }
            }
        }
    }
}
