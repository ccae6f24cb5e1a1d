/*
 * Wraps a WinForms TextBox, hosted by an InputTextBoxEditor element, as an input-panel item. Most
 * properties pass straight through to that inner TextBox, while Text, TextAlign, CueBanner and
 * ReadOnly go through the editor. Load and Save map the settings to and from attributes of a
 * textBox XML element, with the same fallback on both sides (250 characters, word wrap on, other
 * flags off), so a saved panel reloads with the same settings. Setting Multiline also moves the
 * inherited vertical alignment between NotSet and Spread.
 */
namespace C1.Win.C1InputPanel
{
    using C1.Win.C1InputPanel.Localization;
    using Overlay.Framework;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    [DefaultEvent("TextChanged")]
    public class InputTextBox : InputComponent
    {
        public InputTextBox()
        {
        }

        /// <summary>
        /// Creates the editor and sets its selection length and width to 100, the same figure
        /// DefaultElementWidth and DefaultWidth return; TextBox and every pass-through property
        /// depend on this element existing.
        /// </summary>
        internal override void CreateElement()
        {
            this.XInputElement = new InputTextBoxEditor(this);
            this.XInputElement.SetSelectionLength(100);
            ((Element) this.XInputElement).SetWidth(100);
        }

        /// <summary>
        /// Reads the base attributes first, then each text box setting, with a fallback used when
        /// the attribute is absent; these fallbacks mirror the ones given to Save.
        /// </summary>
        internal override void Load(XmlNode node)
        {
            base.ReadAttributes(node, PanelFlags.None);
            this.MaxLength = InputUtil.Read(node, "maxLength", 250);
            this.Multiline = InputUtil.Read(node, "multiline", false);
            this.WordWrap = InputUtil.Read(node, "wordWrap", true);
            this.AcceptsReturn = InputUtil.Read(node, "acceptsReturn", false);
            this.AcceptsTab = InputUtil.Read(node, "acceptsTab", false);
            // Only the first character of the attribute is used, so "*" gives '*'; an empty or
            // missing attribute sets '\0', which means no masking character.
            string str = InputUtil.Read(node, "passwordChar", string.Empty);
            if (str.Length > 0)
            {
                this.PasswordChar = str[0];
            }
            else
            {
                this.PasswordChar = '\0';
            }
            this.UseSystemPasswordChar = InputUtil.Read(node, "useSystemPasswordChar", false);
            this.ReadOnly = InputUtil.Read(node, "readOnly", false);
            // The alignment is stored by enum name, so "Center" parses to
            // HorizontalAlignment.Center; a name that is not a member makes Enum.Parse throw
            // ArgumentException, and a missing attribute gives Left.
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
        /// Writes one textBox element; the defaults passed here match the fallbacks in Load.
        /// </summary>
        internal override void Save(XmlWriter writer)
        {
            writer.WriteStartElement("textBox");
            base.WriteAttributes(writer, PanelFlags.None);
            InputUtil.Write(writer, "maxLength", this.MaxLength, 250);
            InputUtil.Write(writer, "multiline", this.Multiline, false);
            InputUtil.Write(writer, "wordWrap", this.WordWrap, true);
            InputUtil.Write(writer, "acceptsReturn", this.AcceptsReturn, false);
            InputUtil.Write(writer, "acceptsTab", this.AcceptsTab, false);
            // PasswordChar and TextAlign are written by hand, and only when they differ from '\0'
            // and Left, the values Load falls back to when the attribute is missing.
            if (this.PasswordChar != '\0')
            {
                writer.WriteAttributeString("passwordChar", this.PasswordChar.ToString());
            }
            InputUtil.Write(writer, "useSystemPasswordChar", this.UseSystemPasswordChar, false);
            InputUtil.Write(writer, "readOnly", this.ReadOnly, false);
            if (this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left)
            {
                writer.WriteAttributeString("textAlign", this.TextAlign.ToString());
            }
            InputUtil.Write(writer, "cueBanner", this.CueBanner, string.Empty);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads from the inner TextBox but writes through the editor's SetDisplayText, with null
        /// turned into an empty string.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.TextBox.Text;
            }
            set
            {
                this.XInputTextBox.SetDisplayText(value ?? string.Empty);
            }
        }

        [C1Category("Behavior"), C1Description("InputTextBox.PasswordChar", "The character used to mask characters of a password in the InputTextBox."), RefreshProperties(RefreshProperties.Repaint), Localizable(true), DefaultValue('\0')]
        public char PasswordChar
        {
            get
            {
                return this.TextBox.PasswordChar;
            }
            set
            {
                this.TextBox.PasswordChar = value;
            }
        }

        [C1Description("InputTextBox.UseSystemPasswordChar", "Indicates whether the text in the InputTextBox should appear as the default password character."), RefreshProperties(RefreshProperties.Repaint), DefaultValue(false), C1Category("Behavior")]
        public bool UseSystemPasswordChar
        {
            get
            {
                return this.TextBox.UseSystemPasswordChar;
            }
            set
            {
                this.TextBox.UseSystemPasswordChar = value;
            }
        }

        [DefaultValue(250), Localizable(true), C1Description("InputTextBox.MaxLength", "The maximum number of characters allowed in the component."), C1Category("Behavior")]
        public int MaxLength
        {
            get
            {
                return this.TextBox.MaxLength;
            }
            set
            {
                this.TextBox.MaxLength = value;
            }
        }

        /// <summary>
        /// Returns the editor's read-only flag. The setter acts only on a real change: it updates
        /// the editor, then calls UpdateReadOnly so the inner TextBox follows the new state.
        /// </summary>
        [DefaultValue(false), C1Category("Behavior"), C1Description("InputTextBox.ReadOnly", "Indicates whether the contents of the component can be changed.")]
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

        /// <summary>
        /// Kept by the editor rather than by the inner TextBox.
        /// </summary>
        [Localizable(true), C1Description("InputTextBox.TextAlign", "Gets or sets how text is aligned in the InputTextBox."), DefaultValue(System.Windows.Forms.HorizontalAlignment.Left), C1Category("Appearance")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.XInputTextBox.GetAlignment();
            }
            set
            {
                this.XInputTextBox.SetAlignment(value);
            }
        }

        /// <summary>
        /// The cue banner is the editor's content text, kept apart from Text, which is the typed
        /// value in the inner TextBox.
        /// </summary>
        [C1Category("Appearance"), DefaultValue(""), C1Description("InputTextBox.CueBanner", "Textual cue, or tip, to prompt the user for information."), Localizable(true)]
        public string CueBanner
        {
            get
            {
                return this.XInputTextBox.GetContentText();
            }
            set
            {
                this.XInputTextBox.SetText(value);
            }
        }

        [DefaultValue(true), Localizable(true), C1Description("InputTextBox.WordWrap", "Indicates whether text should be allowed to wrap within the InputTextBox."), C1Category("Behavior")]
        public bool WordWrap
        {
            get
            {
                return this.TextBox.WordWrap;
            }
            set
            {
                this.TextBox.WordWrap = value;
            }
        }

        /// <summary>
        /// Outside initialization, turning multi-line on changes a NotSet vertical alignment to
        /// Spread, and turning it off changes Spread back to NotSet, which NotSetVerticalAlign then
        /// treats as Near. Any other alignment is left alone, and while Initializing is true the
        /// alignment is not touched, so values applied then are kept as given.
        /// </summary>
        [DefaultValue(false), Localizable(true), RefreshProperties(RefreshProperties.Repaint), C1Description("InputTextBox.Multiline", "Determines whether the user can type more than one line of text into the InputTextBox."), C1Category("Behavior")]
        public bool Multiline
        {
            get
            {
                return this.TextBox.Multiline;
            }
            set
            {
                TextBox textBox = this.TextBox;
                // Nothing is done when the value is unchanged, so setting the same value never
                // touches the alignment.
                if (textBox.Multiline != value)
                {
                    textBox.Multiline = value;
                    if (!base.Initializing)
                    {
                        if (value)
                        {
                            if (base.VerticalAlign == InputContentAlignment.NotSet)
                            {
                                base.VerticalAlign = InputContentAlignment.Spread;
                            }
                        }
                        else if (base.VerticalAlign == InputContentAlignment.Spread)
                        {
                            base.VerticalAlign = InputContentAlignment.NotSet;
                        }
                    }
                }
            }
        }

        [DefaultValue(false), C1Description("InputTextBox.AcceptsReturn", "Determines whether the InputTextBox should handle the Enter key in a multiline mode."), C1Category("Behavior")]
        public bool AcceptsReturn
        {
            get
            {
                return this.TextBox.AcceptsReturn;
            }
            set
            {
                this.TextBox.AcceptsReturn = value;
            }
        }

        [DefaultValue(false), C1Description("InputTextBox.AcceptsTab", "Determines whether the InputTextBox should handle the Tab key in a multiline mode."), C1Category("Behavior")]
        public bool AcceptsTab
        {
            get
            {
                return this.TextBox.AcceptsTab;
            }
            set
            {
                this.TextBox.AcceptsTab = value;
            }
        }

        /// <summary>
        /// Passes straight to the inner TextBox; hidden from the designer and not serialized.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContextMenu ContextMenu
        {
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
        /// Exposes the editor's inner TextBox, which most properties of this class read and write.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TextBox TextBox
        {
            get
            {
                return this.XInputTextBox.GetTextBox();
            }
        }

        internal override NewItemType GetItemType()
        {
            return NewItemType.InputTextBox;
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
        /// Alignment used when VerticalAlign is NotSet; for example, a single-line box left at
        /// NotSet lays out as Near.
        /// </summary>
        protected override InputContentAlignment NotSetVerticalAlign
        {
            get
            {
                return InputContentAlignment.Near;
            }
        }

        /// <summary>
        /// The hosted control is the inner TextBox.
        /// </summary>
        internal override Control ContainedControl
        {
            get
            {
                return this.TextBox;
            }
        }

        /// <summary>
        /// Hands the item's IsReadOnly state to the editor's SetTextBoxEnabled; ReadOnly calls this
        /// after every change.
        /// </summary>
        internal override void UpdateReadOnly()
        {
            this.XInputTextBox.SetTextBoxEnabled(this.IsReadOnly);
        }

        /// <summary>
        /// Typed view of the element built in CreateElement.
        /// </summary>
        private InputTextBoxEditor XInputTextBox
        {
            get
            {
                return (InputTextBoxEditor) this.XInputElement;
            }
        }
    }
}
