using System;
using C1.Win.C1InputPanel.Localization;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents a progress bar that indicates the progress of a lengthy operation by displaying a bar of video inversion as the operation progresses.
	/// </summary>
    [DefaultEvent("ValueChanged")]
	public class InputProgressBar : InputComponent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InputProgressBar"/> class.
		/// </summary>
		public InputProgressBar()
		{
		}

		internal override void CreateElement()
		{
			XInputElement = new InputProgressBarElement(this);
			XInputElement.SetSelectionStart(15);
			XInputElement.SetHeight(21);
			XInputElement.SetWidth(106);
			XInputElement.SetSelectable(false);
		}

		internal override void Load(XmlNode node)
		{
			ReadAttributes(node, PanelFlags.NoTabStop | PanelFlags.NoText | PanelFlags.NoFont);
			Minimum = InputUtil.Read(node, "minimum", 0);
			Maximum = InputUtil.Read(node, "maximum", 100);
			Value = InputUtil.Read(node, "value", 0);
			Step = InputUtil.Read(node, "step", 10);
		}
		
		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("progressBar");
			WriteAttributes(writer, PanelFlags.NoTabStop | PanelFlags.NoText | PanelFlags.NoFont);
			InputUtil.Write(writer, "minimum", Minimum, 0);
			InputUtil.Write(writer, "maximum", Maximum, 100);
			InputUtil.Write(writer, "value", Value, 0);
			InputUtil.Write(writer, "step", Step, 10);
			writer.WriteEndElement();
		}

        /// <summary>
        /// Gets or sets the value for the progress bar
        /// </summary>
        [C1Category("Behavior"), DefaultValue(0),
        C1Description("InputProgressBar.Value", "The current value of the InputProgressBar.")]
        public int Value
        {
            get { return XInputProgressBar.GetProgressValue(); }
            set { XInputProgressBar.SetProgressValue(value); }
        }

        /// <summary>
        /// Gets or sets the minimum value to the range of values the progress bar control represents.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint),
        C1Category("Behavior"), DefaultValue(0),
        C1Description("InputProgressBar.Minimum", "The minimum value of the progress bar range.")]
        public int Minimum
        {
            get { return XInputProgressBar.GetMinimum(); }
            set { XInputProgressBar.SetMinimum(value); }
        }

        /// <summary>
        /// Gets or sets the maximum value to the range of values the progress bar represents.
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint),
        C1Category("Behavior"), DefaultValue(100),
        C1Description("InputProgressBar.Maximum", "The maximum value of the progress bar range.")]
        public int Maximum
        {
            get { return XInputProgressBar.GetMaximum(); }
            set { XInputProgressBar.SetMaximum(value); }
        }

        /// <summary>
        /// Gets or sets the amount that is used to increment the progress bar.
        /// </summary>
        [C1Category("Behavior"), DefaultValue(10),
        C1Description("InputProgressBar.Step", "The amount to increment current value of the progress bar by when the PerformStep() method is called.")]
        public int Step
        {
            get { return XInputProgressBar.GetSpacing(); }
            set { XInputProgressBar.SetSpacing(value); }
        }

        /// <summary>
        /// Gets the value of the specified property of the data source.
        /// </summary>
        /// <remarks>
        /// <para>The returned value is the the current value of the <see cref="Value"/> property.
        /// </para>
        /// </remarks>
        public override object BoundValue
        {
            get { return Value; }
            set
            {
                if (value == null) { value = DBNull.Value; }

                if (value is int)
                {
                    Value = (int)value;
                    return;
                }

                if (!(value is DBNull) && value is IConvertible)
                {
                    Value = ((IConvertible)value).ToInt32(CultureInfo.CurrentCulture);
                }
            }
        }

        #region Disabled properties from InputComponent
        /// <summary>
        /// This property is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool TabStop
        {
            get { return base.TabStop; }
            set { }
        }

        /// <summary>
        /// This property is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Bindable(false),
		Localizable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { }
        }

        /// <summary>
        /// This property is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Localizable(false)]
        public System.Drawing.Font Font
        {
            get { return base.Font; }
            set { }
        }

        /// <summary>
        /// This property is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Localizable(false)]
        public override bool FontPadding
        {
            get { return base.FontPadding; }
            set { }
        }

        /// <summary>
        /// This property is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Drawing.Color ForeColor
        {
            get { return base.ForeColor; }
            set { }
        }
        #endregion

        /// <summary>
        /// Occurs when the value of the <see cref="Value"/> property changes, either by setting the property or by calling the PreformStep() or Increment() methods.
        /// </summary>
        [C1Category("Action"),
        C1Description("InputProgressBar.ValueChanged", "Fires when the current Value changes.")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Occurs when the value of the <see cref="Value"/> property changes, either by setting the property or by calling the PreformStep() or Increment() methods.
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

       
        internal void NotifyValueChanged()
        {
            if (!IsDisposed)
            {
                OnValueChanged(EventArgs.Empty);
                RaiseBoundValueChanged(EventArgs.Empty);
            }
        }
		
		#region Disabled Events
		
		/// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event CancelEventHandler Validating;
        
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event EventHandler Validated;
        
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event KeyEventHandler KeyDown;
       
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event KeyPressEventHandler KeyPress;
       
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event KeyEventHandler KeyUp;
       
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event EventHandler GotFocus;
        
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event EventHandler LostFocus;
       
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public new event EventHandler TextChanged;
        
        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
         Browsable(false)]
        public event EventHandler ChangeCommitted;

        /// <summary>
        /// This event is not relevant for the InputProgressBar class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
         Browsable(false)]
        public event EventHandler ChangeCanceled;
		#endregion
		
        #region helpers
        /// <summary>
        /// Performs the <see cref="Step"/> on the <see cref="ProgressBar"/> control and increments its current position by the amount specified.
        /// </summary>
        public void PerformStep()
        {
            Increment(Step);
        }

        /// <summary>
        /// Advances the current position of the progress bar by the amount specified and redraws it to reflect the new position.
        /// </summary>
        /// <param name="value">The amount by which to increment the progress bar's current position.</param>
        public void Increment(int value)
        {
            int newValue = Value + value;

            if (newValue < Minimum)
            {
                newValue = Minimum;
            }

            if (newValue > Maximum)
            {
                newValue = Maximum;
            }

            Value = newValue;
        }
        #endregion
        
        internal override NewItemType GetItemType()
        {
            return NewItemType.InputProgressBar;
        }

        #region ForceDefaults
        /// <summary>
        /// Gets the default input element width.
        /// </summary>
        protected override int DefaultElementWidth
        {
            get { return 100; }
        }

        /// <summary>
        /// Gets the default input element height.
        /// </summary>
        protected override int DefaultElementHeight
        {
            get { return 15; }
        }

        /// <summary>
        /// Gets the default width.
        /// </summary>
        protected override int DefaultWidth
        {
            get { return 106; }
        }

        /// <summary>
        /// Gets the default height.
        /// </summary>
        protected override int DefaultHeight
        {
            get { return 21; }
        }

        /// <summary>
        /// Gets the default vertical align.
        /// </summary>
        protected override InputContentAlignment NotSetVerticalAlign
        {
            get { return InputContentAlignment.Center; }
        }

        /// <summary>
        /// Gets the default padding.
        /// </summary>
        protected override Padding DefaultPadding
        {
            get { return new Padding(2); }
        }
        #endregion 


		#region Properties

		internal InputProgressBarElement XInputProgressBar
		{
			get { return (InputProgressBarElement)XInputElement; }
		}

		#endregion
	}
}
