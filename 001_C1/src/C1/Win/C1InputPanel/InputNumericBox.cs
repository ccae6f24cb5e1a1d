/*
 * Provides a numeric edit component for the input panel that holds a decimal value with minimum
 * and maximum bounds, formatting options, spin buttons and a nullable state. Almost every property
 * reads or writes through the NumericInputElement built in CreateElement, so that element must
 * exist before any property is used. Load reads XML attributes and Save writes a "numericBox"
 * element that leaves out values equal to their defaults. The two calls round-trip because each
 * missing attribute is reset to that same default. BoundValue turns data-binding input into a
 * decimal or the null state. The element calls the internal Raise methods to fire ValueChanged,
 * FormatChanged, PrepareNumberFormat and SpinButtonClick, and those methods do nothing once the
 * component is disposed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

using System.Xml;

using Overlay.Framework;
using C1.Win.C1InputPanel.Localization;
using RC = C1.Win.C1InputPanel.Localization.C1DescriptionAttribute;
using RG = C1.Win.C1InputPanel.Localization.C1CategoryAttribute;

namespace C1.Win.C1InputPanel
{
    /// <summary>
	/// Represents Windows input numeric edit box.
	/// </summary>
	
	[
	DefaultEvent("ValueChanged")
    ]
	public class InputNumericBox: InputComponent
    {
        /// <summary>
		/// Initializes a new instance of the InputNumericBox class.
		/// </summary>
		public InputNumericBox()
		{
		}


		/// <summary>
		/// Builds the backing element that every delegating property uses. The width of 100 matches
		/// DefaultElementWidth and DefaultWidth.
		/// </summary>
		internal override void CreateElement()
        {
            XInputElement = new NumericInputElement(this);
            XInputElement.SetSelectionLength(100);
            ((Element)XInputElement).SetWidth(100);
        }

		/// <summary>
		/// Minimum and Maximum are read before Value so that the Value setter checks the loaded
		/// bounds and not the defaults. For example, with maximum="500" value="300", loading the
		/// value first would compare 300 against the default maximum of 100.
		/// </summary>
		internal override void Load(XmlNode node)
		{
            // PanelFlags.NoText is passed here just as Save passes it to WriteAttributes, so both
            // directions handle the shared attributes the same way.
            this.ReadAttributes(node, PanelFlags.NoText);

            // An empty-string default marks a missing attribute, so an attribute that is present
            // but empty is treated exactly like an absent one. Numbers are parsed with the
            // invariant culture to match how Save writes them.
            String value = InputUtil.Read(node, "minimum", string.Empty);

			if (value.Length > 0)
				Minimum = decimal.Parse(value, CultureInfo.InvariantCulture);
			else
				this.ResetMinimum();

			value = InputUtil.Read(node, "maximum", string.Empty);

			if (value.Length > 0)
				Maximum = decimal.Parse(value, CultureInfo.InvariantCulture);
			else
				this.ResetMaximum();

			// A missing value makes the box null through ResetValue rather than setting it to
			// zero, which mirrors Save omitting the value while it is null.
			value = InputUtil.Read(node, "value", string.Empty);

			if (value.Length > 0)
				Value = decimal.Parse(value, CultureInfo.InvariantCulture);
			else
				this.ResetValue();

			value = InputUtil.Read(node, "increment", string.Empty);

			if (value.Length > 0)
				Increment = decimal.Parse(value, CultureInfo.InvariantCulture);
			else
				this.ResetIncrement();

			// The defaults passed to each Read call equal the defaults that Save compares against,
			// so an attribute Save skipped comes back with the same value.
			Format          =  InputUtil.Read(node, "format", string.Empty);
			DecimalPlaces   =  InputUtil.Read(node, "decimalPlaces", -1);
			CurrencySymbol  =  InputUtil.Read(node, "currencySymbol", string.Empty);
			PositivePattern =  InputUtil.Read(node, "positivePattern", -1);
			NegativePattern =  InputUtil.Read(node, "negativePattern", -1);
			ShowSpinButtons     =  InputUtil.Read(node, "showSpinButtons", true);
			SpinButtonPressDelay   =  InputUtil.Read(node, "spinButtonPressDelay", 500);
			SpinButtonPressInterval =  InputUtil.Read(node, "spinButtonPressInterval", 150);
			ReadOnly               =  InputUtil.Read(node, "readOnly", false);
 
			// Enum.Parse is case-sensitive and matches the member name that Save writes with
			// ToString. An unrecognised name throws instead of falling back to Left.
			value = InputUtil.Read(node, "textAlign", string.Empty);

			if (value.Length > 0)
				TextAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), value);
			else
				TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

			CueBanner = InputUtil.Read(node, "cueBanner", string.Empty);

			// An empty or missing text restores the default message. Any text that is assigned
			// still passes through the placeholder check in the OutOfRangeErrorText setter.
			value = InputUtil.Read(node, "outOfRangeErrorText", string.Empty);

			if (value.Length > 0)
				OutOfRangeErrorText = value;
			else
				this.ResetOutOfRangeErrorText();
		}
		
		/// <summary>
		/// Minimum, Maximum, Value and Increment are written only when they differ from 0, 100,
		/// non-null and 1 respectively. Load resets any of them it does not find, so an omitted
		/// attribute means the default.
		/// </summary>
		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("numericBox");
            this.WriteAttributes(writer, PanelFlags.NoText);

			if (this.ShouldSerializeMinimum())
				writer.WriteAttributeString("minimum",
					Minimum.ToString(CultureInfo.InvariantCulture));

			if (this.ShouldSerializeMaximum())
				writer.WriteAttributeString("maximum",
					Maximum.ToString(CultureInfo.InvariantCulture));

			if (this.ShouldSerializeValue())
				writer.WriteAttributeString("value",
					Value.ToString(CultureInfo.InvariantCulture));

			if (this.ShouldSerializeIncrement())
				writer.WriteAttributeString("increment",
					Increment.ToString(CultureInfo.InvariantCulture));

			InputUtil.Write(writer,  "format",  Format,  string.Empty);
			InputUtil.Write(writer,  "decimalPlaces",  DecimalPlaces,  -1);
			InputUtil.Write(writer,  "currencySymbol",  CurrencySymbol,  string.Empty);
			InputUtil.Write(writer,  "positivePattern",  PositivePattern,  -1);
			InputUtil.Write(writer,  "negativePattern",  NegativePattern,  -1);
			InputUtil.Write(writer,  "showSpinButtons"  ,  ShowSpinButtons,  true);
			InputUtil.Write(writer,  "spinButtonPressDelay" ,  SpinButtonPressDelay,  500);
			InputUtil.Write(writer,  "spinButtonPressInterval"  ,  SpinButtonPressInterval,  150);
			InputUtil.Write(writer,  "readOnly" ,  ReadOnly,  false);

			// Left is the default, so it is never written. Any other alignment is stored by its
			// enum name for Enum.Parse in Load.
			if (this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left)
				writer.WriteAttributeString("textAlign", TextAlign.ToString());

			InputUtil.Write(writer,  "cueBanner" ,  CueBanner,  string.Empty);

			if (this.ShouldSerializeOutOfRangeErrorText())
				writer.WriteAttributeString("outOfRangeErrorText", OutOfRangeErrorText);

			writer.WriteEndElement();
		}

        #region Public Properties

        /// <summary>
        /// Current value in the component.
        /// </summary>
		[
        Bindable(true),
        RG("Data"),
        RC("InputNumericBox.Value", "The current Decimal value in the component."),
		RefreshProperties(RefreshProperties.Repaint)
		]
		public decimal Value
		{
			// The value is held by the element. While ValueIsNull is true, the number returned
			// depends on the element.
			get
			{
				return XInputNumericBox.GetValue();
			}
			// The bounds are checked against the element's current Minimum and Maximum, and the
			// element receives the value only after these calls return. For example, with Minimum
			// 0 and Maximum 100, assigning 150 calls ConstraintLE(150, 100,
			// "InputNumericBox.Value").
			set
			{
				if (value < Minimum)
				{
					InputUtil.ConstraintGE(value, Minimum, "InputNumericBox.Value");
				}

				if (value > Maximum)
				{
					InputUtil.ConstraintLE(value, Maximum, "InputNumericBox.Value");
				}

                XInputNumericBox.SetValue(value);
			}
		}

		/// <summary>
		/// Serialization follows the null state instead of comparing against a number, so a stored
		/// value of 0 is still written whenever the box is not null.
		/// </summary>
		protected bool ShouldSerializeValue()
		{
			return ValueIsNull == false;
		}

		protected void ResetValue()
		{
			ValueIsNull = true;
		}

        /// <summary>
        /// Indicates whether the current value is null.
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        RG("Data"),
        DefaultValue(true),
        RC("InputNumericBox.ValueIsNull", "Indicates whether the current value is null."),
		RefreshProperties(RefreshProperties.Repaint)
        ]
        public bool ValueIsNull
        {
            // The null state is kept in the element separately from the numeric value. ResetValue,
            // BoundValue and SetBoundDecimal all clear the box by setting this to true.
            set
            {
                XInputNumericBox.SetIsNull(value);
            }
            get
            {
                return XInputNumericBox.GetIsNull();
            }
        }
 
		/// <summary>
		/// The value of this InputNumericBox. This property is the one normally used for binding.
		/// </summary>

		public override object BoundValue
		{
			// A null box is reported to binding as DBNull.Value. Otherwise the decimal is returned
			// boxed.
			get
			{
				if (this.ValueIsNull)
					return System.DBNull.Value;
				else
					return this.Value;
			}

			// A null input is turned into DBNull first so that it compares equal to the getter's
			// result for a null box. object.Equals compares boxed types, so an int 5 never equals
			// a decimal 5 and is processed again.
			set
			{
				if ( value == null )
					value = System.DBNull.Value;

				if (object.Equals(this.BoundValue, value) == false)
				{
					// Input types are tried in this order: decimal, DBNull, double, float, then
					// any other IConvertible, which is converted with the current culture.
					// Anything else makes the box null.
					if (value is decimal)
						this.SetBoundDecimal((decimal)value);
					else if (value is System.DBNull)
						this.ValueIsNull = true;
					else if (value is double)
					{
						// The bounds are exclusive, so only a double strictly inside the
						// InputPanelDefaults limits is converted. While the user is editing, a
						// value outside those limits becomes decimal.MinValue or decimal.MaxValue
						// by sign, and otherwise the box becomes null. For example, NaN fails
						// every comparison, so while editing it becomes decimal.MaxValue.
						double input = (double)value;

						if (input > InputPanelDefaults.MinDecimalAsDouble && input < InputPanelDefaults.MaxDecimalAsDouble)
						{
							this.SetBoundDecimal(System.Convert.ToDecimal(input));
						}
						else if (XInputNumericBox.IsEditing())
						{
							if (input < 0)
							{
								// Every bit of the 96-bit mantissa is set with scale 0, which
								// gives decimal.MinValue here and decimal.MaxValue in the branch
								// below. The result still passes through the Value setter's range
								// check.
								this.Value = new decimal(-1,-1,-1,true,0);
							}
							else
							{
								this.Value = new decimal(-1,-1,-1,false,0);
							}
						}
						else
						{
							this.ValueIsNull = true;
						}
					}
					else if (value is float)
					{
						// This branch follows the double branch exactly but uses the
						// single-precision limits.
						float input = (float)value;

						if (input > InputPanelDefaults.MinDecimalAsSingle && input < InputPanelDefaults.MaxDecimalAsSingle)
						{
							this.SetBoundDecimal(System.Convert.ToDecimal(input));
						}
						else if (XInputNumericBox.IsEditing())
						{
							if (input < 0)
							{
								this.Value = new decimal(-1,-1,-1,true,0);
							}
							else
							{
								this.Value = new decimal(-1,-1,-1,false,0);
							}
						}
						else
						{
							this.ValueIsNull = true;
						}
					}
					else if (value is IConvertible)
						this.SetBoundDecimal(((IConvertible)value).ToDecimal(CultureInfo.CurrentCulture));
					else
						this.ValueIsNull = true;
				}
			}
		}
		/// <summary>
		/// While editing, the value goes straight to the Value setter and its range check. When not
		/// editing, an out-of-range value makes the box null instead. For example, with bounds 0 to
		/// 100, binding 150 outside editing sets ValueIsNull to true.
		/// </summary>
		private void SetBoundDecimal(decimal input)
		{
			// Both bounds are inclusive, so a value equal to Minimum or Maximum is accepted.
			if (XInputNumericBox.IsEditing() || (input >= this.Minimum && input <= this.Maximum))
			{
 				this.Value = input;
			}
			else
			{
				this.ValueIsNull = true;
			}
		}

        /// <summary>
        /// The minimum value accepted by the component.
        /// </summary>
        [
        RG("Behavior"),
        RC("InputNumericBox.Minimum", "The minimum value accepted by the component."),
		RefreshProperties(RefreshProperties.Repaint)
        ]
        public decimal Minimum
        {
            get
            {
                return XInputNumericBox.GetMinimum();
            }
            // This setter only forwards to the element, and nothing here compares the new minimum
            // with Maximum or with the current Value.
            set
            {
                XInputNumericBox.SetMinimum(value);
            }
        }

        /// <summary>
        /// The default of 0 used here matches ResetMinimum and the check Save makes before writing
        /// "minimum".
        /// </summary>
        protected bool ShouldSerializeMinimum()
        {
            return (Minimum != 0);
        }

        protected void ResetMinimum()
        {
            Minimum = 0;
        }

        /// <summary>
        /// The maximum value accepted by the component.
        /// </summary>
        [
        RG("Behavior"),
        RC("InputNumericBox.Maximum", "The maximum value accepted by the component."),
		RefreshProperties(RefreshProperties.Repaint)
        ]
        public decimal Maximum
        {
            get
            {
                return XInputNumericBox.GetMaximum();
            }
            set
            {
                XInputNumericBox.SetMaximum(value);
            }
        }

        /// <summary>
        /// The default of 100 used here matches ResetMaximum, CreateElement's width of 100 aside,
        /// and the check Save makes before writing "maximum".
        /// </summary>
        protected bool ShouldSerializeMaximum()
        {
            return (Maximum != 100);
        }

        protected void ResetMaximum()
        {
            Maximum = 100;
        }


        /// <summary>
        /// The amount by which the Value property changes when the users presses the up and down keys.
        /// </summary>
        [
        RG("Behavior"),
        RC("InputNumericBox.Increment", "The amount by which the Value property changes when the users presses the up and down keys.")
        ]
        public decimal Increment
        {
            get
            {
                return XInputNumericBox.GetIncrement();
            }
            set
            {
                XInputNumericBox.SetIncrement(value);
            }
        }

        /// <summary>
        /// The default step of 1 used here matches ResetIncrement and Save.
        /// </summary>
        protected bool ShouldSerializeIncrement()
        {
            return (Increment != 1);
        }

        protected void ResetIncrement()
        {
            Increment = 1;
        }


        /// <summary>
        /// Gets the NumberFormatInfo associated with the InputNumericBox.
        /// </summary>
        [
        Browsable( false ),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public NumberFormatInfo NumberFormat
        {
            // The element owns this instance. RaisePrepareNumberFormat passes the same object to
            // PrepareNumberFormat handlers.
            get
            {
                return XInputNumericBox.GetNumberFormat();
            }
        }

        /// <summary>
        /// The format of the value dispalyed in the InputNumericBox.
        /// </summary>
        [
        Localizable( true ),
        RG("Format"),
        DefaultValue(""),
        RC("InputNumericBox.Format", "The format of the value dispalyed in the InputNumericBox."),
		RefreshProperties(RefreshProperties.All)
        ]
        public string Format
        {
            get
            {
                return XInputNumericBox.GetFormatString();
            }
            set
            {
                XInputNumericBox.SetFormatString(value);
            }
        }

        /// <summary>
        /// Sets the standard numeric format.
        /// </summary>
        [
        RG("Format"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        RC("InputNumericBox.StandardFormat", "Sets the standard numeric format."),
		RefreshProperties(RefreshProperties.All)
        ]
        public InputNumberFormat StandardFormat
        {
            // The getter derives the standard format from Format by removing up to two trailing
            // precision digits and then mapping a single letter. For example, "N2" becomes "N"
            // (Number), "C10" becomes "C1" and then "C" (Currency), an empty string is General,
            // and "0.00" is Custom.
            get
            {
                string format = this.Format;
                int len = format.Length;

                // A digit is removed from a three-character format only in the third position, and
                // the check below can then remove a second digit.
                if (len == 3 && format[2] >= '0' && format[2] <= '9')
                {
                    format = format.Substring(0, 2);
                    len = 2;
                }

                if (len == 2 && format[1] >= '0' && format[1] <= '9')
                {
                    format = format.Substring(0, 1);
                    len = 1;
                }

                // Only formats reduced to zero or one character are mapped. An unrecognised
                // letter, or a longer string such as "ab", falls through to Custom.
                if (len < 2)
                {
                    if (len == 0 || format == "g" || format == "G")
                        return InputNumberFormat.General;
                    else if (format == "c" || format == "C")
                        return InputNumberFormat.Currency;
                    else if (format == "d" || format == "D")
                        return InputNumberFormat.Decimal;
                    else if (format == "e" || format == "E")
                        return InputNumberFormat.Scientific;
                    else if (format == "f" || format == "F")
                        return InputNumberFormat.FixedPoint;
                    else if (format == "n" || format == "N")
                        return InputNumberFormat.Number;
                    else if (format == "p" || format == "P")
                        return InputNumberFormat.Percent;
                    else if (format == "X" || format == "x")
                        return InputNumberFormat.Hexadecimal;
                }

                return InputNumberFormat.Custom;
            }
            // The setter does nothing when the value already matches, so a format like "N2" keeps
            // its precision when Number is assigned again. Assigning Custom matches no case, so
            // only ResetPatterns runs and Format stays as it was. Any other value replaces Format
            // with the bare letter, so "N2" set to Currency becomes "c".
            set
            {
                if (value != this.StandardFormat)
                {
                    XInputNumericBox.ResetPatterns();

                    switch (value)
                    {
                        case InputNumberFormat.Currency:
                            Format = "c";
                            break;

                        case InputNumberFormat.Decimal:
                            Format = "d";
                            break;

                        case InputNumberFormat.Scientific:
                            Format = "e";
                            break;

                        case InputNumberFormat.FixedPoint:
                            Format = "f";
                            break;

                        case InputNumberFormat.General:
                            Format = string.Empty;
                            break;

                        case InputNumberFormat.Number:
                            Format = "n";
                            break;

                        case InputNumberFormat.Percent:
                            Format = "p";
                            break;

                        case InputNumberFormat.Hexadecimal:
                            Format = "X";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// StandardFormat is derived entirely from Format, which is serialized on its own, so it is
        /// never written.
        /// </summary>
        protected bool ShouldSerializeStandardFormat()
        {
            return false;
        }

        /// <summary>
        /// The number of decimal places to display in the InputNumericBox.
        /// </summary>
        [
        Localizable( true ),
        RG("Format"),
        DefaultValue( -1 ),
        RC("InputNumericBox.DecimalPlaces", "The number of decimal places to display in the InputNumericBox.")
        ]
        public int DecimalPlaces
        {
            // The default of -1 is shared by the DefaultValue attribute, by Load and by Save.
            get
            {
                return XInputNumericBox.GetDecimalPlaces();
            }
            set
            {
                XInputNumericBox.SetDecimalPlaces(value);
            }
        }

        /// <summary>
        /// The string to use as the currency symbol.
        /// </summary>
        [
        Localizable( true ),
        RG("Format"),
        DefaultValue(""),
        RC("InputNumericBox.CurrencySymbol", "The string to use as the currency symbol.")
        ]
        public string CurrencySymbol
        {
            get
            {
                return XInputNumericBox.GetCurrencySymbol();
            }
            set
            {
                XInputNumericBox.SetCurrencySymbol(value);
            }
        }

        /// <summary>
        /// The format pattern for positive values. The meaning depends on the StandardFormat.
        /// </summary>
        [
        Localizable( true ),
        RG("Format"),
        DefaultValue(-1),
        RC("InputNumericBox.PositivePattern", "The format pattern for positive values. The meaning depends on the StandardFormat."),
        TypeConverter(typeof(C1.Win.C1InputPanel.Design.PositivePatternConverter))
        ]
        public int PositivePattern
        {
            get
            {
                return XInputNumericBox.GetPositivePattern();
            }
            // The setter passes the number to the element unchecked. The design-time converter
            // attached to this property handles how values are shown and chosen.
            set
            {
                XInputNumericBox.SetPositivePattern(value);
            }
        }

        /// <summary>
        /// The format pattern for negative values. The meaning depends on the StandardFormat.
        /// </summary>
        [
        Localizable( true ),
        RG("Format"),
        DefaultValue(-1),
        RC("InputNumericBox.NegativePattern", "The format pattern for negative values. The meaning depends on the StandardFormat."),
        TypeConverter(typeof(C1.Win.C1InputPanel.Design.NegativePatternConverter))
        ]
        public int NegativePattern
        {
            get
            {
                return XInputNumericBox.GetNegativePattern();
            }
            set
            {
                XInputNumericBox.SetNegativePattern(value);
            }
        }

        /// <summary>
        /// Gets or sets the text displayed in the InputNumericBox.
        /// </summary>
        [
        Browsable( false ),
        Localizable( false ),
        Bindable( false ), 
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
        ]
        public override string Text
        {
            // The getter returns the element's edit text, while the setter goes through the
            // element's SetText.
            get
            {
                return XInputNumericBox.GetEditText();
            }
            set
            {
                XInputNumericBox.SetText(value);
            }
        }

        /// <summary>
        /// Indicates whether the spin buttons should appear in the InputNumericBox.
        /// </summary>
        [
        DefaultValue(true),
        RG("Appearance"),
        RC("InputNumericBox.ShowSpinButtons", "Indicates whether the spin buttons should appear in the InputNumericBox.")
        ]
        public bool ShowSpinButtons
        {
            get
            {
                return XInputNumericBox.GetShowSpinButtons();
            }
            set
            {
                XInputNumericBox.SetShowSpinButtons(value);
            }
        }

        /// <summary>
        /// The interval before the spin buttons start firing click events, in milliseconds.
        /// </summary>
        [
        DefaultValue( 500 ),
        RG("Behavior"),
        RC("InputNumericBox.SpinButtonPressDelay", "The interval before the spin buttons start firing click events, in milliseconds.")
        ]
        public int SpinButtonPressDelay
        {
            // This property maps to the element's initial delay, with a default of 500 ms in the
            // attribute, Load and Save alike.
            get
            {
                return XInputNumericBox.GetInitialDelay();
            }
            set
            {
                XInputNumericBox.SetInitialDelay(value);
            }
        }

        /// <summary>
        /// The interval between clicks when the spin buttons are kept pressed, in milliseconds.
        /// </summary>
        [
        DefaultValue( 150 ),
        RG("Behavior"),
        RC("InputNumericBox.SpinButtonPressInterval", "The interval between clicks when the spin buttons are kept pressed, in milliseconds.")
        ]
        public int SpinButtonPressInterval
        {
            // This property maps to the element's repeat interval, with a default of 150 ms in the
            // attribute, Load and Save alike.
            get
            {
                return XInputNumericBox.GetRepeatInterval();
            }
            set
            {
                XInputNumericBox.SetRepeatInterval(value);
            }
        }

        /// <summary>
        /// Error message that appears if the entered value is out the allowable bounds.
        /// </summary>
        [
        Localizable( true ),
        RG("Localization"),
        RC("InputNumericBox.OutOfRangeErrorText", "Error message that appears if the entered value is out the allowable bounds.")
        ]
        public string OutOfRangeErrorText
        {
            // A new text is accepted only if it contains all of "{0}", "{1}" and "{2}". Any other
            // text, including null, is silently ignored and the previous text stays. For example,
            // "Must be between {1} and {2}" lacks "{0}", so it has no effect.
            set
            {
                if (value != null && value.IndexOf("{0}") >= 0 && value.IndexOf("{1}") >= 0 && value.IndexOf("{2}") >= 0)
                {
                    XInputNumericBox.SetRangeErrorFormat(value);
                }
            }

            get
            {
                return XInputNumericBox.GetRangeErrorFormat();
            }
        }

        /// <summary>
        /// ResetOutOfRangeErrorText assigns the default through the same setter, so the reset is
        /// also subject to the placeholder check.
        /// </summary>
        protected bool ShouldSerializeOutOfRangeErrorText()
        {
            return OutOfRangeErrorText != InputPanelDefaults.ValueOutOfBoundsText;
        }

        protected void ResetOutOfRangeErrorText()
        {
            OutOfRangeErrorText = InputPanelDefaults.ValueOutOfBoundsText;
        }

        /// <summary>
        /// Indicates whether the contents of the component can be changed.
        /// </summary>

        [
        DefaultValue(false),
        RC("InputNumericBox.ReadOnly", "Indicates whether the contents of the component can be changed."),
        RG("Behavior")
        ]
        public bool ReadOnly
		{
			// The setter acts only on a real change. It then calls UpdateReadOnly, which passes
			// the component's IsReadOnly to the numeric element.
			get
			{
				return this.XInputElement.IsReadOnly();
			}
			set
			{
                if (this.XInputElement.IsReadOnly() != value)
				{
					this.XInputElement.SetReadOnly(value);
					this.UpdateReadOnly();
				}
			}
		}

        /// <summary>
        /// Gets or sets how text is aligned in the InputNumericBox.
        /// </summary>
        [
        Localizable( true ),
        RG("Appearance"),
        DefaultValue(System.Windows.Forms.HorizontalAlignment.Left),
        RC("InputNumericBox.TextAlign", "Gets or sets how text is aligned in the InputNumericBox.")
        ]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return XInputNumericBox.GetTextAlignment();
            }
            set
            {
                XInputNumericBox.SetTextAlignment(value);
            }
        }

        /// <summary>
        /// Textual cue, or tip, to prompt the user for information.
        /// </summary>
        [
        RG("Appearance"),
        DefaultValue(""),
        Localizable( true ),
        RC("InputNumericBox.CueBanner", "Textual cue, or tip, to prompt the user for information.")
        ]
        public string CueBanner
        {
            // The cue banner is stored as the element's edit-box text.
            get
            {
                return XInputNumericBox.GetEditBoxText();
            }
            set
            {
                XInputNumericBox.SetEditBoxText(value);
            }
        }

        /// <summary>
        /// Gets or sets the ContextMenu associated with the control.
        /// </summary>
        [ Browsable( false ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        EditorBrowsable( EditorBrowsableState.Advanced )]
        public ContextMenu ContextMenu
        {
            // The menu lives on the embedded TextBox, so both getting and setting require the
            // element's edit box.
            get
            {
                return this.TextBox.ContextMenu;
            }
            set
            {
                this.TextBox.ContextMenu = value;
            }
        }

        /// <summary>
        /// Gets the TextBox associated with the component.
        /// </summary>
        [
        Browsable( false ),
        DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        EditorBrowsable( EditorBrowsableState.Advanced )
        ]
        public TextBox TextBox
        {
            get
            {
                return XInputNumericBox.GetEditBox();
            }
        }

        internal override void RaiseTextChanged()
        {
            // Notifications that arrive after disposal are dropped, and every Raise method below
            // uses the same guard.
            if (this.IsDisposed) return;

            this.OnTextChanged(EventArgs.Empty);
        }
        #endregion

        #region ValueChanged

        /// <summary>
        /// Fires when the Value property changes.
        /// </summary>
        [
        RG("Action"),
        RC("InputNumericBox.ValueChanged", "Fires when the Value property changes.")
        ]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Raises the ValueChanged event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // The null check skips raising the event when no handler is attached.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        /// <summary>
        /// ValueChanged handlers run before the bound-value notification, so a handler sees the new
        /// Value before bindings are told that it changed.
        /// </summary>
        internal void RaiseValueChanged()
        {
            if (this.IsDisposed) return;

            this.OnValueChanged(EventArgs.Empty);
            this.RaiseBoundValueChanged(EventArgs.Empty);

        }

        #endregion

        #region PrepareNumberFormat

        /// <summary>
        /// Fires when the NumberFormat property is recreated.
        /// </summary>
        
        [
        RG("Format"),
        RC("InputNumericBox.PrepareNumberFormat", "Fires when the NumberFormat property is recreated.")
        ]
        public event PrepareNumberFormatEventHandler PrepareNumberFormat;

        /// <summary>
        /// Raise PrepareNumberFormat Event,
        /// </summary>
        protected virtual void OnPrepareNumberFormat(PrepareNumberFormatEventArgs e)
        {
            if (this.PrepareNumberFormat != null)
                this.PrepareNumberFormat(this, e);
        }

        /// <summary>
        /// The current NumberFormat is wrapped in the event arguments so that handlers receive the
        /// element's own instance.
        /// </summary>
        internal void RaisePrepareNumberFormat()
        {
            if (this.IsDisposed) return;

            this.OnPrepareNumberFormat(new PrepareNumberFormatEventArgs(this.NumberFormat));
        }
        #endregion

        #region FormatChanged

        /// <summary>
        /// Fires when the Format property changes.
        /// </summary>
        [
        RC("InputNumericBox.FormatChanged", "Fires when the Format property changes."),
        RG("PropertyChanged", "Property Changed")
        ]
        public event EventHandler FormatChanged;


        /// <summary>
        /// Raises the FormatChanged event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnFormatChanged(EventArgs e)
        {
            if (this.FormatChanged != null)
                this.FormatChanged(this, e);

        }

        internal void RaiseFormatChanged()
        {
            if (this.IsDisposed) return;

            this.OnFormatChanged(EventArgs.Empty);
        }
        #endregion

        #region SpinButtonClick

        /// <summary>
        /// Fires when the up/down buttons are clicked, before their built-in processing.
        /// </summary>
        [
        RG("Behavior"),
        RC("InputNumericBox.SpinButtonClick", "Fires when the up/down buttons are clicked, before their built-in processing.")
        ]
        public event SpinButtonClickEventHandler SpinButtonClick;

        /// <summary>
        /// Raises the SpinButtonClick event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnSpinButtonClick(SpinButtonClickEventArgs e)
        {
            if (this.SpinButtonClick != null)
                this.SpinButtonClick(this, e);
        }

        internal void RaiseSpinButtonClick(SpinButtonClickEventArgs args)
        {
            if (this.IsDisposed) return;

            this.OnSpinButtonClick(args);
        }

        #endregion

        #region UpButton/DownButton

        /// <summary>
        /// Clicks the up button.
        /// </summary>
        public void UpButton()
        {
            // InputUtil.CanClick gates the call, so when it returns false the method returns
            // quietly without spinning.
            if (InputUtil.CanClick(this) == false)
                return;

            XInputNumericBox.SpinUp();
        }

        /// <summary>
        /// Clicks the down button.
        /// </summary>
        public void DownButton()
        {
            // The same CanClick gate applies before the element spins down.
            if (InputUtil.CanClick(this) == false)
                return;

            XInputNumericBox.SpinDown();
        }
        #endregion

        internal override NewItemType GetItemType()
        {
            return NewItemType.InputNumericBox;
        }

        #region Private Functions

        /// <summary>
        /// This width matches the element width set in CreateElement.
        /// </summary>
        protected override int DefaultElementWidth
        {
            get
            {
                return 100;
            }
        }

        protected override int DefaultWidth
        {
            get
            {
                return 100;
            }
        }

        protected override InputContentAlignment NotSetVerticalAlign
        {
            get
            {
                return InputContentAlignment.Near;
            }
        }

        #endregion

        /// <summary>
        /// The edit box from the element is reported as the contained control.
        /// </summary>
        internal override Control ContainedControl
        {
            get
            {
                return this.TextBox;
            }
        }

        /// <summary>
        /// The component's IsReadOnly state is pushed into the numeric element. The ReadOnly setter
        /// calls this after changing XInputElement.
        /// </summary>
        internal override void UpdateReadOnly()
        {
            this.XInputNumericBox.SetReadOnly(this.IsReadOnly);
        }

        /// <summary>
        /// This is a hard cast of the element created in CreateElement. It throws
        /// InvalidCastException if XInputElement holds any other element type.
        /// </summary>
        private NumericInputElement XInputNumericBox
        {
            get
            {
                return (NumericInputElement)XInputElement;
            }
        }
    }
}
