using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;
using C1.Win.C1InputPanel.Localization;
using System.Drawing.Design;
using System.Xml;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents an input label.
	/// </summary>
	[DefaultEvent("DoubleClick")]	
	public class InputLabel : InputComponent, IChangeNotifier
	{
		#region Initializer

		/// <summary>
		/// Initializes a new instance of the <see cref="InputLabel"  />  class.
		/// </summary>
		public InputLabel()
		{
		}		
		#endregion

		#region Overrides

		/// <summary>
		/// Creates the input element.
		/// </summary>
		internal override void CreateElement()
		{
			XInputElement = new InputLabelElement(this);
			XInputElement.SetSelectable(false);
		}

		/// <summary>
		/// Initializes the new item.
		/// </summary>
		/// <param name="collection">Input collection</param>
		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			Text = Strings.Misc.Label;
		}

		/// <summary>
		/// Loads the input component from an xml node.
		/// </summary>
		/// <param name="node">Xml Node that contains the input component.</param>
		internal override void Load(XmlNode node)
		{
			ReadAttributes(node, PanelFlags.NoTabStop);
			
			AutoEllipsis = InputUtil.Read(node, "autoEllipsis", true);

			string hotkeyPrefix = InputUtil.Read(node, "hotkeyPrefix", string.Empty);
			if (hotkeyPrefix.Length > 0)
				HotkeyPrefix = (HotkeyPrefix)Enum.Parse(typeof(HotkeyPrefix),hotkeyPrefix);
			else
				HotkeyPrefix = HotkeyPrefix.Show;

			WordWrap = InputUtil.Read(node, "wordWrap", true);
		}

		/// <summary>
		/// Saves the input component into an XML writer.
		/// </summary>
		/// <param name="writer">XML Writer object.</param>
		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("label");

			WriteAttributes(writer, PanelFlags.NoTabStop);

			InputUtil.Write(writer, "autoEllipsis", AutoEllipsis, true);
			
			if (HotkeyPrefix != HotkeyPrefix.Show)
				writer.WriteAttributeString("hotkeyPrefix", HotkeyPrefix.ToString());

			InputUtil.Write(writer, "wordWrap", WordWrap, true);

			writer.WriteEndElement();
		}

		/// <summary>
		/// Gets or sets the text displayed in the input component.
		/// </summary>
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(UITypeEditor))]
		public override string Text
		{
			get 
			{
				return XInputLabel.GetLabelText();				
			}
			set 
			{
				if (value == null) 
					value = string.Empty ;
				
				if (Text != value)
				{
					XInputLabel.SetText(value);					
					RaiseTextChanged();
				}
			}
		}

		#endregion

		#region Public members

		/// <summary>
		/// Gets or sets a value indicating whether the <see cref="InputLabel" /> uses
		/// autoellipsis and mnemonics processing.
		/// </summary>
		[C1Description("InputLabel.AutoEllipsis", "Enables the automatic handling of text that extends beyond the width of the label.")]
		[DefaultValue(true)]
		[C1Category("Behavior")]
		public bool AutoEllipsis
		{
			get { return XInputLabel.IsAutoEllipsis(); }
			set 
			{
				if (AutoEllipsis != value)
				{
					XInputLabel.SetAutoEllipsis(value);
					var inputPanel = InputPanel;
					if (inputPanel != null)
						inputPanel.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether an ampersand (&amp;) included in the text of the control
		/// is interpreted as a hot-key prefix character.
		/// </summary>
		[DefaultValue(HotkeyPrefix.Show)]
		[C1Description("InputLabel.HotkeyPrefix", "Specifies the type of display for hot-key prefixes in the label text.")]
		[C1Category("Behavior")]
		public HotkeyPrefix HotkeyPrefix
		{
			get { return XInputLabel.GetHotkeyPrefix(); }
			set 
			{
				XInputLabel.SetHotkeyPrefix(value); 
			}
		}
		
		
		/// <summary>
		/// Gets or sets a value indicating whether the text in the <see cref="InputLabel"/> should
		/// be allowed to wrap within the InputLabel.
		/// </summary>
		[C1Description("InputLabel.WordWrap", "Indicates whether text should be allowed to wrap within the InputLabel.")]
		[Localizable(true)]
		[C1Category("Behavior")]
		[DefaultValue(true)]
		public bool WordWrap
		{
			get { return XInputLabel.GetShowOuterText(); }
			set 
			{ 
				XInputLabel.SetShowOuterText(value);
			}
		}
		
		#endregion

        #region Obsolete

	    /// <summary>
	    /// Gets or sets a value indicating whether a line break occurs before or after an input component.
	    /// </summary>
	    [DefaultValue(BreakType.None)]
	    public override BreakType Break
	    {
	        get { return base.Break; }
	        set { base.Break = value; }
	    }

	    /// <summary>
		/// Gets or sets a value indicating whether the user can tab to the input component.
		/// This property is not relevant for this class. 
		/// </summary>
		/// <remarks>This property always returns false for InputLabel and it cannot be set.</remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility((DesignerSerializationVisibility.Hidden))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool TabStop
		{
			get { return base.TabStop; }
			set { }
		}
		

		/// <summary>
		/// Occurs when the input component is validating.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event System.ComponentModel.CancelEventHandler Validating;
		
		/// <summary>
		/// Occurs when the input component is finished validating.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler Validated;

		/// <summary>
		/// Occurs when a key is pressed while the input component has focus.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event KeyEventHandler KeyDown;
	
		/// <summary>
		/// Occurs when a character is being composed in the input component.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event KeyPressEventHandler KeyPress;

		/// <summary>
		/// Occurs when a key is pressed while the input component has focus.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event KeyEventHandler KeyUp;
	
		/// <summary>
		/// Occurs when the input component is entered.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler GotFocus;

		/// <summary>
		/// Occurs when the input component is left.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler LostFocus;
			
		/// <summary>
		/// Occurs when the value of the input component is changed permanently.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler ChangeCommitted;

		/// <summary>
		/// Occurs when the value of the input component is not changed permanently.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public event EventHandler ChangeCanceled;

        #endregion

        #region private members

        internal override NewItemType GetItemType()
		{
			return NewItemType.InputLabel;
		}
		
		/// <summary>
		/// Gets the associated/strongly-typed element of this component.
		/// </summary>
		private InputLabelElement XInputLabel
		{
			get { return (InputLabelElement)XInputElement; }
		}
		#endregion
	}
}
