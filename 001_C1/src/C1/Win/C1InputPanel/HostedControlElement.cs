/*
 * Hosts any Windows Forms control inside an input element through a nested sizer overlay, which
 * GetColor creates and adds as the only child. HostedControl, SelectionStart and SelectionLength
 * delegate to that overlay: the first to its control, the others to its height and width. While
 * the element has focus, an application-wide message filter lets the parent XView decide on Tab
 * and Shift+Tab key-downs aimed at the control or its child windows. OnEnter installs the filter,
 * and OnLeave and OnInitialized remove it. OnStateChanged mirrors the enabled state onto the
 * control and raises a one-shot focus request on visibility changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Input element that hosts an arbitrary control.
	/// </summary>
	internal class HostedControlElement : InputElement
	{
		/// <summary>
		/// Created in GetColor, not the constructor, so it stays null until GetColor runs; every
		/// member but OnStateChanged dereferences it without a check.
		/// </summary>
		private ControlOverlay host;
		private TabKeyFilter tabFilter;
		/// <summary>
		/// Guards against adding the filter twice or removing one that was never added.
		/// </summary>
		private bool filterInstalled;
		/// <summary>
		/// Read-once flag; ConsumeFocusRequest returns true for it at most once per request.
		/// </summary>
		private bool focusRequested;

		internal HostedControlElement(InputControlHost owner)
			: base(owner)
		{
			tabFilter = new TabKeyFilter(this);
		}

		protected override void GetColor()
		{
			base.GetColor();

			host = new HostedControlSizer(this);
			this.GetChildren().Add(host);
		}

		/// <summary>
		/// Removes the filter first so no Tab message reaches the filter for a control that is
		/// about to be disposed, then detaches events, clears the overlay's control and unparents
		/// it before disposing.
		/// </summary>
		internal override void OnInitialized()
		{
			Control control = this.HostedControl;
			if (control != null)
			{
				this.RemoveFilter();
				this.Host.DetachControlEvents(control);
				this.HostedControl = null;
				control.Parent = null;
				control.Dispose();
			}
		}

		internal Control HostedControl
		{
			get
			{
				return host.GetHostedControl();
			}
			set
			{
				host.SetHostedControl(value);
			}
		}

		/// <summary>
		/// Returns the overlay height, or -1 when the height is fixed; for example, a non-fixed
		/// height of 24 gives 24. The setter writes the height even when it is fixed.
		/// </summary>
		internal override int SelectionStart()
		{
			if (!host.IsHeightFixed())
			{
				return host.GetHeight();
			}
			return -1;
		}

		internal override void SetSelectionStart(int value)
		{
			host.SetHeight(value);
		}

		internal override int SelectionLength()
		{
			if (!host.IsWidthFixed())
			{
				return host.GetWidth();
			}
			return -1;
		}

		internal override void SetSelectionLength(int value)
		{
			host.SetWidth(value);
		}

		internal override Element GetElement()
		{
			return host;
		}

		internal override void ApplyLayout(InputPanelStyleSet styles)
		{
			styles.GetInputStyle();
			StyleOverrides style = GetInputComponent().Style;
			this.SetStyle(style.ApplyLayout(this, styles.GetCoreStyle(XCoreStyles.SpreadContents)));
		}

		internal override void ApplyStyle(CoreStyleContext context)
		{
			StyleOverrides style = GetInputComponent().Style;
			this.SetStyle(style.ApplyToAllStyles(context.GetStyle(CoreStyles.OuterElement)));
			GetPadding();
		}

		protected override void OnStateChanged(StateFlags flags)
		{
			if (host != null)
			{
				// The branch runs only when the current enabled state differs from the Enabled bit
				// passed in flags; the same XOR test is used for Visible below.
				if (IsElementEnabled() ^ ((flags & StateFlags.Enabled) == StateFlags.Enabled))
				{
					this.SetControlEnabled(host.GetHostedControl(), IsElementEnabled());
				}
				if (IsVisible() ^ ((flags & StateFlags.Visible) == StateFlags.Visible))
				{
					focusRequested = true;
				}
			}
		}

		/// <summary>
		/// The control is focused before the base handler runs and the filter is installed
		/// afterwards.
		/// </summary>
		public override void OnEnter(EventArgs e)
		{
			this.HostedControl.Focus();
			base.OnEnter(e);
			this.InstallFilter();
		}

		public override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			this.RemoveFilter();
		}

		/// <summary>
		/// Both validation overrides are empty and do not call the base handlers.
		/// </summary>
		public override void OnValidating(CancelEventArgs e)
		{
		}

		public override void OnValidated(EventArgs e)
		{
		}

		internal bool ConsumeFocusRequest()
		{
			if (focusRequested)
			{
				focusRequested = false;
				return true;
			}
			return false;
		}

		private void InstallFilter()
		{
			if (!filterInstalled)
			{
				Application.AddMessageFilter(tabFilter);
				filterInstalled = true;
			}
		}

		private void RemoveFilter()
		{
			if (filterInstalled)
			{
				Application.RemoveMessageFilter(tabFilter);
				filterInstalled = false;
			}
		}

		private InputControlHost Host
		{
			get
			{
				return (InputControlHost)GetInputComponent();
			}
		}

        private class HostedControlSizer : ControlOverlay
        {
            private HostedControlElement _owner;

            internal HostedControlSizer(HostedControlElement owner)
            {
                _owner = owner;
            }

            public override void Owner()
            {
                if (GetHostedControl() != null)
                {
                    GetHostedControl().Enabled = IsEnabledInHierarchy();
                }
            }

            public override void OnLoad(EventArgs e)
            {
                this.RequestLayout(true);
            }

            /// <summary>
            /// Measures only on the first parenting of the control. The control's size is taken
            /// from its non-public DefaultSize property, read by reflection, and falls back to its
            /// current Size if either dimension is 0. Style insets are then added before the height
            /// and width are set.
            /// </summary>
            public override void PositionControl()
            {
                bool parentChanged = GetHostedControl().Parent == null;

                base.PositionControl();

                if (parentChanged && GetHostedControl().Parent != null)
                {
                    if (HasSizeFlags())
                    {
                        System.Drawing.Rectangle bounds = GetClientBounds();
                        bounds.Width = 0;
                        bounds.Height = 0;

                        PropertyInfo defaultSizeProperty = GetHostedControl().GetType().GetProperty("DefaultSize", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (defaultSizeProperty != null)
                        {
                            bounds.Size = (Size)defaultSizeProperty.GetValue(GetHostedControl(), new object[0]);
                        }
                        if (bounds.Width == 0 || bounds.Height == 0)
                        {
                            bounds.Size = GetHostedControl().Size;
                        }

                        bounds = GetEffectiveStyle().ApplyInsets(bounds);

                        SetHeight(bounds.Height);
                        SetWidth(bounds.Width);
                    }

                    if (_owner.HasFocus())
                    {
                        GetHostedControl().Focus();
                    }
                }
            }
        }

        private class TabKeyFilter : IMessageFilter
        {
            private const int WM_KEYDOWN = 0x100;
            private const int VK_TAB = 0x09;

            private HostedControlElement host;

            public TabKeyFilter(HostedControlElement owner)
            {
                host = owner;
            }

            /// <summary>
            /// Returns true, which swallows the message, only for a Tab key-down with no modifier
            /// or with Shift alone, sent to the control or a descendant window, when the parent
            /// XView handles element focus and its IsInputKey agrees; Ctrl+Tab and all other
            /// messages pass through.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_KEYDOWN)
                {
                    if (m.WParam.ToInt32() == VK_TAB)
                    {
                        Control control = host.HostedControl;
                        // Checked before reading Handle, because reading Control.Handle would
                        // create the window.
                        if (control.IsHandleCreated)
                        {
                            System.IntPtr window = m.HWnd;
                            System.IntPtr controlHandle = control.Handle;
                            //
                            // Find whether this is the child window.
                            //
                            while (window != controlHandle && window != System.IntPtr.Zero)
                            {
                                // Walks up the native parent chain until it reaches the control's
                                // handle or the top.
                                window = NativeMethods.GetParent(window);
                            }
                            if (window == controlHandle)
                            {
                                XView view = control.Parent as XView;
                                if (view != null && view.HandleElementFocus)
                                {
                                    Keys modifiers = Control.ModifierKeys;
                                    if (modifiers == Keys.None)
                                    {
                                        return view.IsInputKey(control, Keys.Tab);
                                    }
                                    else if (modifiers == Keys.Shift)
                                    {
                                        return view.IsInputKey(control, Keys.Tab | Keys.Shift);
                                    }
                                }
                            }
                        }
                    }
                }

                return false;
            }
        }
	}
}//end namespace C1.Win.C1InputPanel
