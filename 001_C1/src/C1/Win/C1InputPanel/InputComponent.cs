using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Security.Permissions;
using C1.Win.C1InputPanel.Localization;
using Overlay.Framework;


namespace C1.Win.C1InputPanel
{
  /// <summary>
  /// Represents an abstract element that can be added to a <see cref="C1InputPanel"/> control.
  /// </summary>
  [ToolboxItem(false)]
  [Designer("C1.Win.C1InputPanel.Design.InputComponentDesigner, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74")]
  [DesignTimeVisible(false)]
  public abstract class InputComponent : Component, IInputComponent, IBindableComponent
  {
    #region Fields (InputComponent)

    private InputElement _xinputElement;
    private C1InputPanel _inputPanel;
    private IInputComponent _owner;
    private Visibility _visibility;
    private StyleOverrides _style;
    private ControlBindingsCollection _bindings;
    private BindingContext _bindingContext;
    internal object boundDataSource;
    private bool _disposed;
    private string _name = string.Empty;
    internal string boundDataField = string.Empty;

    #endregion // Fields (InputComponent)

    #region Constructors (InputComponent)

    internal InputComponent()
    {
      _style = new StyleOverrides(this);
      _padding = DefaultPadding;
      CreateElement();
      CreateCollection();
    }

    internal abstract void CreateElement();

    internal abstract NewItemType GetItemType();

    #endregion // Constructors (InputComponent)

    #region Disposal

    /// <summary>
    /// Releases the unmanaged resources allocated by the component and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && !_disposed)
      {
        ClearCollection();

        if (_owner != null)
        {
          InputComponentCollection items = _owner.GetComponents();
          if (items != null && items.Count > 0)
            items.Remove(this);
          _owner = null;
        }
      }

      base.Dispose(disposing);

      if (disposing && !_disposed)
      {
        _xinputElement.OnInitialized();
        _disposed = true;
      }
    }

    #endregion // Disposal

    #region Collection (virtual methods)

    internal virtual void CreateCollection()
    {
    }

    internal virtual void ClearCollection()
    {
    }

    internal virtual void ClearCollectionOnDesignSurface(IComponentChangeService changeService)
    {
    }

    #endregion

    #region Collection item (virtual methods)

    internal virtual void InitializeNewItem(InputComponentCollection collection)
    {
    }

    #endregion // Collection item (virtual methods)

    #region IInputComponent Members

    #region Properties

    bool IInputComponent.Initializing
    {
      get
      {
        return Initializing;
      }
    }

    #endregion

    #region Methods

    InputComponentCollection IInputComponent.GetComponents()
    {
      return GetComponents();
    }
    ItemList IInputComponent.GetElements()
    {
      return GetElements();
    }
    NewItemType[] IInputComponent.GetEditorNewItemTypes()
    {
      return GetEditorNewTypes();
    }
    IContainer IInputComponent.Container
    {
      get
      {
        return Container;
      }
    }
    int IInputComponent.GetDefaultNewTypeIndex()
    {
      return GetDefaultNewTypeIndex();
    }
    string IInputComponent.GetEditorCaption()
    {
      return GetEditorCaption();
    }

    internal virtual InputComponentCollection GetComponents()
    {
      return null;
    }
    internal virtual ItemList GetElements()
    {
      return null;
    }
    internal virtual NewItemType[] GetEditorNewTypes()
    {
      return new NewItemType[0];
    }
    internal virtual int GetDefaultNewTypeIndex()
    {
      return 0;
    }
    internal virtual string GetEditorCaption()
    {
      return null;
    }

    #endregion

    #endregion // IInputComponent Members

    #region Control

    /// <summary>
    /// Gets the object that contains this component.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public object Parent
    {
      get
      {
        return _owner;
      }
    }

    /// <summary>
    /// Gets or sets the owner that contains this component.
    /// </summary>
    internal IInputComponent Owner
    {
      get
      {
        return _owner;
      }
      set
      {
        _owner = value;
        if (value != null)
        {
          C1InputPanel inputPanel = value as C1InputPanel;
          if (inputPanel == null && value is InputComponent)
            inputPanel = ((InputComponent)value).InputPanel;
          if (inputPanel != null)
            SetInputPanel(inputPanel);
        }
      }
    }

    /// <summary>
    /// Gets or sets the Name of this input element.
    /// </summary>
    [Browsable(false)]
    public string Name
    {
      get
      {
        return Site == null ? _name : Site.Name;
      }
      set
      {
        _name = (value == null) ? string.Empty : value;
      }
    }

    internal string ID
    {
      get
      {
        return _name;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this component has the focus.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool Focused
    {
      get
      {
        return _xinputElement.ContainsFocus();
      }
    }

    /// <summary>
    /// Indicates whether the component has been disposed.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool IsDisposed
    {
      get
      {
        return _disposed;
      }
    }

    /// <summary>
    /// Gets or sets the C1InputPanel that contains this component.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public C1InputPanel InputPanel
    {
      get
      {
        return _inputPanel;
      }
      internal set
      {
        if (value != null)
          SetInputPanel(value);
      }
    }

    /// <summary>
    /// Gets or sets the inner element of this component.
    /// </summary>
    internal InputElement XInputElement
    {
      get
      {
        return _xinputElement;
      }
      set
      {
        _xinputElement = value;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this component is read-only.
    /// </summary>
    internal bool IsReadOnly
    {
      get
      {
        var readOnly = _inputPanel != null ? _inputPanel.ReadOnly : false;
        if (!readOnly)
          readOnly = _xinputElement.IsReadOnly();
        return readOnly;
      }
    }

    /// <summary>
    /// Gets the style of this component.
    /// </summary>
    internal StyleOverrides Style
    {
      get
      {
        return _style;
      }
    }

    /// <summary>
    /// Gets the value indicating whether this component is being initialized.
    /// </summary>
    internal bool Initializing
    {
      get
      {
        return (_inputPanel == null) || _inputPanel.Initializing;
      }
    }

    /// <summary>
    /// Called from SetInputPanel method allowing the component to do some additional initializations.
    /// </summary>
    /// <param name="inputPanel">An inputPanel to which the component is added.</param>
    /// <returns>True if SetInputPanel did any changes, False if the same inputPanel is attached.</returns>
    internal virtual bool SetInputPanel(C1InputPanel inputPanel)
    {
      if (ReferenceEquals(_inputPanel, inputPanel))
        return false;

      _inputPanel = inputPanel;
      if (!inputPanel.Initializing)
      {
        _xinputElement.OnFocusLost();
        UpdateReadOnly();
      }

      // set input panel reference to sub-components
      InputComponentCollection elements = GetComponents();
      if (elements != null)
        elements.SetInputPanel(inputPanel);
      UpdateToolTip();
      return true;
    }

    /// <summary>
    /// Called from SetInputPanel method allowing the component to do some additional initializations.
    /// </summary>
    internal virtual void UpdateReadOnly()
    {
    }

    #endregion // Control

    #region XML import/export

    /// <summary>
    /// Finds or creates component assossiated with given XML element.
    /// </summary>
    /// <param name="node">XmlElement representing a component.</param>
    /// <returns>Component assossiated with given element.</returns>
    internal static InputComponent CreateComponent(XmlNode node)
    {
      InputComponent result = null;
      switch (node.Name)
      {
        case "button":
          result = new InputButton();
          break;
        case "checkBox":
          result = new InputCheckBox();
          break;
        case "comboBox":
          result = new InputComboBox();
          break;
        case "dataNavigator":
          result = new InputDataNavigator();
          break;
        case "datePicker":
          result = new InputDatePicker();
          break;
        case "groupHeader":
          result = new InputGroupHeader();
          break;
        case "htmlLabel":
          result = new InputHtmlLabel();
          break;
        case "image":
          result = new InputImage();
          break;
        case "label":
          result = new InputLabel();
          break;
        case "maskedTextBox":
          result = new InputMaskedTextBox();
          break;
        case "menu":
          result = new InputMenu();
          break;
        case "numericBox":
          result = new InputNumericBox();
          break;
        case "option":
          result = new InputOption();
          break;
        case "progressBar":
          result = new InputProgressBar();
          break;
        case "radioButton":
          result = new InputRadioButton();
          break;
        case "separator":
          result = new InputSeparator();
          break;
        case "splitButton":
          result = new InputSplitButton();
          break;
        case "textBox":
          result = new InputTextBox();
          break;
        case "timePicker":
          result = new InputTimePicker();
          break;
        case "trackBar":
          result = new InputTrackBar();
          break;
        default:
          throw new ArgumentException(string.Format(Strings.Misc.UnknownComponentType, node.Name));
      }
      result.Name = InputUtil.Read(node, "name", string.Empty);

      return result;
    }
    /// <summary>
    /// Loads properties common to all components.
    /// </summary>
    /// <param name="node">The node specifying a component.</param>
    /// <param name="flags">Store flags that specify which properties can not be loaded.</param>
    internal void ReadAttributes(XmlNode node, PanelFlags flags)
    {
      string s = InputUtil.Read(node, "tag", string.Empty);
      if (s.Length > 0)
        Tag = s;

      if ((flags & PanelFlags.NoText) == 0)
        Text = InputUtil.Read(node, "text", string.Empty);

      if ((flags & PanelFlags.NoDisableOnNoData) == 0)
        DisableOnNoData = InputUtil.Read(node, "disableOnNoData", true);

      if ((flags & PanelFlags.NoFont) == 0)
      {
        s = InputUtil.Read(node, "font", string.Empty);
        if (s.Length > 0)
        {
          TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
          Font = (Font)converter.ConvertFromString(null, CultureInfo.InvariantCulture, s);
        }
        else
        {
          Font = null;
        }

        FontPadding = InputUtil.Read(node, "fontPadding", false);

        s = InputUtil.Read(node, "foreColor0x", string.Empty);
        if (s.Length > 0)
          ForeColor = Color.FromArgb(Int32.Parse(s, NumberStyles.AllowHexSpecifier));
        else
        {
          s = InputUtil.Read(node, "foreColor", string.Empty);
          if (s.Length > 0)
            ForeColor = Color.FromArgb(Int32.Parse(s));
          else
            ResetForeColor();
        }
      }

      Enabled = InputUtil.Read(node, "enabled", true);

      s = InputUtil.Read(node, "visibility", string.Empty);
      if (s.Length > 0)
        Visibility = (Visibility)Enum.Parse(typeof(Visibility), s);
      else
        Visibility = Visibility.Visible;

      ToolTipText = InputUtil.Read(node, "toolTipText", string.Empty);
      
      ErrorText = InputUtil.Read(node, "errorText", string.Empty);

      if ((flags & PanelFlags.NoTabStop) == 0)
        TabStop = InputUtil.Read(node, "tabStop", false);

      if ((flags & PanelFlags.NoBreak) == 0)
      {
        s = InputUtil.Read(node, "break", string.Empty);
        if (s.Length > 0)
          Break = (BreakType)Enum.Parse(typeof(BreakType), s);
        else
          Break = BreakType.None;
      }

      if ((flags & PanelFlags.NoHeight) == 0)
      {
        s = InputUtil.Read(node, "elementHeight", string.Empty);
        if (s.Length > 0)
          ElementHeight = Int32.Parse(s);
        else
          ResetElementHeight();

        s = InputUtil.Read(node, "height", string.Empty);
        if (s.Length > 0)
          Height = Int32.Parse(s);
        else
          ResetHeight();

        s = InputUtil.Read(node, "verticalAlign", string.Empty);
        if (s.Length > 0)
          VerticalAlign = (InputContentAlignment)Enum.Parse(typeof(InputContentAlignment), s);
        else
          VerticalAlign = InputContentAlignment.NotSet;
      }
      if ((flags & PanelFlags.NoWidth) == 0)
      {
        s = InputUtil.Read(node, "elementWidth", string.Empty);
        if (s.Length > 0)
          ElementWidth = Int32.Parse(s);
        else
          ResetElementWidth();

        s = InputUtil.Read(node, "width", string.Empty);
        if (s.Length > 0)
          Width = Int32.Parse(s);
        else
          ResetWidth();

        s = InputUtil.Read(node, "horizontalAlign", string.Empty);
        if (s.Length > 0)
          HorizontalAlign = (InputContentAlignment)Enum.Parse(typeof(InputContentAlignment), s);
        else
          HorizontalAlign = InputContentAlignment.NotSet;
      }

      if ((flags & PanelFlags.NoPadding) == 0)
      {
        s = InputUtil.Read(node, "padding", string.Empty);
        if (s.Length > 0)
        {
          TypeConverter converter = TypeDescriptor.GetConverter(typeof(Padding));
          Padding = (Padding)converter.ConvertFromString(null, CultureInfo.InvariantCulture, s);
        }
        else
          ResetPadding();
      }
    }

    /// <summary>
    /// Stores properties common to all components
    /// </summary>
    /// <param name="writer">The XmlWriter in which properties are stored.</param>
    /// <param name="flags">Store flags that specify which properties not to store.</param>
    internal void WriteAttributes(XmlWriter writer, PanelFlags flags)
    {
      InputUtil.Write(writer, "name", Name, string.Empty);

      string text = Tag as string;
      if (text != null)
        InputUtil.Write(writer, "tag", (string)Tag, string.Empty);

      if ((flags & PanelFlags.NoText) == 0)
        InputUtil.Write(writer, "text", Text, string.Empty);

      if ((flags & PanelFlags.NoDisableOnNoData) == 0)
        InputUtil.Write(writer, "disableOnNoData", DisableOnNoData, true);

      if ((flags & PanelFlags.NoFont) == 0)
      {
        if (Font != null)
        {
          TypeConverter converter = TypeDescriptor.GetConverter(typeof(Font));
          string s = converter.ConvertToString(null, CultureInfo.InvariantCulture, Font);
          writer.WriteAttributeString("font", s);
        }

        InputUtil.Write(writer, "fontPadding", FontPadding, false);

        if (ShouldSerializeForeColor())
          writer.WriteAttributeString("foreColor0x", ForeColor.ToArgb().ToString("X8"));
      }

      InputUtil.Write(writer, "enabled", Enabled, true);

      if (Visibility != Visibility.Visible)
        writer.WriteAttributeString("visibility", Visibility.ToString());

      InputUtil.Write(writer, "toolTipText", ToolTipText, string.Empty);

      InputUtil.Write(writer, "errorText", ErrorText, string.Empty);

      if ((flags & PanelFlags.NoTabStop) == 0)
        InputUtil.Write(writer, "tabStop", TabStop, false);

      if ((flags & PanelFlags.NoBreak) == 0)
      {
        if (Break != BreakType.None)
          writer.WriteAttributeString("break", Break.ToString());
      }

      if ((flags & PanelFlags.NoHeight) == 0)
      {
        if (ShouldSerializeElementHeight())
          writer.WriteAttributeString("elementHeight", ElementHeight.ToString());
        if (ShouldSerializeHeight())
          writer.WriteAttributeString("height", Height.ToString());
        if (VerticalAlign != InputContentAlignment.NotSet)
          writer.WriteAttributeString("verticalAlign", VerticalAlign.ToString());
      }

      if ((flags & PanelFlags.NoWidth) == 0)
      {
        if (ShouldSerializeElementWidth())
          writer.WriteAttributeString("elementWidth", ElementWidth.ToString());
        if (ShouldSerializeWidth())
          writer.WriteAttributeString("width", Width.ToString());
        if (HorizontalAlign != InputContentAlignment.NotSet)
          writer.WriteAttributeString("horizontalAlign", HorizontalAlign.ToString());
      }

      if ((flags & PanelFlags.NoPadding) == 0)
      {
        if (ShouldSerializePadding())
        {
          TypeConverter converter = TypeDescriptor.GetConverter(typeof(Padding));
          string s = converter.ConvertToString(null, CultureInfo.InvariantCulture, Padding);
          writer.WriteAttributeString("padding", s);
        }
      }
    }

    /// <summary>
    /// Imports this node's child nodes assigning the corresponding member variables to them, recursively initializes child elements.
    /// </summary>
    /// <param name="node">The node to import properties from.</param>
    internal virtual void Load(XmlNode node)
    {
    }

    /// <summary>
    /// Exports member variables corresponding to this element.
    /// </summary>
    /// <param name="writer">The XmlWriter in which properties are stored.</param>
    internal virtual void Save(XmlWriter writer)
    {
    }

    #endregion

    #region IBindableComponent Members

    BindingContext IBindableComponent.BindingContext
    {
      get
      {
        return BindingContext;
      }
      set
      {
        if (_bindingContext != value)
        {
          _bindingContext = value;
          OnBindingContextChanged();
        }
      }
    }

    ControlBindingsCollection IBindableComponent.DataBindings
    {
      get
      {
        return _bindings;
      }
    }

    /// <summary>
    /// Get a reference to the collection of data bindings for the input component.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [ParenthesizePropertyName(true)]
    [C1Description("InputComponent.DataBindings", "Gets a reference to the collection of data bindings for the component.")]
    [C1Category("Data")]
    public ControlBindingsCollection DataBindings
    {
      get
      {
        if (_bindings == null)
        {
          _bindings = new System.Windows.Forms.ControlBindingsCollection(this);
          if (ShouldAttachBindingEvents)
            _bindings.CollectionChanged += new CollectionChangeEventHandler(BindingChanged);
        }
        return _bindings;
      }
    }

    /// <summary>
    /// Gets or sets the bound data value associated with this input component.
    /// </summary>
    [Bindable(true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [C1Description("InputComponent.BoundValue", "Gets or sets the bound data value associated with this component.")]
    [C1Category("Data")]
    [Browsable(false)]
    public virtual object BoundValue
    {
      get
      {
        return Text;
      }
      set
      {
        if (value == null)
          value = System.DBNull.Value;
        if (!object.Equals(this.BoundValue, value))
        {
          string s = value as string;
          if (s != null)
            Text = s;
          else if (value is IConvertible)
            Text = ((IConvertible)value).ToString(CultureInfo.CurrentCulture);
          else
            Text = string.Empty;
        }
      }
    }

    /// <summary>
    /// Gets or sets the data source associated with the input component.
    /// A data source represents the list of data items that a component is inspecting
    /// to generate its own user interface.
    /// </summary>
    [DefaultValue(null)]
    [AttributeProvider(typeof(IListSource))]
    [RefreshProperties(RefreshProperties.Repaint)]
    [MergableProperty(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [C1Description("InputComponent.DataSource", "The data source object for this input component.")]
    [C1Category("Data")]
    public virtual object DataSource
    {
      get { return boundDataSource; }
      set
      {
        if (boundDataSource != value)
        {
          try
          {
            setDataConnection(value, boundDataField);
          }
          catch
          {
            setDataConnection(value, string.Empty);
          }
        }
      }
    }

    /// <summary>
    /// Gets or sets the field or property on the data source that this input component should be bound to.
    /// Default value is String.Empty.
    /// </summary>
    [DefaultValue("")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [MergableProperty(false)]
    [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", typeof(UITypeEditor))]
    [C1Description("InputComponent.DataField", "The field of the data source to which this component is bound.")]
    [C1Category("Data")]
    public virtual string DataField
    {
      get { return boundDataField; }
      set
      {
        if (value == null)
          value = String.Empty;
        if (boundDataField != value)
        {
          if (boundDataSource == null)
          {
            boundDataField = value;
            return;
          }
          try
          {
            setDataConnection(boundDataSource, value);
          }
          catch
          {
            setDataConnection(boundDataSource, string.Empty);
          }
        }
      }
    }

    /// <summary>
    /// Indicates whether the component should be disabled when it is bound to an empty data source, i.e. when CurrencyManager.Count = 0.
    /// </summary>
    [C1Description("InputComponent.DisableOnNoData", "Indicates whether the component should be disabled when it is bound to an empty data source, i.e. when CurrencyManager.Count = 0.")]
    [C1Category("Behavior")]
    [DefaultValue(true)]
    public virtual bool DisableOnNoData
    {
      get
      {
        return _xinputElement.IsDisableOnNoData();
      }
      set
      {
        if (_xinputElement.IsDisableOnNoData() != value)
        {
          _xinputElement.SetDisableOnNoData(value);
          UpdateBindingState();
        }
      }
    }

    // properties used by ControlBindingsCollection:

    internal ControlBindingsCollection DataBindingsInner
    {
      get
      {
        return _bindings;
      }
    }

    internal bool HasActiveBinding
    {
      get
      {
        if (_bindings != null)
        {
          Binding binding = GetDataBinding(_bindings);
          if (binding != null)
            return binding.IsBinding;
        }
        return false;
      }
    }

    internal BindingContext BindingContextInner
    {
      get
      {
        return _bindingContext;
      }
    }

    internal BindingContext BindingContext
    {
      get
      {
        if (_bindingContext != null)
          return _bindingContext;
        if (_inputPanel != null)
          return _inputPanel.BindingContext;
        return null;
      }
    }

    internal virtual void OnBindingContextChanged()
    {
      BindingsCollection bindings = _bindings;
      if (bindings != null)
      {
        // update all existing bindings
        for (int i = 0; i < bindings.Count; i++)
        {
          Binding binding = bindings[i];
          BindingSource b = (binding.DataSource as BindingSource);
          if (b == null || b.DataSource != null)
            System.Windows.Forms.BindingContext.UpdateBinding(this.BindingContext, binding);
        }
      }
      // notify sub-components that have no binding context of their own as well
      InputComponentCollection elements = GetComponents();
      if (elements != null)
        foreach (InputComponent element in elements)
          if (element.BindingContextInner == null)
            element.OnBindingContextChanged();
    }

    internal virtual Binding GetDataBinding(ControlBindingsCollection dataBindings)
    {
      return dataBindings["BoundValue"];
    }

    internal virtual void UpdateDataSource(object dataSource, object prevDataSource)
    {
      if (_bindings != null)
        for (int i = _bindings.Count - 1; i >= 0; --i)
        {
          Binding binding = _bindings[i];
          if (binding.DataSource == prevDataSource)
          {
            _bindings.RemoveAt(i);
            _bindings.Add(new Binding(binding.PropertyName, dataSource, binding.BindingMemberInfo.BindingMember));
          }
        }
    }

    internal void RefreshDataBindings()
    {
      if (!IsDisposed && _bindings != null)
      {
        Binding dataBinding = GetDataBinding(_bindings);
        if (dataBinding != null)
        {
          BindingManagerBase bindingManagerBase = dataBinding.BindingManagerBase;
          if (bindingManagerBase != null && !DesignMode)
          {
            UpdateDisabledState(bindingManagerBase);
            if (ShouldAttachBindingEvents)
              AttachBindingEvents(bindingManagerBase);
          }
        }
      }
      InputComponentCollection elements = GetComponents();
      if (elements != null)
        foreach (InputComponent element in elements)
          element.RefreshDataBindings();
    }

    internal void UpdateBindingState()
    {
      if (!IsDisposed && _bindings != null)
      {
        Binding dataBinding = GetDataBinding(_bindings);
        if (dataBinding != null)
        {
          BindingManagerBase bindingManagerBase = dataBinding.BindingManagerBase;
          if (bindingManagerBase != null && !DesignMode)
          {
            UpdateDisabledState(bindingManagerBase);
          }
        }
      }
    }

    private void UpdateDisabledState(BindingManagerBase bindingManager)
    {
      if (_xinputElement.IsDisableOnNoData() && bindingManager != null && (bindingManager.Count == 0 || bindingManager.Position == -1))
      {
        if (!_xinputElement.IsDisabledForNoData())
        {
          _xinputElement.SetDisabledForNoData(true);
          _xinputElement.SetSavedEnabled(_xinputElement.IsElementEnabled());
          _xinputElement.SetElementEnabled(false);
        }
        return;
      }
      if (_xinputElement.IsDisabledForNoData())
      {
        _xinputElement.SetDisabledForNoData(false);
        _xinputElement.SetElementEnabled(_xinputElement.GetSavedEnabled());
      }
    }

    void setDataConnection(object dataSource, string dataField)
    {
      if (_bindings != null)
      {
        Binding binding = _bindings["BoundValue"];
        if (binding != null)
          _bindings.Remove(binding);
      }

      if (dataSource != null && dataField.Length > 0)
      {
        DataBindings.Add(new Binding("BoundValue", dataSource, dataField));
      }
      else
      {
        boundDataSource = dataSource;
        boundDataField = dataField;
      }
    }

    void BindingChanged(object sender, CollectionChangeEventArgs e)
    {
      Binding listBinding = e.Element as Binding;
      if (e.Action == CollectionChangeAction.Remove && listBinding != null)
      {
        BindingManagerBase manager = listBinding.BindingManagerBase;
        if (manager != null && !DesignMode)
        {
          CurrencyManager currencyManager = (manager as CurrencyManager);
          if (currencyManager != null)
            currencyManager.ItemChanged -= new ItemChangedEventHandler(UpdateBoundValue);
          else
            manager.PositionChanged -= new EventHandler(UpdateBoundValue);
        }
      }

      Binding b = GetDataBinding(this.DataBindings);
      if (b != null)
      {
        if (listBinding == null || ReferenceEquals(b, listBinding))
        {
          if (ShouldUpdateDataSource)
          {
            boundDataSource = b.DataSource;
            boundDataField = b.BindingMemberInfo.BindingMember;
          }
          BindingManagerBase bm = b.BindingManagerBase;
          if (bm != null && !DesignMode)
          {
            AttachBindingEvents(bm);
            UpdateDisabledState(bm);
          }
        }
      }
      else
      {
        if (ShouldUpdateDataSource)
        {
          boundDataSource = null;
          boundDataField = string.Empty;
        }
        UpdateDisabledState(null);
      }
    }

    internal virtual bool ShouldAttachBindingEvents
    {
      get
      {
        return true;
      }
    }

    internal virtual bool ShouldUpdateDataSource
    {
      get
      {
        return true;
      }
    }

    private void AttachBindingEvents(BindingManagerBase bm)
    {
      CurrencyManager currencyManager = (bm as CurrencyManager);
      if (currencyManager != null)
      {
        currencyManager.ItemChanged -= new ItemChangedEventHandler(UpdateBoundValue);
        currencyManager.ItemChanged += new ItemChangedEventHandler(UpdateBoundValue);
      }
      else
      {
        bm.PositionChanged -= new EventHandler(UpdateBoundValue);
        bm.PositionChanged += new EventHandler(UpdateBoundValue);
      }
    }

    void UpdateBoundValue(object sender, EventArgs e)
    {
      UpdateBindingState();
    }
    void UpdateBoundValue(object sender, ItemChangedEventArgs e)
    {
      UpdateBindingState();
    }

    #endregion // IBindableComponent Members

    #region Behaviors

    [C1Description("InputComponent.ContextMenuShowing", "Fires when the context menu should appear.")]
    [C1Category("Behavior")]
    public event ContextMenuShowingEventHandler ContextMenuShowing;
    /// <summary>
    /// Raises the <see cref="ContextMenuShowing"/> event.
    /// </summary>
    /// <param name="e">A <see cref="ContextMenuShowingEventArgs"/> that contains the event data.</param>
    protected virtual void OnContextMenuShowing(ContextMenuShowingEventArgs e)
    {
      if (ContextMenuShowing != null)
        ContextMenuShowing(this, e);
    }
    internal void RaiseContextMenuShowing(ContextMenuShowingEventArgs e)
    {
      if (!IsDisposed)
        OnContextMenuShowing(e);
    }

    /// <summary>
    /// Gets or sets a value indicating whether the user can give the focus to this component using the TAB key.
    /// </summary>
    [C1Description("InputComponent.TabStop", "Indicates whether the user can give the focus to this component using the TAB key.")]
    [C1Category("Behavior")]
    [DefaultValue(true)]
    public virtual bool TabStop
    {
      get
      {
        return _xinputElement.IsSelectable();
      }
      set
      {
        _xinputElement.SetSelectable(value);
      }
    }

    /// <summary>
    /// Gets or sets whether the underlying element is enabled.
    /// </summary>
    [C1Description("InputComponent.Enabled", "Indicates whether the component can respond to user interaction.")]
    [C1Category("Behavior")]
    [DefaultValue(true)]
    public virtual bool Enabled
    {
      get
      {
        return _xinputElement.IsDisabledForNoData() ? _xinputElement.GetSavedEnabled() : _xinputElement.IsElementEnabled();
      }
      set
      {
        if (_xinputElement.IsDisabledForNoData())
          _xinputElement.SetSavedEnabled(value);
        else
          _xinputElement.SetElementEnabled(value);
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this element is visible.
    /// </summary>
    [C1Description("InputComponent.Visibility", "The display state of the component.")]
    [C1Category("Behavior")]
    [DefaultValue(Visibility.Visible)]
    public virtual Visibility Visibility
    {
      get
      {
        return _visibility;
      }
      set
      {
        if (_visibility != value)
        {
          _visibility = value;
          _xinputElement.SetVisible((_inputPanel != null && !_inputPanel.InDesignMode) ? value == Visibility.Visible : true);
          _xinputElement.InvalidateLayout();
        }
      }
    }

    /// <summary>
    /// Gets or sets a value indicating how the layout should break the flow after this element.
    /// </summary>
    [C1Description("InputComponent.Break", "Specifies how the layout should break the flow after the component.")]
    [C1Category("Layout")]
    [Localizable(true)]
    [DefaultValue(BreakType.Row)]
    public virtual BreakType Break
    {
      get
      {
        return _xinputElement.GetBreakType();
      }
      set
      {
        _xinputElement.SetBreakType(value);
      }
    }

    /// <summary>
    /// Gets or sets the text that appears as a ToolTip window over the component.
    /// The text may include HTML formatting tags.
    /// </summary>
    [C1Description("InputComponent.ToolTip", "The text that appears as a ToolTip for this component (may include HTML tags).")]
    [C1Category("Behavior")]
    [DefaultValue("")]
    [Localizable(true)]
    [Editor("C1.Win.C1InputPanel.Design.ToolTipEditor, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74", typeof(System.Drawing.Design.UITypeEditor))]
    public virtual string ToolTipText
    {
      get
      {
        return _xinputElement.GetText();
      }
      set
      {
        if (value == null)
          value = string.Empty;
        if (value != ToolTipText)
        {
          _xinputElement.SetText(value);
          UpdateToolTip();
        }
      }
    }

    /// <summary>
    /// Gets or sets the result of validation for this element.
    /// The text may include HTML tags.
    /// Empty string (the default) means that validation succeeded.
    /// </summary>
    [C1Description("InputComponent.ErrorText", "Error description string with optional HTML tags.")]
    [C1Category("Behavior")]
    [DefaultValue("")]
    [Localizable(true)]
    [Editor("C1.Win.C1InputPanel.Design.ToolTipEditor, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74", typeof(System.Drawing.Design.UITypeEditor))]
    public virtual string ErrorText
    {
      get
      {
        return _xinputElement.GetOverrideText();
      }
      set
      {
        if (value == null)
          value = string.Empty;
        if (value != ErrorText)
        {
          _xinputElement.SetOverrideText(value);
        }
      }
    }

    #endregion // Behaviors

    #region Appearance

    /// <summary>
    /// Gets or sets the Font of the text displayed by the component.
    /// </summary>
    [Localizable(true)]
    [DefaultValue(null)]
    [C1Description("InputComponent.Font", "The Font used by the InputComponent.")]
    [C1Category("Appearance")]
    public Font Font
    {
      get
      {
        return _style.Font;
      }
      set
      {
        _style.Font = value;
      }
    }

    /// <summary>
    /// Indicates whether the component should use padding to avoid clipping of text that exceeds the bounding box of the rendering character or a string.
    /// </summary>
    [C1Description("InputComponent.FontPadding", "Indicates whether the InputComponent should use padding to avoid text clipping.")]
    [C1Category("Appearance")]
    [DefaultValue(false)]
    [Localizable(true)]
    public virtual bool FontPadding
    {
      get
      {
        return _style.Underlined;
      }
      set
      {
        _style.Underlined = value;
      }
    }

    /// <summary>
    /// Gets or sets the foreground color of the element.
    /// </summary>
    [C1Description("InputComponent.ForeColor", "The Color used to display text in the InputComponent.")]
    [C1Category("Appearance")]
    public Color ForeColor
    {
      get
      {
        return _style.ForeColor;
      }
      set
      {
        _style.ForeColor = value;
      }
    }
    /// <summary>
    /// Determines whether the <see cref="ForeColor"/> property should persist.
    /// </summary>
    /// <returns>True if the color should persist; otherwise, False.</returns>
    protected bool ShouldSerializeForeColor()
    {
      return !ForeColor.IsEmpty;
    }
    /// <summary>
    /// Resets the <see cref="ForeColor"/> property to its default value.
    /// </summary>
    protected void ResetForeColor()
    {
      ForeColor = Color.Empty;
    }

    #endregion // Appearance

    #region Layout

    #region Content dimensions (size and alignment)

    /// <summary>
    /// Gets or sets the width of the input component.
    /// </summary>
    [C1Description("InputComponent.Width", "The width of the component. Set to -1 to have the component calculate it automatically.")]
    [C1Category("Layout")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Localizable(true)]
    public virtual int Width
    {
      get
      {
        return !_xinputElement.IsWidthFixed() ? _xinputElement.GetWidth() : -1;
      }
      set
      {
        bool oldVal = false;
        if (!Initializing && (Width == -1 ^ value == -1))
          oldVal = EffectiveHorizontalAlign == InputContentAlignment.Spread;
        _xinputElement.SetWidth(value);
        if (oldVal)
          ResetElementWidth();
      }
    }
    /// <summary>
    /// Determines whether the <see cref="Width"/> property should persist.
    /// </summary>
    /// <returns>True if the property should persist; otherwise, False.</returns>
    protected virtual bool ShouldSerializeWidth()
    {
      return Width != DefaultWidth;
    }
    /// <summary>
    /// Resets the <see cref="Width"/> property to its default value.
    /// </summary>
    protected virtual void ResetWidth()
    {
      Width = DefaultWidth;
    }
    /// <summary>
    /// Gets the default <see cref="Width"/> value of the input component.
    /// </summary>
    protected virtual int DefaultWidth
    {
      get
      {
        return -1;
      }
    }

    /// <summary>
    /// Gets or sets the height of the input component.
    /// </summary>
    [C1Description("InputComponent.Height", "The height of the component. Set to -1 to let the component calculate it automatically.")]
    [C1Category("Layout")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [Localizable(true)]
    public virtual int Height
    {
      get
      {
        return !_xinputElement.IsHeightFixed() ? _xinputElement.GetHeight() : -1;
      }
      set
      {
        bool oldVal = false;
        if (!Initializing && (Height == -1 ^ value == -1))
          oldVal = EffectiveVerticalAlign == InputContentAlignment.Spread;
        _xinputElement.SetHeight(value);
        if (oldVal)
          ResetElementHeight();
      }
    }
    /// <summary>
    /// Determines whether the <see cref="Height"/> property should persist.
    /// </summary>
    /// <returns>True if the property should persist; otherwise, False.</returns>
    protected virtual bool ShouldSerializeHeight()
    {
      return Height != DefaultHeight;
    }
    /// <summary>
    /// Resets the <see cref="Height"/> property to its default value.
    /// </summary>
    protected virtual void ResetHeight()
    {
      Height = DefaultHeight;
    }
    /// <summary>
    /// Gets the default <see cref="Height"/> value of the input component.
    /// </summary>
    protected virtual int DefaultHeight
    {
      get
      {
        return -1;
      }
    }

    /// <summary>
    /// Gets or sets the width of the inner element.
    /// </summary>
    /// <remarks>
    /// The layouting of the input element can be controlled
    /// by the following properties: <see cref="Width"/>, <see cref="HorizontalAlign"/>, <see cref="ElementWidth"/>.
    /// Relation between the properties:
    /// <ol>
    /// <li>If (Width == -1) and (HorizontalAlign != Spread) then ElementWidth is auto.</li>
    /// <li>If (Width == -1) and (HorizontalAlign == Spread) then ElementWidth is also auto.</li>
    /// <li>If (Width != -1) and (ElementWidth == -1) and (HorizontalAlign != Spread) then ElementWidth is auto.</li>
    /// <li>If (Width != -1) and (ElementWidth == -1) and (HorizontalAlign == Spread) then ElementWidth is of width of the input.</li>
    /// <li>If (Width != -1) and (ElementWidth != -1) and (HorizontalAlign != Spread) then element will be aligned accordingly and have width ElementWidth.</li>
    /// <li>If (Width != -1) and (ElementWidth != -1) and (HorizontalAlign == Spread) - ElementWidth is ignored.</li>
    /// </ol>
    /// </remarks>
    [Localizable(true)]
    [C1Description("InputComponent.ElementWidth", "The width of the inner element.")]
    [C1Category("Layout")]
    public virtual int ElementWidth
    {
      get
      {
        return _xinputElement.SelectionLength();
      }
      set
      {
        if (!Initializing && (value != -1) && (Width != -1) && (EffectiveHorizontalAlign == InputContentAlignment.Spread))
          return;   // do not allow setting the width by user if it needs aligning
        _xinputElement.SetSelectionLength(value);
      }
    }
    /// <summary>
    /// Determines whether the <see cref="ElementWidth"/> property should persist.
    /// </summary>
    /// <returns>True if the property should persist; otherwise, False.</returns>
    protected virtual bool ShouldSerializeElementWidth()
    {
      return ElementWidth != DefaultElementWidth && (Width == -1 || EffectiveHorizontalAlign != InputContentAlignment.Spread);
    }
    /// <summary>
    /// Resets the <see cref="ElementWidth"/> property to its default value.
    /// </summary>
    protected virtual void ResetElementWidth()
    {
      ElementWidth = DefaultElementWidth;
    }
    /// <summary>
    /// Gets the default element width of the input component.
    /// </summary>
    protected virtual int DefaultElementWidth
    {
      get
      {
        return -1;
      }
    }

    /// <summary>
    /// Gets or sets the height of the inner element.
    /// </summary>
    /// <remarks>
    /// The layouting of the input element can be controlled
    /// by the following properties: <see cref="Height"/>, <see cref="VerticalAlign"/>, <see cref="ElementHeight"/>.
    /// Relation between the properties:
    /// <ol>
    /// <li>If (Height == -1) and (VerticalAlign != Spread) then ElementHeight is auto.</li>
    /// <li>If (Height == -1) and (VerticalAlign == Spread) then ElementHeight is also auto.</li>
    /// <li>If (Height != -1) and (ElementHeight == -1) and (VerticalAlign != Spread) then ElementHeight is auto.</li>
    /// <li>If (Height != -1) and (ElementHeight == -1) and (VerticalAlign == Spread) then ElementHeight is of height of the input.</li>
    /// <li>If (Height != -1) and (ElementHeight != -1) and (VerticalAlign != Spread) then element will be aligned accordingly and have height ElementHeight.</li>
    /// <li>If (Height != -1) and (ElementHeight != -1) and (VerticalAlign == Spread) - ElementHeight is ignored.</li>
    /// </ol>
    /// </remarks>
    [Localizable(true)]
    [C1Description("InputComponent.ElementHeight", "The height of the inner element.")]
    [C1Category("Layout")]
    public virtual int ElementHeight
    {
      get
      {
        return _xinputElement.SelectionStart();
      }
      set
      {
        if (!Initializing && (value != -1) && (Height != -1) && (EffectiveVerticalAlign == InputContentAlignment.Spread))
          return;   // do not allow setting the height by user if it needs aligning
        _xinputElement.SetSelectionStart(value);
      }
    }
    /// <summary>
    /// Determines whether the <see cref="ElementHeight"/> property should persist.
    /// </summary>
    /// <returns>True if the property should persist; otherwise, False.</returns>
    protected virtual bool ShouldSerializeElementHeight()
    {
      return ElementHeight != DefaultElementHeight && (Height == -1 || EffectiveVerticalAlign != InputContentAlignment.Spread);
    }
    /// <summary>
    /// Resets the <see cref="ElementHeight"/> property to its default value.
    /// </summary>
    protected virtual void ResetElementHeight()
    {
      ElementHeight = DefaultElementHeight;
    }
    /// <summary>
    /// Gets the default <see cref="ElementHeight"/> value of the input component.
    /// </summary>
    protected virtual int DefaultElementHeight
    {
      get
      {
        return -1;
      }
    }

    /// <summary>
    /// Gets or sets the horizontal alignment of the element within the input.
    /// </summary>
    [C1Description("InputComponent.HorizontalAlign", "Gets or sets how content is horizontally aligned within the InputComponent.")]
    [C1Category("Layout")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [DefaultValue(InputContentAlignment.NotSet)]
    [Localizable(true)]
    public virtual InputContentAlignment HorizontalAlign
    {
      get
      {
        return _style.HorizontalAlignment;
      }
      set
      {
        if (Initializing)
        {
          _style.HorizontalAlignment = value;
          return;
        }

        bool oldVal = EffectiveHorizontalAlign == InputContentAlignment.Spread;
        _style.HorizontalAlignment = value;
        if (oldVal ^ EffectiveHorizontalAlign == InputContentAlignment.Spread)
          ResetElementWidth();    // dimensions depend on HorizontalAlign setting
      }
    }
    /// <summary>
    /// Gets the default value for the <see cref="HorizontalAlign"/> property if it is not explicitly set.
    /// </summary>
    protected virtual InputContentAlignment NotSetHorizontalAlign
    {
      get
      {
        return InputContentAlignment.Spread;
      }
    }
    /// <summary>
    /// Gets the horizontal alignment of the element. This property returns the value of the <see cref="HorizontalAlign"/>
    /// property if it is explicitly set; otherwise the value of the <see cref="NotSetHorizontalAlign"/> property.
    /// </summary>
    internal InputContentAlignment EffectiveHorizontalAlign
    {
      get
      {
        InputContentAlignment result = (InputContentAlignment)HorizontalAlign;
        if (result == InputContentAlignment.NotSet)
          result = NotSetHorizontalAlign;
        return result;
      }
    }

    /// <summary>
    /// Please use the <see cref="HorizontalAlign"/> property instead.
    /// </summary>
    [Obsolete("Use the InputComponent.HorizontalAlign property instead.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ContentAlignment HorizontalAlignment
    {
      get
      {
        return (ContentAlignment)HorizontalAlign;
      }
      set
      {
        HorizontalAlign = (InputContentAlignment)value;
      }
    }

    /// <summary>
    /// Gets or sets the vertical alignment of the element within the input component.
    /// </summary>
    [C1Description("InputComponent.VerticalAlign", "Gets or sets how content is vertically aligned within the InputComponent.")]
    [C1Category("Layout")]
    [RefreshProperties(RefreshProperties.Repaint)]
    [DefaultValue(InputContentAlignment.NotSet)]
    [Localizable(true)]
    public virtual InputContentAlignment VerticalAlign
    {
      get
      {
        return _style.VerticalAlignment;
      }
      set
      {
        if (Initializing)
        {
          _style.VerticalAlignment = value;
          return;
        }

        bool oldVal = EffectiveVerticalAlign == InputContentAlignment.Spread;
        _style.VerticalAlignment = value;
        if (oldVal ^ EffectiveVerticalAlign == InputContentAlignment.Spread)
          ResetElementHeight();   // dimensions depend on VerticalAlign setting
      }
    }
    /// <summary>
    /// Gets the default value for the <see cref="VerticalAlign"/> property if it is not explicitly set.
    /// </summary>
    protected virtual InputContentAlignment NotSetVerticalAlign
    {
      get
      {
        return InputContentAlignment.Spread;
      }
    }
    /// <summary>
    /// Gets the vertical alignment of the element. This property returns the value of the <see cref="VerticalAlign"/>
    /// property if it is explicitly set; otherwise the value of the <see cref="NotSetVerticalAlign"/> property.
    /// </summary>
    internal InputContentAlignment EffectiveVerticalAlign
    {
      get
      {
        InputContentAlignment result = (InputContentAlignment)VerticalAlign;
        if (result == InputContentAlignment.NotSet)
          result = NotSetVerticalAlign;
        return result;
      }
    }

    /// <summary>
    /// Please use the <see cref="VerticalAlign"/> property instead.
    /// </summary>
    [Obsolete("Use the InputComponent.VerticalAlign property instead.")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ContentAlignment VerticalAlignment
    {
      get
      {
        return (ContentAlignment)VerticalAlign;
      }
      set
      {
        VerticalAlign = (InputContentAlignment)value;
      }
    }

    #endregion // Content dimensions (size and alignment)

    #region Margins

    private Padding _padding;
    /// <summary>
    /// Gets or sets the padding within the component.
    /// </summary>
    [Localizable(true)]
    [C1Description("InputComponent.Padding", "Specifies padding within the input component.")]
    [C1Category("Layout")]
    public virtual Padding Padding
    {
      get
      {
        return _padding;
      }
      set
      {
        if (_padding != value)
        {
          _padding = value;
          _xinputElement.RefreshPanel();
          _xinputElement.InvalidateLayout();
        }
      }
    }
    /// <summary>
    /// Determines whether the <see cref="Padding"/> property should persist.
    /// </summary>
    /// <returns>True if the value should persist; otherwise, False.</returns>
    protected bool ShouldSerializePadding()
    {
      return Padding != DefaultPadding;
    }
    /// <summary>
    /// Resets the <see cref="Padding"/> property to its default value.
    /// </summary>
    protected void ResetPadding()
    {
      Padding = DefaultPadding;
    }
    /// <summary>
    /// Gets the default value of the <see cref="Padding"/> property.
    /// </summary>
    protected virtual Padding DefaultPadding
    {
      get
      {
        return new Padding(0);
      }
    }

    /// <summary>
    /// Gets the position within the component.
    /// </summary>
    [C1Description("InputComponent.Bounds", "Gets the position of the component within its parent.")]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Rectangle Bounds
    {
      get
      {
        return _xinputElement.GetBounds();
      }
    }

    #endregion // Margins

    #endregion // Layout

    #region Data

    /// <summary>
    /// Gets or sets the user-defined data associated with the object.
    /// </summary>
    [C1Description("InputComponent.Tag", "User-defined data associated with the object.")]
    [C1Category("Data")]
    [Bindable(true)]
    [TypeConverter(typeof(StringConverter))]
    [Localizable(false)]
    [DefaultValue(null)]
    public object Tag
    {
      get
      {
        return _xinputElement.GetTag();
      }
      set
      {
        _xinputElement.SetTag(value);
      }
    }

    #endregion // Data

    #region Text

    /// <summary>
    /// Gets or sets the text assoicated with this component.
    /// </summary>
    [Bindable(true)]
    [C1Description("InputComponent.Text", "The text associated with this component.")]
    [C1Category("Appearance")]
    [DefaultValue("")]
    [Localizable(true)]
    public virtual string Text
    {
      get
      {
        return String.Empty;
      }
      set
      {
        throw new NotSupportedException(Strings.Misc.SettingTextNotSupported);
      }
    }

    #endregion Text

    #region Focus

    /// <summary>
    /// Focuses the input component.
    /// </summary>
    /// <returns>Returns true if the input component got focused; otherwise, false.</returns>
    public virtual bool Focus()
    {
      return _xinputElement.TryEnsureFocus(false);
    }

    /// <summary>
    /// Raised when the component validates its data.
    /// </summary>
    /// <remarks>See <see cref="Validating"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Focus")]
    [C1Description("InputComponent.Validating", "Fires to validate the contents of a component before it loses focus.")]
    public event CancelEventHandler Validating;
    /// <summary>
    /// Raises the <see cref="Validating"/> event.
    /// </summary>
    /// <param name="e">A <see cref="CancelEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="Validating"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnValidating(CancelEventArgs e)
    {
      if (Validating != null)
        Validating(this, e);
    }
    internal void RaiseValidating(CancelEventArgs e)
    {
      if (!IsDisposed && _xinputElement != null)
      {
        _xinputElement.SetCausesValidation(true);
        OnValidating(e);
        _xinputElement.SetCausesValidation(false);
      }
    }

    /// <summary>
    /// Raised after the component is validated.
    /// </summary>
    /// <remarks>See <see cref="Validating"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Focus")]
    [C1Description("InputComponent.Validated", "Fires after the contents of a component have been validated.")]
    public event EventHandler Validated;
    /// <summary>
    /// Raises the <see cref="Validated"/> event.
    /// </summary>
    /// <param name="e">System.EventArgs containing the event data.</param>
    /// <remarks>See <see cref="Validating"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnValidated(EventArgs e)
    {
      if (Validated != null)
        Validated(this, e);
    }
    internal void RaiseValidated(EventArgs e)
    {
      if (!IsDisposed)
        OnValidated(e);
    }

    /// <summary>
    /// Raised when the key is pressed while the input component has focus.
    /// </summary>
    /// <remarks>See <see cref="KeyDown"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Key")]
    [C1Description("InputComponent.KeyDown", "Fires when a key is pressed while the component has focus.")]
    public event KeyEventHandler KeyDown;
    /// <summary>
    /// Raises the <see cref="KeyDown"/> event.
    /// </summary>
    /// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="KeyDown"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnKeyDown(KeyEventArgs e)
    {
      if (KeyDown != null)
        KeyDown(this, e);
    }
    internal void RaiseKeyDown(KeyEventArgs e)
    {
      if (!IsDisposed)
        OnKeyDown(e);
    }

    /// <summary>
    /// Raised when the key is pressed while the input component has focus.
    /// </summary>
    /// <remarks>See <see cref="KeyPress"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Key")]
    [C1Description("InputComponent.KeyPress", "Fires when a key is pressed while the component has focus.")]
    public event KeyPressEventHandler KeyPress;
    /// <summary>
    /// Raises the <see cref="KeyPress"/> event.
    /// </summary>
    /// <param name="e">A <see cref="KeyPressEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="KeyPress"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnKeyPress(KeyPressEventArgs e)
    {
      if (KeyPress != null)
        KeyPress(this, e);
    }
    internal void RaiseKeyPress(KeyPressEventArgs e)
    {
      if (!IsDisposed)
        OnKeyPress(e);
    }

    /// <summary>
    /// Raised when the key is released while the input component has focus.
    /// </summary>
    /// <remarks>See <see cref="KeyUp"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Key")]
    [C1Description("InputComponent.KeyUp", "Fires when a key is released while the component has focus.")]
    public event KeyEventHandler KeyUp;
    /// <summary>
    /// Raises the <see cref="KeyUp"/> event.
    /// </summary>
    /// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="KeyUp"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnKeyUp(KeyEventArgs e)
    {
      if (KeyUp != null)
        KeyUp(this, e);
    }
    internal void RaiseKeyUp(KeyEventArgs e)
    {
      if (!IsDisposed)
        OnKeyUp(e);
    }

    /// <summary>
    /// Raised when the input component receives the focus.
    /// </summary>
    /// <remarks>See <see cref="GotFocus"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Focus")]
    [C1Description("InputComponent.GotFocus", "Fires when the component receives the focus.")]
    public event EventHandler GotFocus;
    /// <summary>
    /// Raises the <see cref="GotFocus"/> event.
    /// </summary>
    /// <param name="e">System.EventArgs containing the event data.</param>
    protected virtual void OnGotFocus(EventArgs e)
    {
      if (GotFocus != null)
        GotFocus(this, e);
    }
    internal void RaiseGotFocus()
    {
      if (!IsDisposed)
        OnGotFocus(EventArgs.Empty);
    }

    /// <summary>
    /// Raised when the input component loses the focus.
    /// </summary>
    /// <remarks>See <see cref="LostFocus"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Focus")]
    [C1Description("InputComponent.LostFocus", "Fires when the component loses the focus.")]
    public event EventHandler LostFocus;
    /// <summary>
    /// Raises the <see cref="LostFocus"/> event.
    /// </summary>
    /// <param name="e">System.EventArgs containing the event data.</param>
    protected virtual void OnLostFocus(EventArgs e)
    {
      if (LostFocus != null)
        LostFocus(this, e);
    }
    internal void RaiseLostFocus()
    {
      if (!IsDisposed)
        OnLostFocus(EventArgs.Empty);
    }

    #endregion Focus

    #region Action: Click/DoubleClick

    #region Click

    /// <summary>
    /// Raised when the input component is clicked (pressed and released while the mouse is over the component).
    /// </summary>
    /// <remarks>See <see cref="Click"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Action")]
    [C1Description("InputComponent.Click", "Fires when the component is clicked.")]
    public event EventHandler Click;
    /// <summary>
    /// Raises the <see cref="Click"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="Click"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnClick(EventArgs e)
    {
      if (Click != null)
        Click(this, e);
    }
    internal void RaiseClick(bool releaseCapture)
    {
      if (!IsDisposed)
      {
        if (releaseCapture)
          NativeMethods.ReleaseCapture();
        OnClick(EventArgs.Empty);
      }
    }

    #endregion

    #region DoubleClick

    /// <summary>
    /// Raised when the input component is double-clicked (press the pointer button two times while the pointer is on the element and does not move).
    /// </summary>
    /// <remarks>See <see cref="DoubleClick"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Action")]
    [C1Description("InputComponent.DoubleClick", "Fires when the component is double-clicked.")]
    public event EventHandler DoubleClick;
    /// <summary>
    /// Raises the <see cref="DoubleClick"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="DoubleClick"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnDoubleClick(EventArgs e)
    {
      if (DoubleClick != null)
        DoubleClick(this, e);
    }
    internal void RaiseDoubleClick(bool releaseCapture)
    {
      if (!IsDisposed)
      {
        if (releaseCapture)
          NativeMethods.ReleaseCapture();
        OnDoubleClick(EventArgs.Empty);
      }
    }

    #endregion // DoubleClick

    #endregion // Action: Click/DoubleClick

    #region Property changed: TextChanged/BoundValueChanged

    /// <summary>
    /// Raised when the value of the <see cref="Text"/> property within the component changes.
    /// </summary>
    /// <remarks>See <see cref="TextChanged"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("PropertyChanged", "Property Changed")]
    [C1Description("InputComponent.TextChanged", "Fires when the value of the Text property changes.")]
    public event EventHandler TextChanged;
    /// <summary> 
    /// Raises the <see cref="TextChanged"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="TextChanged"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnTextChanged(EventArgs e)
    {
      if (TextChanged != null)
        TextChanged(this, e);
    }
    internal virtual void RaiseTextChanged()
    {
      if (!IsDisposed)
      {
        OnTextChanged(EventArgs.Empty);
        RaiseBoundValueChanged(EventArgs.Empty);
      }
    }

    /// <summary>
    /// Fires when the value of the BoundValue property within the component changes.
    /// </summary>
    [C1Category("PropertyChanged", "Property Changed")]
    [C1Description("InputComponent.BoundValueChanged", "Fires when the value of the BoundValue property changes.")]
    public event EventHandler BoundValueChanged;
    /// <summary> 
    /// Raises the BoundValueChanged event.
    /// </summary>
    protected virtual void OnBoundValueChanged(EventArgs e)
    {
      if (BoundValueChanged != null)
        BoundValueChanged(this, e);
    }
    internal void RaiseBoundValueChanged(EventArgs e)
    {
      if (!IsDisposed)
      {
        OnBoundValueChanged(EventArgs.Empty);
        WriteBoundValue();
      }
    }

    // Mono's Binding writes a component that is no Control back to its source at no point in the
    // OnValidation mode (.NET pulls it when the record's edit ends): a changed bound value is
    // written here, unless it is the source's own value just read into the component
    private void WriteBoundValue()
    {
      Binding binding = _bindings != null ? GetDataBinding(_bindings) : null;
      if (binding == null || !binding.IsBinding || binding.DataSourceUpdateMode != DataSourceUpdateMode.OnValidation)
        return;
      BindingManagerBase manager = binding.BindingManagerBase;
      PropertyDescriptor field = manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
      if (manager.Position < 0 || field == null)
        return;
      object source = field.GetValue(manager.Current);
      if (Convert.ToString(source, CultureInfo.CurrentCulture) != Convert.ToString(BoundValue, CultureInfo.CurrentCulture))
        binding.WriteValue();
    }

    #endregion Property changed: TextChanged/BoundValueChanged

    #region Change committed/canceled

    /// <summary>
    /// Raised when the user commits changes to the component contents (for instance presses Enter).
    /// </summary>
    [C1Category("Behavior")]
    [C1Description("InputComponent.ChangeCommitted", "Fires when the user commits changes to the component contents.")]
    public event EventHandler ChangeCommitted;
    /// <summary> 
    /// Raises the ChangeCommitted event.
    /// </summary>
    protected virtual void OnChangeCommitted(EventArgs e)
    {
      if (ChangeCommitted != null)
        ChangeCommitted(this, e);
    }
    internal void RaiseChangeCommitted()
    {
      if (!IsDisposed)
        OnChangeCommitted(EventArgs.Empty);
    }

    /// <summary>
    /// Raised when the user cancels changes to the component contents (for instance presses Esc while changing data).
    /// </summary>
    [C1Description("InputComponent.ChangeCanceled", "Fires when the user cancels changes to the component contents.")]
    [C1Category("Behavior")]
    public event EventHandler ChangeCanceled;
    /// <summary> 
    /// Raises the ChangeCanceled event.
    /// </summary>
    protected virtual void OnChangeCanceled(EventArgs e)
    {
      if (ChangeCanceled != null)
        ChangeCanceled(this, e);
    }
    internal void RaiseChangeCanceled()
    {
      if (!IsDisposed)
        OnChangeCanceled(EventArgs.Empty);
    }

    #endregion // Change committed/canceled

    #region Mouse: MouseDown/MouseMove/MouseUp/MouseEnter/MouseLeave

    #region Buttons

    /// <summary>
    /// Raised when the user presses a mouse button over the component.
    /// </summary>
    /// <remarks>See <see cref="MouseDown"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Mouse")]
    [C1Description("InputComponent.MouseDown", "Fires when the user presses a mouse button on the component.")]
    public event MouseEventHandler MouseDown;
    /// <summary>
    /// Raises the <see cref="MouseDown"/> event.
    /// </summary>
    /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="MouseDown"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnMouseDown(MouseEventArgs e)
    {
      if (MouseDown != null)
        MouseDown(this, e);
    }
    internal virtual void RaiseMouseDown(MouseEventArgs e)
    {
      if (!IsDisposed)
        OnMouseDown(e);
    }

    /// <summary>
    /// Raised when the user moves the mouse pointer over the component.
    /// </summary>
    /// <remarks>See <see cref="MouseMove"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Mouse")]
    [C1Description("InputComponent.MouseMove", "Fires when the user moves the mouse over the component.")]
    public event MouseEventHandler MouseMove;
    /// <summary>
    /// Raises the <see cref="MouseMove"/> event.
    /// </summary>
    /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="MouseMove"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnMouseMove(MouseEventArgs e)
    {
      if (MouseMove != null)
        MouseMove(this, e);
    }
    internal void RaiseMouseMove(MouseEventArgs e)
    {
      if (!IsDisposed)
        OnMouseMove(e);
    }

    /// <summary>
    /// Raised when the user releases the mouse button while the pointer is over the component.
    /// </summary>
    /// <remarks>See <see cref="MouseUp"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Mouse")]
    [C1Description("InputComponent.MouseUp", "Fires when the user releases a mouse button over the component.")]
    public event MouseEventHandler MouseUp;
    /// <summary>
    /// Raises the <see cref="MouseUp"/> event.
    /// </summary>
    /// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="MouseUp"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnMouseUp(MouseEventArgs e)
    {
      if (MouseUp != null)
        MouseUp(this, e);
    }
    internal void RaiseMouseUp(MouseEventArgs e)
    {
      if (!IsDisposed)
        OnMouseUp(e);
    }

    #endregion // Buttons

    #region Pointer entering/leaving

    /// <summary>
    /// Raised when the mouse pointer enters the bounds of the component.
    /// </summary>
    /// <remarks>See <see cref="MouseEnter"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Mouse")]
    [C1Description("InputComponent.MouseEnter", "Fires when the mouse enters the bounds of a component.")]
    public event EventHandler MouseEnter;
    /// <summary>
    /// Raises the <see cref="MouseEnter"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="MouseEnter"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnMouseEnter(EventArgs e)
    {
      if (MouseEnter != null)
        MouseEnter(this, e);
    }
    internal void RaiseMouseEnter(EventArgs e)
    {
      if (!IsDisposed)
        OnMouseEnter(e);
    }

    /// <summary>
    /// Raised when the mouse pointer leaves the bounds of the component.
    /// </summary>
    /// <remarks>See <see cref="MouseLeave"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    [C1Category("Mouse")]
    [C1Description("InputComponent.MouseLeave", "Fires when the mouse leaves the bounds of a component.")]
    public event EventHandler MouseLeave;
    /// <summary>
    /// Raises the <see cref="MouseLeave"/> event.
    /// </summary>
    /// <param name="e">An <see cref="EventArgs"/> that contains the event data.</param>
    /// <remarks>See <see cref="MouseLeave"/> event of the <see cref="System.Windows.Forms.Control"/> class.</remarks>
    protected virtual void OnMouseLeave(EventArgs e)
    {
      if (MouseLeave != null)
        MouseLeave(this, e);
    }
    internal void RaiseMouseLeave(EventArgs e)
    {
      if (!IsDisposed)
        OnMouseLeave(e);
    }

    #endregion // Pointer entering/leaving

    #endregion // Mouse: MouseDown/MouseMove/MouseUp/MouseEnter/MouseLeave

    #region Internal support stuff

    internal void ResetLayout()
    {
      ResetWidth();
      ResetHeight();
      HorizontalAlign = InputContentAlignment.NotSet;
      VerticalAlign = InputContentAlignment.NotSet;
      ResetElementWidth();
      ResetElementHeight();
      _xinputElement.RefreshPanel();
    }

    internal virtual System.Windows.Forms.Control ContainedControl
    {
      get
      {
        return null;
      }
    }

    internal virtual bool SupportDoubleClick
    {
      get
      {
        return true;
      }
    }

    internal virtual bool SupportMouseEvents
    {
      get
      {
        return true;
      }
    }

    internal virtual bool HorizontallySizable
    {
      get
      {
        return true;
      }
    }

    internal virtual bool VerticallySizable
    {
      get
      {
        return true;
      }
    }

    internal void UpdateToolTip()
    {
      if (ContainedControl != null && _inputPanel != null && _inputPanel.ShowToolTips)
      {
        string text = ErrorText.Length > 0 ? ErrorText : ToolTipText;
        _inputPanel.ToolTip.SetToolTip(ContainedControl, text);
        _inputPanel.Invalidate();
      }
    }

    #endregion // Internal support stuff
  }
}
