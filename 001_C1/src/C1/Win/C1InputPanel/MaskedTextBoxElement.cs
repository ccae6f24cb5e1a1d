/*
 * Hosts a Windows Forms MaskedTextBox and keeps a committed text beside it. The text found on
 * focus, or given to SetCommittedText, becomes the baseline, and any later change marks the
 * element changed. Enter raises Validating and, unless cancelled, stores the text and raises
 * Validated and ChangeCommitted. Escape puts the baseline back and raises ChangeCanceled. The
 * other box events are forwarded to the owning component.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal partial class MaskedTextBoxElement : InputElement
	{
		#region Constructor
		internal MaskedTextBoxElement(InputMaskedTextBox owner)
			: base(owner)
		{
		}
		#endregion

		#region Initialization

		protected override void GetColor()
		{
			base.GetColor();

			_box = new MaskedTextElement(this);
			GetChildren().Add(_box);

			MaskedTextBox textBox = _box.TextBox();
			textBox.MaskChanged += new EventHandler(OnTextBoxMaskChanged);
			textBox.IsOverwriteModeChanged += new EventHandler(OnTextBoxOverwriteModeChanged);
			textBox.MaskInputRejected += new MaskInputRejectedEventHandler(OnTextBoxInputRejected);
			textBox.TypeValidationCompleted += new TypeValidationEventHandler(OnTextBoxValidationCompleted);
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

		#endregion

		#region Properties

		internal HorizontalAlignment GetTextAlignment()
		{
			return _textAlign;
		}

		internal void SetTextAlignment(HorizontalAlignment value)
		{
			if (_textAlign != value)
			{
				_textAlign = value;
				RefreshPanel();
			}
		}

		internal MaskedTextBox GetMaskedTextBox()
		{
			return _box.TextBox();
		}

		internal bool IsEditing()
		{
			return _box.TextBox().IsOverwriteMode;
		}

		internal void SetEditing(bool value)
		{
			_box.IsForegroundOwnedByApp(value);
		}

		internal override int SelectionStart()
		{
			return _box.IsHeightFixed() ? -1 : _box.GetHeight();
		}

		internal override void SetSelectionStart(int value)
		{
			_box.SetHeight(value);
		}

		internal override int SelectionLength()
		{
			return _box.IsWidthFixed() ? -1 : _box.GetWidth();
		}

		internal override void SetSelectionLength(int value)
		{
			_box.SetWidth(value);
		}

		internal override Element GetElement()
		{
			return _box;
		}

		#endregion

		#region Painting

		protected override bool RouteRequestFrom(StyleContext sri, Element element)
		{
			InputStyle style = ((InputPanelStyleSet)sri.GetStyleSet()).GetInputStyle();
			StyleColorSet set = style.ColorSet;

			switch (sri.GetStyleName())
			{
				case "TextBoxElement":
				// Uses one-pixel padding. When IsEnabledInHierarchy is false the disabled colours
				// apply. Otherwise the border takes the focused colour while IsTextFocused or
				// IsLayoutRequested holds.
				sri.SetBorder(new BoxEdges(1, 1, 1, 1));
				if (!IsEnabledInHierarchy())
				{
					sri.SetBackground(set.GetColorSource(StyleColor.BoxDisabledBackground));
					sri.SetForeColor(set[StyleColor.BoxDisabledText]);
					sri.SetBorderBrush(set.GetBrush(StyleColor.BoxDisabledBorder));
				}
				else
				{
					sri.SetBackground(set.GetColorSource(StyleColor.BoxBackground));
					sri.SetForeColor(GetInputComponent().Style.ResolveForeColor(set[StyleColor.BoxText]));
					sri.SetBorderBrush(set.GetBrush(IsTextFocused() || IsLayoutRequested() ? StyleColor.BoxFocusedBorder : StyleColor.BoxBorder));
				}
				return true;
			}

			return false;
		}
		#endregion

		#region Styling

		internal override void ApplyLayout(InputPanelStyleSet style)
		{
			style.GetInputStyle();

			StyleOverrides panelStyle = GetInputComponent().Style;

			SetStyle(panelStyle.ApplyLayout(this, style.GetCoreStyle(XCoreStyles.TopAlignedContents)));

			BoxStyle elementStyle = panelStyle.ApplyFontAndUnderline(style.GetElementStyle(XElementStyles.TextBoxElement), true);
			// Left maps to Near, Center to Center and Right to Far.
			switch (_textAlign)
			{
				case System.Windows.Forms.HorizontalAlignment.Left:
					elementStyle.HorizontalAlign = BoxAlignment.Near;
					break;
				case System.Windows.Forms.HorizontalAlignment.Center:
					elementStyle.HorizontalAlign = BoxAlignment.Center;
					break;
				case System.Windows.Forms.HorizontalAlignment.Right:
					elementStyle.HorizontalAlign = BoxAlignment.Far;
					break;
			}
			_box.SetStyle(elementStyle);
		}

		internal override void ApplyStyle(CoreStyleContext style)
		{
			StyleOverrides panelStyle = GetInputComponent().Style;

			SetStyle(panelStyle.ApplyToAllStyles(style.GetStyle(CoreStyles.TopAlignedElement)));
			GetPadding();

			// Alignment is set on a clone so the component's own Style is left unchanged; vertical
			// alignment is always Near.
			StyleOverrides primaryStyle = panelStyle.Clone();
			primaryStyle.VerticalAlignment = InputContentAlignment.Near;

			switch(_textAlign)
			{
				case System.Windows.Forms.HorizontalAlignment.Left:
					primaryStyle.HorizontalAlignment = InputContentAlignment.Near;
					break;
				case System.Windows.Forms.HorizontalAlignment.Center:
					primaryStyle.HorizontalAlignment = InputContentAlignment.Center;
					break;
				case System.Windows.Forms.HorizontalAlignment.Right:
					primaryStyle.HorizontalAlignment = InputContentAlignment.Far;
					break;
			}

			_box.SetStyle(primaryStyle.ApplyToAllStyles(style.GetStyle(CoreStyles.TextBoxElement)));
		}

		#endregion

		internal override void UpdateStyle()
		{
			// A custom style only needs a repaint. Otherwise the background is swapped between the
			// HotStyle variant, used while IsLayoutRequested or IsTextFocused holds, and the normal one.
			// Nothing is swapped when there is no panel or the box has no style.
			if (HasCustomStyle())
			{
				Invalidate();
				return;
			}

			BoxStyle boxStyle = _box.GetStyle();
			C1InputPanel panel = GetInputComponent().InputPanel;

			if (panel != null && boxStyle != null)
			{
				CoreStyleContext style = panel.XInputPanel.GetDefaultStyleSet();

				BoxStyle textBoxStyle = style.GetStyle(CoreStyles.TextBoxElement);

				if (_box.IsLayoutRequested() || IsTextFocused())
				{
					boxStyle.BackImage = textBoxStyle.HotStyle.BackImage;
					boxStyle.FillBrush = textBoxStyle.HotStyle.FillBrush;
				}
				else
				{
					boxStyle.BackImage = textBoxStyle.BackImage;
					boxStyle.FillBrush = textBoxStyle.FillBrush;
				}

				Invalidate();
			}
		}

		protected override void OnStateChanged(Element.StateFlags flags)
		{
			// Repaints only when the Enabled bit in flags differs from IsElementEnabled. The null check
			// skips calls that arrive before the box exists.
			if (_box != null && IsElementEnabled() ^ ((flags & Element.StateFlags.Enabled) == Element.StateFlags.Enabled))
			{
				Invalidate();
			}
		}

		#region Overrides

		public override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// OwnerIsChanged is cleared around the base handler and set back if the handler
			// cancels, which leaves the edit pending. Otherwise changed text is stored.
			if (IsChanged || OwnerIsChanged)
			{
				this.OwnerIsChanged = false;
				base.OnValidating(e);
				if (e.Cancel)
				{
					this.OwnerIsChanged = true;
					return;
				}
				if (IsChanged)
				{
					ValidateText();
				}
			}
		}

		public override bool OnProcessKey(Keys keyData)
		{
			// While an edit is pending, Enter and Escape are reported as handled instead of going
			// to the base as dialog keys.
			if (IsChanged)
			{
				if (keyData == Keys.Enter || keyData == Keys.Escape)
				{
					return true; // Handled
				}
			}
			return base.OnProcessKey(keyData);
		}

		public override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			_box.TextBox().Focus();
		}

		#endregion

		internal void SetCommittedText(string text)
		{
			// IgnoreTextChanged brackets the assignment so the resulting TextChanged doesn't mark
			// the element changed.
			_asciiText = text;

			IsChanged = false;
			IgnoreTextChanged = true;
			GetMaskedTextBox().Text = text;
			IgnoreTextChanged = false;
		}

		private InputMaskedTextBox Box
		{
			get { return (InputMaskedTextBox)GetInputComponent(); }
		}

		private void ValidateText()
		{
			IsChanged = false;
			_asciiText = GetMaskedTextBox().Text;
			GetInputComponent().RaiseValidated(EventArgs.Empty);
		}

		private void RestoreText()
		{
			// The component's Text is written only when it differs from the baseline.
			// ChangeCanceled is raised either way.
			if (GetMaskedTextBox().Text != _asciiText)
			{
				GetInputComponent().Text = _asciiText;
			}
			IsChanged = false;
			GetInputComponent().RaiseChangeCanceled();
			_box.Reset();
		}

		private void CommitText(bool validate)
		{
			// If a Validating handler cancels, OwnerIsChanged is set back and ChangeCommitted is
			// skipped. With validate false nothing is stored.
			OwnerIsChanged = false;
			CancelEventArgs args = new CancelEventArgs(false);
			GetInputComponent().RaiseValidating(args);
			if (args.Cancel)
			{
				OwnerIsChanged = true;
				return;
			}

			if (validate)
			{
				ValidateText();
				_box.Reset();
			}

			GetInputComponent().RaiseChangeCommitted();
		}

		#region Event Handlers

		private void OnTextBoxMaskChanged(object sender, EventArgs e)
		{
			Box.RaiseMaskChanged(e);
		}

		private void OnTextBoxOverwriteModeChanged(object sender, EventArgs e)
		{
			Box.RaiseOverwriteModeChanged(e);
		}

		private void OnTextBoxInputRejected(object sender, MaskInputRejectedEventArgs e)
		{
			Box.RaiseMaskInputRejected(e);
		}

		private void OnTextBoxValidationCompleted(object sender, TypeValidationEventArgs e)
		{
			Box.RaiseTypeValidationCompleted(e);
		}

		private void OnTextBoxClick(object sender, EventArgs e)
		{
			GetInputComponent().RaiseClick(true);
		}

		private void OnTextBoxDoubleClick(object sender, EventArgs e)
		{
			GetInputComponent().RaiseDoubleClick(true);
		}

		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			if (!IgnoreTextChanged)
			{
				IsChanged = true;
			}

			Box.RaiseTextChanged();
		}

		private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			Box.RaiseKeyDown(e);

			if (!e.Handled)
			{
				// Enter and Escape are acted on only if the component's OnKeyDown left them
				// unhandled, and both are consumed even when no edit is pending. After restoring,
				// Escape raises the commit events without storing anything if IsModifyAbandoned
				// holds.
				if (e.KeyData == Keys.Enter)
				{
					e.Handled = true; // consume Enter
					if (IsChanged)
					{
						CommitText(true);
					}
				}
				else if (e.KeyData == Keys.Escape)
				{
					e.Handled = true; // consume Esc
					if (IsChanged)
					{
						RestoreText();
						if (OwnerIsChanged)
						{
							CommitText(false);
						}
					}
				}
			}
		}

		private void OnTextBoxKeyPress(object sender, KeyPressEventArgs e)
		{
			Box.RaiseKeyPress(e);
			if (!e.Handled)
			{
				int charCode = (int)e.KeyChar;
				// 13 and 27 are carriage return and escape. Marking them handled keeps the masked
				// box from treating them as typed characters.
				if (charCode == 13 || charCode == 27)
				{
					e.Handled = true; // consume Enter & Esc
				}
			}
		}

		private void OnTextBoxKeyUp(object sender, KeyEventArgs e)
		{
			Box.RaiseKeyUp(e);
		}

		private void OnTextBoxGotFocus(object sender, EventArgs e)
		{
			// The baseline is captured only when no edit is pending, so refocusing keeps the
			// earlier committed text.
			if (IsFlag1() || TryFocusPanel()) return;

			if (!IsTextFocused())
			{
				SetTextFocused(true);

				if (!IsChanged)
				{
					_asciiText = GetMaskedTextBox().Text;
				}

				UpdateStyle();

				Box.RaiseGotFocus();
			}

			// Keyboard focus selects all of the text. A mouse press sets IsSelectAllOnMouseUp
			// instead, and OnTextBoxMouseUp selects all on a left release when IsSelectAllOnMouseUp holds.
			if (!InputUtil.IsMouseDownInControl(_box.TextBox()))
			{
				_box.TextBox().SelectAll();
			}
			else
			{
				SetSelectAllOnMouseUp(true);
			}
		}

		private void OnTextBoxLostFocus(object sender, EventArgs e)
		{
			// Collapses the selection on leaving; the leave logic runs only while IsTextFocused holds.
			_box.TextBox().Select(0, 0);
			if (IsTextFocused())
			{
				SetTextFocused(false);
				UpdateStyle();
				Box.RaiseLostFocus();
			}
		}

		private void OnTextBoxMouseDown(object sender, MouseEventArgs e)
		{
			MouseDownHandler(e, GetMaskedTextBox());
		}

		private void OnTextBoxMouseMove(object sender, MouseEventArgs e)
		{
			MouseMoveHandler(e, GetMaskedTextBox());
		}

		private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
		{
			MouseUpHandler(e, GetMaskedTextBox());
			if (e.Button == MouseButtons.Left && IsSelectAllOnMouseUp())
			{
				_box.TextBox().SelectAll();
			}
			SetSelectAllOnMouseUp(false);
		}

		#endregion

		#region Fields

		private MaskedTextElement _box;
		private HorizontalAlignment _textAlign = HorizontalAlignment.Left;
		/// <summary>
		/// The baseline that Escape restores and Enter replaces.
		/// </summary>
		string _asciiText;

		#endregion
	}
}
