/*
 * Provides a time-of-day input item backed by a TimePickerEditor element, which stores the time as
 * a DateTime on 0001-01-01 together with a separate null flag. Value, Text and BoundValue are
 * three views of that one state: a TimeSpan, the text in the inner TextBox, and a DBNull, TimeSpan
 * or DateTime for data binding. The internal Raise methods fire the public events and skip them
 * once the item is disposed. Load and Save map the settings to attributes of a timePicker XML
 * element, and the display format comes from Format, with StandardFormat as a derived shortcut.
 */
namespace C1.Win.C1InputPanel
{
    using C1.Win.C1InputPanel.Localization;
    using Overlay.Framework;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml;

    [DefaultEvent("ValueChanged")]
    public class InputTimePicker : InputComponent
    {
        /// <summary>
        /// Chooses the type BoundValue returns: TimeSpan when true, DateTime when false. It is held
        /// only in this field and is not written by Save.
        /// </summary>
        private bool boundToTimeField;

        public InputTimePicker()
        {
        }

        /// <summary>
        /// Creates the editor with selection length and width 100; XInputTimePicker and every
        /// property below depend on it.
        /// </summary>
        internal override void CreateElement()
        {
            this.XInputElement = new TimePickerEditor(this);
            this.XInputElement.SetSelectionLength(100);
            ((Element) this.XInputElement).SetWidth(100);
        }

        /// <summary>
        /// Base attributes are read with PanelFlags.NoText, and the time comes from the value
        /// attribute instead.
        /// </summary>
        internal override void Load(XmlNode node)
        {
            base.ReadAttributes(node, PanelFlags.NoText);
            string str = InputUtil.Read(node, "value", string.Empty);
            if (str.Length > 0)
            {
                // The attribute holds TimeSpan text as Save writes it, for example 14:30:00; text
                // that does not parse makes TimeSpan.Parse throw FormatException, while a missing
                // or empty attribute leaves the value null.
                this.Value = TimeSpan.Parse(str);
            }
            else
            {
                this.ResetValue();
            }
            this.Format = InputUtil.Read(node, "format", string.Empty);
            this.ShowSpinButtons = InputUtil.Read(node, "showSpinButtons", true);
            // Fallbacks 500 and 150 match those given to Save and the DefaultValue attributes of
            // the spin properties.
            this.SpinButtonPressDelay = InputUtil.Read(node, "spinButtonPressDelay", 500);
            this.SpinButtonPressInterval = InputUtil.Read(node, "spinButtonPressInterval", 150);
            this.ReadOnly = InputUtil.Read(node, "readOnly", false);
            str = InputUtil.Read(node, "textAlign", string.Empty);
            if (str.Length > 0)
            {
                this.TextAlign = (HorizontalAlignment) Enum.Parse(typeof(HorizontalAlignment), str);
            }
            else
            {
                this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            }
            this.CueBanner = InputUtil.Read(node, "cueBanner", string.Empty);
        }

        /// <summary>
        /// Writes one timePicker element; the value attribute is left out while the time is null,
        /// which Load reads back as null.
        /// </summary>
        internal override void Save(XmlWriter writer)
        {
            writer.WriteStartElement("timePicker");
            base.WriteAttributes(writer, PanelFlags.NoText);
            if (this.ShouldSerializeValue())
            {
                writer.WriteAttributeString("value", this.Value.ToString());
            }
            InputUtil.Write(writer, "format", this.Format, string.Empty);
            InputUtil.Write(writer, "showSpinButtons", this.ShowSpinButtons, true);
            InputUtil.Write(writer, "spinButtonPressDelay", this.SpinButtonPressDelay, 500);
            InputUtil.Write(writer, "spinButtonPressInterval", this.SpinButtonPressInterval, 150);
            InputUtil.Write(writer, "readOnly", this.ReadOnly, false);
            if (this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left)
            {
                writer.WriteAttributeString("textAlign", this.TextAlign.ToString());
            }
            InputUtil.Write(writer, "cueBanner", this.CueBanner, string.Empty);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the editor's CurrentTimeOfDay and writes DateTime.MinValue plus the span, so 1h30m
        /// becomes 0001-01-01 01:30; a negative span makes DateTime.Add throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        [Bindable(true), C1Category("Data"), RefreshProperties(RefreshProperties.Repaint), C1Description("InputTimePicker.Value", "The time value assigned to the component.")]
        public TimeSpan Value
        {
            get
            {
                return this.XInputTimePicker.CurrentTimeOfDay;
            }
            set
            {
                this.XInputTimePicker.Value = DateTime.MinValue.Add(value);
            }
        }

        /// <summary>
        /// Designer hooks for Value: it is serialized only while a time is set, and resetting it
        /// clears the time to null.
        /// </summary>
        protected bool ShouldSerializeValue()
        {
            return !this.ValueIsNull;
        }

        protected void ResetValue()
        {
            this.ValueIsNull = true;
        }

        /// <summary>
        /// Hidden from serialization, since the null state is carried by whether Value is
        /// serialized.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint), DefaultValue(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), C1Description("InputTimePicker.ValueIsNull", "Indicates whether the selected time is null."), C1Category("Data")]
        public bool ValueIsNull
        {
            get
            {
                return this.XInputTimePicker.IsNullValue();
            }
            set
            {
                this.XInputTimePicker.SetNullValue(value);
            }
        }

        [C1Description("InputTimePicker.BoundToTimeField", "Indicates whether the BoundValue property should return a TimeSpan value instead of DateTime."), DefaultValue(false), C1Category("Data")]
        public bool BoundToTimeField
        {
            get
            {
                return this.boundToTimeField;
            }
            set
            {
                this.boundToTimeField = value;
            }
        }

        /// <summary>
        /// Getter returns DBNull when null, otherwise a TimeSpan when BoundToTimeField is on, else
        /// the editor's DateTime. The setter treats null as DBNull and does nothing when the new
        /// value equals what the getter returns now.
        /// </summary>
        public override object BoundValue
        {
            get
            {
                if (this.ValueIsNull)
                {
                    return DBNull.Value;
                }
                if (this.boundToTimeField)
                {
                    return this.XInputTimePicker.CurrentTimeOfDay;
                }
                return this.XInputTimePicker.Value;
            }
            set
            {
                if (value == null)
                {
                    value = DBNull.Value;
                }
                // object.Equals compares boxed values, so a TimeSpan never equals a DateTime;
                // assigning 01:30 as a TimeSpan while the item binds as DateTime still goes
                // through and stores 0001-01-01 01:30.
                if (!object.Equals(this.BoundValue, value))
                {
                    if (value is TimeSpan)
                    {
                        this.XInputTimePicker.Value = DateTime.MinValue.Add((TimeSpan) value);
                    }
                    else if (value is DateTime)
                    {
                        this.XInputTimePicker.Value = (DateTime) value;
                    }
                    else if (value is DBNull)
                    {
                        // DBNull clears the time to null.
                        this.ValueIsNull = true;
                    }
                    else if (value is IConvertible)
                    {
                        this.XInputTimePicker.Value = ((IConvertible) value).ToDateTime(this.TimeFormat);
                    }
                    else
                    {
                        this.ValueIsNull = true;
                    }
                }
            }
        }

        /// <summary>
        /// Formatting rules supplied by the editor; Text parses with them and BoundValue converts
        /// with them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DateTimeFormatInfo TimeFormat
        {
            get
            {
                return this.XInputTimePicker.DateTimeFormat();
            }
        }

        [DefaultValue(""), RefreshProperties(RefreshProperties.Repaint), C1Description("InputTimePicker.Format", "The custom time format string."), Localizable(true), C1Category("Format")]
        public string Format
        {
            get
            {
                return this.XInputTimePicker.Format();
            }
            set
            {
                this.XInputTimePicker.SetFormat(value);
            }
        }

        /// <summary>
        /// Derived from Format: empty or "t" reads as ShortTime, "T" as LongTime, anything else as
        /// Custom. Setting ShortTime keeps an existing "t" and otherwise clears Format, LongTime
        /// stores "T", and Custom leaves Format unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), C1Description("InputTimePicker.StandardFormat", "Sets the standard time format."), C1Category("Format"), RefreshProperties(RefreshProperties.Repaint)]
        public InputTimeFormat StandardFormat
        {
            get
            {
                string format = this.Format;
                if ((format.Length == 0) || (format == "t"))
                {
                    return InputTimeFormat.ShortTime;
                }
                if (format == "T")
                {
                    return InputTimeFormat.LongTime;
                }
                return InputTimeFormat.Custom;
            }
            set
            {
                if (value == InputTimeFormat.ShortTime)
                {
                    if (this.Format != "t")
                    {
                        this.Format = string.Empty;
                    }
                }
                else if (value == InputTimeFormat.LongTime)
                {
                    this.Format = "T";
                }
            }
        }

        /// <summary>
        /// StandardFormat is never serialized on its own; Format carries the setting.
        /// </summary>
        protected bool ShouldSerializeStandardFormat()
        {
            return false;
        }

        /// <summary>
        /// Getter returns the inner TextBox text. The setter turns null into empty, does nothing
        /// when the text is unchanged, and otherwise parses with TimeFormat.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), Localizable(false), Bindable(false)]
        public override string Text
        {
            get
            {
                return this.XInputTimePicker.TextBox().Text;
            }
            set
            {
                if (value == null)
                {
                    value = string.Empty;
                }
                if (this.Text != value)
                {
                    // NoCurrentDateDefault puts a time-only string on 0001-01-01 rather than
                    // today, so "14:30" stores 0001-01-01 14:30.
                    if ((value.Length > 0) && DateTime.TryParse(value, this.TimeFormat, DateTimeStyles.NoCurrentDateDefault, out DateTime time))
                    {
                        this.XInputTimePicker.Value = time;
                    }
                    else
                    {
                        // Empty or unparseable text clears the value to null instead of throwing.
                        this.ValueIsNull = true;
                    }
                }
            }
        }

        [DefaultValue(true), C1Description("InputTimePicker.ShowSpinButtons", "Indicates whether the spin buttons should appear in the InputTimePicker."), C1Category("Appearance")]
        public bool ShowSpinButtons
        {
            get
            {
                return this.XInputTimePicker.SpinVisible();
            }
            set
            {
                this.XInputTimePicker.SetSpinVisible(value);
            }
        }

        /// <summary>
        /// Stored through the editor's SetSpinMaximum; the interval below goes through
        /// SetSpinMinimum.
        /// </summary>
        [DefaultValue(500), C1Description("InputTimePicker.SpinButtonPressDelay", "The interval before the spin buttons start firing click events, in milliseconds."), C1Category("Behavior")]
        public int SpinButtonPressDelay
        {
            get
            {
                return this.XInputTimePicker.SpinMaximum();
            }
            set
            {
                this.XInputTimePicker.SetSpinMaximum(value);
            }
        }

        [DefaultValue(150), C1Description("InputTimePicker.SpinButtonPressInterval", "The interval between clicks when the spin buttons are kept pressed, in milliseconds."), C1Category("Behavior")]
        public int SpinButtonPressInterval
        {
            get
            {
                return this.XInputTimePicker.SpinMinimum();
            }
            set
            {
                this.XInputTimePicker.SetSpinMinimum(value);
            }
        }

        /// <summary>
        /// Acts only on a real change: it updates the editor's flag, then UpdateReadOnly applies it
        /// to the inner TextBox.
        /// </summary>
        [DefaultValue(false), C1Category("Behavior"), C1Description("InputTimePicker.ReadOnly", "Indicates whether the contents of the component can be changed.")]
        public bool ReadOnly
        {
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

        [Localizable(true), DefaultValue(System.Windows.Forms.HorizontalAlignment.Left), C1Category("Appearance"), C1Description("InputTimePicker.TextAlign", "Gets or sets how text is aligned in the InputTimePicker.")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.XInputTimePicker.Alignment();
            }
            set
            {
                this.XInputTimePicker.SetAlignment(value);
            }
        }

        [DefaultValue(""), C1Description("InputTimePicker.CueBanner", "Textual cue, or tip, to prompt the user for information."), Localizable(true), C1Category("Appearance")]
        public string CueBanner
        {
            get
            {
                return this.XInputTimePicker.Text();
            }
            set
            {
                this.XInputTimePicker.SetText(value);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
        public ContextMenu ContextMenu
        {
            get
            {
                return this.XInputTimePicker.TextBox().ContextMenu;
            }
            set
            {
                this.XInputTimePicker.TextBox().ContextMenu = value;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextBox TextBox
        {
            get
            {
                return this.XInputTimePicker.TextBox();
            }
        }

        /// <summary>
        /// Skips the event once the item is disposed.
        /// </summary>
        internal override void RaiseTextChanged()
        {
            if (!base.IsDisposed)
            {
                this.OnTextChanged(EventArgs.Empty);
            }
        }

        [C1Description("InputTimePicker.ValueChanged", "Fires when the Value property changes."), C1Category("Action")]
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Fires ValueChanged and then the bound-value notification, so ValueChanged handlers run
        /// first; nothing fires after disposal.
        /// </summary>
        internal void RaiseValueChanged()
        {
            if (!base.IsDisposed)
            {
                this.OnValueChanged(EventArgs.Empty);
                this.RaiseBoundValueChanged(EventArgs.Empty);
            }
        }

        [C1Description("InputTimePicker.PrepareTimeFormat", "Fires when the TimeFormat property is recreated."), C1Category("Format")]
        public event PrepareDateTimeFormatEventHandler PrepareTimeFormat;

        protected virtual void OnPrepareTimeFormat(PrepareDateTimeFormatEventArgs e)
        {
            if (this.PrepareTimeFormat != null)
            {
                this.PrepareTimeFormat(this, e);
            }
        }

        /// <summary>
        /// The event args wrap the DateTimeFormatInfo that TimeFormat returns at this point, so
        /// handlers can inspect it.
        /// </summary>
        internal void RaisePrepareTimeFormat()
        {
            if (!base.IsDisposed)
            {
                this.OnPrepareTimeFormat(new PrepareDateTimeFormatEventArgs(this.TimeFormat));
            }
        }

        [C1Description("InputTimePicker.FormatChanged", "Fires when the Format property changes."), C1Category("PropertyChanged", "Property Changed")]
        public event EventHandler FormatChanged;

        protected virtual void OnFormatChanged(EventArgs e)
        {
            if (this.FormatChanged != null)
            {
                this.FormatChanged(this, e);
            }
        }

        internal void RaiseFormatChanged()
        {
            if (!base.IsDisposed)
            {
                this.OnFormatChanged(EventArgs.Empty);
            }
        }

        [C1Description("InputTimePicker.SpinButtonClick", "Fires when the up/down buttons are clicked, before their built-in processing."), C1Category("Behavior")]
        public event SpinButtonClickEventHandler SpinButtonClick;

        protected virtual void OnSpinButtonClick(SpinButtonClickEventArgs e)
        {
            if (this.SpinButtonClick != null)
            {
                this.SpinButtonClick(this, e);
            }
        }

        internal void RaiseSpinButtonClick(SpinButtonClickEventArgs e)
        {
            if (!base.IsDisposed)
            {
                this.OnSpinButtonClick(e);
            }
        }

        /// <summary>
        /// Steps the time through the editor's SpinUp, and only when InputUtil.CanClick allows it
        /// for this item; DownButton follows the same rule with SpinDown.
        /// </summary>
        public void UpButton()
        {
            if (InputUtil.CanClick(this))
            {
                this.XInputTimePicker.SpinUp();
            }
        }

        public void DownButton()
        {
            if (InputUtil.CanClick(this))
            {
                this.XInputTimePicker.SpinDown();
            }
        }

        internal override NewItemType GetItemType()
        {
            return NewItemType.InputTimePicker;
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
        /// Alignment used when VerticalAlign is NotSet.
        /// </summary>
        protected override InputContentAlignment NotSetVerticalAlign
        {
            get
            {
                return InputContentAlignment.Near;
            }
        }

        internal override Control ContainedControl
        {
            get
            {
                return this.TextBox;
            }
        }

        /// <summary>
        /// Passes IsReadOnly to the editor's SetTextBoxReadOnly; ReadOnly calls this after each
        /// change.
        /// </summary>
        internal override void UpdateReadOnly()
        {
            this.XInputTimePicker.SetTextBoxReadOnly(this.IsReadOnly);
        }

        /// <summary>
        /// Typed view of the element built in CreateElement.
        /// </summary>
        internal TimePickerEditor XInputTimePicker
        {
            get
            {
                return (TimePickerEditor) this.XInputElement;
            }
        }
    }
}
