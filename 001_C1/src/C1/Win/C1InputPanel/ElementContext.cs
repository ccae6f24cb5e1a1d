/*
 * Implements the editing part of a date picker: a single-line TextBox whose text is rebuilt from
 * date segments parsed out of a .NET date format string, plus a drop-down button. BuildSegments
 * turns the format into day, month, year, day-name, separator and literal segments, all sharing
 * one DateState that holds the working year, month and day, while _currentDate keeps the last
 * applied date. Keyboard, mouse-wheel and click handlers choose an active segment and let it step
 * or take typed digits or month-name letters; UpdateText then re-renders every segment and
 * highlights the active one. Return, validation or AcceptDate apply the working state through
 * CommitValue and ApplyValue, and Escape or RevertDate restore it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Overlay.Framework;
using System.Text;
using System.Globalization;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Owns the editor, the drop-down button and the segment list. Every segment works on the
    /// single _monthDay instance, so a value committed by one segment is what the others render on
    /// the next UpdateText.
    /// </summary>
    internal class ElementContext : DropDownBase
    {
        private DockPanel _rootPanel;
        private TextEntryElement _editor;
        /// <summary>
        /// Arrow glyph element placed inside Element(); ApplyLayout sizes it from the calendar
        /// glyph and ApplyStyle from its back image.
        /// </summary>
        private DefaultStyledElement _dropDown;
        private HorizontalAlignment _textHorizontalAlignment;
        /// <summary>
        /// Working date being edited. It differs from _currentDate while isDirty is true and is
        /// copied into _currentDate only by ApplyValue.
        /// </summary>
        private DateState _monthDay;
        /// <summary>
        /// Read by OnEditorTextChanged. UpdateText sets it to the requested mode only while the
        /// editor text is being replaced and then puts back User, so User seen in the handler
        /// means the change did not come from UpdateText.
        /// </summary>
        private TextUpdateKind _editorUpdate;
        /// <summary>
        /// Kept in step with _currentSectionIndex; null with index -1 means no segment is active,
        /// and UpdateText then puts the caret at 0.
        /// </summary>
        private DateSegment _currentSection;
        /// <summary>
        /// Raw format string; empty or "d" means the culture's short date pattern, see
        /// BuildSegments.
        /// </summary>
        private string _customFormat = string.Empty;
        /// <summary>
        /// Last applied date, with no time part. ApplyValue, SetDateTimeValue and ResetDate write
        /// it, and UpdateFromDate loads it back into _monthDay.
        /// </summary>
        private DateTime _currentDate = DateTime.Now.Date;
        /// <summary>
        /// Segments in display order. BuildSegments rebuilds the list, and every UpdateText
        /// refreshes each segment's start and length through AppendTo.
        /// </summary>
        private List<DateSegment> _sections = new List<DateSegment>();
        private int _currentSectionIndex = -1;
        /// <summary>
        /// Only stored and returned by GetAllowEmpty and SetAllowEmpty in this class.
        /// </summary>
        private bool _keepEmpty = true;

        #region Construction/destruction

        /// <summary>
        /// Creates the working DateState, which starts empty on DateTime.MinValue with the current
        /// culture; child elements come later from GetColor and the segments from BuildSegments.
        /// </summary>
        internal ElementContext(InputDatePicker owner)
            : base(owner)
        {
            _monthDay = new DateState();
        }

        /// <summary>
        /// Builds the element tree after the base runs: the root dock panel holds Element() docked
        /// right and the editor filling the rest, and the arrow element sits inside Element(). It
        /// then sets up the TextBox and subscribes to all its events.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();
            _rootPanel = new DockPanelWatcher(this);
            _editor = new TextEntryElement(this);
            _dropDown = new DefaultStyledElement();
            this.GetChildren().Add(_rootPanel);
            _rootPanel.AddChild(this.Element, DockStyle.Right);
            _rootPanel.AddChild(_editor, DockStyle.Fill);
            this.Element.GetChildren().Add(_dropDown);

            TextBox editor = _editor.EditBox;
            // Enter, Escape and the arrow keys are handled by OnEditorKeyDown and
            // OnEditorKeyPress, so the TextBox stays single-line and does not take Return or Tab
            // itself.
            editor.MaxLength = 250;
            editor.Multiline = false;
            editor.AcceptsReturn = false;
            editor.AcceptsTab = false;
            editor.TabStop = false;
            editor.Click += this.OnEditorClick;
            editor.DoubleClick += this.OnEditorDoubleClick;
            editor.KeyDown += this.OnEditorKeyDown;
            editor.KeyPress += this.OnEditorKeyPress;
            editor.KeyUp += this.OnEditorKeyUp;
            editor.GotFocus += this.OnEditorGotFocus;
            editor.LostFocus += this.OnEditorLostFocus;
            editor.TextChanged += this.OnEditorTextChanged;
            editor.MouseDown += this.OnEditorMouseDown;
            editor.MouseMove += this.OnEditorMouseMove;
            editor.MouseUp += this.OnEditorMouseUp;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Folds pending segment input into _monthDay with CommitSegment(false), which keeps the
        /// segment active so typing can continue, then adds the time from a matching bound time
        /// picker. An empty state gives DateTime.MinValue plus that time.
        /// </summary>
        internal DateTime GetDateTimeValue()
        {
            if (_currentSection != null)
            {
                _currentSection.CommitSegment(false);
            }
            return _monthDay.ToDateTime().Add(this.GetBoundTime());
        }

        /// <summary>
        /// Unfinished segment input is dropped rather than written over the new value. Only the
        /// date part of value is kept, and UpdateFromDate clears isDirty, so the new value counts
        /// as applied.
        /// </summary>
        internal void SetDateTimeValue(DateTime value)
        {
            this.CommitCurrentSegment(false);
            this.SetValueNull(false);
            _currentDate = value.Date;
            this.UpdateFromDate();
        }

        /// <summary>
        /// Commits the active segment, then returns the working date, or today when the working
        /// state is empty. Unlike GetDateTimeValue, no bound time is added.
        /// </summary>
        internal DateTime GetEffectiveDate()
        {
            this.CommitCurrentSegment(true);
            if (!_monthDay.isEmpty)
            {
                return _monthDay.ToDateTime();
            }
            else
            {
                return DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Puts a date into the working state without applying it. Ignored while IsTextEditing is
        /// true, and when it equals a non-empty working date. ValueChanged makes the text-change handler
        /// refresh an open drop-down and call c(); _currentDate changes only later through
        /// ApplyValue.
        /// </summary>
        internal void SetDateInput(DateTime value)
        {
            if (!this.IsTextEditing())
            {
                if (_monthDay.isEmpty || value != _monthDay.ToDateTime())
                {
                    _monthDay.SetDateParts(value);
                    _monthDay.isEmpty = false;
                    _monthDay.isDirty = true;
                    this.UpdateText(TextUpdateKind.ValueChanged);
                }
            }
        }

        internal DateTime GetBaseDate()
        {
            return _currentDate;
        }

        /// <summary>
        /// Unless bv() or IsTextFocused() is true or the drop-down is open, the answer comes from b0()
        /// rather than from _monthDay, so the working empty flag counts only while one of those
        /// states holds.
        /// </summary>
        internal bool IsEmptyDate()
        {
            if (!IsEditing() && !IsTextFocused() && !this.DropDownVisible)
            {
                return this.IsValueNull();
            }
            return _monthDay.isEmpty;
        }

        /// <summary>
        /// Discards the active segment's input, then reloads the text from _currentDate. When b0()
        /// reports true and setEmpty is false, _currentDate is first replaced by today's date.
        /// </summary>
        internal void ResetDate(bool setEmpty)
        {
            this.CommitCurrentSegment(false);
            if (this.IsValueNull() && !setEmpty)
            {
                _currentDate = DateTime.Now.Date;
            }
            this.SetValueNull(setEmpty);
            this.UpdateFromDate();
        }

        internal string GetFormatText()
        {
            return _customFormat;
        }

        /// <summary>
        /// Null is stored as an empty string and nothing happens unless the text changes. Segments
        /// are rebuilt at once unless the component is initializing; BuildSegments also runs from
        /// OnFocusLost.
        /// </summary>
        internal void SetFormatText(string value)
        {
            if (value == null)
            {
                value = string.Empty;
            }
            if (value != _customFormat)
            {
                _customFormat = value;
                if (!this.GetInputComponent().Initializing)
                {
                    this.BuildSegments();
                }
                this.GetDatePicker().RaiseFormatChanged();
            }
        }

        internal HorizontalAlignment GetTextAlignment()
        {
            return _textHorizontalAlignment;
        }

        /// <summary>
        /// Only a real change triggers RefreshPanel; the alignment reaches the editor style in
        /// ApplyLayout and ApplyStyle.
        /// </summary>
        internal void SetTextAlignment(HorizontalAlignment value)
        {
            if (_textHorizontalAlignment != value)
            {
                _textHorizontalAlignment = value;
                this.RefreshPanel();
            }
        }

        internal bool GetAllowEmpty()
        {
            return _keepEmpty;
        }

        internal void SetAllowEmpty(bool value)
        {
            _keepEmpty = value;
        }

        /// <summary>
        /// The DateState's cloned format info of the current culture, replaced each time
        /// BuildSegments runs.
        /// </summary>
        internal DateTimeFormatInfo GetDateFormatInfo()
        {
            return _monthDay.GetFormatInfo();
        }

        internal TextBox GetTextBox()
        {
            return _editor.EditBox;
        }

        /// <summary>
        /// Returns the editor's IsReadOnly result. While it is true, stepping, segment navigation,
        /// typed segment input and EnsureValue all do nothing.
        /// </summary>
        internal bool IsTextEditing()
        {
            return _editor.IsReadOnly;
        }

        internal void SetTextEditable(bool value)
        {
            _editor.IsForegroundOwnedByApp(value);
        }

        internal String GetTextValue()
        {
            return _editor.ContentText;
        }

        internal void SetTextValue(String value)
        {
            _editor.LoadBitmap(value);
        }

        /// <summary>
        /// Reports the root panel height, or -1 when the height is fixed; SetSelectionStart writes
        /// the height. SelectionLength and SetSelectionLength do the same with the width.
        /// </summary>
        internal override int SelectionStart()
        {
            if (!_rootPanel.IsHeightFixed())
            {
                return _rootPanel.GetHeight();
            }
            return -1;
        }

        internal override void SetSelectionStart(int value)
        {
            _rootPanel.SetHeight(value);
        }

        internal override int SelectionLength()
        {
            if (!_rootPanel.IsWidthFixed())
            {
                return _rootPanel.GetWidth();
            }
            return -1;
        }

        internal override void SetSelectionLength(int value)
        {
            _rootPanel.SetWidth(value);
        }

        internal override Element GetElement()
        {
            return _rootPanel;
        }

        /// <summary>
        /// Always false whatever the date holds; emptiness of the date is reported by IsEmptyDate.
        /// </summary>
        internal override bool IsEmpty()
        {
            return false;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// GetItemsWrapper casts Items() back to ElementWrapper, so the type created here must stay
        /// ElementWrapper.
        /// </summary>
        internal override PanelElementBase CreateItems()
        {
            return new ElementWrapper(this);
        }

        internal override ActivePopupTracker CreateDropDown()
        {
            return new DatePickerPopup(this);
        }

        /// <summary>
        /// Resolves theme colours by element name; each handled name returns true and any other
        /// name returns false. Disabled colours win whenever IsEnabledInHierarchy returns false, and
        /// the border turns hot while the root panel has IsLayoutRequested set, IsTextFocused is set or
        /// the drop-down is open.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext context, Element element)
        {
            InputStyle font = ((InputPanelStyleSet)context.GetStyleSet()).GetInputStyle();
            StyleColorSet colorSet = font.ColorSet;
            ToggleTouchHandler ownerPanel = this.Element;
            switch (context.GetStyleName())
            {
                case "BoxElement":
                    context.SetBorder(new BoxEdges(1, 1, 1, 1));
                    if (!this.IsEnabledInHierarchy())
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxDisabledBorder));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
                        return true;
                    }
                    if (_rootPanel.IsLayoutRequested() || this.IsTextFocused() || this.DropDownVisible)
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxHotBorder));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
                    }
                    else
                    {
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxBorder));
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
                    }
                    return true;

                case "ComboTextBox":
                    if (!this.IsEnabledInHierarchy())
                    {
                        context.SetForeColor(colorSet[StyleColor.BoxDisabledText]);
                        context.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
                        return true;
                    }
                    context.SetForeColor(this.GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.BoxText]));
                    context.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
                    return true;

                // With the drop-down open the button shows the pressed brush. Otherwise the hot
                // brush and a one-pixel left border are set only while the owner element has
                // IsLayoutRequested set, and nothing is set in the remaining case.
                case "DatePickerDropDown":
                    if (this.DropDownVisible)
                    {
                        context.SetBackground(font.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
                        return true;
                    }
                    if (ownerPanel.IsLayoutRequested())
                    {
                        context.SetBorder(new BoxEdges(1, 0, 0, 0));
                        context.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxHotBorder));
                        context.SetBackground(font.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
                    }
                    return true;

                case "DropDownArrow":
                    // Fixed priority: an open drop-down gives the pressed colour before the
                    // disabled check, disabled comes before hot, and the plain arrow colour is
                    // last.
                    StyleColor arrowColor;
                    if (this.DropDownVisible)
                    {
                        arrowColor = StyleColor.ArrowPressed;
                    }
                    else if (!ownerPanel.IsEnabledInHierarchy())
                    {
                        arrowColor = StyleColor.ArrowDisabled;
                    }
                    else if (ownerPanel.IsLayoutRequested())
                    {
                        arrowColor = StyleColor.ArrowHot;
                    }
                    else
                    {
                        arrowColor = StyleColor.Arrow;
                    }
                    context.SetImage(font.GlyphSet.GetColored(StyleGlyph.CalendarDropDown, colorSet[arrowColor], false));
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Theme-based styling path; when cf() is false it calls m(true) and fixes Element()'s
        /// width. Text alignment maps Left to NotSet, Right to Far and anything else, Center here,
        /// to Near.
        /// </summary>
        internal override void ApplyLayout(InputPanelStyleSet styles)
        {
            if (!this.IsCustomStyled())
            {
                this.SetCustomStyled(true);
                this.Element.SetFlag(StateFlags.WidthFixed, true);
            }
            InputStyle font = styles.GetInputStyle();
            StyleOverrides style = this.GetInputComponent().Style;
            this.SetStyle(style.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.TopAlignedContents)));
            _rootPanel.SetStyle(styles.GetCoreStyle(XCoreStyles.BoxElement));
            BoxStyle textStyle = style.ApplyFontAndUnderline(styles.GetElementStyle(XElementStyles.ComboTextBox), true);
            switch (_textHorizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    textStyle.HorizontalAlign = BoxAlignment.NotSet;
                    break;
                case HorizontalAlignment.Right:
                    textStyle.HorizontalAlign = BoxAlignment.Far;
                    break;
                default:
                    textStyle.HorizontalAlign = BoxAlignment.Near;
                    break;
            }
            _editor.SetStyle(textStyle);
            this.Element.SetStyle(styles.GetElementStyle(XElementStyles.DatePickerDropDown));
            _dropDown.SetStyle(styles.GetCoreStyle(XCoreStyles.DropDownArrow));
            // The arrow size is the style's ExpandSize of the calendar glyph size, so padding in
            // the DropDownArrow style enlarges the button.
            _dropDown.SetSize(_dropDown.GetStyle().ExpandSize(font.GlyphSet.GetSize(StyleGlyph.CalendarDropDown)));
        }

        /// <summary>
        /// Core-style path and counterpart of ApplyLayout: it calls m(false), builds the text area
        /// from a clone of the component style, gives Element() a fixed width of 30 and sizes the
        /// arrow from its back image.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext styles)
        {
            this.SetCustomStyled(false);
            StyleOverrides style = this.GetInputComponent().Style;
            this.SetStyle(style.ApplyToAllStyles(styles.GetStyle(CoreStyles.TopAlignedElement)));
            this.GetPadding();
            _rootPanel.SetStyle(styles.GetStyle(CoreStyles.OuterElement));
            StyleOverrides temp = style.Clone();
            // The text area is always vertically near-aligned; only the horizontal alignment
            // follows _textHorizontalAlignment, with Left, Center and Right mapped to Near, Center
            // and Far.
            temp.VerticalAlignment = InputContentAlignment.Near;
            switch (this.GetTextAlignment())
            {
                case HorizontalAlignment.Left:
                    temp.HorizontalAlignment = InputContentAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    temp.HorizontalAlignment = InputContentAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    temp.HorizontalAlignment = InputContentAlignment.Far;
                    break;
            }
            BoxStyle boxStyle = temp.ApplyToAllStyles(styles.GetStyle(ComboBoxStyles.TextArea));
            boxStyle.Border = styles.TextBorder();
            boxStyle.DisabledStyle.Border = styles.TextBottomBorder();
            boxStyle.HotStyle.Border = styles.TextHotBorder();
            _editor.SetStyle(boxStyle);
            boxStyle = styles.GetStyle(CoreStyles.DropDownDateElement).CloneStyle();
            boxStyle.Border = styles.DropDownBorder();
            boxStyle.HotStyle.Border = styles.DropDownLeftBorder();
            boxStyle.PressedStyle.Border = styles.DropDownTopBorder();
            boxStyle.DisabledStyle.Border = styles.DropDownBottomBorder();
            this.Element.SetStyle(boxStyle);
            this.Element.SetWidth(30);
            _dropDown.SetStyle(styles.GetStyle(CoreStyles.DropDownDateArrow));
            _dropDown.SetSize(_dropDown.GetStyle().BackImage.Size);
        }

        /// <summary>
        /// When cf() is true the state colours come from ApplyStyleElement at paint time, so a
        /// repaint is enough. Otherwise borders and editor fill are swapped here between the hot
        /// set (IsLayoutRequested, IsTextFocused or an open drop-down) and the normal set, and only when
        /// the panel and both styles exist.
        /// </summary>
        internal override void UpdateStyle()
        {
            if (this.IsCustomStyled())
            {
                this.Invalidate();
            }
            else
            {
                BoxStyle dropDownStyle = this.Element.GetStyle();
                BoxStyle editorStyle = _editor.GetStyle();
                C1InputPanel control = this.GetInputComponent().InputPanel;
                if (((control != null) && (dropDownStyle != null)) && (editorStyle != null))
                {
                    CoreStyleContext temp = control.XInputPanel.GetDefaultStyleSet();
                    BoxStyle textArea = temp.GetStyle(ComboBoxStyles.TextArea);
                    if ((_rootPanel.IsLayoutRequested() || this.IsTextFocused()) || this.DropDownVisible)
                    {
                        dropDownStyle.Border = temp.DropDownHotBorder();
                        editorStyle.Border = temp.TextHotBorder();
                        editorStyle.FillBrush = textArea.HotStyle.FillBrush;
                    }
                    else
                    {
                        dropDownStyle.Border = temp.DropDownBorder();
                        editorStyle.Border = temp.TextBorder();
                        editorStyle.FillBrush = textArea.FillBrush;
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// _editor is null until GetColor has run. A repaint is requested only when the incoming
        /// Enabled bit differs from the current IsElementEnabled() value.
        /// </summary>
        protected override void OnStateChanged(StateFlags flags)
        {
            if (_editor != null)
            {
                if (this.IsElementEnabled() != ((flags & StateFlags.Enabled) == StateFlags.Enabled))
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// The active segment is committed first so typed digits count. Validation runs only for a
        /// dirty date or when bf() is true; ah(false) is called before the base raises it and
        /// ah(true) on cancel, leaving the unapplied date in the editor. Without a cancel, a dirty
        /// date is applied.
        /// </summary>
        public override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            this.CommitCurrentSegment(true);
            if (_monthDay.isDirty || this.IsValidationPending())
            {
                this.SetValidationPending(false);
                base.OnValidating(e);
                if (e.Cancel)
                {
                    this.SetValidationPending(true);
                    return;
                }
                if (_monthDay.isDirty)
                {
                    this.ApplyValue();
                }
            }
        }

        /// <summary>
        /// While IsTextEditing is false, arrow, Delete, Home and End keys return true without the
        /// base; these are the keys OnEditorKeyDown acts on under that condition. With IsTextFocused set
        /// and a dirty date, Return and Escape also return true, matching the commit and revert
        /// branches there.
        /// </summary>
        public override bool OnProcessKey(Keys keyData)
        {
            if (!this.IsTextEditing())
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Left:
                    case Keys.Right:
                    case Keys.Delete:
                    case Keys.Home:
                    case Keys.End:
                        return true;
                }
            }
            if (this.IsTextFocused())
            {
                if (_monthDay.isDirty)
                {
                    if ((keyData == Keys.Return) || (keyData == Keys.Escape))
                    {
                        return true;
                    }
                }
            }
            return base.OnProcessKey(keyData);
        }

        /// <summary>
        /// Commits the active segment first, so the working date is complete before
        /// InnerElement().a(true) and the base open run.
        /// </summary>
        internal override void OpenDropDownPanel()
        {
            this.CommitCurrentSegment(true);
            this.GetItemsWrapper().InnerElement().Rebuild(true);
            base.OpenDropDownPanel();
        }

        internal override void OnDropDownOpened()
        {
            base.OnDropDownOpened();
            this.GetItemsWrapper().InnerElement().FocusInView();
            this.UpdateStyle();
        }

        /// <summary>
        /// After the popup closes the whole text is selected and the style recomputed, since an
        /// open drop-down no longer forces the hot border.
        /// </summary>
        internal override void EndPopup()
        {
            base.EndPopup();
            _editor.SelectAllText();
            this.UpdateStyle();
        }
        /// <summary>
        /// y() runs only when there is no drop-down or it has not saved the focus; the TextBox is
        /// focused in every case. OnDeactivated applies the same test before v().
        /// </summary>
        public override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            if ((this.DropDown == null) || (this.DropDown.IsFocusSaved() == false))
            {
                this.GetInputComponent().RaiseGotFocus();
            }
            _editor.EditBox.Focus();
        }
        public override void OnDeactivated(EventArgs e)
        {
            if ((this.DropDown == null) || (this.DropDown.IsFocusSaved() == false))
            {
                this.GetInputComponent().RaiseLostFocus();
            }
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Driven by Delta: a negative wheel delta steps the active segment down, a positive one
        /// up, and zero is not handled. Stepping is refused while IsTextEditing is true.
        /// </summary>
        internal override bool HandleMouseDown(MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                return this.DecrementSegment();
            }
            if (e.Delta > 0)
            {
                return this.IncrementSegment();
            }
            return false;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Rebuilding re-reads the current culture and leaves no segment active, so uncommitted
        /// segment input is not carried over.
        /// </summary>
        internal override void OnFocusLost()
        {
            this.BuildSegments();
        }

        /// <summary>
        /// Drop-down counterpart of Return: closes the popup, commits the segment and, only when
        /// the date changed, runs CommitValue with the text selected.
        /// </summary>
        internal void AcceptDate()
        {
            this.DropDownVisible = false;
            this.CommitCurrentSegment(true);
            if (_monthDay.isDirty)
            {
                this.CommitValue(true);
            }
        }

        /// <summary>
        /// Drop-down counterpart of Escape: closes the popup, drops unfinished segment input and,
        /// if the date changed, reloads _currentDate. CommitValue(false) then runs only when bf()
        /// is true, without applying the working date.
        /// </summary>
        internal void RevertDate()
        {
            this.DropDownVisible = false;
            this.CommitCurrentSegment(false);
            if (_monthDay.isDirty)
            {
                this.RestoreValue();
                if (this.IsValidationPending())
                {
                    this.CommitValue(false);
                }
            }
        }
        #endregion

        #region Controls
        private ElementWrapper GetItemsWrapper()
        {
            return (ElementWrapper)this.Items;
        }

        private InputDatePicker GetDatePicker()
        {
            return (InputDatePicker)this.GetInputComponent();
        }
        #endregion

        /// <summary>
        /// Finds the first active binding of this component's BoundValue or Value property, then
        /// scans the panel items for an InputTimePicker whose BoundValue is bound to the same data
        /// source object, compared by reference, and the same member. The first such picker with a
        /// non-null value supplies r(); in every other case the result is TimeSpan.Zero, so the
        /// date stays at midnight.
        /// </summary>
        TimeSpan GetBoundTime()
        {
            System.Windows.Forms.ControlBindingsCollection bindingsCollection = this.GetInputComponent().DataBindings;
            object dataSource = null;
            string bindingMember = null;
            foreach (Binding binding in bindingsCollection)
            {
                if (binding.IsBinding)
                {
                    if (binding.PropertyName == "BoundValue" || binding.PropertyName == "Value")
                    {
                        dataSource = binding.DataSource;
                        BindingMemberInfo bindingMemberInfo = binding.BindingMemberInfo;
                        bindingMember = bindingMemberInfo.BindingMember;
                        if (dataSource != null && bindingMember != null)
                            break;
                    }
                }
            }
            if (dataSource != null && bindingMember != null)
            {
                var panel = GetInputComponent().InputPanel;
                if (panel != null)
                {
                    for (int i = 0; i < panel.Items.Count; i++)
                    {
                        InputTimePicker timePicker = panel.Items[i] as InputTimePicker;
                        if (timePicker != null)
                        {
                            bool bound = false;
                            bindingsCollection = timePicker.DataBindings;
                            foreach (Binding binding in bindingsCollection)
                            {
                                if ((binding.PropertyName == "BoundValue" && binding.IsBinding))
                                {
                                    object boundValue = binding.DataSource;
                                    string boundName = binding.BindingMemberInfo.BindingMember;
                                    if (Object.ReferenceEquals(boundValue, dataSource) && boundName == bindingMember)
                                    {
                                        bound = true;
                                        break;
                                    }
                                }
                            }
                            if (bound && !timePicker.ValueIsNull)
                            {
                                return timePicker.XInputTimePicker.CurrentTimeOfDay;
                            }
                        }
                    }
                }
            }
            return TimeSpan.Zero;
        }
        /// <summary>
        /// Fills an empty working state with today's date and marks it dirty, returning true only
        /// then. Callers use the result so the first Up or Down on an empty field shows today
        /// instead of stepping away from it. Nothing happens while IsTextEditing is true.
        /// </summary>
        bool EnsureValue()
        {
            bool alterValue = false;
            if (this._monthDay.isEmpty)
            {
                if (!this.IsTextEditing())
                {
                    _monthDay.SetDateParts(DateTime.Now);
                    _monthDay.isEmpty = false;
                    _monthDay.isDirty = true;
                    alterValue = true;
                }
            }
            return alterValue;
        }

        /// <summary>
        /// SetDateAndEmpty also clears isDirty, so any unapplied edit is discarded; the empty flag
        /// comes from b0().
        /// </summary>
        void UpdateFromDate()
        {
            _monthDay.SetDateAndEmpty(this._currentDate, this.IsValueNull());
            this.UpdateText(TextUpdateKind.ValueChanged);
        }

        /// <summary>
        /// Rebuilds the editor text from the segments, each AppendTo recording its start and
        /// length, then selects the active segment's range so it shows highlighted, or puts the
        /// caret at 0. An empty working state gives an empty string and leaves the selection
        /// untouched.
        /// </summary>
        void UpdateText(TextUpdateKind mode)
        {
            if (_monthDay.isEmpty)
            {
                this._editorUpdate = mode;
                _editor.LoadImage(string.Empty);
                this._editorUpdate = TextUpdateKind.User;
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                for (int index = 0; index < _sections.Count; index++)
                {
                    _sections[index].AppendTo(builder);
                }
                this._editorUpdate = mode;
                _editor.LoadImage(builder.ToString());
                this._editorUpdate = TextUpdateKind.User;
                if (_currentSection != null)
                {
                    this.GetTextBox().Select(_currentSection.start, _currentSection.length);
                }
                else
                {
                    this.GetTextBox().Select(0, 0);
                }
            }
        }

        /// <summary>
        /// With nothing active, the first selectable segment is chosen. If EnsureValue has just
        /// created today's date, the step is skipped: on an empty field the first Up shows today
        /// and the second moves the first segment up by one. Returns false only when IsTextEditing
        /// blocks stepping.
        /// </summary>
        bool IncrementSegment()
        {
            bool handled = false;
            if (!this.IsTextEditing())
            {
                bool valueCreated = this.EnsureValue();
                if (_currentSection == null)
                {
                    this.SelectFirstSegment();
                }
                if ((!valueCreated && (_currentSection != null)))
                {
                    _currentSection.Increment();
                }
                this.UpdateText(TextUpdateKind.ValueChanged);
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// Mirror of IncrementSegment using Decrement, with the same first-step rule on an empty
        /// field.
        /// </summary>
        bool DecrementSegment()
        {
            bool handled = false;
            if (!this.IsTextEditing())
            {
                bool valueCreated = this.EnsureValue();
                if (_currentSection == null)
                {
                    this.SelectFirstSegment();
                }
                if ((!valueCreated && (_currentSection != null)))
                {
                    _currentSection.Decrement();
                }
                this.UpdateText(TextUpdateKind.ValueChanged);
                handled = true;
            }
            return handled;
        }

        /// <summary>
        /// EndSegment(true) writes the pending input into _monthDay; with false the pending input
        /// is dropped. Either way no segment remains active.
        /// </summary>
        void CommitCurrentSegment(bool commit)
        {
            if (_currentSection != null)
            {
                _currentSection.EndSegment(commit);
                _currentSection = null;
            }
        }

        /// <summary>
        /// Activates the first segment with IsSelected set; only day, month and year segments set
        /// it. This does not commit the previously active segment, so callers end it first. With no
        /// selectable segment nothing is active afterwards.
        /// </summary>
        void SelectFirstSegment()
        {
            for (int index = 0; index < _sections.Count; index++)
            {
                _currentSection = _sections[index];
                if (_currentSection.IsSelected())
                {
                    this._currentSectionIndex = index;
                    _currentSection.BeginSegment();
                    return;
                }
            }
            _currentSectionIndex = -1;
            _currentSection = null;
        }

        /// <summary>
        /// Same as SelectFirstSegment, scanning from the end.
        /// </summary>
        void SelectLastSegment()
        {
            for (int index = _sections.Count - 1; index >= 0; index--)
            {
                _currentSection = _sections[index];
                if (_currentSection.IsSelected())
                {
                    this._currentSectionIndex = index;
                    _currentSection.BeginSegment();
                    return;
                }
            }
            this._currentSectionIndex = -1;
            this._currentSection = null;
        }

        /// <summary>
        /// Moves to the next selectable segment after the active one, committing the old one first.
        /// With wrap, the last segment moves to the first, and with no active segment wrap picks
        /// the last one. Without wrap and no later segment the active segment stays as it is.
        /// </summary>
        void SelectNextSegment(bool wrap)
        {
            if (_currentSection != null)
            {
                for (int index = _currentSectionIndex + 1; index < _sections.Count; index++)
                {
                    if (_sections[index].IsSelected())
                    {
                        this.CommitCurrentSegment(true);
                        _currentSection = _sections[index];
                        this._currentSectionIndex = index;
                        _currentSection.BeginSegment();
                        return;
                    }
                }
            }
            if (wrap)
            {
                if (_currentSection != null)
                {
                    this.CommitCurrentSegment(true);
                    this.SelectFirstSegment();
                    return;
                }
                SelectLastSegment();
            }
        }

        /// <summary>
        /// Mirror of SelectNextSegment: moves backwards, wraps from the first to the last, and with
        /// no active segment and wrap picks the first one.
        /// </summary>
        void SelectPreviousSegment(bool wrap)
        {
            if (_currentSection != null)
            {
                for (int index = _currentSectionIndex - 1; index >= 0; index--)
                {
                    if (_sections[index].IsSelected())
                    {
                        this.CommitCurrentSegment(true);
                        _currentSection = _sections[index];
                        this._currentSectionIndex = index;
                        _currentSection.BeginSegment();
                        return;
                    }
                }
            }
            if (wrap)
            {
                if (_currentSection != null)
                {
                    this.CommitCurrentSegment(true);
                    this.SelectLastSegment();
                    return;
                }
                SelectFirstSegment();
            }
        }
        /// <summary>
        /// Maps a caret position to a segment by summing lengths from 0: the first selectable
        /// segment whose end is at or past the position wins. Example: "03/15/2024" from MM/dd/yyyy
        /// has ends 2, 3, 5, 6 and 10, so position 4 passes month and separator and lands on the
        /// day. A position past every selectable segment leaves the active one unchanged.
        /// </summary>
        void SelectSegmentAt(int position)
        {
            int offset = 0;
            for (int index = 0; index < _sections.Count; index++)
            {
                DateSegment segment = _sections[index];
                offset += segment.length;
                if (((position <= offset) && segment.IsSelected()))
                {
                    // Clicking inside the active segment keeps it, so digits typed so far are not
                    // committed.
                    if (object.ReferenceEquals(segment, _currentSection))
                    {
                        break;
                    }
                    this.CommitCurrentSegment(true);
                    _currentSection = segment;
                    this._currentSectionIndex = index;
                    _currentSection.BeginSegment();
                    break;
                }
            }
            this.UpdateText(TextUpdateKind.TextOnly);
        }

        /// <summary>
        /// Acts only while the drop-down is open, so the popup follows edits made in the text.
        /// </summary>
        void UpdateDropDownDate()
        {
            if (this.DropDownVisible)
            {
                this.GetItemsWrapper().InnerElement().Rebuild(true);
                this.DropDown.UpdateStyle();
            }
        }

        /// <summary>
        /// Passes a cancelable argument to b(e); a cancel calls ah(true) and returns, leaving the
        /// date unapplied. Otherwise, with selectAll, the working date is applied and the text
        /// selected, and f(EventArgs.Empty) is raised whether or not selectAll was set.
        /// </summary>
        void CommitValue(bool selectAll)
        {
            this.SetValidationPending(false);
            CancelEventArgs e = new CancelEventArgs(false);
            this.GetInputComponent().RaiseValidating(e);
            if (e.Cancel)
            {
                this.SetValidationPending(true);
                return;
            }
            if (selectAll)
            {
                this.ApplyValue();
                this.GetTextBox().SelectAll();
            }
            this.GetInputComponent().RaiseValidated(EventArgs.Empty);
        }

        /// <summary>
        /// Copies the working date into _currentDate, DateTime.MinValue when empty, calls ae with
        /// the empty flag, clears isDirty and re-renders with TextOnly so the text-change handler does
        /// no more, then calls ab().
        /// </summary>
        void ApplyValue()
        {
            this.SetValueNull(_monthDay.isEmpty);
            _currentDate = _monthDay.ToDateTime();
            _monthDay.isDirty = false;
            this.UpdateText(TextUpdateKind.TextOnly);
            this.GetInputComponent().RaiseChangeCommitted();
        }

        /// <summary>
        /// Discards the working date by reloading _currentDate, which also clears isDirty, then
        /// calls w() and selects the whole text.
        /// </summary>
        void RestoreValue()
        {
            this.UpdateFromDate();
            this.GetInputComponent().RaiseChangeCanceled();
            this.GetTextBox().SelectAll();
        }

        /// <summary>
        /// Parses the format into segments. Single-letter standard formats are first expanded to
        /// the culture's patterns: empty or "d" short date, "D" long date, "m" or "M" month-day,
        /// "y" or "Y" year-month; any other string is read as a custom pattern. Afterwards no
        /// segment is active and the text is re-rendered.
        /// </summary>
        void BuildSegments()
        {
            _monthDay.SetCulture(CultureInfo.CurrentCulture);
            GetDatePicker().RaisePrepareDateFormat();
            String format = this._customFormat;
            // Set only while a month run is parsed, recording whether a day or a year segment
            // comes before the month. Day and month segments use them to decide which months or
            // years to search when a day does not fit.
            _monthDay.hasDaySegment = false;
            _monthDay.hasYearSegment = false;
            if ((format.Length == 0) || (format == "d"))
            {
                format = _monthDay.GetFormatInfo().ShortDatePattern;
            }
            else if (format == "D")
            {
                format = _monthDay.GetFormatInfo().LongDatePattern;
            }
            else if (format == "m" || format == "M")
            {
                format = _monthDay.GetFormatInfo().MonthDayPattern;
            }
            else if (format == "y" || format == "Y")
            {
                format = _monthDay.GetFormatInfo().YearMonthPattern;
            }
            // The pattern is consumed from the front; remaining tracks its length and every pass
            // removes count characters, always at least one.
            StringBuilder pattern = new StringBuilder(format);
            StringBuilder literal = new StringBuilder(30);
            _sections.Clear();
            int remaining = pattern.Length;
            while (remaining > 0)
            {
                // A leading % is dropped only before d, D, m, M, y or Y, so "%d" parses like a
                // lone d.
                if (pattern[0] == '%')
                {
                    if (remaining > 1)
                    {
                        if (pattern[1] == 'd' || pattern[1] == 'D' || pattern[1] == 'm' || pattern[1] == 'M' || pattern[1] == 'y' || pattern[1] == 'Y')
                        {
                            pattern.Remove(0, 1);
                            remaining--;
                        }
                    }
                }
                int count = 1;
                DateSegment segment = null;
                switch (pattern[0])
                {
                    // 'd' runs have no length cap: one or two letters give a numeric day, two
                    // meaning zero-padded; three give the abbreviated day name and four or more
                    // the full name.
                    case 'd':
                        while (count < remaining)
                        {
                            if (pattern[count] != 'd')
                            {
                                break;
                            }
                            count++;
                        }
                        if (count < 3)
                        {
                            segment = new DaySegment(count == 2);
                            break;
                        }
                        segment = new DayNameSegment(count == 3);
                        break;

                    // 'M' runs stop at four letters: M and MM are numeric, MM padded; MMM is the
                    // abbreviated name and MMMM the full name. A fifth M starts a new segment.
                    case 'M':
                        while (count < remaining)
                        {
                            if (count >= 4)
                                break;
                            if (pattern[count] != 'M')
                            {
                                break;
                            }
                            count++;
                        }
                        if (count < 3)
                        {
                            segment = new MonthSegment(true, count > 1, false);
                        }
                        else
                        {
                            segment = new MonthSegment(false, false, count == 3);
                        }
                        // Example: in "dd/MM/yyyy" the day is already in the list when MM is
                        // reached, so hasDaySegment becomes true and hasYearSegment stays false;
                        // "yyyy-MM-dd" gives the reverse.
                        for (int index = 0; index < this._sections.Count; index++)
                        {
                            if (_sections[index] is DaySegment)
                            {
                                _monthDay.hasDaySegment = true;
                            }
                            if (_sections[index] is YearSegment)
                            {
                                _monthDay.hasYearSegment = true;
                            }
                        }
                        break;

                    // 'y' runs stop at four letters: y gives an unpadded two-digit year, yy a
                    // padded one and yyyy four digits. A run of three is cut to two, so only two
                    // letters are consumed here and the third y is parsed on the next pass.
                    case 'y':
                        while (count < remaining)
                        {
                            if (count >= 4)
                                break;
                            if (pattern[count] != 'y')
                            {
                                break;
                            }
                            count++;
                        }
                        if (count == 3)
                        {
                            count = 2;
                        }
                        if (count < 4)
                        {
                            segment = new YearSegment(false, count > 1);
                            break;
                        }
                        segment = new YearSegment(true, false);
                        break;

                    // '/' renders the culture's date separator at display time, not a literal
                    // slash.
                    case '/':
                        segment = new SeparatorSegment();
                        break;
                    // Anything else is literal text up to the next d, M, y, '/' or '%'. A
                    // backslash takes the following character as-is, and text in double or single
                    // quotes is copied without the quotes. Example: in "d 'de' MMMM" the run "
                    // 'de' " becomes the literal " de ". The first character is always consumed,
                    // so letters such as a D left after a '%' still make progress.
                    default:
                        literal.Length = 0;
                        count = 0;
                        while (count < remaining)
                        {
                            char current = pattern[count];
                            if (count > 0 && (current == 'd' || current == 'M' || current == 'y' || current == '/' || current == '%')) break;
                            count++;
                            if (current == '\\' && count < remaining)
                            {
                                literal.Append(pattern[count]);
                                count++;
                            }
                            else if (current == '"')
                            {
                                while ((count < remaining) && (pattern[count] != '"'))
                                {
                                    literal.Append(pattern[count++]);
                                }
                                if (count < remaining)
                                {
                                    count++;
                                }
                            }
                            else if (current == '\'')
                            {
                                while ((count < remaining) && (pattern[count] != '\''))
                                {
                                    literal.Append(pattern[count++]);
                                }
                                if (count < remaining)
                                {
                                    count++;
                                }
                            }
                            else
                            {
                                literal.Append(current);
                            }
                        }
                        segment = new LiteralSegment(literal.ToString());
                        break;
                }
                // All segments share the same DateState, so a value committed by one is seen by
                // the others.
                segment.dateState = this._monthDay;
                _sections.Add(segment);
                pattern.Remove(0, count);
                remaining -= count;
            }
            // The old segments are dropped without EndSegment, so any uncommitted segment input is
            // lost.
            _currentSectionIndex = -1;
            _currentSection = null;
            UpdateText(TextUpdateKind.TextOnly);
        }

        void OnEditorDoubleClick(object sender, EventArgs e)
        {
            this.GetInputComponent().RaiseDoubleClick(true);
        }

        void OnEditorClick(object sender, EventArgs e)
        {
            this.GetInputComponent().RaiseClick(true);
        }

        /// <summary>
        /// The component's TextChanged is raised for every change. Only User changes are parsed:
        /// empty text clears the date, text that DateTime.TryParse accepts with the working format
        /// info becomes the date, and anything else is overwritten by the rendered segments. ValueChanged
        /// refreshes an open drop-down and calls c(); TextOnly does nothing more.
        /// </summary>
        void OnEditorTextChanged(object sender, EventArgs e)
        {
            this.GetInputComponent().RaiseTextChanged();
            if (this._editorUpdate == TextUpdateKind.User)
            {
                DateTime parsedDate;
                string text = this.GetTextBox().Text;
                if (text.Length == 0)
                {
                    // With IsTextFocused false the change is applied at once through ResetDate or
                    // SetDateTimeValue; with it set, the working state only becomes dirty and
                    // waits for Return, validation or the drop-down.
                    if (!this.IsTextFocused())
                    {
                        this.ResetDate(true);
                        return;
                    }
                    this.CommitCurrentSegment(false);
                    _monthDay.isEmpty = true;
                    _monthDay.isDirty = true;
                    this.GetDatePicker().RaiseValueChanged();
                    return;
                }
                // NoCurrentDateDefault makes text holding only a time parse to 1/1/0001 instead of
                // today; the time part itself is not kept, since only the date parts are stored.
                if (DateTime.TryParse(text, GetDateFormatInfo(), DateTimeStyles.NoCurrentDateDefault, out parsedDate))
                {
                    if (!this.IsTextFocused())
                    {
                        this.SetDateTimeValue(parsedDate);
                        return;
                    }
                    this.CommitCurrentSegment(false);
                    _monthDay.SetDateAndEmpty(parsedDate, false);
                    _monthDay.isDirty = true;
                    GetDatePicker().RaiseValueChanged();
                    this.GetTextBox().SelectAll();
                }
                else
                {
                    // Unparsable text is replaced by the rendered segments, and TextOnly keeps that
                    // replacement from being parsed again.
                    UpdateText(TextUpdateKind.TextOnly);
                }
            }
            else if ((this._editorUpdate == TextUpdateKind.ValueChanged))
            {
                this.UpdateDropDownDate();
                this.GetDatePicker().RaiseValueChanged();
            }
        }

        /// <summary>
        /// The component's key handler runs first and may claim the key by setting Handled. Return
        /// commits the active segment and applies the date if it changed; Escape drops segment
        /// input and restores the applied date. Up and Down always step; Left, Right, Home, End and
        /// Delete act only while IsTextEditing is false.
        /// </summary>
        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            this.GetInputComponent().RaiseKeyDown(e);
            if (!e.Handled)
            {
                Keys keyData = e.KeyData;
                switch (keyData)
                {
                    case Keys.Return:
                        this.CommitCurrentSegment(true);
                        if (_monthDay.isDirty)
                        {
                            this.CommitValue(true);
                        }
                        e.Handled = true;
                        return;
                    case Keys.Escape:
                        this.CommitCurrentSegment(false);
                        if (_monthDay.isDirty)
                        {
                            RestoreValue();
                            // Same sequence as RevertDate, without closing the drop-down.
                            if (IsValidationPending())
                            {
                                CommitValue(false);
                            }
                        }
                        e.Handled = true;
                        return;
                    case Keys.Up:
                        IncrementSegment();
                        e.Handled = true;
                        return;
                    case Keys.Down:
                        DecrementSegment();
                        e.Handled = true;
                        return;
                    // Left and Right wrap around the selectable segments. Home and End first
                    // commit, fill an empty field with today and then jump to the first or last
                    // segment.
                    case Keys.Left:
                        if (!this.IsTextEditing())
                        {
                            SelectPreviousSegment(true);
                            this.UpdateText(TextUpdateKind.ValueChanged);
                            e.Handled = true;
                        }
                        return;
                    case Keys.Right:
                        if (!this.IsTextEditing())
                        {
                            SelectNextSegment(true);
                            this.UpdateText(TextUpdateKind.ValueChanged);
                            e.Handled = true;
                        }
                        return;
                    case Keys.Home:
                        if (!this.IsTextEditing())
                        {
                            this.CommitCurrentSegment(true);
                            this.EnsureValue();
                            this.SelectFirstSegment();
                            this.UpdateText(TextUpdateKind.ValueChanged);
                            e.Handled = true;
                        }
                        return;
                    case Keys.End:
                        if (!this.IsTextEditing())
                        {
                            this.CommitCurrentSegment(true);
                            this.EnsureValue();
                            this.SelectLastSegment();
                            this.UpdateText(TextUpdateKind.ValueChanged);
                            e.Handled = true;
                        }
                        return;
                    // F4 and Alt+Down call e() on Element() and mark the key handled.
                    case Keys.F4:
                    case Keys.Down | Keys.Alt:
                        this.Element.Activate();
                        e.Handled = true;
                        return;
                    // The active segment is committed before everything is selected, so the
                    // selection covers the committed date.
                    case Keys.Control | Keys.A:
                        this.CommitCurrentSegment(true);
                        this.GetTextBox().SelectAll();
                        e.Handled = true;
                        return;
                    // Clears the date only when the whole text is selected from position 0, for
                    // example after a double-click or Ctrl+A. The key is marked handled in every
                    // case, so the TextBox never deletes part of a rendered date.
                    case Keys.Delete:
                        if (!this.IsTextEditing())
                        {
                            if (GetTextBox().SelectionStart == 0)
                            {
                                int length = this.GetTextBox().Text.Length;
                                if (length > 0)
                                {
                                    if (GetTextBox().SelectionLength == length)
                                    {
                                        this.CommitCurrentSegment(false);
                                        _monthDay.isEmpty = true;
                                        _monthDay.isDirty = true;
                                        this.UpdateText(TextUpdateKind.ValueChanged);
                                    }
                                }
                            }
                        }
                        e.Handled = true;
                        return;
                }
            }
        }
        /// <summary>
        /// Routes typed characters to the active segment. Character codes 1, 0x1b and 13 are
        /// swallowed, code 3 skips segment handling, and nothing else happens while IsTextEditing
        /// is true or when the field is empty and the character is a control character.
        /// </summary>
        void OnEditorKeyPress(object sender, KeyPressEventArgs e)
        {
            this.GetInputComponent().RaiseKeyPress(e);
            if (!e.Handled)
            {
                int keyCode = e.KeyChar;
                switch (keyCode)
                {
                    case 1:
                    case 0x1b:
                        e.Handled = true;
                        return;

                    case 13:
                        e.Handled = true;
                        return;
                }
                if (keyCode != 3)
                {
                    if (!this.IsTextEditing())
                    {
                        if ((!_monthDay.isEmpty || !char.IsControl(e.KeyChar)))
                        {
                            this.EnsureValue();
                            if (_currentSection == null)
                            {
                                this.SelectFirstSegment();
                            }
                            if (_currentSection != null)
                            {
                                // Accepted means the segment took the character and can take more;
                                // Completed means it took it and is complete, so the next selectable
                                // segment becomes active without wrapping. Example under
                                // dd/MM/yyyy: typing 4 in the day gives day 4 and Completed, because
                                // 40 exceeds any possible day, so the month becomes active.
                                SegmentKeyResult result = _currentSection.HandleKeyPress(e);
                                if (result == SegmentKeyResult.Accepted)
                                {
                                    _monthDay.isDirty = true;
                                    e.Handled = true;
                                }
                                else if (result == SegmentKeyResult.Completed)
                                {
                                    _monthDay.isDirty = true;
                                    this.SelectNextSegment(false);
                                    e.Handled = true;
                                }
                                else
                                {
                                    // An unused control character returns before UpdateText; code
                                    // 8, the same '\b' the segments treat as backspace, is also
                                    // marked handled so the TextBox does not delete text.
                                    if (char.IsControl(e.KeyChar))
                                    {
                                        if (keyCode == 8)
                                        {
                                            e.Handled = true;
                                        }
                                        return;
                                    }
                                    // Only the immediately following segment is asked. If it
                                    // accepts the character, for example the date separator typed
                                    // in front of a separator or literal, the character is
                                    // consumed and the next selectable segment becomes active.
                                    if (this._sections.Count > this._currentSectionIndex + 1)
                                    {
                                        if (_sections[this._currentSectionIndex + 1].AcceptsChar(e.KeyChar))
                                        {
                                            this.SelectNextSegment(false);
                                            e.Handled = true;
                                        }
                                    }
                                }
                            }
                            // Runs for every character that reached a segment, and ValueChanged lets the
                            // drop-down follow the typed value.
                            this.UpdateText(TextUpdateKind.ValueChanged);
                        }
                    }
                }
            }
        }
        void OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            this.GetInputComponent().RaiseKeyUp(e);
        }
        /// <summary>
        /// Returns early when IsFlag1 is set, when the drop-down holds saved focus, or when
        /// TryFocusPanel succeeds while IsSuppressed is false. Otherwise af(true) and the style
        /// update run if IsTextFocused was false. With ci() or an open drop-down, ab(false) is called and
        /// nothing is selected; if the mouse is down in the TextBox, ab(true) is called and the
        /// selection is left alone; otherwise the whole text is selected.
        /// </summary>
        void OnEditorGotFocus(object sender, EventArgs e)
        {
            if (this.IsFlag1() || this.DropDown != null && this.DropDown.IsFocusSaved())
            {
                return;
            }
            if (!this.IsSuppressed && this.TryFocusPanel())
            {
                return;
            }
            if (!this.IsTextFocused())
            {
                this.SetTextFocused(true);
                this.UpdateStyle();
            }
            if (this.IsPressed() || this.DropDownVisible)
            {
                this.SetSelectAllOnMouseUp(false);
                return;
            }
            if (!InputUtil.IsMouseDownInControl(this.GetTextBox()))
            {
                this.GetTextBox().SelectAll();
                return;
            }
            this.SetSelectAllOnMouseUp(true);
        }
        /// <summary>
        /// Ignored while IsSuppressed is true or the drop-down holds saved focus. The active
        /// segment is committed unless IsOpening is true, the selection collapses to the start, and
        /// af(false) and the style update run when IsTextFocused was set.
        /// </summary>
        void OnEditorLostFocus(object sender, EventArgs e)
        {
            if (this.IsSuppressed || this.DropDown != null && this.DropDown.IsFocusSaved())
            {
                return;
            }
            if (!this.IsOpening)
            {
                this.CommitCurrentSegment(true);
            }
            this.GetTextBox().Select(0, 0);
            if (this.IsTextFocused())
            {
                this.SetTextFocused(false);
                this.UpdateStyle();
            }
        }
        /// <summary>
        /// a(e, GetTextBox()) and ai(false) run first. A left double click (Clicks above 1)
        /// commits, fills an empty field with today, selects the whole text and calls ai(true); a
        /// single left click activates the segment under the caret, unless the field is empty or
        /// IsSelectAllOnMouseUp is set.
        /// </summary>
        void OnEditorMouseDown(object sender, MouseEventArgs e)
        {
            this.MouseDownHandler(e, this.GetTextBox());
            this.SetWholeTextSelected(false);
            if (e.Button == MouseButtons.Left)
            {
                this.SetEditorMousePressed(true);
                if (this.IsSelectAllOnMouseUp() == false)
                {
                    if (e.Clicks > 1)
                    {
                        this.CommitCurrentSegment(true);
                        if (this.EnsureValue())
                        {
                            this.UpdateText(TextUpdateKind.ValueChanged);
                        }
                        this.GetTextBox().SelectAll();
                        this.SetWholeTextSelected(true);
                    }
                    else
                    {
                        if (!_monthDay.isEmpty)
                        {
                            this.SelectSegmentAt(this.GetTextBox().SelectionStart);
                        }
                    }
                }
            }
        }

        void OnEditorMouseMove(object sender, MouseEventArgs e)
        {
            this.MouseMoveHandler(e, this.GetTextBox());
        }

        /// <summary>
        /// After a left-button release with b6() true: IsSelectAllOnMouseUp or cn() selects the whole text,
        /// otherwise the text is re-rendered so the selection snaps back to the whole active
        /// segment. ab(false) is called after every release.
        /// </summary>
        void OnEditorMouseUp(object sender, MouseEventArgs e)
        {
            this.MouseUpHandler(e, this.GetTextBox());
            if (this.IsEditorMousePressed() && e.Button == MouseButtons.Left)
            {
                this.SetEditorMousePressed(false);
                if (this.IsSelectAllOnMouseUp() || this.IsWholeTextSelected())
                {
                    this.GetTextBox().SelectAll();
                    this.SetWholeTextSelected(false);
                }
                else if (!_monthDay.isEmpty)
                {
                    this.UpdateText(TextUpdateKind.TextOnly);
                }
            }
            this.SetSelectAllOnMouseUp(false);
        }

        #region DateState
        /// <summary>
        /// Working date held as separate calendar fields, so segments can hold combinations no
        /// DateTime allows, such as day 31 in a 30-day month, until CommitSegment converts them.
        /// dateValue keeps the last DateTime given to SetDateParts and is the fallback when
        /// conversion fails. Year, month and day are numbers in the format info's calendar.
        /// </summary>
        private class DateState
        {
            #region Fields

            TextInfo textInfo;
            DateTimeFormatInfo dateFormat;
            internal DateTime dateValue;
            internal int year;
            internal int month;
            internal int day;
            internal DayOfWeek dayOfWeek;
            /// <summary>
            /// True when a day or, for the second flag, a year segment precedes the month in the
            /// format; see BuildSegments.
            /// </summary>
            internal bool hasDaySegment;
            internal bool hasYearSegment;
            /// <summary>
            /// isEmpty renders the text blank; isDirty marks a working date not yet applied or
            /// reloaded.
            /// </summary>
            internal bool isEmpty;
            internal bool isDirty;
            #endregion

            #region Construction/destruction
            /// <summary>
            /// Starts empty on DateTime.MinValue using the current culture.
            /// </summary>
            internal DateState()
            {
                this.SetCulture(CultureInfo.CurrentCulture);
                this.SetDateAndEmpty(DateTime.MinValue, true);
            }
            #endregion

            #region Properties
            internal TextInfo GetTextInfo()
            {
                return this.textInfo;
            }

            internal DateTimeFormatInfo GetFormatInfo()
            {
                return this.dateFormat;
            }

            internal Calendar GetCalendar()
            {
                return this.dateFormat.Calendar;
            }
            #endregion

            #region Internal Methods
            /// <summary>
            /// A clone of the culture's format info is stored, and BuildSegments calls this again
            /// each time, so a culture change is picked up on the next rebuild.
            /// </summary>
            internal void SetCulture(CultureInfo culture)
            {
                this.textInfo = culture.TextInfo;
                this.dateFormat = (DateTimeFormatInfo)culture.DateTimeFormat.Clone();
            }

            internal void SetDateAndEmpty(DateTime value, bool empty)
            {
                this.SetDateParts(value);
                this.isEmpty = empty;
                this.isDirty = false;
            }

            /// <summary>
            /// Splits value with the format info's calendar and remembers it as dateValue; the day
            /// of week, which DayNameSegment renders, is recomputed too.
            /// </summary>
            internal void SetDateParts(DateTime value)
            {
                this.dateValue = value;
                Calendar calendar = this.GetCalendar();
                this.year = calendar.GetYear(value);
                this.month = calendar.GetMonth(value);
                this.day = calendar.GetDayOfMonth(value);
                this.dayOfWeek = calendar.GetDayOfWeek(value);
            }

            /// <summary>
            /// Builds a midnight DateTime from the fields through the calendar; Calendar.ToDateTime
            /// throws ArgumentOutOfRangeException for an impossible combination, which
            /// DateSegment.CommitSegment catches. An empty state gives DateTime.MinValue.
            /// </summary>
            internal DateTime ToDateTime()
            {
                if (!this.isEmpty)
                {
                    return this.GetCalendar().ToDateTime(this.year, this.month, this.day, 0, 0, 0, 0, 0);
                }
                return DateTime.MinValue;
            }

            /// <summary>
            /// Compares by the culture's upper-casing rules; used to match typed characters against
            /// literals, separators and day-name initials.
            /// </summary>
            internal bool CharsEqualIgnoreCase(char first, char second)
            {
                return ((first == second) || (this.textInfo.ToUpper(first) == this.textInfo.ToUpper(second)));
            }
            #endregion
        }
        #endregion

        #region Sections

        /// <summary>
        /// Base of the format parts. Each keeps its own working value while active and writes it
        /// into the shared DateState on commit. The bits are reused by subclasses for per-type
        /// options: Dirty marks a numeric month, Pending an abbreviated name, Padded a leading
        /// zero, Changed a four-digit year, and Locked an unfinished month-name search.
        /// </summary>
        private abstract class DateSegment
        {
            /// <summary>
            /// Bit masks for the BitVector32 indexer, one bit each.
            /// </summary>
            const int SelectedFlag = 1;
            const int TypedFlag = 2;
            const int EditingFlag = 4;
            const int OverflowFlag = 8;
            const int PendingFlag = 16;
            const int PaddedFlag = 32;
            const int DirtyFlag = 64;
            const int LockedFlag = 128;
            const int ChangedFlag = 256;
            /// <summary>
            /// Character range written by the last AppendTo; SelectSegmentAt and UpdateText rely on
            /// it.
            /// </summary>
            internal DateState dateState;
            internal int start;
            internal int length;
            private BitVector32 flags;

            /// <summary>
            /// Implementations append the segment's text and record start and length.
            /// </summary>
            internal abstract void AppendTo(StringBuilder builder);

            internal bool IsSelected()
            {
                return this.flags[SelectedFlag];
            }

            internal void SetSelected(bool value)
            {
               this.flags[SelectedFlag] = value;
            }

            internal bool IsTyped()
            {
                return this.flags[TypedFlag];
            }

            internal void SetTyped(bool value)
            {
                this.flags[TypedFlag] = value;
            }

            internal bool IsEditing()
            {
                return this.flags[EditingFlag];
            }

            internal void SetEditing(bool value)
            {
                this.flags[EditingFlag] = value;
            }

            internal bool IsOverflow()
            {
                return this.flags[OverflowFlag];
            }

            internal void SetOverflow(bool value)
            {
                this.flags[OverflowFlag] = value;
            }

            internal bool IsPending()
            {
                return this.flags[PendingFlag];
            }

            internal void SetPending(bool value)
            {
                this.flags[PendingFlag] = value;
            }

            internal bool IsPadded()
            {
                return this.flags[PaddedFlag];
            }

            internal void SetPadded(bool value)
            {
                this.flags[PaddedFlag] = value;
            }

            internal bool IsDirty()
            {
                return this.flags[DirtyFlag];
            }

            internal void SetDirty(bool value)
            {
                this.flags[DirtyFlag] = value;
            }

            internal bool IsLocked()
            {
                return this.flags[LockedFlag];
            }

            internal void SetLocked(bool value)
            {
                this.flags[LockedFlag] = value;
            }

            internal bool IsChanged()
            {
                return this.flags[ChangedFlag];
            }

            internal void SetChanged(bool value)
            {
                this.flags[ChangedFlag] = value;
            }

            /// <summary>
            /// Typed marks the segment as active: while set, AppendTo shows the segment's own
            /// working value instead of reloading from DateState. Editing is set once a digit or
            /// step has changed that value, and Overflow after a leading zero.
            /// </summary>
            internal virtual void BeginSegment()
            {
                this.SetTyped((true));
                this.SetEditing((false));
                this.SetOverflow((false));
            }

            /// <summary>
            /// Commits only when asked; ending always clears the active, editing and overflow
            /// marks, so pending input is lost when commit is false.
            /// </summary>
            internal virtual void EndSegment(bool commit)
            {
                if (commit)
                {
                    this.CommitSegment(true);
                }
                this.SetTyped((false));
                this.SetEditing((false));
                this.SetOverflow((false));
            }

            internal void ResetSegment()
            {
                this.SetTyped((false));
                this.SetEditing((false));
                this.SetOverflow((false));
            }

            /// <summary>
            /// Converts the DateState fields to a DateTime and splits it again, recomputing day of
            /// week. If the fields form no valid date, the last dateValue is used, discarding the
            /// change: month 4 with day 31 falls back to the previous date. With force, Editing is
            /// cleared, ending digit entry.
            /// </summary>
            internal virtual void CommitSegment(bool force)
            {
                if (force)
                {
                    this.SetEditing((false));
                }
                DateTime date;
                try
                {
                    date = this.dateState.ToDateTime();
                }
                catch(ArgumentOutOfRangeException)
                {
                    date = this.dateState.dateValue;
                }
                this.dateState.SetDateParts(date);
                this.SetOverflow((false));
            }

            internal virtual void Increment()
            { 
            }

            internal virtual void Decrement()
            { 
            }

            /// <summary>
            /// NotHandled means not handled, Accepted consumed with more input possible, Completed consumed
            /// and complete so the caller moves on.
            /// </summary>
            internal virtual SegmentKeyResult HandleKeyPress(KeyPressEventArgs e)
            {
                return SegmentKeyResult.NotHandled;
            }

            /// <summary>
            /// Whether a character rejected by the previous segment should move on past this one;
            /// only literal, separator and day-name segments can say yes.
            /// </summary>
            internal virtual bool AcceptsChar(char value)
            {
                return false;
            }
        }

        /// <summary>
        /// Fixed text from the pattern; never selectable.
        /// </summary>
        private class LiteralSegment : DateSegment
        {
            string text;

            internal LiteralSegment(string text)
            {
                this.text = text;
            }

            internal override void AppendTo(StringBuilder builder)
            {
                this.start = builder.Length;
                builder.Append(this.text);
                this.length = builder.Length - this.start;
            }

            /// <summary>
            /// Matches the first character or, when the text starts with white space, the first
            /// non-white character. Example: for the literal " de ", typing d or D is accepted.
            /// </summary>
            internal override bool AcceptsChar(char value)
            {
                if (string.IsNullOrEmpty(this.text))
                {
                    return false;
                }
                if (this.dateState.CharsEqualIgnoreCase(value, this.text[0]))
                {
                    return true;
                }
                if (char.IsWhiteSpace(this.text, 0))
                {
                    int index = 1;
                    int count = this.text.Length;
                    while ((index < count) && char.IsWhiteSpace(this.text, index))
                    {
                        index++;
                    }
                    if ((index < count) && this.dateState.CharsEqualIgnoreCase(value, this.text[index]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Renders the culture's DateSeparator, so a "/" in the pattern may show as another
        /// character depending on culture.
        /// </summary>
        private class SeparatorSegment : DateSegment
        {

            internal override void AppendTo(StringBuilder builder)
            {
                this.start = builder.Length;
                builder.Append(this.dateState.GetFormatInfo().DateSeparator);
                this.length = builder.Length - this.start;
            }

            internal override bool AcceptsChar(char value)
            {
                string separator = this.dateState.GetFormatInfo().DateSeparator;
                return ((!string.IsNullOrEmpty(separator) && this.dateState.CharsEqualIgnoreCase(value, separator[0])));
            }
        }

        /// <summary>
        /// Day name taken from the DateState's day of week; Pending means abbreviated. It is never
        /// selectable, so it changes only when the date does.
        /// </summary>
        private class DayNameSegment : DateSegment
        {

            internal DayNameSegment(bool abbreviated)
            {
                this.SetPending(abbreviated);
            }

            internal override void AppendTo(StringBuilder builder)
            {
                this.start = builder.Length;
                builder.Append(this.GetDayName());
                this.length = builder.Length - this.start;
            }

            internal override bool AcceptsChar(char value)
            {
                string dayName = this.GetDayName();
                return (!string.IsNullOrEmpty(dayName) && this.dateState.CharsEqualIgnoreCase(value, dayName[0]));
            }

            string GetDayName()
            {
                if (!this.IsPending())
                {
                    return this.dateState.GetFormatInfo().GetDayName(this.dateState.dayOfWeek);
                }
                return this.dateState.GetFormatInfo().GetAbbreviatedDayName(this.dateState.dayOfWeek);
            }
        }

        /// <summary>
        /// Numeric day. day holds the value being typed; daysMaximum is the largest day the date
        /// could take, used to decide when no further digit can follow.
        /// </summary>
        private class DaySegment : DateSegment
        {
            int day;
            int daysMaximum;

            internal DaySegment(bool padded)
            {
                this.SetPadded(padded);
                this.SetSelected((true));
            }

            /// <summary>
            /// While inactive the value is reloaded from DateState. The leading zero appears only
            /// when padded and not mid-typing, so typing 3 in dd shows "3" until it is committed.
            /// </summary>
            internal override void AppendTo(StringBuilder builder)
            {
                this.start = builder.Length;
                if (!this.IsTyped())
                {
                    this.day = this.dateState.day;
                }
                if (!this.IsEditing() && this.IsPadded())
                {
                    if (this.day < 10)
                    {
                        builder.Append('0');
                    }
                }
                builder.Append(this.day);
                this.length = builder.Length - this.start;
            }

            /// <summary>
            /// daysMaximum is the length of the current month when the day follows the month, or of
            /// the longest month when it precedes it. With no year before the month four
            /// consecutive years are checked, otherwise only the current one. Example: February
            /// under MM/dd/yyyy gives 29, since one of four years is a leap year.
            /// </summary>
            internal override void BeginSegment()
            {
                base.BeginSegment();
                this.day = this.dateState.day;
                Calendar calendar = this.dateState.GetCalendar();
                this.daysMaximum = 1;
                for (int year = this.dateState.year; year - this.dateState.year < 4; year++)
                {
                    int days;
                    if (!this.dateState.hasDaySegment)
                    {
                        days = calendar.GetDaysInMonth(year, this.dateState.month, 0);
                        if (this.daysMaximum < days)
                        {
                            this.daysMaximum = days;
                        }
                    }
                    else
                    {
                        int months = calendar.GetMonthsInYear(year, 0);
                        for (int month = 1; month <= months; month++)
                        {
                            days = calendar.GetDaysInMonth(year, month, 0);
                            if (this.daysMaximum < days)
                            {
                                this.daysMaximum = days;
                            }
                        }
                    }
                    if (this.dateState.hasYearSegment)
                    {
                        break;
                    }
                }
            }

            /// <summary>
            /// Only pending input is written back; the base then validates the whole date and the
            /// segment re-reads the possibly corrected day.
            /// </summary>
            internal override void CommitSegment(bool force)
            {
                if (this.IsEditing())
                {
                    this.dateState.day = this.day;
                    base.CommitSegment(force);
                    this.day = this.dateState.day;
                }
            }

            /// <summary>
            /// Past the month's last day it wraps to 1 without touching month or year, and the
            /// change is committed at once.
            /// </summary>
            internal override void Increment()
            {
                this.day++;
                if (this.day > this.dateState.GetCalendar().GetDaysInMonth(this.dateState.year, this.dateState.month, 0))
                {
                    this.day = 1;
                }
                this.SetEditing((true));
                this.dateState.isDirty = true;
                this.CommitSegment((true));
            }

            /// <summary>
            /// From 1 it wraps to the month's last day; a value above the month length also snaps
            /// to the last day.
            /// </summary>
            internal override void Decrement()
            {
                this.day--;
                int days = this.dateState.GetCalendar().GetDaysInMonth(this.dateState.year, this.dateState.month, 0);
                if (((this.day == 0) || (this.day > days)))
                {
                    this.day = days;
                }
                this.SetEditing((true));
                this.dateState.isDirty = true;
                this.CommitSegment((true));
            }

            /// <summary>
            /// A digit extends the day being typed when the result still fits, else it starts a new
            /// day; day 2 plus 5 gives 25. A two-digit value too large for the current month can
            /// land in another month or year instead, changing DateState's month or year: 29 typed
            /// in February 2023 under MM/dd/yyyy moves the year to 2024.
            /// </summary>
            internal override SegmentKeyResult HandleKeyPress(KeyPressEventArgs e)
            {
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    int digit = e.KeyChar - 48;
                    int candidate = this.day * 10 + digit;
                    Calendar calendar = this.dateState.GetCalendar();
                    int daysInMonth = calendar.GetDaysInMonth(this.dateState.year, this.dateState.month, 0);
                    bool accepted = false;
                    if (this.IsEditing())
                    {
                        if (candidate <= daysInMonth)
                        {
                            this.day = candidate;
                            accepted = true;
                        }
                        else
                        {
                            // Other months are tried only when the day precedes the month, and up
                            // to three later years only when no year precedes the month.
                            int year = this.dateState.year;
                            if (this.dateState.hasDaySegment)
                            {
                                int months = calendar.GetMonthsInYear(year, 0);
                                for (int month = 1; month <= months; month++)
                                {
                                    if (candidate <= calendar.GetDaysInMonth(year, month, 0))
                                    {
                                        this.dateState.month = month;
                                        this.day = candidate;
                                        accepted = true;
                                        break;
                                    }
                                }
                            }
                            if (!this.dateState.hasYearSegment)
                            {
                                while (!accepted && ((year - this.dateState.year) < 3))
                                {
                                    year++;
                                    if (!this.dateState.hasDaySegment)
                                    {
                                        if (candidate <= calendar.GetDaysInMonth(year, this.dateState.month, 0))
                                        {
                                            this.dateState.year = year;
                                            this.day = candidate;
                                            accepted = true;
                                        }
                                    }
                                    else
                                    {
                                        int months = calendar.GetMonthsInYear(year, 0);
                                        for (int month = 1; month <= months; month++)
                                        {
                                            if (candidate <= calendar.GetDaysInMonth(year, month, 0))
                                            {
                                                this.dateState.month = month;
                                                this.dateState.year = year;
                                                this.day = candidate;
                                                accepted = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A digit that could not extend the value starts over: 1 up to the month
                    // length becomes the day, 0 sets Overflow and waits, anything else is refused.
                    // Example: after 0, typing 5 gives day 5 and, with Overflow set, Completed.
                    if (!accepted)
                    {
                        if ((digit > 0) && (digit <= daysInMonth))
                        {
                            this.day = digit;
                        }
                        else if (digit == 0)
                        {
                            this.SetOverflow((true));
                            return SegmentKeyResult.Accepted;
                        }
                        else
                        {
                            return SegmentKeyResult.NotHandled;
                        }
                    }
                    this.SetEditing((true));
                    // Completed when no further digit could fit: with a 31-day maximum, 3 gives Accepted
                    // since 30 fits, while 4 gives Completed since 40 does not.
                    if ((this.IsOverflow() || ((this.day * 10) > daysMaximum)))
                    {
                        this.SetOverflow((false));
                        return SegmentKeyResult.Completed;
                    }
                    return SegmentKeyResult.Accepted;
                }
                // Backspace while typing cancels a pending leading zero, drops the last digit of a
                // value above 10 (23 becomes 2), or otherwise returns to the stored day and stops
                // editing.
                if ((e.KeyChar == '\b') && this.IsEditing())
                {
                    if (this.IsOverflow())
                    {
                        this.SetOverflow((false));
                        this.SetEditing((false));
                        return SegmentKeyResult.Accepted;
                    }
                    else if (this.day > 10)
                    {
                        this.day = this.day / 10;
                    }
                    else
                    {
                        this.day = this.dateState.day;
                        this.SetEditing((false));
                    }
                    return SegmentKeyResult.Accepted;
                }
                else
                {
                    return SegmentKeyResult.NotHandled;
                }
            }
        }

        /// <summary>
        /// Month as number or name. typedText and monthNames serve the name search; month, day and
        /// year are working copies captured when the segment becomes active.
        /// </summary>
        private class MonthSegment : DateSegment
        {
            string typedText;
            string[] monthNames;
            int month;
            int day;
            int year;

            internal MonthSegment(bool numeric, bool padded, bool abbreviated)
            {
                this.SetDirty(numeric);
                this.SetPadded(padded);
                this.SetPending(abbreviated);
                this.SetSelected((true));
            }

            /// <summary>
            /// Numeric months (Dirty) render as digits with an optional leading zero when not
            /// mid-typing; otherwise as the full or, with Pending, abbreviated month name.
            /// </summary>
            internal override void AppendTo(StringBuilder builder)
            {
                this.start = builder.Length;
                if (!this.IsTyped())
                {
                    this.month = this.dateState.month;
                }
                if (!this.IsEditing() && this.IsDirty() && this.IsPadded() && this.month < 10)
                {
                    builder.Append('0');
                }
                if (this.IsDirty())
                {
                    builder.Append(this.month);
                }
                else
                {
                    builder.Append((this.IsPending() ? this.dateState.GetFormatInfo().GetAbbreviatedMonthName(this.month) : this.dateState.GetFormatInfo().GetMonthName(this.month)));
                }
                this.length = builder.Length - this.start;
            }

            /// <summary>
            /// Captures month, day and year so CommitSegment can bring the original day back later,
            /// and for name months prepares an upper-cased name list for prefix matching.
            /// </summary>
            internal override void BeginSegment()
            {
                base.BeginSegment();
                this.month = this.dateState.month;
                this.day = this.dateState.day;
                this.year = this.dateState.year;
                this.SetLocked(false);
                if (!this.IsDirty())
                {
                    this.monthNames = this.IsPending() ? this.dateState.GetFormatInfo().AbbreviatedMonthNames : this.dateState.GetFormatInfo().MonthNames;
                    TextInfo textInfo = this.dateState.GetTextInfo();
                    for (int index = 0; index < this.monthNames.Length; index++)
                    {
                        this.monthNames[index] = textInfo.ToUpper(this.monthNames[index]);
                    }
                }
            }

            /// <summary>
            /// Writes month and year, then fits the day. If the stored day is too long for the new
            /// month and the day precedes the month with no year before it, later years are tried;
            /// otherwise the day is clamped to the month's last day. If it fits, the day captured
            /// at BeginSegment is restored when possible. Example under MM/dd/yyyy: 31 January 2023
            /// steps to 28 February, then to 31 March.
            /// </summary>
            internal override void CommitSegment(bool force)
            {
                if (this.IsEditing())
                {
                    this.dateState.month = this.month;
                    this.dateState.year = this.year;
                    int days = this.dateState.GetCalendar().GetDaysInMonth(this.dateState.year, this.month, 0);
                    if (this.dateState.day > days)
                    {
                        bool found = false;
                        if (this.dateState.hasDaySegment && !this.dateState.hasYearSegment)
                        {
                            for (int year = this.dateState.year + 1; year - this.dateState.year < 4; year++)
                            {
                                days = this.dateState.GetCalendar().GetDaysInMonth(year, this.month, 0);
                                if (this.dateState.day <= days)
                                {
                                    this.dateState.year = year;
                                    found = true;
                                }
                            }
                        }
                        if (!found)
                        {
                            this.dateState.day = days;
                        }
                    }
                    else if (this.day <= days)
                    {
                        this.dateState.day = this.day;
                    }
                    base.CommitSegment(force);
                    this.month = this.dateState.month;
                    this.SetLocked(false);
                }
            }

            /// <summary>
            /// Wraps from the calendar's last month of the year to 1 without changing the year and
            /// commits at once; CommitSegment decides the day.
            /// </summary>
            internal override void Increment()
            {
                this.month = this.month + 1;
                if (this.month > this.dateState.GetCalendar().GetMonthsInYear(this.dateState.year, 0))
                {
                    this.month = 1;
                }
                this.SetEditing((true));
                this.dateState.isDirty = true;
                this.CommitSegment((true));
            }

            internal override void Decrement()
            {
                this.month = this.month - 1;
                if (this.month == 0)
                {
                    this.month = this.dateState.GetCalendar().GetMonthsInYear(this.dateState.year, 0);
                }
                this.SetEditing((true));
                this.dateState.isDirty = true;
                this.CommitSegment((true));
            }

            /// <summary>
            /// Digits work as in the day segment, including for name months: extend while the value
            /// fits the months in the year, else start over, and 0 sets Overflow. Example: 1 gives
            /// Accepted since 10 still fits, then 2 gives 12; a first 2 gives Completed since 20 exceeds
            /// 12.
            /// </summary>
            internal override SegmentKeyResult HandleKeyPress(KeyPressEventArgs e)
            {
                if ((e.KeyChar >= '0' && e.KeyChar <= '9'))
                {
                    this.SetLocked(false);
                    int digit = e.KeyChar - 48;
                    int candidate = this.month * 10 + digit;
                    int months = this.dateState.GetCalendar().GetMonthsInYear(this.dateState.year, 0);
                    if (this.IsEditing() && candidate <= months)
                    {
                        this.month = candidate;
                    }
                    else if ((digit >= 1) && (digit <= months))
                    {
                        this.month = digit;
                    }
                    else
                    {
                        if (digit == 0)
                        {
                            this.SetOverflow(true);
                            return SegmentKeyResult.Accepted;
                        }
                        return SegmentKeyResult.NotHandled;
                    }
                    this.SetEditing(true);
                    if (this.IsOverflow() || (this.month * 10) > months)
                    {
                        this.SetOverflow(false);
                        return SegmentKeyResult.Completed;
                    }
                    return SegmentKeyResult.Accepted;
                }
                else
                {
                    // Letters only for name months. They collect in typedText while Locked and are
                    // matched as a prefix of the upper-cased names: one match sets that month and
                    // completes, several keep Locked for more letters, none clears Locked so the
                    // next letter starts fresh. Example with English names: J matches three
                    // months, JU two, JUL only July.
                    if (!this.IsDirty() && char.IsLetter(e.KeyChar))
                    {
                        if (!this.IsLocked())
                        {
                            this.SetLocked(true);
                            this.typedText = "";
                        }
                        this.typedText = (this.typedText + this.dateState.GetTextInfo().ToUpper(e.KeyChar));
                        int months = this.dateState.GetCalendar().GetMonthsInYear(this.dateState.year, 0);
                        int match = 0;
                        for (int index = 0; index < months; index++)
                        {
                            if (this.monthNames[index].StartsWith(this.typedText))
                            {
                                if (match == 0)
                                {
                                    match = index + 1;
                                }
                                else
                                {
                                    match = -1;
                                    break;
                                }
                            }
                        }
                        if (match > 0)
                        {
                            this.month = match;
                            this.SetLocked(false);
                            this.SetEditing(true);
                            return SegmentKeyResult.Completed;
                        }
                        if (match == 0)
                        {
                            this.SetLocked(false);
                        }
                        return SegmentKeyResult.Accepted;
                    }
                    else if (e.KeyChar == '\b')
                    {
                        if (this.IsLocked())
                        {
                            this.SetLocked(false);
                            return SegmentKeyResult.Accepted;
                        }
                        if (this.IsEditing())
                        {
                            if (this.IsOverflow())
                            {
                                this.SetOverflow(false);
                                this.SetEditing(false);
                                return SegmentKeyResult.Accepted;
                            }
                            else if (this.month > 10)
                            {
                                this.month = this.month / 10;
                                return SegmentKeyResult.Accepted;
                            }
                            else
                            {
                                this.month = this.dateState.month;
                                this.SetEditing(false);
                                return SegmentKeyResult.Accepted;
                            }
                        }
                    }
                    return SegmentKeyResult.NotHandled;
                }
            }
        }

        /// <summary>
        /// Year typed as text. Changed means four digits, otherwise two digits, padded when Padded
        /// is set. daysMaximum and monthsMaximum hold the day and month at activation, which
        /// ClampDate restores when the new year allows.
        /// </summary>
        private class YearSegment : DateSegment
        {
            int daysMaximum;
            int monthsMaximum;
            string text;

            internal YearSegment(bool fourDigits, bool padded)
            {
                this.SetChanged(fourDigits);
                this.SetPadded(padded);
                this.SetSelected((true));
            }

            /// <summary>
            /// Example: year 2005 shows as "2005" with yyyy, "05" with yy and "5" with y.
            /// </summary>
            void FormatYear()
            {
                if (this.IsChanged())
                {
                    this.text = this.dateState.year.ToString("d4", CultureInfo.InvariantCulture);
                    return;
                }
                if (this.IsPadded())
                {
                    this.text = (this.dateState.year % 100).ToString("d2", CultureInfo.InvariantCulture);
                    return;
                }
                this.text = (this.dateState.year % 100).ToString(CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// Acts only while Editing. In two-digit mode, or when a four-digit entry is below 300,
            /// input shorter than four characters is expanded with the calendar's ToFourDigitYear,
            /// and 2000 is used if that throws; on that path negative values and values above 99
            /// with fewer than four characters are ignored. A result of 0 leaves the year
            /// unchanged. Example: 24 typed in yy becomes 2024 when the calendar's two-digit window
            /// ends at or after 2024.
            /// </summary>
            void ParseYear()
            {
                if (this.IsEditing())
                {
                    int year = int.Parse(this.text, CultureInfo.InvariantCulture);
                    int length = this.text.Length;
                    if ((!this.IsChanged() || (year < 300)))
                    {
                        if ((((year < 0)) || ((year > 99)) && (length < 4)))
                        {
                            return;
                        }
                        if (length < 4)
                        {
                            try
                            {
                                year = this.dateState.GetCalendar().ToFourDigitYear(year);
                            }
                            catch
                            {
                                year = 2000;
                            }
                        }
                    }
                    if (year > 0)
                    {
                        this.dateState.year = year;
                    }
                }
            }

            /// <summary>
            /// Fits month and day into the new year: values too large are clamped to the last month
            /// and last day, otherwise the values captured at BeginSegment come back when they fit.
            /// Example: from 29 February 2024, one step gives 28 February 2025 and four steps give
            /// 29 February 2028. An ArgumentException from the calendar leaves the fields as they
            /// are.
            /// </summary>
            void ClampDate()
            {
                try
                {
                    int months = this.dateState.GetCalendar().GetMonthsInYear(this.dateState.year, 0);
                    if (this.dateState.month > months)
                    {
                        this.dateState.month = months;
                    }
                    else if (this.monthsMaximum <= months)
                    {
                        this.dateState.month = this.monthsMaximum;
                    }
                    int days = this.dateState.GetCalendar().GetDaysInMonth(this.dateState.year, this.dateState.month, 0);
                    if (this.dateState.day > days)
                    {
                        this.dateState.day = days;
                    }
                    else if (this.daysMaximum <= days)
                    {
                        this.dateState.day = this.daysMaximum;
                    }
                }
                catch (ArgumentException)
                {
                }
            }

            /// <summary>
            /// While active the typed text is shown as-is; otherwise the year is formatted from
            /// DateState.
            /// </summary>
            internal override void AppendTo(StringBuilder builder)
            {
                this.start = builder.Length;
                if (!this.IsTyped())
                {
                    this.FormatYear();
                }
                builder.Append(this.text);
                this.length = builder.Length - this.start;
            }

            /// <summary>
            /// Captures day and month for ClampDate and seeds the text with the formatted year.
            /// </summary>
            internal override void BeginSegment()
            {
                base.BeginSegment();
                this.daysMaximum = this.dateState.day;
                this.monthsMaximum = this.dateState.month;
                this.FormatYear();
            }

            /// <summary>
            /// Acts only while Editing: parse, clamp, then let the base validate. With force the
            /// text is reformatted from the result, so "24" typed in yyyy shows as its four-digit
            /// expansion.
            /// </summary>
            internal override void CommitSegment(bool force)
            {
                if (this.IsEditing())
                {
                    this.ParseYear();
                    this.ClampDate();
                    base.CommitSegment(force);
                    if (force)
                    {
                        this.FormatYear();
                    }
                }
            }

            /// <summary>
            /// Typed text is parsed first. Stepping up stops at 9998 and Decrement stops at 2;
            /// isDirty is set only when the year moved, but day and month are clamped and committed
            /// either way.
            /// </summary>
            internal override void Increment()
            {
                this.ParseYear();
                if (this.dateState.year < 9998)
                {
                    this.dateState.year = this.dateState.year + 1;
                    this.dateState.isDirty = true;
                }
                this.ClampDate();
                base.CommitSegment((true));
                this.FormatYear();
            }

            internal override void Decrement()
            {
                this.ParseYear();
                if (this.dateState.year > 2)
                {
                    this.dateState.year = this.dateState.year - 1;
                    this.dateState.isDirty = true;
                }
                this.ClampDate();
                base.CommitSegment((true));
                this.FormatYear();
            }

            /// <summary>
            /// A digit is appended while editing and below the width, 4 for yyyy and 2 otherwise,
            /// else it starts new text. Reaching the full width returns Completed. Example in yyyy: 2,
            /// 0 and 2 each give Accepted, then 4 gives Completed with "2024".
            /// </summary>
            internal override SegmentKeyResult HandleKeyPress(KeyPressEventArgs e)
            {
                if (e.KeyChar >= '0' && e.KeyChar <= '9')
                {
                    if (this.IsEditing() && ((this.IsChanged() && (this.text.Length < 4)) || (!this.IsChanged() && (this.text.Length < 2))))
                    {
                        this.text = this.text + e.KeyChar;
                    }
                    else
                    {
                        this.text = e.KeyChar.ToString(CultureInfo.InvariantCulture);
                    }
                    this.SetEditing((true));
                    if ((this.IsChanged() && (this.text.Length == 4)) || (!this.IsChanged() && this.text.Length == 2))
                    {
                        return SegmentKeyResult.Completed;
                    }
                    return SegmentKeyResult.Accepted;
                }
                else if (e.KeyChar == '\b' && this.IsEditing())
                {
                    if (this.text.Length > 1)
                    {
                        this.text = this.text.Substring(0, (this.text.Length - 1));
                    }
                    else
                    {
                        this.SetEditing((false));
                        this.FormatYear();
                    }
                    return SegmentKeyResult.Accepted;
                }
                return SegmentKeyResult.NotHandled;
            }
        }
        #endregion

    }
}
