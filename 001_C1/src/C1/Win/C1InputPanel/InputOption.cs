using System;
using C1.Win.C1InputPanel.Localization;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents an option element in the input panel.
	/// </summary>
    [DefaultEvent("Click")]
	public class InputOption : InputComponent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="InputOption"/> class.
		/// </summary>
		public InputOption()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InputOption"/> class.
		/// </summary>
		/// <param name="text">Text of the option.</param>
		public InputOption(string text)
		{
			XInputOption.OptionLabel = text;
		}

		internal override void CreateElement()
		{
			XInputElement = new ComboOptionPanel(this);
		}

		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			Text = Strings.Misc.Option;
		}

		internal override void Load(XmlNode node)
		{
			ReadAttributes(node, PanelFlags.NoHeight | PanelFlags.NoWidth | PanelFlags.NoPadding | PanelFlags.NoBreak | PanelFlags.NoDisableOnNoData);
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("option");
			WriteAttributes(writer, PanelFlags.NoHeight | PanelFlags.NoWidth | PanelFlags.NoPadding | PanelFlags.NoBreak | PanelFlags.NoDisableOnNoData);
			writer.WriteEndElement();
		}

        /// <summary>
        /// Gets or sets the text of the option.
        /// </summary>
		public override string Text
		{
			get { return XInputOption.OptionLabel; }
			set
			{
				if (value == null) { value = string.Empty; }
				if (Text != value)
				{
					XInputOption.OptionLabel = value;
					RaiseTextChanged();
				}
			}
		}

        internal override NewItemType GetItemType()
        {
            return NewItemType.InputOption;
        }

        #region data srouce

        /// <summary>
        /// Gets a value indicating whether we should attach to binding events. We dont want to attach binding
        /// events for controls because we do it in the input combobox class
        /// </summary>
        internal override bool ShouldAttachBindingEvents
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the InputComboBox associated with this InputOption, if any, and null otherwise.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		Browsable(false)]
        public InputComboBox InputComboBox
        {
            get { return Owner as InputComboBox; }
        }

        #endregion data source
       
        #region disabled proeprties
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Bindable(false)]
        public override object BoundValue
        {
            get
            {
                return base.BoundValue;
            }

            set
            {
            }
        }

        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override object DataSource
        {
            get
            {
                return base.DataSource;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string DataField
        {
            get
            {
                return base.DataField;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool DisableOnNoData
        {
            get
            {
                return base.DisableOnNoData;
            }
            set
            {
            }
        }

        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BreakType Break
        {
            get
            {
                return base.Break;
            }
            set
            {
            }
        }

        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ElementHeight
        {
            get
            {
                return base.ElementHeight;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ElementWidth
        {
            get
            {
                return base.ElementWidth;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int Width
        {
            get
            {
                return base.Width;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override InputContentAlignment HorizontalAlign
        {
            get
            {
                return base.HorizontalAlign;
            }
            set
            {
            }
        }
        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override InputContentAlignment VerticalAlign
        {
            get
            {
                return base.VerticalAlign;
            }
            set
            {
            }
        }

        /// <summary>
        /// This property is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
		Localizable(false),
		Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Padding Padding
        {
            get
            {
                return base.Padding;
            }
            set
            {
            }
        }
        /// <summary>
        /// This event is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public event EventHandler DoubleClick;

        /// <summary>
        /// This event is not relevant for this class.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The InputOption assumes its Owner's DataSource and DataField so all the binding is done
        /// in the InputComboBox class.
        /// </para>
        /// </remarks>
        [EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)]
        public event EventHandler BoundValueChanged;

        /// <summary>
        /// This event is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
         Browsable(false)]
        public event EventHandler ChangeCommitted;

        /// <summary>
        /// This event is not relevant for this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
         Browsable(false)]
        public event EventHandler ChangeCanceled;
        #endregion

		#region Properties

		internal ComboOptionPanel XInputOption
		{
			get { return (ComboOptionPanel)XInputElement; }
		}

		#endregion
    }
}
