using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Overlay.Framework
{
	/// <summary>
	/// The control that hosts one element tree: it lays the tree out in its client area, paints
	/// it, and routes mouse, focus and keyboard input to the elements.
	/// </summary>
	[ToolboxItem(false)]
	public class XView : Control
	{
		private readonly HostElement _host;
		private Element _element;
		private Element _focusedElement;
		private Element _hotElement;
		private Element _pressedElement;
		private Point _scrollPosition;
		private Size _scrollSize;
		private ScrollBars _scrollBars;
		private bool _scrollTrack = true;
		private BorderStyle _borderStyle = BorderStyle.None;
		private TextRenderingHint _textRenderingHint = TextRenderingHint.SystemDefault;
		private bool _handleElementFocus;
		private AutoSizeElement _autoSizeElement = AutoSizeElement.None;
		private Timer _mouseMoveTimer;
		private VScrollBar _vScrollBar;
		private HScrollBar _hScrollBar;

		public XView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			_host = new HostElement(this);
		}

		// the root element shown by the view
		internal Element Element
		{
			get { return _element; }
			set
			{
				if (_element == value)
				{
					return;
				}
				_focusedElement = null;
				_hotElement = null;
				_pressedElement = null;
				_host.GetChildren().Clear();
				_element = value;
				if (_element != null)
				{
					_host.GetChildren().Add(_element);
				}
				PerformElementLayout();
				Invalidate();
			}
		}

		internal Element FocusedElement
		{
			get { return _focusedElement; }
			set
			{
				if (_focusedElement == value)
				{
					return;
				}
				Element old = _focusedElement;
				if (old != null)
				{
					// focus leaving an element validates it first; a cancel keeps the focus there
					CancelEventArgs validating = new CancelEventArgs();
					old.OnValidating(validating);
					if (validating.Cancel)
					{
						return;
					}
					old.OnValidated(EventArgs.Empty);
				}
				_focusedElement = value;
				if (old != null)
				{
					// while the view has the focus, the element losing it is deactivated too
					if (Focused)
					{
						old.OnDeactivated(EventArgs.Empty);
					}
					old.OnLeave(EventArgs.Empty);
					old.Invalidate();
				}
				if (value != null)
				{
					// entering may hand the focus on to a hosted control (a text field's box);
					// an element that leaves it with the view is activated as on the view's GotFocus
					value.OnEnter(EventArgs.Empty);
					if (Focused && _focusedElement == value)
					{
						value.OnActivated(EventArgs.Empty);
					}
					value.Invalidate();
				}
			}
		}

		// how the root element follows the client size: First not at all, Second its width,
		// Third its height, Fourth both
		internal AutoSizeElement AutoSizeElement
		{
			get { return _autoSizeElement; }
			set
			{
				if (_autoSizeElement != value)
				{
					_autoSizeElement = value;
					PerformElementLayout();
					Invalidate();
				}
			}
		}

		// when set, the view moves focus between focusable elements itself (Tab, arrows)
		internal bool HandleElementFocus
		{
			get { return _handleElementFocus; }
			set { _handleElementFocus = value; }
		}

		[Browsable(false)]
		public virtual Point ScrollPosition
		{
			get { return _scrollPosition; }
			set
			{
				Point pos = ClampScroll(value);
				if (pos != _scrollPosition)
				{
					_scrollPosition = pos;
					UpdateScrollBars();
					Invalidate();
				}
			}
		}

		[Browsable(false)]
		public virtual Size ScrollSize
		{
			get { return _scrollSize; }
			set
			{
				_scrollSize = value;
				_scrollPosition = ClampScroll(_scrollPosition);
				UpdateScrollBars();
				Invalidate();
			}
		}

		[DefaultValue(ScrollBars.None)]
		public virtual ScrollBars ScrollBars
		{
			get { return _scrollBars; }
			set
			{
				if (_scrollBars != value)
				{
					_scrollBars = value;
					PerformElementLayout();
					Invalidate();
				}
			}
		}

		[DefaultValue(true)]
		public virtual bool ScrollTrack
		{
			get { return _scrollTrack; }
			set { _scrollTrack = value; }
		}

		[DefaultValue(BorderStyle.None)]
		public virtual BorderStyle BorderStyle
		{
			get { return _borderStyle; }
			set
			{
				if (_borderStyle != value)
				{
					_borderStyle = value;
					UpdateStyles();
					Invalidate();
				}
			}
		}

		[DefaultValue(TextRenderingHint.SystemDefault)]
		public TextRenderingHint TextRenderingHint
		{
			get { return _textRenderingHint; }
			set
			{
				if (_textRenderingHint != value)
				{
					_textRenderingHint = value;
					Invalidate();
				}
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (_borderStyle == BorderStyle.FixedSingle)
				{
					cp.Style |= 0x00800000; // WS_BORDER
				}
				else if (_borderStyle == BorderStyle.Fixed3D)
				{
					cp.ExStyle |= 0x00000200; // WS_EX_CLIENTEDGE
				}
				return cp;
			}
		}

		// marks the area of an element for repainting
		internal void Invalidate(Element element)
		{
			if (element == null || element == _host || element == _element)
			{
				Invalidate();
				return;
			}
			Rectangle rc = GetElementBounds(element);
			if (rc.Width > 0 && rc.Height > 0)
			{
				rc.Inflate(1, 1);
				Invalidate(rc);
			}
			else
			{
				Invalidate();
			}
		}

		// bounds of an element in client coordinates of the view
		internal Rectangle GetElementBounds(Element element)
		{
			if (element == null || !element.IsWithinElement(_host))
			{
				return Rectangle.Empty;
			}
			Rectangle rc = element.GetBoundsRelativeTo(null);
			rc.Offset(-_scrollPosition.X, -_scrollPosition.Y);
			return rc;
		}

		// bounds of an element as a child window would need them, optionally clipped to the
		// client areas of its ancestors and to the view
		internal Rectangle GetHwndRectangle(Element element, bool clip, bool intersect)
		{
			if (element == null || !element.IsWithinElement(_host))
			{
				return Rectangle.Empty;
			}
			Rectangle rc = element.ComputeBoundsRelativeTo(null, clip, intersect);
			rc.Offset(-_scrollPosition.X, -_scrollPosition.Y);
			if (intersect)
			{
				rc.Intersect(GetViewRectangle());
			}
			return rc;
		}

		// gives the focus to the element (the view takes the focus first unless a control hosted
		// in the element has it); true when it has it
		internal bool IsInView(Element element)
		{
			if (element == null || !element.CanReceiveFocus())
			{
				return false;
			}
			if (!Focused && !HostsFocus(element))
			{
				Focus();
			}
			FocusedElement = element;
			return (Focused || HostsFocus(element)) && _focusedElement == element;
		}

		// true when a control hosted in the element, or in an element inside it, has the focus
		private static bool HostsFocus(Element element)
		{
			ControlOverlay overlay = element as ControlOverlay;
			if (overlay != null && overlay.GetHostedControl() != null && overlay.GetHostedControl().ContainsFocus)
			{
				return true;
			}
			if (element.GetChildren() != null)
			{
				foreach (Element child in element.GetChildren())
				{
					if (child != null && HostsFocus(child))
					{
						return true;
					}
				}
			}
			return false;
		}

		// the client area less the shown scroll bars
		private Rectangle GetViewRectangle()
		{
			Rectangle rc = ClientRectangle;
			if (_vScrollBar != null && _vScrollBar.Visible)
			{
				rc.Width -= _vScrollBar.Width;
			}
			if (_hScrollBar != null && _hScrollBar.Visible)
			{
				rc.Height -= _hScrollBar.Height;
			}
			return rc;
		}

		// shows a scroll bar where ScrollBars allows one and the content is larger than the view
		private void UpdateScrollBars()
		{
			bool vertical = (_scrollBars & ScrollBars.Vertical) != 0 && _scrollSize.Height > ClientSize.Height;
			bool horizontal = (_scrollBars & ScrollBars.Horizontal) != 0 && _scrollSize.Width > ClientSize.Width - (vertical ? SystemInformation.VerticalScrollBarWidth : 0);
			if (!vertical && horizontal)
			{
				vertical = (_scrollBars & ScrollBars.Vertical) != 0 && _scrollSize.Height > ClientSize.Height - SystemInformation.HorizontalScrollBarHeight;
			}
			if (vertical && _vScrollBar == null)
			{
				_vScrollBar = new VScrollBar();
				_vScrollBar.Scroll += new ScrollEventHandler(OnScrollBarScroll);
				Controls.Add(_vScrollBar);
			}
			if (horizontal && _hScrollBar == null)
			{
				_hScrollBar = new HScrollBar();
				_hScrollBar.Scroll += new ScrollEventHandler(OnScrollBarScroll);
				Controls.Add(_hScrollBar);
			}
			int barWidth = SystemInformation.VerticalScrollBarWidth;
			int barHeight = SystemInformation.HorizontalScrollBarHeight;
			if (_vScrollBar != null)
			{
				_vScrollBar.Visible = vertical;
				if (vertical)
				{
					int view = ClientSize.Height - (horizontal ? barHeight : 0);
					_vScrollBar.Bounds = new Rectangle(ClientSize.Width - barWidth, 0, barWidth, view);
					_vScrollBar.Maximum = Math.Max(0, _scrollSize.Height - 1);
					_vScrollBar.LargeChange = Math.Max(1, view);
					_vScrollBar.SmallChange = Math.Max(1, Font.Height);
					_vScrollBar.Value = Math.Min(_scrollPosition.Y, _vScrollBar.Maximum);
				}
			}
			if (_hScrollBar != null)
			{
				_hScrollBar.Visible = horizontal;
				if (horizontal)
				{
					int view = ClientSize.Width - (vertical ? barWidth : 0);
					_hScrollBar.Bounds = new Rectangle(0, ClientSize.Height - barHeight, view, barHeight);
					_hScrollBar.Maximum = Math.Max(0, _scrollSize.Width - 1);
					_hScrollBar.LargeChange = Math.Max(1, view);
					_hScrollBar.SmallChange = Math.Max(1, Font.Height);
					_hScrollBar.Value = Math.Min(_scrollPosition.X, _hScrollBar.Maximum);
				}
			}
		}

		// with ScrollTrack the content follows the thumb while it is dragged, otherwise it moves
		// when the thumb is released
		private void OnScrollBarScroll(object sender, ScrollEventArgs e)
		{
			if (!_scrollTrack && e.Type == ScrollEventType.ThumbTrack)
			{
				return;
			}
			if (sender == _vScrollBar)
			{
				ScrollPosition = new Point(_scrollPosition.X, e.NewValue);
			}
			else
			{
				ScrollPosition = new Point(e.NewValue, _scrollPosition.Y);
			}
		}

		// restarts the hover delay after the mouse moved over a hosted control
		internal void ResetMouseMoveTimer()
		{
			if (_mouseMoveTimer == null)
			{
				_mouseMoveTimer = new Timer();
				_mouseMoveTimer.Tick += new EventHandler(OnMouseMoveTimer);
			}
			_mouseMoveTimer.Stop();
			_mouseMoveTimer.Interval = Math.Max(1, SystemInformation.MouseHoverTime);
			_mouseMoveTimer.Start();
		}

		// asked by hosted controls: while the view handles element focus, Tab is not an input
		// key of theirs but moves focus through ProcessDialogKey
		internal bool IsInputKey(Control control, Keys keyData)
		{
			return !_handleElementFocus || (keyData & ~Keys.Shift) != Keys.Tab;
		}

		// the element that has the mouse captured (pressed), and the element under the mouse
		internal Element CapturedElement
		{
			get { return _pressedElement; }
			set { _pressedElement = value; }
		}

		internal Element HoveredElement
		{
			get { return _hotElement; }
		}

		private ToolTipController _toolTip;
		private bool _showToolTips;

		// the view's tooltip (texts of elements and hosted controls)
		internal ToolTipController ToolTip
		{
			get
			{
				if (_toolTip == null)
				{
					_toolTip = new ToolTipController();
				}
				return _toolTip;
			}
		}

		// whether elements and hosted controls show their tooltips
		internal bool ShowToolTips
		{
			get { return _showToolTips; }
			set { _showToolTips = value; }
		}

		protected override bool IsInputKey(Keys keyData)
		{
			if (_focusedElement != null && _focusedElement.IsInputKey(keyData))
			{
				return true;
			}
			return base.IsInputKey(keyData);
		}

		internal void PerformElementLayout()
		{
			if (_element == null || !IsHandleCreated)
			{
				return;
			}
			using (Graphics g = CreateGraphics())
			{
				PerformElementLayout(g);
			}
		}

		private void PerformElementLayout(Graphics g)
		{
			Size client = ClientSize;
			_host.SetBounds(new Rectangle(Point.Empty, client));
			if (_autoSizeElement == AutoSizeElement.Width || _autoSizeElement == AutoSizeElement.Both)
			{
				_element.SetWidth(client.Width);
			}
			if (_autoSizeElement == AutoSizeElement.Height || _autoSizeElement == AutoSizeElement.Both)
			{
				_element.SetHeight(client.Height);
			}
			_element.OnPaint(g);
			_host.SetDirty(false);
			Size content = _element.GetSize();
			content.Width += _element.GetX();
			content.Height += _element.GetY();
			_scrollSize = content;
			_scrollPosition = ClampScroll(_scrollPosition);
			UpdateScrollBars();
		}

		private Point ClampScroll(Point pos)
		{
			Size view = GetViewRectangle().Size;
			int maxX = Math.Max(0, _scrollSize.Width - view.Width);
			int maxY = Math.Max(0, _scrollSize.Height - view.Height);
			return new Point(Math.Max(0, Math.Min(pos.X, maxX)), Math.Max(0, Math.Min(pos.Y, maxY)));
		}

		protected virtual bool IsMouseInsideXView()
		{
			return GetViewRectangle().Contains(PointToClient(Control.MousePosition));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (_element != null)
			{
				Graphics g = e.Graphics;
				g.TextRenderingHint = _textRenderingHint;
				PerformElementLayout(g);
				ResetHostedControls(_element);
				Rectangle rc = _element.GetBounds();
				rc.Offset(-_scrollPosition.X, -_scrollPosition.Y);
				_element.Paint(g, rc);
			}
			base.OnPaint(e);
		}

		// the hosted controls follow their elements, also those not painted (scrolled out of
		// view, they leave the view)
		private static void ResetHostedControls(Element element)
		{
			IHostControl host = element as IHostControl;
			if (host != null)
			{
				host.Reset();
			}
			if (element.GetChildren() != null)
			{
				foreach (Element child in element.GetChildren())
				{
					if (child != null)
					{
						ResetHostedControls(child);
					}
				}
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			// a hosted control placed by its element (ControlOverlay) needs no new element layout
			// (laying the elements out again would place it again, and so on): bounds changes that
			// leave the view's own size as it was are skipped
			bool childBounds = levent.AffectedProperty == "Bounds" && levent.AffectedControl != this && ClientSize == _laidOutSize;
			if (_element != null && !childBounds)
			{
				_laidOutSize = ClientSize;
				_element.InvalidateLayout();
			}
		}

		private Size _laidOutSize;

		internal Element HitTest(Point pt)
		{
			if (_element == null)
			{
				return null;
			}
			pt.Offset(_scrollPosition);
			return _element.HitTest(pt);
		}

		private void SetHotElement(Element element, EventArgs e)
		{
			if (element == _hotElement)
			{
				return;
			}
			Element old = _hotElement;
			_hotElement = element;
			if (element != null && _showToolTips && _toolTip != null)
			{
				// another element is hovered: the tooltip of the last one goes
				_toolTip.Hide();
			}
			if (old != null)
			{
				old.OnMouseLeave(e);
				old.OnUnload(e);
			}
			if (_hotElement != null)
			{
				_hotElement.OnLoad(e);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			Element target = _pressedElement != null ? _pressedElement : HitTest(e.Location);
			if (_pressedElement == null)
			{
				SetHotElement(target, e);
			}
			if (target != null)
			{
				target.OnMouseMove(e);
			}
			ResetMouseMoveTimer();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (_mouseMoveTimer != null)
			{
				_mouseMoveTimer.Stop();
			}
			if (_pressedElement == null)
			{
				SetHotElement(null, e);
			}
		}

		private void OnMouseMoveTimer(object sender, EventArgs e)
		{
			_mouseMoveTimer.Stop();
			if (_hotElement != null && IsMouseInsideXView())
			{
				_hotElement.OnMouseHover(e);
				ShowElementToolTip();
			}
		}

		// the tooltip of the hovered element: the text of the nearest titled element (itself or a
		// parent), shown below the pointer
		private void ShowElementToolTip()
		{
			if (!ShowToolTips || Capture)
			{
				return;
			}
			for (Element element = _hotElement; element != null; element = element.GetParent())
			{
				ITitled titled = element as ITitled;
				string text = titled == null ? null : titled.GetToolTipText();
				if (!string.IsNullOrEmpty(text))
				{
					Point pt = PointToClient(Control.MousePosition);
					pt.Y += Cursor.Current == null ? 16 : Cursor.Current.Size.Height / 2 + 4;
					ToolTip.Show(text, this, pt);
					return;
				}
			}
		}

		// the press was the second of a double-click: its release raises no click
		private bool _doubleClickPress;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_doubleClickPress = e.Clicks > 1;
			Element target = HitTest(e.Location);
			SetHotElement(target, e);
			_pressedElement = target;
			if (target != null)
			{
				if (target.CanReceiveFocus())
				{
					if (!Focused)
					{
						Focus();
					}
					FocusedElement = target;
				}
				target.OnMouseDown(e);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// with no element holding the mouse, the release goes to the element under it
			Element target = _pressedElement != null ? _pressedElement : HitTest(e.Location);
			_pressedElement = null;
			if (target != null)
			{
				// the click goes first, while the element still shows as pressed
				if (target == HitTest(e.Location) && !_doubleClickPress)
				{
					target.OnMouseClick(e);
				}
				target.OnMouseUp(e);
			}
			SetHotElement(HitTest(e.Location), e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			for (Element element = HitTest(e.Location); element != null; element = element.GetParent())
			{
				if (element.OnMouseWheel(e))
				{
					return;
				}
			}
			if (_vScrollBar != null && _vScrollBar.Visible)
			{
				int lines = e.Delta * SystemInformation.MouseWheelScrollLines / 120;
				ScrollPosition = new Point(_scrollPosition.X, _scrollPosition.Y - lines * Font.Height);
			}
			base.OnMouseWheel(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (_focusedElement != null)
			{
				_focusedElement.OnActivated(e);
			}
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			if (_focusedElement != null)
			{
				_focusedElement.OnDeactivated(e);
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// a key the focused element handles is no dialog key: it goes on to the element's OnKeyDown
			if (_focusedElement != null && _focusedElement.OnProcessKey(keyData))
			{
				return false;
			}
			if (_handleElementFocus && (keyData & ~Keys.Shift) == Keys.Tab)
			{
				if (SelectNextElement((keyData & Keys.Shift) == 0, false))
				{
					return true;
				}
			}
			return base.ProcessDialogKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (_focusedElement != null && !e.Handled)
			{
				_focusedElement.OnKeyDown(e);
			}
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (_focusedElement != null && !e.Handled)
			{
				_focusedElement.OnKeyUp(e);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (_focusedElement != null && !e.Handled)
			{
				_focusedElement.OnKeyPress(e);
			}
		}

		// moves focus to the next (or previous) focusable element; wrap starts over at the ends
		private bool SelectNextElement(bool forward, bool wrap)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			CollectFocusable(_element, list);
			if (list.Count == 0)
			{
				return false;
			}
			int index = _focusedElement == null ? -1 : list.IndexOf(_focusedElement);
			int next = index < 0 ? (forward ? 0 : list.Count - 1) : index + (forward ? 1 : -1);
			if (next < 0 || next >= list.Count)
			{
				if (!wrap)
				{
					return false;
				}
				next = forward ? 0 : list.Count - 1;
			}
			if (!Focused)
			{
				// Tab pressed in a hosted control: the view takes the focus back first (unless the
				// element refuses to give it up)
				FocusedElement = null;
				if (_focusedElement != null)
				{
					return true;
				}
				Focus();
			}
			FocusedElement = (Element)list[next];
			return true;
		}

		private static void CollectFocusable(Element element, System.Collections.ArrayList list)
		{
			if (element == null || !element.IsVisible())
			{
				return;
			}
			if (element.CanReceiveFocus())
			{
				list.Add(element);
			}
			if (element.HasChildren())
			{
				foreach (Element child in element.GetChildren())
				{
					CollectFocusable(child, list);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _mouseMoveTimer != null)
			{
				_mouseMoveTimer.Dispose();
				_mouseMoveTimer = null;
			}
			if (disposing && _toolTip != null)
			{
				_toolTip.Dispose();
				_toolTip = null;
			}
			base.Dispose(disposing);
		}

		// The top of every hosted tree: Element.GetHostControl finds the view through it.
		private class HostElement : LayoutBase, ISite
		{
			private readonly XView _view;

			public HostElement(XView view)
			{
				_view = view;
			}

			IComponent ISite.Component
			{
				get { return _view; }
			}

			IContainer ISite.Container
			{
				get { return null; }
			}

			bool ISite.DesignMode
			{
				get { return false; }
			}

			string ISite.Name
			{
				get { return null; }
				set { }
			}

			object IServiceProvider.GetService(Type serviceType)
			{
				return null;
			}
		}
	}
}
