/*
 * Hosts a tree of input elements whose root is an InputPanelElement, and exposes panel-wide
 * appearance, layout, behavior and data-binding properties, most of which forward to that root
 * element, its viewport or a binder object. One integer of bit flags records whether the panel is
 * initializing, being disposed, wrapping a cursor change, read-only, or needs its style set
 * rebuilt; these flags and a BeginUpdate/EndUpdate nesting counter decide when layout refreshes
 * and painting are suppressed. Mouse input is hit-tested to an InputComponent and routed through a
 * captured component and a hot component, so that enter, leave, down, move and up events reach the
 * right item. The panel can also load and save its settings and item collection as XML, and can
 * copy a theme's path-named properties into an InputStyle.
 */
namespace C1.Win.C1InputPanel {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Text;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Xml;
    using Overlay.Framework;
    using C1.Win.C1InputPanel.Localization;
    using C1.Win.C1Themes.Shared;

    /// <summary>
    /// <see cref="C1InputPanel"/> is a container control allowing you to create powerful
    /// data input applications.
    /// </summary>
    /// <seealso cref="C1.Win.C1InputPanel.C1InputPanelBase"/>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ToolboxItem(true), ToolboxBitmap(typeof(C1InputPanel), "C1InputPanel.png")]
    [C1Description("C1InputPanel", "Container control allowing you to create powerful data input applications.")]
    [Designer("C1.Win.C1InputPanel.Design.C1InputPanelDesigner, C1.Win.C1InputPanel.4.Design, Version=4.0.20152.74, Culture=neutral, PublicKeyToken=79882d576c6336da")]
    [ComplexBindingProperties("DataSource", "DataMember"), LicenseProvider()]
    public class C1InputPanel : C1InputPanelBase, ISupportInitialize, IInputComponent, IC1ThemeControl {
        #region Constants and Fields

        /// <summary>
        /// Bits of _flags. INITIALIZING is set during the constructor and between BeginInit and
        /// EndInit. DISPOSE_METHOD_CALLED is set at the start of Dispose(true) and makes the mouse,
        /// paint and refresh paths do nothing. CURSOR_SETTER_WRAPPER is raised only around the
        /// Cursor and Site setters and the parent-cursor handler, so that OnCursorChanged lets
        /// those changes through. READ_ONLY backs ReadOnly, and STYLESET_UPDATE_NEEDED marks the
        /// style set for a rebuild.
        /// </summary>
        private const int FLAG_INITIALIZING = 0x01;
        private const int FLAG_DISPOSE_METHOD_CALLED = 0x02;
        private const int FLAG_CURSOR_SETTER_WRAPPER = 0x04;
        private const int FLAG_READ_ONLY = 0x08;
        private const int FLAG_STYLESET_UPDATE_NEEDED = 0x10;

        /// <summary>
        /// This value is the DefaultValue of ErrorFrameThickness, the initial field value, and the
        /// default that both Load and Save use, so changing it changes which thickness Save treats
        /// as the default for the errorFrameThickness attribute.
        /// </summary>
        private const int DEFAULT_ERROR_FRAME_THICKNESS = 2;

        /// <summary>
        /// Win32 message ids. BeginUpdate and EndUpdate send WM_SETREDRAW with wParam 0 to stop
        /// redrawing and 1 to resume it. WndProc intercepts WM_CONTEXTMENU to offer the menu to an
        /// input component first.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;
        private const int WM_CONTEXTMENU = 0x007B;

        /// <summary>
        /// Theme state segments. Each one ends in a backslash so it can be appended directly to a
        /// section path, for example ButtonsPath + HotStatePath + "Background".
        /// </summary>
        private const string DefaultStatePath = "Default\\";
        private const string InactiveStatePath = "Inactive\\";
        private const string DisabledStatePath = "Disabled\\";
        private const string HotStatePath = "Hot\\";
        private const string HotPressedStatePath = "HotPressed\\";
        private const string PressedStatePath = "Pressed\\";
        private const string HotToggledStatePath = "HotToggled\\";
        /// <summary>
        /// Every theme property path is built by concatenating these constants. For example,
        /// CheckBoxBoxPath expands to "C1InputPanel\Elements\CheckBox\Box\", and ApplyThemeToStyle
        /// appends a state and a property name to it. The resulting strings must match the names
        /// stored in the theme exactly; an Apply helper skips any path the theme lacks.
        /// </summary>
        private const string ThemeRootPath = "C1InputPanel\\";
        private const string PalettePath = ThemeRootPath + "Palette\\";
        private const string ContentPath = ThemeRootPath + "Content\\";
        private const string ElementsPath = ThemeRootPath + "Elements\\";
        private const string GroupHeaderPath = ElementsPath + "GroupHeader\\";
        private const string ButtonsPath = ElementsPath + "Buttons\\";
        private const string CheckBoxPath = ElementsPath + "CheckBox\\";
        private const string CheckBoxBoxPath = CheckBoxPath + "Box\\";
        private const string CheckBoxMarkPath = CheckBoxPath + "Mark\\";
        private const string EditBoxPath = ElementsPath + "EditBox\\";
        private const string ProgressBarPath = ElementsPath + "ProgressBar\\";
        private const string TrackBarPath = ElementsPath + "TrackBar\\";
        private const string ElementsMiscellaneousPath = ElementsPath + "Miscellaneous\\";
        private const string DropDownsPath = ThemeRootPath + "DropDowns\\";
        private const string MenuHeaderPath = DropDownsPath + "MenuHeader\\";
        private const string MenuItemsPath = DropDownsPath + "MenuItems\\";
        private const string MenuCheckPath = DropDownsPath + "MenuCheck\\";
        private const string SubmenuArrowPath = DropDownsPath + "SubmenuArrow\\";
        private const string CalendarPath = DropDownsPath + "Calendar\\";
        private const string CalendarHeaderPath = CalendarPath + "Header\\";
        private const string DropDownsMiscellaneousPath = DropDownsPath + "Miscellaneous\\";
        private const string ScrollBarsPath = ThemeRootPath + "ScrollBars\\";
        private const string ScrollBarButtonsPath = ScrollBarsPath + "Buttons\\";
        private const string ScrollBarThumbPath = ScrollBarsPath + "Thumb\\";
        private const string TooltipsPath = ThemeRootPath + "Tooltips\\";
        private const string TooltipStylePath = TooltipsPath + "TooltipStyle\\";

        /// <summary>
        /// The root element of the panel's element tree. Almost every appearance and scrolling
        /// property reads or writes it. Dispose releases its brushes and sets it to null after
        /// base.Dispose has run.
        /// </summary>
        private InputPanelElement _xInputPanel;
        private InputComponentCollection _components;
        /// <summary>
        /// Nesting depth of BeginUpdate. Any value above zero makes UpdatingSuppressed true, which
        /// stops RefreshLayout and painting until the matching EndUpdate brings the depth back to
        /// zero.
        /// </summary>
        private int _updatingStartedAt;
        private InputPanelBinder _dataBindingHelper;
        private Padding _padding;
        private Size _childSpacing;
        private int _groupIndent;
        private ToolTipSettings _toolTipSettings;
        /// <summary>
        /// _capturedComponent is set by a left-button down on a component that supports mouse
        /// events. Until the left button is released it receives every move and up event, whatever
        /// lies under the cursor. _hotComponent is the component last seen under the mouse; it gets
        /// MouseLeave when a different component, or none, is found.
        /// </summary>
        private InputComponent _capturedComponent;
        private InputComponent _hotComponent;
        private ImageList _imageList;
        private bool _mouseWheelEdit;
        private int _flags;
        internal InputElement inputElement;
        /// <summary>
        /// Backs VisualStyle. While no value is explicitly set, it reads the VisualStyle property
        /// of the nearest parent that has one, falling back to VisualStyle.System.
        /// </summary>
        private AmbientProperty<VisualStyle> _visualStyleHelper;
        /// <summary>
        /// Lazily filled by the InputStyle getter with the shared InputStyle.Instance. It is
        /// disposed only when OwnsInputStyle is true, which happens only after ThemeChanged has
        /// installed a style it built itself.
        /// </summary>
        private InputStyle _inputStyle;

        /// <summary>
        /// Backing values for ErrorFrameColor and ErrorFrameThickness. They are internal fields, so
        /// they can be read directly without the property getters; the property setters invalidate
        /// the root layout only when a value actually changes.
        /// </summary>
        internal Color errorFrameColorValue = CoreStyleContext.DefaultErrorFrameColor;
        internal int errorFrameThicknessValue = DEFAULT_ERROR_FRAME_THICKNESS;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Runs once, before the first use of the type. It wraps the type description provider
        /// currently registered for object in a SiteAwareTypeDescriptionProvider and registers the
        /// wrapper for typeof(object). Because TypeDescriptor looks providers up along the type
        /// hierarchy, the wrapper affects every type that has no more specific provider, not only
        /// this control.
        /// </summary>
        static C1InputPanel() {
            TypeDescriptor.AddProvider(new SiteAwareTypeDescriptionProvider(TypeDescriptor.GetProvider(typeof(object))), typeof(object));
        }

        /// <overload>
        /// Initializes a new instance of the <see cref="C1InputPanel"/> class.
        /// </overload>
        /// <summary>
        /// Initializes a new instance of the <see cref="C1InputPanel"/> class.
        /// </summary>
        public C1InputPanel() {
            // This is the first statement of the constructor and runs before any field below is
            // set up.
            C1.Util.Licensing.ProviderInfo.Validate(typeof(C1InputPanel), this);
            // Setting INITIALIZING here makes UpdatingSuppressed true while the properties below
            // are assigned. As a result, the RefreshLayout calls they trigger return immediately.
            // The flag is cleared as the last statement of the constructor.
            _flags = FLAG_INITIALIZING;
            // The root element is created and handed to the base class before the component
            // collection and binder are built, because both of those receive this panel and the
            // panel's members dereference _xInputPanel.
            _xInputPanel = new InputPanelElement(this);
            Element = _xInputPanel;
            _components = new InputComponentCollection(this);
            _dataBindingHelper = new InputPanelBinder(this);
            // With Opaque set, the background is not erased before painting. OnBackColorChanged
            // clears this style when a translucent back color is assigned, and OnPaintBackground
            // then paints the background itself.
            SetStyle(ControlStyles.Opaque, true);
            // Until VisualStyle is set, the helper looks for a public instance property named
            // "VisualStyle" of type VisualStyle on each parent in turn. On ParentChanged it calls
            // OnAmbientChangedVisualStyle by reflection, so that method name must keep the
            // "OnAmbientChanged" + property-name form.
            _visualStyleHelper = new AmbientProperty<VisualStyle>(this, "VisualStyle", VisualStyle.System);
            // The style set starts out marked as needing a rebuild, so the first real layout pass
            // builds it.
            _flags |= FLAG_STYLESET_UPDATE_NEEDED;
            _padding = InputPanelDefaults.DefaultPadding;
            _childSpacing = new Size(4, 2);
            _groupIndent = 8;
            _mouseWheelEdit = true;
            // These assignments go through base because this class overrides ScrollBars,
            // BorderStyle and RightToLeft with setters that discard the value. These constructor
            // lines are therefore the only places where those values are fixed.
            base.ScrollBars = ScrollBars.None;
            AutoSizeElement = AutoSizeElement.Both;
            ShowToolTips = true;
            // Tooltip settings start from the shared ToolTip and the current Font. After that,
            // OnFontChanged and UpdateToolTipSettings keep DefaultFont in step with the panel.
            _toolTipSettings = new ToolTipSettings(ToolTip, Font);
            // Link clicks inside the tooltip are converted by ToolTip_LinkClicked and raised as
            // this panel's ToolTipLinkClicked event.
            ToolTip.AddLinkClickedHandler(new LinkClickEventHandler(ToolTip_LinkClicked));
            base.BorderStyle = BorderStyle.None;
            base.RightToLeft = RightToLeft.No;
            HandleElementFocus = true;
            // Clearing the flag ends construction-time suppression. Nothing here calls
            // RefreshLayout afterward, so the first layout pass comes from later events or from
            // EndInit.
            _flags &= (~FLAG_INITIALIZING);
        }

        /// <summary>
        /// Disposes the <see cref="C1InputPanel"/> object.
        /// </summary>
        /// <param name="disposing">
        /// <b>True</b> if this method is called from the
        /// <see cref="IDisposable.Dispose"/> method, <b>false</b> if it is called by
        /// the runtime from inside the finalizer.  If <paramref name="disposing"/> is
        /// <b>true</b>, all managed and unmanaged
        /// resources are released, otherwise only unmanaged resources are released.
        /// </param>
        protected override void Dispose(bool disposing) {
            // DISPOSE_METHOD_CALLED is set before anything is torn down. This makes mouse
            // handlers, OnAmbientChangedVisualStyle and RefreshLayout (through UpdatingSuppressed)
            // do nothing while the component collection is cleared and base.Dispose runs.
            if (disposing) {
                _flags |= FLAG_DISPOSE_METHOD_CALLED;
                // Calling the ImageList's Disposed handler directly detaches both ImageList event
                // handlers and drops the reference. It does not dispose the ImageList itself,
                // which belongs to whoever assigned it.
                OnImageListDisposed(this, EventArgs.Empty);
                _components.Clear(true);
            }
            base.Dispose(disposing);
            if (disposing) {
                // This runs after base.Dispose, so any base cleanup that still reaches the root
                // element finds it intact. Only afterward are its brushes released and the
                // reference cleared.
                if (_xInputPanel != null) {
                    _xInputPanel.ReleaseBrushes();
                    _xInputPanel = null;
                }
                // Unsubscribes from the current InputStyle and disposes it only if this panel owns
                // it, so the shared InputStyle.Instance is left alive.
                DisposeInputStyle();
            }
        }

        #endregion //Constructors and Destructor

        #region ISupportInitialize overrides

        /// <summary>
        /// Called by designer-generated code before properties and items are assigned. While
        /// INITIALIZING is set, ReadOnly, OnBindingContextChanged and RefreshLayout defer their
        /// work to EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() {
            _flags |= FLAG_INITIALIZING;
        }

        /// <summary>
        /// The steps run in this order: the flag is cleared, then the collection checks its
        /// creation order, then every component reloads its settings (which picks up any ReadOnly
        /// value set during initialization), and only then does a single layout pass run, so that
        /// layout sees the reloaded settings.
        /// </summary>
        void ISupportInitialize.EndInit() {
            _flags &= (~FLAG_INITIALIZING);
            _components.AssertCreationSequenceOrder();
            _components.ReloadSettings();
            RefreshLayout();
        }

        #endregion

        #region IInputComponent overrides

        /// <summary>
        /// Reports true during initialization and also once Dispose has started, because the
        /// internal Initializing property checks both flags.
        /// </summary>
        bool IInputComponent.Initializing { get { return Initializing; } }

        InputComponentCollection IInputComponent.GetComponents() {
            return _components;
        }

        /// <summary>
        /// The editable elements are the children of the root's inner panel, not of the root
        /// element itself.
        /// </summary>
        ItemList IInputComponent.GetElements() {
            return _xInputPanel.GetInnerPanel().GetChildren();
        }

        /// <summary>
        /// The editor's new-item list has 20 fixed entries. GetDefaultNewTypeIndex returns 0, so if
        /// this order changes, the default new item changes from InputGroupHeader to whatever type
        /// is placed at index 0.
        /// </summary>
        NewItemType[] IInputComponent.GetEditorNewItemTypes() {
            NewItemType[] types = new NewItemType[20];
            types[0] = NewItemType.InputGroupHeader;
            types[1] = NewItemType.InputButton;
            types[2] = NewItemType.InputCheckBox;
            types[3] = NewItemType.InputComboBox;
            types[4] = NewItemType.InputDataNavigator;
            types[5] = NewItemType.InputDatePicker;
            types[6] = NewItemType.InputImage;
            types[7] = NewItemType.InputLabel;
            types[8] = NewItemType.InputHtmlLabel;
            types[9] = NewItemType.InputMaskedTextBox;
            types[10] = NewItemType.InputMenu;
            types[11] = NewItemType.InputNumericBox;
            types[12] = NewItemType.InputProgressBar;
            types[13] = NewItemType.InputRadioButton;
            types[14] = NewItemType.InputSeparator;
            types[15] = NewItemType.InputSplitButton;
            types[16] = NewItemType.InputTextBox;
            types[17] = NewItemType.InputTimePicker;
            types[18] = NewItemType.InputTrackBar;
            types[19] = NewItemType.InputControlHost;
            return types;
        }

        int IInputComponent.GetDefaultNewTypeIndex() {
            return 0;
        }

        string IInputComponent.GetEditorCaption() {
            return Strings.Misc.PanelCollectionEditor;
        }

        IContainer IInputComponent.Container {
            get { return Container; }
        }

        #endregion

        #region Data properties

        /// <summary>
        /// Gets or sets the specific list in a <see cref="DataSource"/> object that the
        /// panel should display.
        /// </summary>
        /// <value>
        /// The specific list in a <see cref="DataSource"/> object that the panel should display.
        /// The default is an empty string ("").
        /// </value>
        [C1Category("Data"), C1Description("C1InputPanel.DataMember", "The specific list in a DataSource object that the panel should display.")]
        [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor))]
        [DefaultValue("")]
        public string DataMember {
            // The data member and data source are held only by the binder object; the panel keeps
            // no copy of them.
            get { return _dataBindingHelper.GetDataMember(); }
            set { _dataBindingHelper.SetDataMember(value); }
        }

        /// <summary>
        /// Gets or sets the data source object for the panel.
        /// The object to use as the underlying list. The default is <b>null</b>.
        /// </summary>
        /// <value>
        /// The data source object for the panel. The default is <b>null</b>.
        /// </value>
        [C1Category("Data"), C1Description("C1InputPanel.DataSource", "The data source object for the panel."), DefaultValue(null)]
        [AttributeProvider(typeof(IListSource))]
        [RefreshProperties(RefreshProperties.Repaint)]
        public object DataSource {
            get { return _dataBindingHelper.GetDataSource(); }
            set { _dataBindingHelper.SetDataSource(value); }
        }

        #endregion //Data properties

        #region Appearance properties

        /// <summary>
        /// The visual style of the input panel control.
        /// </summary>
        [C1Category("Appearance"), C1Description("C1InputPanel.VisualStyle", "The visual style of the input panel control.")]
        public VisualStyle VisualStyle {
            // The getter returns the explicit value if one was set, or otherwise the ambient or
            // default value. The setter marks the value as set, which stops later parent changes
            // from affecting it, and pushes the value to the root element straight away.
            get { return _visualStyleHelper.Get(); }
            set {
                _visualStyleHelper.Set(value);
                RefreshVisualStyle();
            }
        }

        /// <summary>
        /// Determines whether the VisualStyle setting should be serialized.
        /// </summary>
        protected bool ShouldSerializeVisualStyle() {
            // Returns true only for an explicitly set value. An inherited ambient value is not
            // serialized, so the panel keeps following its parent after reload.
            return (_visualStyleHelper.Serialize());
        }

        /// <summary>
        /// Resets the VisualStyle property to its default value.
        /// </summary>
        public void ResetVisualStyle() {
            // Clears the explicit value so that VisualStyle follows the parent again, then
            // reapplies the resulting value to the root element.
            _visualStyleHelper.Reset();
            RefreshVisualStyle();
        }

        /// <summary>
        /// Modifies the value of <see cref="VisualStyle"/> property when the ambient value is changed.
        /// </summary>
        protected void OnAmbientChangedVisualStyle() {
            // Reached only by reflection from the ambient helper, when the panel's parent changes
            // while VisualStyle is unset. The step is skipped once Dispose has begun, because
            // Dispose sets _xInputPanel to null and RefreshVisualStyle dereferences it.
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0)
                RefreshVisualStyle();
        }

        /// <summary>
        /// Gets or sets the built-in input components' color set, how they are rendered
        /// on the input panel, constant set and the other visual characteristics.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InputStyle InputStyle {
            // The first read attaches the panel to the shared InputStyle.Instance and subscribes
            // to its StyleChanged event. OwnsInputStyle stays false in that case, so
            // DisposeInputStyle only unsubscribes from the shared instance.
            get {
                if (_inputStyle == null) {
                    _inputStyle = C1.Win.C1InputPanel.InputStyle.Instance;
                    _inputStyle.StyleChanged += new EventHandler(OnInputStyleChanged);
                }
                return _inputStyle;
            }
            set {
                // A reference-equal value is ignored. Otherwise the old style is detached (and
                // disposed if owned) and the new one is attached. Assigning null is allowed; the
                // next read then falls back to the shared instance. OnInputStyleChanged is called
                // directly so that the switch is handled like any other style change.
                if (!ReferenceEquals(_inputStyle, value)) {
                    DisposeInputStyle();
                    _inputStyle = value;
                    if (value != null)
                        _inputStyle.StyleChanged += new EventHandler(OnInputStyleChanged);
                    OnInputStyleChanged(this, EventArgs.Empty);
                }
            }
        }

        private void OnInputStyleChanged(object sender, EventArgs e) {
            // The style-set flag is always raised. The element is dirtied and the layout refreshed
            // immediately only when the root element reports a custom style; otherwise the raised
            // flag is all that records the change.
            _flags |= FLAG_STYLESET_UPDATE_NEEDED;
            if (_xInputPanel.IsCustomStyle()) {
                InputUtil.SetElementDirty(_xInputPanel);
                RefreshLayout();
            }
        }

        /// <summary>
        /// Unsubscribing comes first. The OwnsInputStyle flag is cleared before Dispose is called,
        /// so a setter that runs afterward starts with the new style treated as not owned.
        /// </summary>
        private void DisposeInputStyle() {
            if (_inputStyle != null) {
                _inputStyle.StyleChanged -= new EventHandler(OnInputStyleChanged);
                if (OwnsInputStyle) {
                    OwnsInputStyle = false;
                    _inputStyle.Dispose();
                }
                _inputStyle = null;
            }
        }

        /// <summary>
        /// Exposes the STYLESET_UPDATE_NEEDED bit to other internal code, which can read the bit
        /// and set or clear it without touching the other flags.
        /// </summary>
        internal bool StyleSetNeedsRefresh {
            get {
                return ((_flags & FLAG_STYLESET_UPDATE_NEEDED) != 0);
            }
            set {
                if (value)
                    _flags |= FLAG_STYLESET_UPDATE_NEEDED;
                else
                    _flags &= ~FLAG_STYLESET_UPDATE_NEEDED;
            }
        }

        /// <summary>
        /// A background counts as custom when the back color is non-empty and translucent. For
        /// example, Color.FromArgb(128, Color.White) gives true, while Color.White (alpha 255) and
        /// Color.Empty both give false. This test decides whether the Opaque style is dropped and
        /// whether OnPaintBackground paints anything.
        /// </summary>
        bool HasCustomBackground() {
            Color backColor = BackColor;
            return ((!backColor.IsEmpty) && (backColor.A < 255));
        }

        /// <summary>
        /// Applies the current <see cref="VisualStyle"/> to the panel.
        /// </summary>
        private void RefreshVisualStyle() {
            _xInputPanel.SetVisualStyle(VisualStyle);
        }

        /// <summary>
        /// For any built-in visual style, the tooltip gradient is chosen by style family and every
        /// other tooltip default is reset. For example, Office2010Blue gives the Blue gradient, and
        /// System falls through to None. Only VisualStyle.Custom takes its tooltip look from the
        /// InputStyle sets below.
        /// </summary>
        void UpdateToolTipSettings() {
            ToolTipSettings t = _toolTipSettings;
            if (VisualStyle != VisualStyle.Custom) {
                switch (VisualStyle) {
                    case VisualStyle.Office2007Black:
                    case VisualStyle.Office2010Black:
                    case VisualStyle.Windows7:
                        t.DefaultGradient = ToolTipGradient.Vista;
                        break;
                    case VisualStyle.Office2007Blue:
                    case VisualStyle.Office2010Blue:
                        t.DefaultGradient = ToolTipGradient.Blue;
                        break;
                    case VisualStyle.Office2007Silver:
                    case VisualStyle.Office2010Silver:
                        t.DefaultGradient = ToolTipGradient.Silver;
                        break;
                    default:
                        t.DefaultGradient = ToolTipGradient.None;
                        break;
                }
                t.DefaultFont = Font;
                t.ResetDefaultBackColor();
                t.ResetDefaultForeColor();
                t.ResetDefaultBorderColor();
                t.ResetDefaultBorder();
                t.ResetDefaultShadow();
                t.ResetDefaultRoundedCorners();
                t.ResetDefaultUseFading();
                return;
            }
            // Reading InputStyle here may lazily attach the shared instance if no style has been
            // assigned yet.
            InputStyle style = InputStyle;
            // The gradient is stored in the constant set as an int; ApplyThemeToStyle writes it
            // there from a ToolTipGradient value, and this line casts it back.
            t.DefaultGradient = (ToolTipGradient)style.ConstSet[StyleConst.TooltipGradient];
            t.DefaultFont = style.FontSet[StyleFont.Tooltip].GetFont(Font);
            // The tooltip background is forced to be opaque, whatever alpha the style color
            // carries.
            t.DefaultBackColor = InputUtil.MakeOpaque(style.ColorSet[StyleColor.TooltipBackground]);
            t.DefaultForeColor = style.ColorSet[StyleColor.TooltipText];
            t.DefaultBorderColor = style.ColorSet[StyleColor.TooltipBorder];
            t.DefaultBorder = style.FlagSet[StyleFlag.TooltipBorder];
            t.DefaultShadow = style.FlagSet[StyleFlag.TooltipShadow];
            t.DefaultRoundedCorners = style.FlagSet[StyleFlag.TooltipRoundedCorners];
            t.DefaultUseFading = style.FlagSet[StyleFlag.TooltipUseFading];
        }

        /// <summary>
        /// These helpers let other internal classes raise this control's protected change events,
        /// for example after changing the corresponding value on the root element.
        /// </summary>
        internal void RaiseBackgroundImageChanged() {
            OnBackgroundImageChanged(EventArgs.Empty);
        }

        internal void RaiseBackgroundImageLayoutChanged() {
            OnBackgroundImageLayoutChanged(EventArgs.Empty);
        }

        internal void RaiseBackColorChanged() {
            OnBackColorChanged(EventArgs.Empty);
        }

        internal void RaiseForeColorChanged() {
            OnForeColorChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Data bindings are refreshed for every component, but only when the panel is visible and
        /// not in design mode. This runs on VisibleChanged and at the end of a successful Load.
        /// </summary>
        internal void RefreshComponentsVisibility() {
            if (Visible && ! DesignMode)
                foreach (InputComponent component in _components)
                    component.RefreshDataBindings();
        }

        /// <summary>
        /// Clears the <see cref="Items"/> property of <see cref="C1InputPanel"/>.
        /// </summary>
        /// <param name="raiseComponentChanged">Indicates whether to select the panel on the design surface
        /// before clearing.</param>
        /// <returns>Indicates whether at least 1 component without a site was found on the panel.</returns>
        internal bool ClearDesignItems(bool raiseComponentChanged) {
            // Without designer change and selection services, the items are simply cleared. With
            // them, sited components clear their own collections through the change service, and
            // the removal is wrapped in OnComponentChanging/OnComponentChanged on the Items
            // property so the designer records it. The return value is true when at least one
            // unsited component was found.
            ISite site = Site;
            IComponentChangeService ccService = null;
            ISelectionService selService = null;
            bool needCleanup = false;
            if (site != null) {
                ccService = (IComponentChangeService)site.GetService(typeof(IComponentChangeService));
                selService = (ISelectionService)site.GetService(typeof(ISelectionService));
            }
            if (ccService == null || selService == null)
                _components.Clear(true);
            else {
                // Selecting the panel first makes the designer show the panel as the object being
                // changed.
                if (raiseComponentChanged)
                    selService.SetSelectedComponents(new IComponent[] { this });
                foreach (InputComponent component in _components) {
                    if (component.Site != null)
                        component.ClearCollectionOnDesignSurface(ccService);
                    else
                        needCleanup = true;
                }
                {
                    PropertyDescriptor itemsPropertyDescriptor = TypeDescriptor.GetProperties(this)["Items"];
                    ccService.OnComponentChanging(this, itemsPropertyDescriptor);
                    {
                        {
                            // When every component is sited, the whole collection is cleared.
                            // Otherwise only the sited components are removed and disposed, and
                            // unsited ones stay in the collection for the caller to handle.
                            if (!needCleanup)
                                _components.Clear(true);
                            else {
                                // The loop runs backward so that RemoveAt does not shift
                                // components not yet visited. For example, with 3 items the
                                // indices visited are 2, 1 and 0, and removing index 2 leaves
                                // indices 0 and 1 unchanged.
                                for (int i = _components.Count - 1; i >= 0; i--) {
                                    InputComponent component = _components[i];
                                    if (component.Site != null) {
                                        _components.RemoveAt(i);
                                        component.Dispose();
                                    }
                                }
                            }
                            ccService.OnComponentChanged(this, itemsPropertyDescriptor, null, null);
                        }
                    }
                }
            }
            return (needCleanup);
        }

        /// <summary>
        /// Returns at once while updating is suppressed (BeginUpdate depth above zero,
        /// initialization, or disposal). EndUpdate and EndInit call this method again afterward, so
        /// the suppressed work is caught up. The visual style is reapplied only if the root
        /// element's style differs from the current ambient or explicit value, because a parent's
        /// value can change without notice.
        /// </summary>
        internal void RefreshLayout() {
            if (UpdatingSuppressed)
                return;
            if (_xInputPanel.GetVisualStyle() != VisualStyle)
                RefreshVisualStyle();
            UpdateToolTipSettings();
            _xInputPanel.ApplyActiveStyle();
        }

        /// <summary>
        /// Gets or sets the background color for the control. This property
        /// overrides the <see cref="Control.BackColor"/> property.
        /// </summary>
        public override Color BackColor {
            // The background color is stored on the root element, not in Control. Color.Empty
            // means "not set": ShouldSerializeBackColor tests for it, and ResetBackColor writes
            // it.
            get { return (_xInputPanel.GetBackgroundColor()); }
            set {
                _xInputPanel.SetBackgroundColor(value);
            }
        }

        /// <summary>
        /// Determines whether the <see cref="Control.BackColor"/> property should be serialized.
        /// </summary>
        /// <returns><b>true</b> if BackColor needs to be serialized; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializeBackColor() {
            return (!BackColor.IsEmpty);
        }

        /// <summary>
        /// Resets the <see cref="Control.BackColor"/> property to its default value.
        /// </summary>
        public override void ResetBackColor() {
            BackColor = Color.Empty;
        }

        /// <summary>
        /// Gets or sets the foreground color for the control. This property
        /// overrides the <see cref="Control.ForeColor"/> property.
        /// </summary>
        public override Color ForeColor {
            // ForeColor is mapped onto the root element's accent color, with Empty meaning
            // "unset", just as BackColor does.
            get { return (_xInputPanel.GetAccentColor()); }
            set {
                _xInputPanel.SetAccentColor(value);
            }
        }

        /// <summary>
        /// Determines whether the <see cref="Control.ForeColor"/> property should be serialized.
        /// </summary>
        /// <returns><b>true</b> if the ForeColor property needs to be serialized; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializeForeColor() {
            return (!ForeColor.IsEmpty);
        }

        /// <summary>
        /// Resets the <see cref="Control.ForeColor"/> property to its default value.
        /// </summary>
        public override void ResetForeColor() {
            ForeColor = Color.Empty;
        }

        /// <summary>Gets or sets the background image for the panel.</summary>
        public override Image BackgroundImage {
            // The image and its layout live on the root element. The panel raises change events
            // through RaiseBackgroundImageChanged and RaiseBackgroundImageLayoutChanged.
            get { return _xInputPanel.GetBackgroundImage(); }
            set { _xInputPanel.SetBackgroundImage(value); }
        }

        /// <summary>
        /// Gets or sets the layout style of the control's <see cref="Control.BackgroundImage"/>.
        /// </summary>
        public override ImageLayout BackgroundImageLayout {
            get { return _xInputPanel.GetBackgroundLayout(); }
            set { _xInputPanel.SetBackgroundLayout(value); }
        }

        /// <summary>
        /// Gets or sets the thickness of the panel's border.
        /// </summary>
        [DefaultValue(0), C1Category("Appearance"), Localizable(true)]
        [C1Description("C1InputPanel.BorderThickness", "The thickness of the border.")]
        public int BorderThickness {
            // The border thickness is the root element's border width. Its default of 0 also
            // decides whether OnPaint draws the dashed design-time outline.
            get { return _xInputPanel.GetBorderWidth(); }
            set { _xInputPanel.SetBorderWidth(value); }
        }

        /// <summary>
        /// Gets or sets the color of the panel's border.
        /// </summary>
        [C1Category("Appearance"), C1Description("C1InputPanel.BorderColor", "The color of the border.")]
        public Color BorderColor {
            get { return _xInputPanel.GetColor(); }
            set { _xInputPanel.SetBorderColor(value); }
        }

        /// <summary>
        /// Determines whether the <see cref="BorderColor"/> property should be serialized.
        /// </summary>
        /// <returns><b>true</b> if BorderColor differs from it's default value; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializeBorderColor() {
            // The color is serialized only when it differs from
            // CoreStyleContext.DefaultBorderColor. Save uses the same comparison to decide whether
            // to write borderColor0x.
            return (BorderColor != CoreStyleContext.DefaultBorderColor);
        }

        /// <summary>
        /// Resets the <see cref="BorderColor"/> property to its default value.
        /// </summary>
        protected void ResetBorderColor() {
            BorderColor = CoreStyleContext.DefaultBorderColor;
        }

        /// <summary>
        /// Gets or sets the frame thickness for invalid input visual alert.
        /// </summary>
        [DefaultValue(DEFAULT_ERROR_FRAME_THICKNESS), Localizable(true)]
        [C1Category("Appearance"), C1Description("C1InputPanel.ErrorFrameThickness", "The frame thickness for invalid input visual alert.")]
        public int ErrorFrameThickness {
            // No range check is applied to the thickness. The root layout is invalidated only when
            // the value actually changes.
            get { return errorFrameThicknessValue; }
            set {
                if (errorFrameThicknessValue != value) {
                    errorFrameThicknessValue = value;
                    _xInputPanel.InvalidateLayout();
                }
            }
        }

        /// <summary>
        /// Gets or sets the color that is used for invalid input visual alert.
        /// </summary>
        [C1Category("Appearance"), C1Description("C1InputPanel.ErrorFrameColor", "The color that is used for invalid input visual alert.")]
        public Color ErrorFrameColor {
            get { return errorFrameColorValue; }
            set {
                if (errorFrameColorValue != value) {
                    errorFrameColorValue = value;
                    _xInputPanel.InvalidateLayout();
                }
            }
        }

        /// <summary>
        /// Determines whether the <see cref="ErrorFrameColor"/> property 
        /// should be serialized.
        /// </summary>
        /// <returns><b>true</b> if ErrorFrameColor differs from it's default value; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializeErrorFrameColor() {
            return (ErrorFrameColor != CoreStyleContext.DefaultErrorFrameColor);
        }

        /// <summary>
        /// Resets the <see cref="ErrorFrameColor"/> property to its default value.
        /// </summary>
        protected void ResetErrorFrameColor() {
            ErrorFrameColor = CoreStyleContext.DefaultErrorFrameColor;
        }

        /// <summary>
        /// Gets or sets the ImageList to get the images to display on the input panel.
        /// </summary>
        [C1Category("Appearance"), C1Description("C1InputPanel.ImageList", "The ImageList to get the images to display on the input panel.")]
        [DefaultValue(null), RefreshProperties(RefreshProperties.Repaint)]
        public ImageList ImageList {
            // Handlers are attached to the ImageList's RecreateHandle event (which re-runs layout)
            // and its Disposed event (which drops the reference). Fresh delegate instances can be
            // used for removal, because C# delegates compare equal when they share the same target
            // and method. The layout is refreshed after every change of list, including a change
            // to null.
            get { return _imageList; }
            set {
                if (!ReferenceEquals(_imageList, value)) {
                    EventHandler recreateHandleHandler = new EventHandler(OnImageListRecreateHandle);
                    EventHandler disposedHandler = new EventHandler(OnImageListDisposed);
                    if (_imageList != null) {
                        _imageList.RecreateHandle -= recreateHandleHandler;
                        _imageList.Disposed -= disposedHandler;
                    }
                    _imageList = value;
                    if (value != null) {
                        value.RecreateHandle += recreateHandleHandler;
                        value.Disposed += disposedHandler;
                    }
                    RefreshLayout();
                }
            }
        }


        #endregion //Appearance properties

        #region Layout properties

        /// <summary>
        /// Gets or sets the spacing between input components.
        /// </summary>
        [C1Category("Layout"), C1Description("C1InputPanel.ChildSpacing", "The spacing between input components.")]
        [DefaultValue(typeof(Size), "4, 2"), Localizable(true)]
        public Size ChildSpacing {
            // A change of spacing triggers a full RefreshLayout. A change of GroupIndent below
            // only invalidates the root layout.
            get { return (_childSpacing); }
            set {
                if (value != ChildSpacing) {
                    _childSpacing = value;
                    RefreshLayout();
                }
            }
        }

        /// <summary>
        /// Gets or sets the indentation before input components within a group.
        /// </summary>
        [C1Category("Layout"), C1Description("C1InputPanel.GroupIndent", "The indentation before input components within a group.")]
        [DefaultValue(8), Localizable(true)]
        public int GroupIndent {
            get { return (_groupIndent); }
            set {
                if (value != _groupIndent) {
                    _groupIndent = value;
                    _xInputPanel.InvalidateLayout();
                }
            }
        }

        /// <summary>
        /// Gets or sets the interiour spacing of the input panel.
        /// </summary>
        [C1Category("Layout"), C1Description("C1InputPanel.Padding", "The interiour spacing of the input panel.")]
        [Localizable(true)]
        public new Padding Padding {
            // This hides Control.Padding and keeps its own field, so the base Padding value is
            // left untouched. Raising OnPaddingChanged leads to RefreshLayout through the override
            // further down.
            get { return (_padding); }
            set {
                if (_padding != value) {
                    _padding = value;
                    OnPaddingChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Determines whether the <see cref="Padding"/> property should be serialized.
        /// </summary>
        /// <returns><b>true</b> if the Padding property needs to be serialized; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializePadding() {
            // The padding is serialized only when it differs from
            // InputPanelDefaults.DefaultPadding. Save and ResetPadding use the same default.
            return (Padding != InputPanelDefaults.DefaultPadding);
        }

        /// <summary>
        /// Resets the <see cref="Padding"/> property to its default value.
        /// </summary>
        protected void ResetPadding() {
            Padding = InputPanelDefaults.DefaultPadding;
        }

        #endregion

        #region Behavior properties

        /// <summary>
        /// Gets or sets a value that indicates whether the scrollbars should remain
        /// visible even if they are not needed.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1InputPanel.ForceScrollBars", "Indicates whether the scrollbars should remain visible even if they are not needed.")]
        [DefaultValue(false)]
        public bool ForceScrollBars {
            // The scrolling options are stored on the root element and its viewport; the panel
            // keeps no copy of them.
            get { return _xInputPanel.GetForceScrollBars(); }
            set { _xInputPanel.SetForceScrollBars(value); }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether to scroll the panel smoothly.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1InputPanel.SmoothScrolling", "Indicates whether to scroll the panel smoothly.")]
        [DefaultValue(false)]
        public bool SmoothScrolling {
            get { return _xInputPanel.Viewport().SmoothScrolling; }
            set { _xInputPanel.Viewport().SmoothScrolling = value; }
        }

        /// <summary>
        /// Gets or sets the scroll position of the <see cref="C1InputPanel"/>.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point ScrollPosition {
            // The scroll position is the viewport's Offset, so reading and writing it moves the
            // content directly.
            get { return _xInputPanel.Viewport().Offset; }
            set { _xInputPanel.Viewport().Offset = value; }
        }

        /// <summary>
        /// Gets the negative of the maximum scroll position in the current state of the
        /// <see cref="C1InputPanel"/> control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point ScrollLimits {
            // Both maximums are negated. For example, a horizontal maximum of 0 and a vertical
            // maximum of 300 give (0, -300).
            get { return new Point(-_xInputPanel.HorizontalScrollBar().Maximum, -_xInputPanel.VerticalScrollBar().Maximum); }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether a user can change data values in
        /// the <see cref="InputComponent"/> on this <see cref="C1InputPanel"/> using the
        /// mouse wheel. If set to <i>false</i> then the panel will scroll.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1InputPanel.MouseWheelEdit", "Indicates whether a user can change data values in the input components using the mouse wheel.")]
        [DefaultValue(true)]
        public bool MouseWheelEdit {
            // OnMouseWheel reads this flag. When it is false, the wheel always scrolls the panel.
            get { return _mouseWheelEdit; }
            set { _mouseWheelEdit = value; }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the panel operates in the
        /// read-only mode.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1InputPanel.ReadOnly", "Indicates whether the panel operates in the read-only mode.")]
        [DefaultValue(false)]
        public bool ReadOnly {
            // ReadOnly is stored as a flag bit. A real change makes every component reload its
            // settings, except during initialization, where EndInit performs that reload instead.
            get {
                return ((_flags & FLAG_READ_ONLY) != 0);
            }
            set {
                if (((_flags & FLAG_READ_ONLY) != 0) != value) {
                    if (value)
                        _flags |= FLAG_READ_ONLY;
                    else
                        _flags &= ~FLAG_READ_ONLY;
                    if ((_flags & FLAG_INITIALIZING) == 0)
                        _components.ReloadSettings();
                }
            }
        }

        /// <summary>
        /// Gets properties of the built-in tooltip.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1InputPanel.ToolTipSettings", "Properties of the built-in tooltip.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipSettings ToolTipSettings {
            // This property has no setter. The designer serializes its contents, and only when
            // ShouldSerializeToolTipSettings returns true.
            get { return (_toolTipSettings); }
        }

        /// <summary>
        /// Determines whether the <see cref="ToolTipSettings"/> property should be serialized.
        /// </summary>
        /// <returns><b>true</b> if the ToolTipSettings property need to be serialized; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializeToolTipSettings() {
            return (InputUtil.ShouldSerializeObject(_toolTipSettings));
        }

        /// <summary>
        /// Gets or sets the rendering mode for the displayed text.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TextRenderingHint TextRenderingHint {
            // This property is hidden from the designer and from serialization, and forwards to
            // the base property unchanged.
            get { return (base.TextRenderingHint); }
            set { base.TextRenderingHint = value; }
        }

        #endregion //Behavior properties

        #region Miscellaneous properties

        /// <summary>
        /// Gets the collection of input components on this panel.
        /// </summary>
        [C1Category("Behavior"), C1Description("C1InputPanel.Items", "Collection of input components on this panel.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public InputComponentCollection Items {
            // This is the same collection instance that IInputComponent.GetComponents returns.
            // ShouldSerializeItems skips serialization when the collection is empty.
            get { return (_components); }
        }

        /// <summary>
        /// Determines whether the <see cref="Items"/> property should be serialized.
        /// </summary>
        /// <returns><b>true</b> if the Items property need to be serialized; otherwise, <b>false</b>.</returns>
        protected bool ShouldSerializeItems() {
            return (_components.Count > 0);
        }

        /// <summary>
        /// Gets the <see cref="InputComponent"/> that currently has focus.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InputComponent FocusedComponent {
            // Returns null unless focus is inside the panel. Otherwise it walks from
            // FocusedElement up the element parents and returns the component of the first
            // InputElement it meets, so focus on a child part of an item still reports that item.
            get {
                if (ContainsFocus) {
                    for (Element element = FocusedElement; element != null; element = element.GetParent()) {
                        InputElement focusedInput = element as InputElement;
                        if (focusedInput != null)
                            return (focusedInput.GetInputComponent());
                    }
                }
                return (null);
            }
        }

        #endregion //Miscellaneous properties

        #region Overridden properties

        /// <summary>
        /// Gets the default size of the control.
        /// </summary>
        protected override Size DefaultSize {
            // A new panel is 240 by 150 pixels unless its size is set.
            get { return (new Size(240, 150)); }
        }

        /// <summary>
        /// Gets or sets a value indicating the cursor that is displayed when the mouse
        /// pointer is over a control.
        /// </summary>
        /// <returns>The cursor that is displayed when the mouse pointer is over a control.
        /// The default is <see cref="Cursors.Default"/>.</returns>
        public override Cursor Cursor {
            // The wrapper bit is held only for the duration of base.Cursor, so that
            // OnCursorChanged forwards the change. Cursor changes raised from anywhere else are
            // swallowed by that override.
            get { return (base.Cursor); }
            set {
                _flags |= FLAG_CURSOR_SETTER_WRAPPER;
                base.Cursor = value;
                _flags &= ~FLAG_CURSOR_SETTER_WRAPPER;
            }
        }

        /// <summary>
        /// Gets or sets the site of the component.
        /// </summary>
        public override ISite Site {
            get {
                return base.Site;
            }
            set {
                // The Site setter uses the same wrapper bit, so any CursorChanged raised while the
                // site is being assigned is passed on.
                _flags |= FLAG_CURSOR_SETTER_WRAPPER;
                base.Site = value;
                _flags &= ~FLAG_CURSOR_SETTER_WRAPPER;
            }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the <see cref="C1InputPanel"/> 
        /// container resizes based upon the size of its child components.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never), Localizable(false)]
        public override bool AutoSize {
            // This setter and the other empty setters below discard assignments. AutoSize keeps
            // the base value, while BorderStyle, RightToLeft and ScrollBars keep what the
            // constructor set through base.
            get { return (base.AutoSize); }
            set { }
        }

        /// <summary>
        /// Gets or sets the border style for the control.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderStyle BorderStyle {
            get { return (base.BorderStyle); }
            set { }
        }

        /// <summary>
        /// Provides language-specific support that displays the control from right to
        /// left rather than left to right, if that is the behavior required by the
        /// language.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public override RightToLeft RightToLeft {
            get { return (base.RightToLeft); }
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control's scrolling is enabled.
        /// The default is <see cref="ScrollBars.None"/>.
        /// </summary>
        /// <value>One of the <see cref="ScrollBars"/> values. Other values will be ignored.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ScrollBars ScrollBars {
            get { return (base.ScrollBars); }
            set { }
        }

        /// <summary>
        /// Gets or sets the size of the auto-scroll margin.
        /// </summary>
        /// <value>The <see cref="Size"/> of the auto-scroll margin.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Size ScrollSize {
            get { return base.ScrollSize; }
            // Assignments made before the window handle exists are dropped, not stored for later.
            set { if (IsHandleCreated) base.ScrollSize = value; }
        }

        /// <summary>
        /// Gets a value indicating whether the control scrolls or paginates.
        /// The value cannot be changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ScrollTrack {
            // The setter is empty, so ScrollTrack always reports the base value.
            get { return base.ScrollTrack; }
            set {
            }
        }

        /// <summary>
        /// Gets or sets the control text.
        /// </summary>
        [Bindable(false)]
        public override string Text {
            // Forwards to the base property. The Bindable(false) attribute keeps it out of the
            // bindable property list.
            get { return base.Text; }
            set {
                base.Text = value;
            }
        }

        #endregion //Overridden properties

        #region Events

        /// <summary>
        /// Occurs after the user clicks a hyperlink in the tooltip.
        /// </summary>
        [C1Description("C1InputPanel.ToolTipLinkClicked", "Occurs after the user clicks a hyperlink in the tooltip.")]
        [C1Category("Behavior")]
        public event ToolTipLinkClickedEventHandler ToolTipLinkClicked;

        /// <summary>
        /// Raises the <see cref="ToolTipLinkClicked"/> event.
        /// </summary>
        /// <param name="e">Provides the event-related data.</param>
        protected virtual void OnToolTipLinkClicked(ToolTipLinkClickedEventArgs e) {
            if (ToolTipLinkClicked != null)
                ToolTipLinkClicked(this, e);
        }

        /// <summary>
        /// Occurs when the value of the <see cref="RightToLeft"/> property changes.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler RightToLeftChanged;

        /// <summary>
        /// The add and remove accessors are empty, so handlers subscribed through this declaration
        /// are discarded. Because `new` only hides a member, code that subscribes through a Control
        /// reference still reaches the base event.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new event ControlEventHandler ControlAdded {
            add { }
            remove { }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public new event ControlEventHandler ControlRemoved {
            add { }
            remove { }
        }

        #endregion //Events

        #region Methods

        /// <summary>
        /// Nested calls only increase the depth. The first call turns off redrawing, provided a
        /// handle exists. For example, Begin, Begin gives depth 2; End returns the depth to 1; the
        /// next End turns redrawing back on and refreshes.
        /// </summary>
        public void BeginUpdate() {
            if (_updatingStartedAt > 0) {
                _updatingStartedAt++;
                return;
            }
            _updatingStartedAt = 1;
            if (IsHandleCreated)
                NativeMethods.SendMessage(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// An EndUpdate with no matching BeginUpdate (depth already 0) does nothing.
        /// </summary>
        public void EndUpdate() {
            if (_updatingStartedAt > 1) {
                _updatingStartedAt--;
                return;
            }
            if (_updatingStartedAt != 0) {
                _updatingStartedAt = 0;
                // The panel and its children are invalidated after redrawing resumes, so whatever
                // changed while drawing was off is repainted.
                if (IsHandleCreated) {
                    NativeMethods.SendMessage(Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                    Invalidate(true);
                }
                // This call is outside the handle check, so the layout catches up on the
                // suppressed work even before a window exists.
                RefreshLayout();
            }
        }

        /// <summary>
        /// A null data member is treated as an empty string. The populate argument chooses between
        /// ReplaceBinding and only recording the new source and member with SetDataSourceAndMember.
        /// </summary>
        public void SetDataBinding(object dataSource, string dataMember, bool populate) {
            if (dataMember == null)
                dataMember = string.Empty;
            if (populate)
                _dataBindingHelper.ReplaceBinding(dataSource, dataMember);
            else
                _dataBindingHelper.SetDataSourceAndMember(dataSource, dataMember);
        }

        /// <summary>
        /// The panel's own tooltip is stored as the root element's caption. Tooltips for any other
        /// control go to the shared ToolTip.
        /// </summary>
        public void SetToolTip(Control control, string text) {
            if (ReferenceEquals(control, this))
                _xInputPanel.SetCaption(text);
            else
                ToolTip.SetToolTip(control, text);
        }

        /// <summary>
        /// Mirrors SetToolTip: the panel's own text is read back from the root element through
        /// ITitled, and text for any other control comes from the ToolTip.
        /// </summary>
        public string GetToolTip(Control control) {
            if (ReferenceEquals(control, this))
                return ((ITitled)_xInputPanel).GetToolTipText();
            return (ToolTip.GetToolTip(control));
        }

        /// <summary>
        /// Shows the tooltip for the specified control.
        /// </summary>
        /// <param name="text">
        /// The tooltip text to show.
        /// </param>
        /// <param name="control">
        /// The control for which to show the tooltip.
        /// </param>
        /// <param name="pt">
        /// The client coordinates where the control's tooltip is shown.
        /// </param>
        public void ShowToolTip(string text, Control control, Point pt) {
            // These overloads pass their arguments unchanged to the shared ToolTip.
            ToolTip.Show(text, control, pt);
        }

        /// <summary>
        /// Shows the specified control's tooltip for the specified duration and at the specified point.
        /// </summary>
        /// <param name="text">
        /// The tooltip text to show.
        /// </param>
        /// <param name="control">
        /// The control for which to show the tooltip.
        /// </param>
        /// <param name="pt">
        /// The client coordinates where the control's tooltip is shown.
        /// </param>
        /// <param name="duration">
        /// The duration the tooltip will display before disappearing.
        /// </param>
        public void ShowToolTip(string text, Control control, Point pt, int duration) {
            ToolTip.Show(text, control, pt, duration);
        }

        /// <summary>
        /// Shows the specified control's tooltip at the specified location.
        /// </summary>
        /// <param name="text">
        /// The tooltip text to show.
        /// </param>
        /// <param name="control">
        /// The control for which to show the tooltip.
        /// </param>
        /// <param name="x">
        /// The client X location at which to display tooltip.
        /// </param>
        /// <param name="y">
        /// The client Y location at which to display tooltip.
        /// </param>
        public void ShowToolTip(string text, Control control, int x, int y) {
            ToolTip.Show(text, control, x, y);
        }

        /// <summary>
        /// Shows the specified tooltip for the specified duration and at the specified location.
        /// </summary>
        /// <param name="text">
        /// The tooltip text to show.
        /// </param>
        /// <param name="control">
        /// The control for which to show the tooltip.
        /// </param>
        /// <param name="x">
        /// The client X location at which to display tooltip.
        /// </param>
        /// <param name="y">
        /// The client Y location at which to display tooltip.
        /// </param>
        /// <param name="duration">
        /// The duration the tooltip will display before disappearing.
        /// </param>
        public void ShowToolTip(string text, Control control, int x, int y, int duration) {
            ToolTip.Show(text, control, x, y, duration);
        }

        /// <summary>
        /// Shows the tooltip for the specified input component.
        /// </summary>
        /// <param name="inputComponent">
        /// The input component to show the tooltip for.
        /// </param>
        /// <param name="pt">
        /// The client coordinates where the control's tooltip is shown.
        /// </param>
        public void ShowToolTip(InputComponent inputComponent, Point pt) {
            // A duration of -1 is passed through to ToolTip.Show for this overload.
            ShowToolTip(inputComponent, pt, -1);
        }

        /// <summary>
        /// Shows the specified input component's tooltip for the specified duration and at the specified location.
        /// </summary>
        /// <param name="inputComponent">
        /// The input component to show the tooltip for.
        /// </param>
        /// <param name="pt">
        /// The client coordinates where the control's tooltip is shown.
        /// </param>
        /// <param name="duration">
        /// The duration the tooltip will display before disappearing.
        /// </param>
        public void ShowToolTip(InputComponent inputComponent, Point pt, int duration) {
            // Nothing is shown unless the component belongs to a panel, its element is effectively
            // visible, and the element is hosted by that same panel. The tooltip is shown on the
            // component's own panel, not necessarily on this one.
            if (inputComponent != null) {
                C1InputPanel inputPanel = inputComponent.InputPanel;
                if (inputPanel != null) {
                    InputElement xInputElement = inputComponent.XInputElement;
                    if (xInputElement.IsEffectivelyVisible() && ReferenceEquals(xInputElement.GetHostControl(), inputPanel)) {
                        // The first non-empty text wins, in the order: override text, then element
                        // text, then default text. For example, an empty override and the text
                        // "Name" gives "Name".
                        string toolTip = xInputElement.GetOverrideText();
                        if (toolTip.Length == 0)
                            toolTip = xInputElement.GetText();
                        if (toolTip.Length == 0)
                            toolTip = xInputElement.GetDefaultText();
                        ToolTip.Show(toolTip, inputPanel, pt, duration);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the tooltip for the specified control and at the specified position.
        /// </summary>
        /// <param name="inputComponent">
        /// The input component to show the tooltip for.
        /// </param>
        /// <param name="x">
        /// The client x-coordinate location where the control's tooltip is shown.
        /// </param>
        /// <param name="y">
        /// The client y-coordinate location where the control's tooltip is shown.
        /// </param>
        public void ShowToolTip(InputComponent inputComponent, int x, int y) {
            ShowToolTip(inputComponent, new Point(x, y), -1);
        }

        /// <summary>
        /// Shows the specified input component's tooltip for the specified duration and at the specified
        /// location.
        /// </summary>
        /// <param name="inputComponent">
        /// The input component to show the tooltip for.
        /// </param>
        /// <param name="x">
        /// The client x-coordinate location where the control's tooltip is shown.
        /// </param>
        /// <param name="y">
        /// The client y-coordinate location where the control's tooltip is shown.
        /// </param>
        /// <param name="duration">
        /// The duration the tooltip will display before disappearing.
        /// </param>
        public void ShowToolTip(InputComponent inputComponent, int x, int y, int duration) {
            ShowToolTip(inputComponent, new Point(x, y), duration);
        }

        public void HideToolTip() {
            ToolTip.Hide();
        }

        /// <summary>
        /// Retrieves the input component located at the specified point. 
        /// </summary>
        /// <param name="point">The point to search for an input component, in client coordinates.</param>
        /// <returns>
        /// The input component located at the specified point.
        /// </returns>
        public InputComponent GetItemAt(Point point) {
            // Passes ignoreEnabledState as true, so disabled items are found too. The
            // mouse-routing and context-menu lookups pass false and skip disabled items.
            return (GetItemAtCore(point, PointToScreen(point), true));
        }

        /// <summary>
        /// Scrolls the specified input component into view.
        /// </summary>
        /// <param name="inputComponent">The input component to scroll.</param>
        public void ScrollIntoView(InputComponent inputComponent) {
            // Scrolls the viewport of the component's own panel. Application.DoEvents then
            // processes pending window messages before returning, so the result of the scroll is
            // handled before the caller continues.
            if (inputComponent != null) {
                C1InputPanel inputPanel = inputComponent.InputPanel;
                if (inputPanel != null) {
                    InputElement inputElement = inputComponent.XInputElement;
                    if (inputElement.IsEffectivelyVisible() && ReferenceEquals(inputElement.GetHostControl(), inputPanel)) {
                        inputPanel.XInputPanel.Viewport().ScrollIntoView(inputElement);
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Not applicable to <see cref="C1InputPanel"/>.
        /// </summary>
        /// <param name="pt"></param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new void ScrollIntoView(Point pt) {
        }

        /// <summary>
        /// Not applicable to <see cref="C1InputPanel"/>.
        /// </summary>
        /// <param name="r"></param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new void ScrollIntoView(Rectangle r) {
        }

        /// <summary>
        /// Retrieves the bounding rectangle for the specified input component.
        /// </summary>
        /// <param name="inputComponent">The input component that is being analyzed.</param>
        /// <returns>The bounding rectangle for the specified input component.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Rectangle GetItemRectangle(InputComponent inputComponent) {
            // Same result as GetItemBounds; this member is hidden from the editor.
            return (GetItemBounds(inputComponent));
        }

        /// <summary>
        /// Retrieves the bounding rectangle for the specified input component.
        /// </summary>
        /// <param name="inputComponent">The input component that is being analyzed.</param>
        /// <returns>The bounding rectangle for the specified input component.</returns>
        public Rectangle GetItemBounds(InputComponent inputComponent) {
            // Returns Rectangle.Empty for a null component, a component not on a panel, an
            // invisible element, or an element hosted elsewhere.
            Rectangle r = Rectangle.Empty;
            if (inputComponent != null) {
                C1InputPanel inputPanel = inputComponent.InputPanel;
                if (inputPanel != null) {
                    InputElement element = inputComponent.XInputElement;
                    if (element.IsEffectivelyVisible() && ReferenceEquals(element.GetHostControl(), inputPanel))
                        r = inputPanel.GetElementBounds(element);
                }
            }
            return (r);
        }

        /// <summary>
        /// Retrieves the bounding rectangle for the specified input element contained in the input component.
        /// </summary>
        /// <param name="inputComponent">
        /// The <see cref="InputComponent"/> to which the input element belongs.
        /// </param>
        /// <param name="elementType">
        /// The type of the input element to retrieve bounds of.
        /// </param>
        /// <returns>
        /// The bounding rectangle for the specified input element contained in the input component.
        /// If the bounds are unavailable - the <see cref="Rectangle.Empty"/> is returned.
        /// </returns>
        public Rectangle GetItemBounds(InputComponent inputComponent, InputElementType elementType) {
            Rectangle r = Rectangle.Empty;
            if (inputComponent != null) {
                C1InputPanel inputPanel = inputComponent.InputPanel;
                if (inputPanel != null) {
                    Element element = inputComponent.XInputElement;
                    if (element.IsEffectivelyVisible() && ReferenceEquals(element.GetHostControl(), inputPanel)) {
                        // The element type picks which part to measure: RootToolTippedElement uses
                        // GetElement, ToolTippedElement uses CheckElement, and any other value
                        // measures the input element itself.
                        if (elementType == InputElementType.RootToolTippedElement)
                            element = ((InputElement)element).GetElement();
                        else if (elementType == InputElementType.ToolTippedElement)
                            element = ((InputElement)element).CheckElement();
                        r = inputPanel.GetElementBounds(element);
                    }
                }
            }
            return (r);
        }

        #endregion //Methods

        #region Overriden Members

        /// <summary>
        /// Invokes when the binding context of the panel or any of its
        /// contained input components is changed.
        /// </summary>
        /// <param name="e">Provides some information about the event to the event handlers.</param>
        protected override void OnBindingContextChanged(EventArgs e) {
            // The base class raises the event first. Components are notified only after
            // initialization, while not disposed, and when a context exists. Only components
            // without a BindingContextInner of their own are notified, so a component that has its
            // own context keeps it.
            base.OnBindingContextChanged(e);
            if ((_flags & FLAG_INITIALIZING) != 0)
                return;
            if (IsDisposed)
                return;
            BindingContext bindingContext = BindingContext;
            if (bindingContext == null)
                return;
            foreach (InputComponent component in _components)
                if (component.BindingContextInner == null)
                    component.OnBindingContextChanged();
        }

        protected override void OnBackColorChanged(EventArgs e) {
            // The Opaque style is only ever cleared here. The shown code sets it only in the
            // constructor, so after one translucent back color the panel keeps relying on
            // OnPaintBackground.
            if (HasCustomBackground())
                SetStyle(ControlStyles.Opaque, false);
            base.OnBackColorChanged(e);
        }

        /// <summary>
        /// The <see cref="C1InputPanel"/> component always invalidates itself when
        /// switching from the disabled to enabled state.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e) {
            // The root element's enabled state is updated before the base class raises
            // EnabledChanged, then the layout is refreshed so elements draw in their new enabled
            // or disabled state.
            _xInputPanel.SetElementEnabled(Enabled);
            base.OnEnabledChanged(e);
            RefreshLayout();
        }

        protected override void OnVisibleChanged(EventArgs e) {
            // Becoming visible refreshes the component data bindings, subject to the checks in
            // RefreshComponentsVisibility.
            base.OnVisibleChanged(e);
            RefreshComponentsVisibility();
        }

        protected override void OnFontChanged(EventArgs e) {
            base.OnFontChanged(e);
            // A font change marks the style set for a rebuild, dirties the root element, and
            // updates the tooltip font before running layout, so the rebuilt layout measures text
            // with the new font.
            _flags |= FLAG_STYLESET_UPDATE_NEEDED;
            InputUtil.SetElementDirty(_xInputPanel);
            _toolTipSettings.DefaultFont = Font;
            RefreshLayout();
        }

        protected override void OnCursorChanged(EventArgs e) {
            // CursorChanged is raised only when the wrapper bit is set, that is, for changes
            // coming through the Cursor or Site setters or from a parent cursor change.
            if ((_flags & FLAG_CURSOR_SETTER_WRAPPER) != 0)
                base.OnCursorChanged(e);
        }

        protected override void OnParentCursorChanged(EventArgs e) {
            // Wrapping the parent-cursor notification lets an inherited cursor change raise
            // CursorChanged on this panel.
            _flags |= FLAG_CURSOR_SETTER_WRAPPER;
            base.OnParentCursorChanged(e);
            _flags &= ~FLAG_CURSOR_SETTER_WRAPPER;
        }

        protected override void OnPaddingChanged(EventArgs e) {
            // Every padding change, whether from the hidden Padding property or from the base
            // class, ends in RefreshLayout.
            base.OnPaddingChanged(e);
            RefreshLayout();
        }

        /// <summary>
        /// This method is invoked when the current <see cref="C1InputPanel"/> panel's
        /// client area recognizes when the user turns the wheel.
        /// </summary>
        /// <param name="e">Provides some information about the event to the event handlers.</param>
        /// <remarks>
        /// <para>
        /// If the wheel is set to change data values in the panel components (if 
        /// <see cref="MouseWheelEdit"/> value is <i>true</i>) then the wheel
        /// is first offered to the focused input element.
        /// Otherwise, regular operation is performed to change the scroll position in the
        /// specified direction.
        /// </para>
        /// </remarks>
        protected override void OnMouseWheel(MouseEventArgs e) {
            // The wheel is ignored during disposal or while a popup is open. When wheel editing is
            // on and the focused element is an InputElement, the element is offered the wheel
            // through HandleMouseDown, provided the panel itself or the component's hosted control
            // has focus. If the element accepts it, the event is marked handled and scrolling is
            // skipped.
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0 && ActivePopupTracker.GetActivePopup() == null) {
                InputElement focusedElement = FocusedElement as InputElement;
                if (_mouseWheelEdit && focusedElement != null && (Focused || (focusedElement.GetInputComponent().ContainedControl != null && focusedElement.GetInputComponent().ContainedControl.Focused)) && focusedElement.HandleMouseDown(e)) {
                    if (e is HandledMouseEventArgs)
                        ((HandledMouseEventArgs)e).Handled = true;
                    return;
                }
                base.OnMouseWheel(e);
            }
        }

        protected override void OnMouseEnter(EventArgs e) {
            // Entering and leaving both recompute the hot component from the current cursor
            // position, so leaving the panel normally clears the hot item and raises its
            // MouseLeave.
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0) {
                OnMouseTransition(GetComponentAt());
                base.OnMouseEnter(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e) {
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0) {
                OnMouseTransition(GetComponentAt());
                base.OnMouseLeave(e);
            }
        }

        /// <summary>
        /// Reports true when the window under the cursor is a ScrollPanel, or when it is this
        /// panel's window or a descendant of it. For example, a cursor over a hosted child TextBox
        /// climbs the parent chain to Handle and gives true, while a cursor over another
        /// application's window climbs to zero and gives false.
        /// </summary>
        protected override bool IsMouseInsideXView() {
            IntPtr hwnd = NativeMethods.WindowFromPoint(new NativePoint(Control.MousePosition));
            if (hwnd != IntPtr.Zero) {
                Control control = Control.FromHandle(hwnd);
                if (control is ScrollPanel)
                    return true;
            }
            // The body is empty; the loop only climbs the parent chain, stopping at this panel's
            // handle or at the top.
            for (IntPtr handle = Handle; hwnd != IntPtr.Zero && hwnd != handle; hwnd = NativeMethods.GetParent(hwnd)) {
            }
            return (hwnd != IntPtr.Zero);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            // The base class raises the public event first. The panel then routes the event to the
            // component under the current cursor position, which is looked up from
            // Control.MousePosition rather than from the event coordinates.
            base.OnMouseDown(e);
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0)
                HandleMouseDown(GetComponentAt(), e);
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0)
                HandleMouseMove(GetComponentAt(), e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            // Skipped entirely once the control is disposed. Routing is also skipped once Dispose
            // has started.
            if (!IsDisposed) {
                base.OnMouseUp(e);
                if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0)
                    HandleMouseUp(GetComponentAt(), e);
            }
        }

        protected override void OnClick(EventArgs e) {
            // Mouse capture is released before the click is raised, so a handler that opens a
            // dialog or moves focus does not leave the capture with the panel.
            NativeMethods.ReleaseCapture();
            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e) {
            NativeMethods.ReleaseCapture();
            base.OnDoubleClick(e);
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) != 0)
                return;
            HandleDoubleClick(GetComponentAt());
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
            // The focused element is deactivated and forgotten only when focus leaves while no
            // form of this application is active, as happens when switching to another
            // application. The second null check is needed because OnDeactivated can itself clear
            // FocusedElement.
            if ((_flags & FLAG_DISPOSE_METHOD_CALLED) == 0 && Form.ActiveForm == null && FocusedElement != null) {
                FocusedElement.OnDeactivated(e);
                if (FocusedElement != null)
                    FocusedElement = null;
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m) {
            switch (m.Msg) {
                case WM_CONTEXTMENU: {
                        // When a component handles its ContextMenuShowing event, the message is
                        // consumed and not passed to the base class, so no default context menu
                        // follows.
                        if (HandleContextMenuKey((uint)(int)m.LParam))
                            return;
                        break;
                    }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The background is painted only when the back color is translucent and updates are not
        /// suppressed. Otherwise nothing is painted here.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent) {
            if (!UpdatingSuppressed && HasCustomBackground())
                base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Nothing is painted while updates are suppressed. The ambient visual style is read
            // again before every paint, because a parent's VisualStyle property can change without
            // raising the ParentChanged notification the helper listens for.
            if (UpdatingSuppressed)
                return;
            if (_xInputPanel.GetVisualStyle() != VisualStyle)
                RefreshVisualStyle();
            base.OnPaint(e);
            // In design mode, a panel with no border gets a dashed outline so its extent stays
            // visible.
            if (BorderThickness == 0 && DesignMode)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Dashed);
        }

        protected override bool ProcessMnemonic(char charCode) {
            // Mnemonics are refused if this panel or any ancestor is disabled or hidden.
            Control currentControl = this;
            while (currentControl != null) {
                if (!currentControl.Enabled || !currentControl.Visible)
                    return false;
                currentControl = currentControl.Parent;
            }
            // Only the direct children of the content element are searched. The first visible,
            // enabled InputElement whose HandleKeyPress accepts the character gets HandleKeyDown,
            // and that result is returned.
            foreach (Element element in _xInputPanel.GetContent().GetChildren()) {
                InputElement mnemonicElement = element as InputElement;
                if (mnemonicElement != null && mnemonicElement.IsVisible() && mnemonicElement.IsElementEnabled() && mnemonicElement.HandleKeyPress(charCode))
                    return (mnemonicElement.HandleKeyDown(charCode));
            }
            return (false);
        }

        #endregion //Overriden Members

        #region Private and Internal Members

        private void OnImageListRecreateHandle(object sender, EventArgs e) {
            // When the ImageList's handle is recreated, its images may have changed, so the layout
            // is rebuilt.
            RefreshLayout();
        }

        private void OnImageListDisposed(object sender, EventArgs e) {
            // The handlers are detached and the reference dropped. Dispose also calls this method,
            // to let go of the list without disposing it.
            if (_imageList != null) {
                _imageList.RecreateHandle -= new EventHandler(OnImageListRecreateHandle);
                _imageList.Disposed -= new EventHandler(OnImageListDisposed);
                _imageList = null;
            }
        }

        void ToolTip_LinkClicked(object sender, LinkClickEventArgs e) {
            // The tooltip's link arguments (button, href, target) are repackaged into the public
            // event argument type.
            OnToolTipLinkClicked(new ToolTipLinkClickedEventArgs(e.GetButton(), e.GetHref(), e.GetTarget()));
        }

        internal bool Initializing {
            // True during initialization and also for the rest of the panel's life once
            // Dispose(true) has begun.
            get { return ((_flags & FLAG_INITIALIZING) != 0) || ((_flags & FLAG_DISPOSE_METHOD_CALLED) != 0); }
        }

        internal bool UpdatingSuppressed {
            // This is the test RefreshLayout, OnPaint and OnPaintBackground use. It adds
            // BeginUpdate nesting to the conditions in Initializing.
            get { return ((_updatingStartedAt > 0) || ((_flags & FLAG_DISPOSE_METHOD_CALLED) != 0) || ((_flags & FLAG_INITIALIZING) != 0)); }
        }

        internal bool InDesignMode {
            get { return (DesignMode); }
        }

        internal InputPanelElement XInputPanel {
            get { return _xInputPanel; }
        }

        internal bool CustomStyle {
            get { return (_xInputPanel.IsCustomStyle()); }
        }

        internal InputPanelStyleSet XStyleSet {
            get { return (_xInputPanel.GetInputStyleSet()); }
        }

        /// <summary>
        /// Set to true only by ThemeChanged, after it installs a style it created itself. Only then
        /// does DisposeInputStyle dispose the style.
        /// </summary>
        bool _inputStyleOwned;

        bool OwnsInputStyle {
            get { return _inputStyleOwned; }
            set { _inputStyleOwned = value; }
        }

        /// <summary>
        /// The lParam of WM_CONTEXTMENU packs screen coordinates. The short casts sign-extend them,
        /// so negative positions on a monitor to the left are kept; for example, 0x00C80064 gives
        /// x=100 and y=200. The value 0xFFFFFFFF (x = y = -1) means the menu came from the
        /// keyboard, so the focused component is used instead of a hit test.
        /// </summary>
        private bool HandleContextMenuKey(uint lParam) {
            InputComponent component = null;
            int x = (short)(lParam & 0xFFFFu);
            int y = (short)(lParam >> 16);
            if (lParam == uint.MaxValue) {
                InputElement focusedElement = FocusedElement as InputElement;
                if (focusedElement != null)
                    component = focusedElement.GetInputComponent();
            }
            else {
                Point screenPoint = new Point(x, y);
                component = GetItemAtCore(PointToClient(screenPoint), screenPoint, false);
            }
            // Returns false when no enabled component is found, so WndProc passes the message to
            // the base class.
            return (component != null && ShowComponentContextMenu(component, x, y));
        }

        internal bool ShowComponentContextMenu(InputComponent component, int x, int y) {
            // For keyboard invocation, the menu point becomes the centre of the element's screen
            // bounds. For example, X 50 with Width 80 gives x = 40 + 50 = 90.
            if (x == -1 && y == -1) {
                Rectangle bounds = RectangleToScreen(GetElementBounds(component.XInputElement.GetElement()));
                x = (bounds.Width >> 1) + bounds.X;
                y = (bounds.Height >> 1) + bounds.Y;
            }
            // The tooltip is hidden, then ContextMenuShowing is raised on the component. Its
            // Handled flag tells WndProc whether to swallow the message.
            ToolTip.Hide();
            ContextMenuShowingEventArgs args = new ContextMenuShowingEventArgs(x, y);
            component.RaiseContextMenuShowing(args);
            return (args.Handled);
        }

        internal void HandleMouseMove(InputComponent component, MouseEventArgs e) {
            // While a component holds the capture, it receives every move and the hot component is
            // not updated, so dragging off an item does not raise enter or leave events.
            if (_capturedComponent != null) {
                _capturedComponent.RaiseMouseMove(e);
                return;
            }
            OnMouseTransition(component);
            if (component != null && component.SupportMouseEvents)
                component.RaiseMouseMove(e);
        }

        /// <summary>
        /// A non-left button pressed during a capture goes to the captured component. A new
        /// left-button down while one is still captured first sends that component a synthetic
        /// left-button up at the new position and releases it, so a missed button-up cannot leave a
        /// stale capture.
        /// </summary>
        internal void HandleMouseDown(InputComponent component, MouseEventArgs e) {
            if (_capturedComponent != null) {
                if (e.Button != MouseButtons.Left) {
                    _capturedComponent.RaiseMouseDown(e);
                    return;
                }
                _capturedComponent.RaiseMouseUp(new MouseEventArgs(MouseButtons.Left, 1, e.X, e.Y, e.Delta));
                _capturedComponent = null;
            }
            OnMouseTransition(component);
            // Only a left-button down on a component that supports mouse events starts a new
            // capture. Other buttons are delivered without capturing.
            if (component != null && component.SupportMouseEvents) {
                if (e.Button == MouseButtons.Left)
                    _capturedComponent = component;
                component.RaiseMouseDown(e);
            }
        }

        internal void HandleMouseUp(InputComponent component, MouseEventArgs e) {
            // A captured component receives every up event, but only the left button ends the
            // capture. Without a capture, the up event goes to the component under the cursor. The
            // hot component is updated afterward, so enter and leave events held back during the
            // drag fire only after the release.
            if (_capturedComponent != null) {
                _capturedComponent.RaiseMouseUp(e);
                if (e.Button == MouseButtons.Left)
                    _capturedComponent = null;
            }
            else if (component != null && component.SupportMouseEvents)
                component.RaiseMouseUp(e);
            OnMouseTransition(component);
        }

        internal void HandleDoubleClick(InputComponent component) {
            // Double clicks are forwarded only to components that report SupportDoubleClick.
            if (component != null && component.SupportDoubleClick)
                component.RaiseDoubleClick(true);
        }

        private void OnMouseTransition(InputComponent component) {
            // Components are compared by reference. The old hot component gets MouseLeave before
            // the new one gets MouseEnter, and each gets the event only if it supports mouse
            // events. Passing null clears the hot component.
            if (!ReferenceEquals(component, _hotComponent)) {
                if (_hotComponent != null && _hotComponent.SupportMouseEvents)
                    _hotComponent.RaiseMouseLeave(EventArgs.Empty);
                _hotComponent = component;
                if (component != null && component.SupportMouseEvents)
                    component.RaiseMouseEnter(EventArgs.Empty);
            }
        }

        private InputComponent GetComponentAt() {
            // Looks up the component under the live cursor position, which can differ from the
            // position stored in the mouse event being handled.
            Point screenPoint = Control.MousePosition;
            return (GetItemAtCore(PointToClient(screenPoint), screenPoint, false));
        }

        private InputComponent GetItemAtCore(Point clientPoint, Point screenPoint, bool ignoreEnabledState) {
            // First, the panel's own element hit test is tried. If that finds nothing, the Win32
            // window under the screen point is taken and climbed until its parent is this panel.
            // That direct child window's Tag is used if it is an Element hosted by this panel,
            // which is how items backed by a real child control are found.
            Element element = HitTest(clientPoint);
            if (element == null) {
                IntPtr hwnd = NativeMethods.WindowFromPoint(new NativePoint(screenPoint));
                if (hwnd != IntPtr.Zero) {
                    IntPtr parent = NativeMethods.GetParent(hwnd);
                    IntPtr handle = Handle;
                    // The variable hwnd always holds the last window below the panel. The loop
                    // ends either at this panel's handle, which makes hwnd a direct child, or at
                    // zero, when the point is outside the panel.
                    for (; parent != IntPtr.Zero && parent != handle; parent = NativeMethods.GetParent(parent))
                        hwnd = parent;
                    if (parent == handle) {
                        Control control = Control.FromHandle(hwnd);
                        if (control != null) {
                            element = control.Tag as Element;
                            if (element != null && !ReferenceEquals(element.GetHostControl(), this))
                                element = null;
                        }
                    }
                }
            }
            InputElement foundElement = element as InputElement;
            // A hit on a part of an item is widened to its nearest InputElement ancestor. Disabled
            // items are then dropped unless the caller asked to ignore the enabled state.
            if (element != null && foundElement == null)
                foundElement = element.FindAncestor(typeof(InputElement)) as InputElement;
            if (foundElement == null || (!ignoreEnabledState && !foundElement.IsEnabledInHierarchy()))
                return (null);
            return (foundElement.GetInputComponent());
        }

        #endregion //Private and Internal Members
		#region Load and Save

        /// <summary>
        ///  Loads input panel from the XML file.
        /// </summary>
        /// <param name="fileName">Name of the XML file.</param>
        public void Load(string fileName) {
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, external DTDs and entities referenced by the file are
            // not fetched while loading. The stream overload below does the same.
            doc.XmlResolver = null;
            doc.Load(fileName);
            Load(doc);
        }

        /// <summary>
        ///  Loads input panel from the XML stream.
        /// </summary>
        /// <param name="stream">Stream to read.</param>
        public void Load(Stream stream) {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(stream);
            Load(doc);
        }

        /// <summary>
        /// Loads input panel from the XML content.
        /// </summary>
        /// <param name="doc">XML document containing input panel data.</param>
        public void Load(XmlDocument doc) {
            // SelectSingleNode on the document matches only a root element named "inputPanel". Any
            // other root raises an XmlException before anything on the panel is changed.
            XmlNode inputPanelNode = doc.SelectSingleNode("inputPanel");
            if (inputPanelNode == null)
                throw new XmlException(Strings.Misc.NoInputPanelInXML);
            Exception exception = null;
            DesignerTransaction designerTransaction = null;
            // Updates are suspended for the whole load. When the panel is sited in a designer
            // host, the changes are grouped in one designer transaction that is committed on
            // success and cancelled on failure.
            BeginUpdate();
            ISite site = Site;
            if (site != null) {
                IDesignerHost designerHost = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                if (designerHost != null)
                    designerTransaction = designerHost.CreateTransaction(string.Format(Strings.Misc.LoadXFromXML, site.Name));
            }
            try {
                // In design mode the old items are removed through ClearDesignItems, so the
                // designer records the removal. At run time they are simply cleared.
                if (DesignMode)
                    ClearDesignItems(true);
                else
                    _components.Clear(true);
                // Each setting that is absent from the XML is reset to its default instead of
                // being left unchanged, so Load replaces the panel's configuration rather than
                // merging into it.
                string s = InputUtil.Read(inputPanelNode, "visualStyle", string.Empty);
                if (s.Length > 0)
                    VisualStyle = (VisualStyle)Enum.Parse(typeof(VisualStyle), s);
                else
                    ResetVisualStyle();
                //
                s = InputUtil.Read(inputPanelNode, "font", string.Empty);
                TypeConverter converter;
                if (s.Length > 0) {
                    converter = TypeDescriptor.GetConverter(typeof(Font));
                    Font = (Font)converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, s);
                }
                else
                    ResetFont();
                s = InputUtil.Read(inputPanelNode, "cursor", string.Empty);
                if (s.Length > 0) {
                    converter = TypeDescriptor.GetConverter(typeof(Cursor));
                    Cursor = (Cursor)converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, s);
                }
                else
                    ResetCursor();
                //
                s = InputUtil.Read(inputPanelNode, "backColor0x", string.Empty);
                if (s.Length > 0)
                    BackColor = Color.FromArgb(int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier));
                else {
                    s = InputUtil.Read(inputPanelNode, "backColor", string.Empty);
                    if (s.Length > 0)
                        BackColor = Color.FromArgb(int.Parse(s));
                    else
                        ResetBackColor();
                }
                s = InputUtil.Read(inputPanelNode, "foreColor0x", string.Empty);
                if (s.Length > 0)
                    ForeColor = Color.FromArgb(int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier));
                else {
                    s = InputUtil.Read(inputPanelNode, "foreColor", string.Empty);
                    if (s.Length > 0)
                        ForeColor = Color.FromArgb(int.Parse(s));
                    else
                        ResetForeColor();
                }
                //
                BackgroundImage = InputUtil.ReadImage(inputPanelNode, "backgroundImage");
                s = InputUtil.Read(inputPanelNode, "backgroundImageLayout", string.Empty);
                if (s.Length > 0) {
                    BackgroundImageLayout = (ImageLayout)Enum.Parse(typeof(ImageLayout), s);
                }
                else {
                    BackgroundImageLayout = ImageLayout.Tile;
                }
                //
                int intValue = 0;
                BorderThickness = InputUtil.Read(inputPanelNode, "borderThickness", intValue);
                // The border color starts from the ARGB of the default, is replaced by
                // borderColor0x in hex if present, and otherwise by the decimal borderColor
                // attribute. The error frame color below follows the same order.
                intValue = CoreStyleContext.DefaultBorderColor.ToArgb();
                s = InputUtil.Read(inputPanelNode, "borderColor0x", string.Empty);
                if (s.Length > 0)
                    intValue = (int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier));
                else
                    intValue = InputUtil.Read(inputPanelNode, "borderColor", intValue);
                BorderColor = Color.FromArgb(intValue);
                //
                intValue = DEFAULT_ERROR_FRAME_THICKNESS;
                ErrorFrameThickness = InputUtil.Read(inputPanelNode, "errorFrameThickness", intValue);
                intValue = CoreStyleContext.DefaultErrorFrameColor.ToArgb();
                s = InputUtil.Read(inputPanelNode, "errorFrameColor0x", string.Empty);
                if (s.Length > 0)
                    intValue = (int.Parse(s, System.Globalization.NumberStyles.AllowHexSpecifier));
                else
                    intValue = InputUtil.Read(inputPanelNode, "errorFrameColor", intValue);
                ErrorFrameColor = Color.FromArgb(intValue);
                //
                converter = TypeDescriptor.GetConverter(typeof(Size));
                // The childSpacing default "4, 2" is parsed with the invariant culture, matching
                // both the DefaultValue attribute and what Save writes.
                s = InputUtil.Read(inputPanelNode, "childSpacing", "4, 2");
                ChildSpacing = (Size)converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, s);
                intValue = 8;
                GroupIndent = InputUtil.Read(inputPanelNode, "groupIndent", intValue);
                //
                s = InputUtil.Read(inputPanelNode, "padding", string.Empty);
                if (s.Length > 0) {
                    converter = TypeDescriptor.GetConverter(typeof(Padding));
                    Padding = (Padding)converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, s);
                }
                else
                    ResetPadding();
                ForceScrollBars = InputUtil.Read(inputPanelNode, "forceScrollBars", false);
                SmoothScrolling = InputUtil.Read(inputPanelNode, "smoothScrolling", false);
                MouseWheelEdit = InputUtil.Read(inputPanelNode, "mouseWheelEdit", true);
                // Child elements are read in document order. A "toolTipSettings" node restores the
                // tooltip settings, and every other element is turned into a component, added to
                // the collection, and only then given its own node to load from.
                foreach (XmlNode node in inputPanelNode.ChildNodes) {
                    if (node.NodeType == XmlNodeType.Element) {
                        if (node.Name == "toolTipSettings")
                            _toolTipSettings.ReadSettings(node);
                        else {
                            InputComponent comp = InputComponent.CreateComponent(node);
                            _components.Add(comp);
                            comp.Load(node);
                        }
                    }
                }
                //
                ReadOnly = InputUtil.Read(inputPanelNode, "readOnly", false);
                if (designerTransaction != null)
                    designerTransaction.Commit();
            }
            catch (Exception exc) {
                exception = exc;
                if (designerTransaction != null)
                    designerTransaction.Cancel();
            }
            // EndUpdate runs whether or not loading failed, so redrawing resumes and layout is
            // refreshed before any caught exception is thrown again. Data bindings are refreshed
            // only after a successful load.
            EndUpdate();
            if (exception != null)
                throw exception;
            RefreshComponentsVisibility();
        }

        /// <summary>
        /// Saves input panel as XML file, using UTF8 encoding
        /// </summary>
        /// <param name="fileName">Name of the XML file to save.</param>
        public void Save(string fileName) {
            Save(fileName, System.Text.Encoding.UTF8);
        }


        /// <summary>
        /// Saves input panel as XML file, using specified encoding
        /// </summary>
        /// <param name="fileName">Name of the XML file to save.</param>
        /// <param name="encoding">XML encoding to use.</param>
        public void Save(string fileName, System.Text.Encoding encoding) {
            // The writer is closed in the finally block even if saving throws. Output is indented
            // and written in the requested encoding.
            XmlWriter writer = null;
            try {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = encoding;
                settings.Indent = true;
                writer = XmlWriter.Create(fileName, settings);
                Save(writer);
                writer.Flush();
            }
            finally {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Saves input panel as XML stream, using UTF8 encoding
        /// </summary>
        /// <param name="stream">XML stream to save.</param>
        public void Save(Stream stream) {
            Save(stream, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Saves input panel as XML stream, using specified encoding
        /// </summary>
        /// <param name="encoding">XML encoding to use.</param>
        /// <param name="stream">XML stream to save.</param>
        public void Save(Stream stream, System.Text.Encoding encoding) {
            XmlWriter writer = null;
            try {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = encoding;
                settings.Indent = true;
                writer = XmlWriter.Create(stream, settings);
                Save(writer);
                writer.Flush();
            }
            finally {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Saves input panel as XML document.
        /// </summary>
        /// <param name="writer">XML writer to save to.</param>
        public void Save(XmlWriter writer) {
            // Mostly only non-default values are written, using the same defaults Load falls back
            // to, so a save followed by a load gives back the same settings. The font and cursor
            // tests are looked up by reflection with NonPublic binding; if the method is not
            // found, that attribute is skipped.
            writer.WriteStartElement("inputPanel");
            if (ShouldSerializeVisualStyle())
                writer.WriteAttributeString("visualStyle", VisualStyle.ToString());
            string value;
            TypeConverter converter;
            System.Reflection.MethodInfo mi = GetType().GetMethod("ShouldSerializeFont", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (mi != null && (bool)mi.Invoke(this, null)) {
                converter = TypeDescriptor.GetConverter(typeof(Font));
                value = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, Font);
                writer.WriteAttributeString("font", value);
            }
            mi = GetType().GetMethod("ShouldSerializeCursor", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (mi != null && (bool)mi.Invoke(this, null)) {
                converter = TypeDescriptor.GetConverter(typeof(Cursor));
                value = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, Cursor);
                writer.WriteAttributeString("cursor", value);
            }
            // Colors are written as eight-digit hex ARGB. For example, Color.Red becomes
            // "FFFF0000", which Load reads back through the 0x attribute.
            if (ShouldSerializeBackColor())
                writer.WriteAttributeString("backColor0x", BackColor.ToArgb().ToString("X8"));
            if (ShouldSerializeForeColor())
                writer.WriteAttributeString("foreColor0x", ForeColor.ToArgb().ToString("X8"));
            if (BackgroundImage != null)
                InputUtil.WriteImage(writer, "backgroundImage", BackgroundImage);
            if (BackgroundImageLayout != ImageLayout.Tile)
                writer.WriteAttributeString("backgroundImageLayout", BackgroundImageLayout.ToString());
            //
            InputUtil.Write(writer, "borderThickness", BorderThickness, 0);
            if (BorderColor != CoreStyleContext.DefaultBorderColor)
                writer.WriteAttributeString("borderColor0x", BorderColor.ToArgb().ToString("X8"));
            //
            int defaultValue = DEFAULT_ERROR_FRAME_THICKNESS;
            InputUtil.Write(writer, "errorFrameThickness", ErrorFrameThickness, defaultValue);
            if (ErrorFrameColor != CoreStyleContext.DefaultErrorFrameColor)
                writer.WriteAttributeString("errorFrameColor0x", ErrorFrameColor.ToArgb().ToString("X8"));
            converter = TypeDescriptor.GetConverter(typeof(Size));
            // The spacing is converted with the invariant culture and compared as a string against
            // "4, 2", the same text Load uses as its fallback.
            value = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, ChildSpacing);
            InputUtil.Write(writer, "childSpacing", value, "4, 2");
            defaultValue = 8;
            InputUtil.Write(writer, "groupIndent", GroupIndent, defaultValue);
            if (ShouldSerializePadding()) {
                converter = TypeDescriptor.GetConverter(typeof(Padding));
                value = converter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, Padding);
                writer.WriteAttributeString("padding", value);
            }
            InputUtil.Write(writer, "forceScrollBars", ForceScrollBars, false);
            InputUtil.Write(writer, "smoothScrolling", SmoothScrolling, false);
            InputUtil.Write(writer, "mouseWheelEdit", MouseWheelEdit, true);
            // All attributes are written before any child element, because XmlWriter cannot add
            // attributes to an element once child content has started.
            InputUtil.Write(writer, "readOnly", ReadOnly, false);
            _toolTipSettings.WriteSettings(writer);
            // Components are written in collection order, which is the order Load re-creates them
            // in.
            foreach (InputComponent component in _components) {
                component.Save(writer);
            }
            writer.WriteEndElement();
        }
        #endregion
        #region Theme support

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ThemeChanged(object newTheme) {
            // A non-null theme first supplies a VisualStyle (Custom if missing), which is assigned
            // as an explicit value. For any built-in style the method stops there. Only Custom or
            // a null theme goes on to build an InputStyle.
            ThemeArguments themeArgs = null;
            if (newTheme != null) {
                themeArgs = new ThemeArguments(newTheme);
                VisualStyle vs = themeArgs.GetProperty<VisualStyle>(ThemeRootPath + "VisualStyle", VisualStyle.Custom);
                if (vs != VisualStyle)
                    VisualStyle = vs;
                if (vs != VisualStyle.Custom)
                    return;
            }
            InputStyle style = _inputStyle;
            bool needDefaultInitialization = false;
            // The current style is reused only when this panel owns it. The shared instance, or a
            // style assigned from outside, is replaced by a new InputStyle instead of being
            // modified.
            if (style == null || !OwnsInputStyle) {
                style = new InputStyle();
                needDefaultInitialization = true;
            }
            Image background = null;
            // With a null theme, the style is reset to the default theme color and lightness.
            if (themeArgs == null)
                style.Refresh(InputStyle.DefaultThemeColor, InputStyle.DefaultThemeLightness, false);
            else {
                ApplyThemeToStyle(style, themeArgs);
                string path = ContentPath + "BackgroundImage";
                if (themeArgs.HasProperty(path))
                    background = themeArgs.GetProperty<Image>(path);
            }
            // The order matters: the InputStyle setter disposes the old style and clears
            // OwnsInputStyle, so ownership must be claimed after the assignment.
            if (needDefaultInitialization) {
                InputStyle = style;
                OwnsInputStyle = true;
            }
            // Assigned even when null, so a theme without a background image clears any image left
            // from before.
            BackgroundImage = background;
        }

        internal static void ApplyThemeToStyle(InputStyle istyle, ThemeArguments themeArgs) {
            // The palette defaults to Blue and LightGray when the theme does not name them.
            // BeginUpdate and EndUpdate bracket every change, and EndUpdate sits in a finally
            // block so it runs even if a lookup throws.
            ThemeColor tc = themeArgs.GetProperty<ThemeColor>(PalettePath + "ThemeColor", ThemeColor.Blue);
            ThemeLightness tl = themeArgs.GetProperty<ThemeLightness>(PalettePath + "ThemeLightness",
                ThemeLightness.LightGray);
            istyle.BeginUpdate();
            try {
                // The palette refresh runs first, so the per-path values below are applied on top
                // of the palette-derived defaults. Each Apply helper leaves the palette value in
                // place when its path is missing.
                istyle.Refresh(tc, tl, false);
                ApplyFont(themeArgs, istyle, StyleFont.Text, ElementsPath + "Font");
                ApplyFlag(themeArgs, istyle, StyleFlag.TextFontPadding, ElementsPath + "FontPadding");
                // The paths expand by concatenation. For example, ContentPath + DefaultStatePath +
                // "Background" becomes "C1InputPanel\Content\Default\Background".
                ApplyBrush(themeArgs, istyle, StyleBrush.Panel, ContentPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.Text, ContentPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.DisabledText, ContentPath +
                    DisabledStatePath + "TextColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.GroupHeader, GroupHeaderPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.HeaderText, GroupHeaderPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.HeaderGlyph, GroupHeaderPath +
                    DefaultStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.HeaderDisabledText, GroupHeaderPath +
                    DisabledStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.HeaderGlyphDisabled, GroupHeaderPath +
                    DisabledStatePath + "GlyphColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.CollapseGroup, GroupHeaderPath +
                    "CollapseGroupGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.ExpandGroup, GroupHeaderPath +
                    "ExpandGroupGlyph");
                ApplyFont(themeArgs, istyle, StyleFont.HeaderText, GroupHeaderPath + "Font");
                ApplyFlag(themeArgs, istyle, StyleFlag.HeaderTextFontPadding, GroupHeaderPath + "FontPadding");
                // For buttons, the theme's HotPressed state fills the Pressed style entries, and
                // its Pressed state fills the Toggled entries.
                ApplyBrush(themeArgs, istyle, StyleBrush.Button, ButtonsPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonText, ButtonsPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonBorder, ButtonsPath +
                    DefaultStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.DropDownArrow, ButtonsPath +
                    DefaultStatePath + "ArrowColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ButtonDisabled, ButtonsPath +
                    DisabledStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonDisabledText, ButtonsPath + 
                    DisabledStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonDisabledBorder, ButtonsPath +
                    DisabledStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.DropDownArrowDisabled, ButtonsPath +
                    DisabledStatePath + "ArrowColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ButtonHot, ButtonsPath +
                    HotStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonHotText, ButtonsPath +
                    HotStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonHotBorder, ButtonsPath +
                    HotStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.DropDownArrowHot, ButtonsPath +
                    HotStatePath + "ArrowColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ButtonPressed, ButtonsPath +
                    HotPressedStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonPressedText, ButtonsPath +
                    HotPressedStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonPressedBorder, ButtonsPath +
                    HotPressedStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.DropDownArrowPressed, ButtonsPath +
                    HotPressedStatePath + "ArrowColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ButtonToggled, ButtonsPath +
                    PressedStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ButtonToggledText, ButtonsPath +
                    PressedStatePath + "TextColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.CheckBox, CheckBoxBoxPath +
                    DefaultStatePath + "Background");
                ApplyBrush(themeArgs, istyle, StyleBrush.CheckBoxDisabled, CheckBoxBoxPath +
                    DisabledStatePath + "Background");
                // Sizes and paddings are read as integers into the constant set.
                ApplyConst(themeArgs, istyle, StyleConst.CheckBoxSize, CheckBoxBoxPath +
                    "Size");
                ApplyColor(themeArgs, istyle, StyleColor.CheckMark, CheckBoxMarkPath +
                    DefaultStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.CheckMarkDisabled, CheckBoxMarkPath +
                    DisabledStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.CheckMarkHot, CheckBoxMarkPath +
                    HotStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.CheckMarkPressed, CheckBoxMarkPath +
                    HotPressedStatePath + "GlyphColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.CheckMark, CheckBoxMarkPath +
                    "CheckMarkGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.IndeterminateMark, CheckBoxMarkPath +
                    "IndeterminateGlyph");
                // Edit box backgrounds go into color entries through ApplyBrushColor. Only a solid
                // theme brush is used, with its alpha forced to opaque; any other brush kind
                // leaves the palette color unchanged.
                ApplyBrushColor(themeArgs, istyle, StyleColor.BoxBackground, EditBoxPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.BoxText, EditBoxPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.BoxBorder, EditBoxPath +
                    DefaultStatePath + "BorderColor");
                ApplyBrushColor(themeArgs, istyle, StyleColor.BoxDisabledBackground, EditBoxPath +
                    DisabledStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.BoxDisabledText, EditBoxPath +
                    DisabledStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.BoxDisabledBorder, EditBoxPath +
                    DisabledStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.BoxHotBorder, EditBoxPath +
                    HotStatePath + "BorderColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ProgressBar, ProgressBarPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ProgressBarBorder, ProgressBarPath +
                    DefaultStatePath + "BorderColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ProgressBarDisabled, ProgressBarPath +
                    DisabledStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ProgressBarDisabledBorder, ProgressBarPath +
                    DisabledStatePath + "BorderColor");
                ApplyConst(themeArgs, istyle, StyleConst.ProgressBarPadding, ProgressBarPath +
                    "Padding");
                ApplyColor(themeArgs, istyle, StyleColor.TrackBarSlider, TrackBarPath +
                    DefaultStatePath + "SliderColor");
                ApplyColor(themeArgs, istyle, StyleColor.TrackBarGlyph, TrackBarPath +
                    DefaultStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.TrackBarSliderDisabled, TrackBarPath +
                    DisabledStatePath + "SliderColor");
                ApplyColor(themeArgs, istyle, StyleColor.TrackBarGlyphDisabled, TrackBarPath +
                    DisabledStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.TrackBarGlyphHot, TrackBarPath +
                    HotStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.TrackBarGlyphPressed, TrackBarPath +
                    HotPressedStatePath + "GlyphColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.MinusButton, TrackBarPath +
                    "MinusGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.PlusButton, TrackBarPath +
                    "PlusGlyph");
                ApplyConst(themeArgs, istyle, StyleConst.TrackBarThumbWidth, TrackBarPath +
                    "ThumbWidth");
                ApplyConst(themeArgs, istyle, StyleConst.TrackBarThumbHeight, TrackBarPath +
                    "ThumbHeight");
                ApplyConst(themeArgs, istyle, StyleConst.TrackBarTickWidth, TrackBarPath +
                    "TickWidth");
                ApplyConst(themeArgs, istyle, StyleConst.TrackBarTickHeight, TrackBarPath +
                    "TickHeight");
                ApplyColor(themeArgs, istyle, StyleColor.ItemSeparator, ElementsMiscellaneousPath +
                    "SeparatorColor");
                ApplyConst(themeArgs, istyle, StyleConst.NavigatorSeparatorWidth, ElementsMiscellaneousPath +
                    "NavigatorSeparatorWidth");
                ApplyConst(themeArgs, istyle, StyleConst.RadioBoxSize, ElementsMiscellaneousPath +
                    "RadioBoxSize");
                ApplyConst(themeArgs, istyle, StyleConst.RadioMarkSize, ElementsMiscellaneousPath +
                    "RadioMarkSize");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.SmallArrowUp, ElementsMiscellaneousPath +
                    "ArrowUpGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.SmallArrowDown, ElementsMiscellaneousPath +
                    "ArrowDownGlyph");

                // The dropdown background is reduced to a single opaque color in the same way as
                // the edit boxes.
                ApplyBrushColor(themeArgs, istyle, StyleColor.DropDownBackground, DropDownsPath +
                    "Background");
                ApplyColor(themeArgs, istyle, StyleColor.DropDownBorder, DropDownsPath +
                    "BorderColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.MenuHeader, MenuHeaderPath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.MenuHeaderText, MenuHeaderPath + "TextColor");
                ApplyFont(themeArgs, istyle, StyleFont.MenuHeader, MenuHeaderPath + "Font");
                ApplyFlag(themeArgs, istyle, StyleFlag.MenuHeaderFontPadding, MenuHeaderPath + "FontPadding");

                ApplyColor(themeArgs, istyle, StyleColor.MenuText, MenuItemsPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.MenuDisabledText, MenuItemsPath +
                    DisabledStatePath + "TextColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.MenuHot, MenuItemsPath +
                    HotStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.MenuHotText, MenuItemsPath +
                    HotStatePath + "TextColor");
                // Unlike the buttons, menu items map the theme's Pressed state to the Pressed
                // style entries.
                ApplyBrush(themeArgs, istyle, StyleBrush.MenuPressed, MenuItemsPath +
                    PressedStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.MenuPressedText, MenuItemsPath +
                    PressedStatePath + "TextColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.MenuCheckBox, MenuCheckPath +
                    "Background");
                ApplyColor(themeArgs, istyle, StyleColor.MenuCheckBoxBorder, MenuCheckPath +
                    "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.MenuCheckMark, MenuCheckPath +
                    "GlyphColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.MenuCheckMark, MenuCheckPath +
                    "CheckMarkGlyph");
                ApplyColor(themeArgs, istyle, StyleColor.SubmenuArrow, SubmenuArrowPath +
                    DefaultStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.DisabledSubmenuArrow, SubmenuArrowPath +
                    DisabledStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.HotSubmenuArrow, SubmenuArrowPath +
                    HotStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.PressedSubmenuArrow, SubmenuArrowPath +
                    PressedStatePath + "GlyphColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.SubmenuArrow, SubmenuArrowPath +
                    "Glyph");

                // The calendar header and day entries use Default, Hot, HotPressed, Pressed,
                // Inactive and HotToggled state segments under the calendar paths.
                ApplyBrush(themeArgs, istyle, StyleBrush.CalendarHeader, CalendarHeaderPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.CalendarHeaderText, CalendarHeaderPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.CalendarArrowGlyph, CalendarHeaderPath +
                    DefaultStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.CalendarArrowGlyphHot, CalendarHeaderPath +
                    HotStatePath + "GlyphColor");
                ApplyColor(themeArgs, istyle, StyleColor.CalendarArrowGlyphPressed, CalendarHeaderPath +
                    HotPressedStatePath + "GlyphColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.PrevMonthArrow, CalendarHeaderPath +
                    "PrevMonthGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.NextMonthArrow, CalendarHeaderPath +
                    "NextMonthGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.PrevYearArrow, CalendarHeaderPath +
                    "PrevYearGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.NextYearArrow, CalendarHeaderPath +
                    "NextYearGlyph");

                ApplyColor(themeArgs, istyle, StyleColor.CalendarText, CalendarPath +
                    DefaultStatePath + "TextColor");
                ApplyColor(themeArgs, istyle, StyleColor.CalendarTextInactive, CalendarPath +
                    InactiveStatePath + "TextColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.CalendarHotDay, CalendarPath +
                    HotStatePath + "Background");
                ApplyBrush(themeArgs, istyle, StyleBrush.CalendarPressedDay, CalendarPath +
                    HotPressedStatePath + "Background");
                ApplyBrush(themeArgs, istyle, StyleBrush.CalendarToggledDay, CalendarPath +
                    PressedStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.CalendarHotToggledBorder, CalendarPath +
                    HotToggledStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.DayTodayBorder, CalendarPath +
                    "TodayBorderColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.CalendarDropDown, CalendarPath +
                    "DropDownGlyph");
                ApplyColor(themeArgs, istyle, StyleColor.MenuSeparator, DropDownsMiscellaneousPath +
                    "SeparatorColor");
                ApplyConst(themeArgs, istyle, StyleConst.MenuSeparatorLeftPadding, DropDownsMiscellaneousPath +
                    "SeparatorLeftPadding");
                ApplyColor(themeArgs, istyle, StyleColor.MenuResizeGripper, DropDownsMiscellaneousPath +
                    "ResizeGripperColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.PopupResizeGripper, DropDownsMiscellaneousPath +
                    "ResizeGripperGlyph");
                ApplyConst(themeArgs, istyle, StyleConst.GripPanelHeight, DropDownsMiscellaneousPath +
                    "GripPanelHeight");

                // The scrollbar track, buttons and thumb each take a brush and a border color per
                // state, plus four arrow glyphs.
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarTrack, ScrollBarsPath + "TrackBackground");
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarButton, ScrollBarButtonsPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarButtonBorder, ScrollBarButtonsPath +
                    DefaultStatePath + "BorderColor");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarArrow, ScrollBarButtonsPath +
                    DefaultStatePath + "ArrowColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarButtonHot, ScrollBarButtonsPath +
                    HotStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarButtonHotBorder, ScrollBarButtonsPath +
                    HotStatePath + "BorderColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarButtonPressed, ScrollBarButtonsPath +
                    HotPressedStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarButtonPressedBorder, ScrollBarButtonsPath +
                    HotPressedStatePath + "BorderColor");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.ArrowUp, ScrollBarButtonsPath +
                    "ArrowUpGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.ArrowDown, ScrollBarButtonsPath +
                    "ArrowDownGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.ArrowLeft, ScrollBarButtonsPath +
                    "ArrowLeftGlyph");
                ApplyGlyph(themeArgs, istyle, StyleGlyph.ArrowRight, ScrollBarButtonsPath +
                    "ArrowRightGlyph");
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarThumb, ScrollBarThumbPath +
                    DefaultStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarThumbBorder, ScrollBarThumbPath +
                    DefaultStatePath + "BorderColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarThumbHot, ScrollBarThumbPath +
                    HotStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarThumbHotBorder, ScrollBarThumbPath +
                    HotStatePath + "BorderColor");
                ApplyBrush(themeArgs, istyle, StyleBrush.ScrollBarThumbPressed, ScrollBarThumbPath +
                    HotPressedStatePath + "Background");
                ApplyColor(themeArgs, istyle, StyleColor.ScrollBarThumbPressedBorder, ScrollBarThumbPath +
                    HotPressedStatePath + "BorderColor");

                // These tooltip values feed the Custom branch of UpdateToolTipSettings.
                ApplyFont(themeArgs, istyle, StyleFont.Tooltip, TooltipStylePath +
                    "Font");
                ApplyBrushColor(themeArgs, istyle, StyleColor.TooltipBackground, TooltipStylePath +
                    "Background");
                ApplyColor(themeArgs, istyle, StyleColor.TooltipText, TooltipStylePath +
                    "ForeColor");
                ApplyColor(themeArgs, istyle, StyleColor.TooltipBorder, TooltipStylePath +
                    "BorderColor");
                // Unlike the Apply helpers, this line always writes a value: a missing path stores
                // ToolTipGradient.None. The enum is stored as an int, which UpdateToolTipSettings
                // casts back.
                istyle.ConstSet[StyleConst.TooltipGradient] = (int)themeArgs.GetProperty<ToolTipGradient>(
                    TooltipsPath + "BackgroundGradient", ToolTipGradient.None);
                ApplyFlag(themeArgs, istyle, StyleFlag.TooltipShadow, TooltipsPath +
                    "Shadow");
                ApplyFlag(themeArgs, istyle, StyleFlag.TooltipBorder, TooltipsPath +
                    "Border");
                ApplyFlag(themeArgs, istyle, StyleFlag.TooltipRoundedCorners, TooltipsPath +
                    "RoundedCorners");
                ApplyFlag(themeArgs, istyle, StyleFlag.TooltipUseFading, TooltipsPath +
                    "UseFading");
            }
            finally {
                istyle.EndUpdate();
            }
        }

        /// <summary>
        /// Each Apply helper writes only when the theme has the path, leaving the palette value set
        /// by Refresh untouched otherwise. A theme font here becomes the font entry's SpecificFont.
        /// </summary>
        private static void ApplyFont(ThemeArguments themeArgs, InputStyle istyle, StyleFont styleFont, string path) {
            if (themeArgs.HasProperty(path))
                istyle.FontSet[styleFont].SpecificFont = themeArgs.GetFont(path);
        }

        private static void ApplyColor(ThemeArguments themeArgs, InputStyle istyle, StyleColor styleColor, string path) {
            if (themeArgs.HasProperty(path))
                istyle.ColorSet[styleColor] = themeArgs.GetColor(path);
        }

        /// <summary>
        /// Reduces a theme brush to one opaque color. A brush that is not a ThemeSolidBrush is
        /// ignored.
        /// </summary>
        private static void ApplyBrushColor(ThemeArguments themeArgs, InputStyle istyle, StyleColor styleColor, string path) {
            if (themeArgs.HasProperty(path)) {
                ThemeSolidBrush solidBrush = ThemeUtil.GetElement(themeArgs, path) as ThemeSolidBrush;
                if (solidBrush != null)
                    istyle.ColorSet[styleColor] = InputUtil.MakeOpaque(solidBrush.GetColor());
            }
        }

        /// <summary>
        /// The theme element is passed on as a Theme. An element that is not a Theme reaches
        /// SetTheme as null.
        /// </summary>
        private static void ApplyBrush(ThemeArguments themeArgs, InputStyle istyle, StyleBrush styleBrush, string path) {
            if (themeArgs.HasProperty(path)) {
                IThemeBrushBase brushBase = ThemeUtil.GetElement(themeArgs, path);
                if (brushBase != null)
                    istyle.BrushSet.SetTheme(styleBrush, brushBase as Theme);
            }
        }

        private static void ApplyConst(ThemeArguments themeArgs, InputStyle istyle, StyleConst styleConst, string path) {
            if (themeArgs.HasProperty(path))
                istyle.ConstSet[styleConst] = themeArgs.GetInt(path);
        }

        private static void ApplyFlag(ThemeArguments themeArgs, InputStyle istyle, StyleFlag styleFlag, string path) {
            if (themeArgs.HasProperty(path))
                istyle.FlagSet[styleFlag] = themeArgs.GetBool(path);
        }

        /// <summary>
        /// The raw theme value is handed over as an Image. A value of any other type reaches
        /// GlyphSet.Update as null.
        /// </summary>
        private static void ApplyGlyph(ThemeArguments themeArgs, InputStyle istyle, StyleGlyph styleGlyph, string path) {
            if (themeArgs.HasProperty(path)) {
                object value = themeArgs.GetProperty(path);
                istyle.GlyphSet.Update(styleGlyph, value as Image, false);
            }
        }

        #endregion//Theme support
    }
}
