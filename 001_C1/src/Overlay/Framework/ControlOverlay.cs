/*
 * Wraps a WinForms control so that it acts as an Element inside an XView, syncing the control's
 * position, visibility, colours, font and enabled state with the element. SetHostedControl links
 * the control back to the element through Tag and hooks its focus, mouse, click and text events,
 * routing them to the element's activation, layout and view-timer handling. Each Paint first
 * pushes style onto the control, then positions it within the view, then paints the element. When
 * there is no view, or the element is not visible, the control is detached rather than hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Overlay.Framework
{
    internal class ControlOverlay : Element, IHostControl
    {
        /// <summary>
        /// The hosted control. It is null until one is set, and every method here treats null as
        /// having nothing to update.
        /// </summary>
        private Control m_wnd;

        public ControlOverlay(BoxStyle owner, Control control)
            : base(owner)
        {
            SetHostedControl(control);
        }

        public ControlOverlay(BoxStyle owner)
            : this(owner, null)
        {
        }

        public ControlOverlay(Control control)
            : this(null, control)
        {
        }

        public ControlOverlay()
            : this(null, null)
        {
        }

        public Control GetHostedControl()
        {
            return m_wnd;
        }

        Control IHostControl.Owner()
        {
            return this.GetHostedControl();
        }

        public void SetHostedControl(Control value)
        {
            // Re-setting the same control returns early, which keeps its handlers from being
            // subscribed twice.
            if (value != m_wnd)
            {
                if (m_wnd != null)
                {
                    // Clearing Tag and unhooking the handlers stops the old control from reaching
                    // this element.
                    m_wnd.Tag = null;

                    m_wnd.Enter -= new EventHandler(OnEnter);
                    m_wnd.Leave -= new EventHandler(OnLeave);
                    m_wnd.MouseEnter -= new EventHandler(OnMouseEnter);
                    m_wnd.MouseLeave -= new EventHandler(OnMouseLeave);

                    m_wnd.Click -= new EventHandler(OnClick);
                    m_wnd.DoubleClick -= new EventHandler(OnDoubleClick);
                    m_wnd.TextChanged -= new EventHandler(OnTextChanged);

                }

                m_wnd = value;

                if (m_wnd != null)
                {

                    // Tag points back to this element, so code that holds only the control can
                    // find the element.
                    m_wnd.Tag = this;

                    m_wnd.Enter += new EventHandler(OnEnter);
                    m_wnd.Leave += new EventHandler(OnLeave);
                    m_wnd.MouseEnter += new EventHandler(OnMouseEnter);
                    m_wnd.MouseLeave += new EventHandler(OnMouseLeave);

                    m_wnd.Click += new System.EventHandler(OnClick);
                    m_wnd.DoubleClick += new System.EventHandler(OnDoubleClick);
                    m_wnd.TextChanged += new EventHandler(OnTextChanged);

                    // For example, the client bounds take the control's size, the style insets are
                    // applied, and the element then tries to take the resulting size.
                    if (HasSizeFlags())
                    {
                        var rcArrange = GetClientBounds();
                        rcArrange.Size = m_wnd.Size;
                        rcArrange = GetEffectiveStyle().ApplyInsets(rcArrange);
                        TrySetSize(rcArrange.Size);
                    }
                }
            }
        }

        /// <summary>
        /// Copies state resolved from the element hierarchy and BoxStyle onto the control. Alpha is
        /// forced to 255, so the control gets fully opaque colours whatever alpha the style
        /// resolves.
        /// </summary>
        public virtual void Owner()
        {
            Control wnd = this.GetHostedControl();

            if (wnd != null)
            {
                wnd.Enabled = IsEnabledInHierarchy();
                wnd.ForeColor = Color.FromArgb(255, BoxStyle.ResolveBackColor(this));
                wnd.BackColor = Color.FromArgb(255, BoxStyle.ResolveFillColor(this));
                wnd.Font = BoxStyle.ResolveFont(this);
            }
        }

        /// <summary>
        /// Performs updating the state of child window.
        /// </summary>
        public virtual void PositionControl()
        {
            XView view = GetHostControl() as XView;
            Control wnd = this.GetHostedControl();

            if (wnd == null)
                return;

            // Setting Parent to null takes the control out of the view entirely, not just out of
            // sight.
            if (view == null || !IsEffectivelyVisible())
            {
                wnd.Parent = null;
                return;
            }


            Rectangle rc = view.GetHwndRectangle(this, true, true);
            
            // A rectangle under 2 pixels in width or height counts as not shown. A control holding
            // focus stays parented but is moved to -32000,-32000 with zero size, so it keeps focus
            // while out of sight.
            if (rc.Width < 2 || rc.Height < 2)
            {
                if (!wnd.ContainsFocus)
                {
                    wnd.Parent = null;
                    return;
                }
				
                rc = new Rectangle(-32000, -32000, 0, 0);
            }
 
 

            if (wnd.Parent != view)
            {
                // The control is moved into the view only when its Handle is nonzero.
                if (wnd.Handle != (IntPtr)0)
                {
                    wnd.Parent = view;
                }
            }

            // Bounds and Visible are written only when they differ, so repeated paints don't
            // reapply unchanged values.
            if (wnd.Bounds != rc ||
                wnd.Visible != true)
            {
                wnd.Bounds = rc;
                wnd.Visible = true;
            }
        }

        void IHostControl.Reset()
        {
            this.PositionControl();
        }

        /// <summary>
        /// Called when the text of the child window changes.
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnHostLeave(EventArgs e)
        {
        }

        /// <summary>
        /// Style is applied before positioning, and both run before the base paint, so the control
        /// is updated on every repaint of the element.
        /// </summary>
        public override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle rc)
        {
            Owner();

            this.PositionControl();

            base.Paint(graphics, rc);
        }
        /// <summary>
        /// Performs processing of Enter event.
        /// </summary>
        /// <param name="e">The EventArgs that relates to the event.</param>
        public override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
                                    
            // A layout is requested with true when there is no control, or when focus lies inside
            // it.
            this.RequestLayout(this.GetHostedControl() == null || this.GetHostedControl().ContainsFocus);
        }

        /// <summary>
        /// Performs processing of Leave event.
        /// </summary>
        /// <param name="e">The EventArgs that relates to the event.</param>
        public override void OnDeactivated(EventArgs e)
        {
            base.OnDeactivated(e);
                        
            // Here true is passed only when the control still holds focus.
            this.RequestLayout(this.GetHostedControl() != null && this.GetHostedControl().ContainsFocus);
        }

        /// <param name="e">The <see cref="EventArgs"/> object that contains the event data.</param>
        public override void OnUnload(EventArgs e)
        {
            base.OnUnload(e);

            this.RequestLayout(this.GetHostedControl() != null && this.GetHostedControl().ContainsFocus);
        }

        void OnEnter(object sender, EventArgs e)
        {
            // When the element does not contain focus, it only calls IsInDisplayedView and skips
            // activation.
            if (!ContainsFocus())
            {
                IsInDisplayedView();
                return;
            }
            
            OnActivated(e);
        }

        void OnLeave(object sender, EventArgs e)
        {            
            OnDeactivated(e);
        }

        void OnMouseEnter(object sender, EventArgs e)
        {
            this.ResetTimer();
        }

        void OnMouseLeave(object sender, EventArgs e)
        {
            this.ResetTimer();
        }

        void OnClick(object sender, EventArgs e)
        {
            OnEnter(e);
        }

        void OnDoubleClick(object sender, EventArgs e)
        {
            OnLeave(e);
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
            OnHostLeave(e);
        }

        /// <summary>
        /// Mouse entering or leaving the control resets the mouse-move timer, but only when the
        /// host is an XView.
        /// </summary>
        private void ResetTimer()
        {
            XView panel = GetHostControl() as XView;
            if (panel != null)
            {
                panel.ResetMouseMoveTimer();
            }
        }
    }
}
