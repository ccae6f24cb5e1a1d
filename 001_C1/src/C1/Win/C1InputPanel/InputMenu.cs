/*
 * Defines a drop-down menu component for the input panel that owns a collection of child input
 * components and stores its label, image and ellipsis settings in a MenuItemElement. The public
 * properties read and write that element directly rather than keeping copies in fields. Load and
 * WriteSettings turn the same attributes into and out of XML with matching defaults, then recurse
 * into each child item. Data-binding properties and events inherited from the base are hidden and
 * made inert, because a menu carries no bound value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.Drawing;
using System.Drawing.Design;
using Overlay.Framework;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Represents a menu that can be placed on a <see cref="C1.Win.C1InputPanel.C1InputPanel"/> control.
    /// </summary>
	[DefaultEvent("DropDown")]
	public class InputMenu : InputDropDown, IChangeNotifier
	{
		/// <summary>
		/// Child components shown in the menu; created by CreateCollection and returned both by
		/// Items and by GetComponents.
		/// </summary>
		InputComponentCollection _items;
		/// <summary>
		/// Backing delegates for the hidden events below, updated only through the lock-free
		/// accessors.
		/// </summary>
		EventHandler _boundValueChanged;
		EventHandler _changeCommitted;
		EventHandler _changeCanceled;

		///<summary>
		///Initializes a new instance of the <see cref="C1.Win.C1InputPanel.InputMenu"/> class.
		///</summary>
		public InputMenu()
        {
        }

		/// <summary>
		/// The element must be a MenuItemElement, because XInputMenu casts XInputElement to that
		/// type on every property access.
		/// </summary>
		internal override void CreateElement()
		{
			XInputElement = new MenuItemElement( this );
		}

		internal override void CreateCollection()
		{
			_items = new InputComponentCollection(this);
		}

		/// <summary>
		/// Empties the child collection outside the designer, with no change notifications raised.
		/// </summary>
		internal override void ClearCollection()
		{
			_items.Clear(true);
		}

		/// <summary>
		/// Clears nested menus depth-first before this menu's own list, so each child raises its
		/// own designer notifications first.
		/// </summary>
		internal override void ClearCollectionOnDesignSurface(IComponentChangeService changeService)
		{
			foreach (InputComponent item in Items)
			{
				item.ClearCollectionOnDesignSurface(changeService);
			}

			// Wrapping the clear in OnComponentChanging and OnComponentChanged lets the designer
			// record the change to Items, for example for undo and code serialization.
			PropertyDescriptor propDesc = TypeDescriptor.GetProperties(this)["Items"];
			changeService.OnComponentChanging(this, propDesc);
			_items.Clear(true);
			changeService.OnComponentChanged(this, propDesc, null, null);
		}

		/// <summary>
		/// Gives a menu that was just added through the collection editor a visible default image
		/// and a localized caption.
		/// </summary>
		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			// default image
			this.Image = InputUtil.GetDefaultImage();

			// default text
			this.Text = Strings.Misc.Menu;
		}

		internal override InputComponentCollection GetComponents()
		{
			return _items;
		}

		/// <summary>
		/// Returns the rendered item list held by the element, as opposed to the component
		/// collection returned by GetComponents.
		/// </summary>
		internal override ItemList GetElements()
		{
			return this.XInputMenu.Items.GetItems();
		}

		/// <summary>
		/// The item types offered by the collection editor when adding to a menu; a menu may
		/// contain nested menus and split buttons.
		/// </summary>
		internal override NewItemType[] GetEditorNewTypes() 
		{
			return new NewItemType[] { 
				NewItemType.InputGroupHeader,
				NewItemType.InputButton,
				NewItemType.InputMenu,
				NewItemType.InputSeparator,
				NewItemType.InputSplitButton };
		}

        /// <summary>
        /// Index into the array from GetEditorNewTypes, so 1 preselects InputButton.
        /// </summary>
        internal override int GetDefaultNewTypeIndex() 
		{
            return 1;
        }

        internal override string GetEditorCaption() 
		{
            return Strings.Misc.MenuCollectionEditor;
        }

        /// <summary>
        /// Reads one menu node; each attribute that is absent falls back to the same default that
        /// WriteSettings leaves out or passes as the default.
        /// </summary>
        internal override void Load(System.Xml.XmlNode node) 
		{
            // Clearing first means that loading twice replaces the items instead of adding
            // duplicates.
            _items.Clear(true);
            this.ReadAttributes(node, PanelFlags.NoDisableOnNoData);
            AutoEllipsis = InputUtil.Read(node, "autoEllipsis", true);
			TypeConverter converter;
			converter = TypeDescriptor.GetConverter(typeof(Size));
			// The default "-1, -1" is parsed with the invariant culture into Size(-1, -1),
			// matching the property's DefaultValue.
			string strImageSize = InputUtil.Read(node, "imageSize", "-1, -1");
			ImageSize = (Size)converter.ConvertFromString(null, CultureInfo.InvariantCulture, strImageSize);
			// The same string variable is reused for the alignment and scaling attributes; an
			// empty result selects MiddleCenter or Scale.
			strImageSize = InputUtil.Read(node, "imageAlign", string.Empty);
			if (strImageSize.Length > 0)
				ImageAlign = (InputImageAlignment)Enum.Parse(typeof(InputImageAlignment), strImageSize);
			else
				ImageAlign = InputImageAlignment.MiddleCenter;
			strImageSize = InputUtil.Read(node, "imageScaling", string.Empty);
			if (strImageSize.Length > 0)
				ImageScaling = (InputImageScaling)Enum.Parse(typeof(InputImageScaling), strImageSize);
			else
				ImageScaling = InputImageScaling.Scale;
			ImageIndex = InputUtil.Read(node, "imageIndex", -1);
			ImageKey = InputUtil.Read(node, "imageKey", string.Empty);
			Image = InputUtil.ReadImage(node, "image");
            // Only element children become items, so comments, whitespace and text nodes inside
            // the menu node are skipped.
            foreach (System.Xml.XmlNode n in node.ChildNodes)
            {
                if (n.NodeType == System.Xml.XmlNodeType.Element)
                {
					// The item is added to this menu before its own Load runs, so it already
					// belongs to the collection while its settings and any nested items are read.
					InputComponent item = InputComponent.CreateComponent(n);
                    _items.Add(item);
                    item.Load(n);
                }
            }
        }

		internal override void Save(System.Xml.XmlWriter writer)
		{
			writer.WriteStartElement("menu");
			WriteSettings(writer);
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes attributes first and child items after them, because XmlWriter only accepts
		/// attributes before an element's content.
		/// </summary>
		internal void WriteSettings(System.Xml.XmlWriter writer) 
		{
            WriteAttributes(writer, PanelFlags.NoDisableOnNoData);
			// autoEllipsis

            InputUtil.Write(writer, "autoEllipsis", AutoEllipsis, true);
			TypeConverter converter;
			// Write the image size.
			converter = TypeDescriptor.GetConverter(typeof(Size));
			// Uses the invariant culture so the saved text parses back in Load whatever the
			// current culture is.
			string strImageSize = converter.ConvertToString(null, CultureInfo.InvariantCulture, ImageSize);
			InputUtil.Write(writer, "imageSize", strImageSize, "-1, -1");
			// Alignment and scaling are written only when they differ from the defaults that Load
			// assumes when the attribute is absent.
			if (ImageAlign != InputImageAlignment.MiddleCenter)
				writer.WriteAttributeString("imageAlign", ImageAlign.ToString());
			if (ImageScaling != InputImageScaling.Scale)
				writer.WriteAttributeString("imageScaling", ImageScaling.ToString());
			InputUtil.Write(writer, "imageIndex", ImageIndex, -1);
			InputUtil.Write(writer, "imageKey", ImageKey, string.Empty);
			InputUtil.WriteImage(writer, "image", Image);

			// Each child writes its own element, nested inside this menu's element.
			foreach (InputComponent item in Items)
            {
                item.Save(writer);
            }
		}

        /// <summary>
        /// Gets a collection containing the items in this menu.
        /// </summary>
        [
        C1Description("InputMenu.Items", "Collection of items in this InputMenu."),
        C1Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
        public InputComponentCollection Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Designer convention: Items is serialized only when the menu holds at least one item.
        /// </summary>
        protected bool ShouldSerializeItems()
        {
            return _items.Count > 0;
        }

        [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public override string Text
        {
            get
            {
                return XInputMenu.LabelText();
            }
            // Null is stored as an empty string, and TextChanged is raised only when the stored
            // label actually changes.
            set
            {
                if (value == null)
                    value = string.Empty;

                if (Text != value)
                {
                    XInputMenu.SetLabelText(value);
					RaiseTextChanged();
                }
            }
        }

        /// <summary>
        /// Determines whether an ellipsis (...) appears in a text (that is too long to fit in the menu)
        /// to indicate that the text is longer than the menu displays.
        /// </summary>
        [
        DefaultValue(true),
		C1Description("InputMenu.AutoEllipsis", "Enables the automatic handling of text that extends beyond the width of the component."),
		C1Category("Behavior")
		]
        public bool AutoEllipsis
        {
            get { return XInputMenu.IsAutoEllipsis(); }
            // Changing the flag repaints the owning panel when there is one; a menu not yet on a
            // panel only updates its element.
            set
            {
                if (AutoEllipsis != value)
                {
                    XInputMenu.SetAutoEllipsis(value);
                    C1InputPanel panel = InputPanel;
                    if (panel != null)
                        panel.Invalidate();
                }
            }
        }
        
		/// <summary>
		/// Gets or sets the image that is displayed on the menu.
		/// </summary>
		[
		C1Description("InputMenu.Image", "The image associated with the menu."), 
		C1Category("Appearance"),
		DefaultValue(null),
		Localizable(true),
		Bindable(true)
		]
		public Image Image
		{
			get
			{
				return XInputMenu.Image();
			}
			set
            {
                XInputMenu.SetImage(value);
            }
		}

		/// <summary>
		/// Gets the <see cref="System.Windows.Forms.ImageList"/> that contains the images displayed on the menu.
		/// </summary>
		[
		EditorBrowsable(EditorBrowsableState.Never),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
        public ImageList ImageList
        {
            // The image list comes from the owning panel, so ImageIndex and ImageKey have nothing
            // to resolve against until the menu is placed on a panel.
            get
            {
				if (InputPanel == null)
					return null;
				else
					return InputPanel.ImageList;
            }
        }

		/// <summary>
		/// Gets or sets the index of the image that is displayed on the menu item.
		/// </summary>
		[
        TypeConverter(typeof(System.Windows.Forms.ImageIndexConverter)),
		RelatedImageList("ImageList"),
        Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
		C1Description("InputMenu.ImageIndex", "The index of the image in the ImageList."), 
		C1Category("Appearance"),
		DefaultValue(-1),
		Localizable(true),
		RefreshProperties(RefreshProperties.Repaint)
		]
        public int ImageIndex
        {
            get
            {
                return XInputMenu.ImageIndex();
            }
            set
            {
                XInputMenu.SetImageIndex(value);
            }
        }

		/// <summary>
		/// Gets or sets the key representing the image that is displayed on the menu item.
		/// </summary>
		[
		TypeConverter(typeof(System.Windows.Forms.ImageKeyConverter)),
		RelatedImageList("ImageList"),
		Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor)),
		C1Description("InputMenu.ImageKey", "The image key in the ImageList."), 
		C1Category("Appearance"),
		DefaultValue(""),
		Localizable(true),
		RefreshProperties(RefreshProperties.Repaint)
		]
        public string ImageKey
        {
            get
            {
                return XInputMenu.ImageKey();
            }
            // A null key is stored as an empty string, which matches the DefaultValue of "" and
            // the default that Load reads.
            set
            {
                XInputMenu.SetImageKey((value == null) ? string.Empty : value);
            }
        }

		/// <summary>
		/// Gets or sets the size of the image being displayed on the menu.
		/// </summary>
		[
		C1Description("InputMenu.ImageSize", "The size of the image that will be displayed on the menu button."),
		C1Category("Appearance"),
		DefaultValue(typeof(Size), "-1, -1"),
		Localizable(true),
		]
		public Size ImageSize
		{
			// Size(-1, -1) is the default and the value written as "-1, -1" in XML.
			get { return XInputMenu.ImageSizeValue(); }
			set { XInputMenu.SetImageSize(value); }
		}

		/// <summary>
		/// Gets or sets the alignment for the image being displayed on the menu.
		/// </summary>
		[
		C1Description("InputMenu.ImageAlign", "The alignment of the image within the bounds specified by the ImageSize property."),
		C1Category("Appearance"),
		DefaultValue(InputImageAlignment.MiddleCenter),
		Localizable(true)
		]
		public InputImageAlignment ImageAlign
		{
			get { return XInputMenu.ImageAlignmentValue(); }
			set { XInputMenu.SetImageAlignment(value); }
		}
		
		/// <summary>
		/// Gets or sets how the image being displayed on the menu will be scaled.
		/// </summary>
		[
		C1Description("InputMenu.ImageScaling", "Specifies how the image will be scaled to fit within 'ImageSize'."),
		C1Category("Appearance"),
		DefaultValue(InputImageScaling.Scale),
		Localizable(true)
		]
		public InputImageScaling ImageScaling
		{
			get { return XInputMenu.ImageScalingValue(); }
			set { XInputMenu.SetImageScaling(value); }
		}

        #region Unbindable properties
        [
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Bindable(false), 
        Browsable(false)
        ]
        public override object BoundValue
        {
            // The getter returns the base value, but the empty setter ignores assignments, so a
            // menu cannot be given a bound value.
            get { return base.BoundValue; }
            set { }
        }

        [
        EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)
        ]
        public override object DataSource
        {
            // As with BoundValue, assignments are ignored and the property is hidden from the
            // property grid and IntelliSense.
            get { return base.DataSource; }

            set { }
        }

        [
        EditorBrowsable(EditorBrowsableState.Never),
        Browsable(false)
        ]
        public override string DataField
        {
            get { return base.DataField; }
            set { }
        }

        [
        EditorBrowsable(EditorBrowsableState.Never),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public override bool DisableOnNoData
        {
            // Serialization uses PanelFlags.NoDisableOnNoData, and this setter also ignores
            // assignments.
            get { return base.DisableOnNoData; }
            set { }
        }
        #endregion Unbindable properties

        #region Unbindable events
        [
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		]
		public event EventHandler BoundValueChanged
		{
			// The add and remove accessors use a compare-and-swap loop: they read the current
			// delegate, build the combined one and retry if another thread replaced the field in
			// the meantime.
			add
			{
				EventHandler prev;
				EventHandler next;
				do
				{
					prev = _boundValueChanged;
					next = (EventHandler)Delegate.Combine(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _boundValueChanged, next, prev) != prev);
			}
			remove
			{
				EventHandler prev;
				EventHandler next;
				do
				{
					prev = _boundValueChanged;
					next = (EventHandler)Delegate.Remove(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _boundValueChanged, next, prev) != prev);
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		]
		public event EventHandler ChangeCommitted
		{
			// Same lock-free subscription pattern as BoundValueChanged, applied to
			// _changeCommitted.
			add
			{
				EventHandler prev;
				EventHandler next;
				do
				{
					prev = _changeCommitted;
					next = (EventHandler)Delegate.Combine(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _changeCommitted, next, prev) != prev);
			}
			remove
			{
				EventHandler prev;
				EventHandler next;
				do
				{
					prev = _changeCommitted;
					next = (EventHandler)Delegate.Remove(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _changeCommitted, next, prev) != prev);
			}
		}

		[
		EditorBrowsable(EditorBrowsableState.Never),
		Browsable(false), 
		]
		public event EventHandler ChangeCanceled
		{
			// Same lock-free subscription pattern, applied to _changeCanceled.
			add
			{
				EventHandler prev;
				EventHandler next;
				do
				{
					prev = _changeCanceled;
					next = (EventHandler)Delegate.Combine(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _changeCanceled, next, prev) != prev);
			}
			remove
			{
				EventHandler prev;
				EventHandler next;
				do
				{
					prev = _changeCanceled;
					next = (EventHandler)Delegate.Remove(prev, value);
				} while (System.Threading.Interlocked.CompareExchange(ref _changeCanceled, next, prev) != prev);
			}
		}

		#endregion Unbindable Events

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputMenu;
		}

		/// <summary>
		/// Returning false tells the base class not to hook binding events for a menu.
		/// </summary>
		internal override bool ShouldAttachBindingEvents
		{
			get { return false; }
		}

		/// <summary>
		/// The cast succeeds once CreateElement has assigned a MenuItemElement; every property in
		/// this class depends on it.
		/// </summary>
		internal MenuItemElement XInputMenu
		{
			get { return (MenuItemElement)this.XInputElement; }
		}
	}
}
