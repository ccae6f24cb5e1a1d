/*
 * Turns a decimal into masked text and back. updateNumberFormat splits the format into positive
 * and negative sections and builds positiveMask and negativeMask. Every change of value or digits
 * ends in updatePositions, which rebuilds the TextBox text together with mapString, a parallel
 * string that tags each text character as integer digit, fraction digit, decimal separator,
 * exponent symbol, exponent digit or literal. Typed and pasted characters go through processChar
 * and the cursor and delete handlers: these find the caret's section with detectSection, change
 * the digit strings in formatValues, pass them to formatter and call refreshText to redraw and
 * place the caret with positionCursor. The caret is stored as a section plus a digit count rather
 * than a text index, so it survives regrouping when the text is rebuilt, while valueBeforeEdit and
 * wasNullBeforeEdit hold the baseline that Escape restores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	// support class for displaying, editing and managing an InputNumericBox
	internal class NumericInputElement : InputElement
	{
		// special characters used in map for formatting
		private const char kIntegerDigit = (char)0x31;		// '1' = digit of the integer part
		private const char kFractionDigit = (char)0x32;		// '2' = digit of the fractional part
		private const char kExponentSymbol = (char)0x33;	// '3' = exponent symbol
		private const char kExponentDigit = (char)0x34;		// '4' = digit of the exponent
		private const char kDecimalSeparator = (char)0x35;	// '5' = decimal separator
		private const char kLiteral = (char)0x30;			// '0' = any other character

		// the tree of displayed elements
		private TextEntryElement element;				// the element containing the text box
		private DockPanel outerPanel;					// the main box containing the text box and the spin
		private DockPanel spinPanel;					// the spin panel, which contains the spin buttons
		private PressHoldElement spinUpButton;			// the spin up button
		private PressHoldElement spinDownButton;		// the spin down button
		private DefaultStyledElement spinUpArrow;		// the spin up arrow (a node)
		private DefaultStyledElement spinDownArrow;		// the spin down arrow (a node)

		// property backing fields
		private System.Windows.Forms.HorizontalAlignment textAlign;		// horizontal alignment of the value
		/// <summary>
		/// Kept ordered by their setters, but typed digits are never clamped: setBoundedValue and
		/// the two setters clamp, and validateValue only reports an out-of-range value on Return or
		/// when the popup closes.
		/// </summary>
		private decimal minimum = new decimal(0);		// minimum value
		private decimal maximum = new decimal(100);		// maximum value
		/// <summary>
		/// Added or subtracted by Increment and Decrement before clamping, e.g. value 99.5 with
		/// increment 1 and maximum 100 gives 100.5, which is clamped to 100.
		/// </summary>
		private decimal increment = new decimal(1);		// increment step
		private string customFormat = string.Empty;		// format string
		/// <summary>
		/// -1 stands for no explicit setting; SetDecimalPlaces keeps the stored value within
		/// -1..29.
		/// </summary>
		private int decimalPlaces = -1;					// number of decimal places
		private string currencySymbol = string.Empty;		// currency symbol for currency format strings
		/// <summary>
		/// -1 leaves the culture's patterns in place; updateNumberFormat copies a value only into
		/// the NumberFormatInfo pattern properties whose range admits it.
		/// </summary>
		private int positivePattern = -1;				// format pattern for positive values
		private int negativePattern = -1;				// format pattern for negative values
		/// <summary>
		/// Writable clone of the current culture's NumberFormat, replaced on every
		/// updateNumberFormat call, so the currency symbol and pattern overrides never touch the
		/// culture object itself.
		/// </summary>
		private NumberFormatInfo numberFormatInfo;	// format info object for formatting
		/// <summary>
		/// Composite format passed to string.Format with the value as {0}, the minimum as {1} and
		/// the maximum as {2}.
		/// </summary>
		private string outOfRangeText;					// format of the out of range message

		// masks
		private NumericMask positiveMask;
		/// <summary>
		/// Built together by updateNumberFormat from the positive and negative format sections;
		/// applyValue picks negativeMask for values below zero, toggleSign and clearNegative swap
		/// between them, and currentMask always refers to the one in use.
		/// </summary>
		private NumericMask negativeMask;

		// formatters
		private NumberFormatter formatter;
		/// <summary>
		/// Digit strings being edited, read by the code as ElementName() for the integer part,
		/// StyleKey() for the fraction and ImageKey() for the exponent, plus IsVisible() for a
		/// minus shown on a null value and IsEnabled() for choosing the exponent symbol; edits
		/// change these and then pass them to formatter.
		/// </summary>
		private ElementState formatValues;
		private NumericMask currentMask;
		/// <summary>
		/// After updatePositions this has the same length as the TextBox text and tags the
		/// character at each index with one of the k constants, e.g. text "1,234.5" maps to
		/// "1011152"; all caret logic reads this map, so literals such as group separators or
		/// currency symbols are skipped.
		/// </summary>
		private string mapString = string.Empty;
		/// <summary>
		/// None means no section is known yet; positionCursor then treats it as the last section
		/// present.
		/// </summary>
		private NumericInputElement.CaretZone currentMaskSection;
		/// <summary>
		/// Caret position inside currentMaskSection as a digit count: digits right of the caret for
		/// Integer and Trailing, digits left of it for Fraction, in each case the digits that an
		/// insertion at the caret leaves in place.
		/// </summary>
		private int charsToIgnore;

		// support fields
		private decimal valueBeforeEdit;
		/// <summary>
		/// Baseline for Escape: onCancel compares the current value and null state with these and
		/// reapplies them if they differ; SetValue, SetIsNull, onAccept and onGotFocus set them.
		/// </summary>
		private bool wasNullBeforeEdit;
		/// <summary>
		/// Set by the numpad Decimal key in onKeyDown and cleared on every other KeyDown and in
		/// SetText and PasteClipboard; while set, processChar does not take the separator character
		/// as a decimal point, so the KeyPress following the numpad key is not processed as a
		/// second separator.
		/// </summary>
		private bool decimalKeyPressed;

		// constructors
		internal NumericInputElement(InputNumericBox owner)
			: base(owner)
		{
			// create the formatting info
			numberFormatInfo = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();

			// create the masks
			positiveMask = new NumericMask(this, false);
			negativeMask = new NumericMask(this, true);

			// the default elements
			currentMask = positiveMask;

			// create formatter
			formatValues = new ElementState();
			formatter = new NumberFormatter();

			// out of range text
			outOfRangeText = InputPanelDefaults.ValueOutOfBoundsText;
		}



		// create all displayed elements
		protected override void GetColor()
		{
			base.GetColor();

			// create nodes
			element = new TextEntryElement(this);
			// outerPanel docks spinPanel to the right and the text entry as fill; spinPanel docks
			// the up button at the top and the down button at the bottom, each holding its arrow,
			// and the style methods below address all of these through the fields.
			spinPanel = new DockPanel();
			spinUpButton = new PressHoldElement();
			spinDownButton = new PressHoldElement();
			spinUpArrow = new DefaultStyledElement();
			spinDownArrow = new DefaultStyledElement();

			// setup hierarchy
			spinPanel.AddChild(spinUpButton, DockStyle.Top);
			spinPanel.AddChild(spinDownButton, DockStyle.Bottom);
			spinUpButton.GetChildren().Add(spinUpArrow);
			spinDownButton.GetChildren().Add(spinDownArrow);

			// create the top level doc panel and add the spin panel and value text box
			outerPanel = new DockPanelWatcher(this);
			outerPanel.AddChild(spinPanel, DockStyle.Right);
			outerPanel.AddChild(element, DockStyle.Fill);
			GetChildren().Add(outerPanel);

			// initialize the TextBox
			TextBox textBox = element.EditBox;
			// The text is rebuilt from the digit state after each edit, so the box stays
			// single-line and out of the tab order, accepting neither Tab nor Return.
			textBox.MaxLength = 250;
			textBox.AcceptsTab = false;
			textBox.TabStop = false;
			textBox.AcceptsReturn = false;
			textBox.Multiline = false;

			// assign editor-specific stuff
			textBox.Click += onClick;
			textBox.DoubleClick += onDoubleClick;

			// custom event handlers
			textBox.TextChanged += onTextChanged;
			textBox.GotFocus += onGotFocus;
			textBox.LostFocus += onLostFocus;
			// Both key handlers first pass the event to the input component and act only when it
			// is left unhandled: KeyDown covers navigation, deletion, Return and Escape, KeyPress
			// covers typed characters.
			textBox.KeyDown += onKeyDown;
			textBox.KeyUp += onKeyUp;
			textBox.KeyPress += onKeyPress;
			textBox.MouseDown += onMouseDown;
			textBox.MouseMove += onMouseMove;
			textBox.MouseUp += onMouseUp;

			// setup spin calculator
			spinUpButton.InitialDelay = 500;
			spinUpButton.RepeatInterval = 150;
			// Both buttons get the same delay and interval through the calls SetInitialDelay and
			// SetRepeatInterval make, and the getters read them back from spinUpButton only.
			spinUpButton.AddActivated(new EventHandler(onSpinUpClick));
			spinDownButton.InitialDelay = 500;
			spinDownButton.RepeatInterval = 150;
			spinDownButton.AddActivated(new EventHandler(onSpinDownClick));
		}




		// the current value as held by the formatter
		internal decimal GetValue()
		{
			return formatter.GetValue();
		}

		// Property: Value of the InputNumericBox
		internal void SetValue(decimal value)
		{
			// remember the value as the one before editing
			valueBeforeEdit = value;
			wasNullBeforeEdit = false;
			SetEditing(false);
			// applyValue runs only when the box is null or the value differs, so SetValue(5) twice
			// raises ValueChanged at most once; the value also becomes the Escape baseline either
			// way.
			if(GetIsNull() || value != GetValue())
				applyValue(value, false, false);

		}
		// Property: IsNull of the InputNumericBox
		internal bool GetIsNull()
		{
			return formatter.IsNull();
		}
		internal void SetIsNull(bool value)
		{
			if(value != GetIsNull())
			{
				// Going null records 0 and null as the baseline, so a later SetIsNull(false)
				// restores 0 unless onAccept has recorded another value in between.
				if(value)
				{
					valueBeforeEdit = new decimal(0);
					wasNullBeforeEdit = true;
					applyValue(new decimal(0), true, false);
				}
				else
				{
					SetValue(valueBeforeEdit);
				}
			}
		}

		// Property: Minimum of the InputNumericBox
		internal decimal GetMinimum()
		{
			return minimum;
		}
		internal void SetMinimum(decimal value)
		{
			if(minimum != value)
			{
				minimum = value;
				// Raising minimum past maximum drags maximum along, and the nested SetMaximum sees
				// minimum equal to, not above, its value and does not call back; e.g. min 0, max
				// 100, value 50, SetMinimum(150) sets max to 150 and then applies 150.
				if(maximum < value)
					SetMaximum(value);
				if(!GetIsNull() && GetValue() < value)
					applyValue(value, false, true);
			}
		}
		// Property: Maximum of the InputNumericBox
		internal decimal GetMaximum()
		{
			return maximum;
		}
		internal void SetMaximum(decimal value)
		{
			if(maximum != value)
			{
				maximum = value;
				// Mirror of SetMinimum: lowering maximum below minimum lowers minimum to the same
				// value before the current value is clamped down.
				if(minimum > value)
					SetMinimum(value);
				if(!GetIsNull() && GetValue() > value)
					applyValue(value, false, true);
			}
		}
		// Property: Increment of the InputNumericBox
		internal decimal GetIncrement()
		{
			return increment;
		}
		internal void SetIncrement(decimal value)
		{
			// Stored as given; Increment and Decrement add or subtract it directly, so a negative
			// step reverses the spin direction and zero leaves an in-range value unchanged.
			increment = value;
		}

		// Property: Text of the InputNumericBox
		internal string GetEditText()
		{
			return GetEditBox().Text;
		}
		internal void SetText(string value)
		{
			// make sure we're not handling a null-reference
			if(value == null)
				value = string.Empty;

			// check if the text has been changed
			string oldText = GetEditText();
			if(value != oldText)
			{
				// remember current value
				bool oldValueIsNull = GetIsNull();
				decimal oldValue = GetValue();

				// start values
				if(currentMask.IsEmpty())
					updateNumberFormat();
				decimalKeyPressed = false;
				// The value is rebuilt from scratch by replaying each character through
				// processChar as if typed, so only characters processChar accepts count:
				// "-1,234.5" yields the sign, digits 1234 and fraction 5 when '.' is the first
				// character of currentMask.t(), and the group separator is dropped.
				resetInput();

				// add all our text
				SetIgnoreTextChanges(true);
				for(int i = 0; i < value.Length; i++)
					processChar(value[i]);
				// Each accepted character has already redrawn the text, so the closing refreshText
				// redraws only for an empty string; it then selects all and raises events by
				// comparing against the text, value and null state captured before the reset.
				SetIgnoreTextChanges(false);

				// if value is different then remember it
				bool changed = oldValueIsNull != GetIsNull() || (!oldValueIsNull && oldValue != GetValue());

				// then replace the text
				refreshText(oldText, value.Length == 0, true, changed);
			}
		}

		// backing field for the format string
		internal string GetFormatString()
		{
			return customFormat;
		}
		/// <summary>
		/// Same pattern as the other format setters: null becomes empty, an unchanged value does
		/// nothing, otherwise the masks are rebuilt at once unless the component is still
		/// initializing, and FormatChanged is raised in both cases.
		/// </summary>
		internal void SetFormatString(string value)
		{
			// make sure we're not handling a null-reference
			if(value == null)
				value = string.Empty;

			// check if the custom format has been changed
			if(customFormat != value)
			{
				// update value
				customFormat = value;

				// update format info
				if(!GetInputComponent().Initializing)
					updateNumberFormat();

				// invoke formatting
				InputNumericBox.RaiseFormatChanged();
			}
		}
		// backing field for the number of decimal places
		internal int GetDecimalPlaces()
		{
			return decimalPlaces;
		}
		internal void SetDecimalPlaces(int value)
		{
			// Make sure the value is valid
			if(value < 0)
				value = -1;
			// Any negative value becomes -1 and anything above 29 becomes 29, e.g. -5 gives -1 and
			// 40 gives 29.
			if(value > 29)
				value = 29;

			// check if we have a new value
			if(decimalPlaces != value)
			{
				// replace and refresh
				decimalPlaces = value;

				// update format info
				if(!GetInputComponent().Initializing)
					updateNumberFormat();

				// invoke formatting
				InputNumericBox.RaiseFormatChanged();
			}
		}

		// backing field for the currency symbol
		internal string GetCurrencySymbol()
		{
			return currencySymbol;
		}
		internal void SetCurrencySymbol(string value)
		{
			// make sure we're not handling a null-reference
			if(value == null)
				value = string.Empty;

			// check if the currency symbol has been changed
			if(currencySymbol != value)
			{
				// update
				currencySymbol = value;

				// update format info
				if(!GetInputComponent().Initializing)
					updateNumberFormat();

				// invoke formatting
				InputNumericBox.RaiseFormatChanged();
			}
		}

		// backing field for the positive pattern
		internal int GetPositivePattern()
		{
			return positivePattern;
		}
		/// <summary>
		/// Negative values collapse to -1, meaning keep the culture's patterns; large values are
		/// stored as given and updateNumberFormat applies them only to the properties whose range
		/// contains them.
		/// </summary>
		internal void SetPositivePattern(int value)
		{
			// Make sure the value is valid
			if(value < 0)
				value = -1;

			// check if we have a new value
			if(positivePattern != value)
			{
				// replace and refresh
				positivePattern = value;

				// update format info
				if(!GetInputComponent().Initializing)
					updateNumberFormat();

				// invoke formatting
				InputNumericBox.RaiseFormatChanged();
			}
		}

		// backing field for the negative pattern
		internal int GetNegativePattern()
		{
			return negativePattern;
		}
		internal void SetNegativePattern(int value)
		{
			// Make sure the value is valid
			if(value < 0)
				value = -1;

			// check if we have a new value
			if(negativePattern != value)
			{
				// replace and refresh
				negativePattern = value;

				// update format info
				if(!GetInputComponent().Initializing)
					updateNumberFormat();

				// invoke formatting
				InputNumericBox.RaiseFormatChanged();
			}
		}

		// reset both patterns
		internal void ResetPatterns()
		{
			// Unlike the pattern setters this neither rebuilds the masks nor raises FormatChanged;
			// the culture patterns return at the next updateNumberFormat, for example on focus
			// loss.
			positivePattern = -1;
			negativePattern = -1;
		}

		// backing field for the alignment
		internal System.Windows.Forms.HorizontalAlignment GetTextAlignment()
		{
			return textAlign;
		}
		internal void SetTextAlignment(System.Windows.Forms.HorizontalAlignment value)
		{
			// decide if we need update
			if(textAlign != value)
			{
				// update
				textAlign = value;

				// update formatting
				RefreshPanel();
			}
		}

		// backing field for the active state of the spin-panel
		internal bool GetShowSpinButtons()
		{
			return spinPanel.IsVisible();
		}
		/// <summary>
		/// The visibility of spinPanel is the stored state itself; ApplyLayout, ApplyStyle, OnPaint
		/// and UpdateStyle check it before touching the spin elements.
		/// </summary>
		internal void SetShowSpinButtons(bool value)
		{
			// decide if we need update
			if(spinPanel.IsVisible() != value)
			{
				// replace and update
				spinPanel.SetVisible(value);

				// update formatting
				RefreshPanel();
			}
		}

		// backing field for the spinButton click delay
		internal int GetInitialDelay()
		{
			return spinUpButton.InitialDelay;
		}
		/// <summary>
		/// Both buttons are written while GetInitialDelay reads spinUpButton alone, so the two stay
		/// equal only if they are set through this method.
		/// </summary>
		internal void SetInitialDelay(int value)
		{
			// update controls
			spinUpButton.InitialDelay = value;
			spinDownButton.InitialDelay = value;
		}

		// backing field for the spinButton repeat rate
		internal int GetRepeatInterval()
		{
			return spinUpButton.RepeatInterval;
		}
		internal void SetRepeatInterval(int value)
		{
			// update controls
			spinUpButton.RepeatInterval = value;
			spinDownButton.RepeatInterval = value;
		}

		// backing field for out of range text
		internal string GetRangeErrorFormat()
		{
			return outOfRangeText;
		}
		internal void SetRangeErrorFormat(string value)
		{
			outOfRangeText = value;
		}

		// Property: NumberFormatInfo of the Editor
		internal NumberFormatInfo GetNumberFormat()
		{
			return numberFormatInfo;
		}

		#region TextBox Event Handlers

		// Property: TextBox -> returns the TextBox used inside the editor
		internal TextBox GetEditBox()
		{
			return element.EditBox;
		}

		#endregion

		// read-only state of the text element
		internal bool GetReadOnly()
		{
			return element.IsReadOnly;
		}
		internal void SetReadOnly(bool value)
		{
			element.IsForegroundOwnedByApp(value);
		}

		// text of the text element
		internal string GetEditBoxText()
		{
			return element.ContentText;
		}
		internal void SetEditBoxText(string value)
		{
			element.LoadBitmap(value);
		}

		// get the height of the outer panel
		internal override int SelectionStart()
		{
			// Reports -1 when the outer panel's height is fixed and its current height otherwise;
			// the setter writes the height without that check.
			if(outerPanel.IsHeightFixed())
				return -1;

			return outerPanel.GetHeight();
		}
		internal override void SetSelectionStart(int value)
		{
			outerPanel.SetHeight(value);
		}

		// get the width of the outer panel
		internal override int SelectionLength()
		{
			if(outerPanel.IsWidthFixed())
				return -1;

			return outerPanel.GetWidth();
		}
		internal override void SetSelectionLength(int value)
		{
			outerPanel.SetWidth(value);
		}

		// get the display object of the node that should get mouse focus
		internal override Element GetElement()
		{
			return this.outerPanel;
		}

		// paint an element
		protected override bool RouteRequestFrom(StyleContext element, Element graphicalElement)
		{
			// get the style based on this one
			InputStyle style = ((InputPanelStyleSet)element.GetStyleSet()).GetInputStyle();
			StyleColorSet colorSet = style.ColorSet;

			// the many painting methods
			switch(element.GetStyleName())
			{
				// Border and background follow three states in order: disabled colours when
				// IsEnabledInHierarchy is false, hot border when the outer panel reports
				// IsLayoutRequested or IsTextFocused is set, normal otherwise.
				case "BoxElement":
					element.SetBorder(new BoxEdges(1, 1, 1, 1));

					// disabled, hot or normal box
					if(!IsEnabledInHierarchy())
					{
						element.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxDisabledBorder));
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					else if(outerPanel.IsLayoutRequested() || IsTextFocused())
					{
						element.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxHotBorder));
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						element.SetBorderBrush(colorSet.GetBrush(StyleColor.BoxBorder));
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					break;

				// paint the textbox
				case "UpDownTextBox":
					// Only the enabled case passes BoxText through the component Style's
					// ResolveForeColor; the disabled case uses BoxDisabledText directly.
					if(IsEnabledInHierarchy())
					{
						element.SetForeColor(GetInputComponent().Style.ResolveForeColor(colorSet[StyleColor.BoxText]));
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						element.SetForeColor(colorSet[StyleColor.BoxDisabledText]);
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					break;

				case "SpinPanel":
					if(spinPanel.IsEnabledInHierarchy() && spinPanel.IsLayoutRequested())
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxHotBorder));
					break;

				case "SpinUpButton":
					// Button backgrounds prefer the pressed brush chosen by IsAutoSized over the
					// hot brush chosen by IsLayoutRequested over the plain box background; a
					// button whose IsEnabledInHierarchy is false gets the disabled background
					// whatever its other states.
					if(spinUpButton.IsEnabledInHierarchy())
					{
						if(spinUpButton.IsAutoSized())
							element.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
						else if(spinUpButton.IsLayoutRequested())
							element.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
						else
							element.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					break;

				case "SpinDownButton":
					if(spinDownButton.IsEnabledInHierarchy())
					{
						if(spinDownButton.IsAutoSized())
							element.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonPressed));
						else if(spinDownButton.IsLayoutRequested())
							element.SetBackground(style.BrushSet.GetBrushSource(StyleBrush.ButtonHot));
						else
							element.SetBackground(colorSet.GetColorSource(StyleColor.BoxBackground));
					}
					else
					{
						element.SetBackground(colorSet.GetColorSource(StyleColor.BoxDisabledBackground));
					}
					break;
				
				case "SpinUpArrow":
					// The arrow colour follows the same precedence as its button: GlyphPressed,
					// then GlyphHot, then GlyphNormal, with GlyphDisabled when the button is not
					// enabled in hierarchy.
					element.SetImage(style.GlyphSet.GetColored(StyleGlyph.SmallArrowUp, spinUpButton.IsEnabledInHierarchy() ? spinUpButton.IsAutoSized() ? colorSet[StyleColor.GlyphPressed] : spinUpButton.IsLayoutRequested() ? colorSet[StyleColor.GlyphHot] : colorSet[StyleColor.GlyphNormal] : colorSet[StyleColor.GlyphDisabled], false));
					break;

				case "SpinDownArrow":
					element.SetImage(style.GlyphSet.GetColored(StyleGlyph.SmallArrowDown, spinDownButton.IsEnabledInHierarchy() ? spinDownButton.IsAutoSized() ? colorSet[StyleColor.GlyphPressed] : spinDownButton.IsLayoutRequested() ? colorSet[StyleColor.GlyphHot] : colorSet[StyleColor.GlyphNormal] : colorSet[StyleColor.GlyphDisabled], false));
					break;

				// unknown
				default:
					// Returns false only for element names not listed here; every listed case
					// returns true, even SpinPanel when it sets nothing.
					return false;
			}

			// processed
			return true;
		}

		// setup styles
		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			// get the input paint object
			InputStyle style = styles.GetInputStyle();
			StyleOverrides paintObject = GetInputComponent().Style;

			// set the new style
			SetStyle(paintObject.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.TopAlignedContents)));
			outerPanel.SetStyle(styles.GetCoreStyle(XCoreStyles.BoxElement));

			// check if we should display the spin panel or not
			if(spinPanel.IsVisible())
			{
				// setup elements
				spinPanel.SetStyle(styles.GetElementStyle(XElementStyles.SpinPanel));
				// Spin elements are styled only while spinPanel is visible, so hidden buttons keep
				// their previous styles until the panel is shown and styles are applied again;
				// each arrow is sized by its style's ExpandSize of the glyph size.
				spinUpButton.SetWidth(-1);
				spinUpButton.SetStyle(styles.GetElementStyle(XElementStyles.SpinUpButton));
				spinDownButton.SetWidth(-1);
				spinDownButton.SetStyle(styles.GetElementStyle(XElementStyles.SpinDownButton));
				spinUpArrow.SetStyle(styles.GetElementStyle(XElementStyles.SpinUpArrow));
				spinUpArrow.SetSize(spinUpArrow.GetStyle().ExpandSize(style.GlyphSet.GetSize(StyleGlyph.SmallArrowUp)));
				spinDownArrow.SetStyle(styles.GetElementStyle(XElementStyles.SpinDownArrow));
				spinDownArrow.SetSize(spinDownArrow.GetStyle().ExpandSize(style.GlyphSet.GetSize(StyleGlyph.SmallArrowDown)));
			}

			// setup the text box
			BoxStyle updownTextBox = paintObject.ApplyFontAndUnderline(styles.GetElementStyle(XElementStyles.UpDownTextBox), true);
			// Maps the text alignment to the text box style's HorizontalAlign values; any value
			// outside the three cases leaves the style's own alignment.
			switch(GetTextAlignment())
			{
				case System.Windows.Forms.HorizontalAlignment.Left:
					updownTextBox.HorizontalAlign = BoxAlignment.Near;
					break;
				case System.Windows.Forms.HorizontalAlignment.Center:
					updownTextBox.HorizontalAlign = BoxAlignment.Center;
					break;
				case System.Windows.Forms.HorizontalAlignment.Right:
					updownTextBox.HorizontalAlign = BoxAlignment.Far;
					break;
			}

			// apply new text box style
			element.SetStyle(updownTextBox);
		}
		internal override void ApplyStyle(CoreStyleContext definitions)
		{
			// get references to the source paint object, to transfer to the elements
			StyleOverrides paintObject = GetInputComponent().Style;

			// border element
			this.SetStyle(paintObject.ApplyToAllStyles(definitions.GetStyle(CoreStyles.TopAlignedElement)));

			// update elements
			GetPadding();

			// setup main box
			outerPanel.SetStyle(definitions.GetStyle(CoreStyles.UpDownTextBox).CloneStyle());

			// this time we have a different "default" paint object
			StyleOverrides backgroundPaintObject = paintObject.Clone();
			// The text element's style object takes vertical alignment Near and a horizontal
			// alignment of Near, Center or Far for Left, Center or Right, matching the mapping in
			// ApplyLayout.
			backgroundPaintObject.VerticalAlignment = InputContentAlignment.Near;

			// check alignment
			switch(GetTextAlignment())
			{
				case System.Windows.Forms.HorizontalAlignment.Left:
					backgroundPaintObject.HorizontalAlignment = InputContentAlignment.Near;
					break;
				case System.Windows.Forms.HorizontalAlignment.Center:
					backgroundPaintObject.HorizontalAlignment = InputContentAlignment.Center;
					break;
				case System.Windows.Forms.HorizontalAlignment.Right:
					backgroundPaintObject.HorizontalAlignment = InputContentAlignment.Far;
					break;
			}

			// check if spinner is expanded or not
			if(!spinPanel.IsVisible())
			{
				// text box without the spinner
				element.SetStyle(backgroundPaintObject.ApplyToAllStyles(definitions.GetStyle(CoreStyles.UpDownTextBoxElementNoUpDown)));
			}
			else
			{
				// setup elements
				element.SetStyle(backgroundPaintObject.ApplyToAllStyles(definitions.GetStyle(CoreStyles.UpDownTextBoxElement)));

				// the actual spin panel
				spinPanel.SetStyle(definitions.GetStyle(CoreStyles.OuterElement));

				// the up/down button
				spinUpButton.SetStyle(definitions.GetStyle(CoreStyles.SpinUpButton).CloneStyle());
				// Each spin button takes two images from definitions for its left and top boxes
				// and is sized to the first image; the arrows are sized to their style's back
				// image.
				spinUpButton.GetStyle().HotStyle.BackImage = definitions.SpinUpImage();
				spinUpButton.GetStyle().PressedStyle.BackImage = definitions.SpinUpPressedImage();
				spinUpButton.SetSize(definitions.SpinUpImage().Size);
				spinDownButton.SetStyle(definitions.GetStyle(CoreStyles.SpinDownButton).CloneStyle());
				spinDownButton.GetStyle().HotStyle.BackImage = definitions.SpinDownImage();
				spinDownButton.GetStyle().PressedStyle.BackImage = definitions.SpinDownPressedImage();
				spinDownButton.SetSize(definitions.SpinDownImage().Size);

				// the elements of the button
				spinUpArrow.SetStyle(definitions.GetStyle(CoreStyles.SpinUpArrow));
				spinUpArrow.SetSize(spinUpArrow.GetStyle().BackImage.Size);
				spinDownArrow.SetStyle(definitions.GetStyle(CoreStyles.SpinDownArrow));
				spinDownArrow.SetSize(spinDownArrow.GetStyle().BackImage.Size);
			}
		}

		// fix the heights of the spin elements and split the height between the buttons
		public override void OnPaint(Graphics gr)
		{
			if(spinPanel.IsVisible())
			{
				// Heights are fixed before base.OnPaint runs and assigned after it, from the outer
				// and spin panel heights that the base pass leaves.
				spinUpButton.SetFlag(Element.StateFlags.HeightFixed, false);
				spinDownButton.SetFlag(Element.StateFlags.HeightFixed, false);
				spinPanel.SetFlag(Element.StateFlags.HeightFixed, true);
			}

			base.OnPaint(gr);

			// assign height for halves
			if(spinPanel.IsVisible())
			{
				if(HasCustomStyle())
				{
					// calculate spin height
					int height = outerPanel.GetHeight();

					// calculate height for the spin
					height = outerPanel.GetStyle().ShrinkHeight(height);
					spinPanel.SetHeight(height);

					// calculate height for the individual buttons
					height = spinPanel.GetStyle().ShrinkHeight(height) - 1;
					// The odd pixel goes to the top button: if the shrunk height minus one is 17,
					// the up button gets 9 and the down button 8.
					spinUpButton.SetHeight(height - (height >> 1));
					spinDownButton.SetHeight(height >> 1);
				}
				else
				{
					// calculate height for the individual buttons
					int height = spinPanel.GetHeight() >> 1;
					// Without a custom style both buttons get half the spin panel height rounded
					// down, e.g. 21 gives 10 and 10 with one pixel unused.
					spinDownButton.SetHeight(height);
					spinUpButton.SetHeight(height);
				}
			}
		}

		// tell element it needs some colors
		internal override void UpdateStyle()
		{
			// check if this editor is set up
			if(HasCustomStyle())
			{
				Invalidate();
				return;
			}

			// get the input panel
			C1InputPanel inputPanel = GetInputComponent().InputPanel;

			// only continue if we have an object to work with
			if(inputPanel == null || element.GetStyle() == null)
				return;

			// the global current style
			CoreStyleContext styles = inputPanel.XInputPanel.GetDefaultStyleSet();

			// update
			BoxStyle style = styles.GetStyle(CoreStyles.UpDownTextBox);
			bool spinVisible = spinPanel.IsVisible();
			// Hot look under the same test that ApplyElementStyle uses for BoxElement; the spin
			// buttons get images from styles only in that state and have their images cleared
			// otherwise.
			if(outerPanel.IsLayoutRequested() || IsTextFocused())
			{
				// use mouse-over colors for border and background
				outerPanel.GetStyle().BackImage = style.HotStyle.BackImage;
				outerPanel.GetStyle().FillBrush = style.HotStyle.FillBrush;
				element.GetStyle().FillBrush = style.HotStyle.FillBrush;

				// use mouse-over colors for the buttons as well
				if(spinVisible)
				{
					spinUpButton.GetStyle().BackImage = styles.SpinUpHotImage();
					spinDownButton.GetStyle().BackImage = styles.SpinDownHotImage();
				}
			}
			else
			{
				// use regular colors
				outerPanel.GetStyle().BackImage = style.BackImage;
				outerPanel.GetStyle().FillBrush = style.FillBrush;
				element.GetStyle().FillBrush = style.FillBrush;

				// no images for the buttons
				if(spinVisible)
				{
					spinUpButton.GetStyle().BackImage = (Image)null;
					spinDownButton.GetStyle().BackImage = (Image)null;
				}
			}

			// update all
			Invalidate();
		}

		// spin the value
		internal override bool HandleMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// check for down
			if(e.Delta < 0)
				return Decrement();

			// check for up
			if(e.Delta > 0)
				return Increment();

			// return false; fail
			return false;
		}

		// Fire state change event on control
		protected override void OnStateChanged(Element.StateFlags oldState)
		{
			// if it has changed we need to update the internal display
			if(element != null && IsElementEnabled() ^ ((oldState & Element.StateFlags.Enabled) == Element.StateFlags.Enabled))
			{
				// update always
				Invalidate();
			}
		}

		// force validation
		public override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Acts only when IsEditing() or bf() is true: an out-of-range value cancels the close
			// and keeps the message from validateValue, otherwise the base may still cancel, and a
			// completed close while IsEditing() holds commits the value through onAccept.
			if(IsEditing() || IsValidationPending())
			{
				if(!validateValue())
				{
					e.Cancel = true;
					return;
				}

				// ah(false) is set before the base call and set back to true if the base cancels,
				// the same sequence onAcceptEvent uses around its cancellable event.
				SetValidationPending(false);

				// base canceling
				base.OnValidating(e);

				// check for errors
				if(e.Cancel)
				{
					SetValidationPending(true);
				}
				else if(IsEditing())
				{
					// remember support variables
					onAccept();
				}
			}
		}

		// handle special key combinations
		public override bool IsInputKey(Keys keyData)
		{
			// While IsEditing() is true, Return and Escape are claimed here so that the Return and
			// Escape cases of onKeyDown receive them; otherwise the base decides.
			if(IsEditing())
			{
				// Return to accept the current value
				// Escape to cancel
				if(keyData == Keys.Return || keyData == Keys.Escape)
				{
					return true;
				}
			}

			return base.IsInputKey(keyData);
		}

		// force focus onto the element control after activation
		public override void OnEnter(System.EventArgs e)
		{
			base.OnEnter(e);
			// Focus goes to the inner TextBox, whose GotFocus event then runs onGotFocus.
			element.EditBox.Focus();
		}

		// revert edits to number
		internal override void OnFocusLost()
		{
			// we can call format-update
			updateNumberFormat();
		}

		#region Internal Functions

		// access the control
		private InputNumericBox InputNumericBox
		{
			get { return (InputNumericBox)GetInputComponent(); }
		}

		// handle the spin-up button
		internal void SpinUp()
		{
			// raise event
			SpinButtonClickEventArgs args = new SpinButtonClickEventArgs(1);
			// SpinButtonClick handlers can set Handled to take over the step; otherwise the value
			// steps only when TryEnsureFocus(false) succeeds, with +1 as the argument here and -1
			// in SpinDown.
			InputNumericBox.RaiseSpinButtonClick(args);

			// call
			if(!args.Handled && TryEnsureFocus(false))
				Increment();
		}

		// handle the spin-down button
		internal void SpinDown()
		{
			// raise event
			SpinButtonClickEventArgs args = new SpinButtonClickEventArgs(-1);
			InputNumericBox.RaiseSpinButtonClick(args);

			// call
			if(!args.Handled && TryEnsureFocus(false))
				Decrement();
		}

		// these functions are fall-backs to the inc/dec
		private bool Increment()
		{
			// setBoundedValue applies the result even on a null box, because null always counts as
			// a change, and returns false only when read-only.
			return setBoundedValue(GetValue() + increment);
		}
		private bool Decrement()
		{
			return setBoundedValue(GetValue() - increment);
		}

		// function for setting a value and applying their focus states
		private void applyValue(decimal newValue, bool valueNull, bool updateFormat)
		{
			// reset number entry state
			clearOutOfRangeText();

			// apply null?
			if(valueNull)
			{
				// Null goes through resetInput, the same reset used by SetText and by clear-all,
				// which also returns currentMask to positiveMask.
				resetInput();
			}
			else
			{
				// reset the state
				charsToIgnore = 0;
				// A non-null value clears the caret memory, so the next positionCursor starts from
				// the last section, and the mask follows the sign, e.g. -5 selects negativeMask
				// while 5 and 0 select positiveMask.
				currentMaskSection = NumericInputElement.CaretZone.None;

				// choose appropriate mask
				currentMask = newValue < new decimal(0) ? negativeMask : positiveMask;

				// apply value to format using this mask
				formatter.SetValue(newValue);
				formatter.Format(currentMask, formatValues);

				// fix for the few cases where we end up with a negative value in the positive section
				if(formatter.IsZero() && newValue < new decimal(0))
				{
					currentMask = positiveMask;
					formatter.Format(currentMask, formatValues);
				}
			}

			// The clamping paths pass true for updateFormat, while SetValue, SetIsNull and
			// onCancel pass false; ValueChanged is raised on every call here, so callers test for
			// an actual change first.
			SetEditing(updateFormat);

			// update the text representation
			updatePositions();

			// select contents of textbox
			if(IsTextFocused())
				GetEditBox().SelectAll();

			// update
			InputNumericBox.RaiseValueChanged();
		}

		// set the value and bound by min and max
		private bool setBoundedValue(decimal newValue)
		{
			// only when editable
			if(!GetReadOnly())
			{
				// make sure the value is within minumum and maximum
				if(newValue < minimum)
					newValue = minimum;
				// Clamped before comparing, so spinning up at the maximum, e.g. 100 plus 1 with
				// max 100, gives 100, applies nothing and still returns true.
				if(newValue > maximum)
					newValue = maximum;

				// only update when the new value is different
				if(GetIsNull() || GetValue() != newValue)
					applyValue(newValue, false, true);

				// success
				return true;
			}

			// failed
			return false;
		}

		// remove the out of range message
		private void clearOutOfRangeText()
		{
			if(HasOverrideText())
			{
				SetOverrideText(string.Empty);
			}
		}

		// validate value
		private bool validateValue()
		{
			// update input handling
			clearOutOfRangeText();
			
			// keep track off results
			bool result = true;

			// Only enforce if we have a value
			if(!GetIsNull())
			{
				// get the raw value
				decimal novalue = GetValue();

				// check for enforcment
				if(novalue < minimum || novalue > maximum)
				{
					// A null value always passes; otherwise, e.g. 150 with min 0 and max 100, the
					// format receives 150, 0 and 100 for {0}, {1} and {2}, and false is returned
					// so Return and popup closing stop.
					SetOverrideText(string.Format(CultureInfo.CurrentCulture, outOfRangeText, novalue, minimum, maximum));
					SetFlag28(true);
					result = false;
				}
			}

			// return the result
			return result;
		}

		// accept the value
		private void onAccept()
		{
			// Makes the current value and null state the new Escape baseline, then reapplies the
			// mask and clears the caret memory before redrawing.
			SetEditing(false);
			wasNullBeforeEdit = GetIsNull();
			valueBeforeEdit = GetValue();

			// update value if necessary
			if(!wasNullBeforeEdit)
				formatter.SetValue(valueBeforeEdit);

			// Set masking and reset editing position
			formatter.Format(currentMask, formatValues);
			charsToIgnore = 0;
			currentMaskSection = NumericInputElement.CaretZone.None;

			// update
			updatePositions();

			// close editing
			GetInputComponent().RaiseChangeCommitted();
		}

		// revert to the value before editing
		private void onCancel()
		{
			clearOutOfRangeText();

			// Reapplies the baseline only when it differs; otherwise the mask and caret memory are
			// just reset, which removes partial formatting such as a bare decimal separator typed
			// without fraction digits.
			if(wasNullBeforeEdit != GetIsNull() || (!wasNullBeforeEdit && valueBeforeEdit != GetValue()))
			{
				// handle null-values
				if(wasNullBeforeEdit)
				{
					applyValue(new decimal(0), true, false);
				}
				else
				{
					// reset the contents to old value
					applyValue(valueBeforeEdit, false, false);
				}
			}
			else
			{
				// Reset masking
				SetEditing(false);
				formatter.Format(currentMask, formatValues);
				charsToIgnore = 0;
				currentMaskSection = NumericInputElement.CaretZone.None;

				// update text visualization
				updatePositions();
			}

			// close editing
			GetInputComponent().RaiseChangeCanceled();
			// All text is selected after cancelling, as after accepting in onAcceptEvent.
			element.SelectAllText();
		}

		// update the format
		private void updateNumberFormat()
		{
			// remember number format
			numberFormatInfo = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();

			// set currency symbol
			if(currencySymbol.Length > 0)
				numberFormatInfo.CurrencySymbol = currencySymbol;

			// set positive pattern
			int num = positivePattern;
			// Pattern values go only into the NumberFormatInfo properties whose allowed range
			// contains them, since those setters throw outside it; e.g. negativePattern 8 sets
			// CurrencyNegativePattern and PercentNegativePattern but leaves NumberNegativePattern
			// at the culture value.
			if(num >= 0)
			{
				if(num <= 3)
					numberFormatInfo.CurrencyPositivePattern = num;
				if(num <= 3)
					numberFormatInfo.PercentPositivePattern = num;
			}

			// set negative pattern
			num = negativePattern;
			if(num >= 0)
			{
				if(num <= 15)
					numberFormatInfo.CurrencyNegativePattern = num;
				if(num <= 4)
					numberFormatInfo.NumberNegativePattern = num;
				if(num <= 11)
					numberFormatInfo.PercentNegativePattern = num;
			}

			// let the control prepare the number format
			InputNumericBox.RaisePrepareNumberFormat();

			// get the current format string
			int length = customFormat.Length;
			bool useCustomFormat = false;
			// useCustomFormat is true when customFormat is empty or is a standard specifier, one
			// of g c d e f n p x in either case followed by at most two digits, e.g. "N2", "C" or
			// "E10"; such a string goes whole to both masks, while "N123" or "#,##0" are split
			// into sections below.
			if(length == 0)
			{
				useCustomFormat = true;
			}
			else
			{
				// the base parameters
				char first = customFormat[0];
				if(first == 'g' || first == 'G' ||
					first == 'c' || first == 'C' ||
					first == 'd' || first == 'D' ||
					first == 'e' || first == 'E' ||
					first == 'f' || first == 'F' ||
					first == 'n' || first == 'N' ||
					first == 'p' || first == 'P' ||
					first == 'x' || first == 'X')
				{
					useCustomFormat = (length == 1 || (customFormat[1] >= '0' && customFormat[1] <= '9' &&
						(length == 2 || (customFormat[2] >= '0' && customFormat[2] <= '9' && length == 3))));
				}
			}

			// positive and negative variables
			string positiveMaskFormat;
			string negativeMaskFormat = "";
			bool negativeFromPositive = false;
			if(useCustomFormat)
			{
				// just use the normal
				positiveMaskFormat = customFormat;
				negativeMaskFormat = customFormat;
			}
			else
			{
				// positive and negative number handling
				int startDelim = -1;
				// Finds the first two ';' not escaped by a backslash or inside single or double
				// quotes, stopping at the second, so a third section is never read:
				// "0.00;(0.00);zero" gives "0.00" and "(0.00)", while "'a;b'0" has no delimiter at
				// all.
				int endDelim = -1;
				bool ignoreEscapes = false;
				bool ignoreSingleQuotes = false;
				bool ignoreDoubleQuotes = false;
				for(int i = 0; i < length; i++)
				{
					char searchChar = customFormat[i];
					if(ignoreEscapes)
					{
						ignoreEscapes = false;
					}
					else if(searchChar == '\\')
					{
						ignoreEscapes = true;
					}
					else if(ignoreSingleQuotes)
					{
						if(searchChar == '\'')
							ignoreSingleQuotes = false;
					}
					else if(ignoreDoubleQuotes)
					{
						if(searchChar == '"')
							ignoreDoubleQuotes = false;
					}
					else if(searchChar == '\'')
					{
						ignoreSingleQuotes = true;
					}
					else if(searchChar == '"')
					{
						ignoreDoubleQuotes = true;
					}
					else if(searchChar == ';')
					{
						if(startDelim == -1)
						{
							startDelim = i; 
						}
						else
						{
							endDelim = i;
							break;
						}
					}
				}
				if(endDelim == -1)
				{
					if(startDelim == -1)
					{
						positiveMaskFormat = customFormat;
					}
					else
					{
						positiveMaskFormat = customFormat.Substring(0, startDelim);
						negativeMaskFormat = customFormat.Substring(startDelim + 1);
					}
				}
				else
				{
					positiveMaskFormat = customFormat.Substring(0, startDelim);
					negativeMaskFormat = customFormat.Substring(startDelim + 1, (endDelim - startDelim) - 1);
				}
				// An empty negative section, from a format without ';' or with nothing after it,
				// reuses the positive one and tells negativeMask so through negativeFromPositive.
				if(negativeMaskFormat.Length == 0)
				{
					negativeMaskFormat = positiveMaskFormat;
					negativeFromPositive = true;
				}
			}

			// setup masking positive and negative
			positiveMask.Build(numberFormatInfo, positiveMaskFormat, useCustomFormat, false);
			negativeMask.Build(numberFormatInfo, negativeMaskFormat, useCustomFormat, negativeFromPositive);

			// Set masking
			formatter.Format(currentMask, formatValues);

			// reset position
			charsToIgnore = 0;
			// The caret memory is cleared after the masks are rebuilt, so the following redraw and
			// any caret placement start from the last section.
			currentMaskSection = NumericInputElement.CaretZone.None;
			updatePositions();
		}

		// build the displayed text and the map-string from the format state
		private void updatePositions()
		{
			string map;

			// null value: at most the negative sign is shown
			if(GetIsNull())
			{
				// A null value shows at most the culture's negative sign, when
				// formatValues.IsVisible() marks a pending minus, and it is mapped entirely as
				// literal.
				if(formatValues.IsVisible)
				{
					// visualize negative sign
					map = numberFormatInfo.NegativeSign;
					mapString = new string(kLiteral, map.Length);
				}
				else
				{
					// no sign: create dummy string
					mapString = map = string.Empty;
				}
			}
			else
			{
				// how long is the mask?
				int maskLength = currentMask.Pattern().Length;

				// init builder string
				StringBuilder sb = new StringBuilder(maskLength);
				StringBuilder sm = new StringBuilder(maskLength);

				// tracking for expansion characters
				int integerExpansionStart = -1;
				int fractionalExpansionStart = -1;
				int exponentExpansionStart = -1;
				bool inLeadingIndexes = false;

				// loop to copy length
				for(int i = 0; i < maskLength; i++)
				{
					// The first pass copies the mask's literal characters and only notes the
					// offsets where the placeholders (char)1, (char)2 and (char)3 occur; the
					// digits are inserted at those offsets afterwards.
					char maskChar = currentMask.Pattern()[i];

					// see if should append a number place-holder
					switch(maskChar)
					{
						case (char)1:
						{
							// only remember when the integer section is in fact present
							if(formatValues.ElementName.Length > 0)
							{
								// The integer offset is noted only when integer digits exist, so a
								// value without integer digits displays nothing there.
								integerExpansionStart = sb.Length;
							}
							break;
						}
						case (char)2:
						{
							// only remember when the fractional section is present or being edited
							if(formatValues.StyleKey.Length > 0 || currentMaskSection == NumericInputElement.CaretZone.Fraction)
							{
								// The fraction shows while it has digits or while the caret is in
								// it, so typing the separator after "12" displays 12 and the
								// separator before any fraction digit.
								fractionalExpansionStart = sb.Length;
							}
							break;
						}
						case (char)3:
						{
							// only remember when the exponent section is present or being edited
							if(formatValues.ImageKey.Length > 0 || currentMaskSection == NumericInputElement.CaretZone.Trailing)
							{
								exponentExpansionStart = sb.Length;
								// An exponent noted before both digit sections is marked leading,
								// so the later insertions at higher offsets do not shift it.
								if(integerExpansionStart < 0 && fractionalExpansionStart < 0)
									inLeadingIndexes = true;
							}
							break;
						}
						default:
						{
							sb.Append(maskChar);
							sm.Append(kLiteral);
							break;
						}
					}
				}

				// check if we have valid integer-start-position
				if(integerExpansionStart >= 0)
				{
					// extract digits
					StringBuilder numberMask = new StringBuilder(formatValues.ElementName);
					int writeLength = numberMask.Length;

					// build a placeholder for this, applying groupseparators
					StringBuilder placeholder = new StringBuilder(writeLength);
					placeholder.Append(kIntegerDigit, writeLength);

					// loop through the widths of the groups
					int[] groupingInformation = currentMask.GroupSizes();
					// Groups are cut from the right: with widths {3} and seven digits,
					// currentMask.s() goes in at index 4 and then at index 1, giving groups of 1,
					// 3 and 3.
					if(groupingInformation.Length > 0)
					{
						int g = 0;
						while(groupingInformation[g] > 0)
						{
							writeLength -= groupingInformation[g];
							if(writeLength <= 0)
								break;
							numberMask.Insert(writeLength, currentMask.GroupSeparator());
							placeholder.Insert(writeLength, new string(kLiteral, currentMask.GroupSeparator().Length));
							// The last width repeats for the remaining digits, and a width of zero
							// or less stops grouping, leaving the leading digits ungrouped.
							if(g != groupingInformation.Length - 1)
								g++;
						}
					}

					// apply element
					sb.Insert(integerExpansionStart, numberMask.ToString());
					// Group separators are mapped as literals, so detectSection, positionCursor
					// and cursor movement skip them.
					sm.Insert(integerExpansionStart, placeholder.ToString());

					// track
					if(fractionalExpansionStart >= 0)
						fractionalExpansionStart += numberMask.Length;
					// Offsets noted after the integer placeholder were recorded before the integer
					// digits went in, so they shift by the inserted length.
					if(exponentExpansionStart >= 0 && !inLeadingIndexes)
						exponentExpansionStart += numberMask.Length;
				}

				// check if we have the fraction section
				if(fractionalExpansionStart >= 0)
				{
					// the string to append is the decimalsepator + the rest of the output
					string toInsert = currentMask.DecimalSeparator() + formatValues.StyleKey;
					// The separator and the fraction digits are inserted together, the separator
					// mapped as kDecimalSeparator so that detectSection can find the section
					// boundary.
					string placeHolder = new string(kDecimalSeparator, currentMask.DecimalSeparator().Length) + new string(kFractionDigit, formatValues.StyleKey.Length);

					// apply element
					sb.Insert(fractionalExpansionStart, toInsert);
					sm.Insert(fractionalExpansionStart, placeHolder);

					if(exponentExpansionStart >= 0 && !inLeadingIndexes)
						exponentExpansionStart += toInsert.Length;
				}

				// check if we have the exponent
				if(exponentExpansionStart >= 0)
				{
					// choose the exponent symbol by the sign of the exponent
					string theString = formatValues.IsEnabled ? currentMask.NegativeExponentSymbol() : currentMask.PositiveExponentSymbol();

					// the string to append is the exponent symbol + the exponent digits
					sb.Insert(exponentExpansionStart, theString + formatValues.ImageKey);
					sm.Insert(exponentExpansionStart, new string(kExponentSymbol, theString.Length) + new string(kExponentDigit, formatValues.ImageKey.Length));
				}

				// clone map string to our map
				mapString = sm.ToString();
				map = sb.ToString();
			}

			// check if we need to update the text
			if(GetEditText() != map)
			{
				// remember current state
				bool wasSuspended = IsChangeSuspended();

				// update flag
				SetChangeSuspended(true);
				GetEditBox().Text = map;

				// restore flag
				SetChangeSuspended(wasSuspended);

				// throw any event to say text has changed
				if(!IsIgnoringTextChanges())
					InputNumericBox.RaiseTextChanged();
			}
		}

		// raise the accept event
		private void onAcceptEvent(bool closeOnAccept)
		{
			// If a handler cancels the event through b(args), ah(true) is set again and nothing is
			// committed; otherwise closeOnAccept commits with onAccept and selects the text, and f
			// is raised.
			SetValidationPending(false);

			// fire event
			System.ComponentModel.CancelEventArgs args = new System.ComponentModel.CancelEventArgs(false);
			GetInputComponent().RaiseValidating(args);
			if(args.Cancel)
			{
				// prevent recursion
				SetValidationPending(true);
			}
			else
			{
				if(closeOnAccept)
				{
					onAccept();
					element.SelectAllText();
				}

				// send event
				GetInputComponent().RaiseValidated(EventArgs.Empty);
			}
		}

		// determine the section and the position within it from the selection start
		private void detectSection()
		{
			// reset section states
			currentMaskSection = NumericInputElement.CaretZone.None;
			// Translates the TextBox caret into currentMaskSection and charsToIgnore by reading
			// mapString; a null value leaves the section None and the count 0.
			charsToIgnore = 0;

			// nothing to do for null values
			if(GetIsNull())
			{
				return;
			}

			// calculate the current section from the selection-start
			int pos = GetEditBox().SelectionStart;

			// easy: we're in exponent section?
			if(pos > 0 && (mapString[pos - 1] == kExponentSymbol || mapString[pos - 1] == kExponentDigit))
			{
				// set flag
				currentMaskSection = NumericInputElement.CaretZone.Trailing;

				// count the exponent digits to the right
				for(; pos < mapString.Length; pos++)
				{
					// E.g. "1.5E12" with the caret between 1 and 2 of the exponent: the character
					// before the caret is an exponent digit, so the section is Trailing and the
					// one exponent digit to its right gives 1.
					char nzPos = mapString[pos];
					if(nzPos == kExponentDigit)
					{
						charsToIgnore++;
						continue;
					}
					if(nzPos != kExponentSymbol)
						return;
				}

				// exit
				return;
			}

			// search for decimal separator
			int integerStop = mapString.IndexOf(kDecimalSeparator);
			// A separator left of the caret means Fraction, counting fraction digits between
			// separator and caret, e.g. "12.345" with the caret after 4 gives 2.
			if(integerStop >= 0 && integerStop < pos)
			{
				// yep, in fraction
				currentMaskSection = NumericInputElement.CaretZone.Fraction;
				integerStop++;

				// count the fraction digits to the left
				for(; integerStop < pos; integerStop++)
				{
					if(mapString[integerStop] == kFractionDigit)
						charsToIgnore++;
				}

				// exit
				return;
			}

			// default: we are in integer, so count backwards
			currentMaskSection = NumericInputElement.CaretZone.Integer;

			// search integer stop
			if(integerStop < 0)
				integerStop = mapString.Length;
			// Otherwise Integer, counting integer digits from the caret to the end of the integer
			// part, which is the separator or the end of the text; e.g. "1,234" with the caret
			// just after the comma gives 3.
			integerStop--;

			// count the integer digits to the right
			for(; integerStop >= pos; integerStop--)
			{
				if(mapString[integerStop] == kIntegerDigit)
					charsToIgnore++;
			}
		}

		// select the proper position in the TextBox based on the number section
		private void positionCursor()
		{
			if(GetIsNull())
			{
				// A null value puts the caret after any pending negative sign.
				GetEditBox().Select(mapString.Length, 0);
				return;
			}

			// if we don't know in which section the users operating, we place on on the LAST section
			if(currentMaskSection == NumericInputElement.CaretZone.None)
			{
				// An unknown section starts at the exponent end and falls through to the fraction
				// end, then just after the separator, then the integer part, whichever exists
				// first.
				currentMaskSection = NumericInputElement.CaretZone.Trailing;
				charsToIgnore = 0;
			}

			// position for the exponent
			if(currentMaskSection == NumericInputElement.CaretZone.Trailing)
			{
				// find last exponent digit
				int stop4 = mapString.LastIndexOf(kExponentDigit);
				if(stop4 < 0)
					stop4 = mapString.LastIndexOf(kExponentSymbol);				// if there are no digits, use the exponent symbol
				if(stop4 >= 0)
				{
					// Walks left over charsToIgnore exponent digits and places the caret after
					// where it stops, e.g. exponent digits at 6 and 7 with count 1 put the caret
					// at 7.
					for(; charsToIgnore > 0 && stop4 >= 0 && mapString[stop4] == kExponentDigit; stop4--)
						charsToIgnore--;

					GetEditBox().Select(stop4 + 1, 0);
					return;
				}

				// try using the fraction instead
				currentMaskSection = NumericInputElement.CaretZone.Fraction;
				// 29 asks for the position after the last fraction digit, since running past the
				// end of the map falls back to just after the last digit seen.
				charsToIgnore = 29;
			}

			// position for the fraction
			if(currentMaskSection == NumericInputElement.CaretZone.Fraction)
			{
				// find first fraction digit
				int stop3 = mapString.IndexOf(kFractionDigit);
				if(stop3 >= 0)
				{
					// last position of a fraction digit
					int oldPos = stop3;

					// skip the requested number of fraction digits
					while(charsToIgnore > 0)
					{
						// next char
						stop3++;

						// if out of bounds, use the position after the last digit
						if(stop3 == mapString.Length)
						{
							// E.g. "12.34", mapped "11522", with count 2: the first digit is at 3,
							// one step counts the digit at 4, the next step reaches the end, and
							// the caret goes to 5.
							stop3 = oldPos + 1;
							break;
						}

						// count the digit and save its position
						if(mapString[stop3] == kFractionDigit)
						{
							charsToIgnore--;
							oldPos = stop3;
						}
					}

					// position
					GetEditBox().Select(stop3, 0);
					return;
				}

				// place after the decimal separator
				stop3 = mapString.LastIndexOf(kDecimalSeparator);
				if(stop3 >= 0)
				{
					GetEditBox().Select(stop3 + 1, 0);
					return;
				}

				// use the integer section
				currentMaskSection = NumericInputElement.CaretZone.Integer;
				charsToIgnore = 0;
			}

			// position in the integer section
			int stop = mapString.LastIndexOf(kIntegerDigit);
			if(stop < 0)
			{
				// first char in set that's not a literal
				stop = 0;
				// No integer digits: the caret goes to the first non-literal position, or to the
				// end when every character is literal.
				for(; stop < mapString.Length && mapString[stop] == kLiteral; stop++)
				{
				}
				GetEditBox().Select(stop, 0);
				return;
			}

			// check if digit is the last one
			if(charsToIgnore == 0)
			{
				// set just after the last digit
				GetEditBox().Select(stop + 1, 0);
				return;
			}

			// search position
			int stop2 = stop;
			// Walks left counting integer digits until the count is used up, e.g. "1,234" mapped
			// "10111" with count 3 stops at index 2, just before the 2.
			for(; stop >= 0; stop--)
			{
				if(mapString[stop] == kIntegerDigit)
				{
					stop2 = stop;
					if(--charsToIgnore == 0)
						break;
				}
			}

			// position cursor
			GetEditBox().Select(stop2, 0);
		}

		// Called to refresh the text after an edit
		private void refreshText(string oldText, bool refresh, bool selectAll, bool valueChanged)
		{
			// With refresh true the text and map are rebuilt and the caret is placed from the
			// section state; in the branch taken when ca() is false, TextChanged fires when the
			// text differs from oldText, always when oldText is null, and ValueChanged when
			// valueChanged is true.
			if(valueChanged)
				SetEditing(true);

			if(IsIgnoringTextChanges())
			{
				if(refresh)
				{
					updatePositions();
					positionCursor();
				}
			}
			else
			{
				if(refresh)
				{
					SetIgnoreTextChanges(true);
					updatePositions();
					SetIgnoreTextChanges(false);
					positionCursor();
				}

				// only select the text if the field has the focus
				if(selectAll && IsTextFocused())
					GetEditBox().SelectAll();

				// Fire text changed
				if(oldText == null || oldText != GetEditText())
					InputNumericBox.RaiseTextChanged();

				// raise an value changed event if necessary
				if(valueChanged)
					InputNumericBox.RaiseValueChanged();
			}
		}

		// copy to the clipboard
		internal void CopySelection()
		{
			// no support for null
			if(!GetIsNull())
			{
				int selectionLength = GetEditBox().SelectionLength;
				if(selectionLength > 0)
				{
					// use the text-area selection
					int selectionStart = GetEditBox().SelectionStart;
					// Copies the displayed characters including literals such as group separators;
					// a null value copies nothing, SetDataObject with true keeps the text on the
					// clipboard after the application exits, and any clipboard error is ignored.
					string selectedText = GetEditText().Substring(selectionStart, selectionLength);

					// copy to clipboard
					if(selectedText.Length > 0)
					{
						try
						{
							Clipboard.SetDataObject(selectedText, true);
						}
						catch(Exception){}
					}
				}
			}
		}

		// paste from the clipboard
		internal void PasteClipboard()
		{
			// fetch data object
			IDataObject dataObject = Clipboard.GetDataObject();

			// validate contents
			if(dataObject != null)
			{
				// validate contents
				string finalText = null;

				// handle unicode
				if(dataObject.GetDataPresent(DataFormats.UnicodeText))
				{
					// Unicode text is preferred over plain text; any other clipboard content
					// pastes nothing.
					finalText = (string)dataObject.GetData(DataFormats.UnicodeText);
				}
				else if(dataObject.GetDataPresent(DataFormats.Text))
				{
					finalText = (string)dataObject.GetData(DataFormats.Text);
				}

				// continue insertion
				if(finalText != null)
				{
					// clear selection
					DeleteSelection();

					// remember current value
					string oldText = GetEditText();
					bool oldValueIsNull = GetIsNull();
					decimal oldValue = GetValue();

					// start values
					decimalKeyPressed = false;

					// add all our text
					SetIgnoreTextChanges(true);
					// Each pasted character is replayed at the caret like typing, so "1,5" in a
					// culture whose separator is ',' inserts 1, opens the fraction and adds 5, and
					// unknown characters are skipped; the closing refreshText does not redraw but
					// raises events against the captured state.
					for(int i = 0; i < finalText.Length; i++)
						processChar(finalText[i]);
					SetIgnoreTextChanges(false);

					// if value is different then remember it
					bool valueChanged = oldValueIsNull != GetIsNull() || (!oldValueIsNull && oldValue != GetValue());

					// then replace the text
					refreshText(oldText, false, false, valueChanged);
				}
			}
		}

		// delete text marked by selection
		internal void DeleteSelection()
		{
			// is the text already empty?
			int selectionLength = GetEditBox().SelectionLength;
			// A selection covering the whole text clears to null; any other non-empty selection
			// goes through removeRegion after detectSection has updated the caret memory.
			if(selectionLength > 0)
			{
				// partial deletion
				if(!checkForClearAll(selectionLength))
				{
					// update formatting positions
					detectSection();

					// init mask-based deletion
					removeRegion(GetEditBox().SelectionStart, selectionLength);
				}
			}
		}

		// partial deletion
		private bool removeRegion(int selStart, int selLength)
		{
			// sanity checks
			if(selLength == 0)
				return false;

			// setup
			int removeEnd = selStart + selLength;
			// Returns false only for an empty selection, so any non-empty selection ends the
			// Delete and Backspace handlers here, even one holding only literals.
			string textBefore = GetEditText();
			StringBuilder builder1 = new StringBuilder(formatValues.ElementName);
			StringBuilder builder2 = new StringBuilder(formatValues.StyleKey);
			StringBuilder builder3 = new StringBuilder(formatValues.ImageKey);

			// positions within the digit sections
			int position1 = builder1.Length;
			// Each position starts past the last digit of its string and is decremented whenever
			// the backward walk meets a digit of that kind, so it always equals that digit's index
			// in its string.
			int position2 = builder2.Length;
			int position3 = builder3.Length;

			// select options
			bool addedPosSelectionUpdate = false;
			bool addedExpSelectionUpdate = false;
			bool removed = false;

			// iterate backwards through the map
			for(int i = mapString.Length - 1; i >= 0; i--)
			{
				if(mapString[i] == kIntegerDigit)
				{
					// remove integer digit
					position1--;
					if(i >= selStart && i < removeEnd)
					{
						builder1.Remove(position1, 1);
						removed = true;

						// remember the cursor position
						if(!addedPosSelectionUpdate)
						{
							// The first removal met while walking backwards is the rightmost, and
							// the digits right of it become the count, e.g. removing "23" from
							// "1,234" leaves "14" with count 1, caret between 1 and 4.
							currentMaskSection = NumericInputElement.CaretZone.Integer;
							charsToIgnore = builder1.Length - position1;
							addedPosSelectionUpdate = true;
						}
					}
					continue;
				}
				if(mapString[i] == kFractionDigit)
				{
					// remove fraction digit
					position2--;
					if(i >= selStart && i < removeEnd)
					{
						builder2.Remove(position2, 1);
						removed = true;
						currentMaskSection = NumericInputElement.CaretZone.Fraction;
						// Updated on every fraction removal, so it ends at the leftmost removed
						// digit, whose index is the number of fraction digits left of the caret.
						charsToIgnore = position2;
					}
					continue;
				}
				if(mapString[i] == kExponentDigit)
				{
					// remove exponent digit
					position3--;
					if(i >= selStart && i < removeEnd)
					{
						builder3.Remove(position3, 1);
						removed = true;

						// remember the cursor position
						if(!addedExpSelectionUpdate)
						{
							currentMaskSection = NumericInputElement.CaretZone.Trailing;
							charsToIgnore = builder3.Length - position3;
							addedExpSelectionUpdate = true;
						}
					}
					continue;
				}
			}

			// update format values
			formatValues.ElementName = builder1.ToString();
			formatValues.StyleKey = builder2.ToString();
			formatValues.ImageKey = builder3.ToString();

			// update formatter
			formatter.Parse(formatValues, true);

			// decimal separator removed with an empty fraction
			if(builder2.Length == 0 && currentMaskSection == NumericInputElement.CaretZone.Fraction)
			{
				// If the selection held the separator and no fraction digits remain, the caret
				// moves to the integer end, so the separator is no longer shown.
				if(mapString.IndexOf(kDecimalSeparator, selStart, selLength) >= 0)
				{
					currentMaskSection = NumericInputElement.CaretZone.Integer;
					charsToIgnore = 0;
				}
			}
			if(builder3.Length == 0 && currentMaskSection == NumericInputElement.CaretZone.Trailing)
			{
				// exponent symbol removed with an empty exponent
				if(mapString.IndexOf(kExponentSymbol, selStart, selLength) >= 0)
				{
					// With the exponent symbol removed and no exponent digits left, the caret goes
					// to the fraction end when fraction digits exist, otherwise to the integer
					// end.
					if(builder2.Length > 0)
					{
						currentMaskSection = NumericInputElement.CaretZone.Fraction;
						charsToIgnore = 29;
					}
					else
					{
						currentMaskSection = NumericInputElement.CaretZone.Integer;
						charsToIgnore = 0;
					}
				}
			}

			// apply masking knowledge
			if(!checkLeadingNegativeSign(selStart, removeEnd, false, removed) && !checkTrailingNegativeSign(selStart, removeEnd, false, removed))
				refreshText(textBefore, true, false, removed);

			// success
			return true;
		}

		// reset current input
		private void resetInput()
		{
			// reset all
			charsToIgnore = 0;
			currentMaskSection = NumericInputElement.CaretZone.None;
			currentMask = positiveMask;
			formatValues.Reset(currentMask, false);

			// clear the formatter
			formatter.Clear();
		}

		// check for clear all action
		private bool checkForClearAll(int removeLength)
		{
			// Only a selection exactly as long as the map counts as clear-all, and ValueChanged is
			// raised only when the value was not already null.
			if(removeLength > 0 && removeLength == mapString.Length)
			{
				// remember current value
				bool valueIsNull = GetIsNull();

				// easy: remove by resetting everything
				resetInput();

				// Clear both the decimal number and the textbox
				refreshText(null, true, false, !valueIsNull);
				return true;
			}

			// nothing to clear
			return false;
		}

		// check if a region contains only literal characters
		private bool isLiteralRange(int start, int stop)
		{
			// the default result
			bool result = true;

			// set check
			for(int i = start; i < stop; i++)
			{
				// Checks start through stop minus one; an empty range counts as all literal.
				if(mapString[i] != kLiteral)
				{
					result = false;
					break;
				}
			}

			// return result
			return result;
		}

		// check if an edit removes a leading negative sign
		private bool checkLeadingNegativeSign(int start, int removeEnd, bool insertionMode, bool valueRemoved)
		{
			// only handle if we have current masking info
			if(currentMask.HasLeadingNegativeSign())
			{
				int minusSignPresent = GetEditText().IndexOf(numberFormatInfo.NegativeSign);
				// Applies only when currentMask.l() is true, and the sign counts as leading only
				// when everything from the start of the text through the sign is literal, e.g.
				// "-12" but not "1-2".
				if(minusSignPresent >= 0 && isLiteralRange(0, minusSignPresent + 1))
				{
					// A negative removeEnd means a single key: Delete passes insertionMode true
					// and needs the sign at or after the caret with only literals up to it,
					// Backspace needs it before the caret with only literals from it to the caret;
					// a range needs to cover the sign, e.g. Backspace at 1 in "-12" clears the
					// sign.
					if((removeEnd < 0 && ((insertionMode && minusSignPresent >= start && isLiteralRange(start, minusSignPresent + 1)) || (!insertionMode && minusSignPresent < start && isLiteralRange(minusSignPresent, start)))) ||
						(removeEnd >= 0 && minusSignPresent >= start && minusSignPresent < removeEnd))
					{
						return clearNegative(valueRemoved);
					}
				}
			}

			// not handled
			return false;
		}

		// check if an edit removes a trailing negative sign
		private bool checkTrailingNegativeSign(int addStart, int removeEnd, bool insertionMode, bool valueRemoved)
		{
			// only handle if we have current masking info
			if(currentMask.HasTrailingNegativeSign())
			{
				int minusSignPresent = GetEditText().LastIndexOf(numberFormatInfo.NegativeSign);
				// The trailing sign must be followed only by literals to the end of the map, e.g.
				// "12-", and is found with LastIndexOf; the position tests mirror
				// checkLeadingNegativeSign.
				if(minusSignPresent >= 0 && isLiteralRange(minusSignPresent, mapString.Length))
				{
					if((removeEnd < 0 && ((insertionMode && minusSignPresent >= addStart && isLiteralRange(addStart, minusSignPresent + 1)) || (!insertionMode && minusSignPresent < addStart && isLiteralRange(minusSignPresent, addStart)))) ||
						(removeEnd >= 0 && minusSignPresent >= addStart && minusSignPresent < removeEnd))
					{
						return clearNegative(valueRemoved);
					}
				}
			}

			// not handled
			return false;
		}

		// set to negative or positive
		private void toggleSign(bool negateOnly, bool negateValue)
		{
			// remember text
			string oldText = GetEditText();

			// reset section data
			detectSection();

			// decide if we need update
			bool formatChanged = false;
			// negateOnly true flips the sign as F9 does; otherwise negateValue names the wanted
			// sign and the XOR tests act only when it differs, e.g. '-' on a null box already
			// showing the pending minus changes nothing.
			if(GetIsNull())
			{
				if(negateOnly || formatValues.IsVisible ^ negateValue)
				{
					formatValues.IsVisible = !formatValues.IsVisible;

					// setup mask
					if(formatValues.IsVisible)
					{
						currentMask = negativeMask;
					}
					else
					{
						currentMask = positiveMask;
					}
				}
			}
			else if(currentMaskSection != NumericInputElement.CaretZone.Trailing)
			{
				if((negateOnly || formatter.IsNegative() ^ negateValue) && formatter.ToggleSign())
				{
					if(formatter.IsNegative())
						currentMask = negativeMask;
					else
						currentMask = positiveMask;
					formatter.Format(currentMask, formatValues);
					formatChanged = true;
				}
			}
			else
			{
				// sign change of the exponent
				if(negateOnly || formatValues.IsEnabled ^ negateValue)
				{
					// With the caret in the exponent, the sign applies to the exponent by flipping
					// IsEnabled, which makes updatePositions switch between currentMask.m() and
					// currentMask.q(); formatter is updated only when exponent digits exist.
					formatValues.IsEnabled = !formatValues.IsEnabled;

					// convert only when not empty
					if(formatValues.ImageKey.Length > 0)
					{
						formatter.Parse(formatValues, false);
						formatChanged = true;
					}
				}
			}

			// update
			refreshText(oldText, true, false, formatChanged);
		}

		// remove the negative sign
		private bool clearNegative(bool valueChanged)
		{
			// A null box just drops the pending minus, while a non-null value switches to
			// positiveMask and always reports a value change.
			if(GetIsNull() && formatValues.IsVisible)
			{
				currentMask = positiveMask;
				formatValues.IsVisible = false;
				refreshText(null, true, false, valueChanged);
				return true;
			}

			if(formatter.IsNegative() && formatter.ToggleSign())
			{
				currentMask = positiveMask;
				formatValues.IsVisible = false;
				refreshText(null, true, false, true);
				return true;
			}

			return false;
		}

		// point to fractional part
		private bool handleFloatpoint()
		{
			// update
			detectSection();

			// only from the integer part
			if(currentMaskSection == NumericInputElement.CaretZone.None || currentMaskSection == NumericInputElement.CaretZone.Integer)
			{
				// remove selection
				DeleteSelection();

				// remember current value
				string oldText = GetEditText();
				// Reached only from the integer part or with no known section, and existing
				// fraction digits are discarded, e.g. "12.34" with the caret in 12 becomes "12"
				// plus the separator, with the caret after it.
				bool valueChanged = false;

				// change section
				currentMaskSection = NumericInputElement.CaretZone.Fraction;
				charsToIgnore = 0;

				// clear the fraction
				if(GetIsNull() || formatValues.StyleKey.Length > 0)
				{
					// On a null box the empty fraction is still passed to formatter and reported
					// as a value change.
					formatValues.StyleKey = string.Empty;
					formatter.Parse(formatValues, false);
					valueChanged = true;
				}

				// result has been handled
				refreshText(oldText, true, false, valueChanged);
				return true;
			}

			// unable to handle
			return false;
		}

		// exponent
		private bool handleExponent()
		{
			// Needs a non-null value and currentMask.h() to be true; like handleFloatpoint it
			// moves the caret to the exponent and discards existing exponent digits, so a new
			// exponent is typed from scratch.
			if(!GetIsNull() && currentMask.HasExponent())
			{
				// update and clear any selections
				DeleteSelection();

				// remember current value
				string oldText = GetEditText();
				bool valueChanged = false;

				// change section
				currentMaskSection = NumericInputElement.CaretZone.Trailing;
				charsToIgnore = 0;

				// remove any current values
				if(formatValues.ImageKey.Length > 0)
				{
					// clear exponent
					formatValues.ImageKey = string.Empty;
					formatter.Parse(formatValues, false);
					valueChanged = true;
				}

				// result has been handled
				refreshText(oldText, true, false, valueChanged);
				return true;
			}

			// unable to handle
			return false;
		}

		// move the TextBox cursor to the left
		private void moveCursorLeft()
		{
			// remember position
			int searchStart = GetEditBox().SelectionStart;

			// start searching
			int newPosition;
			while(true)
			{
				// Each pass lands just after the nearest non-literal left of searchStart, or on it
				// when that is where the caret already sits; with none found the position is 0.
				newPosition = 0;
				for(int i = searchStart - 1; i >= 0; i--)
				{
					if(mapString[i] != kLiteral)						// not a literal; stop condition
					{
						// set the new position
						newPosition = i + 1;

						// did we make progress?
						if(newPosition == searchStart)
							newPosition--;
						
						// stop searching
						break;
					}
				}

				// expired?
				searchStart = newPosition;
				if(newPosition <= 0)
					break;

				// skip positions in front of the decimal separator
				if(mapString[newPosition] == kDecimalSeparator)
				{
					// A stop directly before a separator that follows a literal or another
					// separator character is skipped, e.g. "$.5" mapped "052" with the caret at 2
					// goes to 0 rather than 1.
					if(mapString[newPosition - 1] == kLiteral)
						continue;

					if(mapString[newPosition - 1] == kDecimalSeparator)
						continue;
				}

				// Likewise a stop on an exponent symbol character that follows a literal or
				// another symbol character is skipped, so multi-character symbols are crossed in
				// one press.
				if(mapString[newPosition] == kExponentSymbol && (mapString[newPosition - 1] == kLiteral || mapString[newPosition - 1] == kExponentSymbol))
					continue;

				// don't skip characters
				break;
			}

			// position the cursor
			GetEditBox().Select(newPosition, 0);
		}

		// move the TextBox cursor to the right
		private void moveCursorRight()
		{
			// remember position
			int searchStart = GetEditBox().SelectionStart;

			// start searching
			int newPosition;
			while(true)
			{
				newPosition = mapString.Length;
				for(int i = searchStart; i < newPosition; i++)
				{
					if(mapString[i] != kLiteral)						// not a literal; stop condition
					{
						// is this the same searchposition?
						if(i == searchStart)
						{
							// The first non-literal from the caret is the stop; when it sits right
							// at the caret the caret steps past it, so each press moves over one
							// tagged character plus any literals before the next.
							newPosition = i + 1;
						}
						else
						{
							newPosition = i;
						}
						break;
					}
				}

				// expired?
				searchStart = newPosition;
				if(newPosition >= mapString.Length)
					break;

				// skip positions in front of the decimal separator
				if(mapString[newPosition] == kDecimalSeparator)
				{
					if(mapString[newPosition - 1] == kLiteral)
						continue;

					if(mapString[newPosition - 1] == kDecimalSeparator)
						continue;
				}

				if(mapString[newPosition] == kExponentSymbol && (mapString[newPosition - 1] == kLiteral || mapString[newPosition - 1] == kExponentSymbol))
					continue;

				// don't skip characters
				break;
			}

			// position the cursor
			GetEditBox().Select(newPosition, 0);
		}

		// handle the delete key
		private void deleteForward()
		{
			// get the width of the selection, if any, see if this will empty the text
			int selectionLength = GetEditBox().SelectionLength;
			if(checkForClearAll(selectionLength))
				return;

			// update formatting positions
			int selStart = GetEditBox().SelectionStart;
			detectSection();

			// handle selections and negative signs
			if(removeRegion(selStart, selectionLength) || checkLeadingNegativeSign(selStart, -1, true, false) || checkTrailingNegativeSign(selStart, -1, true, false))
				return;

			// Reached only with an empty selection and no sign cleared; the digit right of the
			// caret is removed from its section's string.
			string previousText = GetEditText();
			bool valueRemoved = true;

			// based on the position, remove the character right of the cursor
			string tempString;
			// Integer digits are counted from the right, so Length minus the count is the digit
			// right of the caret, e.g. "1234" with count 3 removes 2; at the integer end the count
			// is 0 and Delete does not cross into the fraction.
			if(currentMaskSection == NumericInputElement.CaretZone.Integer && charsToIgnore > 0)
			{
				tempString = formatValues.ElementName;
				formatValues.ElementName = tempString.Remove(tempString.Length - charsToIgnore, 1);
				charsToIgnore--;
			}
			else
			{
				tempString = formatValues.StyleKey;
				// The fraction counts from the left, so index charsToIgnore is the digit right of
				// the caret and the count stays unchanged.
				if(currentMaskSection == NumericInputElement.CaretZone.Fraction && charsToIgnore < tempString.Length)
				{
					formatValues.StyleKey = tempString.Remove(charsToIgnore, 1);
				}
				else if(currentMaskSection == NumericInputElement.CaretZone.Trailing && charsToIgnore > 0)
				{
					tempString = formatValues.ImageKey;
					formatValues.ImageKey = tempString.Remove(tempString.Length - charsToIgnore, 1);
					charsToIgnore--;
				}
				else
				{
					// nothing to do here
					valueRemoved = false;
				}
			}

			// apply format values to the formatter
			if(valueRemoved)
				formatter.Parse(formatValues, true);

			// update the format
			refreshText(previousText, true, false, valueRemoved);
		}

		// process a typed character
		private void processChar(char c)
		{
			// Digits are tested first, so when currentMask.r() is true the letters a to f,
			// including e and E, are inserted as digits instead of starting an exponent.
			if((c >= '0' && c <= '9') || (currentMask.IsHexadecimal() && ((c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f'))))
			{
				insertDigit(c);
				return;
			}

			// Plus and minus delete the selection and then set, not flip, the sign.
			if(c == '+' || c == '-')
			{
				DeleteSelection();
				toggleSign(false, c == '-');
				return;
			}

			// The separator is matched by the first character of currentMask.t() and only while
			// currentMask.o() is true and the numpad key did not just fire; any other character
			// except backspace, char 8, is ignored.
			if(!decimalKeyPressed && currentMask.AllowsDecimalPoint() && currentMask.DecimalSeparator().Length > 0 && c == currentMask.DecimalSeparator()[0])
			{
				handleFloatpoint();
				return;
			}

			if(c == 'e' || c == 'E')
			{
				handleExponent();
				return;
			}

			if(c == (char)8)
				backspace();
		}

		// enter a digit
		private void insertDigit(char c)
		{
			// clear any selection
			DeleteSelection();

			// update formatting positions
			detectSection();

			bool valueChanged = true;

			// based on the position, fetch value and insert a character
			string tempString = formatValues.ElementName;
			// Integer insertion is limited to currentMask.i() digits and counts from the right,
			// e.g. "1234" with count 3 and '9' gives "19234"; a None section is treated as integer
			// with count 0, which appends.
			if((currentMaskSection == NumericInputElement.CaretZone.Integer || currentMaskSection == NumericInputElement.CaretZone.None) && tempString.Length < currentMask.MaxIntegerDigits())
			{
				formatValues.ElementName = tempString.Insert(tempString.Length - charsToIgnore, new string(c, 1));
			}
			else
			{
				tempString = formatValues.StyleKey;
				// Fraction insertion is limited to currentMask.d() digits and advances the count,
				// so the next digit follows this one.
				if(currentMaskSection == NumericInputElement.CaretZone.Fraction && tempString.Length < currentMask.MaxFractionDigits())
				{
					formatValues.StyleKey = tempString.Insert(charsToIgnore, new string(c, 1));
					charsToIgnore++;
				}
				else
				{
					// insertion into the exponent
					tempString = formatValues.ImageKey;
					// The exponent takes at most two digits; when the section is full, or the
					// caret is elsewhere, the digit is dropped and nothing is redrawn.
					if(currentMaskSection == NumericInputElement.CaretZone.Trailing && tempString.Length < 2)
					{
						formatValues.ImageKey = tempString.Insert(tempString.Length - charsToIgnore, new string(c, 1));
					}
					else
					{
						// no value changes
						valueChanged = false;
					}
				}
			}

			// apply value and number
			if(valueChanged)
			{
				formatter.Parse(formatValues, false);

				// update the formatting
				refreshText(null, true, false, true);
			}
		}

		// handle the basic backspace functionality
		private void backspace()
		{
			// get the length of the selection to see if this will empty the text
			int selectionLength = GetEditBox().SelectionLength;
			if(checkForClearAll(selectionLength))
				return;

			// update formatting positions
			int selStart = GetEditBox().SelectionStart;
			detectSection();

			// handle selections and negative signs
			if(removeRegion(selStart, selectionLength) || checkLeadingNegativeSign(selStart, -1, false, false) || checkTrailingNegativeSign(selStart, -1, false, false))
				return;

			string previousText = GetEditText();
			bool valueRemoved = false;

			// based on the position, remove the character left of the cursor or change the section
			if(currentMaskSection == NumericInputElement.CaretZone.Fraction && formatValues.StyleKey.Length == 0)
			{
				// update to integer mode
				currentMaskSection = NumericInputElement.CaretZone.Integer;
				// Backspace on an empty fraction only leaves it, which hides the separator, e.g.
				// "12." becomes "12"; an empty exponent likewise falls back to the fraction end or
				// the integer end.
				charsToIgnore = 0;
			}
			else if(currentMaskSection == NumericInputElement.CaretZone.Trailing && formatValues.ImageKey.Length == 0)
			{
				// set the section appropriately
				if(formatValues.StyleKey.Length > 0)
				{
					currentMaskSection = NumericInputElement.CaretZone.Fraction;
					charsToIgnore = 29;
				}
				else
				{
					currentMaskSection = NumericInputElement.CaretZone.Integer;
					charsToIgnore = 0;
				}
			}
			else
			{
				// fetch region
				string tempString = formatValues.ElementName;
				if(currentMaskSection == NumericInputElement.CaretZone.Integer && charsToIgnore < tempString.Length)
				{
					// The digit left of the caret sits at Length minus count minus one, e.g.
					// "1234" with count 1 removes 3.
					formatValues.ElementName = tempString.Remove(tempString.Length - charsToIgnore - 1, 1);
					valueRemoved = true;
				}
				else if(currentMaskSection == NumericInputElement.CaretZone.Fraction && charsToIgnore > 0)
				{
					// remove character just before
					charsToIgnore--;
					formatValues.StyleKey = formatValues.StyleKey.Remove(charsToIgnore, 1);
					valueRemoved = true;
				}
				else 
				{
					tempString = formatValues.ImageKey;
					if(currentMaskSection == NumericInputElement.CaretZone.Trailing && charsToIgnore < tempString.Length)
					{
						formatValues.ImageKey = tempString.Remove(tempString.Length - charsToIgnore - 1, 1);
						valueRemoved = true;
					}
				}
			}

			// apply format values to the formatter
			if(valueRemoved)
				formatter.Parse(formatValues, true);

			// update the text
			refreshText(previousText, true, false, valueRemoved);
		}
		#endregion

		// event handlers to be passed through to the element
		private void onSpinUpClick(object sender, EventArgs e)
		{
			SpinUp();
		}
		private void onSpinDownClick(object sender, EventArgs e)
		{
			SpinDown();
		}
		private void onClick(object sender, EventArgs e)
		{
			// pass through
			GetInputComponent().RaiseClick(true);
		}
		private void onDoubleClick(object sender, EventArgs e)
		{
			// pass through
			GetInputComponent().RaiseDoubleClick(true);
		}
		/// <summary>
		/// Acts only when bm() is false: empty text makes the value null, and any other text is
		/// overwritten with the rendering of the current digit state.
		/// </summary>
		private void onTextChanged(object sender, EventArgs e)
		{
			// see if the data is current with the number entered into the box
			if(IsChangeSuspended() == false)
			{
				// is the textbox empty
				if(GetEditText().Length == 0)
				{
					SetIsNull(true);
					return;
				}

				// rebuild the text
				updatePositions();
			}
		}
		private void onKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// pass through
			GetInputComponent().RaiseKeyDown(e);

			// handle that stuff
			if(!e.Handled)
			{
				// reset the numpad decimal state
				decimalKeyPressed = false;

				// handle key
				switch(e.KeyData)
				{
					case Keys.Return:
					{
						// Return checks the range first; an out-of-range value keeps its message
						// and is not accepted, and the key is marked handled either way.
						if(IsEditing() && validateValue())
						{
							onAcceptEvent(true);
						}
						e.Handled = true;
						return;
					}
					case Keys.Escape:
					{
						// Escape reverts through onCancel and, when bf() is true, also raises the
						// accept events without committing again.
						if(IsEditing())
						{
							onCancel();
							if(IsValidationPending())
								onAcceptEvent(false);
						}
						e.Handled = true;
						return;
					}
					case Keys.A | Keys.Control:			// ctrl + a
					{
						GetEditBox().SelectAll();
						e.Handled = true;
						return;
					}
					case Keys.F9:						// f9
					{
						// only when editable
						if(GetReadOnly())
							return;

						// F9 flips the sign of the section the caret is in, the exponent when the
						// caret is there.
						toggleSign(true, false);

						// yes
						e.Handled = true;
						return;
					}
					case Keys.Left:						// left
					{
						// only when editable
						if(GetReadOnly())
							return;

						moveCursorLeft();

						// yes
						e.Handled = true;
						return;
					}
					case Keys.Right:						// right
					{
						// only when editable
						if(GetReadOnly())
							return;

						moveCursorRight();

						// yes
						e.Handled = true;
						return;
					}
					case Keys.Delete:					// delete
					{
						// only when editable
						if(GetReadOnly())
							return;

						// delete foreward
						deleteForward();

						// yes
						e.Handled = true;
						return;
					}
					// X also starts an exponent; the key stays unhandled when read-only or when
					// handleExponent refuses.
					case Keys.X:							// x
					{
						// only when editable
						if(GetReadOnly() || !handleExponent())
							return;

						// yes
						e.Handled = true;
						return;
					}
					// The flag is set before the read-only and mask checks, so it also holds when
					// the key is refused here.
					case Keys.Decimal:					// numpad decimal
					{
						// localised input
						decimalKeyPressed = true;

						// only when editable
						if(GetReadOnly() || !currentMask.AllowsDecimalPoint() || !handleFloatpoint())
							return;

						// yes
						e.Handled = true;
						return;
					}
					// Read-only is not checked here; setBoundedValue refuses the step instead, and
					// the key is marked handled either way.
					case Keys.Up:						// roll up
					{
						Increment();
						e.Handled = true;
						return;
					}
					case Keys.Down:						// roll down
					{
						Decrement();
						e.Handled = true;
						return;
					}
				}
			}
		}
		private void onKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// pass through
			GetInputComponent().RaiseKeyPress(e);

			if(!e.Handled)
			{
				// skip OnKeyPress handling for these keys:
				switch(e.KeyChar)
				{
					case (char)3:		// CTRL-C
					case (char)22:		// CTRL-V
					case (char)24:		// CTRL-X
						break;
					default:
						// Every other character is marked handled even when read-only, so the
						// TextBox never inserts it itself and the text changes only through
						// processChar.
						if(!GetReadOnly())
							processChar(e.KeyChar);
						e.Handled = true;
						break;
				}
			}
		}
		private void onKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			GetInputComponent().RaiseKeyUp(e);
		}
		private void onGotFocus(object sender, EventArgs e)
		{
			// IsFlag1() or a successful TryFocusPanel() ends the handler before any state or
			// selection is touched.
			if(IsFlag1() || TryFocusPanel())
			{
				return;
			}

			if(IsTextFocused() == false)
			{
				// fire event
				SetTextFocused(true);

				// remember the value before editing
				if(IsEditing() == false)
				{
					// The Escape baseline is recorded when the field is entered, except while
					// IsEditing() holds, so an ongoing edit keeps its first baseline.
					wasNullBeforeEdit = GetIsNull();
					valueBeforeEdit = GetValue();
				}

				// update contents
				UpdateStyle();

				// then do editor-specific stuff
				GetInputComponent().RaiseGotFocus();
			}

			// check for double-click-select
			if(IsPressed())
			{
				SetSelectAllOnMouseUp(false);
			}
			else
			{
				// if the mouse is down in the control, select on mouse up; else select all now
				if(InputUtil.IsMouseDownInControl(element.EditBox))
				{
					SetSelectAllOnMouseUp(true);
				}
				else
				{
					element.EditBox.SelectAll();
				}
			}
		}
		/// <summary>
		/// The selection is collapsed on every focus loss, but the component is notified only when
		/// IsTextFocused() is set.
		/// </summary>
		private void onLostFocus(object sender, EventArgs e)
		{
			// clear the selection
			element.EditBox.Select(0, 0);

			// see if the focus actually left this container
			if(IsTextFocused())
			{
				// fire event
				SetTextFocused(false);

				// update appearance
				UpdateStyle();

				// notify the component
				GetInputComponent().RaiseLostFocus();
			}
		}
		private void onMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// pass through
			MouseDownHandler(e, GetEditBox());
		}
		private void onMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// pass through
			MouseMoveHandler(e, GetEditBox());
		}
		private void onMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// pass through
			MouseUpHandler(e, GetEditBox());

			// select all after a focusing click
			if(e.Button == MouseButtons.Left && IsSelectAllOnMouseUp())
				element.EditBox.SelectAll();

			SetSelectAllOnMouseUp(false);
		}

		// section of the number the cursor is in
		private enum CaretZone
		{
			/// <summary>
			/// No section known; positionCursor treats it as Trailing and falls back section by
			/// section.
			/// </summary>
			None,
			Integer,
			Fraction,
			/// <summary>
			/// The exponent section: detectSection sets it from exponent map characters, and
			/// handleExponent enters it.
			/// </summary>
			Trailing
		}
	}
}
