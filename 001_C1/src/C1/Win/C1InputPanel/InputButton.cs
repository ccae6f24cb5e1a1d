/*
 * Implements a clickable, optionally toggling button on an input panel whose state is held almost
 * entirely by an InputButtonElement created in CreateElement. Nearly every property forwards to
 * that element through XInputButton; only DialogResult is kept in a field here. Load reads
 * attributes from an XML node and Save writes a "button" element, and both sides use the same
 * defaults so that an attribute left out by Save is restored to the same value by Load. The
 * data-binding members are hidden and their setters discard assignments. ShouldAttachBindingEvents
 * also returns false, so the button never takes a bound value.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	[DefaultEvent("Click")]
	public class InputButton : InputComponent, IChangeNotifier
	{
		/// <summary>
		/// Backing field for DialogResult, which is not stored in the element; its default value is
		/// DialogResult.None.
		/// </summary>
		private System.Windows.Forms.DialogResult _dialogResult;

		#region Ctor

		public InputButton()
		{
		}

		#endregion
		#region Create element

		internal override void CreateElement()
		{
			// XInputButton casts XInputElement to InputButtonElement, so the element must exist
			// before any property accessor of this class runs.
			this.XInputElement = new InputButtonElement(this);
		}

		#endregion
		#region Initialize new item

		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			// Gives a newly added item a default image and the localized button caption.
			this.Image = InputUtil.GetDefaultImage();
			this.Text = Localization.Strings.Misc.Button;
		}

		#endregion
		#region Load/save

		internal override void Load( XmlNode node )
		{
			// Uses PanelFlags.NoDisableOnNoData, the same flags Save passes to WriteAttributes, so
			// the shared attributes are read the way they were written.
			this.ReadAttributes( node, PanelFlags.NoDisableOnNoData );
			this.CheckOnClick = InputUtil.Read( node, "checkOnClick", false );

			// CheckOnClick is assigned on the line above because ResetPressed only clears Pressed
			// when toggling is on. bool.Parse throws FormatException on anything other than "True"
			// or "False", in any letter case.
			string val = InputUtil.Read( node, "pressed", string.Empty );
			if (val.Length > 0)
			{
				this.Pressed = bool.Parse( val );
			}
			else
			{
				this.ResetPressed();
			}

			// An unknown enum name makes Enum.Parse throw ArgumentException. A missing attribute
			// means None, which Save leaves out.
			val = InputUtil.Read( node, "dialogResult", string.Empty );
			if ( val.Length > 0 )
			{
				this.DialogResult = (System.Windows.Forms.DialogResult)Enum.Parse( typeof( System.Windows.Forms.DialogResult ), val );
			}
			else
			{
				this.DialogResult = System.Windows.Forms.DialogResult.None;
			}

			this.AutoEllipsis = InputUtil.Read( node, "autoEllipsis", true );

			// The Size converter runs in the invariant culture, so the "-1, -1" default and any
			// saved value parse the same way whatever the machine's regional settings are.
			TypeConverter sizeConverter = TypeDescriptor.GetConverter( typeof( Size ) );
			val = InputUtil.Read(node, "imageSize", "-1, -1");
			this.ImageSize = (Size)sizeConverter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, val);
			val = InputUtil.Read(node, "imageAlign", string.Empty);
			if (val.Length > 0)
			{
				this.ImageAlign = (InputImageAlignment)Enum.Parse(typeof(InputImageAlignment), val);
			}
			else
			{
				this.ImageAlign = InputImageAlignment.MiddleCenter;
			}
			val = InputUtil.Read(node, "imageScaling", string.Empty);
			if (val.Length > 0)
			{
				this.ImageScaling = (InputImageScaling)Enum.Parse(typeof(InputImageScaling), val);
			}
			else
			{
				this.ImageScaling = InputImageScaling.Scale;
			}
			this.ImageIndex = InputUtil.Read(node, "imageIndex", -1);
			this.ImageKey = InputUtil.Read(node, "imageKey", string.Empty);
			this.Image = InputUtil.ReadImage(node, "image");
		}

		internal override void Save( XmlWriter writer )
		{
			// Besides the InputUtil.Write calls, explicit checks leave pressed, dialogResult,
			// imageAlign and imageScaling out when they hold their defaults, and Load restores
			// those defaults when the attributes are missing.
			writer.WriteStartElement( "button" );
			this.WriteAttributes( writer, PanelFlags.NoDisableOnNoData );

			InputUtil.Write( writer, "checkOnClick", this.CheckOnClick, false );

			// Pressed is written only for a toggling button that is pressed, so a Pressed value
			// set on a plain button is not saved.
			if (this.ShouldSerializePressed())
			{
				writer.WriteAttributeString("pressed", this.Pressed.ToString());
			}
			if ( this.DialogResult != System.Windows.Forms.DialogResult.None )
			{
				writer.WriteAttributeString( "dialogResult", this.DialogResult.ToString() );
			}
			InputUtil.Write( writer, "autoEllipsis", this.AutoEllipsis, true );

			TypeConverter sizeConverter = TypeDescriptor.GetConverter( typeof( Size ) );
			// Converted in the invariant culture to match the parse in Load.
			string val = sizeConverter.ConvertToString( null, System.Globalization.CultureInfo.InvariantCulture, this.ImageSize );
			InputUtil.Write( writer, "imageSize", val, "-1, -1");
			if (ImageAlign != InputImageAlignment.MiddleCenter)
			{
				writer.WriteAttributeString("imageAlign", this.ImageAlign.ToString());
			}
			if (ImageScaling != InputImageScaling.Scale)
			{
				writer.WriteAttributeString("imageScaling", this.ImageScaling.ToString());
			}
			InputUtil.Write(writer, "imageIndex", this.ImageIndex, -1);
			InputUtil.Write(writer, "imageKey", this.ImageKey, string.Empty);
			InputUtil.WriteImage(writer, "image", this.Image);
			writer.WriteEndElement();
		}

		#endregion

		#region Properties

		#region C1 properties

		#region Behavior

		[DefaultValue( false )]
		[C1Category("Behavior")]
		[C1Description("InputButton.CheckOnClick", "Indicates whether the button should toggle its pressed state when it is clicked.")]
		[RefreshProperties( RefreshProperties.Repaint )]
		public bool CheckOnClick
		{
			get
			{
				return this.XInputButton.IsToggleChecked();
			}
			set
			{
				this.XInputButton.SetToggleChecked( value );
			}
		}

		[C1Category("Appearance")]
		[C1Description("InputButton.Pressed", "Indicates whether the button is pressed.")]
		public bool Pressed
		{
			get
			{
				return this.XInputButton.IsToggled();
			}
			set
			{
				this.XInputButton.SetToggled( value );
			}
		}

		/// <summary>
		/// These are the ShouldSerialize/Reset methods the designer looks for by name on Pressed.
		/// With CheckOnClick off, Pressed is never serialized and a reset leaves it unchanged.
		/// </summary>
		protected bool ShouldSerializePressed()
		{
			return this.CheckOnClick && this.Pressed;
		}

		protected void ResetPressed()
		{
			if (this.CheckOnClick)
			{
				this.Pressed = false;
			}
		}

		[DefaultValue( System.Windows.Forms.DialogResult.None )]
		[C1Category("Behavior")]
		[C1Description("InputButton.DialogResult", "The dialog-box result produced in a modal form by clicking the button.")]
		public System.Windows.Forms.DialogResult DialogResult
		{
			get
			{
				return this._dialogResult;
			}
			set
			{ 
				this._dialogResult = value;
			}
		}

		/// <summary>
		/// A null value is stored as an empty string. The element is updated and TextChanged is
		/// raised only when the text actually differs, so assigning the current text raises no
		/// event.
		/// </summary>
		[Editor( "System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof( UITypeEditor ) )]
		public override string Text
		{
			get
			{
				return this.XInputButton.GetLabelText();
			}
			set
			{
				if ( value == null )
				{
					value = string.Empty;
				}
				if ( this.Text != value )
				{
					this.XInputButton.SetText( value );
					this.RaiseTextChanged();
				}
			}
		}
		
		[DefaultValue( true )]
		[C1Category("Behavior")]
		[C1Description("InputButton.AutoEllipsis", "Enables the automatic handling of text that extends beyond the width of the button.")]
		public bool AutoEllipsis
		{
			get
			{
				return this.XInputButton.IsAutoEllipsis();
			}
			set
			{
				// The owning panel is repainted only on a real change and only when the button is
				// attached to a panel. A detached button just stores the flag.
				if ( this.AutoEllipsis != value )
				{
					this.XInputButton.SetAutoEllipsis( value ); 
					C1InputPanel panel = this.InputPanel;
					if ( panel != null )
					{
						panel.Invalidate();
					}
				}
			}
		}

		#endregion
		#region Appearance

		[DefaultValue( null )]
		[C1Category("Appearance")]
		[Bindable( true )]
		[C1Description("InputButton.Image", "The image associated with the button.")]
		[Localizable( true )]
		public System.Drawing.Image Image
		{
			get
			{
				return this.XInputButton.GetImage();
			}
			set
			{
				this.XInputButton.SetImage( value );
			}
		}

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public ImageList ImageList
		{
			// The image list belongs to the owning panel, so it is null while the button is
			// detached. RelatedImageList on ImageIndex and ImageKey points the designer editors at
			// this property.
			get
			{
				return this.InputPanel == null ? null : this.InputPanel.ImageList;
			}
		}

		[DefaultValue( -1 )]
		[C1Category("Appearance")]
		[C1Description("InputButton.ImageIndex", "The index of the image in the ImageList.")]
		[Localizable( true )]
		[RefreshProperties( RefreshProperties.Repaint )]
		[TypeConverter( typeof( System.Windows.Forms.ImageIndexConverter ) )]
		[RelatedImageList( "ImageList" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof( UITypeEditor ) )]
		public int ImageIndex
		{
			get
			{
				return this.XInputButton.GetIndex();
			}
			set
			{
				this.XInputButton.SetIndex( value );
			}
		}

		[DefaultValue( "" )]
		[C1Category("Appearance")]
		[C1Description("InputButton.ImageKey", "The image key in the ImageList.")]
		[Localizable( true )]
		[RefreshProperties( RefreshProperties.Repaint )]
		[TypeConverter( typeof( System.Windows.Forms.ImageKeyConverter ) )]
		[RelatedImageList( "ImageList" )]
		[Editor( "System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof( UITypeEditor ) )]
		public string ImageKey
		{
			get
			{
				return this.XInputButton.GetLabel();
			}
			set
			{
				// A null key is stored as an empty string, which is also the default that Save
				// compares against and Load falls back to.
				this.XInputButton.SetLabel( value == null ? string.Empty : value );
			}
		}

		[DefaultValue( typeof( Size ), "-1, -1" )]
		[C1Category("Appearance")]
		[C1Description("InputButton.ImageSize", "The size of the image that will be displayed on the button.")]
		[Localizable( true )]
		public Size ImageSize
		{
			get
			{
				return this.XInputButton.GetSize();
			}
			set
			{
				this.XInputButton.SetSize( value );
			}
		}

		[DefaultValue( InputImageAlignment.MiddleCenter )]
		[C1Category("Appearance")]
		[C1Description("InputButton.ImageAlign", "The alignment of the image within the bounds specified by the ImageSize property.")]
		[Localizable(true)]
		public InputImageAlignment ImageAlign
		{
			get
			{
				return this.XInputButton.GetAlignment();
			}
			set
			{
				this.XInputButton.SetAlignment( value );
			}
		}

		[DefaultValue(InputImageScaling.Scale)]
		[C1Category("Appearance")]
		[C1Description("InputButton.ImageScaling", "Specifies how the image will be scaled to fit within 'ImageSize'.")]
		[Localizable(true)]
		public InputImageScaling ImageScaling
		{
			get
			{
				return this.XInputButton.GetScaling();
			}
			set
			{
				this.XInputButton.SetScaling( value );
			}
		}
		#endregion
		#region Design

		/// <summary>
		/// These binding members are hidden, and their setters discard the value, so reading them
		/// returns whatever the base class holds.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Bindable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override object BoundValue
		{
			get
			{
				return base.BoundValue;
			}
			set
			{}
		}
		[
		EditorBrowsable( EditorBrowsableState.Never ), 
		Browsable( false )
		]
		public override object DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{}
		}
		[ 
		EditorBrowsable( EditorBrowsableState.Never ), 
		Browsable( false )
		]
		public override string DataField
		{
			get
			{
				return base.DataField;
			}
			set
			{}
		}
		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public override bool DisableOnNoData
		{
			get
			{
				return base.DisableOnNoData;
			}
			set
			{}
		}
		#endregion

		#endregion

		#endregion
		#region Event PressedChanged

		[
		C1Category("Action"),
		C1Description("InputButton.PressedChanged", "Fires when the Pressed property is changed.")
		]
		public event EventHandler PressedChanged;

		protected virtual void OnPressedChanged(EventArgs e)
		{
			EventHandler eh = this.PressedChanged;
			if ( eh != null )
			{
				eh( this, e );
			}
		}

		/// <summary>
		/// No PressedChanged event is raised once the component is disposed.
		/// </summary>
		internal void RaisePressedChanged()
		{
			if ( !this.IsDisposed )
			{
				this.OnPressedChanged( EventArgs.Empty );
			}
		}

		#endregion

		#region Hidden members

		/// <summary>
		/// These redeclarations hide the inherited events from the property grid and IntelliSense.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new event EventHandler DoubleClick;

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new event EventHandler BoundValueChanged;

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public new event EventHandler ChangeCommitted;

		[
		Browsable( false ),
		EditorBrowsable( EditorBrowsableState.Never )
		]
		public new event EventHandler ChangeCanceled;

		#endregion

		#region Actions

		public void PerformClick()
		{
			// A click is performed through the element: ToggleElement is called first and Activate
			// is called on the object it returns.
			this.XInputButton.ToggleElement().Activate();
		}

		#endregion

		#region Overrides

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputButton;
		}

		/// <summary>
		/// False here and in SupportDoubleClick make the base class skip binding-event hookup and
		/// double-click handling for buttons.
		/// </summary>
		internal override bool ShouldAttachBindingEvents
		{
			get
			{
				return false;
			}
		}

		internal override bool SupportDoubleClick
		{
			get
			{
				return false;
			}
		}

		#endregion
		#region Impl

		internal InputButtonElement XInputButton
		{
			get
			{
				// Throws InvalidCastException if XInputElement holds anything other than the
				// InputButtonElement set in CreateElement.
				return (InputButtonElement)this.XInputElement;
			}
		}

		#endregion
	}
}
