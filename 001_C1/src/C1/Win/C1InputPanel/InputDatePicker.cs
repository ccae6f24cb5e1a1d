/*
 * A date-picker input item that keeps no state of its own: each property reads or writes the
 * ElementContext that CreateElement stores in XInputElement and XInputDatePicker casts back. Load
 * and Save move the item to and from a "datePicker" XML element, leaving out attributes at their
 * defaults and writing the date in invariant culture only when one is set. Data binding goes
 * through BoundValue, which maps an empty date to DBNull. The element calls the internal Raise
 * methods to fire events, and each of them does nothing once the item is disposed.
 */
namespace C1.Win.C1InputPanel
{
	using System;
	using System.Xml;
	using System.Globalization;
	using System.ComponentModel;
	using System.Windows.Forms;
	using C1.Win.C1InputPanel.Localization;

	[System.ComponentModel.DefaultEvent("ValueChanged")]
	public class InputDatePicker : InputDropDown
	{
		#region Methods

		internal override void CreateElement()
		{
			// XInputDatePicker casts XInputElement to ElementContext, so every property below
			// depends on this assignment.
			this.XInputElement = new ElementContext(this);
			// Selection length and width of 100 match the values returned by DefaultElementWidth
			// and DefaultWidth.
			this.XInputElement.SetSelectionLength(100);
			this.XInputElement.SetWidth(100);
		}

		internal override void Load(XmlNode node)
		{
			// NoText is passed because the text comes from the date value, not from a text
			// attribute.
			this.ReadAttributes(node, PanelFlags.NoText);
        
			string s = InputUtil.Read(node, "value", string.Empty);

			// A missing or empty value attribute clears the date rather than being parsed, which
			// mirrors Save leaving the attribute out for an empty date.
			if (s.Length > 0)
			{
				// Invariant culture matches the format Save writes, so files read the same under
				// any UI culture; malformed text throws FormatException here.
				this.Value = DateTime.Parse(s, CultureInfo.InvariantCulture);
			}
			else
			{
				this.ResetValue();
			}

			this.Format = InputUtil.Read(node, "format", string.Empty);
			this.ShowToday = InputUtil.Read(node, "showToday", true);
			this.ReadOnly = InputUtil.Read(node, "readOnly", false);

			s = InputUtil.Read(node, "textAlign", string.Empty);

			// Enum.Parse here is case-sensitive and throws on an unknown name; a missing attribute
			// falls back to Left, which Save never writes.
			if (s.Length > 0)
				this.TextAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), s);
			else
				this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;

			this.CueBanner = InputUtil.Read(node, "cueBanner", string.Empty);
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("datePicker");
			this.WriteAttributes(writer, PanelFlags.NoText);

			// For an empty date no value attribute is written, and Load then calls ResetValue, so
			// the empty state survives a round trip.
			if (this.ShouldSerializeValue())
				writer.WriteAttributeString("value", this.Value.ToString(CultureInfo.InvariantCulture));

			InputUtil.Write(writer, "format", this.Format, string.Empty);
			InputUtil.Write(writer, "showToday", this.ShowToday, true);
			InputUtil.Write(writer, "readOnly", this.ReadOnly, false);

			// Left is the default on both sides, so it is only implied by the attribute's absence.
			if (this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left)
				writer.WriteAttributeString("textAlign", this.TextAlign.ToString());

			InputUtil.Write(writer, "cueBanner", this.CueBanner, string.Empty);

			writer.WriteEndElement();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Value of the input control.
		/// </summary>
		[C1Description("InputDatePicker.Value", "The date value assigned to the component.")]
		[C1Category("Data")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Bindable(true)]
		public DateTime Value
		{
			get { return this.XInputDatePicker.GetDateTimeValue(); }
			set { this.XInputDatePicker.SetDateTimeValue(value); }
		}

		/// <summary>
		/// Designer pattern: ShouldSerializeValue and ResetValue let the property grid serialize
		/// the date only when set and reset it to empty.
		/// </summary>
		protected bool ShouldSerializeValue()
		{
			return !ValueIsNull;
		}

		protected void ResetValue()
		{
			ValueIsNull = true;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control has no value assigned to the <see cref="InputDatePicker.Value"/> property.
		/// </summary>
		[C1Description("InputDatePicker.ValueIsNull", "Indicates whether the selected date is null.")]
		[C1Category("Data")]
		[DefaultValue(true)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ValueIsNull
		{
			get { return this.XInputDatePicker.IsEmptyDate(); }
			set { this.XInputDatePicker.ResetDate(value); }
		}

		/// <summary>
		/// Gives bindings DBNull for an empty date and accepts DateTime, DBNull, null or
		/// IConvertible values.
		/// </summary>
		public override object BoundValue
		{
			get
			{
				if (this.ValueIsNull)
					return DBNull.Value;
				
				return this.Value;
			}
			set
			{
				// Mapping null to DBNull makes it compare equal to the getter's result, so binding
				// null to an empty picker changes nothing.
				if (value == null)
					value = DBNull.Value;
				
				// The equality guard skips reassigning an unchanged value, so no ValueChanged is
				// raised by the element for a no-op bind.
				if (!object.Equals(this.BoundValue, value))
				{
					if (value is System.DateTime)
					{
						this.Value = (DateTime)value;
					}
					else if (value is DBNull)
					{
						this.ValueIsNull = true;
					}
					else if (value is IConvertible)
					{
						// DateFormat serves as the IFormatProvider, so a string is read with the
						// picker's current culture pattern; types such as int throw
						// InvalidCastException from ToDateTime.
						this.Value = ((IConvertible)value).ToDateTime(this.DateFormat);
					}
					else
					{
						// Any other object, one that is neither a date nor convertible, clears the
						// date.
						this.ValueIsNull = true;
					}
				}
			}
		}

		/// <summary>
		/// Current date format.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTimeFormatInfo DateFormat
		{
			get { return this.XInputDatePicker.GetDateFormatInfo(); }
		}

		/// <summary>
		/// Format for displaying dates.
		/// </summary>
		[C1Category("Format")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[C1Description("InputDatePicker.Format", "The custom date format string.")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Format
		{
			get { return this.XInputDatePicker.GetFormatText(); }
			set { this.XInputDatePicker.SetFormatText(value); }
		}

		/// <summary>
		/// StandardFormat is derived from Format: "" or "d" gives ShortDate, "D" LongDate, "m"/"M"
		/// MonthDay, "y"/"Y" YearMonth, and anything else, such as "MMM yyyy", gives Custom.
		/// </summary>
		[C1Category("Format")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[C1Description("InputDatePicker.StandardFormat", "Sets the standard date format.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public InputDateFormat StandardFormat
		{
			get
			{
				string format = this.Format;

				if ((format.Length == 0) || (format == "d"))
					return InputDateFormat.ShortDate;

				if (format == "D")
					return InputDateFormat.LongDate;

				if ((format == "m") || (format == "M"))
					return InputDateFormat.MonthDay;

				if ((format == "y") || (format == "Y"))
					return InputDateFormat.YearMonth;

				return InputDateFormat.Custom;
			}
		
			set
			{
				// The guard keeps an equivalent format untouched: with Format "M", setting
				// MonthDay leaves "M" rather than rewriting "m". Setting Custom matches no branch,
				// so Format stays as it is.
				if (value != this.StandardFormat)
				{
					if (value == InputDateFormat.ShortDate)
						this.Format = string.Empty;
					else if (value == InputDateFormat.LongDate)
						this.Format = "D";
					else if (value == InputDateFormat.MonthDay)
						this.Format = "m";
					else if (value == InputDateFormat.YearMonth)
						this.Format = "y";
				}
			}
		}

		/// <summary>
		/// Always false because Format already carries this setting and is the one serialized.
		/// </summary>
		protected bool ShouldSerializeStandardFormat()
		{
			return false;
		}

		/// <summary>
		/// Current text.
		/// </summary>
		[Browsable(false)]
		[Bindable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public override string Text
		{
			get
			{
				return this.XInputDatePicker.GetTextBox().Text;
			}
			set
			{
				if (value == null)
					value = string.Empty;

				// Comparing with the text box text first avoids reparsing when nothing changed.
				if (this.Text != value)
				{
					DateTime dt;

					// The text is parsed with DateFormat and NoCurrentDateDefault, so a time-only
					// string like "14:30" lands on 1 Jan 0001 instead of today; empty or
					// unparseable text clears the date.
					if ((value.Length > 0) && DateTime.TryParse(value, this.DateFormat, DateTimeStyles.NoCurrentDateDefault, out dt))
						this.Value = dt;
					else
						this.ValueIsNull = true;
				}
			}
		}

		[C1Category("Appearance")]
		[DefaultValue(true)]
		[C1Description("InputDatePicker.ShowToday", "Indicates whether the today date is displayed at the bottom of the Calendar.")]
		public bool ShowToday
		{
			// Stored through the element's AllowEmpty accessors.
			get { return this.XInputDatePicker.GetAllowEmpty(); }
			set { this.XInputDatePicker.SetAllowEmpty(value); }
		}

		/// <summary>
		/// Indicates whether the contents of the component can be changed.
		/// </summary>
		[C1Description("InputDatePicker.ReadOnly", "Indicates whether the contents of the component can be changed.")]
		[C1Category("Behavior")]
		[DefaultValue(false)]
		public bool ReadOnly
		{
			get { return this.XInputElement.IsReadOnly(); }
			set
			{
				// Only a real change reaches SetReadOnly and UpdateReadOnly.
				if (this.XInputElement.IsReadOnly() != value)
				{
					this.XInputElement.SetReadOnly(value);
					UpdateReadOnly();
				}
			}
		}

		/// <summary>
		/// Gets or sets how text is aligned in the <see cref="InputDatePicker"/>.
		/// </summary>
		[C1Description("InputDatePicker.TextAlign", "Gets or sets how text is aligned in the InputDatePicker.")]
		[C1Category("Appearance")]
		[Localizable(true)]
		[DefaultValue(System.Windows.Forms.HorizontalAlignment.Left)]
		public HorizontalAlignment TextAlign
		{
			get { return this.XInputDatePicker.GetTextAlignment(); }
			set { this.XInputDatePicker.SetTextAlignment(value); }
		}

		/// <summary>
		/// Textual cue, or tip, that is displayed in the <see cref="InputDatePicker"/> to prompt the user for information.
		/// </summary>
		[C1Description("InputDatePicker.CueBanner", "Textual cue, or tip, to prompt the user for information.")]
		[C1Category("Appearance")]
		[DefaultValue("")]
		[Localizable(true)]
		public string CueBanner
		{
			// The cue banner is kept in the element's TextValue slot, separate from the text box
			// text that Text returns.
			get { return this.XInputDatePicker.GetTextValue(); }
			set { this.XInputDatePicker.SetTextValue(value); }
		}

		/// <summary>
		/// Gets or sets the context menu for the component.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ContextMenu ContextMenu
		{
			// The menu is attached to the inner text box, the control the user interacts with.
			get { return this.XInputDatePicker.GetTextBox().ContextMenu; }
			set { this.XInputDatePicker.GetTextBox().ContextMenu = value; }
		}

		/// <summary>
		/// Represents the text box displayed by the <see cref="InputDatePicker"/>.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TextBox TextBox
		{
			get { return this.XInputDatePicker.GetTextBox(); }
		}

		#endregion

		#region Raise Events

		internal override void RaiseTextChanged()
		{
			if (!this.IsDisposed)
				OnTextChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Fires when the <see cref="InputDatePicker.Value"/> property changes.
		/// </summary>
		[C1Description("InputDatePicker.ValueChanged", "Fires when the Value property changes.")]
		[C1Category("Action")]
		public event System.EventHandler ValueChanged;

		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, e);
		}

		/// <summary>
		/// ValueChanged handlers run before the bound-value notification, so both fire for the same
		/// change in that order.
		/// </summary>
		internal void RaiseValueChanged()
		{
			if (!this.IsDisposed)
			{
				OnValueChanged(EventArgs.Empty);
				RaiseBoundValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Fires when the <see cref="InputDatePicker.DateFormat"/> property is recreated.
		/// </summary>
		[C1Category("Format")]
		[C1Description("InputDatePicker.PrepareDateFormat", "Fires when the DateFormat property is recreated.")]
		public event PrepareDateTimeFormatEventHandler PrepareDateFormat;

		protected virtual void OnPrepareDateFormat(PrepareDateTimeFormatEventArgs e)
		{
			if (this.PrepareDateFormat != null)
				this.PrepareDateFormat(this, e);
		}

		/// <summary>
		/// Handlers receive the current DateFormat object in the event args.
		/// </summary>
		internal void RaisePrepareDateFormat()
		{
			if (!this.IsDisposed)
				OnPrepareDateFormat(new PrepareDateTimeFormatEventArgs(this.DateFormat));
		}

		/// <summary>
		/// Fires when the <see cref="InputDatePicker.Format"/> property changes.
		/// </summary>
		[C1Category("PropertyChanged", "Property Changed")]
		[C1Description("InputDatePicker.FormatChanged", "Fires when the Format property changes.")]
		public event System.EventHandler FormatChanged;

		protected virtual void OnFormatChanged(EventArgs e)
		{
			if (this.FormatChanged != null)
				this.FormatChanged(this, e);
		}

		internal void RaiseFormatChanged()
		{
			if (!this.IsDisposed)
				OnFormatChanged(EventArgs.Empty);
		}

		#endregion

		/// <summary>
		/// Identifies this item's kind to the panel.
		/// </summary>
		internal override NewItemType GetItemType()
		{
			return NewItemType.InputDatePicker;
		}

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
		/// <summary>
		/// Near is the vertical alignment used when none has been set.
		/// </summary>
		protected override InputContentAlignment NotSetVerticalAlign
		{
			get { return InputContentAlignment.Near; }
		}

		/// <summary>
		/// The inner text box is the control hosted for this item.
		/// </summary>
		internal override Control ContainedControl
		{
			get { return TextBox; }
		}

		internal override void UpdateReadOnly()
		{
			// Pushes the item's IsReadOnly state into the element's text editing flag; ReadOnly
			// calls this after each change.
			this.XInputDatePicker.SetTextEditable(this.IsReadOnly);
		}

		internal ElementContext XInputDatePicker
		{
			get { return (ElementContext)this.XInputElement; }
		}

	}
}
