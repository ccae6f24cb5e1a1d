/*
 * Hosts the owner's items in a borderless drop-down form that sits beside or below the owner's
 * element and stays on screen. It also tracks a chain of nested popups, each one's parent being
 * the form that holds its anchor control. At most one popup is active at a time: it is kept in a
 * static field and registered as an application message filter. PreFilterMessage therefore sees
 * every click and paint in the application and decides whether the chain stays open. ShowPopup
 * shows a popup and makes it the active one. The Close family walks up the parent forms, closing
 * popups, then reactivates the nearest surviving popup or the root form. Per-popup state such as
 * closing, keep-open and focus-saved lives in one BitVector32 shared by these calls.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Drawing;
using Overlay.Framework;
using System.Security;

namespace C1.Win.C1InputPanel
{
    /// <summary>
    /// Abstract popup form: derived classes supply the content view and may override layout,
    /// background and the open/close notifications.
    /// </summary>
    internal abstract class ActivePopupTracker : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Masks for the flags field. Each must stay a distinct single bit, because BitVector32's
        /// int indexer reads and writes every bit of the mask together.
        /// </summary>
        private const int _KEEP_OPEN = 0x00000001;
        private const int _CLOSING = 0x00000002;
        private const int _CHILD_WINDOW = 0x00000004;
        private const int _SHADOW = 0x00000008;
        private const int _FOCUS_SAVED = 0x00000010;
        private const int _LAYOUTING = 0x00000020;
        private const int _REPOSITIONING = 0x00000040;
        private const int _ESCAPE_SUPPRESSED = 0x00000080;
        private const int _LOCKED = 0x00000100;
        private const int _ENTER_SUPPRESSED = 0x00000200;
        private const int _OWNER_TOPMOST_SUSPENDED = 0x00000400;
        private const int _CUSTOM_BORDER = 0x00000800;
        private const int _ROUNDED_REGION = 0x00001000;

        /// <summary>
        /// Win32 class styles, window styles, messages and hit-test codes used by CreateParams,
        /// WndProc and PreFilterMessage.
        /// </summary>
        private const int CS_SAVEBITS = 0x00000800;
        private const int CS_DROPSHADOW = 0x00020000;
        private const int WS_CLIPSIBLINGS = 0x04000000;
        private const int WS_CLIPCHILDREN = 0x02000000;
        private const int WS_CHILD = 0x40000000;
        private const int WS_EX_TOPMOST = 0x00000008;
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_PAINT = 0x000F;
        private const int WM_CANCELMODE = 0x001F;
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_NCACTIVATE = 0x0086;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCLBUTTONDBLCLK = 0x00A3;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int SC_CLOSE = 0xF060;
        private const int SC_KEYMENU = 0xF100;
        private const int MA_NOACTIVATE = 3;
        private const int HTCLIENT = 1;
        private const int GWL_EXSTYLE = -20;
        private const uint GA_ROOT = 2;

        /// <summary>
        /// Popup that currently owns the message filter, shared by all instances. _AddOwnEvents and
        /// _RemoveOwnEvents set and clear it together with the filter registration.
        /// </summary>
        private static ActivePopupTracker _activePopup = null;
        private DropDownBase manager;
        /// <summary>
        /// Child popup opened from this popup, recorded by ShowPopup. Close closes it first, and it
        /// is cleared whenever the child closes or the chain above it is walked.
        /// </summary>
        private ActivePopupTracker _deferredActivatedPopup;
        /// <summary>
        /// Non-popup owner form whose TopMost was switched off by ShowPopup. Close turns TopMost
        /// back on.
        /// </summary>
        private Form _deferredActivatedForm;
        /// <summary>
        /// Popups that already had the focus-saved flag before MarkFocusablePopupStack, so
        /// UnMarkFocusablePopupStack leaves their flag set.
        /// </summary>
        private System.Collections.ArrayList _markedPopups;
        private System.Collections.Specialized.BitVector32 flags = new System.Collections.Specialized.BitVector32(0);
        /// <summary>
        /// Last size used to build the rounded region. The -1 start values force the first
        /// UpdateRegion call to build one.
        /// </summary>
        private int _prevContentHeight = -1;
        private int _prevContentWidth = -1;
        private XView _view;

        /// <summary>
        /// Called once from the base constructor, so it runs before a derived constructor's body
        /// has assigned that class's fields.
        /// </summary>
        internal abstract XView CreateView();

        public ActivePopupTracker(DropDownBase owner)
        {
            // KeyPreview lets this form's key handlers see keys before the view does. Opaque with
            // double buffering means OnPaint alone paints the background.
            this.manager = owner;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Opaque, true);
            base.KeyPreview = true;
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            base.ShowInTaskbar = false;

            // The rounded region and drop shadow are used only when the owner does not enable
            // opacity. Both flags are set before the handle exists, so CreateParams picks up the
            // shadow.
            if (!owner.EnableOpacity)
            {
                SetRoundedRegion(true);
                SetShadow(true);
            }

            // The view shows the owner's Items and stays at top-left without docking. Its
            // SizeChanged lets the popup grow or shrink to match it.
            _view = CreateView();
            _view.BorderStyle = System.Windows.Forms.BorderStyle.None;
            _view.Cursor = System.Windows.Forms.Cursors.Default;
            _view.ScrollBars = System.Windows.Forms.ScrollBars.None;
            _view.Element = manager.Items;
            _view.Dock = DockStyle.None;
            _view.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            _view.SizeChanged += new EventHandler(_OnViewSizeChanged);

            // When the host is an XView, the popup copies its text rendering and font so the list
            // looks like the host.
            XView ownerXView = manager.GetHostControl() as XView;
            if (ownerXView != null)
            {
                _view.TextRenderingHint = ownerXView.TextRenderingHint;
                _view.Font = ownerXView.Font;
            }

            Controls.Add(_view);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the active popup holds the message filter, so only it unregisters here. This
            // keeps the application from routing messages to a disposed form.
            if (object.ReferenceEquals(_activePopup, this))
            {
                _RemoveOwnEvents();
            }
            base.Dispose(disposing);
        }

        internal static ActivePopupTracker GetActivePopup()
        {
            return _activePopup;
        }

        internal static void SetActivePopup(ActivePopupTracker value)
        {
            _activePopup = value;
        }

        internal DropDownBase GetOwner()
        {
            return manager;
        }

        internal XView GetContentView()
        {
            return _view;
        }

        internal bool IsKeepOpen()
        {
            return flags[_KEEP_OPEN];
        }

        internal void SetKeepOpen(bool value)
        {
            flags[_KEEP_OPEN] = value;
        }

        internal bool IsClosing()
        {
            return flags[_CLOSING];
        }

        internal void SetClosing(bool value)
        {
            flags[_CLOSING] = value;
        }

        internal bool IsChildWindow()
        {
            return flags[_CHILD_WINDOW];
        }

        internal void SetChildWindow(bool value)
        {
            // The handle is recreated only on a real change, because CreateParams reads this flag
            // when the window is built.
            if (value != IsChildWindow())
            {
                flags[_CHILD_WINDOW] = value;
                this.RecreateHandle();
            }
        }

        internal bool HasShadow()
        {
            return flags[_SHADOW];
        }

        internal void SetShadow(bool value)
        {
            flags[_SHADOW] = value;
        }

        internal bool IsFocusSaved()
        {
            return flags[_FOCUS_SAVED];
        }

        internal void SetFocusSaved(bool value)
        {
            flags[_FOCUS_SAVED] = value;
        }

        internal bool IsLayouting()
        {
            return flags[_LAYOUTING];
        }

        internal void SetLayouting(bool value)
        {
            flags[_LAYOUTING] = value;
        }

        internal bool IsRepositioning()
        {
            return flags[_REPOSITIONING];
        }

        internal void SetRepositioning(bool value)
        {
            flags[_REPOSITIONING] = value;
        }

        internal bool IsEscapeSuppressed()
        {
            return flags[_ESCAPE_SUPPRESSED];
        }

        internal void SetEscapeSuppressed(bool value)
        {
            flags[_ESCAPE_SUPPRESSED] = value;
        }

        internal bool IsLocked()
        {
            return flags[_LOCKED];
        }

        internal void SetLocked(bool value)
        {
            flags[_LOCKED] = value;
        }

        internal bool IsEnterSuppressed()
        {
            return flags[_ENTER_SUPPRESSED];
        }

        internal void SetEnterSuppressed(bool value)
        {
            flags[_ENTER_SUPPRESSED] = value;
        }

        private bool IsOwnerTopMostSuspended()
        {
            return flags[_OWNER_TOPMOST_SUSPENDED];
        }

        private void SetOwnerTopMostSuspended(bool value)
        {
            flags[_OWNER_TOPMOST_SUSPENDED] = value;
        }

        internal bool HasCustomBorder()
        {
            return flags[_CUSTOM_BORDER];
        }

        internal void SetCustomBorder(bool value)
        {
            flags[_CUSTOM_BORDER] = value;
        }

        internal bool IsRoundedRegion()
        {
            return flags[_ROUNDED_REGION];
        }

        internal void SetRoundedRegion(bool value)
        {
            flags[_ROUNDED_REGION] = value;
        }

        internal virtual void UpdateStyle()
        {
            // No-op when the owner has no input panel. Otherwise the background colour and the
            // item styles come either from the panel's custom input style or from its default
            // panel style set.
            C1InputPanel inputPanel = manager.GetInputComponent().InputPanel;
            if (inputPanel == null)
                return;

            PanelElementBase popupStyleSet = manager.Items;
            if (inputPanel.CustomStyle)
            {
                BackColor = InputUtil.MakeOpaque(inputPanel.InputStyle.ColorSet[StyleColor.DropDownBackground]);
                popupStyleSet.ApplyLayout(inputPanel.XStyleSet);
            }
            else
            {
                CoreStyleContext style = inputPanel.XInputPanel.GetDefaultStyleSet();
                this.BackColor = style.BackColor;
                popupStyleSet.ApplyStyle(style);
            }
        }

        /// <summary>
        /// Returning true makes OnVisibleChanged use x, y, width and height as the final bounds,
        /// skipping measurement and PlacePopup.
        /// </summary>
        protected virtual bool TryCustomLayout(ref int x, ref int y, ref int width, ref int height, Rectangle ownerRect)
        {
            return false;
        }

        protected virtual Image GetBackgroundImage()
        {
            return null;
        }

        /// <summary>
        /// On entry width and height are the content size; on exit they are the popup bounds. The
        /// 2-pixel border on each side matches the inset OnVisibleChanged gives the view.
        /// </summary>
        protected virtual void PlacePopup(ref int x, ref int y, ref int width, ref int height, Rectangle ownerRect)
        {
            if (HasCustomBorder() || GetBackgroundImage() != null)
            {
                width += 2 + 2;
                height += 2 + 2;
            }

            Rectangle screen = Screen.FromControl(GetAnchorControl()).WorkingArea;

            // Side placement: the popup goes just right of the owner. If that overflows, it goes
            // just left; if that overflows too, it is pinned to the screen's right edge. For
            // example, with owner right 500, width 200 and screen right 600, x = 501 gives 701 >
            // 600, so x becomes owner left minus 201.
            if (manager.ShouldCloseOnClick())
            {
                x = ownerRect.Right + 1;
                if (x + width > screen.Right)
                {
                    x = ownerRect.Left - width - 1;
                    if (x < screen.Left)
                    {
                        x = screen.Right - width;
                    }
                }
                y = ownerRect.Top;
                if (y + height > screen.Bottom)
                {
                    y = screen.Bottom - height;
                }
                if (y < screen.Top)
                {
                    y = screen.Top;
                }
            }
            else
            {
                // Below-owner placement: a popup at least as wide as the owner aligns left edges;
                // a narrower one aligns right edges. Owner 100..300 with width 150 gives x = 150.
                // If the popup doesn't fit below, it flips above the owner; if it is also too tall
                // for that, it is pinned to the screen bottom.
                if (width >= ownerRect.Width)
                {
                    x = ownerRect.X;
                }
                else
                {
                    x = ownerRect.Right - width;
                }
                if (x + width > screen.Right)
                {
                    x = screen.Right - width;
                }
                if (x < screen.Left)
                {
                    x = screen.Left;
                }
                y = ownerRect.Bottom;
                if (y + height > screen.Bottom)
                {
                    y = ownerRect.Top - height;
                    if (y < screen.Top)
                    {
                        y = screen.Bottom - height;
                    }
                }
            }
        }

        private void _OnViewSizeChanged(object sender, EventArgs e)
        {
            // The repositioning flag drops size changes made by OnVisibleChanged's own layout, and
            // any reentrant call caused by SetBounds below.
            if (!IsRepositioning())
            {
                SetRepositioning(true);

                // The current top-left is kept and only the size follows the view. The popup is
                // pushed left or up just enough to stay in the working area, but never past its
                // left or top edge.
                int left = Bounds.X, top = Bounds.Y, width = _view.Width, height = _view.Height;

                if (HasCustomBorder() || GetBackgroundImage() != null)
                {
                    width += 2 + 2;
                    height += 2 + 2;
                }

                Rectangle screen = Screen.FromControl(GetAnchorControl()).WorkingArea;
                if (left + width > screen.Right)
                {
                    left = screen.Right - width;
                    if (left < screen.Left)
                    {
                        left = screen.Left;
                    }
                }
                if (top + height > screen.Bottom)
                {
                    top = screen.Bottom - height;
                    if (top < screen.Top)
                    {
                        top = screen.Top;
                    }
                }
                SetBounds(left, top, width, height);

                // The size may have changed, so the rounded region is rebuilt as well.
                UpdateRegion();
                SetRepositioning(false);
            }
        }

        protected virtual Control GetAnchorControl()
        {
            // GetParentForm, and through it the whole popup chain, is defined by this control's
            // form.
            return manager.GetHostControl();
        }

        protected virtual void NotifyOpened()
        {
            manager.OnDropDownOpened();
        }

        protected virtual void ApplyElement(Element element)
        {
            manager.HandleChildElement(element);
        }

        protected virtual void NotifyClosed()
        {
            manager.OnDropDownClosed();
        }

        protected virtual void NotifyClosing()
        {
            // Reached from OnVisibleChanged whenever the popup is hidden.
            manager.EndPopup();
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // CS_DROPSHADOW is added only when the shadow flag is set and
                // InputUtil.IsWinXPOrBetter holds. WS_EX_TOOLWINDOW keeps the popup off the
                // taskbar and out of Alt+Tab.
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_SAVEBITS;
                if (InputUtil.IsWinXPOrBetter && this.HasShadow())
                    cp.ClassStyle |= CS_DROPSHADOW;
                cp.Style |= WS_CLIPSIBLINGS;
                // When the child-window flag is clear, the window is created with WS_CHILD and
                // WS_EX_NOACTIVATE, so clicking it does not activate it. Child-window popups omit
                // NOACTIVATE and can take keyboard focus. Without user32 no SetParent takes a
                // WS_CHILD window out of the hidden parent the window system gives it, so there
                // the popup is a top-level window.
                if (!IsChildWindow())
                {
                    cp.Style |= (NativeMethods.HasUser32() ? WS_CHILD : 0) | WS_CLIPCHILDREN;
                    cp.ExStyle |= WS_EX_NOACTIVATE;
                }

                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            // Detaches the new window from any parent window, so it is positioned in screen
            // coordinates like a top-level window.
            NativeMethods.SetParent(this.Handle, IntPtr.Zero);

            if (IsChildWindow())
            {
                // Child-window popups get a WM_SETFOCUS sent straight to the default window
                // procedure, bypassing this class's WndProc.
                Message msg = Message.Create(this.Handle, WM_SETFOCUS, IntPtr.Zero, IntPtr.Zero);
                base.DefWndProc(ref msg);
            }
            else
            {
                this.Parent = null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // With a custom border, the whole client is cleared and a 1-pixel frame is drawn at
            // Width - 1 and Height - 1, so its right and bottom lines fall inside the client.
            // Otherwise any background image is tile-stretched over the client.
            if (HasCustomBorder())
            {
                InputStyle style = this.GetOwner().GetInputStyle();
                e.Graphics.Clear(InputUtil.MakeOpaque(style.ColorSet[StyleColor.DropDownBackground]));
                System.Drawing.Pen pen = new System.Drawing.Pen(style.ColorSet[StyleColor.DropDownBorder]);
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                pen.Dispose();
            }
            else
            {
                Image image = this.GetBackgroundImage();
                if (image != null)
                {
                    InputUtil.TileStretchImage(e.Graphics, image, 0, 0, this.Width, this.Height);
                }
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Hiding only notifies closing. Showing lays the popup out from the owner element's
            // screen rectangle.
            if (!this.Visible)
            {
                NotifyClosing();
                return;
            }

            // The anchor control is cast to XView and used without a null check, so popups must be
            // anchored to an XView.
            XView view = GetAnchorControl() as XView;
            Rectangle r = view.GetElementBounds(manager.GetElement());
            r = view.RectangleToScreen(r);

            int nx = 0, ny = 0, nwidth = 0, nheight = 0;
            // Set while the popup and view bounds change, so _OnViewSizeChanged ignores the
            // resulting size events.
            SetRepositioning(true);
            {
                if (!TryCustomLayout(ref nx, ref ny, ref nwidth, ref nheight, r))
                {
                    Element elem = GetContentView().Element;
                    // The element is painted once into the view's graphics before its width and
                    // height are read, and those sizes feed PlacePopup.
                    using(Graphics g = GetContentView().CreateGraphics())
                    {
                        elem.OnPaint(g);
                    }

                    nwidth = elem.GetWidth();
                    nheight = elem.GetHeight();
                    this.PlacePopup(ref nx, ref ny, ref nwidth, ref nheight, r);
                }
                this.SetBounds(nx, ny, nwidth, nheight);

                // The view is inset to match the border PlacePopup added. For example, a 100x50
                // content area gives a 104x54 popup with the view at (2,2), sized 100x50.
                if (HasCustomBorder() || GetBackgroundImage() != null)
                {
                    GetContentView().SetBounds(2,2, nwidth - 2 - 2, nheight - 2 - 2);
                }
                else
                {
                    GetContentView().SetBounds(0, 0, nwidth, nheight);
                }

                this.UpdateRegion();
            }
            SetRepositioning(false);
            // Refreshing and NotifyOpened happen only after the repositioning flag is cleared, so
            // size changes they trigger are handled normally.
            GetContentView().Invalidate();
            NotifyOpened();
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            // WM_CANCELMODE closes the whole popup chain.
            if (msg == WM_CANCELMODE)
            {
                CloseAll();
            }
            else if (msg == WM_SYSCOMMAND)
            {
                int command = m.WParam.ToInt32();
                if (command == SC_CLOSE || command == SC_KEYMENU)
                {
                    // SC_CLOSE is forwarded to the root form, so a close command on the popup
                    // closes the owning window. SC_KEYMENU is swallowed. Both return zero without
                    // default processing.
                    if (command == SC_CLOSE)
                    {
                        Form rootForm = GetRootForm();
                        if (rootForm != null)
                        {
                            NativeMethods.SendMessage(rootForm.Handle, m.Msg, m.WParam, IntPtr.Zero);
                        }
                    }
                    m.Result = IntPtr.Zero;
                    return;
                }
            }

            base.WndProc(ref m);

            switch(m.Msg)
            {
                // After default processing, mouse activation is refused and every point reports as
                // client area. Clicks therefore never activate the popup or start a caption or
                // border drag.
                case WM_MOUSEACTIVATE:
                    m.Result = new IntPtr(MA_NOACTIVATE);
                    return;

                case WM_NCHITTEST:
                    m.Result = new IntPtr(HTCLIENT);
                    return;
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // Losing activation closes the whole chain, unless a close is already running or the
            // newly active form is another popup or this chain's root form.
            if (!IsClosing())
            {
                Form form = Form.ActiveForm;
                if (!(form is ActivePopupTracker) &&
                    !object.ReferenceEquals(form, this.GetRootForm()))
                {
                    CloseAll();
                }
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled)
            {
                // Enter
                if (e.KeyChar == '\r' && !IsEnterSuppressed())
                {
                    e.Handled = true;
                    this.CloseWithResult(null, true, false);
                }

                // Escape
                if (e.KeyChar == 27 && !IsEscapeSuppressed())
                {
                    e.Handled = true;
                    this.CloseInternal(false);
                }
            }
        }

        internal void ShowPopup()
        {
            // If a different popup is active, SetActiveForm closes popups up to this popup's owner
            // form before this one opens.
            Form ownerForm = this.GetParentForm();
            if (_activePopup != null && _activePopup != ownerForm)
            {
                _activePopup.SetActiveForm(ownerForm);
            }

            ActivePopupTracker parent = ownerForm as ActivePopupTracker;
            // A parent popup records this one as its child and gives up the message filter, which
            // _ActivatePopup below hands to this popup.
            if (parent != null)
            {
                parent._deferredActivatedPopup = this;
                if (parent == _activePopup)
                {
                    parent._RemoveOwnEvents();
                }
            }
            else if (ownerForm != null && ownerForm.TopMost)
            {
                // A topmost non-popup owner is made non-topmost while the popup is open; Close
                // restores it.
                SetOwnerTopMostSuspended(true);
                _deferredActivatedForm = ownerForm;
                ownerForm.TopMost = false;
            }

            // DialogResult is reset, because PreFilterMessage treats any other value as a request
            // to close. Visible = true runs the layout in OnVisibleChanged before the popup is
            // activated. Showing may move the focus into the popup (without user32 it always
            // does), so the chain is marked focus-saved meanwhile and the owner keeps it open.
            DialogResult = DialogResult.None;
            // Without user32 the popup is a top-level window; as an owned one the window manager
            // keeps it above the form it opens from.
            if (!NativeMethods.HasUser32())
                Owner = ownerForm;
            this.MarkFocusablePopupStack();
            Visible = true;
            this.UnMarkFocusablePopupStack();
            _ActivatePopup();
            TopMost = true;
        }

        internal void CloseKeepingState()
        {
            // Closes only this popup. The keep-open flag decides whether the owner applies the
            // (null) element or is told the popup closed.
            CloseInternal(this.IsKeepOpen());
        }

        internal void CloseInternal(bool activateOwner)
        {
            // IsSuppressed is raised on the owner for the whole close.
            manager.IsSuppressed = true;
            Form ownerForm = this.GetParentForm();
            ActivePopupTracker parentPopup = ownerForm as ActivePopupTracker;
            ActivePopupTracker deactivatedPopupForm = null;
            // Focus moves to the owner form first, unless that owner is a popup without the
            // child-window flag. In that case the parent's chain is marked focus-saved while this
            // popup hides.
            if (ownerForm != null && ownerForm.CanFocus &&
                (parentPopup == null || parentPopup.IsChildWindow()))
            {
                ownerForm.Focus();
            }
            else if (parentPopup != null && !parentPopup.IsChildWindow())
            {
                deactivatedPopupForm = parentPopup;
            }

            this.Close(null, activateOwner, deactivatedPopupForm);
            // Afterwards the parent popup regains the message filter, or, with no parent, the root
            // form is focused and drawn active.
            if (parentPopup != null)
            {
                parentPopup._deferredActivatedPopup = null;
                parentPopup._ActivatePopup();
            }
            else
            {
                this.ActivateForm(true);
            }

            manager.IsSuppressed = false;
        }

        private bool IsPopup(IntPtr handle)
        {
            // Reports whether a window belongs to the popup chain, which means the click or focus
            // change must not close everything. A zero handle returns false, and so does a window
            // of an unrelated WinForms form.
            bool result = false;

            if (handle != IntPtr.Zero)
            {
                Control c = Control.FromChildHandle(handle);
                if (c != null)
                {
                    Form testForm = c.FindForm();
                    if (object.ReferenceEquals(testForm, this))
                    {
                        result = true;
                    }
                    else if (testForm is ActivePopupTracker || object.ReferenceEquals(testForm, this.GetRootForm()))
                    {
                        if (!object.ReferenceEquals(testForm, this.GetFocusTarget()) ||
                            !object.ReferenceEquals(c, manager.GetAnchor()))
                        {
                            this.SetActiveForm(testForm);
                        }

                        result = true;
                    }
                }
                else
                {
                    // A handle that is not a WinForms control closes the whole chain. It still
                    // returns true, so the caller does not close the chain a second time.
                    CloseAll();
                    result = true;
                }
            }

            return result;
        }

        internal void ReleaseFocus()
        {
            // Closes this popup without moving focus or reactivating any parent or form.
            manager.IsSuppressed = true;
            this.Close(null, this.IsKeepOpen(), null);
            manager.IsSuppressed = false;
        }

        internal void CloseAll()
        {
            // Closes this popup and every parent popup up to the root form, clearing each parent's
            // child link. Each popup's own keep-open flag chooses between applying and notifying.
            // No form is refocused afterwards.
            ActivePopupTracker popup = this;
            while (true)
            {
                popup.Close(null, popup.IsKeepOpen(), null);
                popup = popup.GetParentForm() as ActivePopupTracker;
                if (popup == null)
                {
                    break;
                }
                popup._deferredActivatedPopup = null;
            }
        }

        private void SetActiveForm(Form testForm)
        {
            Form actualForm = this.GetRootForm();

            // The root form is focused first, with the chain marked focus-saved during the focus
            // change.
            if ((actualForm != null) && actualForm.CanFocus)
            {
                this.MarkFocusablePopupStack();
                actualForm.Focus();
                this.UnMarkFocusablePopupStack();
            }

            // Closes this popup and its ancestors until the next parent is testForm or one of
            // testForm's ancestors; that parent survives. For a root←A←B←C chain with this = C and
            // testForm = A, C and B close and A is reactivated. When testForm is the root form,
            // every popup closes.
            ActivePopupTracker popup = this;
            bool found;            
            do
            {
                found = false;
                popup.Close(null, popup.IsKeepOpen(), null);
                popup = popup.GetParentForm() as ActivePopupTracker;
                if (popup != null)
                {
                    popup._deferredActivatedPopup = null;
                    ActivePopupTracker test = testForm as ActivePopupTracker;
                    while (test != null)
                    {
                        if (object.ReferenceEquals(popup, test))
                        {
                            found = true;
                            break;
                        }
                        test = test.GetParentForm() as ActivePopupTracker;
                    }
                }
                else
                {
                    found = true;
                }
            } while (!found);

            // A null testForm leaves nothing reactivated.
            if (testForm != null)
            {
                if (popup == null)
                {
                    this.ActivateForm(true);
                }
                else
                {
                    popup._ActivatePopup();
                }
            }
        }

        private void Close(Element selectedElement, bool activateOwner, ActivePopupTracker deactivatedPopup)
        {
            // The closing flag stops reentrant closes, such as OnDeactivate or nested chain walks
            // reaching a popup that is already closing.
            if (IsClosing())
            {
                return;
            }

            SetClosing(true);

            // Any child popup is closed before this one, so children never outlive their parent.
            if (_deferredActivatedPopup != null)
            {
                _deferredActivatedPopup.Close(null, _deferredActivatedPopup.IsKeepOpen(), null);
                _deferredActivatedPopup = null;
            }
            
            if (object.ReferenceEquals(_activePopup, this))
            {
                this._RemoveOwnEvents();
            }

            // Hiding runs OnVisibleChanged and so NotifyClosing. When a deactivated popup is
            // given, its chain is marked focus-saved while the window hides.
            if (deactivatedPopup == null)
            {
                this.Visible = false;
            }
            else
            {
                deactivatedPopup.MarkFocusablePopupStack();
                this.Visible = false;
                deactivatedPopup.UnMarkFocusablePopupStack();
            }

            if (IsOwnerTopMostSuspended())
            {
                // TopMost is restored only if the owner's handle still exists.
                if (_deferredActivatedForm.IsHandleCreated)
                {
                    _deferredActivatedForm.TopMost = true;
                }

                _deferredActivatedForm = null;
                SetOwnerTopMostSuspended(false);
            }

            // With activateOwner the owner applies the selected element, which may be null;
            // otherwise it only gets the closed notification.
            if (activateOwner)
            {
                ApplyElement(selectedElement);
            }
            else
            {
                NotifyClosed();
            }

            // Once the manager reports the drop-down as no longer visible, the view is detached
            // from the items and the drop-down is closed.
            if (!manager.DropDownVisible)
            {
                _view.Element = null;
                manager.CloseDropDown();
            }

            SetClosing(false);
        }

        internal void Close(Element selectedElement)
        {
            // Choosing an element, or having keep-open set, means closing applies the result to
            // the owner.
            CloseWithResult(selectedElement, selectedElement != null || IsKeepOpen(), false);
        }

        internal void CloseWithResult(Element selectedElement, bool activateOwner, bool forceClose)
        {
            // A locked popup ignores closes unless forceClose is set, as it is from
            // PreFilterMessage.
            if (!forceClose && IsLocked())
                return;

            Form rootForm = this.GetRootForm();
            if (rootForm != null && rootForm.CanFocus)
            {
                this.MarkFocusablePopupStack();
                rootForm.Focus();
                this.UnMarkFocusablePopupStack();
            }

            // Only the first popup gets selectedElement and activateOwner; parents use null and
            // their own keep-open flag. The walk stops at the first locked parent, which stays
            // open and is reactivated. For a root←A(locked)←B←C chain with this = C, C and B close
            // and A becomes active.
            ActivePopupTracker popup = this;
            do
            {
                popup.Close(selectedElement, activateOwner, null);
                selectedElement = null;
                popup = popup.GetParentForm() as ActivePopupTracker;
                if (popup == null)
                {
                    break;
                }
                activateOwner = popup.IsKeepOpen();
                popup._deferredActivatedPopup = null;
            } while (!popup.IsLocked());

            if (popup == null)
            {
                this.ActivateForm(true);
            }
            else
            {
                popup._ActivatePopup();
            }
        }

        internal void UpdateRegion()
        {
            // UpdateBounds syncs the cached size first. The region is rebuilt only when width or
            // height changed since the last build.
            this.UpdateBounds();

            if (this.IsRoundedRegion())
            {
                int nWidth = this.Width, nHeight = this.Height;
                if (nWidth != _prevContentWidth || nHeight != _prevContentHeight)
                {
                    _prevContentWidth = nWidth;
                    _prevContentHeight = nHeight;
                    Region = InputUtil.CreatePopupRegion(nWidth, nHeight);
                }
            }
        }

        private void MarkFocusablePopupStack()
        {
            // Sets focus-saved on this popup and every parent popup. The continue jumps to the
            // loop condition, so already-marked popups are still passed, and they are recorded so
            // the unmark keeps them marked.
            _markedPopups = new ArrayList();
            ActivePopupTracker popup = this;
            do
            {
                if (popup.IsFocusSaved())
                {
                    _markedPopups.Add(popup);
                    continue;
                }

                popup.SetFocusSaved(true);
            } while ((popup = popup.GetParentForm() as ActivePopupTracker) != null);
        }

        private void UnMarkFocusablePopupStack()
        {
            // Must follow MarkFocusablePopupStack on the same popup, since it reads the list that
            // call built. Only flags that call set are cleared, and disposed popups are skipped.
            ActivePopupTracker popup = this;
            do
            {
                if (!_markedPopups.Contains(popup) && !popup.IsDisposed)
                {
                    popup.SetFocusSaved(false);
                }
            } while ((popup = popup.GetParentForm() as ActivePopupTracker) != null);
            _markedPopups = null;
        }

        private void _ActivatePopup()
        {
            // Takes the message filter, brings the popup forward and draws the root form's caption
            // as active without focusing it. Child-window popups also move keyboard focus into the
            // view.
            this._AddOwnEvents();
            this.BringToFront();
            this.ActivateForm(false);
            if (this.IsChildWindow() && _view.CanFocus)
            {
                this.MarkFocusablePopupStack();
                _view.Focus();
                this.UnMarkFocusablePopupStack();
            }
        }

        private void ActivateForm(bool forceActivateForm)
        {
            Form form = this.GetRootForm();
            if (form != null)
            {
                // WM_NCACTIVATE with wParam 1 makes the root form draw its caption as active even
                // while the popup is on top.
                if (System.Windows.Forms.Form.ActiveForm != form)
                    NativeMethods.SendMessage(form.Handle, WM_NCACTIVATE, new IntPtr(1), IntPtr.Zero);

                if (forceActivateForm && form.CanFocus)
                {
                    this.MarkFocusablePopupStack();
                    form.Focus();
                    this.UnMarkFocusablePopupStack();
                }

                // Forms with AllowTransparency are invalidated so they repaint after the
                // activation change.
                if (form.AllowTransparency)
                    form.Invalidate();
            }
        }

        internal Form GetRootForm()
        {
            // Follows the anchor forms up through every popup to the first non-popup form. Returns
            // null when a popup has no anchor control.
            Form form = this.GetParentForm();
            while (form is ActivePopupTracker)
            {
                form = ((ActivePopupTracker)form).GetParentForm();
            }
            return form;
        }

        internal Form GetFocusTarget()
        {
            // Climbs past popups that lack the child-window flag and returns the first
            // child-window popup or non-popup form. From B in a root←A(child)←B chain, this
            // returns A.
            Form f = this;
            do
            {
                ActivePopupTracker p = f as ActivePopupTracker;
                if (p == null || p.IsChildWindow()) break;

                f = p.GetParentForm();
            } while (f != null);
            return f;
        }

        internal Form GetParentForm()
        {
            // Returns the form that contains the anchor control, or null when there is none.
            Control ownerControl = this.GetAnchorControl();
            if (ownerControl == null)
            {
                return null;
            }
            return ownerControl.FindForm();
        }

        private void _AddOwnEvents()
        {
            // Every call is paired with _RemoveOwnEvents, which Close, Dispose and ShowPopup call
            // for the current active popup.
            Application.AddMessageFilter(this);
            _activePopup = this;
        }

        /// <summary>
        /// Removes the message filter registered by _AddOwnEvents.
        /// </summary>
        private void _RemoveOwnEvents()
        {
            Application.RemoveMessageFilter(this);
            // The shared slot is cleared whichever popup holds it, so callers first check that
            // this popup is the active one.
            _activePopup = null;
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, Unrestricted = true)]
        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            // Always returns false, so every message is still dispatched normally; the filter only
            // watches messages and closes popups in response.
            bool found = false;
            if (m.Msg == WM_PAINT)
            {
                // On any paint message, the popup checks whether keyboard focus has left the
                // focus-target form. If it has, IsPopup on the focused window may close part or
                // all of the chain.
                Form owner = this.GetFocusTarget();
                IntPtr focusedControl = NativeMethods.GetFocus();

                if (owner == null || !NativeMethods.IsChild(owner.Handle, focusedControl))
                {
                    this.IsPopup(focusedControl);
                }
            }
            else if (m.Msg == WM_LBUTTONDOWN ||
                     m.Msg == WM_LBUTTONDBLCLK ||
                     m.Msg == WM_RBUTTONDOWN ||
                     m.Msg == WM_NCLBUTTONDOWN ||
                     m.Msg == WM_NCLBUTTONDBLCLK)
            {
                // A mouse press outside the chain closes every popup, unless the clicked window's
                // root has both the topmost and tool-window extended styles.
                found = this.IsPopup(m.HWnd);
                if (!found)
                {
                    IntPtr parent = NativeMethods.GetAncestor(m.HWnd, GA_ROOT);
                    int styles = NativeMethods.GetWindowLong(parent, GWL_EXSTYLE);
                    bool isTopMost = (styles & WS_EX_TOPMOST) == WS_EX_TOPMOST;
                    bool isToolWindow = (styles & WS_EX_TOOLWINDOW) == WS_EX_TOOLWINDOW;
                    if (!isTopMost || !isToolWindow)
                    {
                        this.CloseAll();
                        found = true;
                    }
                }
            }

            // A DialogResult set by other code closes the chain on the next unclaimed message,
            // even if the popup is locked. OK and Yes count as accepting the result.
            if (!found && DialogResult != DialogResult.None)
            {
                this.CloseWithResult(null, DialogResult == DialogResult.OK || DialogResult == DialogResult.Yes, true);
            }
            return false;
        }
    }
}
