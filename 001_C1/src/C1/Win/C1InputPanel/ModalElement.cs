/*
 * Implements the combo-box list popup on top of the popup tracker. Before the base layout runs it
 * resets the scroll panel. It then sizes the list to the drop-down height, opens it below or above
 * the combo, and widens it for a scroll bar and to at least the combo's width. Without
 * NonClientPopup the popup is a child window: keys and wheel input go to the combo, and the base
 * Enter/Escape handling is suppressed. PopupView turns a press on an option into a drag. A static
 * timer, speed and capture popup, shared by all instances, auto-scroll the highlight while the
 * pointer is above or below the list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// InputPanel popups implementation.
    /// </summary>
    internal class ModalElement : ActivePopupTracker
    {
        private ComboBoxElement _comboBox;
        private ComboScrollBarElement _scrollHost;
        private ComboOptionPanel _hoverItem;
        /// <summary>
        /// One timer serves all instances; only the popup in _listCapturePopup is scrolled.
        /// </summary>
        private static Timer _listScrollTimer;
        /// <summary>
        /// Set on mouse down over an option and cleared on mouse up; ticks do nothing while it is
        /// null.
        /// </summary>
        private static ModalElement _listCapturePopup;
        /// <summary>
        /// Delta passed to MoveHighlight on each tick: -1 while the pointer is above the list, 1
        /// while below, 0 to pause.
        /// </summary>
        private static int _listScrollSpeed;

        static ModalElement()
        {
            _listScrollTimer = new Timer();
            _listScrollTimer.Tick += new EventHandler(_ListScrollTimerOnTick);
            // At 80 ms per tick, a drag held past the list edge moves the highlight about 12 times
            // per second.
            _listScrollTimer.Interval = 80;
        }

        private static void _ListScrollTimerOnTick(object sender, EventArgs e)
        {
            ModalElement popup = _listCapturePopup;
            if (popup != null && _listScrollSpeed != 0)
            {
                popup.ScrollBy(_listScrollSpeed);
            }
        }

        public ModalElement(ComboBoxElement comboBox)
            : base(comboBox)
        {
            _comboBox = comboBox;
            _scrollHost = comboBox.GetDropDownHost();
            // Keep-open makes closing apply the element to the combo instead of only notifying it.
            this.SetKeepOpen(true);

            if (comboBox.EnableOpacity)
            {
                this.SetCustomBorder(true);
            }

            // Without NonClientPopup the popup becomes a child window. Enter and Escape are then
            // left to the combo's own key handling. Without user32 a shown popup takes the focus
            // in any case, so there it is a child window too.
            if (!comboBox.NonClientPopup || !NativeMethods.HasUser32())
            {
                this.SetChildWindow(true);
                this.SetEnterSuppressed(true);
                this.SetEscapeSuppressed(true);
            }
        }

        internal ComboBoxElement GetEditor()
        {
            return _comboBox;
        }

        internal ComboScrollBarElement GetScrollHost()
        {
            return _scrollHost;
        }

        internal ComboOptionPanel GetHoverItem()
        {
            return _hoverItem;
        }

        internal void SetHoverItem(ComboOptionPanel value)
        {
            _hoverItem = value;
        }

        internal void ScrollBy(int delta)
        {
            // Does nothing unless a drag set a hover item. MoveHighlight returns the item that
            // becomes the new hover item.
            ComboOptionPanel item = _hoverItem;
            if (item != null)
            {
                _hoverItem = _comboBox.MoveHighlight(item, delta);
            }
        }

        protected override Image GetBackgroundImage()
        {
            return this.GetOwner().GetInputComponent().InputPanel.XInputPanel.GetDefaultStyleSet().BackgroundImage;
        }

        internal override XView CreateView()
        {
            return new PopupView(this);
        }

        protected override bool TryCustomLayout(ref int x, ref int y, ref int width, ref int height, Rectangle ownerRect)
        {
            // Resets the scroll panel to vertical bars, scrolled to the top, with widths set to -1
            // before measuring. It returns false so the base measurement and PlacePopup still run.
            ScrollContainer scroll = _scrollHost.GetScrollPanel();
            scroll.SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);

            scroll.Viewport().Offset = System.Drawing.Point.Empty;
            scroll.GetContent().SetWidth(-1);
            scroll.SetWidth(-1);

            return false;
        }

        protected override void PlacePopup(ref int x, ref int y, ref int width, ref int height, Rectangle ownerRect)
        {
            ScrollContainer scroll = _scrollHost.GetScrollPanel();
            // The list height comes from the combo's drop-down height plus the optional sizing
            // grip and the 4-pixel border. For example, 200 with no grip gives 204.
            int dropDownHeight = _comboBox.GetDropDownHeight();
            scroll.SetHeight(dropDownHeight);

            int sizingGripHeight = _comboBox.IsResizable() ? _scrollHost.GetGripPanel().GetHeight() : 0;
            int contentHeight = _comboBox.GetContentHeight();
            _scrollHost.SetScrollOffset(sizingGripHeight + Math.Min(contentHeight, 40));

            height = sizingGripHeight + dropDownHeight + 4;
            int prefWidth = _scrollHost.GetWidth();
            scroll.GetContent().SetWidth(prefWidth);
            width = prefWidth + 4;

            Rectangle screen = Screen.FromControl(GetAnchorControl()).Bounds;
            bool aboveOwner = false;

            // The popup prefers the space below the combo and flips above it when that fits. For
            // example, with owner bottom 900, owner top 880 and screen bottom 1000, 900 + 204
            // overflows, so y = 676.
            y = ownerRect.Bottom;
            if (y + height > screen.Bottom)
            {
                y = ownerRect.Top - height;
                if (y >= screen.Top)
                {
                    aboveOwner = true;
                }
                else
                {
                    // When neither side fits, the larger side is used and the popup is cut to it,
                    // and the scroll panel shrinks to match.
                    if (ownerRect.Top - screen.Top > screen.Bottom - ownerRect.Bottom)
                    {
                        aboveOwner = true;
                        y = screen.Top;
                        height = ownerRect.Top - y;
                    }
                    else
                    {
                        y = ownerRect.Bottom;
                        height = screen.Bottom - y;
                    }

                    scroll.SetHeight(height - sizingGripHeight - 4);
                }
            }

            // A vertical bar is forced when the visible list area (height minus grip and border)
            // is shorter than the content, or when the list is resizable. The bar's width is then
            // added to the popup.
            if (((height - sizingGripHeight - 4) < contentHeight) || _comboBox.IsResizable())
            {
                scroll.SetForceScrollBars(true);
                prefWidth += scroll.VerticalScrollBar().GetWidth();
                scroll.SetWidth(prefWidth);
                width = prefWidth + 4;
            }
            else
            {
                scroll.SetForceScrollBars(false);
                scroll.SetScrollBars(System.Windows.Forms.ScrollBars.None);
            }

            // The popup is never narrower than the combo. For an owner 300 wide, width becomes 300
            // and the panel 296; the content is 296 minus the bar width when bars are forced.
            if (width < ownerRect.Width)
            {
                width = ownerRect.Width;

                // Deduct border and scrollbar
                prefWidth = width - 4;
                scroll.SetWidth(prefWidth);
                if (scroll.GetForceScrollBars())
                    prefWidth -= scroll.VerticalScrollBar().GetWidth();

                scroll.GetContent().SetWidth(prefWidth);
            }

            // Left edges are aligned with the combo and then clamped to the full screen bounds
            // rather than the working area.
            x = ownerRect.X;
            if (x + width > screen.Right)
            {
                x = screen.Right - width;
            }
            if (x < screen.Left)
            {
                x = screen.Left;
            }

            // Tells the host whether the list opened above the combo.
            _scrollHost.SetTopLayout(aboveOwner);
        }

        protected override void NotifyOpened()
        {
            base.NotifyOpened();

            // Outside child-window mode, focus stays in the combo's text box so typing continues
            // there.
            if (!IsChildWindow())
            {
                TextBox textBox = _comboBox.GetTextBox();

                if (!textBox.Focused)
                {
                    textBox.Focus();
                }
            }

            _scrollHost.SetNeedsRefresh(true);
        }

        protected override void NotifyClosing()
        {
            // The highlight is cleared before the base ends the popup.
            _comboBox.SetHighlightedItem(null);
            base.NotifyClosing();
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // In child-window mode, keys go first to the combo's core handler; navigation or
            // typed-character handling runs only if the key is still unhandled.
            if (this.IsChildWindow() && !e.Handled)
            {
                _comboBox.OnKeyDown(e);
                if (!e.Handled)
                {
                    _comboBox.HandleNavigationKey(e);
                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (this.IsChildWindow() && !e.Handled)
            {
                _comboBox.OnKeyUp(e);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // The base class has already handled Enter and Escape unless they are suppressed, as
            // they are in child-window mode.
            if (this.IsChildWindow() && !e.Handled)
            {
                _comboBox.OnKeyPress(e);
                if (!e.Handled)
                {
                    _comboBox.HandleTypedCharacter(e);
                }
            }
        }

        protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // In child-window mode, wheel turns over the popup form go to the combo's text-box
            // wheel handler.
            if (this.IsChildWindow())
            {
                _comboBox.OnTextBoxMouseWheel(null, e);
            }
        }

        private class PopupView : XView
        {
            ModalElement _parent;
            /// <summary>
            /// True from a press on an option until the matching mouse up; it enables drag
            /// highlighting and auto-scroll.
            /// </summary>
            bool _capturing;

            internal PopupView(ModalElement parent)
            {
                _parent = parent;
            }

            // In child-window mode every key, the arrows too, is left to the popup's key handlers
            // that pass it to the combo.
            protected override bool IsInputKey(Keys keyData)
            {
                return _parent.IsChildWindow() || base.IsInputKey(keyData);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (IsDisposed) return;
                base.OnMouseDown(e);

                // A press that captured an option element starts a drag. The option's owner
                // becomes the hover item, capture moves to the scroll host, and the timer starts
                // with scrolling paused.
                ComboOptionElement item = this.CapturedElement as ComboOptionElement;
                if (item != null)
                {
                    _capturing = true;

                    _parent.SetHoverItem(item.Owner);

                    this.CapturedElement = _parent.GetScrollHost();

                    ModalElement._listScrollSpeed = 0;
                    ModalElement._listCapturePopup = _parent;
                    ModalElement._listScrollTimer.Start();
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (IsDisposed) return;

                // Ending a drag stops the shared timer. If the pointer was not released over an
                // option, the combo's highlight is cleared.
                if (_capturing)
                {
                    ModalElement._listCapturePopup = null;
                    ModalElement._listScrollTimer.Stop();

                    if (_parent.GetHoverItem() != null && !(this.HoveredElement is ComboOptionElement))
                    {
                        _parent.GetEditor().SetHighlightedItem(null);
                    }
                    _parent.SetHoverItem(null);
                    this.CapturedElement = null;
                    _capturing = false;
                }
                base.OnMouseUp(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                if (IsDisposed) return;

                // The layouting flag is held only while the base view handles the move.
                _parent.SetLayouting(true);
                base.OnMouseMove(e);
                _parent.SetLayouting(false);
               
                ComboOptionElement item = this.HoveredElement as ComboOptionElement;

                ComboBoxElement core = _parent.GetEditor();
                // mouse move was spied
                if (System.DateTime.UtcNow.Ticks - core.GetActivityTicks() < 15000000L / 10)
                {
                    ModalElement._listScrollSpeed = 0;
                    return;
                }

                // Hovering an option highlights it; during a drag it also becomes the hover item
                // and scrolling stops.
                if (item != null)
                {
                    if (_capturing)
                    {
                        ModalElement._listScrollSpeed = 0;

                        _parent.SetHoverItem(item.Owner);

                    }
                    core.SetHighlightedItem(item.Owner);

                    return;
                }

                Rectangle cr;
                // During a drag off the options, a pointer at or above the scroll panel's top
                // scrolls up and one at or below its bottom scrolls down. Between those, a pointer
                // beside the panel drops the hover item and the highlight.
                if (_capturing && _parent.GetHoverItem() != null)
                {
                    cr = GetElementBounds(_parent.GetScrollHost().GetScrollPanel());
                    if (e.Y <= cr.Top)
                    {
                        ModalElement._listScrollSpeed = -1;
                        return;
                    }

                    if (e.Y >= cr.Bottom)
                    {
                        ModalElement._listScrollSpeed = 1;
                        return;
                    }

                    ModalElement._listScrollSpeed = 0;
                    if (!cr.Contains(e.X, e.Y))
                    {
                        _parent.SetHoverItem(null);
                        core.SetHighlightedItem(null);
                    }
                }

            }

            protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
            {
                if (IsDisposed) return;

                // Offers the wheel to the first element, from FirstElement up its parents, that is
                // enabled and reports it handled. It then marks the event handled when the
                // arguments allow it; otherwise the base view handles the wheel.
                for (Element element = this.HitTest(e.Location); element != null; element = element.GetParent())
                {
                    if (element.IsElementEnabled() && element.OnMouseWheel(e))
                    {
                        System.Windows.Forms.HandledMouseEventArgs argsh = e as System.Windows.Forms.HandledMouseEventArgs;
                        if (argsh != null)
                            argsh.Handled = true;
                        return;
                    }
                }

                base.OnMouseWheel(e);
            }
        }
    }
}
