/*
 * A combo-box component for an input panel that either holds its own list of option components or
 * mirrors a bound list through a CurrencyManager. Setting DataSource, DisplayMember or
 * ValueMember, a binding-context change, or the source's Initialized or Disposed event all lead to
 * SetDataConnection. That method resolves the display and value property descriptors, moves the
 * ListChanged and PositionChanged subscriptions to the new manager, and calls SyncItemsWithList.
 * SyncItemsWithList flags the element's list as changed, and RebuildItemsFromList then regenerates
 * one InputOption per row. Selection is held by the underlying ComboBoxElement and mapped back to
 * list rows, and CheckSelectedValueChanged writes value changes through a "SelectedValue" binding.
 * Load and Save round-trip the settings as XML attributes, omitting defaults, followed by one
 * child element per item.
 */
namespace C1.Win.C1InputPanel
{
   using System;
   using System.Windows.Forms;
   using System.Collections;
   using System.ComponentModel;
   using System.ComponentModel.Design.Serialization;
   using System.Xml;
   using C1.Win.C1InputPanel.Localization;
   using System.Globalization;
   using System.ComponentModel.Design;
   using System.Threading;
    
   /// <summary>
   /// Similar to a normal combo box, but has various extensions + is culture aware.
   /// </summary>
   [DefaultEvent("ChangeCommitted")]
   public class InputComboBox : InputDropDown
   {
      /// <summary>
      /// 	Creates an instance of the <see cref="C1.Win.C1InputPanel.InputComboBox"/> class.
      /// </summary>
      /// <seealso cref="C1.Win.C1InputPanel.InputComboBox"/>
      public InputComboBox() : base()
		{
		}
		
   	  /// <summary>
   	  /// Creates the ComboBoxElement that backs this component. XInputComboBox casts XInputElement
   	  /// to that type, so every property below depends on the element created here.
   	  /// </summary>
   	  internal override void CreateElement()
   	  {
		  XInputElement = new ComboBoxElement( this );
		  
		  // The starting width of 100 matches DefaultElementWidth and DefaultWidth further down.
		  this.XInputElement.SetSelectionLength( 100 );
		  this.XInputElement.SetWidth( 100 );
      }
      
      /// <summary>
      /// The item collection is given a reference back to this combo box.
      /// </summary>
      internal override void CreateCollection()
      {
      	this.items = new InputComboBoxItemCollection( this );
      }     
      
      internal override void ClearCollection()
      {
      	// Passes true to Clear, unlike RebuildItemsFromList, which calls the overload with no
      	// argument.
      	this.items.Clear( true );
      }
      
      /// <summary>
      /// Design-time clearing. Each child first clears its own design-surface state. The Items
      /// change is then wrapped in OnComponentChanging and OnComponentChanged, so the designer's
      /// change service records it as a change to this component.
      /// </summary>
      internal override void ClearCollectionOnDesignSurface( IComponentChangeService changeService )
      {
         foreach( InputComponent c in this.items )
   	 	 {
   	 	 	c.ClearCollectionOnDesignSurface( changeService );
   	 	 }
   	 	 
   	 	 // Looks up the "Items" property descriptor by exact name (ignoreCase is false) so the
   	 	 // change notifications name the right property.
   	 	 PropertyDescriptor pd = TypeDescriptor.GetProperties( this ).Find( "Items", false );
   	 	 changeService.OnComponentChanging( this, pd );
		 this.items.Clear( true );
		 changeService.OnComponentChanged( this, pd, null, null );
      }
      
      internal override InputComponentCollection GetComponents()
   	  {
   	  	return this.items;
   	  }
   	  
      internal override Overlay.Framework.ItemList GetElements()
   	  {
   	  	// Returns the visual items held by the element's drop-down host, not the component
   	  	// collection returned by GetComponents.
   	  	return this.XInputComboBox.GetDropDownHost().GetItems();
   	  }
   	  
   	  internal override NewItemType[] GetEditorNewTypes()
   	  {
   	  	// The collection editor offers group headers and options. GetDefaultNewTypeIndex returns
   	  	// 1, which selects InputOption from this array.
   	  	return new NewItemType[]{NewItemType.InputGroupHeader, NewItemType.InputOption};
   	  }
   	  
      internal override int GetDefaultNewTypeIndex()
   	  {
   		return 1;
   	  }
   	  	
   	  internal override String GetEditorCaption()
   	  {
   		return Strings.Misc.ComboBoxCollectionEditor;
   	  }
   	  	   
   	  /// <summary>
   	  /// Clears existing items first so a reload replaces the contents instead of appending to
   	  /// them. Enum.Parse throws ArgumentException for a name that is not a member of the enum.
   	  /// </summary>
   	  internal override void Load( XmlNode node )
	  {
		this.items.Clear( true );
   		base.ReadAttributes( node, PanelFlags.None );
		
		// A missing or empty attribute falls back to DropDown, the same value that Save leaves
		// out. The two methods must agree on defaults, or omitted attributes would come back as
		// different values.
		string dropDownStyle = C1.Win.C1InputPanel.InputUtil.Read( node, "dropDownStyle", "");
   		if(dropDownStyle.Length > 0)
   		{
   			this.DropDownStyle = (InputComboBoxStyle) Enum.Parse( typeof(InputComboBoxStyle), dropDownStyle );
   		}
   		else
   		{
   			this.DropDownStyle = InputComboBoxStyle.DropDown;
   		}
   		
   		string autoCompleteMode = C1.Win.C1InputPanel.InputUtil.Read( node, "autoCompleteMode", "");
   		if(autoCompleteMode.Length > 0)
   		{
   			this.AutoCompleteMode = (InputAutoCompleteMode) Enum.Parse( typeof(InputAutoCompleteMode), autoCompleteMode );
   		}
   		else
   		{
   			this.AutoCompleteMode = InputAutoCompleteMode.Append;
   		}
   		
   		// These fallbacks (true, 250, 8, false, false, true, false) are the same defaults
   		// InputUtil.Write compares against in Save. Changing a default on one side only would
   		// change how values round-trip.
   		this.AutoEllipsis = C1.Win.C1InputPanel.InputUtil.Read( node, "autoEllipsis", true );
   		this.MaxLength = C1.Win.C1InputPanel.InputUtil.Read( node, "maxLength", 250 );
   		this.MaxDropDownItems = C1.Win.C1InputPanel.InputUtil.Read( node, "maxDropDownItems", 8 );

		this.GripHandleVisible = C1.Win.C1InputPanel.InputUtil.Read( node, "gripHandleVisible", false );
		this.FormattingEnabled = C1.Win.C1InputPanel.InputUtil.Read( node, "formattingEnabled", false );
		this.UpdateListPosition = C1.Win.C1InputPanel.InputUtil.Read( node, "updateListPosition", true );
		         
		// Goes through the ReadOnly setter, which calls UpdateReadOnly only when the value
		// actually changes.
		this.ReadOnly = C1.Win.C1InputPanel.InputUtil.Read( node, "readOnly", false );
         
        string textAlign = C1.Win.C1InputPanel.InputUtil.Read( node, "textAlign", "");
   		if(textAlign.Length > 0)
   		{
   			this.TextAlign = (HorizontalAlignment)Enum.Parse( typeof(HorizontalAlignment), textAlign );
   		}
   		else
   		{
   			this.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
   		}
         
         this.CueBanner = C1.Win.C1InputPanel.InputUtil.Read( node, "cueBanner", "" );
         // An empty attribute is handled like a missing one and resets the message to
         // InputPanelDefaults.ValueOutOfScopeText.
         string mismatchValueErrorText = C1.Win.C1InputPanel.InputUtil.Read( node, "mismatchValueErrorText", "");
   		if(mismatchValueErrorText.Length > 0)
   		{
   			this.MismatchValueErrorText = mismatchValueErrorText;
   		}
   		else
   		{
   			this.ResetMismatchValueErrorText();
   		}
         


      	// Only element nodes become items; text, whitespace and comment nodes are skipped. Each
      	// component is added to the collection before its own Load runs, and document order
      	// becomes item order.
      	foreach( XmlNode clone in node.ChildNodes )
		{
			if( clone.NodeType == XmlNodeType.Element )
			{
		    	InputComponent component = C1.Win.C1InputPanel.InputComponent.CreateComponent( clone );
	    		this.items.Add( component );
	    		component.Load( clone );
			}
		}
   	  }
   	  
   	  /// <summary>
   	  /// Writes a "comboBox" element. Enum and text attributes are written only when they differ
   	  /// from the defaults that Load assumes.
   	  /// </summary>
   	  internal override void Save( XmlWriter writer )
   	  {
		 writer.WriteStartElement( "comboBox" );
		 base.WriteAttributes( writer, PanelFlags.None );
		 if( this.DropDownStyle != InputComboBoxStyle.DropDown )
		 {
		 	writer.WriteAttributeString( "dropDownStyle", this.DropDownStyle.ToString() );
		 }
		 
		 if( this.AutoCompleteMode != InputAutoCompleteMode.Append )
		 {
		 	writer.WriteAttributeString( "autoCompleteMode", this.AutoCompleteMode.ToString() );
		 }
		 
		 InputUtil.Write( writer, "autoEllipsis", this.AutoEllipsis, true );
		 InputUtil.Write( writer, "maxLength", this.MaxLength, 250 );
		 InputUtil.Write( writer, "maxDropDownItems", this.MaxDropDownItems, 8 );

 		 InputUtil.Write( writer, "gripHandleVisible", this.GripHandleVisible, false );
		 InputUtil.Write( writer, "formattingEnabled", this.FormattingEnabled, false );
		 InputUtil.Write( writer, "updateListPosition", this.UpdateListPosition, true );
		 
		 InputUtil.Write( writer, "readOnly", this.ReadOnly, false );

		 if( this.TextAlign != System.Windows.Forms.HorizontalAlignment.Left )
		 {
		 	writer.WriteAttributeString( "textAlign", this.TextAlign.ToString() );
		 }

		 InputUtil.Write( writer, "cueBanner", this.CueBanner, "" );
		 // Skips the attribute while the message still equals
		 // InputPanelDefaults.ValueOutOfScopeText, matching the reset Load performs when the
		 // attribute is absent.
		 if( this.ShouldSerializeMismatchValueErrorText() )
		 {
		 	writer.WriteAttributeString( "mismatchValueErrorText", this.MismatchValueErrorText );
		 }

      	 // Items are written in index order as child elements, and Load reads them back in the
      	 // same order.
      	 for( int i = 0; i < this.items.Count; ++i )
      	 {
   	 		this.items[i].Save( writer );
      	 }    
      	 writer.WriteEndElement();
   	  }
   	  
	  /// <summary>
	  /// Gets or sets the data source for this <see cref="C1.Win.C1InputPanel.InputComboBox"/>.
	  /// </summary>
	  /// <value>
	  /// The <see cref="System.Object"/> representing the data source. The default is null.
	  /// </value>
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	  [C1Description( "InputComboBox.DataSource", "The data source object for the InputComboBox.")]
	  public override object DataSource
	  {
		get
		{
		  return base.boundDataSource;
		}

		set
		{
		  // Only null, IList or IListSource is accepted. Anything else throws before any binding
		  // state is touched.
		  if (value != null && !(value is IList) && !(value is IListSource))
		  {
		    throw new ApplicationException(Strings.Misc.UnsupportedDataSource);
		  }

		  // Assigning an equal source is a no-op. Otherwise SetDataConnection keeps the current
		  // display member and re-resolves all descriptors against the new source.
		  if (!object.Equals(base.boundDataSource, value))
		  {
		    this.SetDataConnection(value, this.displayMember, false);
		  }
		}
	  }

	  [C1Category("Data")]
	  [DefaultValue("")]
	  [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
	  [C1Description( "InputComboBox.DisplayMember", "The property to display for this InputComboBox.")]
	  public string DisplayMember
	  {
		get
		{
		  return this.displayMember.BindingMember;
		}

		set
		{
		  // Null is normalised to an empty string, so null and "" both mean that no display member
		  // is set.
		  if (value == null)
		  {
		    value = string.Empty;
		  }

		  if (this.displayMember.BindingMember != value)
		  {
		    // The new name goes through SetDataConnection, which re-resolves both the display and
		    // the value descriptor and raises DisplayMemberChanged.
		    this.SetDataConnection(base.boundDataSource, new BindingMemberInfo(value), false);
		  }
		}
	  }

	  [DefaultValue("")]
	  [C1Category("Data")]
	  [C1Description( "InputComboBox.ValueMember", "The property to use as the actual value for the items in the InputComboBox.")]
	  [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
	  public string ValueMember
	  {
		get
		{
		  return valueMember.BindingMember;
		}

		set
		{
		  if (value == null)
		  {
		    value = string.Empty;
		  }

		  if (valueMember.BindingMember != value)
		  {
		    // The old descriptor is kept in prev so that change events below fire only when the
		    // resolved descriptor differs, not merely when the name changes.
		    valueMember = new BindingMemberInfo(value);
		    var prev = valueProperty;
		    this.valueProperty = null;
		    // With no display member, the value member is passed to SetDataConnection as the
		    // display member. For example, setting ValueMember to "Id" while DisplayMember is ""
		    // makes DisplayMember "Id" as well and raises DisplayMemberChanged.
		    if (this.displayMember.BindingMember.Length == 0)
		    {
		      this.SetDataConnection(this.boundDataSource, valueMember, false);
		    }
		    else if( this.dataManager != null && value.Length > 0 )
		    {
			  // The value descriptor is resolved only when the value and display members share a
			  // BindingPath. "Orders.Name" and "Orders.Id" share the path "Orders". "Name" and
			  // "Orders.Id" do not, so the value member is cleared.
			  if( this.valueMember.BindingPath == this.displayMember.BindingPath )
			  {
		        foreach ( PropertyDescriptor dp in this.dataManager.GetItemProperties() )
			    {
			      // Properties whose type implements IList are child lists and are never accepted
			      // as the value property.
			      if( !(typeof(System.Collections.IList).IsAssignableFrom(dp.PropertyType)) && dp.Name == this.valueMember.BindingField )
			      {
				    this.valueProperty = dp;
				    break;
		          }
		        }
			  }
		      // This reset happens only inside this branch. Without a data manager, the name is
		      // kept and valueProperty stays null.
		      if( this.valueProperty == null )
		      {
		      	this.valueMember = new BindingMemberInfo( "" );
		      }
		    }

			// NotifyValueMemberChanged resets lastSelectedValue to DBNull, and the next line
			// immediately stores the current value instead. CheckSelectedValueChanged then
			// compares against the new mapping.
			if( valueProperty != prev )
			{
		    	this.NotifyValueMemberChanged();
		        this.lastSelectedValue = this.SelectedValue;
	    		this.NotifySelectedValueChanged();
			}
		  }
		}
	  }

	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  [Bindable(true)]
	  [Browsable(false)]
	  public object SelectedValue
	  {
		get
		{
		  // Non-null only while CheckSelectedValueChanged is inside binding.WriteValue. The
		  // binding then reads back exactly the value being written.
		  if( this.writingSelectedValue != null )
		  {
		    return this.writingSelectedValue;
		  }

		  // Unbound, the result is null. Bound with nothing selected, it is DBNull.Value. Bound
		  // with a selection, it is the row, or the value property of that row. For a bound list
		  // ["a","b"] with no value member and index 1, the result is "b".
		  object value = null;
		  if( this.HasDataManager )
		  {
		    int selectedIndex = this.SelectedIndex;
		    if( selectedIndex >= 0 )
		    {
		      value = this.dataManager.List[selectedIndex];
   		      if( this.valueProperty != null )
			  {
				  value = valueProperty.GetValue( value );
			  }
		    }
		    else
		    {
		      value = System.DBNull.Value;
		    }
		  }
		  return value;
		}
		set
		{
		  // The flag tells CheckSelectedValueChanged not to write back to the SelectedValue
		  // binding while the change comes from this setter.
		  this.settingSelectedValue = true;
		  this.SelectValue( value );
		  this.settingSelectedValue = false;
		}
	  }

	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  [Bindable(true)]
	  [Browsable(false)]
	  public object SelectedItem
	  {
		get
		{
			object retValue = null;
			// Unbound, the selected item is the InputOption itself. Bound, it is the list row at
			// SelectedIndex, or null when nothing is selected.
			if( !this.HasDataManager )
			{
				retValue = this.SelectedOption;
			}
			else
			{
				int selectedIndex = this.SelectedIndex;
			    if( selectedIndex >= 0 )
			    {
			      retValue = this.dataManager.List[selectedIndex];
			    }
			}
			return retValue;
		}
		set
		{
		  // Null clears the selection. Unbound, only InputOption values are accepted. Bound, the
		  // value is located with IList.IndexOf. Anything not found leaves the selection
		  // unchanged.
		  if( value == null )
		  {
		    this.SelectedIndex = -1;
		  }
		  else
		  {
			  if( !this.HasDataManager )
			  {
				  InputOption option = value as InputOption;
				  if( option != null )
				  {
					  this.SelectedOption = option;
				  }
			  }
			  else
			  {
				  int index = this.dataManager.List.IndexOf( value );
				  if( index >= 0 )
				  {
				    this.SelectedIndex = index;
				  }
			  }
		  }
		}
	  }

	  [C1Category("Data")]
	  [DefaultValue(false)]
	  [C1Description( "InputComboBox.FormattingEnabled", "Indicates whether formatting is applied to the DisplayMember property of the InputComboBox.")]
	  public bool FormattingEnabled
	  {
		get
		{
		  return this.XInputComboBox.IsFormattingEnabled();
		}

		set
		{
		  // Formatting changes the text GetItemText produces through the Format event, so the
		  // items are compared with the list again.
		  if (this.XInputComboBox.IsFormattingEnabled() != value)
		  {
		    this.XInputComboBox.SetFormattingEnabled( value );
		    this.SyncItemsWithList();
		    this.NotifyFormattingEnabledChanged();
		  }
		}
	  }

	  /// <summary>
	  /// Gets or sets a value that specifies whether to update the 
	  /// corresponding row in the underlying List once the user has 
	  /// accepted the change to the text.
	  /// </summary>
	  /// <value>
	  /// True to update the list, false otherwise. The default is true.
	  /// </value>		
	  [C1Category("Data")]
	  [C1Description( "InputComboBox.UpdateListPosition", "Indicates whether the Position property of the underlying CurrencyManager should be updated when the SelectedIndex changes." )]
	  [DefaultValue(true)]
	  public bool UpdateListPosition
	  {
		get
		{
		  return this.XInputComboBox.IsUpdateListPosition();
		}

		set
		{
		  if (this.XInputComboBox.IsUpdateListPosition() != value)
		  {
            this.XInputComboBox.SetUpdateListPosition( value );
		    // Enabling position tracking immediately pushes the current SelectedIndex into the
		    // currency manager.
		    this.SyncListPosition();
		  }
		}
	  }

	  internal bool HasDataManager
	  {
		get
		{
		  return this.dataManager != null;
		}
	  }

	  internal bool UseDataMapping
	  {
		get
		{
		  // Text uses row text only when both the display and value descriptors are resolved.
		  return( this.HasDataManager && this.valueProperty != null && this.displayProperty != null );
		}
	  }

	  internal override void OnBindingContextChanged()
	  {
		base.OnBindingContextChanged();
		// Forces reconnection even when the source and member are unchanged, because the currency
		// manager comes from the binding context.
		this.SetDataConnection(base.boundDataSource, this.displayMember, true);
	  }

	  internal override void UpdateDataSource(object dataSource, object prevDataSource)
	  {
		// Follows the new source only when this combo box is still bound to the previous one. A
		// source assigned directly is left in place.
		if (base.boundDataSource == prevDataSource)
		{
		  this.DataSource = dataSource;
		}

		base.UpdateDataSource(dataSource, prevDataSource);
	  }

	  internal override Binding GetDataBinding(ControlBindingsCollection dataBindings)
	  {
		// Binding lookup priority is Text, then SelectedValue, then SelectedIndex. The first one
		// present is returned, or null if none is.
		Binding binding = dataBindings["Text"];
		if (binding == null)
		{
		  binding = dataBindings["SelectedValue"];
		}

		if (binding == null)
		{
		  binding = dataBindings["SelectedIndex"];
		}

		return binding;
	  }

	  private void SetDataConnection(object dataSource, BindingMemberInfo newDisplayMember, bool force)
	  {
		// Re-entrancy guard. Notifications and selection changes raised inside this method can
		// reach the DataSource or DisplayMember setters again, and those nested calls return
		// immediately.
		if (this.inSetDataConnection)
		{
		  return;
		}

		bool sourceChanged = !Object.Equals( dataSource, base.boundDataSource );
		bool memberChanged = (newDisplayMember.BindingMember != this.displayMember.BindingMember);

		// force is passed as true by OnBindingContextChanged and by the data source's Initialized
		// and Disposed handlers, so resolution is redone even when nothing changed.
		if (!force && !sourceChanged && !memberChanged)
		{
		  return;
		}

		try
		{
		  this.inSetDataConnection = true;
		  // Unwires before boundDataSource is replaced, so handlers are removed from the same
		  // object they were added to.
		  this.UnwireDataSource();
		  base.boundDataSource = dataSource;
		  this.displayMember = newDisplayMember;
		  this.WireDataSource();
		  // WireDataSource clears dataSourceInitialized while an ISupportInitializeNotification
		  // source is still initializing. Resolution is then skipped until DataSource_Initialized
		  // calls back with force set.
		  if (this.dataSourceInitialized)
		  {
		    CurrencyManager currencyManager = null;
			BindingContext bindingContext = null;

		    // Without a hosting panel there is no binding context, so no currency manager is
		    // obtained and dataManager ends up null.
		    C1InputPanel xInputPanel = this.InputPanel;
		    if (xInputPanel != null)
		    {
		      bindingContext = xInputPanel.BindingContext;
		    }

		    // Keeps the previous descriptors so the code below can tell whether the value or
		    // display mapping actually changed.
		    PropertyDescriptor pd = this.displayProperty;
		    PropertyDescriptor pd2 = this.valueProperty;
		    this.displayProperty = null;
		    this.valueProperty = null;
			
			// An array that is empty, or whose first element is null, a string or a value type,
			// counts as simple. Such an array is bound even with no DisplayMember. Any other
			// source, including non-array lists, needs a DisplayMember before a manager is
			// requested.
			bool isComplexSource = true;
			if (dataSource is Array)
			{
			  Array array = dataSource as Array;
			  if (array.Length == 0)
			  {
				isComplexSource = false;
			  }
			  else
			  {
				object value = array.GetValue(0);
				if ((value == null) || (value is string) || value.GetType().IsValueType)
				{
				  isComplexSource = false;
				}
			  }
			}
			if (dataSource != null && bindingContext != null)
			{
				if( !isComplexSource || (newDisplayMember.BindingMember.Length > 0) )
				{
				  try
				  {
				    // The binding context is indexed by the member's BindingPath. For a simple
				    // array with an empty member, the path is empty and the manager covers the
				    // array itself. Any exception is swallowed and leaves currencyManager or
				    // displayProperty null.
				    currencyManager = (CurrencyManager)bindingContext[dataSource, newDisplayMember.BindingPath];
		            foreach ( PropertyDescriptor dp in currencyManager.GetItemProperties() )
				    {
				      // Descriptors are matched by BindingField, skipping IList-typed properties.
				      // With an empty member no name matches, so a simple array ["a","b"] ends
				      // with displayProperty null and rows shown through their own text.
				      if( !(typeof(System.Collections.IList).IsAssignableFrom(dp.PropertyType)) && dp.Name == newDisplayMember.BindingField )
				      {
					    this.displayProperty = dp;
					    break;
				      }
				    }
				  }
				  catch
				  {
				  }
				  // If either the manager or the display descriptor could not be resolved, both
				  // member names fall back to empty.
				  if( currencyManager == null || this.displayProperty == null )
				  {
				    this.displayMember = new BindingMemberInfo("");
				    this.valueMember = new BindingMemberInfo("");
					if( isComplexSource )
					  this.dataManager = null;
				  }
				  else if( this.valueMember.BindingMember.Length > 0 )
				  {
					// The value descriptor is resolved under the same shared-path rule as in the
					// ValueMember setter. If it is not found, the value member is cleared.
					if( this.valueMember.BindingPath == this.displayMember.BindingPath )
					{
		              foreach ( PropertyDescriptor dp in currencyManager.GetItemProperties() )
				      {
				        if( !(typeof(System.Collections.IList).IsAssignableFrom(dp.PropertyType)) && dp.Name == this.valueMember.BindingField )
				        {
					      this.valueProperty = dp;
					      break;
				        }
				      }
					}
				    if( this.valueProperty == null )
				    {
			          this.valueMember = new BindingMemberInfo("");
				    }
				  }
				}
			}
		
			bool updateUm = false;
			// Subscriptions move only when the manager object changes. The old manager is
			// unsubscribed first so it no longer drives this control's items or position.
			if( !object.Equals( this.dataManager, currencyManager ) )
		    {
		      if( this.dataManager != null )
		      {
		        this.dataManager.ListChanged -= new ListChangedEventHandler( this.DataManager_ListChanged );
                this.dataManager.PositionChanged -= new EventHandler( this.DataManager_PositionChanged );
		      }

		      this.dataManager = currencyManager;
		      if( this.dataManager != null )
		      {
		        this.dataManager.ListChanged += new ListChangedEventHandler( this.DataManager_ListChanged );
                this.dataManager.PositionChanged += new EventHandler(this.DataManager_PositionChanged);
		      }
			  updateUm = true;
			}

		    // Raises the value events only when the resolved value descriptor changed, which also
		    // refreshes lastSelectedValue for later comparisons.
		    if( valueProperty != pd2 )
		    {
		    	this.NotifyValueMemberChanged();
		        this.lastSelectedValue = this.SelectedValue;
	    		this.NotifySelectedValueChanged();
		    }

		    // Items are re-synced when the manager was swapped or when the display descriptor
		    // changed, because either can change the item texts.
		    if (updateUm || this.displayProperty != pd)
		    {
		      this.SyncItemsWithList();
		    }
		  }

		  // These events fire even while the source is still uninitialized, since they sit outside
		  // the dataSourceInitialized block.
		  if (sourceChanged)
		  {
		    this.NotifyDataSourceChanged();
		  }

		  if (memberChanged)
		  {
		    this.NotifyDisplayMemberChanged();
		  }
		}
		finally
		{
		  // Runs even when an exception escapes, so a failure does not leave every later
		  // connection attempt blocked.
		  this.inSetDataConnection = false;
		}
	  }

	  private void WireDataSource()
	  {
		// A disposed component source triggers DataSource_Disposed, which disconnects this control
		// from it.
		if (this.boundDataSource is IComponent)
		{
		  ((IComponent) this.boundDataSource).Disposed += new EventHandler(this.DataSource_Disposed);
		}

		ISupportInitializeNotification notification = this.boundDataSource as ISupportInitializeNotification;
		// A source that reports it is not yet initialized defers resolution until its Initialized
		// event fires. initializedHandlerAttached records the subscription so UnwireDataSource can
		// remove it.
		if (notification != null && !notification.IsInitialized)
		{
		  notification.Initialized += new EventHandler(this.DataSource_Initialized);
		  this.initializedHandlerAttached = true;
		  this.dataSourceInitialized = false;
		}
		else
		{
		  this.dataSourceInitialized = true;
		}
	  }

	  private void UnwireDataSource()
	  {
		if (this.boundDataSource is IComponent)
		{
		  ((IComponent) this.boundDataSource).Disposed -= new EventHandler(this.DataSource_Disposed);
		}

		ISupportInitializeNotification notification = this.boundDataSource as ISupportInitializeNotification;
		// The Initialized handler is removed only if WireDataSource actually attached it.
		if (notification != null && this.initializedHandlerAttached)
		{
		  notification.Initialized -= new EventHandler(this.DataSource_Initialized);
		  this.initializedHandlerAttached = false;
		}
	  }

	  /// <summary>
	  /// Callers must ensure dataManager is non-null, and value must be non-null because
	  /// value.Equals is called on it. Returns -1 when nothing matches.
	  /// </summary>
	  private int FindValueIndex( object value )
	  {
	    IList list = this.dataManager.List;
	    // Without a value descriptor, whole rows are compared. With one, IBindingList.Find is used
	    // when the list supports searching; otherwise the value property of each row is scanned in
	    // order. For rows with Id 3, 7 and 9, value 7 gives index 1.
	    if ( this.valueProperty == null )
	    {
	      for ( int i = 0; i < list.Count; i++ )
	      {
		    if ( value.Equals(list[i]) )
		    {
		      return i;
		    }
	      }
	    }
	    else
	    {
	      IBindingList listSource = list as IBindingList;
	      if ( (listSource != null) && listSource.SupportsSearching )
		  {
		    return listSource.Find( this.valueProperty, value );
		  }
	      for ( int j = 0; j < list.Count; j++ )
	      {
		    // Uses the Equals of the supplied value, so a boxed int 7 does not match a long 7
		    // stored in the row.
		    if ( value.Equals( this.valueProperty.GetValue( list[j] ) ) )
		    {
		      return j;
		    }
	      }
	    }
	    return -1;
	  }

	  private void SelectValue( object value )
	  {
	    // Has no effect when unbound.
	    if( this.HasDataManager )
	    {
	      // Null and DBNull both clear the selection.
	      if ( (value == null) || (value is DBNull) )
	      {
		    this.SelectedIndex = -1;
		    return;
	      }
	      int num = this.FindValueIndex( value );
	      // A value not yet in the list is remembered in lastSelectedValue. RebuildItemsFromList
	      // looks it up again after the items are rebuilt.
	      if ( num < 0 )
	      {
		    this.lastSelectedValue = value;
		    return;
	      }
	      this.SelectedIndex = num;
	    }
	  }

	  /// <summary>
	  /// Returns true when the list and the items differ in count or in any item text. It does not
	  /// rebuild items itself; it flags the element's list as changed for RebuildItemsFromList.
	  /// </summary>
	  private bool SyncItemsWithList()
	  {
		bool retValue = false;
		// mismatching source...
		if( this.HasDataManager )
		{
			IList list = this.dataManager.List;
			retValue = (list.Count != this.items.Count);
            if(!retValue)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if(this.GetItemText( list[i] ) != this.items[i].Text )
                    {
                        retValue = true;
                        break;
                    }
                }
            }
            if (retValue)
            {
                int selected = -1;

                // current selection has to stay the same
                if (this.UpdateListPosition)
                {
                    // SelectedIndex is read before the layout refresh so the code can tell whether
                    // anything was selected.
                    selected = this.SelectedIndex;
                }

                var cb = this.XInputComboBox;
                cb.SetListChanged(true);

                this.XInputComboBox.RefreshLayout( false );
		    	this.XInputComboBox.HighlightItem( (ComboOptionPanel) null, false );
                
                // With position tracking off, the selection is cleared. With it on, the manager's
                // Position is reselected when something was selected before or there is no active
                // binding. For example, 3 rows growing to 4 with row 1 selected and Position 1
                // leaves SelectedIndex at 1.
                if (!this.UpdateListPosition)
                {
                    cb.SetSelectedItem( (ComboOptionPanel) null );
                }
                else if (selected >= 0 || !this.HasActiveBinding)
                {
                    this.SelectedIndex = this.dataManager.Position;
                }
            }
		}
		return retValue;
	  }

	  internal void RebuildItemsFromList()
	  {
		// Works only when the element's list-changed flag is set and a data manager exists.
		if( this.XInputComboBox.IsListChanged() && this.HasDataManager )
		{
			this.items.Clear();
			IList list = this.dataManager.List;
			for( int i = 0; i < list.Count; ++i )
			{
				// One InputOption is created per row, with text from GetItemText.
				this.items.Add( new InputOption( GetItemText( list[i] ) ) );
			}
			// Clears the flag before RebuildItems, so a later call does nothing until
			// SyncItemsWithList finds a new mismatch.
			this.XInputComboBox.SetListChanged( false );
			this.XInputComboBox.RebuildItems();
   		    // With value mapping, the selection is restored from lastSelectedValue. Null or DBNull
   		    // clears it, and a value not found gives -1, which SelectedIndex accepts.
   		    if( this.valueProperty != null )
   		    {
   		    	if( lastSelectedValue == null || lastSelectedValue is System.DBNull )
   		    	{
			        this.SelectedIndex = -1;
        			return;
			    }
	   	        this.SelectedIndex = this.FindValueIndex( this.lastSelectedValue );
            }
		}
	  }

	  internal void SaveSelectedValue()
	  {
		// SaveSelectedValue and RestoreSelectedValue work as a pair. Restore goes through
		// SelectValue, so it has no effect when unbound and keeps a missing value pending in
		// lastSelectedValue.
		this.savedSelectedValue = this.SelectedValue;
	  }

	  internal void RestoreSelectedValue()
	  {
		this.SelectValue( this.savedSelectedValue );
	  }

	  private void DataSource_Initialized( object sender, EventArgs e )
	  {
		// The source finished initializing, so resolution that was deferred is forced now.
		this.SetDataConnection(base.boundDataSource, this.displayMember, true);
	  }

	  private void DataSource_Disposed( object sender, EventArgs e )
	  {
		// A disposed source disconnects completely: there is no source, the display member is
		// empty, and DataSourceChanged is raised.
		this.SetDataConnection( null, new BindingMemberInfo( "" ), true );
	  }

	  private void DataManager_ListChanged( object sender, ListChangedEventArgs e )
	  {
		this.SyncItemsWithList();
	  }

	  private void DataManager_PositionChanged( object sender, EventArgs e )
	  {
		// If SyncItemsWithList already re-synced, it has handled the selection. Otherwise the
		// manager's Position is followed when tracking is on and there is a selection or no active
		// binding.
		if (!this.SyncItemsWithList() && (this.HasDataManager && this.UpdateListPosition))
		{
		  if( this.SelectedIndex >= 0 || !this.HasActiveBinding)
		  {
		    this.SelectedIndex = this.dataManager.Position;
		  }
		}
	  }

	  [C1Category("Appearance")]
	  [DefaultValue(InputComboBoxStyle.DropDown)]
	  [C1Description( "InputComboBox.DropDownStyle", "Specifies the style of the InputComboBox.")]
	  public InputComboBoxStyle DropDownStyle
	  {
		get
		{
            // Only two styles are derived, from whether the element is editable. Setting any value
            // other than DropDownList makes it editable.
            if (!this.XInputComboBox.IsEditable())
			{
                return InputComboBoxStyle.DropDownList;
			}
			return InputComboBoxStyle.DropDown;
		}
		set
		{
            this.XInputComboBox.ApplyEditableLayout(value != InputComboBoxStyle.DropDownList);
		}
	  }
	  
	  [C1Category("Behavior")]
	  [C1Description( "InputComboBox.AutoCompleteMode", "An option that controls how automatic completion works for the InputComboBox.")]
	  [DefaultValue(InputAutoCompleteMode.Append)]
	  public InputAutoCompleteMode AutoCompleteMode
	  {
		get
		{
		  return this.XInputComboBox.GetAutoCompleteMode();
		}
		set
		{
		  this.XInputComboBox.SetAutoCompleteMode( value );
		}
	  }

	  /// <summary>
	  /// 	<para>
	  ///   Gets the collection of <see cref="C1.Win.C1InputPanel.InputComboBoxItemCollection"/> objects assigned to the InputComboBox.</para>
	  /// </summary>
	  /// <value>
	  /// <para>A <see cref="C1.Win.C1InputPanel.InputComboBoxItemCollection"/> that represents the collection of items in the form object.</para>
	  /// </value>
	  /// <remarks>
	  /// <para>The Items property allows you to retrieve or set the entries in a combo box control. Only attached options (except multiline comboBox options) will be invalidated.</para>
	  /// </remarks>
	  [C1Category("Behavior")]
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	  [C1Description( "InputComboBox.Items", "Collection of items in this InputComboBox.")]
	  public InputComboBoxItemCollection Items
	  {
		get
		{
		  // When bound, the layout is refreshed before the collection is returned.
		  if( this.HasDataManager )
		  {
		    this.XInputComboBox.RefreshLayout(false);
		  }
		  return this.items;
		}
	  }

	  protected bool ShouldSerializeItems()
	  {
		// The designer serializes items only when the combo box is unbound and has at least one
		// item. Bound items come from the list.
		return !this.HasDataManager && this.items.Count > 0;
	  }

	  /// <summary>
	  /// Gets or sets the input text for the InputComboBox.
	  /// </summary>
	  /// <value>
	  /// The input text associated with this InputComboBox. The default is an empty string ("").
	  /// </value>
	  public override string Text
	  {
		get
		{
		  String text = string.Empty;
		  // With full value mapping, the text comes from the selected row, and is "" when nothing
		  // is selected. Otherwise it is the element's own text.
		  if( this.UseDataMapping )
		  {
		    int selectedIndex = this.SelectedIndex;
		    if (selectedIndex >= 0)
		    {
		      text = this.GetItemText( this.dataManager.List[selectedIndex] );
		    }
		  }
		  else
		  {
		    text = this.XInputComboBox.GetText();
		  }
		  return text;
		}
		set
		{
		  // Null becomes "". The text is always written to the element, even when the getter would
		  // read it from the mapped row.
		  if (value == null)
		  {
		    value = string.Empty;
		  }
		  this.XInputComboBox.SetText( value );
		}
	  }

	  [C1Category("Behavior")]
	  [DefaultValue(true)]
	  [C1Description( "InputComboBox.AutoEllipsis", "Enables the automatic handling of text that extends beyond the width of the component." )]
	  public bool AutoEllipsis
	  {
		get
		{
		  return this.XInputComboBox.IsAutoEllipsis();
		}

		set
		{
		  if (this.AutoEllipsis != value)
		  {
      	    this.XInputComboBox.SetAutoEllipsis( value );
      	    // Invalidates the whole hosting panel, if any, so the new ellipsis setting is drawn.
      	    C1InputPanel panel = this.InputPanel;
      	    if (panel != null)
      	    {
      	      panel.Invalidate();
      	    }
		  }
		}
	  }

	  /// <summary>
	  /// Gets or sets a value indicating the max length.
	  /// </summary>
	  /// <value>
	  /// The length of the max.
	  /// </value>
	  [C1Category("Behavior")]
	  [Localizable(true)]
      [C1Description( "InputComboBox.MaxLength", "The maximum length of the string in the Text property in this InputComboBox." )]
	  [DefaultValue(250)]
	  public int MaxLength
	  {
		get
		{
		  // The limit is stored on the inner TextBox and is not held separately.
		  return this.XInputComboBox.GetTextBox().MaxLength;
		}
		set
		{
		  this.XInputComboBox.GetTextBox().MaxLength = value;
		}
	  }

	  [Localizable(true)]
	  [C1Category("Appearance")]
	  [DefaultValue(System.Windows.Forms.HorizontalAlignment.Left)]
	  [C1Description( "InputComboBox.TextAlign", "Specifies how text is aligned in the InputComboBox.")]
	  public HorizontalAlignment TextAlign
	  {
		get
		{
		  return this.XInputComboBox.GetTextAlignment();
		}
		set
		{
		  this.XInputComboBox.SetTextAlignment( value );
		}
	  }

	  [Localizable(true)]
	  [DefaultValue("")]
	  [C1Category("Appearance")]
	  [C1Description( "InputComboBox.CueBanner", "Textual cue, or tip, to prompt the user for information.")]
	  public string CueBanner
	  {
		get
		{
		  return this.XInputComboBox.GetTextBoxValue();
		}
		set
		{
		  this.XInputComboBox.SetTextBoxValue( value );
		}
	  }
	  
	  /// <summary>
	  /// 	<para>Gets or sets a value specifying the maximum number of items to be 
	  ///     shown in the drop-down list.</para>
	  /// </summary>
	  /// <value>
	  /// 	<para>The maximum number of items to be shown in the drop-down portion 
	  ///     of the combo box. The default value is 8.</para>
	  /// </value>
	  [C1Category("Behavior")]
	  [DefaultValue(8)]
	  [C1Description( "InputComboBox.MaxDropDownItems", "The maximum number of entries to display in the drop-down list.")]
	  public int MaxDropDownItems
	  {
		get
		{
		  return this.XInputComboBox.GetPageSize();
		}
		set
		{
		  // The allowed range is 1 to 100. Values outside it are passed to the InputUtil
		  // constraint checks before SetPageSize is reached.
		  if( value < 1 )
		  {
		     InputUtil.ConstraintGE( value, 1, "MaxDropDownItems" );
		  }
		  if( value > 100 )
		  {
		     InputUtil.ConstraintLE( value, 100, "MaxDropDownItems" );
		  }
		  this.XInputComboBox.SetPageSize( value );
		}
	  }
	  
	  /// <summary>
	  /// 	Gets or sets a value indicating whether the drop-down list can 
	  ///     be resized.
	  /// </summary>
	  /// <value>
	  /// 	<para>True if the drop-down list can be resized, otherwise false. 
	  ///     The default is false.
	  /// </para>
	  /// </value>
	  [C1Category("Appearance")]
	  [DefaultValue(false)]
	  [C1Description( "InputComboBox.GripHandleVisible", "Indicates whether the drop-down list can be resized.")]
	  public bool GripHandleVisible
	  {
		get
		{
		   return this.XInputComboBox.IsResizable();
		}
		set
		{
		   this.XInputComboBox.SetResizable( value );
		}
	  }

	  [Localizable(true)]
	  [C1Category("Localization")]
	  [C1Description( "InputComboBox.MismatchValueErrorText", "Error message that appears if the typed text doesn't match any row in the lookup table.")]
	  public string MismatchValueErrorText
	  {
		get
		{
		  return this.XInputComboBox.GetInvalidItemMessage();
		}
		set
		{
		  // Null becomes "". Reset and ShouldSerialize below compare against
		  // InputPanelDefaults.ValueOutOfScopeText.
		  if (value == null)
		  {
		    value = string.Empty;
		  }
		  this.XInputComboBox.SetInvalidItemMessage( value );
		}
	  }

	  /// <summary>
	  /// The designer and Save both persist the message only when it differs from the default;
	  /// Reset restores that default.
	  /// </summary>
	  protected bool ShouldSerializeMismatchValueErrorText()
	  {
		return (this.MismatchValueErrorText != InputPanelDefaults.ValueOutOfScopeText);
	  }

	  protected void ResetMismatchValueErrorText()
	  {
		this.MismatchValueErrorText = InputPanelDefaults.ValueOutOfScopeText;
	  }
	  
	  /// <summary>
	  /// 	Gets a value indicating whether user can edit the text in the edit field. 
	  /// </summary>
	  /// <value>
	  /// True if the user cannot edit the text, otherwise false. The default is false.
	  /// </value>
	  [DefaultValue(false)]
	  [C1Description( "InputComboBox.ReadOnly", "Indicates whether the contents of the component can be changed.")]
	  [C1Category("Behavior")]
	  public bool ReadOnly
	  {
		get
		{
		   return this.XInputElement.IsReadOnly();
		}
		set
		{
		   // UpdateReadOnly runs only when the value actually changes.
		   if( this.XInputElement.IsReadOnly() != value )
		   {
		   	   this.XInputElement.SetReadOnly( value );
		       this.UpdateReadOnly();
		   }
		}
	  }
	  
	  internal override void UpdateReadOnly()
	  {
		  // Passes the base class's IsReadOnly into SetTextBoxEnabled.
		  this.XInputComboBox.SetTextBoxEnabled( this.IsReadOnly );
	  }

	  /// <summary>
	  /// Gets or sets the index specifying the currently selected item.
	  /// </summary>
	  /// <value>
	  /// 	<para>The zero-based index of the currently selected item. If no item is 
	  ///     selected, -1 will be returned.</para>
	  /// </value>
	  [Bindable(true)]
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  [Browsable(false)]
	  public int SelectedIndex
	  {
		get
		{
		  // selectingIndex is Int32.MaxValue except while the setter is running. During a set it
		  // holds the requested index, so code triggered by SelectItem reads the new index.
		  if(this.selectingIndex != Int32.MaxValue)
		  {
		  	return this.selectingIndex;
		  }
		  return this.XInputComboBox.GetSelectedIndex();
		}
		
		set
		{
		  // A set made while another set is in progress is ignored.
		  if( this.selectingIndex == Int32.MaxValue )
		  {
		  	  try
		  	  {
		  	  	selectingIndex = value;
		  	  	
				this.XInputComboBox.RefreshLayout( false );
				// -1 clears the selection; any other index outside the item range throws. With 3
				// items, 3 throws and 2 selects the last item. Items that are not InputOption,
				// such as group headers, are ignored.
				if( value < 0 || value >= items.Count )
				{
					if( value != -1 )
					{
						throw new IndexOutOfRangeException( "The value of the SelectedIndex property is out of range." );
					}
				    this.XInputComboBox.SelectItem( (ComboOptionPanel) null, true );
				}
				else
				{
					InputOption option = items[ value ] as InputOption;
					if( option != null )
					{
						this.XInputComboBox.SelectItem( option.XInputOption, true );
					}
				}
		  	  }
		  	  finally
		  	  {
		  	  	// Restores the sentinel even when the range check throws.
		  	  	selectingIndex = int.MaxValue;
		  	  }
		  }
		}
	  }

	  #region SelectedOption
	  
	  /// <summary>
	  /// 	<para>Gets or sets the currently selected option</para>
	  /// </summary>
	  /// <value>
	  /// 	<para>The currently selected option, or null if no option is selected.
	  /// </para>
	  /// </value>
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  [Browsable(false)]
	  public InputOption SelectedOption
	  {
		get
		{
		   ComboOptionPanel x = this.XInputComboBox.GetSelectedItem();
		   if( x != null )
		   {
		     // The selected panel is mapped back to the InputOption component that owns it.
		     return (InputOption) x.GetInputComponent();
		   }
		   return null;
		}

		set
		{
		  this.XInputComboBox.RefreshLayout( false );
		  // Null clears the selection. An option that is not in this collection is ignored.
		  if( value == null )
		  {
		    this.XInputComboBox.SelectItem( (ComboOptionPanel) null, true );
		  }
		  else if( items.IndexOf( value ) >= 0 )
		  {
		    this.XInputComboBox.SelectItem( value.XInputOption, true );
		  }
		}
	  }
	  
	  [Browsable(false)]
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  public int HighlightedIndex
	  {
		get
		{
		  return this.XInputComboBox.GetHighlightedIndex();
		}

		set
		{
		  // Follows the same range rules as SelectedIndex, but has no re-entrancy guard.
		  this.XInputComboBox.RefreshLayout( false );
		  if( value < 0 || value >= items.Count )
		  {
		    if( value == -1 )
		    {
		      this.XInputComboBox.SetHighlightedItem( (ComboOptionPanel) null );
		      return;
		    }
		    throw new IndexOutOfRangeException( "The value of the HighlightedIndex property is out of range." );
		  }
		  InputOption option = items[ value ] as InputOption;
		  if( option != null )
		  {
		    this.XInputComboBox.SetHighlightedItem( option.XInputOption );
		  }
		}
	  }

	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  [Browsable(false)]
	  public InputOption HighlightedOption
	  {
		get
		{
		  ComboOptionPanel x = this.XInputComboBox.GetHighlightedItem();
		  if( x != null )
		  {
		    return (InputOption) x.GetInputComponent();
		  }
		  return null;
		}

		set
		{
		  // Null clears the highlight. An option that is not in this collection is ignored.
		  this.XInputComboBox.RefreshLayout( false );
		  if( value == null )
		  {
		    this.XInputComboBox.SetHighlightedItem( (ComboOptionPanel) null );
		  }
		  else if( this.items.IndexOf( value ) >= 0 )
		  {
		    this.XInputComboBox.SetHighlightedItem( value.XInputOption );
		  }
		}
	  }
	  
	  #endregion
	   
	  /// <summary>
	  /// Gets or sets a value indicating the context menu.
	  /// </summary>
	  /// <value>
	  /// The context menu.
	  /// </value>
	  [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [Browsable(false)]
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  public ContextMenu ContextMenu
	  {
		get
		{
		  // The context menu belongs to the inner TextBox.
		  return this.XInputComboBox.GetTextBox().ContextMenu;
		}
		set
		{
		  this.XInputComboBox.GetTextBox().ContextMenu = value;
		}
	  }

	  /// <summary>
	  /// Gets the text box contained in this combo box.
	  /// </summary>
	  [EditorBrowsable(EditorBrowsableState.Advanced)]
	  [Browsable(false)]
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  public TextBox TextBox
	  {
		get
		{
		  return this.XInputComboBox.GetTextBox();
		}
	  }

	  [Bindable(false)]
	  [Browsable(false)]
	  [EditorBrowsable(EditorBrowsableState.Never)]
	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	  public override object BoundValue
	  {
		get
		{
			return base.BoundValue;
		}
		// Assignments are discarded, and the getter forwards to the base class.
		set
		{
		}
	  }

	  [Browsable(false)]
	  [EditorBrowsable(EditorBrowsableState.Never)]
	  public override string DataField
	  {
		get
		{
		  return base.DataField;
		}
		// Assignments are discarded, and the getter forwards to the base class.
		set
		{
		}
	  }
	  
	  #region Events
	  
	  [C1Description( "InputComboBox.DataSourceChanged", "Fires when the DataSource property changes.")]
	  [C1Category( "PropertyChanged", "Property Changed" )]
	  public event EventHandler DataSourceChanged
	  {
		add
		{
		  // Lock-free add. The handler is combined with a snapshot and stored only if the field
		  // still equals that snapshot; otherwise the loop retries with the new value. The other
		  // events use the same pattern.
		  EventHandler handler = this.dataSourceChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.dataSourceChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  // The same compare-and-swap loop, using Delegate.Remove.
		  EventHandler handler = this.dataSourceChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.dataSourceChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  	  
	  protected virtual void OnDataSourceChanged( EventArgs e )
	  {
		if ( this.dataSourceChangedHandler != null )
		{
		  this.dataSourceChangedHandler( this, e );
		}
	  }

	  internal void NotifyDataSourceChanged()
	  {
		// Any change of source discards the last known selected value, so the next
		// CheckSelectedValueChanged sees a difference.
		this.lastSelectedValue = System.DBNull.Value;
		if ( !this.IsDisposed )
		{
		  this.OnDataSourceChanged( EventArgs.Empty );
		}
      }
      
	  [C1Description( "InputComboBox.DisplayMemberChanged", "Fires when the DisplayMember property changes.")]
	  [C1Category( "PropertyChanged", "Property Changed" )]
	  public event EventHandler DisplayMemberChanged
	  {
		add
		{
		  EventHandler handler = this.displayMemberChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.displayMemberChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.displayMemberChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.displayMemberChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  
	  protected virtual void OnDisplayMemberChanged(EventArgs e)
	  {
		if( this.displayMemberChangedHandler != null )
		{
		  this.displayMemberChangedHandler( this, e );
		}
	  }

	  internal void NotifyDisplayMemberChanged()
	  {
		// The event is suppressed once the component is disposed.
		if ( !this.IsDisposed )
		{
		  this.OnDisplayMemberChanged( EventArgs.Empty );
      	}
      }

	  [C1Description( "InputComboBox.ValueMemberChanged", "Fires when the ValueMember property changes.")]
	  [C1Category( "PropertyChanged", "Property Changed" )]
	  public event EventHandler ValueMemberChanged
	  {
		add
		{
		  EventHandler handler = this.valueMemberChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.valueMemberChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.valueMemberChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.valueMemberChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  
	  protected virtual void OnValueMemberChanged(EventArgs e)
	  {
		if( this.valueMemberChangedHandler != null )
		{
		  this.valueMemberChangedHandler( this, e );
		}
	  }

	  internal void NotifyValueMemberChanged()
	  {
		// Resets the last selected value for the same reason as NotifyDataSourceChanged.
		this.lastSelectedValue = System.DBNull.Value;
		if ( !this.IsDisposed )
		{
		  this.OnValueMemberChanged( EventArgs.Empty );
		}
      }
      
	  [C1Description("InputComboBox.SelectedValueChanged", "Fires when the SelectedValue property changes.")]
	  [C1Category( "PropertyChanged", "Property Changed" )]
	  public event EventHandler SelectedValueChanged
	  {
		add
		{
		  EventHandler handler = this.selectedValueChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.selectedValueChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.selectedValueChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.selectedValueChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  	  
	  protected virtual void OnSelectedValueChanged( EventArgs e )
	  {
		if ( this.selectedValueChangedHandler != null )
		{
		  this.selectedValueChangedHandler( this, e );
		}
	  }

	  internal void NotifySelectedValueChanged()
	  {
		if ( !this.IsDisposed )
		{
		  this.OnSelectedValueChanged( EventArgs.Empty );
		}
	  }

	  internal void CheckSelectedValueChanged()
	  {
		// Only bound, undisposed combo boxes track value changes.
		if( this.IsDisposed || !this.HasDataManager )
		{
		  return;
		}
		object selectedValue = this.SelectedValue;
		// Compared with object.Equals, so DBNull matches DBNull and a no-op reselect raises
		// nothing.
		if ( !object.Equals( this.lastSelectedValue, selectedValue ) )
		{
		  this.lastSelectedValue = selectedValue;
		  // Writes back to the SelectedValue binding unless the change came from the SelectedValue
		  // setter. While WriteValue runs, writingSelectedValue makes the getter return this exact
		  // value.
		  if ( ( !this.settingSelectedValue && (this.DataBindingsInner != null) ) )
		  {
		    Binding binding = this.DataBindings["SelectedValue"];
		    if ( (binding != null) && binding.IsBinding )
		    {
			  this.writingSelectedValue = selectedValue;
		      binding.WriteValue();
		      this.writingSelectedValue = null;
		    }
		  }
		  // Calls OnSelectedValueChanged directly because the disposed check was already done
		  // above.
		  this.OnSelectedValueChanged( EventArgs.Empty );
		}
	  }
	  
	  [C1Description( "InputComboBox.FormattingEnabledChanged", "Fires when the FormattingEnabled property changes.")]
	  [C1Category( "PropertyChanged", "Property Changed" )]
	  public event EventHandler FormattingEnabledChanged
	  {
		add
		{
		  EventHandler handler = this.formattingEnabledChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.formattingEnabledChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.formattingEnabledChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.formattingEnabledChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  
	  protected virtual void OnFormattingEnabledChanged(EventArgs e)
	  {
		if ( this.formattingEnabledChangedHandler != null )
		{
		  this.formattingEnabledChangedHandler( this, e );
		}
	  }

	  internal void NotifyFormattingEnabledChanged()
	  {
		if ( !this.IsDisposed )
		{
		  this.OnFormattingEnabledChanged( EventArgs.Empty );
      	}
      }

      [C1Description( "InputComboBox.Format", "Formats a display value in the InputComboBox that is bound to a data source.")]
	  [C1Category( "Data" )]
	  public event ListControlConvertEventHandler Format
	  {
		add
		{
		  ListControlConvertEventHandler handler = this.formatHandler, expected;
		  do
		  {
		    expected = handler;
		    ListControlConvertEventHandler updated = (ListControlConvertEventHandler) Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<ListControlConvertEventHandler>( ref this.formatHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  ListControlConvertEventHandler handler = this.formatHandler, expected;
		  do
		  {
		    expected = handler;
		    ListControlConvertEventHandler updated = (ListControlConvertEventHandler) Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<ListControlConvertEventHandler>( ref this.formatHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }

	  protected virtual void OnFormat( ListControlConvertEventArgs e )
	  {
		if ( this.formatHandler != null )
		{
		  this.formatHandler( this, e );
		}
	  }

	  internal void RaiseFormat( ListControlConvertEventArgs e )
	  {
		if ( !this.IsDisposed )
		{
		  this.OnFormat( e );
	  	}
	  }

	  [C1Description( "InputComboBox.SelectedIndexChanged", "Fires when the value of the SelectedIndex property changes.")]
	  [C1Category( "Behavior" )]
	  public event EventHandler SelectedIndexChanged
	  {
		add
		{
		  EventHandler handler = this.selectedIndexChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler) Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.selectedIndexChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.selectedIndexChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler) Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.selectedIndexChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  
	  protected virtual void OnSelectedIndexChanged( EventArgs e )
	  {
		if ( this.selectedIndexChangedHandler != null )
		{
		  this.selectedIndexChangedHandler( this, e );
		}
	  }

	  internal void NotifySelectedIndexChanged()
	  {
		if ( !this.IsDisposed )
		{
		  // Releases mouse capture before handlers run.
		  NativeMethods.ReleaseCapture();
		  this.OnSelectedIndexChanged( EventArgs.Empty );
      	}
      }

	  [C1Category("Behavior")]
	  [C1Description("InputComboBox.HighlightedIndexChanged", "Fires when the value of the HighlightedIndex property changes.")]
	  public event EventHandler HighlightedIndexChanged
	  {
		add
		{
		  EventHandler handler = this.highlightedIndexChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.highlightedIndexChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.highlightedIndexChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler)Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.highlightedIndexChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  
	  protected virtual void OnHighlightedIndexChanged( EventArgs e )
	  {
		if ( this.highlightedIndexChangedHandler != null )
		{
		  this.highlightedIndexChangedHandler( this, e );
		}
	  }

	  internal void NotifyHighlightedIndexChanged()
	  {
		if ( !this.IsDisposed )
		{
		  this.OnHighlightedIndexChanged( EventArgs.Empty );
      	}
      }
      
      [Browsable(false)]
      [EditorBrowsable(EditorBrowsableState.Never)]
	  public event EventHandler BoundValueChanged
	  {
		// Handlers are stored with the same compare-and-swap loop as the other events.
		add
		{
		  EventHandler handler = this.boundValueChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler) Delegate.Combine(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.boundValueChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
		remove
		{
		  EventHandler handler = this.boundValueChangedHandler, expected;
		  do
		  {
		    expected = handler;
		    EventHandler updated = (EventHandler) Delegate.Remove(expected, value);
		    handler = Interlocked.CompareExchange<EventHandler>( ref this.boundValueChangedHandler, updated, expected);
		  }
		  while (handler != expected);
		}
	  }
	  
	  #endregion
      #region Public methods.
	  /// <summary>
	  /// Gets the <see cref="System.String"/> representing the text of the item.
	  /// </summary>
	  /// <param name="item">The item whose text is being asked for.</param>
	  /// <returns>The string representation of the text.</returns>
	  public string GetItemText( Object item )
	  {
		// Steps: take the display property value, or the item itself; let the Format event replace
		// it when formatting is enabled; then map null to "", return strings unchanged, and
		// convert anything else with the current culture. Under a culture using a comma decimal
		// separator, 1234.5 becomes "1234,5".
		object itemValue;
		if ( this.displayProperty != null )
		{
		  itemValue = this.displayProperty.GetValue( item );
		}
		else
		{
		  itemValue = item;
		}

		if ( this.XInputComboBox.IsFormattingEnabled() )
		{
		  ListControlConvertEventArgs e = new ListControlConvertEventArgs( itemValue, typeof(string), item );
		  this.RaiseFormat( e );
		  itemValue = e.Value;
    	}

		if ( itemValue == null )
		{
		  return string.Empty;
		}
		if ( itemValue is string )
		{
		  return (string) itemValue;
		}
        return Convert.ToString(itemValue, CultureInfo.CurrentCulture);
        
	  }
	  #endregion
	  #region Other.
	  
	  internal override NewItemType GetItemType()
   	  {
   	  	return NewItemType.InputComboBox;
   	  }

   	  /// <summary>
   	  /// Matches the width set in CreateElement.
   	  /// </summary>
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

   	  protected override InputContentAlignment NotSetVerticalAlign

   	  {
   	  	get
   	  	{
   	  		return InputContentAlignment.Near;
   	  	}
   	  }
   	  
   	  internal override System.Windows.Forms.Control ContainedControl
   	  {
   	  	get
   	  	{
   	  		// The inner TextBox is the hosted control.
   	  		return this.TextBox;
   	  	}
   	  }
   	  
   	  internal override bool ShouldUpdateDataSource
   	  {
   	  	get
   	  	{
   	  		// Always false for this component.
   	  		return false;
   	  	}
   	  }
   	  
   	  internal ComboBoxElement XInputComboBox
   	  {
   	  	get
   	  	{
   	  		// Cast to ComboBoxElement, which CreateElement assigns.
   	  		return (ComboBoxElement) this.XInputElement;
   	  	}
   	  }
   	  
   	  internal void SyncListPosition()
   	  {
		// Pushes the selection into the manager only when tracking is on and the control is bound,
		// and only if Position differs.
		if( this.UpdateListPosition && this.HasDataManager )
		{
		    int selected = this.SelectedIndex;
		    if (this.dataManager.Position != selected)
		    {
		      this.dataManager.Position = selected;
		    }
		}
	  }
	  #endregion

   	  private InputComboBoxItemCollection items;
      private CurrencyManager dataManager;
      /// <summary>
      /// An empty member means no display member; SetDataConnection falls back to this value
      /// whenever resolution fails.
      /// </summary>
      private BindingMemberInfo displayMember = new BindingMemberInfo("");
      private BindingMemberInfo valueMember = new BindingMemberInfo("");
      /// <summary>
      /// The resolved descriptors. They are null when unresolved; GetItemText and SelectedValue
      /// then use the row itself.
      /// </summary>
      private PropertyDescriptor displayProperty;
      private PropertyDescriptor valueProperty;
      /// <summary>
      /// Starts as DBNull, the same value SelectedValue returns when bound with nothing selected.
      /// </summary>
      private object lastSelectedValue = System.DBNull.Value;
      private object savedSelectedValue = System.DBNull.Value;
      /// <summary>
      /// Non-null only during binding.WriteValue in CheckSelectedValueChanged.
      /// </summary>
      private object writingSelectedValue;
      private bool inSetDataConnection;
      private bool initializedHandlerAttached;
      /// <summary>
      /// False while waiting for an ISupportInitializeNotification source to raise Initialized.
      /// </summary>
      private bool dataSourceInitialized;
      private bool settingSelectedValue;
      
      private EventHandler dataSourceChangedHandler;
      private EventHandler displayMemberChangedHandler;
      private EventHandler valueMemberChangedHandler;
      private EventHandler selectedValueChangedHandler;
      private EventHandler formattingEnabledChangedHandler;
      private ListControlConvertEventHandler formatHandler;
      private EventHandler selectedIndexChangedHandler;
      private EventHandler highlightedIndexChangedHandler;
      private EventHandler boundValueChangedHandler;

      /// <summary>
      /// Int32.MaxValue is the sentinel for "no SelectedIndex set in progress".
      /// </summary>
      private int selectingIndex = Int32.MaxValue;
   }
}
