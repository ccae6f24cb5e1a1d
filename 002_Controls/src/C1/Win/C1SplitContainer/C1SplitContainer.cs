/*
 * Provides a Windows Forms container that lays out a PanelCollection of C1SplitterPanel items on a
 * SplitContainerSurface and draws splitters, panel headers, close buttons and collapsing handles.
 * The surface is created once in the constructor and handed to XView as its Element. Appearance
 * and layout properties follow one pattern: the value is normalized, stored, any cached images
 * built from it are disposed, each panel is told why it changed through ApplyChangeToPanels, and
 * the surface is rebuilt or invalidated. The shared _initializing flag mutes that propagation and
 * painting during construction, ISupportInitialize batches, visual-style switches and disposal.
 * Themes can replace the whole set of style properties at once through ThemeChanged.
 */
namespace C1.Win.C1SplitContainer
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using C1.Framework;
    using C1.Util.Licensing;
    using C1.Win.C1Themes.Shared;
    using C1.Win.C1SplitContainer.Localization;

    /// <summary>This container provides the ability to create resizable panels.</summary>
    [C1Description("C1SplitContainer", "Container for resizable docked panels.")]
    [ToolboxItem(true)]
    [System.Runtime.InteropServices.ComVisible(true)]
    [LicenseProvider(typeof(LicenseProvider))]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Designer("C1.Win.C1SplitContainer.Design.SplitContainerDesigner, C1.Win.C1SplitContainer.4.Design, Version=4.0.20152.74, Culture=neutral, PublicKeyToken=79882d576c6336da")]
    [ToolboxBitmap(typeof(C1SplitContainer), "C1SplitContainer.png")]
    public class C1SplitContainer : XView, ISupportInitialize, IC1ThemeControl
    {
        #region construction

        /// <summary>
        /// Path prefixes for theme property keys; joined with a property name, for example
        /// "C1SplitContainer\\Splitter\\" plus "SplitterWidth", they form the key passed to
        /// ThemeRenderer.
        /// </summary>
        private const string _CATEGORY = "C1SplitContainer\\";
        private const string _COMMON_CATEGORY = "Common\\";
        private const string _SPLITTER_CATEGORY = "Splitter\\";
        private const string _COLLAPSING_AREA_CATEGORY = "CollapsingArea\\";
        private const string _PANEL_HEADER_CATEGORY = "PanelHeader\\";
        private const string _TOOLTIP_CATEGORY = "Tooltip\\";
        private const string _MISC_CATEGORY = "Miscellaneous\\";

        #region fields

        /// <summary>
        /// Key bytes set once by the static constructor and compared with the calling assembly's
        /// public key in the instance constructor.
        /// </summary>
        private static readonly byte[] _trustedPublicKey;

        /// <summary>
        /// Drawing and layout surface for all panels; every rebuild, invalidate and enable change
        /// in this class goes through it.
        /// </summary>
        private SplitContainerSurface _surface;
        private PanelCollection _panels;
        private Color _fixedLineColor;
        private Color _collapsingAreaColor;
        private string _closeButtonToolTip;
        private string _collapsedToolTip;
        private string _collapsingToolTip;
        private Color _sliderColor;
        private Color _moveSplitColor;
        private int _borderWidth;
        private int _shortLineBelowHeaderThick;
        /// <summary>
        /// Ambient lookup of "VisualStyle" from the control's parents, defaulting to
        /// VisualStyle.Custom when nothing higher up supplies a value.
        /// </summary>
        private AmbientProperty<VisualStyle> _vsStyle;
        /// <summary>
        /// Selects the big or small collapsing handle strip and the 11 or 7 pixel collapsing area
        /// width.
        /// </summary>
        private bool _enlargedCollapsingHandle;
        /// <summary>
        /// True only while ToolTipFont holds a caller-supplied font; while false the tooltip font
        /// follows the control Font.
        /// </summary>
        private bool _useCustomToolTipFont;
        /// <summary>
        /// While true, ApplyChangeToPanels, InvalidateSurface, OnPaint and the layout setters skip
        /// their panel and surface work.
        /// </summary>
        private bool _initializing;

        /// <summary>
        /// Lazily created close button images, rebuilt on next use after DisposeCloseButtonImages
        /// sets them back to null.
        /// </summary>
        private Image _closeButtonNormal;
        private Image _closeButtonHot;
        private Image _closeButtonPressed;
        /// <summary>
        /// Lazily created slices of the collapsing handle strips; all are cleared together by
        /// DisposeCollapsingHandleImages.
        /// </summary>
        private Image _leftCollapsedImg;
        private Image _leftExpandedImg;
        private Image _rightCollapsedImg;
        private Image _rightExpandedImg;
        private Image _topCollapsedImg;
        private Image _topExpandedImg;
        private Image _bottomCollapsedImg;
        private Image _bottomExpandedImg;
        private Image _vCollapseSetImg;
        private Image _hCollapseSetImg;

        /// <summary>
        /// Color.Empty here means no explicit value: image and header drawing then fall back to
        /// ForeColor or FixedLineColor, and ShouldSerialize returns false.
        /// </summary>
        private Color _borderColor = Color.Empty;
        private Color _collapsingCueColor = Color.Empty;
        private Color _headerBackColor = Color.Empty;
        private Color _headerForeColor = Color.Empty;
        /// <summary>
        /// Initial values match the DefaultValue attributes and the factory values applied by
        /// SetThemeStylePropertiesToFactoryValues.
        /// </summary>
        private int _splitWidth = 4;
        private double _splitOpacity = 0.5;
        private int _fixedLineThickness = 1;
        private int _captionBarHeight = 21;
        private int _captionTextOffset = 6;
        private bool _boldHeaderFont = true;
        private bool _shortLineBelowHeader = true;
        private bool _updateNestedContainers = true;
        private bool _autoVisualStyle = true;
        private bool _useSizingCursor = true;

        #endregion

        static C1SplitContainer()
        {
            // Decodes the embedded Base64 text into the raw key bytes used by the constructor's
            // comparison.
            _trustedPublicKey = Convert.FromBase64String("ACQAAASAAACUAAAABgIAAAAkAABSU0ExAAQAAAEAAQCj9mVPeOfYyTLyZq8Ubouywm33eqEbWAQu1MjEqKnAHC5zknSREVI8XM+H7HWK261vKC+l9fIIK/nQW2q2ShH67nKxitzbkQRfAz/Wcs2dgtTRZyv+HGbDcZUdv/aL5ZKuUEBc/+erOuNk4nRC8hQ5HsZJ5Q/6cUBlM5DgaxtY0Q==");
            // Installs ComponentDescriptionProvider for every type by wrapping the current
            // provider for object, so lookups it does not handle still reach the previous
            // provider.
            TypeDescriptor.AddProvider(new ComponentDescriptionProvider(TypeDescriptor.GetProvider(typeof(object))), typeof(object));
        }

        /// <summary>
        /// Byte-by-byte comparison of two key arrays; arrays of different length return false
        /// before any element is read.
        /// </summary>
        private static bool PublicKeysEqual(byte[] first, byte[] second)
        {
            if (first.Length != second.Length)
                return false;
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                    return false;
            }
            return true;
        }

        /// <summary>Initializes a new instance of the <see cref="C1SplitContainer"/> class. </summary>
        public C1SplitContainer()
        {
            // GetCallingAssembly is the assembly whose code invoked this constructor; when its key
            // bytes differ from the embedded ones, ProviderInfo.Validate runs for this instance.
            if (!PublicKeysEqual(Assembly.GetCallingAssembly().GetName().GetPublicKey(), _trustedPublicKey))
                ProviderInfo.Validate(typeof(C1SplitContainer), this);
            // Raised for the whole constructor so property assignments below neither notify panels
            // nor touch a surface that does not exist yet.
            _initializing = true;
            SetStyle(ControlStyles.ContainerControl, true);
            // Opaque stops Windows Forms from erasing the background before painting;
            // OnBackColorChanged turns it off for translucent back colors.
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.Selectable, false);

            // Created before any property that reads the visual style, so ResetVisualStyle and the
            // ambient handlers always have a lookup to use.
            _vsStyle = new AmbientProperty<VisualStyle>(this, "VisualStyle", VisualStyle.Custom);
            // XView default behavior does not fit since C1SplitContainer uses managed control
            // not the native one.
            this.AutoSizeElement = AutoSizeElement.None; 
            // Written through base because this class overrides BorderStyle, Padding, ScrollBars
            // and TabStop with setters that ignore every value, which pins these settings for the
            // life of the control.
            base.BorderStyle = BorderStyle.None;
            base.Padding = Padding.Empty;
            base.ScrollBars = ScrollBars.None;
            base.TabStop = false;
            this.Text = string.Empty;

            // Panel collection is created before the surface, which is built afterwards with this
            // control as its owner.
            _panels = new PanelCollection(this);
            _sliderColor = DefaultColors.DefSliderColor;
            _collapsingAreaColor = DefaultColors.DefCollAreaColor;
            _moveSplitColor = DefaultColors.DefMoveSplitColor;
            _fixedLineColor = DefaultColors.DefFixedLineColor;
            _closeButtonToolTip = DefaultLimits.DefCloseButtonToolTip;
            _collapsedToolTip = DefaultLimits.DefCollapsedToolTip;
            _collapsingToolTip = DefaultLimits.DefCollapsingToolTip;
            ShowToolTips = true;
            ToolTip.Gradient = C1.Framework.ToolTipGradient.None;
            ToolTip.BorderColor = Color.Gray;
            // Starts the tooltip on the control font; OnFontChanged keeps them in step until a
            // custom ToolTipFont is set.
            ToolTip.Font = Font;
            _surface = new SplitContainerSurface(this);
            // Hands the surface to XView as the element it hosts; the flag is cleared only after
            // this so later property changes reach a complete object.
            this.Element = _surface;
            _initializing = false;
        }

        #region dispose

        /// <summary>Releases the unmanaged resources used by the
        /// <see cref="T:System.Windows.Forms.UserControl"/> and its child controls and optionally releases the
        /// managed resources.</summary>
        /// 
        /// <param name="disposing">true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Set before panels are cleared so the property changes and removals during teardown
            // do not trigger panel notifications or surface invalidation.
            _initializing = true;
            if (disposing)
            {
                // Clears the panels with the true argument before the cached images are released
                // and before base disposal runs.
                Panels.Clear(true);
                // Clean up collapsing handle images
                DisposeCollapsingHandleImages();

                // Clean up close button images
                DisposeCloseButtonImages();
            }
    
            // Call the base to do the proper stuff for releasing resources, etc.
            base.Dispose(disposing);
        }

        #endregion 

        void ISupportInitialize.BeginInit()
        {
            // Mutes propagation while a designer or serializer assigns many properties in a row.
            _initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            _initializing = false;
            // Reinitializes the surface once after the batch, the same call that RebuildSurface
            // makes first.
            _surface.OnVisibleChanged();
        }

        #endregion

        #region properties

        /// <summary>Gets the collection of panels.</summary>
        [C1Description("C1SplitContainer.Panels", "The collection of panels.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [C1Category("Behavior")]
        public PanelCollection Panels
        {
            get { return _panels; }
        }

        /// <summary>Indicates whether the splitter panels must be serialized or not.</summary>
        /// <returns>Boolean value.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializePanels()
        {
            // Panel content is serialized only when at least one panel exists.
            return _panels.Count > 0;
        }

        /// <summary>
        /// Gets or sets a value indicating whether changes to the style properties 
        /// affect the nested split containers as well.
        /// </summary>
        [C1Description("C1SplitContainer.UpdateNestedContainers", "Indicates whether changes to the style properties affect the nested split containers as well.")]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [C1Category("Behavior")]
        public bool UpdateNestedContainers
        {
            get { return _updateNestedContainers; }
            set
            {
                // Equal values return early, so repeated assignments neither mark nor reset
                // panels.
                if (_updateNestedContainers != value)
                {
                    _updateNestedContainers = value;
                    // Turning the option on marks every panel changed with no reason; turning it
                    // off calls ResetChanged on each; both are skipped during initialization.
                    if (!_initializing)
                        foreach (C1SplitterPanel panel in _panels)
                            if (value) 
                                panel.SetChanged();
                            else
                                panel.ResetChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether style properties must be inherited 
        /// from a parent.
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool UseParentVisualStyle
        {
            // Reports true only when automatic styling is on and the current style is not Custom,
            // so a control showing a Custom style reads false even with the flag set.
            get { return _autoVisualStyle && InnerVisualStyle != VisualStyle.Custom; }
            // Stores only the flag; no style is fetched or applied until the next ambient or
            // parent change.
            set { _autoVisualStyle = value; }
        }

        /// <summary>Gets or sets the visual style for the C1SplitContainer control.</summary>
        [C1Description("C1SplitContainer.VisualStyle", "Gets or sets the visual style for the C1SplitContainer control.")]
        [C1Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public VisualStyle VisualStyle
        {
            get { return InnerVisualStyle; }
            set
            {
                // A Custom value is not applied, yet the next line still turns automatic styling
                // off, so assigning Custom freezes the current style.
                if (value != VisualStyle.Custom)
                {
                    InnerVisualStyle = value;
                    // Passes this control and the "VisualStyle" name to AmbientProperty.Set after
                    // the new style is in place.
                    AmbientProperty<VisualStyle>.Set(this, "VisualStyle");
                }
                _autoVisualStyle = false;
            }
        }

        /// <summary>Indicates whether the VisualStyle property must be seriallized or not.</summary>
        /// <returns>Boolean value.</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeVisualStyle()
        {
            // Serialized only when the style is not inherited from a parent, which includes every
            // style set through the VisualStyle property.
            return !UseParentVisualStyle;
        }

        /// <summary>Resets the VisualStyle property to default value.</summary>
        public void ResetVisualStyle()
        {
            // Applies the parent's ambient style; when that is Custom the setter leaves the
            // current style unchanged.
            VisualStyle = (VisualStyle)_vsStyle.Get();
            // Must follow the assignment because the VisualStyle setter always clears the
            // automatic flag.
            _autoVisualStyle = true;
        }

        /// <summary>Method called to notify the inheriting class about the AmbientChanged.VisualStyle event.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected void OnAmbientChangedVisualStyle()
        {
            // Ignored during initialization and when the style was set explicitly on this control.
            if (!_initializing && UseParentVisualStyle)
            {
                VisualStyle vs = (VisualStyle)_vsStyle.Get();
                // A Custom ambient value leaves the style as it is, and a designer that has not
                // finished initializing postpones the change.
                if (vs != VisualStyle.Custom && DesignerInitialized)
                    InnerVisualStyle = vs;
            }
        }

        /// <summary>Indicates whether the sizing cursor should appear for splitters instead of the split cursor.</summary>
        [C1Description("C1SplitContainer.UseSizingCursor", 
            "Indicates whether the sizing cursor should appear for splitters instead of the split cursor.")]
        [DefaultValue(true)]
        [Localizable(true)]
        [C1Category("Appearance")]
        public bool UseSizingCursor
        {
            get { return _useSizingCursor; }
            set
            {
                // Only a real change notifies panels with RefreshReason.SizingCursor and repaints;
                // this pattern repeats in the setters below.
                if (_useSizingCursor != value)
                {
                    _useSizingCursor = value;
                    ApplyChangeToPanels(RefreshReason.SizingCursor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Specifies the border color of a C1SplitContainer.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.BorderColor", "Specifies the border color of a C1SplitContainer.")]
        [C1Category("Appearance")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                // Color.Empty is stored as is and means no explicit border color;
                // ShouldSerializeBorderColor returns false for it.
                if (_borderColor != value)
                {
                    _borderColor = value;
                    ApplyChangeToPanels(RefreshReason.BorderColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the BorderColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeBorderColor()
        {
            return !BorderColor.IsEmpty;
        }

        /// <summary>Resets the BorderColor property to default value.</summary>
        public void ResetBorderColor()
        {
            BorderColor = Color.Empty;
        }

        /// <summary>The color of a fixed dividing line.</summary>
        [C1Description("C1SplitContainer.FixedLineColor", "The color of a fixed dividing line.")]
        [Localizable(true)]
        [C1Category("Appearance")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color FixedLineColor
        {
            get { return _fixedLineColor; }
            set
            {
                // Empty is replaced by the default, so this field never holds Color.Empty and
                // ResetFixedLineColor and assigning Color.Empty have the same effect.
                if (value.IsEmpty)
                    value = DefaultColors.DefFixedLineColor;
                if (_fixedLineColor != value)
                {
                    _fixedLineColor = value;
                    // The collapsing handle strips are tinted from FixedLineColor, so the cached
                    // images are dropped and rebuilt with the new color on next use.
                    DisposeCollapsingHandleImages();
                    ApplyChangeToPanels(RefreshReason.FixedLineColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the FixedLineColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeFixedLineColor()
        {
            return FixedLineColor != DefaultColors.DefFixedLineColor;
        }

        /// <summary>Resets the FixedLineColor property to default value.</summary>
        public void ResetFixedLineColor()
        {
            FixedLineColor = DefaultColors.DefFixedLineColor;
        }

        /// <summary>Tooltip text for the Close button of a panel.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.CloseButtonToolTip", "Tooltip text for the Close button of a panel.")]
        [C1Category("Behavior")]
        public string CloseButtonToolTip
        {
            get { return _closeButtonToolTip; }
            set
            {
                // Null is stored as an empty string, so the getter never returns null; the same
                // applies to the other tooltip text properties.
                if (value == null)
                    value = string.Empty;
                if (_closeButtonToolTip != value)
                {
                    _closeButtonToolTip = value;
                    // Text changes only notify panels and do not invalidate the surface.
                    ApplyChangeToPanels(RefreshReason.CloseTip);
                }
            }
        }

        /// <summary>Indicates whether the CloseButtonToolTip must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCloseButtonToolTip()
        {
            return CloseButtonToolTip != DefaultLimits.DefCloseButtonToolTip;
        }

        /// <summary>Resets the CloseButtonToolTip property to default value.</summary>
        public void ResetCloseButtonToolTip()
        {
            CloseButtonToolTip = DefaultLimits.DefCloseButtonToolTip;
        }

        /// <summary>The color of the collapsing area.</summary>
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [C1Category("Appearance")]
        [C1Description("C1SplitContainer.CollapsingAreaColor", "The color of the collapsing area.")]
        public Color CollapsingAreaColor
        {
            get { return _collapsingAreaColor; }
            set
            {
                // Empty falls back to the default so the collapsing area always has a concrete
                // color.
                if (value.IsEmpty)
                    value = DefaultColors.DefCollAreaColor;
                if (_collapsingAreaColor != value)
                {
                    _collapsingAreaColor = value;
                    ApplyChangeToPanels(RefreshReason.CollAreaColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the CollapsingAreaColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCollapsingAreaColor()
        {
            return CollapsingAreaColor != DefaultColors.DefCollAreaColor;
        }

        /// <summary>Resets the CollapsingAreaColor property to default value.</summary>
        public void ResetCollapsingAreaColor()
        {
            CollapsingAreaColor = DefaultColors.DefCollAreaColor;
        }

        /// <summary>The color of a small triangle drawing on the collapsing handle.</summary>
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [C1Description("C1SplitContainer.CollapsingCueColor", "The color of a small triangle drawing on the collapsing handle.")]
        [C1Category("Appearance")]
        public Color CollapsingCueColor
        {
            get { return _collapsingCueColor; }
            set
            {
                // Empty is kept here and means the handle cue is drawn in FixedLineColor by
                // VCollapseSet and HCollapseSet.
                if (_collapsingCueColor != value)
                {
                    _collapsingCueColor = value;
                    // The cue color is baked into the cached handle images, so they are disposed
                    // to pick up the new value.
                    DisposeCollapsingHandleImages();
                    ApplyChangeToPanels(RefreshReason.CollapsingCueColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the CollapsingCueColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCollapsingCueColor()
        {
            return !CollapsingCueColor.IsEmpty;
        }

        /// <summary>Resets the CollapsingCueColor property to default value.</summary>
        public void ResetCollapsingCueColor()
        {
            CollapsingCueColor = Color.Empty;
        }

        /// <summary>Indicates whether the large image should appear as the collapsing handle.</summary>
        [Localizable(true)]
        [DefaultValue(false)]
        [C1Description("C1SplitContainer.EnlargeCollapsingHandle", "Indicates whether the large image should appear as the collapsing handle.")]
        [C1Category("Appearance")]
        public bool EnlargeCollapsingHandle
        {
            get { return _enlargedCollapsingHandle; }
            set
            {
                if (_enlargedCollapsingHandle != value)
                {
                    _enlargedCollapsingHandle = value;
                    // The images are disposed even during initialization because VCollapseSet and
                    // HCollapseSet choose the big or small strip from this flag.
                    DisposeCollapsingHandleImages();
                    if (!_initializing)
                    {
                        // Rebuilt because CollapsingAreaWidth depends on this flag and the panel
                        // layout must be recomputed; during initialization this work waits.
                        RebuildSurface();
                        ApplyChangeToPanels(RefreshReason.EnlargedHandle);
                    }
                }
            }
        }

        internal int CollapsingAreaWidth
        {
            // Width before ScUtil.Scale is 11 pixels for the enlarged handle and 7 for the normal
            // one.
            get { return ScUtil.Scale(_enlargedCollapsingHandle ? 11 : 7); }
        }

        /// <summary>Tooltip text for the expanding handle of a collapsed panel.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.CollapsedToolTip", "Tooltip text for the expanding handle of a collapsed panel.")]
        [C1Category("Behavior")]
        public string CollapsedToolTip
        {
            get { return _collapsedToolTip; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_collapsedToolTip != value)
                {
                    _collapsedToolTip = value;
                    ApplyChangeToPanels(RefreshReason.CollapsedTip);
                }
            }
        }

        /// <summary>Indicates whether the CollapsedToolTip must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCollapsedToolTip()
        {
            return CollapsedToolTip != DefaultLimits.DefCollapsedToolTip;
        }

        /// <summary>Resets the CollapsedToolTip property to default value.</summary>
        public void ResetCollapsedToolTip()
        {
            CollapsedToolTip = DefaultLimits.DefCollapsedToolTip;
        }

        /// <summary>Tooltip text for the collapsing handle of an expanded panel.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.CollapsingToolTip", "Tooltip text for the collapsing handle of an expanded panel.")]
        [C1Category("Behavior")]
        public string CollapsingToolTip
        {
            get { return _collapsingToolTip; }
            set
            {
                if (value == null)
                    value = string.Empty;
                if (_collapsingToolTip != value)
                {
                    _collapsingToolTip = value;
                    ApplyChangeToPanels(RefreshReason.CollapsingTip);
                }
            }
        }

        /// <summary>Indicates whether the CollapsingToolTip must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeCollapsingToolTip()
        {
            return CollapsingToolTip != DefaultLimits.DefCollapsingToolTip;
        }

        /// <summary>Resets the CollapsingToolTip property to default value.</summary>
        public void ResetCollapsingToolTip()
        {
            CollapsingToolTip = DefaultLimits.DefCollapsingToolTip;
        }

        /// <summary>The background color of a C1SplitterPanel header.</summary>
        [C1Description("C1SplitContainer.HeaderBackColor", "The background color of a C1SplitterPanel header.")]
        [Localizable(true)]
        [C1Category("Appearance")]
        public Color HeaderBackColor
        {
            get { return _headerBackColor; }
            set
            {
                // Empty is accepted and means no explicit header background;
                // ShouldSerializeHeaderBackColor returns false for it.
                if (_headerBackColor != value)
                {
                    _headerBackColor = value;
                    ApplyChangeToPanels(RefreshReason.HeaderBackColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the HeaderBackColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeHeaderBackColor()
        {
            return !HeaderBackColor.IsEmpty;
        }

        /// <summary>Resets the HeaderBackColor property to default value.</summary>
        public void ResetHeaderBackColor()
        {
            HeaderBackColor = Color.Empty;
        }

        /// <summary>The foreground color of a C1SplitterPanel header.</summary>
        [C1Description("C1SplitContainer.HeaderForeColor", "The foreground color of a C1SplitterPanel header.")]
        [Localizable(true)]
        [C1Category("Appearance")]
        public Color HeaderForeColor
        {
            get { return _headerForeColor; }
            set
            {
                if (_headerForeColor != value)
                {
                    _headerForeColor = value;
                    // Only the close button images are dropped, because CloseButtonNormal uses
                    // HeaderForeColor (or ForeColor when empty) as its tint.
                    DisposeCloseButtonImages();
                    ApplyChangeToPanels(RefreshReason.HeaderForeColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the HeaderForeColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeHeaderForeColor()
        {
            return !HeaderForeColor.IsEmpty;
        }

        /// <summary>Resets the HeaderForeColor property to default value.</summary>
        public void ResetHeaderForeColor()
        {
            HeaderForeColor = Color.Empty;
        }

        /// <summary>The color of a splitter element.</summary>
        [Localizable(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        [C1Description("C1SplitContainer.SplitterColor", "The color of a splitter element.")]
        [C1Category("Appearance")]
        public Color SplitterColor
        {
            get { return _sliderColor; }
            set
            {
                // Empty is replaced by the default slider color, so the field never holds
                // Color.Empty.
                if (value.IsEmpty)
                    value = DefaultColors.DefSliderColor;
                if (_sliderColor != value)
                {
                    _sliderColor = value;
                    ApplyChangeToPanels(RefreshReason.SlideColor);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Indicates whether the SplitterColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeSplitterColor()
        {
            return SplitterColor != DefaultColors.DefSliderColor;
        }

        /// <summary>Resets the SplitterColor property to default value.</summary>
        public void ResetSplitterColor()
        {
            SplitterColor = DefaultColors.DefSliderColor;
        }

        /// <summary>The color of a splitter being moved by the user.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.SplitterMovingColor", "The color of a splitter being moved by the user.")]
        [C1Category("Appearance")]
        public Color SplitterMovingColor
        {
            get { return _moveSplitColor; }
            set
            {
                // Panels are notified but the surface is not invalidated, since this color is not
                // part of the static drawing done by InvalidateSurface.
                if (value.IsEmpty)
                    value = DefaultColors.DefMoveSplitColor;
                if (_moveSplitColor != value)
                {
                    _moveSplitColor = value;
                    ApplyChangeToPanels(RefreshReason.MoveSplitColor);
                }
            }
        }

        /// <summary>Indicates whether the SplitterMovingColor must be serialized or not.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeSplitterMovingColor()
        {
            return SplitterMovingColor != DefaultColors.DefMoveSplitColor;
        }

        /// <summary>Resets the SplitterMovingColor property to default value.</summary>
        public void ResetSplitterMovingColor()
        {
            SplitterMovingColor = DefaultColors.DefMoveSplitColor;
        }

        /// <summary>The opacity level of a splitter being moved by the user.</summary>
        [C1Description("C1SplitContainer.SplitterMovingOpacity", "The opacity level of a splitter being moved by the user.")]
        [Localizable(true)]
        [DefaultValue(0.5)]
        [TypeConverter(typeof(System.Windows.Forms.OpacityConverter))]
        [C1Category("Appearance")]
        public double SplitterMovingOpacity
        {
            get { return _splitOpacity; }
            set
            {
                // Clamped to the range 0 to 1, so 1.7 is stored as 1 and -0.2 as 0; the comparison
                // then runs on the clamped value.
                if (value < 0)
                    value = 0;
                if (value > 1)
                    value = 1;
                if (_splitOpacity != value)
                {
                    _splitOpacity = value;
                    ApplyChangeToPanels(RefreshReason.SplitOpacity);
                }
            }
        }
        
        /// <summary>Specifies the border width of the split container.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.BorderWidth", "Specifies the border width of the split container.")]
        [C1Category("Layout")]
        [DefaultValue(0)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                // Clamped to 0 through DefaultLimits.DefSplitContainerBorderWidthMax before
                // comparing.
                if (value < 0)
                    value = 0;
                if (value > DefaultLimits.DefSplitContainerBorderWidthMax)
                    value = DefaultLimits.DefSplitContainerBorderWidthMax;
                if (_borderWidth != value)
                {
                    _borderWidth = value;
                    // Border width only rebuilds the surface; panels are not notified for this
                    // property.
                    if (!_initializing)
                        RebuildSurface();
                }
            }
        }

        /// <summary>Indicates whether the panel headers use a bold font.</summary>
        [C1Description("C1SplitContainer.BoldHeaderFont", "Indicates whether the panel headers use a bold font.")]
        [Localizable(true)]
        [DefaultValue(true)]
        [C1Category("Appearance")]
        public bool BoldHeaderFont
        {
            get { return _boldHeaderFont; }
            set
            {
                // Header font weight change notifies panels and repaints without rebuilding
                // layout.
                if(_boldHeaderFont != value)
                {
                    _boldHeaderFont = value;
                    ApplyChangeToPanels(RefreshReason.BoldHeaderFont);
                    InvalidateSurface();
                }
            }
        }
        
        /// <summary>Indicates whether a horizontal line should appear below panel headers.</summary>
        [Localizable(true)]
        [DefaultValue(true)]
        [C1Description("C1SplitContainer.LineBelowHeader", "Indicates whether a horizontal line should appear below panel headers.")]
        [C1Category("Appearance")]
        public bool LineBelowHeader
        {
            get { return _shortLineBelowHeader; }
            set
            {
                // Visibility of the header line notifies panels; ScaleControl also reads this flag
                // when scaling HeaderHeight.
                if(_shortLineBelowHeader != value)
                {
                    _shortLineBelowHeader = value;
                    ApplyChangeToPanels(RefreshReason.LineBelowHeader);
                    InvalidateSurface();
                }
            }
        }

        /// <summary>Specifies the width of a horizontal line that appears below panel headers.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.HeaderLineWidth", "Specifies the width of a horizontal line that appears below panel headers.")]
        [C1Category("Layout")]
        [DefaultValue(0)]
        public int HeaderLineWidth
        {
            get { return _shortLineBelowHeaderThick; }
            set
            {
                // Clamped to 0 through 20; a value of 0 makes ScaleControl use FixedLineWidth as
                // the header line thickness.
                if (value < 0)
                    value = 0;
                if (value > 20)
                    value = 20;
                if (_shortLineBelowHeaderThick != value)
                {
                    _shortLineBelowHeaderThick = value;
                    ApplyChangeToPanels(RefreshReason.ShortLineThick);
                    // Repaint is needed only while the header line is visible; panels are notified
                    // either way.
                    if (_shortLineBelowHeader)
                        InvalidateSurface();
                }
            }
        }

        /// <summary>Specifies the width of a splitter element.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.SplitterWidth", "Specifies the width of a splitter element.")]
        [C1Category("Layout")]
        [DefaultValue(4)]
        public int SplitterWidth
        {
            get { return _splitWidth; }
            set
            {
                // Clamped to 0 through DefaultLimits.DefSplitWidthMax, so a negative width becomes
                // 0.
                if (value < 0)
                    value = 0;
                if (value > DefaultLimits.DefSplitWidthMax)
                    value = DefaultLimits.DefSplitWidthMax;
                if (_splitWidth != value)
                {
                    _splitWidth = value;
                    // Layout properties rebuild the surface before notifying panels; during
                    // initialization both steps are skipped and EndInit reinitializes the surface
                    // afterwards.
                    if (!_initializing)
                    {
                        RebuildSurface();
                        ApplyChangeToPanels(RefreshReason.SplitWidth);
                    }
                }
            }
        }

        /// <summary>Specifies the width of a fixed dividing line.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.FixedLineWidth", "Specifies the width of a fixed dividing line.")]
        [C1Category("Layout")]
        [DefaultValue(1)]
        public int FixedLineWidth
        {
            get { return _fixedLineThickness; }
            set
            {
                if (value < 0)
                    value = 0;
                // Clamped to 0 through 50 pixels before comparing.
                if (value > 50)
                    value = 50;
                if (_fixedLineThickness != value)
                {
                    _fixedLineThickness = value;
                    if (!_initializing)
                    {
                        RebuildSurface();
                        ApplyChangeToPanels(RefreshReason.FixedLineThick);
                    }
                }
            }
        }

        /// <summary>Specifies the height of the C1SplitterPanel header.</summary>
        [Localizable(true)]
        [C1Description("C1SplitContainer.HeaderHeight", "Specifies the height of the C1SplitterPanel header.")]
        [C1Category("Layout")]
        [DefaultValue(21)]
        public int HeaderHeight
        {
            get { return _captionBarHeight; }
            set
            {
                if (value < 0)
                    value = 0;
                // Clamped to 0 through DefaultLimits.DefCaptionHeightMax before comparing.
                if (value > DefaultLimits.DefCaptionHeightMax)
                    value = DefaultLimits.DefCaptionHeightMax;
                if (_captionBarHeight != value)
                {
                    _captionBarHeight = value;
                    if (!_initializing)
                    {
                        RebuildSurface();
                        ApplyChangeToPanels(RefreshReason.HeaderHeight);
                    }
                }
            }
        }
        
        /// <summary>Specifies the offset value (in pixels) of the panel caption text.</summary>
        [Localizable(true)]
        [DefaultValue(6)]
        [C1Description("C1SplitContainer.HeaderTextOffset", "Specifies the offset value (in pixels) of the panel caption text.")]
        [C1Category("Layout")]
        public int HeaderTextOffset
        {
            get { return _captionTextOffset; }
            set
            {
                if (value < 0)
                    value = 0;
                // Upper bound is DefaultLimits.DefCaptionHeightMax, the same limit HeaderHeight
                // uses.
                if (value > DefaultLimits.DefCaptionHeightMax)
                    value = DefaultLimits.DefCaptionHeightMax;
                if (_captionTextOffset != value)
                {
                    _captionTextOffset = value;
                    if (!_initializing)
                    {
                        RebuildSurface();
                        ApplyChangeToPanels(RefreshReason.TextOffset);
                    }
                }
            }
        }

        /// <summary>Specifies a background gradient for the tooltips.</summary>
        [C1Category("Appearance")]
        [C1Description("C1SplitContainer.ToolTipGradient", "Specifies a background gradient for the tooltips.")]
        [DefaultValue(ToolTipGradient.None)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ToolTipGradient ToolTipGradient
        {
            // Cast between this assembly's ToolTipGradient and C1.Framework.ToolTipGradient used
            // by the tooltip object.
            get { return (ToolTipGradient)ToolTip.Gradient; }
            set
            {
                if (ToolTipGradient != value)
                {
                    ToolTip.Gradient = (C1.Framework.ToolTipGradient)value;
                    ApplyChangeToPanels(RefreshReason.ToolTipGradient);
                }
            }
        }

        /// <summary>Specifies a background color of the tooltips.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ToolTipBackColor
        {
            get { return ToolTip.BackColor; }
            set
            {
                // Any color with alpha below 255 is replaced by SystemColors.Info, so
                // Color.Transparent or a half-transparent red both become the system info color.
                if (value.A < 255)
                    value = SystemColors.Info;
                if (ToolTipBackColor != value)
                {
                    ToolTip.BackColor = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipBackColor);
                }
            }
        }

        /// <summary>Specifies a text color of the tooltips.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ToolTipForeColor
        {
            get { return ToolTip.ForeColor; }
            set
            {
                if (ToolTipForeColor != value)
                {
                    ToolTip.ForeColor = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipForeColor);
                }
            }
        }

        /// <summary>Specifies a font of the tooltips.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Font ToolTipFont
        {
            // Returns null while the tooltip follows the control font, so callers can tell a
            // custom font from the inherited one.
            get { return _useCustomToolTipFont ? ToolTip.Font : null; }
            set
            {
                // Compares with the getter, so assigning null while no custom font is set does
                // nothing.
                if (ToolTipFont != value)
                {
                    if (value != null)
                    {
                        ToolTip.Font = value;
                        _useCustomToolTipFont = true;
                    }
                    else
                    {
                        // Null returns the tooltip to the control font and clears the flag so
                        // OnFontChanged resumes syncing it.
                        ToolTip.Font = Font;
                        _useCustomToolTipFont = false;
                    }
                    ApplyChangeToPanels(RefreshReason.ToolTipFont);
                }
            }
        }

        /// <summary>Specifies whether the tooltips have borders.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ToolTipBorder
        {
            get { return ToolTip.Border; }
            set
            {
                if (ToolTipBorder != value)
                {
                    ToolTip.Border = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipBorder);
                }
            }
        }

        /// <summary>Specifies a border color of the tooltips.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Color ToolTipBorderColor
        {
            get { return ToolTip.BorderColor; }
            set
            {
                if (ToolTipBorderColor != value)
                {
                    ToolTip.BorderColor = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipBorderColor);
                }
            }
        }

        /// <summary>Specifies whether the tooltips have shadows.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ToolTipShadow
        {
            get { return ToolTip.Shadow; }
            set
            {
                if (ToolTipShadow != value)
                {
                    ToolTip.Shadow = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipShadow);
                }
            }
        }

        /// <summary>Specifies whether the tooltips have rounded corners.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ToolTipRoundedCorners
        {
            get { return ToolTip.RoundedCorners; }
            set
            {
                if (ToolTipRoundedCorners != value)
                {
                    ToolTip.RoundedCorners = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipRounded);
                }
            }
        }

        /// <summary>Specifies whether the tooltips use fading effect.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ToolTipUseFading
        {
            get { return ToolTip.UseFading; }
            set
            {
                if (ToolTipUseFading != value)
                {
                    ToolTip.UseFading = value;
                    ApplyChangeToPanels(RefreshReason.ToolTipFading);
                }
            }
        }

        /// <summary>Gets or sets the rendering mode for text associated with the C1SplitContainer.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TextRenderingHint TextRenderingHint
        {
            get { return base.TextRenderingHint; }
            set { base.TextRenderingHint = value; }
        }

        /// <summary>Gets the default size.</summary>
        protected override Size DefaultSize
        {
            // 300 by 200 pixels is the size given to a newly placed control.
            get { return new Size(300, 200); }
        }

        /// <summary>Shows the About dialog. Used by designers.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ShowAboutBox()
        {
            ProviderInfo.ShowAboutBox(this);
        }
        #endregion

        #region Inherited properties and events

        /// <summary>Gets the collection of controls contained within the the element.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new ControlCollection Controls
        {
            get { return base.Controls; }
        }

        /// <summary>Gets or sets a value indicating whether the control can accept data that the user drags onto it.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            // Setter ignores every value; the same holds for the other overrides in this region,
            // except ScrollSize.
            set { }
        }

        /// <summary>Gets or sets the image that is displayed on a container.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Image BackgroundImage
        {
            get { return base.BackgroundImage; }
            set { }
        }

        /// <summary>Gets or sets the image layout used for the background image of a container.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { }
        }
        
        /// <summary>Gets or sets a value indicating whether an element has a three-dimensional or flat border.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { }
        }
        
        /// <summary>Gets or sets the space between the container and surrounding content.</summary>
        [Localizable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Padding Padding
        {
            get { return base.Padding; }
            set { }
        }

        /// <summary>Gets or sets whether an element participates in the tabbing sequence of a form.</summary>
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new bool TabStop
        {
            // Always reports false regardless of what is assigned.
            get { return false; }
            set { }
        }
        
        /// <summary>Indicates whether scroll bars should be visible.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override ScrollBars ScrollBars
        {
            get { return base.ScrollBars; }
            set { }
        }

        /// <summary>Gets or sets the current horizontal and vertical scrolling offset values of a scrollable element.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Point ScrollPosition
        {
            get { return base.ScrollPosition; }
            set { }
        }

        /// <summary>Gets or sets the size of the scrolling region of a scrollable element.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Size ScrollSize
        {
            get { return base.ScrollSize; }
            // Value is forwarded only after the window handle exists; earlier assignments are
            // dropped.
            set { if (IsHandleCreated) base.ScrollSize = value; }
        }

        /// <summary>Gets or sets whether scrollbars are on track.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override bool ScrollTrack
        {
            get { return base.ScrollTrack; }
            set { }
        }

        // C1SplitContainer does not support tab stops
        /// <summary>Occurs when the <see cref="TabStop" /> property value changes.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new event EventHandler TabStopChanged;

        /// <summary>Occurs when the Padding property value changes.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new event EventHandler PaddingChanged;

        /// <summary>Occurs when the value of the <see cref="BackgroundImage" /> property changes.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler BackgroundImageChanged;

        /// <summary>Occurs when the value of the <see cref="BackgroundImageLayout" /> property changes.</summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new event EventHandler BackgroundImageLayoutChanged;

        /// <summary>Occurs when a new control is added to the collection.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new event ControlEventHandler ControlAdded;

        /// <summary>Occurs when a control is removed from the collection.</summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public new event ControlEventHandler ControlRemoved;
        #endregion

        #region overrides
        #region events

        /// <summary>Called at the BackColorChanged event.</summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            // The Opaque style set in the constructor is cleared once the back color has
            // transparency; nothing in this class sets it again.
            if (BackColor.A < 255)
                SetStyle(ControlStyles.Opaque, false);
            base.OnBackColorChanged(e);
            // Panels are notified after base processing so they see the new BackColor.
            ApplyChangeToPanels(RefreshReason.BackColor);
            InvalidateSurface();
        }
        
        /// <summary>Called at the ForeColorChanged event.</summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            // ForeColor is the fallback tint of CloseButtonNormal, so the cached close button
            // images are discarded.
            DisposeCloseButtonImages();
            ApplyChangeToPanels(RefreshReason.ForeColor);
            InvalidateSurface();
        }

        /// <summary>Called at the EnabledChanged event.</summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Surface enabled state is updated before base raises EnabledChanged to listeners.
            _surface.SetEnabled(Enabled);
            base.OnEnabledChanged(e);
        }

        /// <summary>Called at the VisibleChanged event.</summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Only the transition to visible reinitializes the surface; hiding does no surface
            // work.
            if (Visible)
                _surface.OnVisibleChanged();
        }

        /// <summary>Called when SplitContainer is invalidated.</summary>
        /// <param name="e">Paint arguments.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is painted during initialization, and the update region is then left as is.
            if (!_initializing)
            {
                base.OnPaint(e);
                // Scans visible panels; a single translucent back color or tiled alpha background
                // image returns early, leaving the region invalid.
                foreach (C1SplitterPanel panel in _panels)
                {
                    if (panel.Visible)
                    {
                        // do not validate if background is not fully opaque
                        if (panel.BackColor.A < 255)
                            return;
                        // do not validate if there is a tiled background image with transparency
                        Image img = panel.BackgroundImage;
                        // Only a tiled background image with an alpha channel stops validation;
                        // other layouts or images without alpha do not.
                        if (null != img 
                            && ((img.Flags & (int)ImageFlags.HasAlpha)) != 0
                            && panel.BackgroundImageLayout == ImageLayout.Tile)
                            return;
                    }
                }

                // With a null rectangle ValidateRect marks the whole client area valid, removing
                // it from the pending update region.
                NativeMethods.ValidateRect(Handle, IntPtr.Zero);
            }
        }

        /// <summary>Called when SplitContainer font is changed.</summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Tooltip font tracks the control font unless a custom ToolTipFont was set.
            if (!_useCustomToolTipFont)
                ToolTip.Font = Font;
            ApplyChangeToPanels(RefreshReason.Font);
            InvalidateSurface();
        }
        
        /// <summary>Called when SplitContainer is resized.</summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            int width = Width;
            int height = Height;
            // Zero width or height, as when minimized or not yet laid out, skips texture and
            // layout work.
            if (width > 0 && height > 0)
            {
                // Textures are resized even during initialization; only the surface rebuild waits
                // for it to end.
                _surface.CreateTextures().Reset(width, height);
                if (!_initializing)
                    RebuildSurface();
            }
        }

        /// <summary>Scales the control and all child controls by the specified scaling factor. </summary>
        /// <param name="factor">The factor by which the height and width of the control will be scaled.</param>
        /// <param name="specified">The bounds of the control to be scaled.</param>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Averages both factors into one; for factors 1.5 and 1.25 the average is 1.375, which
            // is applied to every scaled value.
            float factor1 = (factor.Width + factor.Height) * 0.5f;
            // Values within 0.0001 of 1 count as no scaling, so tiny rounding in the factor leaves
            // sizes untouched.
            if (factor1 < 0.9999f || factor1 > 1.0001f)
            {
                // scale panels
                foreach (C1SplitterPanel panel in _panels)
                {
                    // Panel sizes are taken from WidthInt and HeightInt and scaled, then assigned
                    // through the panel properties along with the minimum sizes.
                    panel.Width = ScUtil.Scale(panel.WidthInt, factor1);
                    panel.Height = ScUtil.Scale(panel.HeightInt, factor1);
                    panel.MinWidth = ScUtil.Scale(panel.MinWidth, factor1);
                    panel.MinHeight = ScUtil.Scale(panel.MinHeight, factor1);
                }

                // scale other properties
                _borderWidth = ScUtil.Scale(_borderWidth, factor1);
                _splitWidth = ScUtil.Scale(_splitWidth, factor1);

                // Header line thickness: HeaderLineWidth, or FixedLineWidth when that is 0.
                int lt = _shortLineBelowHeaderThick;
                if (0 == lt)
                    lt = _fixedLineThickness;
                // The line thickness is removed before scaling and added back after, so only the
                // caption part grows: height 21 with a 1 pixel line and factor 1.5 scales 20 and
                // then adds 1.
                int cbh = _captionBarHeight;
                if (_shortLineBelowHeader)
                    cbh -= lt;
                cbh = ScUtil.Scale(cbh, factor1);
                if (_shortLineBelowHeader)
                    cbh += lt;
                _captionBarHeight = cbh;

                // One rebuild covers all scaled values when not initializing.
                if (!_initializing)
                    RebuildSurface();
            }
        }

        /// <summary>Invoked when the RightToLeft property value changes on the container's parent.</summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            // Tooltip direction follows the control's RightToLeft setting, and the layout is
            // rebuilt to mirror the panels.
            ToolTip.Rtl = Rtl;
            if (!_initializing)
                RebuildSurface();
        }
        
        /// <summary>Called when the control is assigned a new parent C1SplitterPanel.</summary>
        /// <param name="e">Event argument.</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // A new parent can supply a different ambient style, so it is applied here with the
            // same rules as OnAmbientChangedVisualStyle.
            if (!_initializing && UseParentVisualStyle)
            { 
                VisualStyle vs = (VisualStyle)_vsStyle.Get();
                if (vs != VisualStyle.Custom && DesignerInitialized)
                    InnerVisualStyle = vs;
            }
        }

        #endregion
        #endregion

        #region internal stuff

        #region style

        #region close button images

        internal Image CloseButtonNormal
        {
            get
            {
                // Built on first use from DefaultColors.CloseButton with Color.Silver and the
                // header or fore color passed to ScUtil.Replace2Colors.
                if (_closeButtonNormal == null)
                {
                    Color cc = HeaderForeColor;
                    // Empty HeaderForeColor falls back to the control ForeColor.
                    if (cc.IsEmpty)
                        cc = ForeColor;
                    _closeButtonNormal = ScUtil.Replace2Colors(
                        DefaultColors.CloseButton, Color.Silver, cc);
                }
                return _closeButtonNormal;
            }
        }

        internal Image CloseButtonHot
        {
            get
            {
                if (_closeButtonHot == null)
                {
                    // Hot and pressed images use fixed colors and do not depend on any property,
                    // yet DisposeCloseButtonImages also drops them.
                    _closeButtonHot = ScUtil.Replace2Colors(DefaultColors.CloseButton,
                        Color.Pink, Color.Crimson);
                }
                return _closeButtonHot;
            }
        }

        internal Image CloseButtonPressed
        {
            get
            {
                if (_closeButtonPressed == null)
                {
                    _closeButtonPressed = ScUtil.Replace2Colors(DefaultColors.CloseButton,
                        Color.Salmon, Color.White);
                }
                return _closeButtonPressed;
            }
        }

        /// <summary>
        /// Disposes each cached close button image and sets it to null so the getters rebuild them
        /// with current colors.
        /// </summary>
        void DisposeCloseButtonImages()
        {
            if (_closeButtonNormal != null)
            {
                _closeButtonNormal.Dispose();
                _closeButtonNormal = null;
            }
            if (_closeButtonHot != null)
            {
                _closeButtonHot.Dispose();
                _closeButtonHot = null;
            }
            if (_closeButtonPressed != null)
            {
                _closeButtonPressed.Dispose();
                _closeButtonPressed = null;
            }
        }
        #endregion

        #region collapsing handle images

        Image VCollapseSet
        {
            get
            {
                // Vertical handle strip, built on first use from the big or small base image
                // according to EnlargeCollapsingHandle.
                if (_vCollapseSetImg == null)
                {
                    Color cp = CollapsingCueColor;
                    // Empty cue color falls back to FixedLineColor.
                    if (cp.IsEmpty)
                        cp = FixedLineColor;
                    _vCollapseSetImg = ScUtil.Replace2Colors(
                        EnlargeCollapsingHandle 
                        ? DefaultColors.VCollapseSetBig : DefaultColors.VCollapseSetSmall,
                        FixedLineColor, cp);
                }
                return _vCollapseSetImg;
            }
        }

        Image HCollapseSet
        {
            get
            {
                // Horizontal handle strip built the same way as VCollapseSet from the horizontal
                // base images.
                if (_hCollapseSetImg == null)
                {
                    Color cp = CollapsingCueColor;
                    if (cp.IsEmpty)
                        cp = FixedLineColor;
                    _hCollapseSetImg = ScUtil.Replace2Colors(
                        EnlargeCollapsingHandle 
                        ? DefaultColors.HCollapseSetBig : DefaultColors.HCollapseSetSmall, 
                        FixedLineColor, cp);
                }
                return _hCollapseSetImg;
            }
        }

        internal Image LeftCollapsed
        {
            get
            {
                // Frame 0 of the four frames across VCollapseSet is the left-collapsed handle.
                if (_leftCollapsedImg == null)
                    _leftCollapsedImg = ScUtil.ExtractImageH(VCollapseSet, 0, 4);
                return _leftCollapsedImg;
            }
        }

        internal Image LeftExpanded
        {
            get
            {
                // Frame 1 of VCollapseSet is the left-expanded handle.
                if (_leftExpandedImg == null)
                    _leftExpandedImg = ScUtil.ExtractImageH(VCollapseSet, 1, 4);
                return _leftExpandedImg;
            }
        }

        internal Image RightCollapsed
        {
            get
            {
                // Right side uses frame 3 for collapsed and frame 2 for expanded, the reverse
                // order of the left side.
                if (_rightCollapsedImg == null)
                    _rightCollapsedImg = ScUtil.ExtractImageH(VCollapseSet, 3, 4);
                return _rightCollapsedImg;
            }
        }

        internal Image RightExpanded
        {
            get
            {
                if (_rightExpandedImg == null)
                    _rightExpandedImg = ScUtil.ExtractImageH(VCollapseSet, 2, 4);
                return _rightExpandedImg;
            }
        }


        internal Image TopCollapsed
        {
            get
            {
                // Top and bottom handles come from HCollapseSet with ExtractImageV, using frames 0
                // and 1 for top and 3 and 2 for bottom.
                if (_topCollapsedImg == null)
                    _topCollapsedImg = ScUtil.ExtractImageV(HCollapseSet, 0, 4);
                return _topCollapsedImg;
            }
        }

        internal Image TopExpanded
        {
            get
            {
                if (_topExpandedImg == null)
                    _topExpandedImg = ScUtil.ExtractImageV(HCollapseSet, 1, 4);
                return _topExpandedImg;
            }
        }

        internal Image BottomCollapsed
        {
            get
            {
                if (_bottomCollapsedImg == null)
                    _bottomCollapsedImg = ScUtil.ExtractImageV(HCollapseSet, 3, 4);
                return _bottomCollapsedImg;
            }
        }

        internal Image BottomExpanded
        {
            get
            {
                if (_bottomExpandedImg == null)
                    _bottomExpandedImg = ScUtil.ExtractImageV(HCollapseSet, 2, 4);
                return _bottomExpandedImg;
            }
        }

        /// <summary>
        /// Disposes both strips and all eight slices together so no slice outlives the strip it was
        /// cut from; each getter recreates its image on next access.
        /// </summary>
        void DisposeCollapsingHandleImages()
        {
            if (_vCollapseSetImg != null)
            {
                _vCollapseSetImg.Dispose();
                _vCollapseSetImg = null;
            }
            if (_hCollapseSetImg != null)
            {
                _hCollapseSetImg.Dispose();
                _hCollapseSetImg = null;
            }
            if (_leftCollapsedImg != null)
            {
                _leftCollapsedImg.Dispose();
                _leftCollapsedImg = null;
            }
            if (_leftExpandedImg != null)
            {
                _leftExpandedImg.Dispose();
                _leftExpandedImg = null;
            }
            if (_rightCollapsedImg != null)
            {
                _rightCollapsedImg.Dispose();
                _rightCollapsedImg = null;
            }
            if (_rightExpandedImg != null)
            {
                _rightExpandedImg.Dispose();
                _rightExpandedImg = null;
            }
            if (_topCollapsedImg != null)
            {
                _topCollapsedImg.Dispose();
                _topCollapsedImg = null;
            }
            if (_topExpandedImg != null)
            {
                _topExpandedImg.Dispose();
                _topExpandedImg = null;
            }
            if (_bottomCollapsedImg != null)
            {
                _bottomCollapsedImg.Dispose();
                _bottomCollapsedImg = null;
            }
            if (_bottomExpandedImg != null)
            {
                _bottomExpandedImg.Dispose();
                _bottomExpandedImg = null;
            }
        }
        #endregion
        #endregion

        #region intern. props.
        /// <summary>
        /// Lets panels and the surface check whether changes are being batched.
        /// </summary>
        internal bool Initializing
        {
            get { return _initializing; }
        }

        internal bool InDesignMode
        {
            // Exposes the protected DesignMode value to other types in the assembly.
            get { return DesignMode; }
        }

        internal SplitContainerSurface Surface
        {
            get { return _surface; }
        }

        internal bool Rtl
        {
            // True only for RightToLeft.Yes; Inherit and No both read false.
            get { return (RightToLeft == RightToLeft.Yes); }
        }
        #endregion

        #region intern.methods
        /// <summary>
        /// Reinitializes the surface, sizes it to the client area, then recreates panel layout with
        /// a Graphics object; the order keeps CreateSplitterPanels working on the current size.
        /// </summary>
        internal void RebuildSurface()
        {
            _surface.OnVisibleChanged(); // reinitialize surface
            _surface.SetSize(ClientSize);
            using (Graphics g = CreateGraphics())
            {
                // Graphics gets the control's smoothing and text rendering settings so panel
                // layout is computed with the same settings used for drawing.
                g.SmoothingMode = SmoothingMode;
                g.TextRenderingHint = TextRenderingHint;
                _surface.CreateSplitterPanels(g);
            }
        }

        internal void InvalidateSurface()
        {
            // During initialization the request is dropped rather than queued.
            if (!_initializing)
                _surface.Invalidate();
        }

        bool DesignerInitialized
        {
            get
            { 
                // Returns false only in design mode when the designer implements
                // DesignerInitializationChecker and reports not yet initialized; runtime and other
                // designers return true.
                ISite site = Site;
                if (null != site)
                { 
                    // exceptionally handle this since a designer can miss the EndInit call
                    // if something goes wrong
                    if (site.DesignMode)
                    { 
                        IDesignerHost host = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                        if (null != host)
                        {
                            DesignerInitializationChecker designer = host.GetDesigner(this) as DesignerInitializationChecker;
                            if (null != designer && !designer.IsInitialized())
                                return false; // don't change visual style at this moment
                        }
                    }
                }
                return true;
            }
        }

        internal VisualStyle InnerVisualStyle
        {
            // Style is held by VisualStyleRegistry, not by a field on this control.
            get { return VisualStyleRegistry.GetVisualStyle(this); }
            set
            {
                // Custom, the current style, or a disposed control all leave the registry
                // untouched.
                if (value != VisualStyle.Custom)
                {
                    if (value != InnerVisualStyle && !IsDisposed)
                    {
                        // Initialization is forced on while the registry applies the style, so the
                        // many property changes inside SetVisualStyle do not each notify panels.
                        bool savedInitialize = _initializing;
                        _initializing = true;
                        VisualStyleRegistry.SetVisualStyle(this, value);
                        // If the caller was already initializing, the flag stays raised and the
                        // single Style notification is left out; otherwise it is cleared and
                        // panels get one Style refresh plus a repaint.
                        if (!savedInitialize)
                        {
                            _initializing = false;
                            ApplyChangeToPanels(RefreshReason.Style);
                            InvalidateSurface();
                        }
                    }
                }
            }
        }

        internal void ApplyChangeToPanels(RefreshReason CHANGED_SPLITTER)
        {
            // Nothing is sent during initialization or when UpdateNestedContainers is false;
            // otherwise each panel in the collection receives the reason.
            if (!_initializing && _updateNestedContainers)
                foreach (C1SplitterPanel panel in _panels)
                    panel.SetChanged(CHANGED_SPLITTER);
        }

        #endregion

        #region ThemeChanged

        /// <summary>
        /// Changes C1SplitContainer appearance according to a new theme specified.
        /// </summary>
        /// <param name="newTheme">A theme that describes the new appearance of C1SplitContainer.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ThemeChanged(object newTheme)
        {
            // A null theme restores the factory values with VisualStyle.Office2010Blue and skips
            // BeginUpdate and EndUpdate.
            if (newTheme == null)
            {
                SetThemeStylePropertiesToFactoryValues(VisualStyle.Office2010Blue);
                return;
            }
            // BeginUpdate and EndUpdate bracket the many property assignments that follow.
            BeginUpdate();
            ThemeRenderer renderer = new ThemeRenderer(newTheme);
            // A named style in the theme wins over individual theme values; Custom, also used when
            // the key is absent, means read each value from the theme.
            VisualStyle vs = renderer.GetPropertyValue(_CATEGORY + "VisualStyle", VisualStyle.Custom);
            if (vs != VisualStyle.Custom)
            {
                SetThemeStylePropertiesToFactoryValues(vs);
            }
            else
            {
                SetThemeStylePropertiesFromTheme(renderer);
            }
            EndUpdate();
        }

        private void SetThemeStylePropertiesToFactoryValues(VisualStyle vs)
        {
            // Factory values equal the field initializers; each goes through its setter, so panels
            // are notified and the surface rebuilt when values differ.
            this.ResetFont();
            this.ResetSplitterMovingColor();
            this.SplitterMovingOpacity = 0.5;
            this.SplitterWidth = 4;
            this.UseSizingCursor = true;
            this.EnlargeCollapsingHandle = false;
            this.HeaderHeight = 21;
            this.BoldHeaderFont = true;
            this.HeaderTextOffset = 6;
            this.LineBelowHeader = true;
            this.HeaderLineWidth = 0;
            this.FixedLineWidth = 1;
            this.ResetBorderColor();
            this.ToolTipBackColor = SystemColors.Info;
            this.ToolTipForeColor = SystemColors.InfoText;
            // Null returns the tooltip to the control font.
            this.ToolTipFont = null;
            this.ToolTipBorder = true;
            this.ToolTipBorderColor = Color.Gray;
            this.ToolTipShadow = true;
            this.ToolTipRoundedCorners = false;
            this.ToolTipUseFading = true;

            // Style is assigned last, and through the public setter, which also turns automatic
            // style inheritance off.
            this.VisualStyle = vs;
        }

        private void SetThemeStylePropertiesFromTheme(ThemeRenderer renderer)
        {
            // Category paths for the key lookups below, e.g. "C1SplitContainer\\Common\\" plus
            // "BackColor".
            string commonCategory = _CATEGORY + _COMMON_CATEGORY;
            string splitterCategory = _CATEGORY + _SPLITTER_CATEGORY;
            string collapsingAreaCategory = _CATEGORY + _COLLAPSING_AREA_CATEGORY;
            string panelHeaderCategory = _CATEGORY + _PANEL_HEADER_CATEGORY;
            string tooltipCategory = _CATEGORY + _TOOLTIP_CATEGORY;
            string miscCategory = _CATEGORY + _MISC_CATEGORY;

            // Switches to the System style through the internal setter, which leaves the automatic
            // style flag unchanged, before the theme values are applied on top.
            this.InnerVisualStyle = VisualStyle.System;

            Color colorValue = renderer.GetPropertyValue(commonCategory + "BackColor", Color.Empty);
            // Back and fore colors missing from the theme keep their current values instead of
            // being reset.
            if (!colorValue.IsEmpty)
            {
                this.BackColor = colorValue;
            }

            colorValue = renderer.GetPropertyValue(commonCategory + "ForeColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.ForeColor = colorValue;
            }

            string fontCategory = commonCategory + "Font";
            // Font is set only when the theme defines it; otherwise ResetFont restores the
            // inherited font.
            if (renderer.IsValueDefined(fontCategory))
            {
                this.Font = renderer.GetFontPropertyValue(fontCategory);
            }
            else
            {
                ResetFont();
            }

            // For each color below, an empty theme value means the key is missing or empty and the
            // property is reset to its default.
            colorValue = renderer.GetPropertyValue(splitterCategory + "SplitterColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.SplitterColor = colorValue;
            }
            else
            {
                ResetSplitterColor();
            }

            colorValue = renderer.GetPropertyValue(splitterCategory + "SplitterMovingColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.SplitterMovingColor = colorValue;
            }
            else
            {
                ResetSplitterMovingColor();
            }

            // Numeric theme values go through the setters, so out-of-range values are clamped,
            // e.g. an opacity of 2 becomes 1.
            this.SplitterMovingOpacity = renderer.GetPropertyValue(splitterCategory + "SplitterMovingOpacity", 0.5);

            this.SplitterWidth = renderer.GetPropertyValue(splitterCategory + "SplitterWidth", 4);

            this.UseSizingCursor = renderer.GetPropertyValue(splitterCategory + "UseSizingCursor", true);

            colorValue = renderer.GetPropertyValue(collapsingAreaCategory + "CollapsingAreaColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.CollapsingAreaColor = colorValue;
            }
            else
            {
                ResetCollapsingAreaColor();
            }

            colorValue = renderer.GetPropertyValue(collapsingAreaCategory + "CollapsingCueColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.CollapsingCueColor = colorValue;
            }
            else
            {
                ResetCollapsingCueColor();
            }

            // Missing value means the normal-size handle.
            this.EnlargeCollapsingHandle = 
                renderer.GetPropertyValue(collapsingAreaCategory + "EnlargeCollapsingHandle", false);

            this.HeaderHeight = renderer.GetPropertyValue(panelHeaderCategory + "HeaderHeight", 21);

            this.BoldHeaderFont = renderer.GetPropertyValue(panelHeaderCategory + "BoldHeaderFont", true);

            this.HeaderTextOffset = renderer.GetPropertyValue(panelHeaderCategory + "HeaderTextOffset", 6);

            colorValue = renderer.GetPropertyValue(panelHeaderCategory + "HeaderBackColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.HeaderBackColor = colorValue;
            }
            else
            {
                ResetHeaderBackColor();
            }

            colorValue = renderer.GetPropertyValue(panelHeaderCategory + "HeaderForeColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.HeaderForeColor = colorValue;
            }
            else
            {
                ResetHeaderForeColor();
            }

            this.LineBelowHeader = renderer.GetPropertyValue(panelHeaderCategory + "LineBelowHeader", true);

            this.HeaderLineWidth = renderer.GetPropertyValue(panelHeaderCategory + "HeaderLineWidth", 0);

            // Missing gradient means ToolTipGradient.None.
            this.ToolTipGradient = renderer.GetPropertyValue(tooltipCategory + "Gradient", 
                ToolTipGradient.None);

            // Tooltip background is read as a ColorObject rather than a plain color; any other
            // value or none falls back to SystemColors.Info.
            ColorObject backColorObj = renderer.GetValue(tooltipCategory + "Background") as ColorObject;
            if (backColorObj != null)
                this.ToolTipBackColor = backColorObj.GetColor();
            else
                this.ToolTipBackColor = SystemColors.Info;

            colorValue = renderer.GetPropertyValue(tooltipCategory + "TextColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.ToolTipForeColor = colorValue;
            }
            else
            {
                this.ToolTipForeColor = SystemColors.InfoText;
            }

            fontCategory = tooltipCategory + "Font";
            // A theme tooltip font makes it custom; otherwise null returns the tooltip to the
            // control font.
            if (renderer.IsValueDefined(fontCategory))
            {
                this.ToolTipFont = renderer.GetFontPropertyValue(fontCategory);
            }
            else
            {
                this.ToolTipFont = null;
            }

            this.ToolTipBorder = renderer.GetPropertyValue(tooltipCategory + "HasBorder", true);

            colorValue = renderer.GetPropertyValue(tooltipCategory + "BorderColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.ToolTipBorderColor = colorValue;
            }
            else
            {
                this.ToolTipBorderColor = Color.Gray;
            }

            this.ToolTipShadow = renderer.GetPropertyValue(tooltipCategory + "HasShadow", true);
            // Rounded corners default to true when the theme does not define them.
            this.ToolTipRoundedCorners = renderer.GetPropertyValue(tooltipCategory + "RoundedCorners", true);
            this.ToolTipUseFading = renderer.GetPropertyValue(tooltipCategory + "UseFading", true);

            colorValue = renderer.GetPropertyValue(miscCategory + "FixedLineColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.FixedLineColor = colorValue;
            }
            else
            {
                ResetFixedLineColor();
            }

            // Missing width means the 1 pixel default; values above 50 are clamped by the setter.
            this.FixedLineWidth = renderer.GetPropertyValue(miscCategory + "FixedLineWidth", 1);

            colorValue = renderer.GetPropertyValue(miscCategory + "BorderColor", Color.Empty);
            if (!colorValue.IsEmpty)
            {
                this.BorderColor = colorValue;
            }
            else
            {
                ResetBorderColor();
            }
        }
        #endregion

        #endregion
    }
}
