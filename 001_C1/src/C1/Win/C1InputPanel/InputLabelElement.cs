/*
 * Shows read-only label text in an input panel through one hosted child element; when the text
 * doesn't fit, the child shortens it with an ellipsis and puts the full text in the owner's
 * tooltip. The outer element can't take focus. It passes its size, text, hotkey-prefix and wrap
 * settings to the child through the style it builds in ApplyLayout or ApplyStyle. A mnemonic key
 * press is claimed by the label, and HandleKeyDown then moves focus to a neighbouring sibling.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;

using Overlay.Framework;
using System.Drawing.Text;

namespace C1.Win.C1InputPanel
{
	internal class InputLabelElement : InputElement
	{
		#region Constructor

		internal InputLabelElement(InputLabel owner) : base(owner)
		{
		}
		#endregion

		#region Initialization

		/// <summary>
		/// Runs as the element's setup step. After base setup the label is made non-focusable with
		/// no break after it. Its one child, which every property below reads and writes, is then
		/// created with empty text.
		/// </summary>
		protected override void GetColor()
		{
			base.GetColor();

			SetAutoEllipsis(true);
			SetBreakType(BreakType.None);

			SetFocusable(false);

			_button = new TruncatingTextElement(this);
			_button.SetText(string.Empty);
			GetChildren().Add(_button);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Returns -1 while the child's height is fixed, otherwise the child's current height; the
		/// width pair below works the same way.
		/// </summary>
		internal override int SelectionStart()
		{
			return _button.IsHeightFixed() ? -1 : _button.GetHeight();
		}

		internal override void SetSelectionStart(int value)
		{
			_button.SetHeight(value);
		}

		internal override int SelectionLength()
		{
			return _button.IsWidthFixed() ? -1 : _button.GetWidth();
		}

		internal override void SetSelectionLength(int value)
		{
			_button.SetWidth(value);
		}

		internal override Element GetElement()
		{
			return _button;
		}

		internal string GetLabelText()
		{
			return _button.GetText();
		}

		internal void SetText(string value)
		{
			_button.SetText(value);
		}

		internal HotkeyPrefix GetHotkeyPrefix()
		{
			return _hotkeyPrefix;
		}

		internal void SetHotkeyPrefix(HotkeyPrefix value)
		{
			if (_hotkeyPrefix != value)
			{
				_hotkeyPrefix = value;
				RefreshPanel();
			}
		}

		internal bool GetShowOuterText()
		{
			return _autoEllipsis;
		}

		internal void SetShowOuterText(bool value)
		{
			if (_autoEllipsis != value)
			{
				_autoEllipsis = value;
				RefreshPanel();
			}
		}

		#endregion

		#region Painting

		protected override bool RouteRequestFrom(StyleContext sri, Element element)
		{
			InputStyle style = ((InputPanelStyleSet)sri.GetStyleSet()).GetInputStyle();
			StyleColorSet set = style.ColorSet;

			switch (sri.GetStyleName())
			{
				case "OuterText":
				// When IsEnabledInHierarchy is false the disabled text colour is used. Returning
				// true marks the "OuterText" id as handled; any other id falls through to false.
				if (!element.IsEnabledInHierarchy()) sri.SetForeColor(set[StyleColor.DisabledText]);
				else sri.SetForeColor(GetInputComponent().Style.ResolveForeColor(set[StyleColor.Text]));
				return true;
			}

			return false;
		}

		internal override void ApplyLayout(InputPanelStyleSet style)
		{
			style.GetInputStyle();

			StyleOverrides panelStyle = GetInputComponent().Style;

			SetStyle(panelStyle.ApplyLayout(this, style.GetCoreStyle(XCoreStyles.SpreadContents)));

			BoxStyle elementStyle = panelStyle.ApplyFontAndUnderline(style.GetCoreStyle(XCoreStyles.OuterText), true);
			elementStyle.WordWrap = _autoEllipsis;
			elementStyle.KeyPrefix = _hotkeyPrefix;
			_button.SetStyle(elementStyle);
		}

		internal override void ApplyStyle(CoreStyleContext style)
		{
			StyleOverrides panelStyle = GetInputComponent().Style;

			SetStyle(panelStyle.ApplyToAllStyles(style.GetStyle(CoreStyles.InputLabel)));
			GetPadding();

			BoxStyle elementStyle = panelStyle.CreateTextStyle(style, this, true);
			_button.SetStyle(elementStyle);
			elementStyle.WordWrap = _autoEllipsis;
			elementStyle.KeyPrefix = _hotkeyPrefix;
			// DisabledStyle, when present, gets the same wrap and prefix settings so both boxes agree.
			if (elementStyle.DisabledStyle != null)
			{
				elementStyle.DisabledStyle.WordWrap = _autoEllipsis;
				elementStyle.DisabledStyle.KeyPrefix = _hotkeyPrefix;
			}
		}

		#endregion

		#region Event Handling

		private InputLabel Label
		{
			get { return (InputLabel)GetInputComponent(); }
		}

		#endregion

		#region Overrides

		internal override bool HandleKeyPress(char charCode)
		{
			// Claims the key only when all three hold: the element is enabled in hierarchy, it is
			// effectively visible, and Control.IsMnemonic finds charCode as the &-marked character
			// of the label text.
			if (IsEnabledInHierarchy() && IsEffectivelyVisible() && Control.IsMnemonic(charCode, GetLabelText())) return true;
			return false;
		}

		internal override bool HandleKeyDown(char charCode)
		{
			ItemList lst = GetParent().GetChildren();
			int n = lst.IndexOf(this);
			// Focus goes to the next sibling first. Failing that it goes to the previous one,
			// which is tried only when this label's index is above 0.
			if (n > -1)
			{ // Try Down
				if (n < lst.Count - 1)
				{
					InputElement cell = lst.GetItem(n + 1) as InputElement;
					if (cell != null && cell.TryEnsureFocus(false))
					{
						return true;
					}
				}
				if (n > 0)
				{ // Try Up
					InputElement cell = lst.GetItem(n - 1) as InputElement;
					if (cell != null && cell.TryEnsureFocus(false))
					{
						return true;
					}
				}
			}
			return false;
		}
		#endregion

		#region Fields

		private IImageElement _button;
		private HotkeyPrefix _hotkeyPrefix = HotkeyPrefix.Show;
		private bool _autoEllipsis = true;

		#endregion

		private class TruncatingTextElement : IImageElement
		{
			private InputLabelElement _owner;

			internal TruncatingTextElement(InputLabelElement owner)
			{
				_owner = owner;

				SetHitTestEnabled(true);
			}

			public override void OnMouseClick(MouseEventArgs e)
			{
				_owner.GetInputComponent().RaiseClick(true);
			}

			public override void Paint(Graphics graphics, Rectangle clipRect)
			{
					string text = GetText();

					BoxStyle style = GetEffectiveStyle();

					bool hasTip = false;

					// Shortening runs only while the owner's IsAutoEllipsis holds; otherwise the full
					// text is drawn and any tooltip is cleared.
					if (_owner.IsAutoEllipsis())
					{
						StringBuilder textBuf = new StringBuilder(text);
						int textLen = text.Length;
						// In outer-text mode the text is measured wrapped to the client width, and
						// only its height must fit. Otherwise -1 is passed, and both width and
						// height must fit.
						int maxWidth = (_owner.GetShowOuterText() ? GetClientBounds().Width : -1);
						Rectangle rc;
						while (textLen > 1)
						{
							rc = Rectangle.Empty;
							rc.Size = style.MeasureContent(this, graphics, text, maxWidth);
							rc = style.ApplyInsets(rc);
							if (rc.Height <= GetHeight() && (_owner.GetShowOuterText() || rc.Width <= GetWidth())) break;
							// The tooltip is set once, from the untruncated text, the first time
							// the text is found too big.
							if (!hasTip)
							{
								_owner.SetDefaultText(InputUtil.StringToToolTip(text));
								hasTip = true;
							}
							textLen--;

							// Account for Amps
							bool bSingle = true;
							// Counts the run of '&' just before the character about to become the
							// ellipsis. An odd run would make the ellipsis a mnemonic, so that '&'
							// is dropped too. Example: "ab&cd" shrinks to length 4, index 2 holds
							// a single '&', so the length becomes 3 and the result is "ab…" rather
							// than "ab&…".
							for (int nAmp = textLen - 2; nAmp >= 0 && textBuf[nAmp] == '&'; nAmp--)
							{
								bSingle = !bSingle;
							}
							if (!bSingle)
							{
								textLen--;
							}
							textBuf.Length = textLen;

							// Shortening the buffer drops the previous pass's ellipsis, so each
							// pass ends with exactly one. The loop stops at length 1 even if the
							// text still doesn't fit.
							textBuf[textLen - 1] = '…';
							text = textBuf.ToString();
						}
					}

					// Clearing here removes a tooltip left over from an earlier paint in which the
					// text was cut.
					if (!hasTip) _owner.SetDefaultText(string.Empty);
					style.Paint(graphics, this, text, clipRect);

			}
		} // End of TruncatingTextElement
	}
}
