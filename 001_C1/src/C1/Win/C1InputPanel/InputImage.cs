using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents a component that displays an image.
	/// </summary>
	[DefaultEvent("DoubleClick")]
	public class InputImage : InputComponent
	{
		#region Public Members

		/// <summary>
		/// Initializes a new instance of the InputImage component.
		/// </summary>
		public InputImage()
		{
		}

		#endregion

		#region Private and Protected Members

		/// <summary>
		/// Creates the visual element associated with this component.
		/// </summary>
		internal override void CreateElement()
		{
			this.XInputElement = new InputImageElement( this );
			this.XInputElement.SetSelectable(false);
		}

		/// <summary>
		/// Performs additional processing when the component is added to the specified collection.
		/// </summary>
		internal override void InitializeNewItem( InputComponentCollection collection )
		{
			this.Image = InputUtil.GetDefaultImage();
		}

		/// <summary>
		/// Loads the InputImage component from the specified XML node.
		/// </summary>
		internal override void Load( System.Xml.XmlNode node )
		{
			this.ReadAttributes( node, PanelFlags.NoTabStop | PanelFlags.NoText | PanelFlags.NoFont );

			// InputImage.ImageAlign
			string align = InputUtil.Read( node, "imageAlign", string.Empty );
			if ( align.Length > 0 )
				this.ImageAlign = (InputImageAlignment)Enum.Parse( typeof( InputImageAlignment ), align );
			else
				this.ImageAlign = InputImageAlignment.TopLeft;

			// InputImage.ImageScaling
			string scaling = InputUtil.Read( node, "imageScaling", string.Empty );
			if ( scaling.Length > 0 )
				this.ImageScaling = (InputImageScaling)Enum.Parse( typeof( InputImageScaling ), scaling );
			else
				this.ImageScaling = InputImageScaling.Scale;

			// InputImage.Image
			this.Image = InputUtil.ReadImage( node, "image" );
		}

		/// <summary>
		/// Saves the InputImage component to the specified XML stream.
		/// </summary>
		internal override void Save( System.Xml.XmlWriter writer )
		{
			writer.WriteStartElement( "image" );
			this.WriteAttributes( writer, PanelFlags.NoTabStop | PanelFlags.NoText | PanelFlags.NoFont );

			// InputImage.ImageAlign
			if ( this.ImageAlign != InputImageAlignment.TopLeft )
				writer.WriteAttributeString( "imageAlign", this.ImageAlign.ToString() );

			// InputImage.ImageScaling
			if ( this.ImageScaling != InputImageScaling.Scale )
				writer.WriteAttributeString( "imageScaling", this.ImageScaling.ToString() );

			// InputImage.Image
			InputUtil.WriteImage( writer, "image", this.Image );

			writer.WriteEndElement();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the image associated with the InputImage component.
		/// </summary>
		[Localization.C1Category("Appearance")]
		[Bindable(true)]
		[Localization.C1Description( "InputImage.Image", "The image associated with the InputImage component." )]
		[Localizable(true)]
		[DefaultValue(null)]
		public Image Image
		{
			get { return this.XInputImage.Image; }
			set { this.XInputImage.SetImage( value ); }
		}

		/// <summary>
		/// Specifies how the image is aligned within the InputImage component.
		/// </summary>
		[DefaultValue(InputImageAlignment.TopLeft)]
		[Localization.C1Description( "InputImage.ImageAlign", "Gets or sets how the image is aligned within the InputImage component." )]
		[Localizable(true)]
		[Localization.C1Category("Appearance")]
		public InputImageAlignment ImageAlign
		{
			get { return this.XInputImage.Alignment; }
			set { this.XInputImage.SetAlignment( value ); }
		}

		/// <summary>
		/// Gets or sets how the image is sized to fit within the InputImage component.
		/// </summary>
		[DefaultValue(InputImageScaling.Scale)]
		[Localization.C1Description("InputImage.ImageScaling", "Specifies how the image is sized to fit within the InputImage component.")]
		[Localizable(true)]
		[Localization.C1Category("Appearance")]
		public InputImageScaling ImageScaling
		{
			get { return this.XInputImage.Scaling; }
			set { this.XInputImage.SetScaling( value ); }
		}

		/// <summary>
		/// Gets or sets how the image is sized to fit within the InputImage component.
		/// </summary>
		[Obsolete( "Use the InputImage.ImageScaling property instead." )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public PictureBoxSizeMode SizeMode
		{
			get
			{
				if ( this.ImageScaling == InputImageScaling.Scale )
					return PictureBoxSizeMode.Zoom;
				else if ( this.ImageScaling == InputImageScaling.Stretch )
					return PictureBoxSizeMode.StretchImage;
				else if ( !this.ShouldSerializeHeight() && !this.ShouldSerializeWidth() )
					return PictureBoxSizeMode.AutoSize;
				else if ( this.ImageAlign == InputImageAlignment.MiddleCenter )
					return PictureBoxSizeMode.CenterImage;
				else
					return PictureBoxSizeMode.Normal;
			}
			set
			{
				switch ( value )
				{
					case PictureBoxSizeMode.Normal:
						this.ImageScaling = InputImageScaling.Clip;
						break;
					case PictureBoxSizeMode.StretchImage:
						this.ImageScaling = InputImageScaling.Stretch;
						break;
					case PictureBoxSizeMode.Zoom:
						this.ImageScaling = InputImageScaling.Scale;
						break;
					case PictureBoxSizeMode.AutoSize:
						this.ImageScaling = InputImageScaling.Clip;
						this.ResetHeight();
						this.ResetWidth();
						break;
					case PictureBoxSizeMode.CenterImage:
						this.ImageAlign = InputImageAlignment.MiddleCenter;
						this.ImageScaling = InputImageScaling.Clip;
						break;
				}
			}
		}

		#endregion

		#region Bound value

		/// <summary>
		/// Gets or sets the value to be used when binding.
		/// </summary>
		[SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )]
		public override object BoundValue
		{
			get
			{
				Image img = this.Image;
				if ( img == null )
					return DBNull.Value;
				else
					return img;
			}
			set
			{
				if ( value == null )
					value = DBNull.Value;

				if ( value is DBNull )
					this.Image = null;
				else
				{
					if ( !( value is Image ) )
					{
						try
						{
							ImageConverter converter = new ImageConverter();
							Image newImage = converter.ConvertFrom( value ) as Image;
							if ( newImage != null )
								value = newImage;
						}
						catch
						{
							// do nothing if not able to convert to an image
						}
					}
					this.Image = value as Image;
				}
			}
		}

		#endregion

		#region Hidden properties

		/// <summary>
		/// Gets or sets a value indicating whether the user can give the focus to the InputImage component using the
		/// TAB key.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override bool TabStop
		{
			get { return base.TabStop; }
			set { }
		}

		/// <summary>
		/// Gets or sets the text associated with this control.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Localizable( false )]
		[Bindable( false )]
		public override string Text
		{
			get { return base.Text; }
			set	{ }
		}

		/// <summary>
		/// Gets or sets the font to use on the InputImage component.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Localizable( false )]
		public new Font Font
		{
			get { return base.Font; }
			set	{ }
		}

		/// <summary>
		/// Gets or sets a value that allows future font smoothing operations to grow or shrink text.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Localizable( false )]
		public override bool FontPadding
		{
			get { return base.FontPadding; }
			set { }
		}

		/// <summary>
		/// Gets or sets the foreground color of the InputImage component.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public new Color ForeColor
		{
			get { return base.ForeColor; }
			set { }
		}

		#endregion

		#region Public Events

		/// <summary>
		/// Occurs when the current Image changes.
		/// </summary>
		[Localization.C1Category("Action")]
		[Localization.C1Description("InputImage.ImageChanged", "Fires when the current Image changes.")]
		public event EventHandler ImageChanged;

		/// <summary>
		/// This method is called when the ImageChanged event fires.
		/// </summary>
		/// <param name="e">Parameter to the EventArgs class.</param>
		protected virtual void OnImageChanged( EventArgs e )
		{
			if ( this.ImageChanged != null )
				this.ImageChanged( this, e );
		}

		internal void RaiseImageChanged()
		{
			if ( !this.IsDisposed )
			{
				this.OnImageChanged( EventArgs.Empty );
				this.RaiseBoundValueChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Occurs when the ImageAlign property changes.
		/// </summary>
		[Localization.C1Category("PropertyChanged", "Property Changed")]
		[Localization.C1Description("InputImage.ImageAlignChanged", "Fires when the ImageAlign property changes.")]
		public event EventHandler ImageAlignChanged;

		/// <summary>
		/// This method is called when the ImageAlignChanged event fires.
		/// </summary>
		/// <param name="e">Parameter to the EventArgs class.</param>
		protected virtual void OnImageAlignChanged( EventArgs e )
		{
			if ( this.ImageAlignChanged != null )
				this.ImageAlignChanged( this, e );
		}

		internal void RaiseImageAlignChanged()
		{
			if ( !this.IsDisposed )
			{
				this.OnImageAlignChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Occurs when the ImageScaling property changes.
		/// </summary>
		[Localization.C1Category("PropertyChanged", "Property Changed")]
		[Localization.C1Description("InputImage.ImageScalingChanged", "Fires when the ImageScaling property changes.")]
		public event EventHandler ImageScalingChanged;

		/// <summary>
		/// This method is called when the ImageScalingChanged event fires.
		/// </summary>
		/// <param name="e">Parameter to the EventArgs class.</param>
		protected virtual void OnImageScalingChanged( EventArgs e )
		{
			if ( this.ImageScalingChanged != null )
				this.ImageScalingChanged( this, e );
		}

		internal void RaiseImageScalingChanged()
		{
			if ( !this.IsDisposed )
			{
				this.OnImageScalingChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// This event occurs when the component is being validated.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event CancelEventHandler Validating;

		/// <summary>
		/// This event occurs when the component has been validated.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler Validated;

		/// <summary>
		/// Occurs when a key is pressed while the component has focus.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event KeyEventHandler KeyDown;

		/// <summary>
		/// Occurs when a key is pressed while the component has focus.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event KeyPressEventHandler KeyPress;

		/// <summary>
		/// Occurs when a key is released while the component has focus.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event KeyEventHandler KeyUp;

		/// <summary>
		/// This event holds event handlers for the GotFocus event.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler GotFocus;

		/// <summary>
		/// This event holds event handlers for the LostFocus event.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler LostFocus;

		/// <summary>
		/// This event holds event handlers for the TextChanged event.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler TextChanged;

		/// <summary>
		/// This event holds event handlers for the ChangeCommitted event.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler ChangeCommitted;

		/// <summary>
		/// This event holds event handlers for the ChangeCanceled event.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler ChangeCanceled;

		#endregion

		#region Protected Properties

		/// <summary>
		/// Gets the type of the new item.
		/// </summary>
		/// <returns>The type of the new item.</returns>
		internal override NewItemType GetItemType()
		{
			return NewItemType.InputImage;
		}

		/// <summary>
		/// Gets the default value for the <see cref="InputComponent.Padding"/> property.
		/// </summary>
		protected override Padding DefaultPadding
		{
			get { return new Padding( 2 ); }
		}

		#endregion

		#region Private Properties

		private InputImageElement XInputImage
		{
			get { return ( this.XInputElement as InputImageElement ); }
		}

		#endregion
	}
}
