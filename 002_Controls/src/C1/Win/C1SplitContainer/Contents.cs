/*
 * Builds and styles the visual element tree for each panel of a C1SplitContainer and turns
 * splitter drags into panel sizes. A PanelContainer hosts a body with an optional caption (header
 * text, close button, line below) and a collapsing area with a toggle handle; every ApplyStyle or
 * ApplyLayout reads colors, widths and images from the owning container and sets them on a Clone
 * of a style from the StyleContext. Splitters follow a fixed order: mouse down calls CanDrag,
 * which computes the size limit and snapshots neighbour sizes, then BeginDrag; moves call Drag;
 * release calls EndDrag, which commits through DoSplit. HorizontalSplitter and VerticalSplitter
 * mirror each other over heights and widths.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using C1.Framework;
using Thickness = Overlay.Framework.BoxEdges;

namespace C1.Win.C1SplitContainer
{
#pragma warning disable 612, 618

    #region Collapsing area class

    /// <summary>
    /// Visual content that represents the area holding the collapsing handle of a panel.
    /// </summary>
    internal class CollapsingAreaElement : AreaContent
    {
        private C1SplitterPanel _panel;
        private CollapsingHandleElement _handle;

        /// <summary>
        /// Creates the handle once and adds it as the only child; later ApplyStyle calls restyle
        /// this same handle instead of replacing it.
        /// </summary>
        internal CollapsingAreaElement(C1SplitterPanel panel)
        {
            _panel = panel;
            _handle = new CollapsingHandleElement(panel);
            Children.Add(_handle);
        }

        /// <summary>
        /// Sets only the thickness along the split axis, a width for left/right docked panels and a
        /// height otherwise, and leaves the other dimension to the docking layout. It changes a
        /// Clone of the CollapsingArea style rather than the style returned by GetStyle, and then
        /// restyles the handle.
        /// </summary>
        internal void ApplyStyle(StyleContext styles)
        {
            AreaStyle style = styles.GetStyle(ScStyles.CollapsingArea).Clone();
            C1SplitContainer splitContainer = _panel.SplitContainer;
            style.BackColor = splitContainer.CollapsingAreaColor;

            if (_panel.LeftRightDocked)
            {
                Width = splitContainer.CollapsingAreaWidth;
            }
            else
            {
                Height = splitContainer.CollapsingAreaWidth;
            }

            Style = style;
            _handle.ApplyStyle(styles);
        }
    }

    #endregion

    #region Collapsing handle class

    /// <summary>
    /// Visual content that represents the handle that collapses or expands a panel.
    /// </summary>
    internal class CollapsingHandleElement : AreaContent, IToolTip
    {
        private C1SplitterPanel _panel;

        /// <summary>
        /// Clickable is set so that OnClick below reaches this element.
        /// </summary>
        internal CollapsingHandleElement(C1SplitterPanel panel)
        {
            _panel = panel;
            Clickable = true;
        }

        #region IToolTip Members

        /// <summary>
        /// Uses the collapsing text while the panel is visible and the collapsed text while it is
        /// hidden. The panel's own text wins, and the container's text is the fallback when the
        /// panel's is empty. Without a container the result is an empty string.
        /// </summary>
        string IToolTip.ToolTip
        {
            get
            {
                string toolTip = string.Empty;
                C1SplitContainer splitContainer = _panel.SplitContainer;
                if (splitContainer != null)
                {
                    if (_panel.Visible)
                    {
                        toolTip = _panel.CollapsingToolTip;
                        if (toolTip.Length == 0)
                        {
                            toolTip = splitContainer.CollapsingToolTip;
                        }
                    }
                    else
                    {
                        toolTip = _panel.CollapsedToolTip;
                        if (toolTip.Length == 0)
                        {
                            toolTip = splitContainer.CollapsedToolTip;
                        }
                    }

                    // Trims only when the placeholder is present, so "Hide {0}" with Text "Tools"
                    // gives "Hide Tools" and with an empty Text gives "Hide" without a trailing
                    // space.
                    if (toolTip.Contains("{0}"))
                    {
                        toolTip = toolTip.Replace("{0}", _panel.Text).Trim();
                    }
                }

                return toolTip;
            }
        }

        #endregion

        /// <summary>
        /// Chooses one of the container's eight images from the dock side and the collapsed state,
        /// then sizes the element to that image. The handle's size therefore changes with the image
        /// set on the container.
        /// </summary>
        internal void ApplyStyle(StyleContext styles)
        {
            AreaStyle style = styles.GetStyle(ScStyles.CollapsingHandle).Clone();
            Image image = null;
            C1SplitContainer splitContainer = _panel.SplitContainer;
            // Collapsed here means the panel is hidden; the handle still shows, because it lives
            // in the collapsing area and not in the panel body.
            bool collapsed = !_panel.Visible;

            switch (_panel.Dock)
            {
                case PanelDockStyle.Left:
                    image = collapsed ? splitContainer.LeftCollapsed : splitContainer.LeftExpanded;
                    break;
                case PanelDockStyle.Right:
                    image = collapsed ? splitContainer.RightCollapsed : splitContainer.RightExpanded;
                    break;
                case PanelDockStyle.Top:
                    image = collapsed ? splitContainer.TopCollapsed : splitContainer.TopExpanded;
                    break;
                case PanelDockStyle.Bottom:
                    image = collapsed ? splitContainer.BottomCollapsed : splitContainer.BottomExpanded;
                    break;
            }

            style.Image = image;
            Width = image.Width;
            Height = image.Height;
            Style = style;
        }

        /// <summary>
        /// Only flips Visible; the tooltip reads Visible directly, while the image follows on the
        /// next ApplyStyle.
        /// </summary>
        public override void OnClick(EventArgs e)
        {
            _panel.Visible = !_panel.Visible;
        }
    }

    #endregion

    #region Fixed class

    /// <summary>
    /// Visual content that represents a fixed line at the borders between panels.
    /// </summary>
    internal class FixedLineElement : AreaContent
    {
        private C1SplitterPanel _panel;
        /// <summary>
        /// True when the line separates left and right neighbours, so that FixedLineWidth becomes
        /// its width; false makes it a height.
        /// </summary>
        private bool _leftRight;

        /// <summary>
        /// PanelCaption passes false for the horizontal line under the header.
        /// </summary>
        internal FixedLineElement(C1SplitterPanel panel, bool leftRight)
            : base(null)
        {
            _panel = panel;
            _leftRight = leftRight;
        }

        internal C1SplitterPanel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// Like the collapsing area, this sets only the thickness on the axis chosen by _leftRight
        /// and takes the color from the container.
        /// </summary>
        internal void ApplyStyle(StyleContext styles)
        {
            C1SplitContainer splitContainer = _panel.SplitContainer;
            AreaStyle style = styles.GetStyle(ScStyles.FixedLine).Clone();
            style.BackColor = splitContainer.FixedLineColor;
            
            if (_leftRight)
            {
                Width = splitContainer.FixedLineWidth;
            }
            else
            {
                Height = splitContainer.FixedLineWidth;
            }
            
            Style = style;
        }
    }

    #endregion

    #region Panel caption class

    /// <summary>
    /// Visual content that represents a panel caption with header text, close button and line below.
    /// </summary>
    internal class PanelCaption : DockContainer
    {
        private C1SplitterPanel _panel;
        private HeaderText _text;
        private HeaderElement _header;
        private CloseButtonElement _closeButton;
        private AreaContent _closeButtonCell;
        private FixedLineElement _line;

        /// <summary>
        /// Builds the caption tree once: the header cell holds the text, and the close button sits
        /// in its own cell so that cell padding can position it. The line goes to the bottom, the
        /// close cell to the right and the header to Fill. ApplyLayout later restyles these
        /// children and can detach or reattach the line.
        /// </summary>
        internal PanelCaption(C1SplitterPanel panel)
        {
            _panel = panel;
            _closeButtonCell = new AreaContent();
            _closeButton = new CloseButtonElement(panel);
            _header = new HeaderElement(panel);
            _text = new HeaderText(_header);
            _line = new FixedLineElement(panel, false);
            _header.Children.Add(_text);
            _closeButtonCell.Children.Add(_closeButton);
            AddChild(_line, DockStyle.Bottom);
            AddChild(_closeButtonCell, DockStyle.Right);
            AddChild(_header, DockStyle.Fill);
        }

        public C1SplitterPanel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// Runs every time the owning PanelContainer lays out a visible panel that has a caption.
        /// It releases the previous bold font, then styles the text, the header cell, the close
        /// button and the optional line in that order.
        /// </summary>
        internal void ApplyLayout(StyleContext styles)
        {
            _text.Text = _panel.Text;
            Style = styles.GetStyle(ScStyles.PanelHeader);

            // release the font created for the previous layout
            AreaStyle style = _text.Style;
            // The Disabled font is cleared as well because, on the bold path below, it holds the
            // same Font instance that is disposed here; leaving it would keep a disposed font
            // referenced.
            if (style != null && style.Font != null)
            {
                style.Font.Dispose();
                style.Font = null;
                if (style.Disabled != null)
                {
                    style.Disabled.Font = null;
                }
            }

            // header text
            PanelTextAlign align = _panel.HeaderTextAlign;
            style = styles.GetStyle(ScStyles.PanelHeaderText).Clone();
            switch (align)
            {
                case PanelTextAlign.Left:
                    style.Align = ContentAlign.Left;
                    break;
                case PanelTextAlign.Right:
                    style.Align = ContentAlign.Right;
                    break;
                case PanelTextAlign.Center:
                    style.Align = ContentAlign.Center;
                    break;
            }

            C1SplitContainer splitContainer = _panel.SplitContainer;
            // An empty HeaderForeColor means "inherit", so the container's ForeColor is used.
            Color color = _panel.HeaderForeColor;
            if (color.IsEmpty)
            {
                color = splitContainer.ForeColor;
            }
            style.ForeColor = color;

            // A new bold Font is created on each layout while BoldHeaderFont is set, and the next
            // call disposes it at the top of this method. When BoldHeaderFont is off, the cloned
            // style keeps whatever font it came with.
            if (splitContainer.BoldHeaderFont)
            {
                style.Font = new Font(splitContainer.Font, splitContainer.Font.Style | FontStyle.Bold);
                style.Disabled.Font = style.Font;
            }
            _text.Style = style;

            // header cell
            style = styles.GetStyle(ScStyles.PanelTextCell).Clone();
            // HeaderTextOffset pads the side the text is aligned to, and a scaled 3 pads the other
            // side; centered text gets 3 on both sides.
            switch (align)
            {
                case PanelTextAlign.Left:
                    style.Padding = new Thickness(ScUtil.Scale(splitContainer.HeaderTextOffset), 0, ScUtil.Scale(3), 0);
                    break;
                case PanelTextAlign.Right:
                    style.Padding = new Thickness(ScUtil.Scale(3), 0, ScUtil.Scale(splitContainer.HeaderTextOffset), 0);
                    break;
                case PanelTextAlign.Center:
                    style.Padding = new Thickness(ScUtil.Scale(3), 0, ScUtil.Scale(3), 0);
                    break;
            }

            color = _panel.HeaderBackColor;
            // An empty HeaderBackColor becomes Transparent rather than being left empty on the
            // cell style.
            if (color.IsEmpty)
            {
                color = Color.Transparent;
            }
            style.BackColor = color;
            _header.Style = style;

            // close button
            Size buttonSize = splitContainer.CloseButtonNormal.Size;
            // The margin is half the gap between HeaderHeight and the button image width, and it
            // is added to both dimensions of the button. For example, a 16×16 image in a 24 high
            // header gives margin 4 and a 20×20 button, with the cell's right padding 4 / 2 = 2. A
            // header shorter than the image gives a negative margin.
            int margin = (splitContainer.HeaderHeight - buttonSize.Width) >> 1;
            buttonSize.Width += margin;
            buttonSize.Height += margin;

            _closeButtonCell.Visible = _panel.ShowCloseButton;
            style = styles.GetStyle(ScStyles.CloseButtonCell).Clone();
            style.Padding = new Thickness(ScUtil.Scale(2), 0, margin / 2, 0);
            _closeButtonCell.Style = style;

            // Normal, hot and pressed states each get their own image; hot also gets a white
            // background with a 1-pixel pink border, and pressed gets a maroon background.
            style = styles.GetStyle(ScStyles.CloseButton).Clone();
            style.Image = splitContainer.CloseButtonNormal;
            style.Hot.Image = splitContainer.CloseButtonHot;
            style.Hot.BackBrush = Brushes.White;
            style.Hot.Border = new Thickness(1);
            style.Hot.BorderBrush = Brushes.Pink;
            style.Pressed.Image = splitContainer.CloseButtonPressed;
            style.Pressed.BackBrush = Brushes.Maroon;
            _closeButton.Style = style;
            _closeButton.Size = buttonSize;

            // line below header
            if (splitContainer.LineBelowHeader)
            {
                int lineWidth = splitContainer.HeaderLineWidth;
                if (lineWidth == 0)
                {
                    lineWidth = splitContainer.FixedLineWidth;
                }

                _header.Height = Math.Max(0, splitContainer.HeaderHeight - lineWidth);
                style = styles.GetStyle(ScStyles.FixedLine).Clone();
                style.BackColor = _panel.HeaderLineColor;
                _line.Height = lineWidth;
                _line.Style = style;
                // Reattaches the line only when it has no Parent, which happens after the else
                // branch has removed it.
                if (_line.Parent == null)
                {
                    Children.Add(_line);
                }
            }
            else
            {
                _header.Height = splitContainer.HeaderHeight;
                if (_line.Parent != null)
                {
                    Children.Remove(_line);
                }
            }
        }

        /// <summary>
        /// At run time a click on an enabled panel's caption raises the panel's header click. In
        /// design mode it instead selects the panel component through the designer's
        /// ISelectionService. Without a Site, or when that service is missing, a design-mode click
        /// does nothing beyond the base handling.
        /// </summary>
        public override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (!_panel.InDesignMode)
            {
                if (_panel.Enabled)
                {
                    _panel.OnHeaderClick();
                }
            }
            else if (_panel.Site != null)
            {
                ISelectionService selection = (ISelectionService)_panel.Site.GetService(typeof(ISelectionService));
                if (selection != null)
                {
                    selection.SetSelectedComponents(new IComponent[] { _panel }, SelectionTypes.Auto);
                }
            }
        }

        /// <summary>
        /// Double clicks are forwarded only at run time and only for an enabled panel; design mode
        /// has no double-click action here.
        /// </summary>
        public override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);

            if (!_panel.InDesignMode && _panel.Enabled)
            {
                _panel.OnHeaderDoubleClick();
            }
        }
    }

    #endregion

    #region Header class

    /// <summary>
    /// Visual content that represents the header cell of a panel caption.
    /// </summary>
    internal class HeaderElement : AreaContent, ICaption, IToolTip
    {
        private C1SplitterPanel _panel;
        /// <summary>
        /// Set on each background paint from the DrawHeader handler's Finished flag, and read by
        /// PaintForeground in the same paint pass.
        /// </summary>
        private bool _paintFinished;
        /// <summary>
        /// Filled through ICaption.ToolTipText and returned through IToolTip.ToolTip.
        /// </summary>
        private string _toolTip = string.Empty;

        internal HeaderElement(C1SplitterPanel panel)
        {
            Clickable = true;
            _panel = panel;
        }

        /// <summary>
        /// Always true, so whatever text the caller stores through ToolTipText is offered as this
        /// header's tooltip.
        /// </summary>
        bool ICaption.ShowToolTip
        {
            get { return true; }
        }

        string ICaption.ToolTipText
        {
            set { _toolTip = value; }
        }

        #region IToolTip Members

        string IToolTip.ToolTip
        {
            get { return _toolTip; }
        }

        #endregion

        /// <summary>
        /// Paints the base background, then raises the panel's draw-header event with the clip
        /// narrowed to the header rectangle so that custom drawing stays inside it. The previous
        /// clip is restored afterwards. A handler that sets Finished suppresses the default text
        /// painting in PaintForeground.
        /// </summary>
        public override void PaintBackground(Graphics graphics, Rectangle rectangle)
        {
            base.PaintBackground(graphics, rectangle);

            Region savedClip = graphics.Clip;
            graphics.IntersectClip(rectangle);

            DrawHeaderEventArgs e = new DrawHeaderEventArgs(graphics, rectangle);
            _panel.OnDrawHeader(e);
            _paintFinished = e.Finished;

            graphics.Clip = savedClip;
        }

        public override void PaintForeground(Graphics graphics, Rectangle rectangle)
        {
            if (!_paintFinished)
            {
                base.PaintForeground(graphics, rectangle);
            }
        }
    }

    #endregion

    #region Close button

    /// <summary>
    /// Visual content that represents a panel close button.
    /// </summary>
    internal class CloseButtonElement : ButtonContent, IToolTip
    {
        private C1SplitterPanel _panel;
        /// <summary>
        /// True only while a left-button press that started on this button is held; it stops a
        /// release that began elsewhere from closing the panel.
        /// </summary>
        private bool _mouseDown;

        internal CloseButtonElement(C1SplitterPanel panel)
        {
            _panel = panel;
        }

        #region IToolTip Members

        string IToolTip.ToolTip
        {
            get
            {
                string toolTip = _panel.CloseButtonToolTip;
                if (toolTip.Length == 0)
                {
                    toolTip = _panel.SplitContainer.CloseButtonToolTip;
                }

                return toolTip;
            }
        }

        #endregion

        /// <summary>
        /// Closes the panel only when it is enabled; a disabled panel keeps its close button inert.
        /// </summary>
        protected override void OnPress()
        {
            if (_panel.Enabled)
            {
                _panel.Close();
            }
        }

        /// <summary>
        /// Disabled or hidden buttons ignore presses entirely. Only the left button arms
        /// _mouseDown, but the base class still receives the other buttons.
        /// </summary>
        public override void OnMouseDown(MouseEventArgs e)
        {
            if (Enabled && Visible)
            {
                if (e.Button == MouseButtons.Left)
                {
                    _mouseDown = true;
                }
                base.OnMouseDown(e);
            }
        }

        /// <summary>
        /// While an armed press is held, Pressed and Hot follow whether the pointer is over the
        /// button, so dragging off shows it released and dragging back shows it pressed again.
        /// </summary>
        public override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            
            if (_mouseDown)
            {
                bool hot = ScUtil.IsElementHot(this);
                Pressed = hot;
                Hot = hot;
            }
        }

        /// <summary>
        /// A press fires only when it started here and the pointer is still over the button on
        /// release, so releasing elsewhere cancels it. Any left release clears _mouseDown, even
        /// when the element is not Clickable.
        /// </summary>
        public override void OnMouseUp(MouseEventArgs e)
        {
            if (Clickable && e.Button == MouseButtons.Left)
            {
                if (_mouseDown && ScUtil.IsElementHot(this))
                {
                    OnPress();
                }
                Pressed = false;
            }

            if (e.Button == MouseButtons.Left)
            {
                _mouseDown = false;
            }
        }
    }

    #endregion

    #region Panel container class

    /// <summary>
    /// Visual content that hosts a panel together with its collapsing area and caption.
    /// </summary>
    internal class PanelContainer : DockContainer
    {
        private C1SplitterPanel _panel;
        private DockContainer _body;
        private CollapsingAreaElement _collapsingArea;
        private PanelCaption _caption;

        /// <summary>
        /// Creates the body, the collapsing area and the caption once; ApplyLayout detaches and
        /// reattaches them instead of creating new ones.
        /// </summary>
        internal PanelContainer(C1SplitterPanel panel)
        {
            _panel = panel;
            _body = new DockContainer();
            _collapsingArea = new CollapsingAreaElement(panel);
            _caption = new PanelCaption(panel);
        }

        internal C1SplitterPanel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// Rebuilds the children from scratch on every call by clearing both levels first, so
        /// repeated calls do not stack duplicates. The collapsing area docks on the side opposite
        /// the panel's dock: a Left panel gets it on its Right, a Top panel on its Bottom. The
        /// body, and with it the caption, is added only while the panel is visible, so a collapsed
        /// panel shows at most its collapsing area.
        /// </summary>
        internal void ApplyLayout(StyleContext styles)
        {
            Children.Clear();
            _body.Children.Clear();
            Style = styles.GetStyle(ScStyles.PanelHost);

            // collapsing area on the inner side of the panel
            if (_panel.HasCollapsingArea)
            {
                _collapsingArea.ApplyStyle(styles);
                switch (_panel.Dock)
                {
                    case PanelDockStyle.Left:
                        AddChild(_collapsingArea, DockStyle.Right);
                        break;
                    case PanelDockStyle.Right:
                        AddChild(_collapsingArea, DockStyle.Left);
                        break;
                    case PanelDockStyle.Top:
                        AddChild(_collapsingArea, DockStyle.Bottom);
                        break;
                    case PanelDockStyle.Bottom:
                        AddChild(_collapsingArea, DockStyle.Top);
                        break;
                }
            }

            // panel border and caption
            if (_panel.Visible)
            {
                AreaStyle style = styles.GetStyle(ScStyles.OuterPanel);
                // A BorderWidth of 0 or less uses the shared OuterPanel style as is; only a
                // positive width takes a Clone with the border and its color.
                if (_panel.BorderWidth > 0)
                {
                    style = style.Clone();
                    style.Border = new Thickness(_panel.BorderWidth);
                    style.BorderColor = _panel.EffectiveBorderColor;
                }

                _body.Style = style;
                AddChild(_body, DockStyle.Fill);

                if (_panel.HasCaption)
                {
                    _caption.ApplyLayout(styles);
                    // The caption docks to the top inside the body, so it sits within the panel
                    // border.
                    _body.AddChild(_caption, DockStyle.Top);
                }
            }
        }
    }

    #endregion

    #region Splitter class

    /// <summary>
    /// Drives splitter dragging: a left-button down asks CanDrag, which subclasses use to compute
    /// limits, and then calls BeginDrag. Moves with the left button held call Drag, and a left
    /// release or a move without the left button ends the drag. When ResizeWhileDragging is off, a
    /// SplitterMovingWindow in screen coordinates shows the prospective position until EndDrag
    /// disposes it.
    /// </summary>
    internal abstract class SplitterBase : AreaContent
    {
        /// <summary>
        /// The tracking window's screen rectangle; subclasses move it only through BoundsX and
        /// BoundsY.
        /// </summary>
        private Rectangle _initBounds;
        private C1SplitterPanel _panel;
        /// <summary>
        /// Null unless a drag is in progress with ResizeWhileDragging off.
        /// </summary>
        private SplitterMovingWindow _dragging;
        private bool _isDragging;

        internal SplitterBase(C1SplitterPanel panel)
        {
            _panel = panel;
            Clickable = true;
        }

        protected C1SplitContainer SplitContainer
        {
            get { return _panel.SplitContainer; }
        }

        internal C1SplitterPanel Panel
        {
            get { return _panel; }
        }

        internal bool IsDragging
        {
            get { return _isDragging; }
        }

        /// <summary>
        /// The setter does nothing when there is no tracking window or the value is unchanged;
        /// otherwise it moves the window. The getter returns the stored X even when no window
        /// exists.
        /// </summary>
        internal int BoundsX
        {
            get { return _initBounds.X; }
            set
            {
                if (_dragging != null && _initBounds.X != value)
                {
                    _initBounds.X = value;
                    _dragging.Bounds = _initBounds;
                }
            }
        }

        /// <summary>
        /// Same rules as BoundsX, applied to the vertical position.
        /// </summary>
        internal int BoundsY
        {
            get { return _initBounds.Y; }
            set
            {
                if (_dragging != null && _initBounds.Y != value)
                {
                    _initBounds.Y = value;
                    _dragging.Bounds = _initBounds;
                }
            }
        }

        internal abstract void ApplyStyle(StyleContext styles);

        /// <summary>
        /// Subclasses treat location as SplitContainer client coordinates and convert it with
        /// PointToScreen.
        /// </summary>
        protected abstract void Drag(Point location);

        /// <summary>
        /// Called on each left-button down before BeginDrag; subclass state that BeginDrag, Drag
        /// and DoSplit rely on is filled here.
        /// </summary>
        protected abstract bool CanDrag();

        /// <summary>
        /// Positions the tracking window over the splitter's current area, first as a container
        /// rectangle and then converted to screen coordinates.
        /// </summary>
        protected virtual void BeginDrag(Point location)
        {
            _isDragging = true;

            if (!_panel.ResizeWhileDragging)
            {
                C1SplitContainer splitContainer = SplitContainer;

                _initBounds = splitContainer.ContentToRectangle(this);
                _initBounds = splitContainer.RectangleToScreen(_initBounds);

                _dragging = new SplitterMovingWindow(splitContainer.SplitterMovingColor, splitContainer.SplitterMovingOpacity);
                _dragging.Bounds = _initBounds;
                _dragging.Parent = splitContainer;
                _dragging.Visible = true;
            }
        }

        /// <summary>
        /// Subclasses call this first, so the tracking window is gone before the final sizes are
        /// committed.
        /// </summary>
        protected virtual void EndDrag(Point location)
        {
            if (_dragging != null)
            {
                _dragging.Dispose();
                _dragging = null;
            }

            _isDragging = false;
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left && CanDrag())
            {
                BeginDrag(e.Location);
            }
        }

        /// <summary>
        /// Any move that arrives without the left button held ends the drag, so a drag cannot stay
        /// active after the button is up.
        /// </summary>
        public override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (_isDragging)
            {
                if (e.Button != MouseButtons.Left)
                {
                    EndDrag(e.Location);
                }
                else
                {
                    Drag(e.Location);
                }
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (_isDragging && e.Button == MouseButtons.Left)
            {
                EndDrag(e.Location);
            }
        }

        /// <summary>
        /// Uses the same clip save-and-restore pattern as the header and passes the orientation,
        /// taken from LeftRightDocked, to the draw-splitter event.
        /// </summary>
        public override void PaintBackground(Graphics graphics, Rectangle rectangle)
        {
            base.PaintBackground(graphics, rectangle);

            Region savedClip = graphics.Clip;
            graphics.IntersectClip(rectangle);

            _panel.OnDrawSplitter(new DrawSplitterEventArgs(graphics, rectangle, _panel.LeftRightDocked));

            graphics.Clip = savedClip;
        }
    }

    #endregion

    #region HorizontalSplitter class

    /// <summary>
    /// Resizes a top or bottom docked panel, and the panels after it in the collection, from a
    /// vertical drag.
    /// </summary>
    internal class HorizontalSplitter : SplitterBase
    {
        /// <summary>
        /// Upper bound on the new height, computed in CanDrag.
        /// </summary>
        private int _maxHeight;
        /// <summary>
        /// Screen Y of the pointer at mouse down; GetSplitSize measures movement from it.
        /// </summary>
        private int _initTop;
        /// <summary>
        /// The panel host's Height at drag start, used as the base for the new size and for delta.
        /// </summary>
        private int _firstTop;
        /// <summary>
        /// Snapshot of the heights of panels after this one, up to but excluding the last visible
        /// panel, indexed from the first following panel.
        /// </summary>
        private int[] _sizes;
        /// <summary>
        /// Fixed difference between the tracking window's Y and the panel height, so the window can
        /// be placed from a size alone.
        /// </summary>
        private int _offset;

        internal HorizontalSplitter(C1SplitterPanel panel)
            : base(panel)
        {
        }

        /// <summary>
        /// Chooses a SizeNS cursor or an HSplit cursor depending on UseSizingCursor, and sets
        /// thickness and color from the container.
        /// </summary>
        internal override void ApplyStyle(StyleContext styles)
        {
            C1SplitContainer splitContainer = SplitContainer;

            AreaStyle style = styles.GetStyle(ScStyles.Splitter).Clone();
            if (splitContainer.UseSizingCursor)
            {
                style.Cursor = System.Windows.Forms.Cursors.SizeNS;
            }
            else
            {
                style.Cursor = System.Windows.Forms.Cursors.HSplit;
            }
            style.BackColor = splitContainer.SplitterColor;
            Height = splitContainer.SplitterWidth;

            Style = style;
        }

        /// <summary>
        /// Walks the panels after this one up to the last visible panel to find how tall this panel
        /// may grow, starting from LastFullSize. A panel that can absorb the change ("take all")
        /// limits growth to the full size minus its MinHeight. Panels before it that cannot trade
        /// space subtract their current height plus separator, and panels after it subtract their
        /// MinHeight plus separator. The first visible same-dock resizable neighbour trades
        /// directly, and the walk stops there. Returns false when LastFullSize is not positive or
        /// no room is left above MinHeight.
        /// </summary>
        protected override bool CanDrag()
        {
            // max height
            int max = Panel.LastFullSize;
            if (max <= 0)
            {
                return false;
            }
            _firstTop = Panel.PanelHost.Height;

            C1SplitContainer sc = SplitContainer;
            int splitterWidth = sc.SplitterWidth;
            int lineWidth = sc.FixedLineWidth;
            int fixedWidth = sc.CollapsingAreaWidth + lineWidth;
            
            PanelCollection panels = sc.Panels;
            int lastIndex = panels.Count - 1;
            while (lastIndex >= 0 && !panels[lastIndex].Visible)
            {
                lastIndex--;
            }

            int maxSize = max;
            PanelDockStyle dock = Panel.Dock;

            bool foundResizable = false;
            int index = panels.IndexOf(Panel) + 1;
            for (int i = index; i <= lastIndex; i++)
            {
                C1SplitterPanel nextPanel = panels[i];
                if (!nextPanel.Visible)
                {
                    if (nextPanel.Collapsible)
                    {
                        if (nextPanel.LeftRightDocked)
                        {
                            maxSize = Math.Min(maxSize, max - nextPanel.MinHeight);
                            foundResizable = true;
                        }
                        else
                        {
                            // A collapsed top/bottom panel still takes its collapsing area plus a
                            // fixed line, so that much is removed from the available height.
                            max -= fixedWidth;
                        }
                    }
                    continue;
                }
                else if (i == lastIndex || nextPanel.LeftRightDocked)
                {
                    // take all
                    maxSize = Math.Min(maxSize, max - nextPanel.MinHeight);
                    foundResizable = true;
                    continue;
                }
                else if (foundResizable)
                {
                    // already found, take all
                    max -= nextPanel.MinHeight;
                    // Each separator is a splitter when the panel is resizable and a fixed line
                    // otherwise.
                    max -= nextPanel.Resizable ? splitterWidth : lineWidth;
                    continue;
                }
                else if (nextPanel.Dock != dock || !nextPanel.Resizable)
                {
                    // take other dimension
                    max -= nextPanel.PanelHost.Height;
                    max -= nextPanel.Resizable ? splitterWidth : lineWidth;
                    continue;
                }
                else
                {
                    // For example, this panel at 100 next to a same-dock neighbour at 150 with
                    // MinHeight 30 can reach 100 + 150 - 30 = 220.
                    maxSize = Math.Min(maxSize, _firstTop + nextPanel.PanelHost.Height - nextPanel.MinHeight);
                    break;
                }
            }
            _maxHeight = maxSize;
            // The drag is refused when the maximum does not exceed MinHeight, since there would be
            // no range to move in.
            if (maxSize <= Panel.MinHeight)
            {
                return false;
            }

            // other sizes
            if (index < lastIndex)
            {
                _sizes = new int[lastIndex - index];
                for (int i = index; i < lastIndex; i++)
                {
                    _sizes[i - index] = panels[i].HeightInt;
                }
            }

            return true;
        }

        /// <summary>
        /// For a Top panel the offset is the window Y minus the height, so growing moves the window
        /// down. For a Bottom panel it is the window Y plus the height, so growing moves the window
        /// up. For example, a Top panel of height 100 with the splitter at screen Y 300 gives
        /// offset 200, and height 140 puts the window at 340.
        /// </summary>
        protected override void BeginDrag(Point location)
        {
            base.BeginDrag(location);
            _initTop = SplitContainer.PointToScreen(location).Y;
            if (!Panel.ResizeWhileDragging)
            {
                if (Panel.Dock == PanelDockStyle.Top)
                {
                    _offset = BoundsY - _firstTop;
                }
                else
                {
                    _offset = BoundsY + _firstTop;
                }
            }
        }

        /// <summary>
        /// With live resizing every move commits sizes; otherwise only the tracking window moves,
        /// and sizes are committed in EndDrag.
        /// </summary>
        protected override void Drag(Point location)
        {
            int size = GetSplitSize(location);

            if (Panel.ResizeWhileDragging)
            {
                DoSplit(size);
            }
            else
            {
                if (Panel.Dock == PanelDockStyle.Top)
                {
                    BoundsY = size + _offset;
                }
                else
                {
                    BoundsY = _offset - size;
                }
            }
        }

        /// <summary>
        /// Commits the final size only in tracking-window mode, because live mode already committed
        /// it on each move. The snapshot is dropped either way.
        /// </summary>
        protected override void EndDrag(Point location)
        {
            base.EndDrag(location);

            if (!Panel.ResizeWhileDragging)
            {
                int height = GetSplitSize(location);
                DoSplit(height);
            }

            _sizes = null;
        }

        /// <summary>
        /// Adds the pointer's vertical movement for a Top panel and subtracts it for a Bottom
        /// panel, since moving down shrinks a bottom panel. The maximum is applied first and
        /// MinHeight last, so MinHeight wins if the two conflict. For example, a start of 100, a
        /// move of +60 and a maximum of 140 give 140.
        /// </summary>
        private int GetSplitSize(Point location)
        {
            location = SplitContainer.PointToScreen(location);

            int height = _firstTop;
            int offset = location.Y - _initTop;
            if (Panel.Dock == PanelDockStyle.Top)
            {
                height += offset;
            }
            else
            {
                height -= offset;
            }

            if (height > _maxHeight)
            {
                height = _maxHeight;
            }

            if (height < Panel.MinHeight)
            {
                height = Panel.MinHeight;
            }

            return height;
        }

        /// <summary>
        /// Sets this panel's size as a percentage of LastFullSize when it keeps a relative size
        /// (140 of 400 gives 35), or as Height otherwise. It then walks the same panels as CanDrag,
        /// stopping before the last visible one, and keeps their sizes by recomputing ratios
        /// against the shrinking remaining height. The first same-dock resizable neighbour absorbs
        /// the change. The walk stops at any left/right docked panel.
        /// </summary>
        private void DoSplit(int height)
        {
            C1SplitContainer sc = SplitContainer;

            PropertyDescriptor ratioDesc = null;
            PropertyDescriptor sizeDesc = null;
            if (sc.InDesignMode)
            {
                // use PropertyDescriptors for property grid to refresh
                ratioDesc = System.ComponentModel.TypeDescriptor.GetProperties(Panel)["SizeRatio"];
                sizeDesc = System.ComponentModel.TypeDescriptor.GetProperties(Panel)["Height"];
            }

            if (Panel.KeepRelativeSize)
            {
                double value = height * 100.0 / Panel.LastFullSize;
                if (ratioDesc != null)
                {
                    ratioDesc.SetValue(Panel, value);
                }
                else
                {
                    Panel.SizeRatio = value;
                }
            }
            else
            {
                if (sizeDesc != null)
                {
                    sizeDesc.SetValue(Panel, height);
                }
                else
                {
                    Panel.Height = height;
                }
            }

            // set other panel sizes
            int delta = height - _firstTop;
            int fullHeight = Panel.LastFullSize - height;

            int splitterWidth = sc.SplitterWidth;
            int lineWidth = sc.FixedLineWidth;
            int fixedWidth = sc.CollapsingAreaWidth + lineWidth;

            PanelCollection panels = sc.Panels;
            int lastIndex = panels.Count - 1;
            while (lastIndex >= 0 && !panels[lastIndex].Visible)
            {
                lastIndex--;
            }

            PanelDockStyle dock = Panel.Dock;
            bool foundResizable = false;
            int index = panels.IndexOf(Panel) + 1;
            for (int i = index; i < lastIndex; i++)
            {
                C1SplitterPanel nextPanel = panels[i];
                if (!nextPanel.Visible)
                {
                    if (nextPanel.Collapsible)
                    {
                        if (nextPanel.LeftRightDocked)
                        {
                            return;
                        }
                        fullHeight -= fixedWidth;
                    }
                    continue;
                }
                else if (nextPanel.LeftRightDocked)
                {
                    return;
                }
                else if (foundResizable || nextPanel.Dock != dock || !nextPanel.Resizable)
                {
                    // Panels other than the trading neighbour keep their snapshot size; only their
                    // ratio is rewritten so that the pixel size stays the same against the new
                    // remaining height. For example, 100 against a remaining 250 gives 40.
                    int panelSize = _sizes[i - index];
                    fullHeight -= nextPanel.Resizable ? splitterWidth : lineWidth;

                    // set other size using ratio
                    if (nextPanel.KeepRelativeSize && fullHeight > 0)
                    {
                        double value = panelSize * 100.0 / fullHeight;
                        if (ratioDesc != null)
                        {
                            ratioDesc.SetValue(nextPanel, value);
                        }
                        else
                        {
                            nextPanel.SizeRatio = value;
                        }
                    }

                    fullHeight -= panelSize;
                    continue;
                }
                else
                {
                    // The neighbour absorbs the change: a snapshot of 150 with delta +40 becomes
                    // 110.
                    int panelSize = _sizes[i - index] - delta;
                    fullHeight -= splitterWidth;

                    if (nextPanel.KeepRelativeSize)
                    {
                        // The ratio is skipped when the remaining height is not positive, which
                        // also avoids dividing by zero.
                        if (fullHeight > 0)
                        {
                            double value = panelSize * 100.0 / fullHeight;
                            if (ratioDesc != null)
                            {
                                ratioDesc.SetValue(nextPanel, value);
                            }
                            else
                            {
                                nextPanel.SizeRatio = value;
                            }
                        }
                    }
                    else
                    {
                        if (sizeDesc != null)
                        {
                            sizeDesc.SetValue(nextPanel, panelSize);
                        }
                        else
                        {
                            nextPanel.Height = panelSize;
                        }
                    }

                    fullHeight -= panelSize;
                    foundResizable = true;
                }
            }

            // setting final panel size causes delay and loss of mouse capture;
            // anyway the last size can be determined so we don't need to set it
        }
    }

    #endregion

    #region VerticalSplitter class

    /// <summary>
    /// Mirrors HorizontalSplitter for left/right docked panels using widths; collapsing or docking
    /// across the axis is tested with TopBottomDocked instead of LeftRightDocked.
    /// </summary>
    internal class VerticalSplitter : SplitterBase
    {
        private int _maxWidth;
        private int _initLeft;
        private int _firstLeft;
        private int[] _sizes;
        private int _offset;

        internal VerticalSplitter(C1SplitterPanel panel)
            : base(panel)
        {
        }

        /// <summary>
        /// Chooses a SizeWE cursor or a VSplit cursor depending on UseSizingCursor, and sets the
        /// splitter width from the container.
        /// </summary>
        internal override void ApplyStyle(StyleContext styles)
        {
            C1SplitContainer splitContainer = SplitContainer;

            AreaStyle style = styles.GetStyle(ScStyles.Splitter).Clone();
            if (splitContainer.UseSizingCursor)
            {
                style.Cursor = System.Windows.Forms.Cursors.SizeWE;
            }
            else
            {
                style.Cursor = System.Windows.Forms.Cursors.VSplit;
            }
            style.BackColor = splitContainer.SplitterColor;
            Width=splitContainer.SplitterWidth;

            Style = style;
        }

        /// <summary>
        /// Same limit walk as HorizontalSplitter.CanDrag over widths and MinWidth; top/bottom
        /// docked panels play the "take all" role.
        /// </summary>
        protected override bool CanDrag()
        {
            // max width
            int max = Panel.LastFullSize;
            if (max <= 0)
            {
                return false;
            }
            _firstLeft = Panel.PanelHost.Width;

            C1SplitContainer sc = SplitContainer;
            int splitterWidth = sc.SplitterWidth;
            int lineWidth = sc.FixedLineWidth;
            int fixedWidth = sc.CollapsingAreaWidth + lineWidth;

            PanelCollection panels = sc.Panels;
            int lastIndex = panels.Count - 1;
            while (lastIndex >= 0 && !panels[lastIndex].Visible)
            {
                lastIndex--;
            }

            int maxSize = max;
            PanelDockStyle dock = Panel.Dock;

            bool foundResizable = false;
            int index = panels.IndexOf(Panel) + 1;
            for (int i = index; i <= lastIndex; i++)
            {
                C1SplitterPanel nextPanel = panels[i];
                if (!nextPanel.Visible)
                {
                    if (nextPanel.Collapsible)
                    {
                        if (nextPanel.TopBottomDocked)
                        {
                            maxSize = Math.Min(maxSize, max - nextPanel.MinWidth);
                            foundResizable = true;
                        }
                        else
                        {
                            // A collapsed left/right panel still takes its collapsing area plus a
                            // fixed line of width.
                            max -= fixedWidth;
                        }
                    }
                    continue;
                }
                else if (i == lastIndex || nextPanel.TopBottomDocked)
                {
                    // take all
                    maxSize = Math.Min(maxSize, max - nextPanel.MinWidth);
                    foundResizable = true;
                    continue;
                }
                else if (foundResizable)
                {
                    // already found, take all
                    max -= nextPanel.MinWidth;
                    max -= nextPanel.Resizable ? splitterWidth : lineWidth;
                    continue;
                }
                else if (nextPanel.Dock != dock || !nextPanel.Resizable)
                {
                    // take other dimension
                    max -= nextPanel.PanelHost.Width;
                    max -= nextPanel.Resizable ? splitterWidth : lineWidth;
                    continue;
                }
                else
                {
                    maxSize = Math.Min(maxSize, _firstLeft + nextPanel.PanelHost.Width - nextPanel.MinWidth);
                    break;
                }
            }
            _maxWidth = maxSize;
            if (maxSize <= Panel.MinWidth)
            {
                return false;
            }

            // other sizes
            if (index < lastIndex)
            {
                _sizes = new int[lastIndex - index];
                for (int i = index; i < lastIndex; i++)
                {
                    _sizes[i - index] = panels[i].WidthInt;
                }
            }

            return true;
        }

        /// <summary>
        /// The direction uses EffectiveDock: for Left the window X is the width plus the offset,
        /// otherwise the offset minus the width.
        /// </summary>
        protected override void BeginDrag(Point location)
        {
            base.BeginDrag(location);

            _initLeft = SplitContainer.PointToScreen(location).X;
            if (!Panel.ResizeWhileDragging)
            {
                if (Panel.EffectiveDock == PanelDockStyle.Left)
                {
                    _offset = BoundsX - _firstLeft;
                }
                else
                {
                    _offset = BoundsX + _firstLeft;
                }
            }
        }

        /// <summary>
        /// In tracking mode the window's X is derived from the clamped width, so it stops at the
        /// same limits as the final size.
        /// </summary>
        protected override void Drag(Point location)
        {
            int width = GetSplitSize(location);

            if (Panel.ResizeWhileDragging)
            {
                DoSplit(width);
            }
            else
            {
                if (Panel.EffectiveDock == PanelDockStyle.Left)
                {
                    BoundsX = GetSplitSize(location) + _offset;
                }
                else
                {
                    BoundsX = _offset - GetSplitSize(location);
                }
            }
        }

        protected override void EndDrag(Point location)
        {
            base.EndDrag(location);

            if (!Panel.ResizeWhileDragging)
            {
                int width = GetSplitSize(location);
                DoSplit(width);
            }

            _sizes = null;
        }

        /// <summary>
        /// Adds the pointer's horizontal movement when EffectiveDock is Left and subtracts it
        /// otherwise, then clamps to the maximum and finally to MinWidth.
        /// </summary>
        private int GetSplitSize(Point location)
        {
            location = SplitContainer.PointToScreen(location);

            int width = _firstLeft;
            int offset = location.X - _initLeft;
            if (Panel.EffectiveDock == PanelDockStyle.Left)
            {
                width += offset;
            }
            else
            {
                width -= offset;
            }

            if (width > _maxWidth)
            {
                width = _maxWidth;
            }

            if (width < Panel.MinWidth)
            {
                width = Panel.MinWidth;
            }

            return width;
        }

        /// <summary>
        /// Same commit as HorizontalSplitter.DoSplit over widths: a ratio of LastFullSize or a
        /// Width for this panel, snapshot sizes kept for the others, and the trading neighbour
        /// absorbing delta. The walk stops at top/bottom docked panels.
        /// </summary>
        private void DoSplit(int width)
        {
            C1SplitContainer sc = SplitContainer;

            PropertyDescriptor ratioDesc = null;
            PropertyDescriptor sizeDesc = null;
            if (sc.InDesignMode)
            {
                // use PropertyDescriptors for property grid to refresh
                ratioDesc = System.ComponentModel.TypeDescriptor.GetProperties(Panel)["SizeRatio"];
                sizeDesc = System.ComponentModel.TypeDescriptor.GetProperties(Panel)["Width"];
            }

            if (Panel.KeepRelativeSize)
            {
                double value = width * 100.0 / Panel.LastFullSize;
                if (ratioDesc != null)
                {
                    ratioDesc.SetValue(Panel, value);
                }
                else
                {
                    Panel.SizeRatio = value;
                }
            }
            else
            {
                if (sizeDesc != null)
                {
                    sizeDesc.SetValue(Panel, width);
                }
                else
                {
                    Panel.Width = width;
                }
            }

            // set other panel sizes
            int delta = width - _firstLeft;
            int fullWidth = Panel.LastFullSize - width;

            int splitterWidth = sc.SplitterWidth;
            int lineWidth = sc.FixedLineWidth;
            int fixedWidth = sc.CollapsingAreaWidth + lineWidth;

            PanelCollection panels = sc.Panels;
            int lastIndex = panels.Count - 1;
            while (lastIndex >= 0 && !panels[lastIndex].Visible)
            {
                lastIndex--;
            }

            PanelDockStyle dock = Panel.Dock;
            bool foundResizable = false;
            int index = panels.IndexOf(Panel) + 1;
            for (int i = index; i < lastIndex; i++)
            {
                C1SplitterPanel nextPanel = panels[i];
                if (!nextPanel.Visible)
                {
                    if (nextPanel.Collapsible)
                    {
                        if (nextPanel.TopBottomDocked)
                        {
                            return;
                        }
                        fullWidth -= fixedWidth;
                    }
                    continue;
                }
                else if (nextPanel.TopBottomDocked)
                {
                    return;
                }
                else if (foundResizable || nextPanel.Dock != dock || !nextPanel.Resizable)
                {
                    int panelSize = _sizes[i - index];
                    fullWidth -= nextPanel.Resizable ? splitterWidth : lineWidth;

                    // set other size using ratio
                    if (nextPanel.KeepRelativeSize && fullWidth > 0)
                    {
                        double value = panelSize * 100.0 / fullWidth;
                        if (ratioDesc != null)
                        {
                            ratioDesc.SetValue(nextPanel, value);
                        }
                        else
                        {
                            nextPanel.SizeRatio = value;
                        }
                    }

                    fullWidth -= panelSize;
                    continue;
                }
                else
                {
                    int panelSize = _sizes[i - index] - delta;
                    fullWidth -= splitterWidth;

                    // A relative-size neighbour with no remaining width gets no ratio, and it also
                    // does not fall through to an absolute Width.
                    if (nextPanel.KeepRelativeSize && fullWidth > 0)
                    {
                        double value = panelSize * 100.0 / fullWidth;
                        if (ratioDesc != null)
                        {
                            ratioDesc.SetValue(nextPanel, value);
                        }
                        else
                        {
                            nextPanel.SizeRatio = value;
                        }
                    }
                    else if (!nextPanel.KeepRelativeSize)
                    {
                        if (sizeDesc != null)
                        {
                            sizeDesc.SetValue(nextPanel, panelSize);
                        }
                        else
                        {
                            nextPanel.Width = panelSize;
                        }
                    }

                    fullWidth -= panelSize;
                    foundResizable = true;
                }
            }

            // setting final panel size causes delay and loss of mouse capture;
            // anyway the last size can be determined so we don't need to set it
        }
    }

    #endregion

#pragma warning restore 612, 618
}
