/*
 * Hosts a scrollable viewport and a vertical and a horizontal scroll bar as three fixed children.
 * On each dirty paint it lays them out: it measures the content, decides which bars appear from
 * the ScrollBars mode, the content size and the force flag, shrinks the viewport for them and sets
 * each bar's range. The viewport offset and the bar values mirror each other through two event
 * handlers, with the offset being the negated bar values. Clone rewires those handlers so a copy
 * drives its own children.
 */
namespace Overlay.Framework
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ScrollContainer : LayoutBase
    {
        public ScrollContainer(BoxStyle style) : base(style)
        {
            // Viewport, VerticalScrollBar and HorizontalScrollBar depend on the order of these
            // three adds: index 0 is the panel, 1 the bar built with false and 2 the bar built
            // with true. If the order changes, their as-casts return null.
            this.GetChildren().Add(new ScrollPanel());
            this.GetChildren().Add(new ScrollBar(false));
            this.GetChildren().Add(new ScrollBar(true));
            // Both directions are wired, so moving a bar shifts the content and scrolling the
            // panel moves the bars.
            this.Viewport().AddScrollChanged(new EventHandler(this.ViewportScrollChanged));
            this.VerticalScrollBar().AddValueChanged(new EventHandler(this.ScrollBarValueChanged));
            this.HorizontalScrollBar().AddValueChanged(new EventHandler(this.ScrollBarValueChanged));
        }

        public ScrollContainer() : this((BoxStyle)null)
        {
        }

        public ScrollBars GetScrollBars()
        {
            return this.scrollBars_;
        }

        public void SetScrollBars(ScrollBars value)
        {
            if (this.scrollBars_ != value)
            {
                this.scrollBars_ = value;
                // The mode changes which bars take space, so both layout and repaint are
                // requested.
                this.InvalidateLayout();
                this.Invalidate();
            }
        }

        public bool GetForceScrollBars()
        {
            return this.forceScrollBars_;
        }

        public void SetForceScrollBars(bool value)
        {
            if (this.forceScrollBars_ != value)
            {
                this.forceScrollBars_ = value;
                this.InvalidateLayout();
                this.Invalidate();
            }
        }

        public int GetScrollInset()
        {
            return this.scrollInset_;
        }

        public void SetScrollInset(int value)
        {
            if (this.scrollInset_ != value)
            {
                this.scrollInset_ = value;
                // Only layout is invalidated here, unlike the other two setters.
                this.InvalidateLayout();
            }
        }

        public ScrollPanel Viewport()
        {
            return this.GetChildren().GetItem(0) as ScrollPanel;
        }

        public Element GetContent()
        {
            return this.Viewport().Content;
        }

        public void SetContent(Element content)
        {
            this.Viewport().Content = content;
        }

        public ScrollBar VerticalScrollBar()
        {
            return this.GetChildren().GetItem(1) as ScrollBar;
        }

        public ScrollBar HorizontalScrollBar()
        {
            return this.GetChildren().GetItem(2) as ScrollBar;
        }

        public override void OnPaint(Graphics g)
        {
            // Layout runs only while the container is dirty. Because SetDirty(false) runs at the
            // end, later paints of an unchanged container skip all of this, including painting the
            // children.
            if (IsDirty())
            {
                ScrollPanel ea = Viewport();
                ScrollBar horizontalScroll = HorizontalScrollBar();
                ScrollBar verticalScroll = VerticalScrollBar();
                int inset = GetScrollInset();
                verticalScroll.HoverIndex = inset;
                horizontalScroll.HoverIndex = inset;
                bool rightToLeft = IsSuspended();
                TrySetSize(200, 200);
                ea.OnPaint(g);
                // With no content this stays empty, so neither bar is enabled and both maxima are
                // zero, though forceScrollBars_ can still make bars visible.
                Size childrenDisplayArea = Size.Empty;
                if (GetContent() != null)
                {
                    childrenDisplayArea = GetContent().GetSize();
                    // The measured content size is grown by the style's insets before it is
                    // offered as this container's own size.
                    if (HasSizeFlags())
                    {
                        Rectangle lr = new Rectangle(Point.Empty, childrenDisplayArea);
                        lr = GetEffectiveStyle().ApplyInsets(lr);
                        TrySetSize(lr.Size);
                    }
                }
                verticalScroll.TrySetWidth(SystemInformation.VerticalScrollBarWidth);
                horizontalScroll.TrySetHeight(SystemInformation.HorizontalScrollBarHeight);
                Rectangle bounds = GetClientBounds();
                bool vscrollbarThicknessSetted = false;
                // For example, with client bounds of 200x100 and content of 300x80, 80 > 100 is
                // false, so without forcing no vertical bar is shown yet.
                if (scrollBars_ == ScrollBars.Both || scrollBars_ == ScrollBars.Vertical)
                {
                    vscrollbarThicknessSetted = childrenDisplayArea.Height > bounds.Height
                        || forceScrollBars_;
                }
                if (vscrollbarThicknessSetted)
                {
                    if (rightToLeft)
                    {
                        // In this mode the vertical bar sits on the left, so the viewport moves
                        // right as well as narrowing.
                        bounds.X += verticalScroll.GetWidth();
                    }
                    bounds.Width -= verticalScroll.GetWidth();
                }
                verticalScroll.SetVisible(vscrollbarThicknessSetted);
                verticalScroll.SetElementEnabled(childrenDisplayArea.Height > bounds.Height);
                bool hscrollbarThicknessSetted;
                hscrollbarThicknessSetted = false;
                if (scrollBars_ == ScrollBars.Both || scrollBars_ == ScrollBars.Horizontal)
                {
                    hscrollbarThicknessSetted = childrenDisplayArea.Width > bounds.Width
                        || forceScrollBars_;
                }
                if (hscrollbarThicknessSetted)
                {
                    bounds.Height -= horizontalScroll.GetHeight();
                    // Taking away the horizontal bar's height can make the content too tall after
                    // all. With content 300x90 in 200x100 bounds and a 17-pixel bar, the height
                    // drops to 83 and 90 > 83, so the vertical bar is added late, but only in Both
                    // mode.
                    if (vscrollbarThicknessSetted == false && childrenDisplayArea.Height > bounds.Height)
                    {
                        if (scrollBars_ == ScrollBars.Both)
                        {
                            if (rightToLeft)
                            {
                                bounds.X += verticalScroll.GetWidth();
                            }
                            bounds.Width -= verticalScroll.GetWidth();
                            verticalScroll.SetVisible(true);
                            verticalScroll.SetElementEnabled(true);
                        }
                    }
                }
                horizontalScroll.SetVisible(hscrollbarThicknessSetted);
                // Enabling is checked against the final bounds, so a bar shown only because of
                // forceScrollBars_ can be visible but disabled.
                horizontalScroll.SetElementEnabled(childrenDisplayArea.Width > bounds.Width);
                ea.SetLocation(bounds.Location);
                ea.SetSize(bounds.Size);
                verticalScroll.SetHeight(bounds.Height);
                if (!rightToLeft)
                {
                    verticalScroll.SetLocation(new Point(bounds.Right, bounds.Y));
                }
                else
                {
                    // This places the bar in the strip freed on the left by the earlier shift of
                    // bounds.X.
                    verticalScroll.SetLocation(new Point(bounds.X - verticalScroll.GetWidth(), bounds.Y));
                }
                horizontalScroll.SetWidth(bounds.Width);
                horizontalScroll.SetLocation(new Point(bounds.X, bounds.Bottom));
                // The maximum is how far the content overflows the viewport: 300 wide content in
                // 183 wide bounds gives 117. It is clamped to 0 when the content fits.
                verticalScroll.Maximum = Math.Max(0, childrenDisplayArea.Height - bounds.Height);
                horizontalScroll.Maximum = Math.Max(0, childrenDisplayArea.Width - bounds.Width);
                // Children are painted after every size and location above is set, so they draw
                // with this paint's layout.
                foreach (Element box in this.GetChildren())
                {
                    box.OnPaint(g);
                }
                SetDirty(false);
            }
        }

        // the wheel over the container's own area (beside the content, its scroll bars) scrolls the content
        public override bool OnMouseWheel(MouseEventArgs e)
        {
            return Viewport().OnMouseWheel(e);
        }

        public override Element Clone()
        {
            ScrollContainer result = (ScrollContainer)base.Clone();
            // Delegates compare by target and method, so this removes from the copy's children any
            // handlers bound to the source instance. It then binds the copy's own handlers, so
            // scrolling the copy cannot move the source.
            result.Viewport().RemoveScrollChanged(new EventHandler(this.ViewportScrollChanged));
            result.VerticalScrollBar().RemoveValueChanged(new EventHandler(this.ScrollBarValueChanged));
            result.HorizontalScrollBar().RemoveValueChanged(new EventHandler(this.ScrollBarValueChanged));
            result.Viewport().AddScrollChanged(new EventHandler(result.ViewportScrollChanged));
            result.VerticalScrollBar().AddValueChanged(new EventHandler(result.ScrollBarValueChanged));
            result.HorizontalScrollBar().AddValueChanged(new EventHandler(result.ScrollBarValueChanged));
            return result;
        }

        private void ViewportScrollChanged(object sender, EventArgs e)
        {
            // The offset is the negated scroll position. An offset of (-30, -50) sets the
            // horizontal bar to 30 and the vertical bar to 50.
            Point v = Viewport().Offset;
            HorizontalScrollBar().Value = -v.X;
            VerticalScrollBar().Value = -v.Y;
        }

        private void ScrollBarValueChanged(object sender, EventArgs e)
        {
            // This is the inverse of ViewportScrollChanged: bar values of 30 and 50 give an offset
            // of (-30, -50).
            Viewport().Offset = new Point(-HorizontalScrollBar().Value, -VerticalScrollBar().Value);
        }

        private ScrollBars scrollBars_ = ScrollBars.Both;

        private bool forceScrollBars_;

        private int scrollInset_ = -1;
    }
}
