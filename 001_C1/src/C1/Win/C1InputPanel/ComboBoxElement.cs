/*
 * Drives a combo box element inside an input panel by keeping a tree of a dock panel, a text entry
 * box or a fixed text label, and a drop-down cell with an arrow, and rebuilding that tree whenever
 * the editable mode flips. The list of selectable option panels is refilled from the drop-down
 * host's layout root by RefreshLayout and RebuildItems. SyncSelectionWithText, ChangeSelection and
 * ApplySelectedItemText keep the selection, the highlight and the text box text in step. Keyboard,
 * key-press, wheel and focus events of the inner TextBox go through HandleNavigationKey and
 * HandleTypedCharacter, while ValidateItemText, ValidateValue and EndEdit handle checking and
 * committing. Colors come either from a visual style set by part name in TryApplyStyle and
 * ApplyStyle, or from a core style context in ApplyLayout.
 */
namespace C1.Win.C1InputPanel
{
    using Overlay.Framework;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Shared state: selectedItem and highlightedItem point into items, which only RebuildItems
    /// refills. savedText is the rollback point that OnDropDownClosed restores when an edit is
    /// abandoned.
    /// </summary>
    internal partial class ComboBoxElement : DropDownBase
    {
        // Fields
        private DockPanel dockPanel;
        private TextEntryElement textEntry;
        /// <summary>
        /// Holds textLabel and is attached to the dock panel only in fixed (non-editable) mode.
        /// </summary>
        private DefaultStyledElement textCell;
        /// <summary>
        /// Shows the same text as the TextBox, because SetEditText and tb_TextChanged write both,
        /// so fixed mode can draw it without the TextBox.
        /// </summary>
        private IImageElement textLabel;
        private DefaultStyledElement dropDownCell;
        private DefaultStyledElement arrowCell;
        private HorizontalAlignment textAlignment;
        /// <summary>
        /// Text captured on focus entry and on every commit in EndEdit. OnDropDownClosed restores
        /// it for combos without data mapping.
        /// </summary>
        private string savedText;
        /// <summary>
        /// Both items are compared by reference throughout, so a notification fires only when the
        /// object changes, not when an equal label is chosen.
        /// </summary>
        private ComboOptionPanel selectedItem;
        private ComboOptionPanel highlightedItem;
        /// <summary>
        /// First and last visible elements of the drop-down layout, which may be non-option
        /// elements. GetDropDownHeight and GetContentHeight measure between them, and both are null
        /// when nothing is visible.
        /// </summary>
        private Element firstVisibleElement;
        private Element lastVisibleElement;
        /// <summary>
        /// May contain a {0} placeholder, which ValidateItemText fills with the rejected text.
        /// </summary>
        private string invalidItemMessage;
        /// <summary>
        /// UTC tick count stamped whenever keyboard navigation or a prefix search changes the
        /// selection, and when OnDropDownOpened runs.
        /// </summary>
        private long activityTicks;
        /// <summary>
        /// Characters typed so far for the fixed-mode prefix search. ResetTypedPrefix empties it
        /// after each guarded refresh, each edit end and each switch to fixed mode.
        /// </summary>
        private string typedPrefix = string.Empty;
        /// <summary>
        /// Step size for PageUp and PageDown, the number of rows GetDropDownHeight spans, and the
        /// multiplier for the Ctrl+wheel scroll step.
        /// </summary>
        private int pageSize = 8;
        private InputAutoCompleteMode autoCompleteMode = InputAutoCompleteMode.Append;
        /// <summary>
        /// Only visible, enabled option panels in drop-down order; all index arithmetic in the
        /// navigation methods is relative to this list.
        /// </summary>
        private List<ComboOptionPanel> items = new List<ComboOptionPanel>();
        /// <summary>
        /// Holds the same labels as items in the same order. It is attached to the TextBox only in
        /// Suggest mode.
        /// </summary>
        private AutoCompleteStringCollection autoCompleteList = new AutoCompleteStringCollection();

        // Methods
        internal ComboBoxElement(InputComboBox comboBox) : base(comboBox)
        {
        }

        /// <summary>
        /// Builds the children in editable form: the dock panel holds Element() docked right and
        /// the text entry filling the rest, with the drop-down cell inside Element(). textCell and
        /// its label are created here but attached only when ApplyEditableLayout switches to fixed
        /// mode. The IsEditable flag set here must match this tree, because ApplyEditableLayout
        /// rebuilds only when the requested mode differs from that flag.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();

            this.SetHitTestEnabled(true);
            this.SetFocusable(true);
            this.SetIsEditable(true);

            dockPanel = new DockPanelWatcher(this);
            textEntry = new TextEntryElement(this);
            textCell = new DefaultStyledElement();
            textLabel = new LabelElement(this);
            textLabel.SetText(string.Empty);
            dropDownCell = new DefaultStyledElement();
            arrowCell = new DefaultStyledElement();

            this.GetChildren().Add(dockPanel);
            dockPanel.AddChild(this.Element, DockStyle.Right);
            dockPanel.AddChild(textEntry, DockStyle.Fill);
            this.Element.GetChildren().Add(dropDownCell);
            textCell.GetChildren().Add(textLabel);
            dropDownCell.GetChildren().Add(arrowCell);

            invalidItemMessage = InputPanelDefaults.ValueOutOfScopeText;

            // The inner TextBox is single-line, capped at 250 characters and kept out of the tab
            // order.
            TextBox tb = textEntry.EditBox;
            tb.MaxLength = 250;
            tb.Multiline = false;
            tb.AcceptsReturn = false;
            tb.AcceptsTab = false;
            tb.TabStop = false;

            // Every TextBox event is routed to this element so that clicks, keys, focus changes,
            // text edits and mouse input are handled here even while the TextBox owns focus.
            tb.Click += new EventHandler(tb_Click);
            tb.DoubleClick += new EventHandler(tb_DoubleClick);

            tb.KeyDown += new KeyEventHandler(tb_KeyDown);
            tb.KeyPress += new KeyPressEventHandler(tb_KeyPress);
            tb.KeyUp += new KeyEventHandler(tb_KeyUp);
            tb.GotFocus += new EventHandler(tb_GotFocus);
            tb.LostFocus += new EventHandler(tb_LostFocus);
            tb.TextChanged += new EventHandler(tb_TextChanged);
            tb.MouseWheel += new MouseEventHandler(OnTextBoxMouseWheel);
            tb.MouseDown += new MouseEventHandler(tb_MouseDown);
            tb.MouseMove += new MouseEventHandler(tb_MouseMove);
            tb.MouseUp += new MouseEventHandler(tb_MouseUp);
        }

        /// <summary>
        /// Does nothing when the mode is unchanged. Otherwise it empties all three child lists and
        /// rebuilds them. Editable mode puts the dock panel on top with the text entry, and
        /// Element() holds the drop-down cell. Fixed mode puts Element() on top, with the dock
        /// panel inside it holding the drop-down cell and the label cell, and hit testing turned
        /// off. Switching to fixed mode also drops the typed prefix and invalidates the label's
        /// layout.
        /// </summary>
        internal void ApplyEditableLayout(bool editable)
        {
            if (this.IsEditable() != editable)
            {
                this.SetIsEditable(editable);
                this.dockPanel.GetChildren().Clear();
                this.Element.GetChildren().Clear();
                this.GetChildren().Clear();

                if (this.IsEditable())
                {
                    this.GetChildren().Add(dockPanel);
                    this.dockPanel.AddChild(this.Element, DockStyle.Right);
                    this.dockPanel.AddChild(this.textEntry, DockStyle.Fill);
                    this.Element.GetChildren().Add(dropDownCell);
                    this.dockPanel.SetHitTestEnabled(true);
                }
                else
                {
                    this.GetChildren().Add(this.Element);
                    this.Element.GetChildren().Add(dockPanel);
                    this.dockPanel.AddChild(dropDownCell, DockStyle.Right);
                    this.dockPanel.AddChild(textCell, DockStyle.Fill);
                    this.dockPanel.SetHitTestEnabled(false);
                    this.ResetTypedPrefix();
                    this.textLabel.InvalidateLayout();
                }
                this.RefreshPanel();
            }
        }

        internal int GetPageSize()
        {
            return this.pageSize;
        }

        /// <summary>
        /// No range check is made. With zero or a negative value, GetDropDownHeight uses the full
        /// content height, and PageUp or PageDown move by that value as it stands.
        /// </summary>
        internal void SetPageSize(int value)
        {
            this.pageSize = value;
        }

        internal InputAutoCompleteMode GetAutoCompleteMode()
        {
            return autoCompleteMode;
        }

        /// <summary>
        /// Only Suggest mode wires the TextBox's built-in suggestion list to autoCompleteList.
        /// Leaving Suggest unhooks mode, source and custom source in that order, and entering
        /// Suggest hooks them in reverse order. Append needs no TextBox setting, because
        /// TryAutoComplete drives it from tb_TextChanged.
        /// </summary>
        internal void SetAutoCompleteMode(InputAutoCompleteMode value)
        {
            if (autoCompleteMode != value)
            {
                TextBox tb = this.textEntry.EditBox;
                if (autoCompleteMode == InputAutoCompleteMode.Suggest)
                {
                    tb.AutoCompleteMode = AutoCompleteMode.None;
                    tb.AutoCompleteSource = AutoCompleteSource.None;
                    tb.AutoCompleteCustomSource = null;
                }
                autoCompleteMode = value;
                if (autoCompleteMode == InputAutoCompleteMode.Suggest)
                {
                    tb.AutoCompleteCustomSource = autoCompleteList;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteMode = AutoCompleteMode.Suggest;
                }
            }
        }

        internal string GetText()
        {
            return this.GetTextBox().Text;
        }

        /// <summary>
        /// While the panel is missing or initializing, the text is only stored. Otherwise the list
        /// is refreshed, and a real change marks the value modified and unsynced and raises
        /// TextChanged. The selection is then matched to the text. In fixed mode an unsynced value
        /// is replaced by the matched label, or cleared when nothing matches. EndEdit(false)
        /// finally closes the drop-down and commits without raising ValueCommitted.
        /// </summary>
        internal void SetText(string value)
        {
            C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
            if ((inputPanel == null) || inputPanel.Initializing)
            {
                this.SetEditText(value);
                return;
            }
            this.RefreshLayout(false);
            if (this.GetText() != value)
            {
                this.SetEditText(value);
                this.SetModified(true);
                this.SetValueSynced(false);
                this.GetInputComponent().RaiseTextChanged();
            }
            this.SyncSelectionWithText();
            if (!this.IsEditable())
            {
                this.ApplySelectedItemText(false, true);
            }
            this.EndEdit(false);
        }

        internal HorizontalAlignment GetTextAlignment()
        {
            return textAlignment;
        }

        internal void SetTextAlignment(HorizontalAlignment value)
        {
            if (textAlignment != value)
            {
                textAlignment = value;
                this.RefreshPanel();
            }
        }

        /// <summary>
        /// Returns the live list, which RebuildItems clears and refills in place.
        /// </summary>
        internal List<ComboOptionPanel> GetItems()
        {
            return items;
        }

        /// <summary>
        /// Refreshes and re-matches the text first, so the result follows the current text. The
        /// index is taken from the combo box's Items collection, looked up by the option's input
        /// component, not from the local items list.
        /// </summary>
        internal int GetSelectedIndex()
        {
            this.RefreshLayout(true);
            if (selectedItem != null)
            {
                return this.GetComboBox().Items.IndexOf(selectedItem.GetInputComponent());
            }
            return -1;
        }

        internal ComboOptionPanel GetSelectedItem()
        {
            this.RefreshLayout(true);
            return selectedItem;
        }

        /// <summary>
        /// Sets the field only, with no highlight, text update or notifications, unlike SelectItem.
        /// </summary>
        internal void SetSelectedItem(ComboOptionPanel item)
        {
            selectedItem = item;
        }

        /// <summary>
        /// Unlike GetSelectedIndex, this refreshes without re-matching the text, so a highlight
        /// moved by the keyboard is not overwritten by the text's match.
        /// </summary>
        internal int GetHighlightedIndex()
        {
            this.RefreshLayout(false);
            if (highlightedItem != null)
            {
                return this.GetComboBox().Items.IndexOf(highlightedItem.GetInputComponent());
            }
            return -1;
        }

        internal ComboOptionPanel GetHighlightedItem()
        {
            this.RefreshLayout(false);
            return highlightedItem;
        }

        /// <summary>
        /// Compares by reference, so setting the current highlight again raises no notification.
        /// The new item is scrolled into view when the drop-down is open.
        /// </summary>
        internal void SetHighlightedItem(ComboOptionPanel item)
        {
            if (!object.ReferenceEquals(highlightedItem, item))
            {
                this.HighlightItem(item, true);
                this.GetComboBox().NotifyHighlightedIndexChanged();
            }
        }

        internal string GetInvalidItemMessage()
        {
            return invalidItemMessage;
        }

        internal void SetInvalidItemMessage(string value)
        {
            invalidItemMessage = value;
        }

        internal TextBox GetTextBox()
        {
            return this.textEntry.EditBox;
        }

        /// <summary>
        /// Returns textEntry.IsReadOnly(). Every navigation method below skips its work while this
        /// is true.
        /// </summary>
        internal bool HasTextFocus()
        {
            return this.textEntry.IsReadOnly;
        }

        internal void SetTextBoxEnabled(bool value)
        {
            this.textEntry.IsForegroundOwnedByApp(value);
        }

        internal string GetTextBoxValue()
        {
            return this.textEntry.ContentText;
        }

        internal void SetTextBoxValue(string value)
        {
            this.textEntry.LoadBitmap(value);
        }

        /// <summary>
        /// Returns the dock panel's height unless that height is fixed, in which case it returns
        /// -1.
        /// </summary>
        internal override int SelectionStart()
        {
            if (!this.dockPanel.IsHeightFixed())
            {
                return this.dockPanel.GetHeight();
            }
            return -1;
        }

        internal override void SetSelectionStart(int value)
        {
            this.dockPanel.SetHeight(value);
        }

        /// <summary>
        /// Returns the dock panel's width unless that width is fixed, in which case it returns -1.
        /// </summary>
        internal override int SelectionLength()
        {
            if (!this.dockPanel.IsWidthFixed())
            {
                return this.dockPanel.GetWidth();
            }
            return -1;
        }

        internal override void SetSelectionLength(int value)
        {
            this.dockPanel.SetWidth(value);
        }

        internal override Element GetElement()
        {
            return dockPanel;
        }

        /// <summary>
        /// GetDropDownHost casts Items() to ComboScrollBarElement, the type created here, so the
        /// two must stay the same type.
        /// </summary>
        internal override PanelElementBase CreateItems()
        {
            return new ComboScrollBarElement(this);
        }

        /// <summary>
        /// GetDropDownPopup casts DropDown() to ModalElement, the type created here.
        /// </summary>
        internal override ActivePopupTracker CreateDropDown()
        {
            return new ModalElement(this);
        }

        /// <summary>
        /// Sets theme colors, brushes, margins and glyphs for the part named by the context. It
        /// returns false for any name it does not handle and true otherwise. IsEnabledInHierarchy
        /// being false selects the disabled colors in every branch.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext context, Element element)
        {
            InputStyle style = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
            StyleColorSet colorSet = style.ColorSet;
            ToggleTouchHandler host = this.Element;

            switch (context.GetStyleName())
            {
                // Box outline: disabled colors when not enabled in the hierarchy, then the hot
                // border when the dock panel has a layout request, TextFocused is set (tb_GotFocus sets
                // it and tb_LostFocus clears it) or the drop-down is open, and the plain border
                // otherwise.
                case "BoxElement":
                    context.SetBorder(new BoxEdges(1, 1, 1, 1));
                    if (!this.IsEnabledInHierarchy())
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxDisabledBorder));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
                    }
                    else if (this.dockPanel.IsLayoutRequested() || this.IsTextFocused() || this.DropDownVisible)
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxHotBorder));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
                    }
                    else
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxBorder));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
                    }
                    break;

                case "ComboTextBox":
                    if (!this.IsEnabledInHierarchy())
                    {
                        context.SetForeColor(colorSet[StyleColor.BoxDisabledText]);
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
                    }
                    else
                    {
                        context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.BoxText]));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
                    }
                    break;

                // Only the pressed and hot states set anything here. The hot state also adds a
                // 1-unit left margin and a hot border, and it is read from Element() rather than
                // from this element.
                case "ComboDropDown":
                    if (this.DropDownVisible)
                    {
                        context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
                    }
                    else if (host.IsLayoutRequested())
                    {
                        context.SetBorder(new BoxEdges(1, 0, 0, 0));
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxHotBorder));
                        context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    break;

                // Button-like frame for fixed mode, checked in the order pressed, hot, enabled,
                // disabled. The box branch above tests the disabled state first.
                case "MenuDockPanel":
                    context.SetBorder(new BoxEdges(1, 1, 1, 1));
                    if (this.DropDownVisible)
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonPressedBorder));
                        context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
                    }
                    else if (this.IsLayoutRequested())
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonHotBorder));
                        context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    else if (this.IsEnabledInHierarchy())
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonBorder));
                        context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.Button));
                    }
                    else
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.ButtonDisabledBorder));
                        context.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonDisabled));
                    }
                    break;

                case "NormalText":
                    if (this.DropDownVisible)
                    {
                        context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.ButtonPressedText]));
                    }
                    else if (this.IsLayoutRequested())
                    {
                        context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.ButtonHotText]));
                    }
                    else if (this.IsEnabledInHierarchy())
                    {
                        context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.ButtonText]));
                    }
                    else
                    {
                        context.SetForeColor(colorSet[StyleColor.ButtonDisabledText]);
                    }
                    break;

                // The arrow tests the disabled state before the hot state and reads both from
                // Element(). The text branch above reads them from this element.
                case "DropDownArrow":
                    StyleColor arrowColor;
                    if (this.DropDownVisible)
                    {
                        arrowColor = StyleColor.ButtonPressedText;
                    }
                    else if (!host.IsEnabledInHierarchy())
                    {
                        arrowColor = StyleColor.ButtonDisabledText;
                    }
                    else if (host.IsLayoutRequested())
                    {
                        arrowColor = StyleColor.ButtonHotText;
                    }
                    else
                    {
                        arrowColor = StyleColor.ButtonText;
                    }
                    context.SetImage(style.GlyphSet.GetColored(StyleGlyph.SmallArrowDown, colorSet[arrowColor], false));
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Switches to visual-style mode only once, fixing the drop-down cell's width at that
        /// moment; after that, RefreshStyles only repaints. Editable mode styles the dock panel as
        /// the box and the text entry as ComboTextBox. Fixed mode styles the dock panel as a menu
        /// button and the label as normal text with hotkey prefixes hidden. In both modes Left maps
        /// to Near, Right to Far, and Center falls to Center.
        /// </summary>
        internal override void ApplyLayout(InputPanelStyleSet styleSet)
        {
            if (!this.UsesVisualStyle())
            {
                this.SetUsesVisualStyle(true);
                this.dropDownCell.SetFlag(StateFlags.WidthFixed, true);
            }
            InputStyle inputStyle = styleSet.GetInputStyle();
            StyleOverrides style = this.GetInputComponent().Style;
            this.SetStyle(style.ApplyLayout(this, styleSet.GetCoreStyle(XCoreStyles.TopAlignedContents)));

            BoxStyle textStyle;
            if (this.IsEditable())
            {
                this.dockPanel.SetStyle(styleSet.GetCoreStyle(XCoreStyles.BoxElement));
                textStyle = style.ApplyFontAndUnderline(styleSet.GetElementStyle(XElementStyles.ComboTextBox), true);
                switch (textAlignment)
                {
                    case HorizontalAlignment.Left:
                        textStyle.HorizontalAlign = BoxAlignment.Near;
                        break;
                    case HorizontalAlignment.Right:
                        textStyle.HorizontalAlign = BoxAlignment.Far;
                        break;
                    default:
                        textStyle.HorizontalAlign = BoxAlignment.Center;
                        break;
                }
                this.textEntry.SetStyle(textStyle);
                this.Element.SetStyle(styleSet.GetCoreStyle(XCoreStyles.SpreadContents));
                this.dropDownCell.SetStyle(styleSet.GetElementStyle(XElementStyles.ComboDropDown));
            }
            else
            {
                this.Element.SetStyle(styleSet.GetCoreStyle(XCoreStyles.SpreadContents));
                this.dockPanel.SetStyle(styleSet.GetElementStyle(XElementStyles.MenuDockPanel));
                this.textCell.SetStyle(styleSet.GetElementStyle(XElementStyles.MenuTextCell));
                textStyle = style.ApplyFontAndUnderline(styleSet.GetCoreStyle(XCoreStyles.NormalText), true);
                textStyle.KeyPrefix = HotkeyPrefix.Hide;
                switch (textAlignment)
                {
                    case HorizontalAlignment.Left:
                        textStyle.HorizontalAlign = BoxAlignment.Near;
                        break;
                    case HorizontalAlignment.Right:
                        textStyle.HorizontalAlign = BoxAlignment.Far;
                        break;
                    default:
                        textStyle.HorizontalAlign = BoxAlignment.Center;
                        break;
                }
                this.textLabel.SetStyle(textStyle);
                this.dropDownCell.SetStyle(styleSet.GetElementStyle(XElementStyles.MenuDropDownCell));
            }
            this.arrowCell.SetStyle(styleSet.GetCoreStyle(XCoreStyles.DropDownArrow));
            // The arrow cell is sized from the small down-arrow glyph, grown by its own style's
            // ExpandSize.
            this.arrowCell.SetSize(this.arrowCell.GetStyle().ExpandSize(inputStyle.GlyphSet.GetSize(StyleGlyph.SmallArrowDown)));
        }

        /// <summary>
        /// Core-style path. Clearing the visual-style flag makes RefreshStyles take its
        /// border-swapping branch. Editable mode gives the text area overrides top vertical
        /// alignment plus the chosen horizontal one. Both the text entry and Element() get per-side
        /// borders taken from the context.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext context)
        {
            this.SetUsesVisualStyle(false);

            StyleOverrides style = this.GetInputComponent().Style;
            this.SetStyle(style.ApplyToAllStyles(context.GetCoreStyle(CoreStyles.TopAlignedElement)));

            this.GetPadding();

            BoxStyle boxStyle;
            if (this.IsEditable())
            {
                this.dockPanel.SetStyle(context.GetCoreStyle(CoreStyles.OuterElement));
                StyleOverrides textOverrides = style.Clone();
                textOverrides.VerticalAlignment = InputContentAlignment.Near;
                switch (this.textAlignment)
                {
                    case HorizontalAlignment.Left:
                        textOverrides.HorizontalAlignment = InputContentAlignment.Near;
                        break;
                    case HorizontalAlignment.Center:
                        textOverrides.HorizontalAlignment = InputContentAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        textOverrides.HorizontalAlignment = InputContentAlignment.Far;
                        break;
                }
                boxStyle = textOverrides.ApplyToAllStyles(context.GetComboBoxStyle(ComboBoxStyles.TextArea));
                boxStyle.Border = context.TextBorder();
                boxStyle.DisabledStyle.Border = context.TextBottomBorder();
                // The text area's left sub-box carries the hot border, and RefreshStyles takes its
                // fill brush for the hot state.
                boxStyle.HotStyle.Border = context.TextHotBorder();
                this.textEntry.SetStyle(boxStyle);

                boxStyle = context.GetComboBoxStyle(ComboBoxStyles.DropDownEditable).CloneStyle();
                boxStyle.Border = context.DropDownBorder();
                boxStyle.HotStyle.Border = context.DropDownLeftBorder();
                boxStyle.PressedStyle.Border = context.DropDownTopBorder();
                boxStyle.DisabledStyle.Border = context.DropDownBottomBorder();
                this.Element.SetStyle(boxStyle);
            }
            else
            {
                boxStyle = context.GetComboBoxStyle(ComboBoxStyles.DropDownNotEditable);
                this.Element.SetStyle(boxStyle);

                this.dockPanel.SetStyle(context.GetComboBoxStyle(ComboBoxStyles.DockPanel));
                this.textCell.SetStyle(context.GetComboBoxStyle(ComboBoxStyles.TextCell));
                BoxAlignment align;
                switch (this.textAlignment)
                {
                    case HorizontalAlignment.Left:
                        align = BoxAlignment.Near;
                        break;
                    case HorizontalAlignment.Right:
                        align = BoxAlignment.Far;
                        break;
                    default:
                        align = BoxAlignment.Center;
                        break;
                }
                // In fixed mode the label style's bottom box, when present, receives the same
                // prefix and alignment settings, so both parts stay aligned alike.
                this.textLabel.SetStyle(style.CreateTextStyle(context, this, false));
                this.textLabel.GetStyle().KeyPrefix = HotkeyPrefix.None;
                this.textLabel.GetStyle().HorizontalAlign = align;
                if (this.textLabel.GetStyle().DisabledStyle != null)
                {
                    this.textLabel.GetStyle().DisabledStyle.KeyPrefix = HotkeyPrefix.None;
                    this.textLabel.GetStyle().DisabledStyle.HorizontalAlign = align;
                }
            }
            this.dropDownCell.SetStyle(context.GetComboBoxStyle(ComboBoxStyles.DropDownCell));
            // Fixed at 16 units in core-style mode. DrawFocusRectangle subtracts this width so the
            // focus cue covers only the text part.
            this.dropDownCell.SetWidth(16);
            this.arrowCell.SetStyle(context.GetComboBoxStyle(ComboBoxStyles.DropDownArrow));
            this.arrowCell.SetSize(this.arrowCell.GetStyle().BackImage.Size);
        }

        /// <summary>
        /// Only fixed mode draws a focus cue: the dock panel's bounds, narrowed by the drop-down
        /// cell's width, then shrunk by 2 on every side. Example: a 120x22 panel with a 16-wide
        /// cell gives 104x22, which becomes 100x18 after inflating by -2.
        /// </summary>
        internal override void DrawFocus(Graphics graphics, C1InputPanel panel)
        {
            if (!this.IsEditable())
            {
                Rectangle r = panel.GetElementBounds(this.dockPanel);
                r.Width -= this.dropDownCell.GetWidth();
                r.Inflate(-2, -2);
                ControlPaint.DrawFocusRectangle(graphics, r, Color.Black, Color.White);
            }
        }

        /// <summary>
        /// Repaints only when IsElementEnabled() disagrees with the Enabled bit in flags. The textEntry
        /// check covers calls made before GetColor has created the children.
        /// </summary>
        protected override void OnStateChanged(StateFlags flags)
        {
            if ((this.textEntry != null) && (this.IsElementEnabled() ^ ((flags & StateFlags.Enabled) == StateFlags.Enabled)))
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// In visual-style mode only a repaint is requested, and TryApplyStyle picks the state
        /// colors. In core-style mode the hot or normal borders and text fill are written into the
        /// existing style objects of Element() and the text entry. Fixed mode, or a missing panel
        /// or style, leaves everything untouched.
        /// </summary>
        internal override void UpdateStyle()
        {
            if (this.UsesVisualStyle())
            {
                this.Invalidate();
                return;
            }
            if (this.IsEditable())
            {
                BoxStyle elementStyle = this.Element.GetStyle();
                BoxStyle textStyle = this.textEntry.GetStyle();
                C1InputPanel panel = this.GetInputComponent().InputPanel;
                if (panel != null && elementStyle != null && textStyle != null)
                {
                    CoreStyleContext context = panel.XInputPanel.GetDefaultStyleSet();
                    BoxStyle textArea = context.GetComboBoxStyle(ComboBoxStyles.TextArea);
                    if (this.dockPanel.IsLayoutRequested() || this.IsTextFocused())
                    {
                        elementStyle.Border = context.DropDownHotBorder();
                        textStyle.Border = context.TextHotBorder();
                        textStyle.FillBrush = textArea.HotStyle.FillBrush;
                    }
                    else
                    {
                        elementStyle.Border = context.DropDownBorder();
                        textStyle.Border = context.TextBorder();
                        textStyle.FillBrush = textArea.FillBrush;
                    }
                    this.Invalidate();
                }
            }
        }

        internal override void OpenDropDownPanel()
        {
            base.OpenDropDownPanel();
            // The list is refreshed after the base opens the drop-down, without re-matching the
            // text, so the highlight is kept.
            this.RefreshLayout(false);
        }

        /// <summary>
        /// After the base call, this stamps the activity time, matches the selection to the text,
        /// and selects all text unless the selection is to be kept or HasTextFocus is true.
        /// </summary>
        internal override void OnDropDownOpened()
        {
            base.OnDropDownOpened();
            this.activityTicks = DateTime.UtcNow.Ticks;
            this.SyncSelectionWithText();
            if (!this.IsSelectionKept() && !this.HasTextFocus())
            {
                this.textEntry.SelectAllText();
            }
        }

        /// <summary>
        /// Only option panels in the current items list are acted on. The pick counts as
        /// mouse-driven, so a changed selection is validated and its text selected, but it is not
        /// committed through ApplySelectedItemText.
        /// </summary>
        internal override void HandleChildElement(Element child)
        {
            ComboOptionPanel option = child as ComboOptionPanel;
            if (option != null && items.IndexOf(option) >= 0)
            {
                this.ChangeSelection(option, false, true);
            }
        }

        /// <summary>
        /// The pending-validation flag is cleared before Validating is raised. If a handler
        /// cancels, the flag is set again and Validated is not raised. With selectText,
        /// EndEdit(true) commits and raises ValueCommitted before all text is selected and
        /// Validated is raised.
        /// </summary>
        private void ValidateValue(bool selectText)
        {
            this.SetNeedsValidation(false);
            CancelEventArgs args = new CancelEventArgs(false);
            this.GetInputComponent().RaiseValidating(args);
            if (args.Cancel)
            {
                this.SetNeedsValidation(true);
                return;
            }
            if (selectText)
            {
                this.EndEdit(true);
                this.textEntry.SelectAllText();
            }
            this.GetInputComponent().RaiseValidated(EventArgs.Empty);
        }

        private void ClearError()
        {
            if ((this.GetOverrideText().Length > 0))
            {
                this.SetOverrideText(string.Empty);
            }
        }

        /// <summary>
        /// Only editable mode with data mapping checks anything. There, non-empty text must equal
        /// some item label ignoring case, and empty text passes. Example: with items Red and Green,
        /// the text "green" passes, while "Blue" with the message "{0} is not valid" shows "Blue is
        /// not valid". A message without {0} is shown as is. Any earlier error is cleared first.
        /// </summary>
        private bool ValidateItemText()
        {
            this.ClearError();
            bool valid = true;
            if (this.IsEditable() && this.GetComboBox().UseDataMapping)
            {
                string text = this.GetTextBox().Text;
                if (!string.IsNullOrEmpty(text))
                {
                    valid = false;
                    for (int i = 0; i < items.Count; i++)
                    {
                        string label = items[i].OptionLabel;
                        if (string.Compare(label, text, true) == 0)
                        {
                            valid = true;
                            break;
                        }
                    }
                }
                if (!valid)
                {
                    if (invalidItemMessage.IndexOf("{0}") >= 0)
                    {
                        this.SetOverrideText(string.Format(CultureInfo.CurrentCulture, invalidItemMessage, text));
                    }
                    else
                    {
                        this.SetOverrideText(invalidItemMessage);
                    }
                    this.SetFlag28(true);
                }
            }
            return valid;
        }

        /// <summary>
        /// Always closes the drop-down and drops the typed prefix. Only a modified value is
        /// committed: data-mapped combos save the selected value, savedText becomes the new
        /// rollback point, and ValueCommitted is raised only when raiseCommitted is true.
        /// </summary>
        internal void EndEdit(bool raiseCommitted)
        {
            this.DropDownVisible = false;
            if (this.IsModified())
            {
                this.SetModified(false);
                if (this.GetComboBox().UseDataMapping)
                {
                    this.GetComboBox().SaveSelectedValue();
                }
                savedText = this.GetTextBox().Text;
                if (raiseCommitted)
                {
                    this.GetInputComponent().RaiseChangeCommitted();
                }
            }
            this.ResetTypedPrefix();
        }

        /// <summary>
        /// Rolls back an uncommitted edit. Data-mapped combos restore the saved value. Other combos
        /// put back savedText, raising TextChanged only if it differs, and re-match the selection.
        /// Afterwards the value is unmodified and synced, the component's edit is cancelled, all
        /// text is selected, and a pending validation runs without selecting text. Escape reaches
        /// this through HandleNavigationKey.
        /// </summary>
        internal override void OnDropDownClosed()
        {
            this.ClearError();
            if (this.IsModified())
            {
                if (this.GetComboBox().UseDataMapping)
                {
                    this.GetComboBox().RestoreSelectedValue();
                }
                else
                {
                    if (this.GetTextBox().Text != savedText)
                    {
                        this.SetEditText(savedText);
                        this.GetInputComponent().RaiseTextChanged();
                    }
                    this.SyncSelectionWithText();
                }
                this.SetModified(false);
                this.SetValueSynced(true);
                this.GetInputComponent().RaiseChangeCanceled();
                this.textEntry.SelectAllText();
                if (this.NeedsValidation())
                {
                    this.ValidateValue(false);
                }
            }
            this.ResetTypedPrefix();
        }

        /// <summary>
        /// Runs only with a pending change or validation. Invalid item text cancels the close and
        /// leaves the error shown. The pending flag is cleared before the base check and restored
        /// if the base cancels. A still-modified value is then committed with ValueCommitted.
        /// </summary>
        public override void OnValidating(CancelEventArgs e)
        {
            if (this.IsModified() || this.NeedsValidation())
            {
                if (!this.ValidateItemText())
                {
                    e.Cancel = true;
                    return;
                }
                this.SetNeedsValidation(false);
                base.OnValidating(e);
                if (e.Cancel)
                {
                    this.SetNeedsValidation(true);
                    return;
                }
                if (this.IsModified())
                {
                    this.EndEdit(true);
                }
            }
        }

        /// <summary>
        /// Claims Return and Escape while the drop-down is open or the value is modified. In fixed
        /// mode, when HasTextFocus is false, it also claims Up and Down. Claimed keys return true
        /// before the base is asked.
        /// </summary>
        public override bool OnProcessKey(Keys key)
        {
            if (this.DropDownVisible || this.IsModified())
            {
                if (key == Keys.Return || key == Keys.Escape)
                {
                    return true;
                }
            }
            if (!this.HasTextFocus() && !this.IsEditable())
            {
                if (key == Keys.Up || key == Keys.Down)
                {
                    return true;
                }
            }
            return base.OnProcessKey(key);
        }

        /// <summary>
        /// Fixed mode calls RequestLayout(true) on Element() here, and OnLeave calls
        /// RequestLayout(false). Unless entry is suppressed or the drop-down is giving back focus
        /// it saved, the value at entry is captured for rollback, the list is refreshed with a text
        /// match, and GotFocus is raised. Focus then moves into the inner TextBox when the text
        /// entry is visible.
        /// </summary>
        public override void OnEnter(EventArgs e)
        {
            if (!this.IsEditable())
            {
                this.Element.RequestLayout(true);
            }
            base.OnEnter(e);
            if (!this.IsSuppressed)
            {
                if (this.DropDown == null || !this.DropDown.IsFocusSaved())
                {
                    this.ResetTypedPrefix();
                    if (this.GetComboBox().UseDataMapping)
                    {
                        this.GetComboBox().SaveSelectedValue();
                    }
                    savedText = this.GetTextBox().Text;
                    this.RefreshLayout(true);
                    this.GetInputComponent().RaiseGotFocus();
                }
            }
            if (this.textEntry.IsVisible())
            {
                this.textEntry.EditBox.Focus();
            }
        }

        /// <summary>
        /// LostFocus is skipped while the drop-down holds saved focus, in step with OnEnter, which
        /// skips GotFocus in that case.
        /// </summary>
        public override void OnLeave(EventArgs e)
        {
            if (!this.IsEditable())
            {
                this.Element.RequestLayout(false);
            }
            if (this.DropDown == null || !this.DropDown.IsFocusSaved())
            {
                this.GetInputComponent().RaiseLostFocus();
            }
        }

        /// <summary>
        /// Element-level key handling acts only in fixed mode. In editable mode, tb_KeyDown,
        /// tb_KeyPress and tb_KeyUp raise the events and call the same helpers instead.
        /// </summary>
        public override void OnKeyDown(KeyEventArgs e)
        {
            if (!this.IsEditable())
            {
                this.GetInputComponent().RaiseKeyDown(e);
                if (!e.Handled)
                {
                    this.HandleNavigationKey(e);
                }
            }
        }

        public override void OnKeyUp(KeyEventArgs e)
        {
            if (!this.IsEditable())
            {
                this.GetInputComponent().RaiseKeyUp(e);
            }
        }

        public override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!this.IsEditable())
            {
                this.GetInputComponent().RaiseKeyPress(e);
                if (!e.Handled)
                {
                    this.HandleTypedCharacter(e);
                }
            }
        }

        /// <summary>
        /// A negative delta moves to the next item and a positive one to the previous item. A zero
        /// delta returns false without moving.
        /// </summary>
        public override bool OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                return this.SelectNextItem();
            }
            return e.Delta > 0 && this.SelectPreviousItem();
        }

        /// <summary>
        /// In fixed mode there is no anchor control, so null is returned.
        /// </summary>
        internal override Control GetAnchor()
        {
            if (this.IsEditable())
            {
                return this.GetTextBox();
            }
            return null;
        }

        internal ComboScrollBarElement GetDropDownHost()
        {
            return (ComboScrollBarElement)this.Items;
        }

        private ModalElement GetDropDownPopup()
        {
            return (ModalElement)this.DropDown;
        }

        private InputComboBox GetComboBox()
        {
            return (InputComboBox)this.GetInputComponent();
        }

        internal void SetActivityTicks(long ticks)
        {
            this.activityTicks = ticks;
        }

        internal long GetActivityTicks()
        {
            return this.activityTicks;
        }

        /// <summary>
        /// Writes both the TextBox and the label. The updating flag around the assignment makes
        /// tb_TextChanged return at once, so this path neither marks the value modified nor runs
        /// auto-complete. Callers raise TextChanged themselves where needed.
        /// </summary>
        internal void SetEditText(string value)
        {
            this.ClearError();
            this.SetUpdatingText(true);
            this.GetTextBox().Text = value;
            this.textLabel.SetText(value);
            this.SetUpdatingText(false);
        }

        /// <summary>
        /// Guarded against re-entry by the refreshing flag and skipped while rebuilding is
        /// suppressed. At design time or during initialization, only the typed prefix is cleared.
        /// Otherwise the combo rebuilds from its list first, and the local items are rebuilt only
        /// if that step did not turn on suppression. With syncText the selection is then re-matched
        /// to the text.
        /// </summary>
        internal void RefreshLayout(bool syncText)
        {
            if (!this.IsRefreshing() && !this.IsRebuildSuppressed())
            {
                this.SetRefreshing(true);
                C1InputPanel inputPanel = this.GetInputComponent().InputPanel;
                if ((inputPanel != null) && !inputPanel.Initializing && !inputPanel.InDesignMode)
                {
                    this.GetComboBox().RebuildItemsFromList();
                    if (!this.IsRebuildSuppressed())
                    {
                        this.RebuildItems();
                    }
                    if (syncText)
                    {
                        this.SyncSelectionWithText();
                    }
                    inputPanel.Invalidate();
                }
                this.SetRefreshing(false);
                if (!this.IsAutoCompleting())
                {
                    this.ResetTypedPrefix();
                }
            }
        }

        /// <summary>
        /// Walks the drop-down host's layout root. Any visible element can become the first or last
        /// visible element, but only visible, enabled ComboOptionPanel elements enter items and the
        /// label list. In Suggest mode the TextBox custom source is detached while the collection
        /// is cleared and refilled, then attached again. The old first and last elements are
        /// cleared first, so an empty root leaves both null.
        /// </summary>
        internal void RebuildItems()
        {
            this.firstVisibleElement = null;
            this.lastVisibleElement = null;
            this.items.Clear();
            if (this.autoCompleteMode == InputAutoCompleteMode.Suggest)
            {
                this.textEntry.EditBox.AutoCompleteCustomSource = null;
            }
            this.autoCompleteList.Clear();
            foreach (InputElement element in this.GetDropDownHost().GetItems())
            {
                if (element.IsVisible())
                {
                    if (this.firstVisibleElement == null)
                    {
                        this.firstVisibleElement = element;
                    }
                    this.lastVisibleElement = element;
                    if (element.IsElementEnabled())
                    {
                        ComboOptionPanel option = element as ComboOptionPanel;
                        if (option != null)
                        {
                            this.items.Add(option);
                            this.autoCompleteList.Add(option.OptionLabel);
                        }
                    }
                }
            }
            if (this.autoCompleteMode == InputAutoCompleteMode.Suggest)
            {
                this.textEntry.EditBox.AutoCompleteCustomSource = this.autoCompleteList;
            }
            this.SetDirty(true);
        }

        internal void SelectItem(ComboOptionPanel item, bool commit)
        {
            this.ChangeSelection(item, commit, false);
        }

        /// <summary>
        /// The highlight follows the selection. A new item writes its label into the text
        /// (committing only when commit is set and the pick is not from the mouse), then raises the
        /// index and value notifications and syncs the list position; a mouse pick is then
        /// validated with its text selected. Picking the current item again rewrites the text only
        /// if it no longer matches the label, and validates a mouse pick only when the value is
        /// modified.
        /// </summary>
        internal void ChangeSelection(ComboOptionPanel item, bool commit, bool fromMouse)
        {
            this.RefreshLayout(false);
            if (!this.IsAutoCompleting())
            {
                this.ResetTypedPrefix();
            }
            if (!object.ReferenceEquals(this.selectedItem, item))
            {
                InputComboBox combo = this.GetComboBox();
                if (!object.ReferenceEquals(this.highlightedItem, item))
                {
                    if (this.highlightedItem != null)
                    {
                        this.highlightedItem.SetPopupVisible(false);
                    }
                    this.HighlightItem(item, true);
                    combo.NotifyHighlightedIndexChanged();
                }
                this.selectedItem = item;
                this.SetValueSynced(false);
                this.ApplySelectedItemText(commit && !fromMouse, true);
                combo.NotifySelectedIndexChanged();
                combo.CheckSelectedValueChanged();
                combo.SyncListPosition();
                if (fromMouse)
                {
                    this.ValidateValue(true);
                }
            }
            else
            {
                string text = (item != null ? item.OptionLabel : string.Empty);
                if (this.GetTextBox().Text != text)
                {
                    this.SetValueSynced(false);
                    this.ApplySelectedItemText(commit && !fromMouse, true);
                }
                if (fromMouse && this.IsModified())
                {
                    this.ValidateValue(true);
                }
            }
        }

        /// <summary>
        /// Data-mapped combos select only an exact, case-sensitive label match. Empty text clears
        /// the selection, and without a match the previous selection stays and is highlighted
        /// again. Unmapped combos always reset the selection, then take the first label that starts
        /// with the text, ignoring case. Example: with items Apple and Apricot and the text "ap",
        /// an unmapped combo selects Apple, while a mapped one keeps its old selection.
        /// Notifications fire only when the reference changes.
        /// </summary>
        internal void SyncSelectionWithText()
        {
            ComboOptionPanel previousSelected = this.selectedItem;
            ComboOptionPanel previousHighlighted = this.highlightedItem;
            if (previousHighlighted != null)
            {
                previousHighlighted.SetPopupVisible(false);
                this.highlightedItem = null;
            }
            string text = this.GetTextBox().Text;
            InputComboBox combo = this.GetComboBox();
            if (combo.UseDataMapping)
            {
                if (string.IsNullOrEmpty(text))
                {
                    this.selectedItem = null;
                }
                else
                {
                    bool found = false;
                    foreach (ComboOptionPanel option in this.items)
                    {
                        if (option.OptionLabel == text)
                        {
                            found = true;
                            this.HighlightItem(option, true);
                            this.selectedItem = option;
                            break;
                        }
                    }
                    if (!found && this.selectedItem != null)
                    {
                        this.HighlightItem(this.selectedItem, true);
                    }
                }
            }
            else
            {
                this.selectedItem = null;
                if (!string.IsNullOrEmpty(text))
                {
                    foreach (ComboOptionPanel option in this.items)
                    {
                        // Compares at most text.Length characters, so a label shorter than the
                        // text never matches: "Ap" does not match the text "Apple".
                        if (string.Compare(option.OptionLabel, 0, text, 0, text.Length, true) == 0)
                        {
                            this.HighlightItem(option, true);
                            this.selectedItem = option;
                            break;
                        }
                    }
                }
            }
            if (!object.ReferenceEquals(previousHighlighted, this.highlightedItem))
            {
                combo.NotifyHighlightedIndexChanged();
            }
            if (!object.ReferenceEquals(previousSelected, this.selectedItem))
            {
                combo.NotifySelectedIndexChanged();
                combo.CheckSelectedValueChanged();
                combo.SyncListPosition();
            }
        }

        /// <summary>
        /// Clears the old item's popup state before storing the new item, and null just removes the
        /// highlight. While the drop-down is open, the scroll target grows to include the nearest
        /// visible element above it when that element is a group header, so the header comes into
        /// view with its first option.
        /// </summary>
        internal void HighlightItem(ComboOptionPanel item, bool scrollIntoView)
        {
            if (this.highlightedItem != null)
            {
                this.highlightedItem.SetPopupVisible(false);
            }
            this.highlightedItem = item;
            if (item != null)
            {
                if (this.DropDownVisible && scrollIntoView)
                {
                    ScrollPanel scrollPanel = this.GetDropDownHost().GetScrollPanelView();
                    Rectangle bounds = item.GetBoundsRelativeTo(scrollPanel);
                    ItemList list = this.GetDropDownHost().GetItems();
                    int index = list.IndexOf(item);
                    while (index > 0)
                    {
                        index--;
                        Element previous = list.GetItem(index);
                        if (previous.IsVisible())
                        {
                            if (!(previous is GroupHeaderElement))
                            {
                                break;
                            }
                            bounds = Rectangle.Union(bounds, previous.GetBoundsRelativeTo(scrollPanel));
                            break;
                        }
                    }
                    scrollPanel.ScrollRectIntoView(bounds);
                }
                item.SetPopupVisible(true);
            }
        }

        /// <summary>
        /// Acts once per unsynced change. It marks the value synced, then writes the selected
        /// label, or empty text when nothing is selected and clearing is allowed, marking it
        /// modified and raising TextChanged only on a real change. With endEdit, EndEdit(true) runs
        /// even if the text did not change.
        /// </summary>
        private void ApplySelectedItemText(bool endEdit, bool clearIfNoSelection)
        {
            if (!this.IsValueSynced())
            {
                this.SetValueSynced(true);
                if (this.selectedItem != null)
                {
                    string text = this.selectedItem.OptionLabel;
                    if (this.GetTextBox().Text != text)
                    {
                        this.SetEditText(text);
                        this.SetModified(true);
                        this.GetInputComponent().RaiseTextChanged();
                    }
                }
                else if (clearIfNoSelection && this.GetTextBox().Text != string.Empty)
                {
                    this.SetEditText(string.Empty);
                    this.SetModified(true);
                    this.GetInputComponent().RaiseTextChanged();
                }
            }
            if (endEdit)
            {
                this.EndEdit(true);
            }
        }

        internal void ResetTypedPrefix()
        {
            this.typedPrefix = string.Empty;
        }

        /// <summary>
        /// An empty or null prefix returns null without refreshing. Otherwise, after a refresh with
        /// a text match, it returns the first item from the start position whose label begins with
        /// the prefix, ignoring case. With fromSelected the scan starts at the selected item
        /// itself, so a selection that still matches is found first.
        /// </summary>
        private ComboOptionPanel FindItem(string prefix, bool fromSelected)
        {
            if (!string.IsNullOrEmpty(prefix))
            {
                this.RefreshLayout(true);
                int start = 0;
                if (fromSelected && this.selectedItem != null)
                {
                    start = Math.Max(0, this.items.IndexOf(this.selectedItem));
                }
                for (int i = start; i < this.items.Count; i++)
                {
                    ComboOptionPanel option = this.items[i];
                    if (string.Compare(option.OptionLabel, 0, prefix, 0, prefix.Length, true) == 0)
                    {
                        return option;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Append completion: it prefers the selected item or a later one whose label starts with
        /// the typed text, then any item from the top. The label replaces the text and the untyped
        /// tail is selected. Example: typing "Ca" with the item "Canada" gives the text "Canada"
        /// with a selection from position 2, length 4, covering "nada".
        /// </summary>
        private bool TryAutoComplete()
        {
            string text = this.GetTextBox().Text;
            ComboOptionPanel option = this.FindItem(text, true);
            if (option == null)
            {
                option = this.FindItem(text, false);
            }
            if (option != null)
            {
                int length = text.Length;
                this.SelectItem(option, false);
                this.GetTextBox().Select(length, this.GetTextBox().Text.Length - length);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fixed-mode incremental search. On a match the prefix is stored, the item is selected
        /// under the auto-completing flag, the drop-down opens in Suggest mode, and the activity
        /// time is stamped. Without a match the selection stays unchanged.
        /// </summary>
        private void SelectByTypedPrefix(string prefix)
        {
            ComboOptionPanel option = this.FindItem(prefix, false);
            if (option != null)
            {
                this.typedPrefix = prefix;
                this.SetAutoCompleting(true);
                this.SelectItem(option, false);
                this.SetAutoCompleting(false);
                if (this.autoCompleteMode == InputAutoCompleteMode.Suggest)
                {
                    this.DropDownVisible = true;
                }
                this.activityTicks = DateTime.UtcNow.Ticks;
            }
        }

        /// <summary>
        /// Measures from the top of the first visible element to the bottom of the pageSize-th
        /// option when the list is longer than a page, and to the bottom of the last visible
        /// element otherwise. Example: with pageSize 8 and 20 options it ends at items[7]'s bottom;
        /// with 5 options it equals GetContentHeight. It returns 0 when nothing is visible.
        /// </summary>
        internal int GetDropDownHeight()
        {
            XView view = this.DropDown.GetContentView();
            if (this.firstVisibleElement != null && this.lastVisibleElement != null)
            {
                int top = view.GetElementBounds(this.firstVisibleElement).Top;
                int bottom;
                if (this.pageSize > 0 && this.pageSize < this.items.Count)
                {
                    bottom = view.GetElementBounds(this.items[this.pageSize - 1]).Bottom;
                }
                else
                {
                    bottom = view.GetElementBounds(this.lastVisibleElement).Bottom;
                }
                return bottom - top;
            }
            return 0;
        }

        /// <summary>
        /// Full height from the first to the last visible element, whatever pageSize is, or 0 when
        /// nothing is visible.
        /// </summary>
        internal int GetContentHeight()
        {
            XView view = this.DropDown.GetContentView();
            if (this.firstVisibleElement != null && this.lastVisibleElement != null)
            {
                int top = view.GetElementBounds(this.firstVisibleElement).Top;
                int bottom = view.GetElementBounds(this.lastVisibleElement).Bottom;
                return bottom - top;
            }
            return 0;
        }

        /// <summary>
        /// Moves the highlight by offset within items and returns the new item. When the move would
        /// leave the list, or the list is empty, the given item is kept and only marked again. An
        /// item not in items starts from -1, so an offset of 1 lands on the first item.
        /// </summary>
        internal ComboOptionPanel MoveHighlight(ComboOptionPanel item, int offset)
        {
            bool moved = false;
            if (this.items.Count > 0)
            {
                int index = this.items.IndexOf(item) + offset;
                if (index >= 0 && index < this.items.Count)
                {
                    item = this.items[index];
                    this.SetHighlightedItem(item);
                    moved = true;
                }
            }
            if (!moved)
            {
                item.SetPopupVisible(true);
            }
            return item;
        }

        /// <summary>
        /// Skipped when HasTextFocus is true or the list is empty. The first item is selected
        /// without committing, and all text is selected.
        /// </summary>
        internal void SelectFirstItem()
        {
            this.RefreshLayout(false);
            if (!this.HasTextFocus() && this.items.Count > 0)
            {
                this.SelectItem(this.items[0], false);
                this.textEntry.SelectAllText();
                this.activityTicks = DateTime.UtcNow.Ticks;
            }
        }

        /// <summary>
        /// Skipped when HasTextFocus is true or the list is empty. The last item is selected
        /// without committing, and all text is selected.
        /// </summary>
        internal void SelectLastItem()
        {
            this.RefreshLayout(false);
            if (!this.HasTextFocus() && this.items.Count > 0)
            {
                this.SelectItem(this.items[this.items.Count - 1], false);
                this.textEntry.SelectAllText();
                this.activityTicks = DateTime.UtcNow.Ticks;
            }
        }

        /// <summary>
        /// Starts from the highlighted item while the drop-down is open, and from the selected item
        /// otherwise. With neither, the first item is chosen. At the end it stays on the last item:
        /// with 3 items and the current one at 2, the next index is 3, which equals Count, so index
        /// 2 is selected again. It returns true whenever an item was selected, even the same one,
        /// and OnMouseWheel passes that result on.
        /// </summary>
        internal bool SelectNextItem()
        {
            bool selected = false;
            this.RefreshLayout(true);
            if (!this.HasTextFocus() && this.items.Count > 0)
            {
                int index = 0;
                ComboOptionPanel current = this.DropDownVisible ? this.highlightedItem : this.selectedItem;
                if (current != null)
                {
                    int next = this.items.IndexOf(current) + 1;
                    if (next < this.items.Count)
                    {
                        index = next;
                    }
                    else if (next == this.items.Count)
                    {
                        index = this.items.Count - 1;
                    }
                }
                this.SelectItem(this.items[index], false);
                this.textEntry.SelectAllText();
                this.activityTicks = DateTime.UtcNow.Ticks;
                selected = true;
            }
            return selected;
        }

        /// <summary>
        /// Same starting rules as SelectNextItem. At the top it stays on item 0, and with no
        /// current item it picks the first item, not the last.
        /// </summary>
        internal bool SelectPreviousItem()
        {
            bool selected = false;
            this.RefreshLayout(true);
            if (!this.HasTextFocus() && this.items.Count > 0)
            {
                int index = 0;
                ComboOptionPanel current = this.DropDownVisible ? this.highlightedItem : this.selectedItem;
                if (current != null)
                {
                    int previous = this.items.IndexOf(current) - 1;
                    if (previous >= 0)
                    {
                        index = previous;
                    }
                }
                this.SelectItem(this.items[index], false);
                this.textEntry.SelectAllText();
                this.activityTicks = DateTime.UtcNow.Ticks;
                selected = true;
            }
            return selected;
        }

        /// <summary>
        /// Moves pageSize items down, clamped to the last item. Example: with pageSize 8 and 20
        /// items, position 15 gives 23, which clamps to 19, while position 3 gives 11. With no
        /// current item the first item is selected.
        /// </summary>
        internal void PageDown()
        {
            this.RefreshLayout(true);
            if (!this.HasTextFocus() && this.items.Count > 0)
            {
                int index = 0;
                ComboOptionPanel current = this.DropDownVisible ? this.highlightedItem : this.selectedItem;
                if (current != null)
                {
                    int next = this.items.IndexOf(current) + this.pageSize;
                    if (next < this.items.Count)
                    {
                        index = next;
                    }
                    else
                    {
                        index = this.items.Count - 1;
                    }
                }
                this.SelectItem(this.items[index], false);
                this.textEntry.SelectAllText();
                this.activityTicks = DateTime.UtcNow.Ticks;
            }
        }

        /// <summary>
        /// Moves pageSize items up, clamped to the first item. Example: with pageSize 8, position 5
        /// gives -3, so index 0 is selected. With no current item the first item is selected.
        /// </summary>
        internal void PageUp()
        {
            this.RefreshLayout(true);
            if (!this.HasTextFocus() && this.items.Count > 0)
            {
                int index = 0;
                ComboOptionPanel current = this.DropDownVisible ? this.highlightedItem : this.selectedItem;
                if (current != null)
                {
                    int previous = this.items.IndexOf(current) - this.pageSize;
                    if (previous >= 0)
                    {
                        index = previous;
                    }
                }
                this.SelectItem(this.items[index], false);
                this.textEntry.SelectAllText();
                this.activityTicks = DateTime.UtcNow.Ticks;
            }
        }

        /// <summary>
        /// Unmodified keys: Return writes the selected label without clearing the text, then closes
        /// when nothing changed, or validates and commits when the text is a valid item. Escape
        /// closes and rolls back, F4 toggles the drop-down, and the arrow and paging keys move the
        /// selection. Home and End act only in fixed mode and stay unhandled in editable mode. With
        /// Alt, Up closes an open drop-down and Down opens a closed one.
        /// </summary>
        internal void HandleNavigationKey(KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None)
            {
                switch (e.KeyCode)
                {
                    case Keys.Return:
                        this.ApplySelectedItemText(false, false);
                        if (!this.IsModified())
                        {
                            this.DropDownVisible = false;
                            this.ResetTypedPrefix();
                        }
                        else if (this.ValidateItemText())
                        {
                            this.ValidateValue(true);
                        }
                        break;
                    case Keys.Escape:
                        this.DropDownVisible = false;
                        this.OnDropDownClosed();
                        break;
                    case Keys.F4:
                        this.DropDownVisible = !this.DropDownVisible;
                        break;
                    case Keys.Up:
                        this.SelectPreviousItem();
                        break;
                    case Keys.Down:
                        this.SelectNextItem();
                        break;
                    case Keys.PageUp:
                        this.PageUp();
                        break;
                    case Keys.PageDown:
                        this.PageDown();
                        break;
                    case Keys.Home:
                        if (!this.IsEditable())
                        {
                            this.SelectFirstItem();
                            e.Handled = true;
                        }
                        return;
                    case Keys.End:
                        if (!this.IsEditable())
                        {
                            this.SelectLastItem();
                            e.Handled = true;
                        }
                        return;
                    default:
                        return;
                }
                e.Handled = true;
                return;
            }
            if (e.Modifiers == Keys.Alt)
            {
                if (this.DropDownVisible)
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        this.DropDownVisible = false;
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // The keyboard-opening flag is set only for the duration of the open call.
                    this.SetOpeningByKeyboard(true);
                    this.DropDownVisible = true;
                    this.SetOpeningByKeyboard(false);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Code 8 in fixed mode, with HasTextFocus false and a non-empty prefix, shortens the
        /// prefix by one and searches again, falling back to the first item when the prefix becomes
        /// empty. Code 9787 is marked handled and dropped. A space with no prefix in fixed mode
        /// opens the drop-down instead of searching. Other characters at or above space either arm
        /// editable-mode completion or extend the fixed-mode prefix search.
        /// </summary>
        internal void HandleTypedCharacter(KeyPressEventArgs e)
        {
            int keyChar = e.KeyChar;
            if (keyChar == 8)
            {
                if (!this.HasTextFocus() && !this.IsEditable() && this.typedPrefix.Length > 0)
                {
                    this.typedPrefix = this.typedPrefix.Substring(0, this.typedPrefix.Length - 1);
                    if (this.typedPrefix.Length == 0)
                    {
                        this.SelectFirstItem();
                    }
                    else
                    {
                        this.SelectByTypedPrefix(this.typedPrefix);
                    }
                    e.Handled = true;
                }
                return;
            }
            if (keyChar == 9787)
            {
                e.Handled = true;
                return;
            }
            if (e.KeyChar == ' ' && !this.IsEditable() && this.typedPrefix.Length == 0)
            {
                if (!this.DropDownVisible)
                {
                    this.DropDownVisible = true;
                }
                e.Handled = true;
                return;
            }
            if (!this.HasTextFocus() && e.KeyChar >= ' ')
            {
                if (this.IsEditable())
                {
                    // The selected tail is cleared under the updating flag, so tb_TextChanged
                    // ignores that deletion and only the inserted character triggers completion.
                    // The key is not marked handled, so the TextBox still inserts the character,
                    // and Append mode arms TryAutoComplete for that change.
                    this.SetUpdatingText(true);
                    this.GetTextBox().SelectedText = string.Empty;
                    this.SetUpdatingText(false);
                    this.SetAutoCompleting(this.autoCompleteMode == InputAutoCompleteMode.Append);
                    return;
                }
                this.SelectByTypedPrefix(this.typedPrefix + e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        private void tb_Click(object sender, EventArgs e)
        {
            this.GetInputComponent().RaiseClick(true);
        }

        private void tb_DoubleClick(object sender, EventArgs e)
        {
            this.GetInputComponent().RaiseDoubleClick(true);
        }

        /// <summary>
        /// Changes made through SetEditText are ignored. An armed completion is disarmed and tried
        /// first; when it selects an item, the text update inside ApplySelectedItemText replaces
        /// the normal path. Otherwise TextChanged is raised, the selection is matched again, and
        /// the value is marked unsynced. The label and the modified flag are updated either way.
        /// </summary>
        private void tb_TextChanged(object sender, EventArgs e)
        {
            if (this.IsUpdatingText())
            {
                return;
            }
            bool completed = false;
            if (this.IsAutoCompleting())
            {
                this.SetAutoCompleting(false);
                completed = this.TryAutoComplete();
            }
            if (!completed)
            {
                this.GetInputComponent().RaiseTextChanged();
                this.SyncSelectionWithText();
                this.SetValueSynced(false);
            }
            this.textLabel.SetText(this.GetTextBox().Text);
            this.SetModified(true);
        }

        /// <summary>
        /// Skipped under flag 1, during suppression, while the drop-down is giving back saved
        /// focus, or when TryFocusPanel returns true. Otherwise TextFocused turns on the hot box style.
        /// Gaining focus through activation or with the drop-down open clears SelectAllOnMouseUp. Gaining it
        /// without a mouse press in the TextBox selects all text now, and gaining it by mouse sets
        /// SelectAllOnMouseUp so that tb_MouseUp selects all after a left-button release.
        /// </summary>
        private void tb_GotFocus(object sender, EventArgs e)
        {
            if (this.IsFlag1() || this.IsSuppressed || (this.DropDown != null && this.DropDown.IsFocusSaved()))
            {
                return;
            }
            if (this.TryFocusPanel())
            {
                return;
            }
            this.SetTextFocused(true);
            this.UpdateStyle();
            if (this.IsActivating() || this.DropDownVisible)
            {
                this.SetSelectAllOnMouseUp(false);
                return;
            }
            if (!InputUtil.IsMouseDownInControl(this.textEntry.EditBox))
            {
                this.textEntry.EditBox.SelectAll();
                return;
            }
            this.SetSelectAllOnMouseUp(true);
        }

        /// <summary>
        /// When no form is active, an open drop-down first releases focus, and LostFocus is raised
        /// here after the hot state is cleared. In every case that passes the first check, the text
        /// selection collapses to position 0.
        /// </summary>
        private void tb_LostFocus(object sender, EventArgs e)
        {
            if (this.IsSuppressed || (this.DropDown != null && this.DropDown.IsFocusSaved()))
            {
                return;
            }

            bool noActiveForm = false;
            if (Form.ActiveForm == null)
            {
                if (this.DropDownVisible)
                {
                    this.DropDown.ReleaseFocus();
                }
                noActiveForm = true;
            }
            this.textEntry.EditBox.Select(0, 0);

            if (this.IsTextFocused())
            {
                this.SetTextFocused(false);
                this.UpdateStyle();
                if (noActiveForm)
                {
                    this.GetInputComponent().RaiseLostFocus();
                }
            }
        }

        private void tb_KeyDown(object sender, KeyEventArgs e)
        {
            this.GetInputComponent().RaiseKeyDown(e);
            if (e.Handled)
            {
                return;
            }

            // Delete with nothing selected and a character after the caret first selects that one
            // character. At the end of the text nothing changes before navigation handling.
            if (this.IsEditable() && e.KeyData == Keys.Delete)
            {
                TextBox textBox = this.GetTextBox();
                if ((textBox.SelectionLength == 0) && (textBox.SelectionStart < textBox.Text.Length))
                {
                    textBox.Select(textBox.SelectionStart, 1);
                }
            }
            this.HandleNavigationKey(e);
        }

        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.GetInputComponent().RaiseKeyPress(e);
            if (e.Handled)
            {
                return;
            }
            this.HandleTypedCharacter(e);
            int keyChar = e.KeyChar;
            // Codes 13 and 27 are marked handled after HandleTypedCharacter, so the TextBox does
            // not process them itself.
            if (keyChar == 13 || keyChar == 27)
            {
                e.Handled = true;
            }
        }

        private void tb_KeyUp(object sender, KeyEventArgs e)
        {
            this.GetInputComponent().RaiseKeyUp(e);
        }

        /// <summary>
        /// Scrolls the open list without changing the selection, by 20 units per event in the
        /// wheel's direction, multiplied by pageSize while Ctrl is held. Example: an offset Y of
        /// 100 with a negative delta becomes 80, or -60 with Ctrl and pageSize 8. Nothing happens
        /// when the popup is missing or hidden, or the list is empty.
        /// </summary>
        internal void OnTextBoxMouseWheel(object sender, MouseEventArgs e)
        {
            ModalElement popup = this.GetDropDownPopup();
            if (popup == null || !popup.Visible || this.items.Count <= 0)
            {
                return;
            }

            int num = (e.Delta < 0) ? -20 : 20;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                num *= this.pageSize;
            }

            ScrollPanel scrollPanel = this.GetDropDownHost().GetScrollPanelView();
            scrollPanel.Offset = new Point(0, scrollPanel.Offset.Y + num);
        }

        private void tb_MouseDown(object sender, MouseEventArgs e)
        {
            this.MouseDownHandler(e, this.GetTextBox());
        }

        private void tb_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseMoveHandler(e, this.GetTextBox());
        }

        private void tb_MouseUp(object sender, MouseEventArgs e)
        {
            this.MouseUpHandler(e, this.GetTextBox());
            // Completes the select-all that tb_GotFocus deferred for mouse-driven focus. SelectAllOnMouseUp is
            // cleared after every button release, so this runs only once.
            if (e.Button == MouseButtons.Left && this.IsSelectAllOnMouseUp())
            {
                this.textEntry.EditBox.SelectAll();
            }
            this.SetSelectAllOnMouseUp(false);
        }
    }
}
