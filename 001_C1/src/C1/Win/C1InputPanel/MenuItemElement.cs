/*
 * Builds a menu item as a dock panel with an image cell docked left, an arrow cell docked right
 * and a label cell filling the rest. It is styled one way when IsPanelSection is true and another
 * way otherwise. Until OnOpening sets flag 5, the image and label cells are shown only when they
 * have an image or text. After that both stay visible, and the IImageProperties getters return
 * fixed defaults. ApplyLayout and ApplyStyle pick styles and sizes, and RouteRequestFrom supplies
 * brushes, colors and arrow glyphs that depend on state. Key events are raised on the input
 * component before activation keys call Element.Activate.
 */
using System;
using Overlay.Framework;
using System.Windows.Forms;
using System.Drawing;

namespace C1.Win.C1InputPanel
{
    internal class MenuItemElement : DropDownBase, IImageProperties
    {
        /// <summary>
        /// These fields are filled by IsEnabled. Element holds layoutPanel, and each cell holds one
        /// child element.
        /// </summary>
        protected DockPanel layoutPanel;
        protected DefaultStyledElement imageCell;
        protected ButtonImageHolder imageElement; 
        protected DefaultStyledElement labelCell;
        protected IImageElement textElement;
        protected DefaultStyledElement arrowCell;
        protected DefaultStyledElement arrowElement;

        /// <summary>
        /// Source for SelectImage, together with imageIndex and imageKey; the drawn image lives in
        /// imageElement.
        /// </summary>
        private Image image;
        private Size imageSize = InputUtil.NotSetSize;
        private InputImageAlignment imageAlignment = InputImageAlignment.MiddleCenter;
        private InputImageScaling imageScaling = InputImageScaling.Scale;
        /// <summary>
        /// Index and key exclude each other: a non-negative index clears the key, and a non-empty
        /// key resets the index to -1.
        /// </summary>
        private int imageIndex = -1;
        private string imageKey = String.Empty;

        internal MenuItemElement(InputMenu menu)
            : base(menu)
        {
        }

        /// <summary>
        /// Initializes the menu item's children elements.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();
            SetSelectable(true);
            // Builds the child tree. Each call adds Element to the children again and creates a
            // new layout panel.
            IsEnabled();
        }

        /// <summary>
        /// Sets up item's visual appearance.
        /// </summary>
        protected virtual void IsEnabled()
        {
            layoutPanel = new DockPanel();
            imageCell = new DefaultStyledElement();
            imageElement = new ButtonImageHolder(this);
            labelCell = new DefaultStyledElement();
            textElement = new LabelElement(this);
            textElement.SetText(String.Empty);
            arrowCell = new DefaultStyledElement();
            arrowElement = new DefaultStyledElement();
            GetChildren().Add(Element);
            Element.GetChildren().Add(layoutPanel);
            layoutPanel.AddChild(imageCell,
                  DockStyle.Left);
            layoutPanel.AddChild(arrowCell,
                  DockStyle.Right);
            layoutPanel.AddChild(labelCell,
                  DockStyle.Fill);
            imageCell.GetChildren().Add(imageElement);
            labelCell.GetChildren().Add(textElement);
            arrowCell.GetChildren().Add(arrowElement);
            // Both cells start hidden; SetLabelText and SetCellImage show them once there is text
            // or an image.
            imageCell.SetVisible(false);
            labelCell.SetVisible(false);
        }

        /// <summary>
        /// The body runs once. It shows both cells and sets flag 5, after which their visibility no
        /// longer follows the text or the image.
        /// </summary>
        protected override void OnOpening()
        {
            if (!IsFlag5())
            {
                labelCell.SetVisible(true);
                imageCell.SetVisible(true);

                SetFlag5(true);
            }
        }

        #region Implementation of IImageProperties

        /// <summary>
        /// With flag 5 set, the stored size, alignment and scaling are replaced by NotSetSize,
        /// MiddleCenter and Scale.
        /// </summary>
        Size IImageProperties.GetImageSize()
        {
            return IsFlag5() ? InputUtil.NotSetSize : ImageSizeValue();
        }

        InputImageAlignment IImageProperties.GetImageAlignment()
        {
            return IsFlag5() ? InputImageAlignment.MiddleCenter : ImageAlignmentValue();
        }

        InputImageScaling IImageProperties.GetImageScaling()
        {
            return IsFlag5() ? InputImageScaling.Scale : ImageScalingValue();
        }

        #endregion

        internal string LabelText()
        {
            return textElement.GetText();
        }

        /// <summary>
        /// text must not be null, since its Length is read. Before flag 5, "" hides the label cell.
        /// Layout is invalidated in every case.
        /// </summary>
        internal void SetLabelText(string text)
        {
            textElement.SetText(text);
            if (!IsFlag5())
            {
                labelCell.SetVisible(text.Length > 0);
            }
            InvalidateLayout();
        }

        internal Image CellImage()
        {
            return imageElement.Image;
        }

        /// <summary>
        /// Compares by reference, so assigning the same Image does nothing. A null image hides the
        /// cell while flag 5 is unset.
        /// </summary>
        internal void SetCellImage(Image value)
        {
            if (imageElement.Image != value)
            {
                imageElement.Image = value;
                if (!IsFlag5())
                {
                    imageCell.SetVisible(value != null);
                }
                InvalidateLayout();
            }
        }

        internal Image Image()
        {
            return image;
        }

        /// <summary>
        /// Stores only the source image; ApplyLayout and ApplyStyle turn it into the cell image
        /// through SelectImage.
        /// </summary>
        internal void SetImage(Image value)
        {
            if (!ReferenceEquals(image, value))
            {
                image = value;
                RefreshPanel();
            }
        }

        internal int ImageIndex()
        {
            return imageIndex;
        }

        /// <summary>
        /// A negative value keeps the current key; for example, SetImageIndex(2) after
        /// SetImageKey("a") clears "a".
        /// </summary>
        internal void SetImageIndex(int value)
        {
            if (value != imageIndex)
            {
                if (value >= 0)
                {
                    imageKey = String.Empty;
                }
                imageIndex = value;
                RefreshPanel();
            }
        }

        internal string ImageKey()
        {
            return imageKey;
        }

        /// <summary>
        /// value must not be null, since its Length is read. An empty key leaves the index as it
        /// is.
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

        internal Size ImageSizeValue()
        {
            return imageSize;
        }

        /// <summary>
        /// Width and height are compared, so an equal size does not call RefreshPanel.
        /// </summary>
        internal void SetImageSize(Size value)
        {
            if (imageSize.Width != value.Width ||
               imageSize.Height != value.Height)
            {
                imageSize = value;
                RefreshPanel();
            }
        }

        internal InputImageAlignment ImageAlignmentValue()
        {
            return imageAlignment;
        }

        internal void SetImageAlignment(InputImageAlignment value)
        {
            if (imageAlignment != value)
            {
                imageAlignment = value;
                RefreshPanel();
            }
        }

        internal InputImageScaling ImageScalingValue()
        {
            return imageScaling;
        }

        internal void SetImageScaling(InputImageScaling value)
        {
            if (imageScaling != value)
            {
                imageScaling = value;
                RefreshPanel();
            }
        }

        /// <summary>
        /// Gets the parent <see cref="InputMenu"/> of this item.
        /// </summary>
        internal InputMenu Menu()
        {
            // Throws InvalidCastException when the input component is not an InputMenu.
            return (InputMenu)GetInputComponent();
        }

        /// <summary>
        /// True only after OnOpening has set flag 5.
        /// </summary>
        internal override bool ShouldCloseOnClick()
        {
            return IsFlag5();
        }

        /// <summary>
        /// HostPanel and ContentElement cast Items and DropDown back to these types, so overrides
        /// must return these types or types derived from them.
        /// </summary>
        internal override ToggleTouchHandler CreateElement()
        {
            return new MenuItemLayoutHandler(this);
        }

        internal override PanelElementBase CreateItems()
        {
            return new DropDownPanelElement(this);
        }

        internal override ActivePopupTracker CreateDropDown()
        {
            return new PanelSection(this);
        }

        /// <summary>
        /// Returns true for the names it handles and false for all others. Panel and text states
        /// are checked in this order: drop-down visible (pressed), LayoutRequested (hot), enabled,
        /// then disabled. An item with its drop-down open gets the pressed brushes even when
        /// LayoutRequested is set.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext context, Element element)
        {
            var inputStyle = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
            var colorSet = inputStyle.ColorSet;
            _ = Element;
            switch (context.GetStyleName())
            {
                case "MenuDockPanel":
                    context.SetBorder(new BoxEdges(1, 1, 1, 1));
                    if (DropDownVisible)
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonPressedBorder));
                        context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
                    }
                    else if (IsLayoutRequested())
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonHotBorder));
                        context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    else if (IsEnabledInHierarchy())
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonBorder));
                        context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.Button));
                    }
                    else
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonDisabledBorder));
                        context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.ButtonDisabled));
                    }
                    return true;
                // Only the pressed and hot states set a background; otherwise nothing is set, and
                // true is still returned.
                case "MenuItem":
                    if (DropDownVisible)
                    {
                        context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.MenuPressed));
                    }
                    else if (IsLayoutRequested())
                    {
                        context.SetBackground(inputStyle.BrushSet.GetBrushSource(StyleBrush.MenuHot));
                    }
                    return true;
                case "NormalText":
                    if (DropDownVisible)
                    {
                        // Colors for enabled states pass through Style.ResolveForeColor, while the
                        // disabled color is taken from the color set as is.
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.ButtonPressedText]));
                    }
                    else if (IsLayoutRequested())
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.ButtonHotText]));
                    }
                    else if (IsEnabledInHierarchy())
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.ButtonText]));
                    }
                    else
                    {
                        context.SetForeColor(colorSet[StyleColor.ButtonDisabledText]);
                    }
                    return true;
                case "MenuText":
                    if (DropDownVisible)
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.MenuPressedText]));
                    }
                    else if (IsLayoutRequested())
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.MenuHotText]));
                    }
                    else if (IsEnabledInHierarchy())
                    {
                        context.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.MenuText]));
                    }
                    else
                    {
                        context.SetForeColor(colorSet[StyleColor.MenuDisabledText]);
                    }
                    return true;
                case "DropDownArrow":
                    // The arrow checks disabled before LayoutRequested. A disabled item with
                    // LayoutRequested set gets the disabled arrow, while its text takes the hot
                    // color.
                    context.SetImage(inputStyle.GlyphSet.GetColored(StyleGlyph.SmallArrowDown,
                                                   colorSet[DropDownVisible
                                                           ? StyleColor.PressedDropDownArrow
                                                           : (IsEnabledInHierarchy()
                                                                  ? (IsLayoutRequested()
                                                                         ? StyleColor.HotDropDownArrow
                                                                         : StyleColor.DropDownArrow)
                                                                  : StyleColor.DisabledDropDownArrow)],
                                                   false));
                    return true;
                case "SubmenuArrowElement":
                    // The submenu arrow is mirrored when the context is right-to-left; the
                    // drop-down arrow above is never mirrored.
                    context.SetImage(inputStyle.GlyphSet.GetColored(StyleGlyph.SubmenuArrow,
                                                   colorSet[DropDownVisible
                                                           ? StyleColor.PressedSubmenuArrow
                                                           : (IsEnabledInHierarchy()
                                                                  ? (IsLayoutRequested()
                                                                         ? StyleColor.HotSubmenuArrow
                                                                         : StyleColor.SubmenuArrow)
                                                                  : StyleColor.DisabledSubmenuArrow)],
                                                   context.IsRightToLeft()));
                    return true;
                default:
                    return false;
            }
        }

        internal override void ApplyLayout(InputPanelStyleSet styles)
        {
            // The first call marks the item custom styled and fixes the arrow cell width.
            // ApplyStyle clears the mark, and UpdateStyle and OnStateChanged act only while it is
            // clear.
            if (!IsCustomStyled())
            {
                SetCustomStyled(true);
                arrowCell.SetFlag(StateFlags.WidthFixed, true);
            }

            var inputStyle = styles.GetInputStyle();
            // The cell image is resolved from Image, ImageIndex and ImageKey before either branch
            // runs.
            SetCellImage(SelectImage(Image(),
                ImageIndex(),
                ImageKey()));
            var style = GetInputComponent().Style;
            if (IsPanelSection())
            {
                // OnOpening makes both cells visible from here on. The image then goes through
                // ScaleImageTo16x16 before any style is set, and the image cell is sized 16x16
                // grown by its style.
                OnOpening();
                SetCellImage(InputUtil.ScaleImageTo16x16(CellImage()));
                SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
                Element.SetStyle(styles.GetMenuStyle(XMenuStyles.MenuItem));
                layoutPanel.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
                imageCell.SetStyle(styles.GetMenuStyle(XMenuStyles.MenuImageCell));
                imageCell.SetSize(imageCell.GetStyle().ExpandSize(16, 16));
                labelCell.SetStyle(styles.GetMenuStyle(XMenuStyles.MenuLabelCell));
                arrowCell.SetStyle(styles.GetMenuStyle(XMenuStyles.SubmenuArrowCell));
                arrowElement.SetStyle(styles.GetMenuStyle(XMenuStyles.SubmenuArrowElement));
                arrowElement.SetSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SubmenuArrow));
                textElement.SetStyle(style.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.MenuText),
                              false));
            }
            else
            {
                SetStyle(style.ApplyLayout(this,
                          styles.GetCoreStyle(XCoreStyles.SpreadContents)));
                Element.SetStyle(styles.GetCoreStyle(XCoreStyles.SpreadContents));
                layoutPanel.SetStyle(styles.GetElementStyle(XElementStyles.MenuDockPanel));
                imageCell.SetStyle(styles.GetElementStyle(XElementStyles.MenuImageCell));
                labelCell.SetStyle(styles.GetElementStyle(XElementStyles.MenuTextCell));
                arrowCell.SetStyle(styles.GetElementStyle(XElementStyles.MenuDropDownCell));
                arrowElement.SetStyle(styles.GetCoreStyle(XCoreStyles.DropDownArrow));
                // The arrow size is the small down-arrow glyph size grown by the arrow style.
                arrowElement.SetSize(arrowElement.GetStyle().ExpandSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SmallArrowDown)));
                textElement.SetStyle(style.ApplyFontAndUnderline(styles.GetCoreStyle(XCoreStyles.NormalText),
                              false));
            }
            // Both branches end by applying the layout to the image holder.
            imageElement.ApplyLayout(styles);
        }

        internal override void ApplyStyle(CoreStyleContext context)
        {
            // Clearing the custom mark lets UpdateStyle and OnStateChanged mirror LayoutRequested
            // once flag 5 is set.
            SetCustomStyled(false);
            SetCellImage(SelectImage(Image(),
                ImageIndex(),
                ImageKey()));
            var style = GetInputComponent().Style;
            SetStyle(style.ApplyToAllStyles(context.GetStyle(CoreStyles.OuterElement)));
            if (IsPanelSection())
            {
                OnOpening();
                Element.SetStyle(context.GetStyle(MenuStyles.ItemInner));
                layoutPanel.SetStyle(context.GetStyle(CoreStyles.OuterElement));
                imageCell.SetStyle(context.GetStyle(MenuStyles.ItemImageCell));
                // This branch uses a fixed 25x24 image cell, and the arrow takes its style's back
                // image size, so that image must be set.
                imageCell.SetSize(new Size(25,
                              24));
                labelCell.SetStyle(context.GetStyle(MenuStyles.ItemTextCell));
                textElement.SetStyle(style.ApplyToAllStyles(context.GetStyle(CoreStyles.InnerText)));
                arrowCell.SetStyle(context.GetStyle(MenuStyles.ItemArrowCell));
                var boxStyle = context.GetStyle(MenuStyles.ArrowElement);
                arrowElement.SetStyle(boxStyle);
                arrowElement.SetSize(boxStyle.BackImage
                       .Size);
                // Here the image is scaled after all styles are set, unlike in ApplyLayout.
                SetCellImage(InputUtil.ScaleImageTo16x16(CellImage()));
            }
            else
            {
                GetPadding();
                var boxStyle = context.GetStyle(MenuStyles.DropDownElement);
                Element.SetStyle(boxStyle);
                layoutPanel.SetStyle(context.GetStyle(MenuStyles.DockPanel));
                imageCell.SetStyle(context.GetStyle(MenuStyles.ImageCell));
                labelCell.SetStyle(context.GetStyle(MenuStyles.TextCell));
                textElement.SetStyle(style.CreateTextStyle(context,
                              this,
                              false));
                arrowCell.SetStyle(context.GetStyle(ComboBoxStyles.DropDownCell));
                // In this mode the arrow cell is fixed at 16 pixels wide.
                arrowCell.SetWidth(16);
                boxStyle = context.GetStyle(MenuStyles.DropDownArrow);
                arrowElement.SetStyle(boxStyle);
                arrowElement.SetSize(boxStyle.BackImage
                       .Size);
            }
            imageElement.ApplyStyle(context);
        }

        internal override void UpdateStyle()
        {
            // Copies Element's LayoutRequested flag to this item, but only for a style-applied
            // item with flag 5 set.
            if (!IsCustomStyled() && IsFlag5())
            {
                RequestLayout(Element.IsLayoutRequested());
            }
        }

        protected override void OnStateChanged(StateFlags flags)
        {
            // Compares LayoutRequested with its bit in flags and copies the current value to the
            // image cell. This is skipped while the component is initializing.
            if (!IsCustomStyled() && IsFlag5() &&
               !GetInputComponent().Initializing &&
               (IsLayoutRequested() ^ ((flags & StateFlags.LayoutRequested) == StateFlags.LayoutRequested)))
            {
                imageCell.UpdateFlag(StateFlags.LayoutRequested,
                      IsLayoutRequested(),
                      false);
            }
        }

        internal override void DrawFocus(Graphics g,
                                 C1InputPanel panel)
        {
            // Drawn only while flag 5 is unset. For example, a 100x24 panel minus a 16-wide arrow
            // cell gives 84x24, and shrinking by 2 on every side gives 80x20, offset by 2.
            if (!IsFlag5())
            {
                var bounds = panel.GetElementBounds(layoutPanel);
                bounds.Width -= arrowCell.GetWidth();
                bounds.Inflate(-2,
                         -2);
                ControlPaint.DrawFocusRectangle(g,
                                                bounds,
                                                Color.Black,
                                                Color.White);
            }
        }

        public override void OnEnter(EventArgs e)
        {
            SetHighlight(true);
            base.OnEnter(e);
            // Got-focus and lost-focus events are raised only when no drop-down is visible, so
            // entering or leaving while it is shown raises neither.
            if (DropDown == null || !DropDown.Visible)
            {
                GetInputComponent().RaiseGotFocus();
            }
        }

        public override void OnDeactivated(EventArgs e)
        {
            SetHighlight(false);
            if (DropDown == null || !DropDown.Visible)
            {
                GetInputComponent().RaiseLostFocus();
            }
        }

        public override bool IsInputKey(Keys keyData)
        {
            // Return is always reported as an input key; other keys use the base rule.
            if (keyData == Keys.Return)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        public override void OnKeyDown(KeyEventArgs e)
        {
            // The component's KeyDown handlers run first, and marking the event handled there
            // stops activation.
            GetInputComponent().RaiseKeyDown(e);
            if (!e.Handled)
            {
                HandleActivationKey(e);
            }
        }

        public override void OnKeyUp(KeyEventArgs e)
        {
            GetInputComponent().RaiseKeyUp(e);
            if (!e.Handled)
            {
                HandleKeyUp(e);
            }
        }

        public override void OnKeyPress(KeyPressEventArgs e)
        {
            GetInputComponent().RaiseKeyPress(e);
        }

        /// <summary>
        /// Invalidates after the base call so that brushes depending on DropDownVisible repaint.
        /// </summary>
        internal override void OnDropDownOpened()
        {
            base.OnDropDownOpened();
            Invalidate();
        }

        internal override void EndPopup()
        {
            base.EndPopup();
            Invalidate();
        }

        internal DropDownPanelElement HostPanel()
        {
            return (DropDownPanelElement)Items;
        }

        internal PanelSection ContentElement()
        {
            return (PanelSection)DropDown;
        }

        protected virtual void SetHighlight(bool highlight)
        {
            // Passes the highlight to Element.RequestLayout only while flag 5 is unset.
            if (!IsFlag5())
            {
                Element.RequestLayout(highlight);
            }
        }

        protected virtual void HandleActivationKey(KeyEventArgs e)
        {
            // KeyData must match exactly, so Shift+Return or Ctrl+F4 do nothing; Down counts only
            // with Alt as the sole modifier.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Space ||
               e.KeyData == Keys.F4 ||
               e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                Element.Activate();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Empty hook, called only when the component's KeyUp handlers left the event unhandled.
        /// </summary>
        protected virtual void HandleKeyUp(KeyEventArgs e)
        {
        }

        internal override bool HandleKeyPress(Char charCode)
        {
            // Matches a mnemonic in the label only while the item is visible and enabled; for
            // example, "&File" matches 'f'.
            return IsEffectivelyVisible() && IsEnabledInHierarchy() && Control.IsMnemonic(charCode,
                                               LabelText());
        }

        internal override bool HandleKeyDown(Char charCode)
        {
            // Activates for any character and always reports the key as handled.
            Element.Activate();
            return true;
        }
    }
}
