using System;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1InputPanel.Localization;
using System.Drawing.Design;
using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents a masked input text box component.
	/// </summary>
	[DefaultEvent("TextChanged")]
	public class InputMaskedTextBox : InputComponent
	{
		#region intialization
		/// <summary>
		/// Initializes a new instance of the InputMaskedTextBox class.
		/// </summary>
		public InputMaskedTextBox()
		{
		}

		internal override void CreateElement()
		{
			this.XInputElement = new MaskedTextBoxElement(this);
			this.XInputElement.SetSelectionLength(100);
			((Element)this.XInputElement).SetWidth(100);
		}
		#endregion

		#region Load/Save
		internal override void Load(XmlNode node)
		{
			this.ReadAttributes(node, PanelFlags.None);

			this.Mask = InputUtil.Read(node, "mask", string.Empty);

			string s = InputUtil.Read(node, "promptChar", string.Empty);
			if (s.Length > 0)
				this.PromptChar = s[0];
			else
				this.PromptChar = '_';

			this.ResetOnPrompt = InputUtil.Read(node, "resetOnPrompt", true);
			this.AllowPromptAsInput = InputUtil.Read(node, "allowPromptAsInput", true);
			this.HidePromptOnLeave = InputUtil.Read(node, "hidePromptOnLeave", false);
			this.AsciiOnly = InputUtil.Read(node, "asciiOnly", false);
			this.BeepOnError = InputUtil.Read(node, "beepOnError", false);

			s = InputUtil.Read(node, "insertKeyMode", string.Empty);
			if (s.Length > 0)
				this.InsertKeyMode = (InsertKeyMode)Enum.Parse(typeof(InsertKeyMode), s);
			else
				this.InsertKeyMode = InsertKeyMode.Default;

			this.SkipLiterals = InputUtil.Read(node, "skipLiterals", true);

			s = InputUtil.Read(node, "cutCopyMaskFormat", string.Empty);
			if (s.Length > 0)
				this.CutCopyMaskFormat = (MaskFormat)Enum.Parse(typeof(MaskFormat), s);
			else
				this.CutCopyMaskFormat = MaskFormat.IncludeLiterals;

			s = InputUtil.Read(node, "textMaskFormat", string.Empty);
			if (s.Length > 0)
				this.TextMaskFormat = (MaskFormat)Enum.Parse(typeof(MaskFormat), s);
			else
				this.TextMaskFormat = MaskFormat.IncludeLiterals;

			this.ReadOnly = InputUtil.Read(node, "readOnly", false);

			s = InputUtil.Read(node, "textAlign", string.Empty);
			if (s.Length > 0)
				this.TextAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), s);
			else
				this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("maskedTextBox");
			this.WriteAttributes(writer, PanelFlags.None);

			//related to MaskedTextProvider
			InputUtil.Write(writer, "mask", this.Mask, string.Empty);
			if (this.PromptChar != '_')
				writer.WriteAttributeString("promptChar", this.PromptChar.ToString());
			InputUtil.Write(writer, "resetOnPrompt", this.ResetOnPrompt, true);
			InputUtil.Write(writer, "allowPromptAsInput", this.AllowPromptAsInput, true);
			InputUtil.Write(writer, "hidePromptOnLeave", this.HidePromptOnLeave, false);
			InputUtil.Write(writer, "asciiOnly", this.AsciiOnly, false);
			InputUtil.Write(writer, "beepOnError", this.BeepOnError, false);
			if (this.InsertKeyMode != InsertKeyMode.Default)
				writer.WriteAttributeString("insertKeyMode", this.InsertKeyMode.ToString());
			InputUtil.Write(writer, "skipLiterals", this.SkipLiterals, true);
			if (this.CutCopyMaskFormat != MaskFormat.IncludeLiterals)
				writer.WriteAttributeString("cutCopyMaskFormat", this.CutCopyMaskFormat.ToString());
			if (this.TextMaskFormat != MaskFormat.IncludeLiterals)
				writer.WriteAttributeString("textMaskFormat", this.TextMaskFormat.ToString());
			//no content string

			//custom behavior
			InputUtil.Write(writer, "readOnly", this.ReadOnly, false);

			//other
			if (this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left)
				writer.WriteAttributeString("textAlign", this.TextAlign.ToString());

			writer.WriteEndElement();
		}
		#endregion

		#region offered properties
		/// <summary>
		/// Gets or sets a value indicating whether the prompt character is valid as input.
		/// </summary>
		[C1Description("InputMaskedTextBox.AllowPromptAsInput", "Indicates whether the prompt character is valid as input."),
		C1Category("Behavior"),
		DefaultValue(true)]
		public bool AllowPromptAsInput
		{
			get { return this.MaskedTextBox.AllowPromptAsInput; }
			set { this.MaskedTextBox.AllowPromptAsInput = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether only ASCII characters are accepted as valid input.
		/// </summary>
		[C1Description("InputMaskedTextBox.AsciiOnly", "Indicates whether only ASCII characters are accepted as valid input."),
		C1Category("Behavior"),
		DefaultValue(false),
		RefreshProperties(RefreshProperties.Repaint)]
		public bool AsciiOnly
		{
			get { return this.MaskedTextBox.AsciiOnly; }
			set { this.MaskedTextBox.AsciiOnly = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the masked text box will beep when an invalid character is typed.
		/// </summary>
		[C1Description("InputMaskedTextBox.BeepOnError", "Indicates whether the masked text box will beep when an invalid character is typed."),
		C1Category("Behavior"),
		DefaultValue(false)]
		public bool BeepOnError
		{
			get { return this.MaskedTextBox.BeepOnError; }
			set { this.MaskedTextBox.BeepOnError = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the text to be copied 
		/// to the clipboard includes literals and/or prompt characters.
		/// </summary>
		[C1Description("InputMaskedTextBox.CutCopyMaskFormat", "Indicates whether the text to be copied to the clipboard includes literals and/or prompt characters."),
		C1Category("Behavior"),
		DefaultValue(MaskFormat.IncludeLiterals),
		RefreshProperties(RefreshProperties.Repaint)]
		public MaskFormat CutCopyMaskFormat
		{
			get { return this.MaskedTextBox.CutCopyMaskFormat; }
			set { this.MaskedTextBox.CutCopyMaskFormat = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the prompt characters 
		/// in the input mask are hidden when the masked text box loses focus.
		/// </summary>
		[C1Description("InputMaskedTextBox.HidePromptOnLeave", "Indicates whether the prompt characters in the input mask are hidden when the masked text box loses focus."),
		C1Category("Behavior"),
		DefaultValue(false),
		RefreshProperties(RefreshProperties.Repaint)]
		public bool HidePromptOnLeave
		{
			get { return this.MaskedTextBox.HidePromptOnLeave; }
			set { this.MaskedTextBox.HidePromptOnLeave = value; }
		}

		/// <summary>
		/// Gets or sets the text insertion mode of the masked text box.
		/// </summary>
		[C1Description("InputMaskedTextBox.InsertKeyMode", "The text insertion mode of the masked text box."),
		C1Category("Behavior"),
		DefaultValue(InsertKeyMode.Default)]
		public InsertKeyMode InsertKeyMode
		{
			get { return this.MaskedTextBox.InsertKeyMode; }
			set { this.MaskedTextBox.InsertKeyMode = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating which mask to apply to the text while typing.
		/// </summary>
		[Localizable(true),
		C1Description("InputMaskedTextBox.Mask", "The input mask to use at run time."),
		C1Category("Behavior"),
		DefaultValue(""),
		Editor("C1.Win.C1InputPanel.Design.InputMaskPropertyEditor, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74", typeof(UITypeEditor))]
		public string Mask
		{
			get { return this.MaskedTextBox.Mask; }
			set { this.MaskedTextBox.Mask = value; }
		}

		/// <summary>
		/// Gets or sets the character used to represent the absence of user input.
		/// </summary>
		[Localizable(true),
		C1Description("InputMaskedTextBox.PromptChar", "The character used to represent the absence of user input in InputMaskedTextBox."),
		C1Category("Behavior"),
		DefaultValue('_')]
		public char PromptChar
		{
			get { return this.MaskedTextBox.PromptChar; }
			set { this.MaskedTextBox.PromptChar = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the contents of the component can be changed.
		/// </summary>
		[C1Description("InputMaskedTextBox.ReadOnly", "Indicates whether the contents of the component can be changed."),
		C1Category("Behavior"),
		DefaultValue(false)]
		public bool ReadOnly
		{
			get { return this.XInputElement.IsReadOnly(); }
			set
			{
				if (this.XInputElement.IsReadOnly() == value)
					return;

				this.XInputElement.SetReadOnly(value);
				this.UpdateReadOnly();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether golden text can be overwritten when the prompt character is entered.
		/// </summary>
		[C1Description("InputMaskedTextBox.ResetOnPrompt", "Indicates whether the contents of the component can be changed."),
		C1Category("Behavior"),
		DefaultValue(true)]
		public bool ResetOnPrompt
		{
			get { return this.MaskedTextBox.ResetOnPrompt; }
			set { this.MaskedTextBox.ResetOnPrompt = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating how a space input character should be handled.
		/// </summary>
		[C1Description("InputMaskedTextBox.ResetOnSpace", "Gets or sets a value that determines how a space input character should be handled."),
		C1Category("Behavior"),
		DefaultValue(true)]
		public bool ResetOnSpace
		{
			get { return this.MaskedTextBox.ResetOnSpace; }
			set { this.MaskedTextBox.ResetOnSpace = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the user is allowed to reenter literal values.
		/// </summary>
		[C1Description("InputMaskedTextBox.SkipLiterals", "Indicates whether the user is allowed to reenter literal values."),
		C1Category("Behavior"),
		DefaultValue(true)]
		public bool SkipLiterals
		{
			get { return this.MaskedTextBox.SkipLiterals; }
			set { this.MaskedTextBox.SkipLiterals = value; }
		}

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		[Editor("C1.Win.C1InputPanel.Design.InputMaskedTextEditor, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74", typeof(UITypeEditor))]
		public override string Text
		{
			get { return this.MaskedTextBox.Text; }
			set
			{
				//nulls are not allowed.
				if (value == null) value = string.Empty;

				this.XInputMaskedTextBox.SetCommittedText(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether substitutable strings in the InputMaskedTextBox.Text 
		/// property include literals and/or prompt characters.
		/// </summary>
		[C1Description("InputMaskedTextBox.TextMaskFormat", "Indicates whether the string returned from the Text property includes literals and/or prompt characters."),
		C1Category("Behavior"),
		DefaultValue(MaskFormat.IncludeLiterals),
		RefreshProperties(RefreshProperties.Repaint)]
		public MaskFormat TextMaskFormat
		{
			get { return this.MaskedTextBox.TextMaskFormat; }
			set { this.MaskedTextBox.TextMaskFormat = value; }
		}

		/// <summary>
		/// Gets or sets how text is aligned in the InputMaskedTextBox.
		/// </summary>
		[C1Description("InputMaskedTextBox.TextAlign", "Gets or sets how text is aligned in the InputMaskedTextBox."),
		C1Category("Appearance"),
		DefaultValue(System.Windows.Forms.HorizontalAlignment.Left),
		Localizable(true)]
		public HorizontalAlignment TextAlign
		{
			get { return this.XInputMaskedTextBox.GetTextAlignment(); }
			set { this.XInputMaskedTextBox.SetTextAlignment(value); }
		}
		#endregion

		#region non browsable stuff

		/// <summary>
		/// Returns literal text entered into the masked text box from the appropriate position in the input mask.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Content
		{
			get { return this.MaskedTextProvider.ToString(false, false); }
		}

		/// <summary>
		/// Gets or sets the shortcut menu associated with the masked text box.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public ContextMenu ContextMenu
		{
			get { return this.MaskedTextBox.ContextMenu; }
			set { this.MaskedTextBox.ContextMenu = value; }
		}

		/// <summary>
		/// Gets a value indicating whether insert mode is enabled or disabled
		/// in the masked text box.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsOverwriteMode
		{
			get { return this.MaskedTextBox.IsOverwriteMode; }
		}

		/// <summary>
		/// Indicates whether input into the masked text box was required for all required mask elements.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MaskCompleted
		{
			get { return this.MaskedTextBox.MaskCompleted; }
		}

		/// <summary>
		/// Indicates whether input into the masked text box is complete.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MaskFull
		{
			get { return this.MaskedTextBox.MaskFull; }
		}

		/// <summary>
		/// Gets a reference to the underlying MaskedTextBox inside an InputMaskedTextBox.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
		public MaskedTextBox MaskedTextBox
		{
			get { return this.XInputMaskedTextBox.GetMaskedTextBox(); }
		}

		/// <summary>
		/// Gets the System.ComponentModel.MaskedTextProvider used by the masked text box.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Advanced)]
		public MaskedTextProvider MaskedTextProvider
		{
			get { return this.MaskedTextBox.MaskedTextProvider; }
		}

		/// <summary>
		/// Gets or sets type to use for validation when parsing the text upon a request to validate.
		/// </summary>
		[Browsable(false), DefaultValue((string)null)]
		public Type ValidatingType
		{
			get { return this.MaskedTextBox.ValidatingType; }
			set { this.MaskedTextBox.ValidatingType = value; }
		}
		#endregion

		#region events
		/// <summary>
		/// Occurs when the value of the Mask property changes.
		/// </summary>
		[C1Description("InputMaskedTextBox.MaskChanged", "Fires when the value of the Mask property changes.")]
		[C1Category("PropertyChanged", "Property Changed")]
		public event EventHandler MaskChanged;

		/// <summary>
		/// Raises the System.Windows.Forms.MaskedTextBox.MaskChangedEvent event.
		/// </summary>
		protected virtual void OnMaskChanged(EventArgs e)
		{
			if (this.MaskChanged != null)
				this.MaskChanged(this, e);
		}

		internal void RaiseMaskChanged(EventArgs e)
		{
			if (this.IsDisposed)
				return;

			this.OnMaskChanged(e);
		}

		/// <summary>
		/// Occurs when the value of the IsOverwriteMode property has changed.
		/// </summary>
		[C1Description("InputMaskedTextBox.IsOverwriteModeChanged", "Fires after the insert mode has changed.")]
		[C1Category("PropertyChanged", "Property Changed")]
		public event EventHandler IsOverwriteModeChanged;

		/// <summary>
		/// Raises the InputMaskedTextBox.IsOverwriteModeChanged event.
		/// </summary>
		protected virtual void OnIsOverwriteModeChanged(EventArgs e)
		{
			if (this.IsOverwriteModeChanged != null)
				this.IsOverwriteModeChanged(this, e);
		}

		internal void RaiseOverwriteModeChanged(EventArgs e)
		{
			if (this.IsDisposed)
				return;

			this.OnIsOverwriteModeChanged(e);
		}

		/// <summary>
		/// Occurs when the input character or text does not comply with the mask specification.
		/// </summary>
		[C1Description("InputMaskedTextBox.MaskInputRejected", "Occurs when the input character or text does not comply with the mask specification.")]
		[C1Category("Behavior")]
		public event MaskInputRejectedEventHandler MaskInputRejected;

		/// <summary>
		/// Raises the InputMaskedTextBox.MaskInputRejectedEventHandler event.
		/// </summary>
		protected virtual void OnMaskInputRejected(MaskInputRejectedEventArgs e)
		{
			if (this.MaskInputRejected != null)
				this.MaskInputRejected(this, e);
		}

		internal void RaiseMaskInputRejected(MaskInputRejectedEventArgs e)
		{
			if (this.IsDisposed)
				return;

			this.OnMaskInputRejected(e);
		}

		/// <summary>
		/// Occurs after InputMaskedTextBox has finished parsing the current value using the System.Windows.Forms.InputMaskedTextBox.ValidatingType property.
		/// </summary>
		[C1Description("InputMaskedTextBox.TypeValidationCompleted", "Fires when InputMaskedTextBox has finished parsing the current value using the ValidatingType property.")]
		[C1Category("Focus")]
		public event TypeValidationEventHandler TypeValidationCompleted;

		/// <summary>
		/// Raises the System.Windows.Forms.InputMaskedTextBox.TypeValidationCompleted event.
		/// </summary>
		protected virtual void OnTypeValidationCompleted(TypeValidationEventArgs e)
		{
			if (this.TypeValidationCompleted != null)
				this.TypeValidationCompleted(this, e);
		}

		internal void RaiseTypeValidationCompleted(TypeValidationEventArgs e)
		{
			if (this.IsDisposed)
				return;

			this.OnTypeValidationCompleted(e);
		}

		#endregion

		public object ValidateText()
		{
			return this.MaskedTextBox.ValidateText();
		}

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputMaskedTextBox;
		}

		#region item looks
		protected override int DefaultElementWidth
		{
			get { return 100; }
		}

		protected override int DefaultWidth
		{
			get { return 100; }
		}

		protected override InputContentAlignment NotSetVerticalAlign
		{
			get { return InputContentAlignment.Near; }
		}
		#endregion

		internal override System.Windows.Forms.Control ContainedControl
		{
			get { return this.MaskedTextBox; }
		}

		internal override void UpdateReadOnly()
		{
			this.XInputMaskedTextBox.SetReadOnly(this.IsReadOnly);
		}

		private MaskedTextBoxElement XInputMaskedTextBox
		{
			get { return (MaskedTextBoxElement)this.XInputElement; }
		}
	}
}
