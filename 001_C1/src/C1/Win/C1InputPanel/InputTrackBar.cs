using System;

using System.Xml;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// InputComponent representing a track bar.
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class InputTrackBar : InputComponent
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the InputTrackBar class.
		/// </summary>
		public InputTrackBar()
		{
		}

		#endregion Constructors

		#region Internal

		/// <summary>
		/// Create native instance of an input element.
		/// </summary>
		internal override void CreateElement()
		{
			XInputElement = new TrackBarLayout(this);
			XInputElement.SetHeight(DefaultHeight);
			XInputElement.SetWidth(DefaultWidth);
		}

		/// <summary>
		/// Loads object's content from XML node.
		/// </summary>
		/// <param name="node">The XML node.</param>
		internal override void Load(XmlNode node)
		{
			ReadAttributes(node, PanelFlags.NoText | PanelFlags.NoFont);
			string orientation = InputUtil.Read(node, "orientation", string.Empty);
			if (orientation.Length > 0)
				Orientation = (Orientation)Enum.Parse(typeof(Orientation), orientation);
			else
				Orientation = Orientation.Horizontal;
			Minimum = InputUtil.Read(node, "minimum", 0);
			Maximum = InputUtil.Read(node, "maximum", 10);
			Value = InputUtil.Read(node, "value", 0);
			ButtonPressDelay = InputUtil.Read(node, "buttonPressDelay", 500);
			ButtonPressInterval = InputUtil.Read(node, "buttonPressInterval", 150);
			StepFrequency = InputUtil.Read(node, "stepFrequency", 1);
			TickFrequency = InputUtil.Read(node, "tickFrequency", 5);
		}

		/// <summary>
		/// Saves object's content to XML.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("trackBar");
			WriteAttributes(writer, PanelFlags.NoText | PanelFlags.NoFont);
			if (Orientation != Orientation.Horizontal)
				writer.WriteAttributeString("orientation", Orientation.ToString());
			InputUtil.Write(writer, "minimum", Minimum, 0);
			InputUtil.Write(writer, "maximum", Maximum, 10);
			InputUtil.Write(writer, "value", Value, 0);
			InputUtil.Write(writer, "buttonPressDelay", ButtonPressDelay, 500);
			InputUtil.Write(writer, "buttonPressInterval", ButtonPressInterval, 150);
			InputUtil.Write(writer, "stepFrequency", StepFrequency, 1);
			InputUtil.Write(writer, "tickFrequency", TickFrequency, 5);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Raises the ValueChanged event and notifies bindings.
		/// </summary>
		internal void NotifyValueChanged()
		{
			if (!IsDisposed)
			{
				OnValueChanged(EventArgs.Empty);
				RaiseBoundValueChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raises the Scroll event.
		/// </summary>
		internal void NotifyScroll()
		{
			if (!IsDisposed)
				OnScroll(EventArgs.Empty);
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		internal override NewItemType GetItemType()
		{
			return NewItemType.InputTrackBar;
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		internal override bool SupportDoubleClick
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the native track bar element.
		/// </summary>
		internal TrackBarLayout XInputTrackBar
		{
			get { return (TrackBarLayout)XInputElement; }
		}
		#endregion

		#region Protected

		/// <summary>
		/// Raises the ValueChanged event.
		/// </summary>
		protected virtual void OnValueChanged(EventArgs e)
		{
			if (ValueChanged != null)
				ValueChanged(this, e);
		}

		/// <summary>
		/// Raises the Scroll event.
		/// </summary>
		protected virtual void OnScroll(EventArgs e)
		{
			if (Scroll != null)
				Scroll(this, e);
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override void ResetHeight()
		{
			if (Orientation == Orientation.Horizontal)
				base.ResetHeight();
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override void ResetWidth()
		{
			if (Orientation == Orientation.Horizontal)
				base.ResetWidth();
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override int DefaultHeight
		{
			get { return 22; }
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override int DefaultWidth
		{
			get { return 120; }
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override InputContentAlignment NotSetHorizontalAlign
		{
			get
			{
				if (Orientation != Orientation.Horizontal)
					return InputContentAlignment.Center;
				return InputContentAlignment.Spread;
			}
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override InputContentAlignment NotSetVerticalAlign
		{
			get
			{
				if (Orientation != Orientation.Vertical)
					return InputContentAlignment.Center;
				return InputContentAlignment.Spread;
			}
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		protected override Padding DefaultPadding
		{
			get { return new Padding(2); }
		}
		#endregion Protected

		#region Public

		#region Appearance

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		public override int Height
		{
			get { return base.Height; }
			set
			{
				base.Height = value;
				if (!ShouldSerializeElementHeight())
					XInputElement.RefreshPanel();
			}
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		public override int Width
		{
			get { return base.Width; }
			set
			{
				base.Width = value;
				if (!ShouldSerializeElementWidth())
					XInputElement.RefreshPanel();
			}
		}

		/// <summary>
		/// Gets or sets the orientation of the track bar.
		/// </summary>
		[DefaultValue(Orientation.Horizontal)]
		[C1Description("InputTrackBar.Orientation", "Specifies a value indicating the horizontal or vertical orientation of the InputTrackBar.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[C1Category("Appearance")]
		public Orientation Orientation
		{
			get { return XInputTrackBar.GetOrientation(); }
			set { XInputTrackBar.LayoutOrientation = value; }
		}

		/// <summary>
		/// Gets or sets the delta between ticks.
		/// </summary>
		[C1Description("InputTrackBar.TickFrequency", "Specifies the delta between ticks drawn on the InputTrackBar.")]
		[DefaultValue(5)]
		[C1Category("Appearance")]
		public int TickFrequency
		{
			get { return XInputTrackBar.TickFrequency; }
			set { XInputTrackBar.TickFrequency = value; }
		}

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[Browsable(false)]
		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Bindable(false)]
		public override string Text
		{
			get { return base.Text; }
			set { }
		}

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Localizable(false)]
		public new Font Font
		{
			get { return base.Font; }
			set { }
		}

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override bool FontPadding
		{
			get { return base.FontPadding; }
			set { }
		}

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color ForeColor
		{
			get { return base.ForeColor; }
			set { }
		}
		#endregion Appearance

		#region Behavior

		/// <summary>
		/// Gets or sets the current value of the track bar.
		/// </summary>
		[C1Description("InputTrackBar.Value", "The current value of the InputTrackBar.")]
		[DefaultValue(0)]
		[Bindable(true)]
		[C1Category("Behavior")]
		public int Value
		{
			get { return XInputTrackBar.Value; }
			set { XInputTrackBar.Value = value; }
		}

		/// <summary>
		/// Gets or sets the minimum value of the range.
		/// </summary>
		[C1Description("InputTrackBar.Minimum", "The minimum value of the track bar range.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(0)]
		[C1Category("Behavior")]
		public int Minimum
		{
			get { return XInputTrackBar.Minimum; }
			set { XInputTrackBar.Minimum = value; }
		}

		/// <summary>
		/// Gets or sets the maximum value of the range.
		/// </summary>
		[DefaultValue(10)]
		[C1Description("InputTrackBar.Maximum", "The maximum value of the track bar range.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[C1Category("Behavior")]
		public int Maximum
		{
			get { return XInputTrackBar.Maximum; }
			set { XInputTrackBar.Maximum = value; }
		}

		/// <summary>
		/// Gets or sets the delta between thumb positions.
		/// </summary>
		[DefaultValue(1)]
		[C1Category("Behavior")]
		[C1Description("InputTrackBar.StepFrequency", "Specifies the delta between thumb positions on the InputTrackBar.")]
		public int StepFrequency
		{
			get { return XInputTrackBar.StepFrequency; }
			set { XInputTrackBar.StepFrequency = value; }
		}

		/// <summary>
		/// Gets or sets the delay before the buttons start repeating, in milliseconds.
		/// </summary>
		[DefaultValue(500)]
		[C1Category("Behavior")]
		[C1Description("InputTrackBar.ButtonPressDelay", "The interval before the '+' and '-' buttons start firing click events, in milliseconds.")]
		public int ButtonPressDelay
		{
			get { return XInputTrackBar.RepeatDelay; }
			set { XInputTrackBar.RepeatDelay = value; }
		}

		/// <summary>
		/// Gets or sets the interval between repeated clicks, in milliseconds.
		/// </summary>
		[C1Category("Behavior")]
		[C1Description("InputTrackBar.ButtonPressInterval", "The interval between clicks when the '+' or '-' buttons are kept pressed, in milliseconds.")]
		[DefaultValue(150)]
		public int ButtonPressInterval
		{
			get { return XInputTrackBar.RepeatInterval; }
			set { XInputTrackBar.RepeatInterval = value; }
		}

		/// <summary>
		/// Overriden, see base docs.
		/// </summary>
		public override object BoundValue
		{
			get { return Value; }
			set
			{
				if (value == null)
					value = DBNull.Value;
				if (value is int)
				{
					Value = (int)value;
					return;
				}
				if (!(value is DBNull) && value is IConvertible)
					Value = ((IConvertible)value).ToInt32(CultureInfo.CurrentCulture);
			}
		}
		#endregion Behavior

		#region Events

		/// <summary>
		/// Fires when the Value property changes.
		/// </summary>
		[C1Description("InputTrackBar.ValueChanged", "Fires when the Value property changes.")]
		[C1Category("Action")]
		public event EventHandler ValueChanged;

		/// <summary>
		/// Fires when either a mouse or keyboard action moves the thumb.
		/// </summary>
		[C1Description("InputTrackBar.Scroll", "Fires when either a mouse or keyboard action moves the thumb.")]
		[C1Category("Behavior")]
		public event EventHandler Scroll;

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new event EventHandler DoubleClick;

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler TextChanged;

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new event EventHandler ChangeCommitted;

		/// <summary>
		/// Not used by this component.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler ChangeCanceled;

		#endregion Events
		#endregion Public

	}
}
