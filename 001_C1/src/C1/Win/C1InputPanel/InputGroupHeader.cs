using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Text;
using System.Globalization;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents an <see cref="InputGroupHeader"/> in an <see cref="C1InputPanel"/>.
	/// </summary>
	[DefaultEvent("CollapsedChanged")]
	public class InputGroupHeader : InputComponent, IChangeNotifier
	{
		#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="InputGroupHeader"/> class.
		/// </summary>
		public InputGroupHeader()
			: base()
		{
		}

		#endregion
		#region public methods

		/// <summary>
		/// Creates the element.
		/// </summary>
		internal override void CreateElement()
		{
			this.XInputElement = new GroupHeaderElement(this);
			this.XInputElement.SetSelectable(false);
		}

		/// <summary>
		/// Initializes the item.
		/// </summary>
		/// <param name="collection">The collection.</param>
		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			this.Text = C1.Win.C1InputPanel.Localization.Strings.Misc.Group;
		}
		
		/// <summary>
		/// Loads the item from XML representation.
		/// </summary>
		/// <param name="node">XML representation of the item.</param>
		internal override void Load(XmlNode node)
		{
			// read common properties
			this.ReadAttributes(node, PanelFlags.NoWidth | PanelFlags.NoBreak | PanelFlags.NoTabStop | PanelFlags.NoDisableOnNoData);

			string val;

			val = InputUtil.Read(node, "backColor0x", String.Empty);
			if (val.Length > 0)
			{
				this.BackColor = Color.FromArgb(Int32.Parse(val, System.Globalization.NumberStyles.AllowHexSpecifier));
			}
			else
			{
				val = InputUtil.Read(node, "backColor", String.Empty);
				if (val.Length > 0)
				{
					this.BackColor = Color.FromArgb(Int32.Parse(val));
				}
				else
				{
					this.ResetBackColor();
				}
			}
			
			this.Collapsible = InputUtil.Read(node, "collapsible", false);
			this.Collapsed = InputUtil.Read(node, "collapsed", false);

			val = InputUtil.Read(node, "hotkeyPrefix", String.Empty);
			if (val.Length > 0)
			{
				this.HotkeyPrefix = (HotkeyPrefix)Enum.Parse(typeof(HotkeyPrefix), val);
			}
			else
			{
				this.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			}

			val = InputUtil.Read(node, "textAlign", String.Empty);
			if (val.Length > 0)
			{
				this.TextAlign = (HorizontalAlignment)Enum.Parse(
					typeof(HorizontalAlignment), val);
			}
			else
			{
				this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			}

			System.ComponentModel.TypeConverter conv =
				System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Size));

			val = InputUtil.Read(node, "imageSize", "-1, -1");
			this.ImageSize = (System.Drawing.Size)conv.ConvertFromString(
				null, System.Globalization.CultureInfo.InvariantCulture, val);

			val = InputUtil.Read(node, "imageAlign", String.Empty);
			if (val.Length > 0)
			{
				this.ImageAlign = (InputImageAlignment)Enum.Parse(
					typeof(InputImageAlignment), val);
			}
			else
			{
				this.ImageAlign = InputImageAlignment.MiddleCenter;
			}

			val = InputUtil.Read(node, "imageScaling", String.Empty);
			if (val.Length > 0)
			{
				this.ImageScaling = (InputImageScaling)Enum.Parse(
					typeof(InputImageScaling), val);
			}
			else
			{
				this.ImageScaling = InputImageScaling.Scale;
			}

			this.ImageIndex = InputUtil.Read(node, "imageIndex", -1);
			this.ImageKey = InputUtil.Read(node, "imageKey", String.Empty);

			this.Image = InputUtil.ReadImage(node, "image");
		}

		/// <summary>
		/// Saves the item to XML representation.
		/// </summary>
		/// <param name="writer">The XmlWriter to which the XML representation will be written.</param>
		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("groupHeader");

			this.WriteAttributes(writer, PanelFlags.NoWidth | PanelFlags.NoBreak | PanelFlags.NoTabStop | PanelFlags.NoDisableOnNoData);

			if (this.ShouldSerializeBackColor())
			{
				writer.WriteAttributeString("backColor0x", this.BackColor.ToArgb().ToString("X8"));
			}

			InputUtil.Write(writer, "collapsible", this.Collapsible, false);
			InputUtil.Write(writer, "collapsed", this.Collapsed, false);

			if (this.HotkeyPrefix != HotkeyPrefix.Show)
			{
				writer.WriteAttributeString("hotkeyPrefix", this.HotkeyPrefix.ToString());
			}

			if (this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left)
			{
				writer.WriteAttributeString("textAlign", this.TextAlign.ToString());
			}

			System.ComponentModel.TypeConverter converter =
				System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Size));

			String size =
				converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, this.ImageSize);

			InputUtil.Write(writer, "imageSize", size, "-1, -1");

			if (this.ImageAlign != InputImageAlignment.MiddleCenter)
			{
				writer.WriteAttributeString("imageAlign", this.ImageAlign.ToString());
			}

			if (this.ImageScaling != InputImageScaling.Scale)
			{
				writer.WriteAttributeString("imageScaling", this.ImageScaling.ToString());
			}

			InputUtil.Write(writer, "imageIndex", this.ImageIndex, -1);
			InputUtil.Write(writer, "imageKey", this.ImageKey, String.Empty);

			InputUtil.WriteImage(writer, "image", this.Image);
			writer.WriteEndElement();
		}

		#endregion

		#region public properties

		/// <summary>
		/// Gets or sets the text associated with this header
		/// </summary>
		public override string Text
		{
			get
			{
				return this.XInputGroupHeader.HeaderTextValue;
			}
			set
			{
				if (value == null)
				{
					value = String.Empty;
				}

				if (this.Text != value)
				{
					this.XInputGroupHeader.SetHeaderTextValue(value);
					this.RaiseTextChanged();
				}
			}
		}

		/// <summary>
		/// Specifies the type of display for hot-key prefixes in the text.
		/// </summary>
		[C1Description("InputGroupHeader.HotkeyPrefix", "Specifies the type of display for hot-key prefixes in the group header text.")]
		[DefaultValue(HotkeyPrefix.Show)]
		[C1Category("Behavior")]
		public HotkeyPrefix HotkeyPrefix
		{
			get
			{
				return this.XInputGroupHeader.HotkeyPrefix;
			}
			set
			{
				this.XInputGroupHeader.SetHotkeyPrefix(value);
			}
		}

		/// <summary>
		/// Gets or sets how text is aligned in the InputGroupHeader.
		/// </summary>
		[C1Description("InputGroupHeader.TextAlign", "Gets or sets how text is aligned in the InputGroupHeader.")]
		[Localizable(true)]
		[DefaultValue(System.Windows.Forms.HorizontalAlignment.Left)]
		[C1Category("Appearance")]
		public HorizontalAlignment TextAlign
		{
			get
			{
				return this.XInputGroupHeader.HeaderAlignment;
			}
			set
			{
				this.XInputGroupHeader.SetHeaderAlignment(value);
			}
		}
		
		/// <summary>
		/// The image associated with the InputGroupHeader.
		/// </summary>
		[C1Description("InputGroupHeader.Image", "The image associated with the InputGroupHeader.")]
		[Localizable(true)]
		[DefaultValue(null)]
		[C1Category("Appearance")]
		[Bindable(true)]
		public Image Image
		{
			get
			{
				return this.XInputGroupHeader.HeaderImage;
			}
			set
			{
				this.XInputGroupHeader.SetHeaderImage(value);
			}
		}

		/// <summary>
		/// Gets the parent ImageList.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ImageList ImageList
		{
			get
			{
				if (this.InputPanel == null)
				{
					return null;
				}
				else
				{
					return this.InputPanel.ImageList;
				}
			}
		}

		/// <summary>
		/// The index of the image in the ImageList.
		/// </summary>
		[C1Description("InputGroupHeader.ImageIndex", "The index of the image in the ImageList.")]
		[DefaultValue(-1)]
		[TypeConverter(typeof(ImageIndexConverter))]
		[RelatedImageList("ImageList")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor))]
		[Localizable(true)]
		[C1Category("Appearance")]
		public int ImageIndex
		{
			get
			{
				return this.XInputGroupHeader.ImageIndex;
			}
			set
			{
				this.XInputGroupHeader.SetImageIndex(value);
			}
		}
		
		/// <summary>
		/// The image key in the ImageList.
		/// </summary>
		[C1Description("InputGroupHeader.ImageKey", "The image key in the ImageList.")]
		[DefaultValue("")]
		[TypeConverter(typeof(ImageKeyConverter))]
		[RelatedImageList("ImageList")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor))]
		[Localizable(true)]
		[C1Category("Appearance")]
		public string ImageKey
		{
			get
			{
				return this.XInputGroupHeader.ImageKey;
			}
			set
			{
				this.XInputGroupHeader.SetImageKey((value != null) ? value : String.Empty);
			}
		}

		/// <summary>
		/// The size of the image that will be displayed on the InputGroupHeader.
		/// </summary>
		[C1Description("InputGroupHeader.ImageSize", "The size of the image that will be displayed on the InputGroupHeader.")]
		[DefaultValue(typeof(Size), "-1, -1")]
		[Localizable(true)]
		[C1Category("Appearance")]
		public Size ImageSize
		{
			get
			{
				return this.XInputGroupHeader.ImageSize;
			}
			set
			{
				this.XInputGroupHeader.SetImageSize(value);
			}
		}
	
		/// <summary>
		/// The alignment of the image within the bounds specified by the ImageSize property.
		/// </summary>
		[C1Description("InputGroupHeader.ImageAlign", "The alignment of the image within the bounds specified by the ImageSize property.")]
		[DefaultValue(InputImageAlignment.MiddleCenter)]
		[Localizable(true)]
		[C1Category("Appearance")]
		public InputImageAlignment ImageAlign
		{
			get
			{
				return this.XInputGroupHeader.ImageAlignment;
			}
			set
			{
				this.XInputGroupHeader.SetImageAlignment(value);
			}
		}
	
		/// <summary>
		/// Specifies how the image will be scaled to fit within 'ImageSize'.
		/// </summary>
		[C1Description("InputGroupHeader.ImageScaling", "Specifies how the image will be scaled to fit within 'ImageSize'.")]
		[DefaultValue(InputImageScaling.Scale)]
		[Localizable(true)]
		[C1Category("Appearance")]
		public InputImageScaling ImageScaling
		{
			get
			{
				return this.XInputGroupHeader.ImageScaling;
			}
			set
			{
				this.XInputGroupHeader.SetImageScaling(value);
			}
		}
		
		/// <summary>
		/// The background color for the InputGroupHeader.
		/// </summary>
		[C1Description("InputGroupHeader.BackColor", "The background color for the InputGroupHeader.")]
		[C1Category("Appearance")]
		public Color BackColor
		{
			get
			{
				return this.XInputGroupHeader.BackColor;
			}
			set
			{
				this.XInputGroupHeader.SetBackColor(value);
			}
		}

		/// <summary>
		/// Indicates whether the value of the BackColor property should be persisted at design time.
		/// </summary>
		/// <returns>true if the backcolor should be persisted; otherwise false.</returns>
		protected bool ShouldSerializeBackColor()
		{
			return !this.BackColor.IsEmpty;
		}

		/// <summary>
		/// Resets the value of the BackColor property.
		/// </summary>
		protected void ResetBackColor()
		{
			this.BackColor = Color.Empty;
		}

		/// <summary>
		/// Indicates whether the group can be expanded/collapsed.
		/// </summary>
		[C1Description("InputGroupHeader.Collapsible", "Indicates whether the group can be expanded/collapsed.")]
		[DefaultValue(false)]
		[C1Category("Behavior")]
		public bool Collapsible
		{
			get
			{
				return this.XInputGroupHeader.IsCollapsible;
			}
			set
			{
				this.XInputGroupHeader.SetIsCollapsible(value);
			}
		}

		/// <summary>
		/// Indicates whether the group is in collapsed state.
		/// </summary>
		[C1Description("InputGroupHeader.Collapsed", "Indicates whether the group is in collapsed state.")]
		[DefaultValue(false)]
		[C1Category("Behavior")]
		public bool Collapsed
		{
			get
			{
				return this.XInputGroupHeader.IsCollapsed;
			}
			set
			{
				this.XInputGroupHeader.SetIsCollapsed(value);
			}
		}

		#endregion

		#region different overrides
		
		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Bindable(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object BoundValue
		{
			set
			{
			}
			get
			{
				return base.BoundValue;
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object DataSource
		{
			set
			{
			}
			get
			{
				return base.DataSource;
			}
		}
		
		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string DataField
		{
			set
			{
			}
			get
			{
				return base.DataField;
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool DisableOnNoData
		{
			set
			{
			}
			get
			{
				return base.DisableOnNoData;
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int ElementWidth
		{
			set
			{
			}
			get
			{
				return base.ElementWidth;
			}
		}
		
		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int Width
		{
			set
			{
			}
			get
			{
				return -1;
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override InputContentAlignment HorizontalAlign
		{
			set
			{
			}
			get
			{
				return base.HorizontalAlign;
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool TabStop
		{
			set
			{
			}
			get
			{
				return base.TabStop;
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[Localizable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override BreakType Break
		{
			set
			{
			}
			get
			{
				return base.Break;
			}
		}
		#endregion
		#region public events

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[C1Description("InputGroupHeader.BackColorChanged", "Fires when the BackColor property changes.")]
		[C1Category("PropertyChanged", "Property Changed")]
		public event EventHandler BackColorChanged;

		/// <summary>
		/// Raises the <see cref="E:BackColorChanged" /> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs" /> that contains the event data.</param>
		protected virtual void OnBackColorChanged(EventArgs e)
		{
			if (this.BackColorChanged != null)
			{
				this.BackColorChanged(this, e);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:BackColorChanged" /> event.
		/// </summary>
		internal void RaiseBackColorChanged()
		{
			if (!this.IsDisposed)
			{
				this.OnBackColorChanged(EventArgs.Empty);
			}
		}

		
		/// <summary>
		/// Fires when the <see cref="InputGroupHeader.Collapsed"/> property changes.
		/// </summary>
		[C1Description("InputGroupHeader.CollapsedChanged", "Fires when the Collapsed property changes.")]
		[C1Category("Behavior")]
		public event EventHandler CollapsedChanged;

		/// <summary>
		/// Raises the <see cref="E:CollapsedChanged" /> event.
		/// </summary>
		/// <param name="e">A <see cref="T:System.EventArgs" /> that contains the event data.</param>
		protected virtual void OnCollapsedChanged(EventArgs e)
		{
			if (this.CollapsedChanged != null)
			{
				this.CollapsedChanged(this, e);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:CollapsedChanged" /> event.
		/// </summary>
		internal void RaiseCollapsedChanged()
		{
			if (!this.IsDisposed)
			{
				this.OnCollapsedChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event CancelEventHandler Validating;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler Validated;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event KeyEventHandler KeyDown;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event KeyPressEventHandler KeyPress;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event KeyEventHandler KeyUp;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler GotFocus;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler LostFocus;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler BoundValueChanged;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler ChangeCommitted;

		/// <summary>
		/// See InputComponent.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new event EventHandler ChangeCanceled;

		#endregion
		#region implementation

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputGroupHeader;
		}

		/// <summary>
		/// Indicates whether binding events should be attached.
		/// always return false
		/// </summary>
		internal override bool ShouldAttachBindingEvents
		{
			get
			{
				return false;
			}
		}

		internal override bool HorizontallySizable
		{
			get
			{
				return false;
			}
		}
		
		protected override InputContentAlignment NotSetVerticalAlign
		{
			get
			{
				return InputContentAlignment.Near;
			}
		}

		private GroupHeaderElement XInputGroupHeader
		{
			get
			{
				return (GroupHeaderElement)XInputElement;
			}
		}
		
		#endregion
	}
}
