/*
 * Holds the settings of one panel of a C1SplitContainer and tells the owning container when they
 * change. Setters that affect layout (dock, visibility, sizes, minimums, header, border width, and
 * the collapse and resize flags) call Rebuild, which asks the owner to rebuild its surface unless
 * the owner is initializing. Appearance setters call Repaint, which only invalidates the surface.
 * The panel's content lives in a PanelContainer host created in the constructor, while the owner
 * is attached later through SetOwner, so several members check for a missing owner. The owner's
 * style changes are recorded by reason and copied to split containers nested in the panel, both at
 * once and when such a container is added later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1SplitContainer.Localization;

namespace C1.Win.C1SplitContainer
{
    /// <summary>A docked, resizable and collapsible panel of a <see cref="C1SplitContainer"/>.</summary>
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class C1SplitterPanel : Panel
    {
        /// <summary>
        /// Null until SetOwner runs. While it is null, Rebuild and Repaint do nothing, HandOn
        /// returns at once, and the owner-based fallbacks are skipped.
        /// </summary>
        private C1SplitContainer _owner;
        /// <summary>
        /// Created once in the constructor and bound to this panel. WidthInt and HeightInt read its
        /// size once the panel has been laid out.
        /// </summary>
        private readonly PanelContainer _host;
        /// <summary>
        /// Reasons handed on so far, each stored once. They are replayed on split containers added
        /// to the panel, until ResetChanged clears them.
        /// </summary>
        private readonly List<RefreshReason> _changed = new List<RefreshReason>();
        private PanelDockStyle _dock = PanelDockStyle.Left;
        private PanelTextAlign _headerTextAlign = PanelTextAlign.Left;
        private bool _visible = true;
        private bool _collapsible;
        private bool _resizable = true;
        private bool _resizeWhileDragging;
        private bool _showHeader;
        private bool _showCloseButton;
        /// <summary>
        /// 0 means no ratio is set. The SizeRatio setter keeps this value within 0 to 100.
        /// </summary>
        private double _sizeRatio;
        /// <summary>
        /// Requested sizes along the dock axis. WidthInt and HeightInt return these until a layout
        /// sets LastFullSize.
        /// </summary>
        private int _width = 100;
        private int _height = 100;
        private int _minWidth = DefaultLimits.DefMinSize;
        private int _minHeight = DefaultLimits.DefMinSize;
        private int _borderWidth;
        /// <summary>
        /// Written by the layout through LastFullSize. While it is 0, WidthInt and HeightInt use
        /// the requested sizes instead of the host's.
        /// </summary>
        private int _lastFullSize;
        /// <summary>
        /// Color.Empty means no color of the panel's own. EffectiveBorderColor then falls back to
        /// the owner's colors, and HeaderForeColor does the same for the header text.
        /// </summary>
        private Color _borderColor = Color.Empty;
        private Color _headerBackColor = Color.Empty;
        private Color _headerForeColor = Color.Empty;
        /// <summary>
        /// These three strings are never null, because their setters store null as an empty string.
        /// </summary>
        private string _closeButtonToolTip = string.Empty;
        private string _collapsedToolTip = string.Empty;
        private string _collapsingToolTip = string.Empty;

        /// <summary>Occurs when the header is clicked.</summary>
        [C1Description("C1SplitterPanel.HeaderClick", "Occurs when the header is clicked.")]
        public event EventHandler HeaderClick;

        /// <summary>Occurs when the header is double-clicked.</summary>
        [C1Description("C1SplitterPanel.HeaderDoubleClick", "Occurs when the header is double-clicked.")]
        public event EventHandler HeaderDoubleClick;

        /// <summary>Occurs when the header is painted.</summary>
        [C1Description("C1SplitterPanel.DrawHeader", "Occurs when the header is painted.")]
        public event EventHandler<DrawHeaderEventArgs> DrawHeader;

        /// <summary>Occurs when the splitter of the panel is painted.</summary>
        [C1Description("C1SplitterPanel.DrawSplitter", "Occurs when the splitter of the panel is painted.")]
        public event EventHandler<DrawSplitterEventArgs> DrawSplitter;

        /// <summary>Creates a panel.</summary>
        public C1SplitterPanel()
        {
            // The host keeps a reference to this panel. The field is readonly, so the same host
            // serves for the whole life of the panel.
            _host = new PanelContainer(this);
        }

        #region public properties

        /// <summary>Gets the split container of the panel.</summary>
        [Browsable(false)]
        public C1SplitContainer SplitContainer
        {
            // Returns null until SetOwner has been called.
            get { return _owner; }
        }

        /// <summary>The side of the split container the panel is docked to.</summary>
        [C1Category("Layout")]
        [DefaultValue(PanelDockStyle.Left)]
        [C1Description("C1SplitterPanel.Dock", "The side of the split container the panel is docked to.")]
        public new PanelDockStyle Dock
        {
            get { return _dock; }
            set
            {
                // Only a real change triggers a rebuild, so assigning the current dock again does
                // no layout work. The other layout setters follow the same pattern.
                if (_dock != value)
                {
                    _dock = value;
                    // A new dock changes LeftRightDocked and EffectiveDock, and with them the
                    // owner's layout.
                    Rebuild();
                }
            }
        }

        /// <summary>Indicates whether the panel is shown (expanded).</summary>
        [C1Category("Behavior")]
        [DefaultValue(true)]
        [C1Description("C1SplitterPanel.Visible", "Indicates whether the panel is shown (expanded).")]
        public new bool Visible
        {
            get { return _visible; }
            // This hides Control.Visible. It only stores the flag and rebuilds; the setter does
            // not touch base visibility.
            set
            {
                if (_visible != value)
                {
                    // WidthInt and HeightInt read the host's size only while this flag is true.
                    _visible = value;
                    Rebuild();
                }
            }
        }

        /// <summary>Indicates whether the panel can be collapsed with a handle.</summary>
        [C1Category("Behavior")]
        [DefaultValue(false)]
        [C1Description("C1SplitterPanel.Collapsible", "Indicates whether the panel can be collapsed with a handle.")]
        public bool Collapsible
        {
            get { return _collapsible; }
            set
            {
                if (_collapsible != value)
                {
                    _collapsible = value;
                    Rebuild();
                }
            }
        }

        /// <summary>Indicates whether the user can resize the panel with its splitter.</summary>
        [C1Category("Behavior")]
        [DefaultValue(true)]
        [C1Description("C1SplitterPanel.Resizable", "Indicates whether the user can resize the panel with its splitter.")]
        public bool Resizable
        {
            get { return _resizable; }
            set
            {
                if (_resizable != value)
                {
                    _resizable = value;
                    Rebuild();
                }
            }
        }

        /// <summary>Indicates whether the panels are resized while the splitter is dragged.</summary>
        [C1Category("Behavior")]
        [DefaultValue(false)]
        [C1Description("C1SplitterPanel.ResizeWhileDragging", "Indicates whether the panels are resized while the splitter is dragged.")]
        public bool ResizeWhileDragging
        {
            get { return _resizeWhileDragging; }
            // Stored without calling Rebuild or Repaint.
            set { _resizeWhileDragging = value; }
        }

        /// <summary>The size of the panel in percent of the space left for it; 0 uses Width or Height.</summary>
        [C1Category("Layout")]
        [DefaultValue(0.0)]
        [C1Description("C1SplitterPanel.SizeRatio", "The size of the panel in percent of the space left for it; 0 uses Width or Height.")]
        public double SizeRatio
        {
            get { return _sizeRatio; }
            set
            {
                // The value is clamped before the comparison. For example, 150 becomes 100 and -5
                // becomes 0. Setting 150 while the ratio is already 100 therefore does not
                // rebuild.
                if (value < 0)
                    value = 0;
                if (value > 100)
                    value = 100;
                if (_sizeRatio != value)
                {
                    _sizeRatio = value;
                    Rebuild();
                }
            }
        }

        /// <summary>The width of a panel docked left or right.</summary>
        [C1Category("Layout")]
        [DefaultValue(100)]
        [C1Description("C1SplitterPanel.Width", "The width of a panel docked left or right.")]
        public new int Width
        {
            get { return _width; }
            set
            {
                // Negative widths become 0. This setter applies no upper limit and does not
                // compare the value with MinWidth.
                if (value < 0)
                    value = 0;
                if (_width != value)
                {
                    _width = value;
                    Rebuild();
                }
            }
        }

        /// <summary>The height of a panel docked top or bottom.</summary>
        [C1Category("Layout")]
        [DefaultValue(100)]
        [C1Description("C1SplitterPanel.Height", "The height of a panel docked top or bottom.")]
        public new int Height
        {
            get { return _height; }
            set
            {
                // Negative heights become 0, as for Width.
                if (value < 0)
                    value = 0;
                if (_height != value)
                {
                    _height = value;
                    Rebuild();
                }
            }
        }

        /// <summary>The smallest width the panel takes.</summary>
        [C1Category("Layout")]
        [DefaultValue(DefaultLimits.DefMinSize)]
        [C1Description("C1SplitterPanel.MinWidth", "The smallest width the panel takes.")]
        public int MinWidth
        {
            get { return _minWidth; }
            set
            {
                // Minimums are also clamped at 0 before the change check.
                if (value < 0)
                    value = 0;
                if (_minWidth != value)
                {
                    _minWidth = value;
                    Rebuild();
                }
            }
        }

        /// <summary>The smallest height the panel takes.</summary>
        [C1Category("Layout")]
        [DefaultValue(DefaultLimits.DefMinSize)]
        [C1Description("C1SplitterPanel.MinHeight", "The smallest height the panel takes.")]
        public int MinHeight
        {
            get { return _minHeight; }
            set
            {
                if (value < 0)
                    value = 0;
                if (_minHeight != value)
                {
                    _minHeight = value;
                    Rebuild();
                }
            }
        }

        /// <summary>Indicates whether the panel shows a header.</summary>
        [C1Category("Appearance")]
        [DefaultValue(false)]
        [C1Description("C1SplitterPanel.ShowHeader", "Indicates whether the panel shows a header.")]
        public bool ShowHeader
        {
            get { return _showHeader; }
            set
            {
                if (_showHeader != value)
                {
                    _showHeader = value;
                    Rebuild();
                }
            }
        }

        /// <summary>The header text of the panel.</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Localizable(true)]
        [C1Category("Appearance")]
        [C1Description("C1SplitterPanel.Text", "The header text of the panel.")]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // There is no equality check: every assignment repaints the header, even with
                // unchanged text.
                base.Text = value;
                Repaint();
            }
        }

        /// <summary>The alignment of the header text.</summary>
        [C1Category("Appearance")]
        [DefaultValue(PanelTextAlign.Left)]
        [C1Description("C1SplitterPanel.HeaderTextAlign", "The alignment of the header text.")]
        public PanelTextAlign HeaderTextAlign
        {
            get { return _headerTextAlign; }
            set
            {
                if (_headerTextAlign != value)
                {
                    _headerTextAlign = value;
                    // Alignment only affects drawing, so it repaints rather than rebuilds.
                    Repaint();
                }
            }
        }

        /// <summary>The background color of the header; empty takes the split container's.</summary>
        [C1Category("Appearance")]
        [C1Description("C1SplitterPanel.HeaderBackColor", "The background color of the header.")]
        public Color HeaderBackColor
        {
            get { return _headerBackColor; }
            set
            {
                // There is no equality check here either, so each assignment repaints.
                _headerBackColor = value;
                Repaint();
            }
        }

        /// <summary>The text color of the header; empty takes the split container's.</summary>
        [C1Category("Appearance")]
        [C1Description("C1SplitterPanel.HeaderForeColor", "The text color of the header.")]
        public Color HeaderForeColor
        {
            get
            {
                // With no color of its own, the panel returns the owner's header text color.
                // Before SetOwner runs, it returns the empty color itself.
                if (_headerForeColor.IsEmpty && _owner != null)
                    return _owner.HeaderForeColor;
                return _headerForeColor;
            }
            set
            {
                _headerForeColor = value;
                Repaint();
            }
        }

        /// <summary>Indicates whether the header shows a close button.</summary>
        [C1Category("Appearance")]
        [DefaultValue(false)]
        [C1Description("C1SplitterPanel.ShowCloseButton", "Indicates whether the header shows a close button.")]
        public bool ShowCloseButton
        {
            get { return _showCloseButton; }
            set
            {
                if (_showCloseButton != value)
                {
                    _showCloseButton = value;
                    // Repaints only. Unlike ShowHeader, this does not trigger a rebuild.
                    Repaint();
                }
            }
        }

        /// <summary>The width of the border around the panel.</summary>
        [C1Category("Layout")]
        [DefaultValue(0)]
        [C1Description("C1SplitterPanel.BorderWidth", "The width of the border around the panel.")]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                // Clamped at 0. Unlike BorderColor, a change here triggers a rebuild rather than a
                // repaint.
                if (value < 0)
                    value = 0;
                if (_borderWidth != value)
                {
                    _borderWidth = value;
                    Rebuild();
                }
            }
        }

        /// <summary>The color of the border around the panel.</summary>
        [C1Category("Appearance")]
        [C1Description("C1SplitterPanel.BorderColor", "The color of the border around the panel.")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                Repaint();
            }
        }

        /// <summary>Tooltip of the close button; empty takes the split container's.</summary>
        [Localizable(true)]
        [C1Category("Behavior")]
        [DefaultValue("")]
        [C1Description("C1SplitterPanel.CloseButtonToolTip", "Tooltip of the close button.")]
        public string CloseButtonToolTip
        {
            get { return _closeButtonToolTip; }
            // Null is stored as an empty string, so the getter never returns null.
            set { _closeButtonToolTip = value ?? string.Empty; }
        }

        /// <summary>Tooltip of the handle of the collapsed panel; empty takes the split container's.</summary>
        [Localizable(true)]
        [C1Category("Behavior")]
        [DefaultValue("")]
        [C1Description("C1SplitterPanel.CollapsedToolTip", "Tooltip of the handle of the collapsed panel.")]
        public string CollapsedToolTip
        {
            get { return _collapsedToolTip; }
            set { _collapsedToolTip = value ?? string.Empty; }
        }

        /// <summary>Tooltip of the handle of the expanded panel; empty takes the split container's.</summary>
        [Localizable(true)]
        [C1Category("Behavior")]
        [DefaultValue("")]
        [C1Description("C1SplitterPanel.CollapsingToolTip", "Tooltip of the handle of the expanded panel.")]
        public string CollapsingToolTip
        {
            get { return _collapsingToolTip; }
            set { _collapsingToolTip = value ?? string.Empty; }
        }

        /// <summary>Hides the panel.</summary>
        public void Close()
        {
            // Goes through the Visible setter, so it rebuilds only if the panel was shown before.
            Visible = false;
        }

        #endregion

        #region internal

        internal void SetOwner(C1SplitContainer owner)
        {
            // Only stores the reference. Nothing is rebuilt or handed on here, and the changes
            // recorded in _changed are kept.
            _owner = owner;
        }

        internal PanelContainer PanelHost
        {
            get { return _host; }
        }

        internal bool LeftRightDocked
        {
            // Uses the declared dock, not EffectiveDock; a right-to-left swap does not change the
            // axis.
            get { return _dock == PanelDockStyle.Left || _dock == PanelDockStyle.Right; }
        }

        internal bool TopBottomDocked
        {
            // Every dock other than Left or Right counts as top or bottom.
            get { return !LeftRightDocked; }
        }

        // Dock with left and right swapped for right-to-left layout
        internal PanelDockStyle EffectiveDock
        {
            get
            {
                // For example, with the owner's Rtl set, Left gives Right and Right gives Left.
                // Other docks, and any dock when there is no owner, come back unchanged.
                if (_owner != null && _owner.Rtl)
                {
                    if (_dock == PanelDockStyle.Left)
                        return PanelDockStyle.Right;
                    if (_dock == PanelDockStyle.Right)
                        return PanelDockStyle.Left;
                }
                return _dock;
            }
        }

        internal bool KeepRelativeSize
        {
            // True for any ratio above 0. The setter never lets the ratio go below 0.
            get { return _sizeRatio > 0; }
        }

        // the laid out width (Width until the panel is laid out)
        internal int WidthInt
        {
            // For example, with Width 100 and no layout yet (_lastFullSize is 0), the result is
            // 100. Once the panel is laid out and visible, the host's actual width is returned. A
            // hidden panel returns the stored 100 again.
            get { return _lastFullSize > 0 && _visible ? _host.Width : _width; }
        }

        // the laid out height (Height until the panel is laid out)
        internal int HeightInt
        {
            get { return _lastFullSize > 0 && _visible ? _host.Height : _height; }
        }

        // the space along the dock axis the panel shares with the panels after it, less its splitter
        internal int LastFullSize
        {
            // Set from outside the panel during layout. A positive value switches WidthInt and
            // HeightInt over to the host's size.
            get { return _lastFullSize; }
            set { _lastFullSize = value; }
        }

        internal bool HasCollapsingArea
        {
            // Mirrors Collapsible.
            get { return _collapsible; }
        }

        internal bool HasCaption
        {
            // ShowHeader alone is not enough: a header also needs an owner whose HeaderHeight is
            // above 0.
            get { return _showHeader && _owner != null && _owner.HeaderHeight > 0; }
        }

        internal Color HeaderLineColor
        {
            // Precondition: SetOwner must have run, since _owner is read here without a check.
            get { return _owner.FixedLineColor; }
        }

        internal Color EffectiveBorderColor
        {
            get
            {
                // Tries the panel's own color first, then the owner's BorderColor, then the
                // owner's FixedLineColor. For example, if both border colors are empty, the fixed
                // line color is used. An owner is needed unless the panel has its own color.
                if (!_borderColor.IsEmpty)
                    return _borderColor;
                if (!_owner.BorderColor.IsEmpty)
                    return _owner.BorderColor;
                return _owner.FixedLineColor;
            }
        }

        internal bool InDesignMode
        {
            // Exposes the protected DesignMode property to code outside the panel.
            get { return DesignMode; }
        }

        internal void OnHeaderClick()
        {
            // These internal raisers let other code fire the panel's events with the panel as
            // sender. Nothing happens when no handler is attached.
            if (HeaderClick != null)
                HeaderClick(this, EventArgs.Empty);
        }

        internal void OnHeaderDoubleClick()
        {
            if (HeaderDoubleClick != null)
                HeaderDoubleClick(this, EventArgs.Empty);
        }

        internal void OnDrawHeader(DrawHeaderEventArgs e)
        {
            // The args object comes from the caller, who therefore sees any changes the handlers
            // make to it.
            if (DrawHeader != null)
                DrawHeader(this, e);
        }

        internal void OnDrawSplitter(DrawSplitterEventArgs e)
        {
            if (DrawSplitter != null)
                DrawSplitter(this, e);
        }

        private void Rebuild()
        {
            // Rebuilds are skipped while the owner reports Initializing, so settings applied in
            // that phase do not each rebuild. With no owner, nothing happens.
            if (_owner != null && !_owner.Initializing)
                _owner.RebuildSurface();
        }

        private void Repaint()
        {
            // Unlike Rebuild, a repaint also happens while the owner is initializing.
            if (_owner != null)
                _owner.InvalidateSurface();
        }

        #endregion

        #region nested split containers

        // hands a changed style property of the split container on to the split containers in this panel
        internal void SetChanged(RefreshReason reason)
        {
            // A reason is recorded once, however often it is handed on.
            if (!_changed.Contains(reason))
                _changed.Add(reason);
            // Only direct children that are split containers are updated here; other controls are
            // skipped.
            foreach (Control control in Controls)
            {
                C1SplitContainer nested = control as C1SplitContainer;
                if (nested != null)
                    HandOn(nested, reason);
            }
        }

        // hands every style property on
        internal void SetChanged()
        {
            // Enum.GetValues yields every defined reason, so each property mapped in HandOn is
            // copied.
            foreach (RefreshReason reason in Enum.GetValues(typeof(RefreshReason)))
                SetChanged(reason);
        }

        internal void ResetChanged()
        {
            // After this, split containers added to the panel receive none of the earlier changes.
            _changed.Clear();
        }

        /// <summary>A split container put into the panel takes the changes handed on so far.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            // The base call runs first, so ControlAdded handlers see the new control before the
            // replay.
            base.OnControlAdded(e);
            C1SplitContainer nested = e.Control as C1SplitContainer;
            // Without an owner nothing is replayed, and the recorded reasons remain for later.
            if (nested != null && _owner != null)
                foreach (RefreshReason reason in _changed)
                    HandOn(nested, reason);
        }

        private void HandOn(C1SplitContainer nested, RefreshReason reason)
        {
            // Copies the owner's current value rather than one saved with the reason, so a replay
            // always applies the latest setting.
            C1SplitContainer sc = _owner;
            if (sc == null)
                return;
            // A reason without a case copies nothing.
            switch (reason)
            {
                case RefreshReason.BackColor: nested.BackColor = sc.BackColor; break;
                case RefreshReason.ForeColor: nested.ForeColor = sc.ForeColor; break;
                case RefreshReason.Font: nested.Font = sc.Font; break;
                case RefreshReason.Style:
                    // A nested container that does not use its parent's visual style keeps its own
                    // style.
                    if (nested.UseParentVisualStyle)
                        nested.InnerVisualStyle = sc.VisualStyle;
                    break;
                case RefreshReason.SizingCursor: nested.UseSizingCursor = sc.UseSizingCursor; break;
                case RefreshReason.BorderColor: nested.BorderColor = sc.BorderColor; break;
                case RefreshReason.FixedLineColor: nested.FixedLineColor = sc.FixedLineColor; break;
                case RefreshReason.FixedLineThick: nested.FixedLineWidth = sc.FixedLineWidth; break;
                case RefreshReason.CloseTip: nested.CloseButtonToolTip = sc.CloseButtonToolTip; break;
                case RefreshReason.CollapsedTip: nested.CollapsedToolTip = sc.CollapsedToolTip; break;
                case RefreshReason.CollapsingTip: nested.CollapsingToolTip = sc.CollapsingToolTip; break;
                case RefreshReason.CollAreaColor: nested.CollapsingAreaColor = sc.CollapsingAreaColor; break;
                case RefreshReason.CollapsingCueColor: nested.CollapsingCueColor = sc.CollapsingCueColor; break;
                case RefreshReason.EnlargedHandle: nested.EnlargeCollapsingHandle = sc.EnlargeCollapsingHandle; break;
                case RefreshReason.HeaderBackColor: nested.HeaderBackColor = sc.HeaderBackColor; break;
                case RefreshReason.HeaderForeColor: nested.HeaderForeColor = sc.HeaderForeColor; break;
                case RefreshReason.HeaderHeight: nested.HeaderHeight = sc.HeaderHeight; break;
                case RefreshReason.TextOffset: nested.HeaderTextOffset = sc.HeaderTextOffset; break;
                case RefreshReason.BoldHeaderFont: nested.BoldHeaderFont = sc.BoldHeaderFont; break;
                case RefreshReason.LineBelowHeader: nested.LineBelowHeader = sc.LineBelowHeader; break;
                case RefreshReason.ShortLineThick: nested.HeaderLineWidth = sc.HeaderLineWidth; break;
                case RefreshReason.SlideColor: nested.SplitterColor = sc.SplitterColor; break;
                case RefreshReason.MoveSplitColor: nested.SplitterMovingColor = sc.SplitterMovingColor; break;
                case RefreshReason.SplitOpacity: nested.SplitterMovingOpacity = sc.SplitterMovingOpacity; break;
                case RefreshReason.SplitWidth: nested.SplitterWidth = sc.SplitterWidth; break;
                case RefreshReason.ToolTipGradient: nested.ToolTipGradient = sc.ToolTipGradient; break;
                case RefreshReason.ToolTipBackColor: nested.ToolTipBackColor = sc.ToolTipBackColor; break;
                case RefreshReason.ToolTipForeColor: nested.ToolTipForeColor = sc.ToolTipForeColor; break;
                case RefreshReason.ToolTipFont: nested.ToolTipFont = sc.ToolTipFont; break;
                case RefreshReason.ToolTipBorder: nested.ToolTipBorder = sc.ToolTipBorder; break;
                case RefreshReason.ToolTipBorderColor: nested.ToolTipBorderColor = sc.ToolTipBorderColor; break;
                case RefreshReason.ToolTipShadow: nested.ToolTipShadow = sc.ToolTipShadow; break;
                case RefreshReason.ToolTipRounded: nested.ToolTipRoundedCorners = sc.ToolTipRoundedCorners; break;
                case RefreshReason.ToolTipFading: nested.ToolTipUseFading = sc.ToolTipUseFading; break;
            }
        }

        #endregion
    }
}
