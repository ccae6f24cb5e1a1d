/*
 * Hosts a single-line WinForms TextBox inside an input-panel element and relays its events to the
 * owning component. GetColor creates the TextEntryElement, configures its TextBox and subscribes
 * handlers that raise the component's click, key, text and focus events. The edit cycle runs on
 * the last committed text plus the modified and validation-required flags: typing sets modified,
 * Enter validates and commits, Escape restores the committed text, and OnValidating commits
 * pending edits. Styles come from ApplyLayout or ApplyStyle, and UpdateStyle swaps hot and normal
 * backgrounds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    internal partial class InputTextBoxEditor : InputElement
    {
        #region Fields

        /// <summary>
        /// Created in GetColor; the accessors and style methods dereference it, so GetColor has to
        /// run before them.
        /// </summary>
        TextEntryElement _edit;
        /// <summary>
        /// Starts at HorizontalAlignment.Left, the enum's zero value, and is mapped to Near, Center
        /// or Far whenever styles are applied.
        /// </summary>
        HorizontalAlignment _textAlign;
        /// <summary>
        /// Last committed text, which Escape restores. Edit, SetDisplayText and OnTextBoxGotFocus
        /// set it; OnTextBoxGotFocus does so only when there are no pending edits.
        /// </summary>
        string _currentText;

        #endregion Fields

        #region Internal Constructors

        internal InputTextBoxEditor(InputTextBox owner)
            : base(owner)
        {
        }

        #endregion Internal Constructors

        #region Protected Methods

        /// <summary>
        /// Creates the text entry child and configures its TextBox: single-line, capped at 250
        /// characters, out of the tab order and not accepting Tab or Return. Then it wires the
        /// handlers below, each subscribed once here.
        /// </summary>
        protected override void GetColor()
        {
            base.GetColor();

            _edit = new TextEntryElement(this);
            GetChildren().Add(_edit);

            System.Windows.Forms.TextBox textBox = _edit.EditBox;
            textBox.MaxLength = 250;
            textBox.AcceptsTab = false;
            textBox.TabStop = false;
            textBox.AcceptsReturn = false;
            textBox.Multiline = false;

            textBox.Click += new EventHandler(OnTextBoxClick);
            textBox.DoubleClick += new EventHandler(OnTextBoxDoubleClick);
            textBox.TextChanged += new EventHandler(OnTextBoxTextChanged);
            textBox.GotFocus += new EventHandler(OnTextBoxGotFocus);
            textBox.LostFocus += new EventHandler(OnTextBoxLostFocus);
            textBox.KeyDown += new KeyEventHandler(OnTextBoxKeyDown);
            textBox.KeyUp += new KeyEventHandler(OnTextBoxKeyUp);
            textBox.KeyPress += new KeyPressEventHandler(OnTextBoxKeyPress);
            textBox.MouseDown += new MouseEventHandler(OnTextBoxMouseDown);
            textBox.MouseMove += new MouseEventHandler(OnTextBoxMouseMove);
            textBox.MouseUp += new MouseEventHandler(OnTextBoxMouseUp);
        }

        #region Other Properties

        internal HorizontalAlignment GetAlignment()
        {
            return _textAlign;
        }

        internal void SetAlignment(HorizontalAlignment value)
        {
            // Refreshes only on an actual change. The new value is read when ApplyLayout or
            // ApplyStyle next runs.
            if (_textAlign != value)
            {
                _textAlign = value;
                RefreshPanel();
            }
        }

        internal System.Windows.Forms.TextBox GetTextBox()
        {
            return _edit.EditBox;
        }

        internal bool IsTextBoxActive()
        {
            return _edit.IsReadOnly;
        }

        internal void SetTextBoxEnabled(bool value)
        {
            _edit.IsForegroundOwnedByApp(value);
        }

        internal string GetContentText()
        {
            return _edit.ContentText;
        }

        internal void SetText(string value)
        {
            _edit.LoadBitmap(value);
        }

        /// <summary>
        /// Returns the edit element's height, or -1 when that height is fixed; SelectionLength does
        /// the same with width.
        /// </summary>
        internal override int SelectionStart()
        {
            if (!_edit.IsHeightFixed())
            {
                return _edit.GetHeight();
            }
            return -1;
        }

        internal override void SetSelectionStart(int value)
        {
            _edit.SetHeight(value);
        }

        internal override int SelectionLength()
        {
            if (!_edit.IsWidthFixed())
            {
                return _edit.GetWidth();
            }
            return -1;
        }

        internal override void SetSelectionLength(int value)
        {
            _edit.SetWidth(value);
        }

        internal override Element GetElement()
        {
            return _edit;
        }

        #endregion Other Properties

        /// <summary>
        /// Handles only TextBoxElement, whose border is always one pixel. When enabled, the border
        /// turns hot while the text has focus or the layout-requested flag is set. Disabled text
        /// skips ResolveForeColor.
        /// </summary>
        protected override bool RouteRequestFrom(StyleContext style, Element elem)
        {
            InputStyle inputStyle = ((InputPanelStyleSet)style.GetStyleSet()).GetInputStyle();
            StyleColorSet styleColors = inputStyle.ColorSet;

            switch (style.GetStyleName())
            {
                case "TextBoxElement":
                    style.SetBorder(new BoxEdges(1, 1, 1, 1));
                    if (!IsEnabledInHierarchy())
                    {
                        style.SetBackground(styleColors.GetColorSource(StyleColor.BoxDisabledBackground));
                        style.SetForeColor(styleColors[StyleColor.BoxDisabledText]);
                        style.SetBorderBrush(styleColors.GetBrush(StyleColor.BoxDisabledBorder));
                    }
                    else
                    {
                        style.SetBackground(styleColors.GetColorSource(StyleColor.BoxBackground));
                        style.SetForeColor(GetInputComponent().Style.ResolveForeColor(styleColors[StyleColor.BoxText]));
                        style.SetBorderBrush(styleColors.GetBrush(IsTextFocused() || IsLayoutRequested() ?
                            StyleColor.BoxHotBorder : StyleColor.BoxBorder));
                    }
                    break;
                default:
                    return false;
            }

            return true;
        }

        internal override void ApplyLayout(InputPanelStyleSet item)
        {
            StyleOverrides outerStyle = GetInputComponent().Style;
            SetStyle(outerStyle.ApplyLayout(this, item.GetCoreStyle(XCoreStyles.TopAlignedContents)));

            BoxStyle textBoxRenderStyle = outerStyle.ApplyFontAndUnderline(item.GetElementStyle(XElementStyles.TextBoxElement), true);
            // Values outside the three cases leave the alignment that ApplyFontAndUnderline
            // returned.
            switch (_textAlign)
            {
                case HorizontalAlignment.Left:
                    textBoxRenderStyle.HorizontalAlign = BoxAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    textBoxRenderStyle.HorizontalAlign = BoxAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    textBoxRenderStyle.HorizontalAlign = BoxAlignment.Far;
                    break;
            }
            _edit.SetStyle(textBoxRenderStyle);
        }

        /// <summary>
        /// Counterpart of ApplyLayout for a CoreStyleContext. The component's StyleOverrides are
        /// cloned before the alignments are forced, so the component's own overrides keep their
        /// values.
        /// </summary>
        internal override void ApplyStyle(CoreStyleContext styles)
        {
            StyleOverrides outerStyle = GetInputComponent().Style;
            SetStyle(outerStyle.ApplyToAllStyles(styles.GetStyle(CoreStyles.TopAlignedElement)));
            GetPadding();

            StyleOverrides container = outerStyle.Clone();
            container.VerticalAlignment = InputContentAlignment.Near;
            switch (_textAlign)
            {
                case HorizontalAlignment.Left:
                    container.HorizontalAlignment = InputContentAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    container.HorizontalAlignment = InputContentAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    container.HorizontalAlignment = InputContentAlignment.Far;
                    break;
            }
            _edit.SetStyle(container.ApplyToAllStyles(styles.GetStyle(CoreStyles.TextBoxElement)));
        }

        /// <summary>
        /// With a custom style it only repaints. Otherwise it copies BackImage and FillBrush into
        /// the edit's current style from the panel's default TextBoxElement style, taking them from
        /// HotStyle while the edit is flagged or the text has focus. It does nothing without a
        /// panel or an edit style.
        /// </summary>
        internal override void UpdateStyle()
        {
            if (HasCustomStyle())
            {
                Invalidate();
                return;
            }
            BoxStyle textboxRenderingStyle = _edit.GetStyle();
            C1InputPanel inputPanel = GetInputComponent().InputPanel;
            if (inputPanel != null && textboxRenderingStyle != null)
            {
                CoreStyleContext panelLayout = inputPanel.XInputPanel.GetDefaultStyleSet();
                BoxStyle basicTextboxStyle = panelLayout.GetStyle(CoreStyles.TextBoxElement);
                if (_edit.IsLayoutRequested() || IsTextFocused())
                {
                    textboxRenderingStyle.BackImage = basicTextboxStyle.HotStyle.BackImage;
                    textboxRenderingStyle.FillBrush = basicTextboxStyle.HotStyle.FillBrush;
                }
                else
                {
                    textboxRenderingStyle.BackImage = basicTextboxStyle.BackImage;
                    textboxRenderingStyle.FillBrush = basicTextboxStyle.FillBrush;
                }
                Invalidate();
            }
        }

        protected override void OnStateChanged(Element.StateFlags changedFlags)
        {
            // Repaints when the enabled state differs from the Enabled bit in changedFlags.
            // Nothing happens before GetColor has created _edit.
            if (_edit != null && IsElementEnabled() ^ ((changedFlags & Element.StateFlags.Enabled) == Element.StateFlags.Enabled))
            {
                Invalidate();
            }
        }

        public override void OnValidating(CancelEventArgs e)
        {
            // Runs only when there are pending edits or a pending validation. The flag is cleared
            // before the base call and set again if the call cancels, so the next attempt
            // validates again. On success, pending edits are committed.
            if (IsModified() || IsValidationRequired())
            {
                this.SetValidationRequired(false);
                base.OnValidating(e);
                if (e.Cancel)
                {
                    this.SetValidationRequired(true);
                }
                else
                {
                    if (IsModified())
                    {
                        this.Edit();
                    }
                }
            }
        }

        public override bool IsInputKey(Keys keyData)
        {
            // While edits are pending, Return and Escape are claimed as input keys, matching the
            // commit and cancel handling in OnTextBoxKeyDown.
            if (IsModified())
            {
                if (keyData == Keys.Return || keyData == Keys.Escape)
                {
                    return true;
                }
            }

            return base.IsInputKey(keyData);
        }

        public override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Moving keyboard focus into the hosted TextBox raises its GotFocus event, which runs
            // OnTextBoxGotFocus.
            _edit.EditBox.Focus();
        }

        /// <summary>
        /// Commits: clears the modified flag, stores the box text as the committed text and raises
        /// ChangeCommitted.
        /// </summary>
        void Edit()
        {
            this.SetModified(false);
            _currentText = GetTextBox().Text;
            GetInputComponent().RaiseChangeCommitted();
        }

        /// <summary>
        /// Restores the committed text through the component's Text only when it differs. It then
        /// clears the modified flag, raises ChangeCanceled and selects all of the text.
        /// </summary>
        void Cancel()
        {
            if (GetTextBox().Text != _currentText)
            {
                GetInputComponent().Text = _currentText;
            }

            this.SetModified(false);
            GetInputComponent().RaiseChangeCanceled();
            _edit.SelectAllText();
        }

        /// <summary>
        /// Raises Validating with a fresh CancelEventArgs. A cancel sets the validation-required
        /// flag again and returns before any commit or Validated event. With isChanged false it
        /// validates without committing, as the Escape path does after Cancel.
        /// </summary>
        void Validate(bool isChanged)
        {
            this.SetValidationRequired(false);
            CancelEventArgs cancelArgs = new CancelEventArgs(false);
            GetInputComponent().RaiseValidating(cancelArgs);
            if (cancelArgs.Cancel)
            {
                this.SetValidationRequired(true);
                return;
            }
            if (isChanged)
            {
                this.Edit();
                _edit.SelectAllText();
            }
            GetInputComponent().RaiseValidated(EventArgs.Empty);
        }

        /// <summary>
        /// Replaces both the committed text and the box text without leaving edits pending. Because
        /// the modified flag is set before the assignment, OnTextBoxTextChanged finds it already
        /// set and only raises TextChanged; the flag is cleared afterwards.
        /// </summary>
        internal void SetDisplayText(string newValue)
        {
            _currentText = newValue;
            this.SetModified(false);
            this.SetModified(true);
            GetTextBox().Text = newValue;
            this.SetModified(false);
        }

        void OnTextBoxClick(object sender, EventArgs e)
        {
            GetInputComponent().RaiseClick(true);
        }

        void OnTextBoxDoubleClick(object sender, EventArgs e)
        {
            GetInputComponent().RaiseDoubleClick(true);
        }

        void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            // Sets the modified flag on the first change only, while TextChanged is raised for
            // every change.
            if (!IsModified())
            {
                this.SetModified(true);
            }
            GetInputComponent().RaiseTextChanged();
        }

        void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // The component's KeyDown runs first; if a handler sets Handled, the editor's own key
            // handling is skipped.
            GetInputComponent().RaiseKeyDown(e);
            if (!e.Handled)
            {
                if (e.KeyData == Keys.Delete)
                {
                    System.Windows.Forms.TextBox textBox = GetTextBox();
                    // With no selection and the caret before the end, Delete first selects the one
                    // character after the caret; for example, text "abc" with the caret at 1
                    // selects "b".
                    if (!textBox.Multiline && textBox.SelectionLength == 0 && textBox.SelectionStart < textBox.Text.Length)
                    {
                        textBox.Select(textBox.SelectionStart, 1);
                    }
                }
                else if (e.KeyData == Keys.Return && !GetTextBox().AcceptsReturn)
                {
                    // Return is marked handled even with no pending edits, but it validates and
                    // commits only when edits exist.
                    e.Handled = true;
                    if (IsModified())
                    {
                        this.Validate(true);
                    }
                }
                else if (e.KeyData == Keys.Escape)
                {
                    // Escape reverts pending edits and then, if a validation is still pending,
                    // validates without committing.
                    e.Handled = true;
                    if (IsModified())
                    {
                        this.Cancel();

                        if (IsValidationRequired())
                        {
                            this.Validate(false);
                        }
                    }
                }
            }
        }

        void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            GetInputComponent().RaiseKeyPress(e);
            if (!e.Handled)
            {
                // Character 27 is the Escape character. Marking it and a carriage return handled
                // stops the TextBox from processing the characters of keys that key down already
                // handled.
                if (e.KeyChar == 27 ||
                    e.KeyChar == '\r' && !GetTextBox().AcceptsReturn)
                {
                    e.Handled = true;
                }
            }
        }

        void OnTextBoxKeyUp(object sender, KeyEventArgs e)
        {
            GetInputComponent().RaiseKeyUp(e);
        }

        void OnTextBoxGotFocus(object sender, EventArgs e)
        {
            // Does nothing here when IsFlag1 is set or TryFocusPanel succeeds.
            if (IsFlag1() || TryFocusPanel())
            {
                return;
            }

            // Only the first focus sets the text-focus flag, takes the committed-text snapshot,
            // restyles and raises GotFocus.
            if (!IsTextFocused())
            {
                this.SetTextFocused(true);
                if (!IsModified())
                {
                    _currentText = GetTextBox().Text;
                }
                this.UpdateStyle();
                GetInputComponent().RaiseGotFocus();
            }

            // Keyboard focus selects all at once. Focus gained by a mouse press instead defers the
            // select-all to the left-button release in OnTextBoxMouseUp.
            if (!InputUtil.IsMouseDownInControl(_edit.EditBox))
            {
                _edit.EditBox.SelectAll();
            }
            else
            {
                this.SetSelectAllOnMouseUp(true);
            }
        }

        void OnTextBoxLostFocus(object sender, EventArgs e)
        {
            //reset selection
            System.Windows.Forms.TextBox textControl = _edit.EditBox;
            // Collapsing the selection to position 0 and scrolling to the caret leaves the
            // unfocused box showing the start of its text.
            textControl.Select(0, 0);
            textControl.ScrollToCaret();

            if (IsTextFocused())
            {
                this.SetTextFocused(false);
                this.UpdateStyle();
                GetInputComponent().RaiseLostFocus();
            }
        }

        void OnTextBoxMouseDown(object sender, MouseEventArgs e)
        {
            ForwardMouseDown(e, GetTextBox());
        }

        void OnTextBoxMouseMove(object sender, MouseEventArgs e)
        {
            ForwardMouseMove(e, GetTextBox());
        }

        void OnTextBoxMouseUp(object sender, MouseEventArgs e)
        {
            ForwardMouseUp(e, GetTextBox());
            // The deferred flag is reset on every mouse up, so only the first left release after
            // focus by mouse selects everything.
            if (e.Button == MouseButtons.Left && IsSelectAllOnMouseUp())
            {
                _edit.EditBox.SelectAll();
            }
            this.SetSelectAllOnMouseUp(false);
        }

        #endregion Protected Methods
    }
}
