/*
 * Scrolling and tab elements for an element tree that paints itself. ScrollPanel holds one content
 * child and shifts it by an Offset kept between zero and a negative limit; that limit is worked
 * out again on each paint from the client size and the child size. ScrollStrip puts a ScrollPanel
 * between two repeat buttons that move that offset in fixed steps. ScrollBar splits its length
 * into five children (arrow, track, thumb, track, arrow) sized from Minimum, Maximum and Value,
 * and changes Value when parts are clicked or the thumb is dragged. TabStrip keeps TabItem headers
 * in one child and their content in another, and TabItem asks its TabStrip to show only the
 * selected tab's content.
 */
namespace Overlay.Framework {
	#region ContentView

	/// <summary>
	/// Container for a single content element that is shifted by Offset. The allowed range comes
	/// from the last OnPaint, so an offset set before the first paint is clamped against a zero
	/// limit and stays at zero.
	/// </summary>
	internal class ScrollPanel : LayoutBase {
		public ScrollPanel(BoxStyle owner) : base(owner) {
		} // ScrollPanel

		public ScrollPanel() : this(null) {} // ScrollPanel

		// whether scrolling moves the content in small steps (kept for the host; the offset is
		// set at once)
		public bool SmoothScrolling { get; set; }

		#region position

		/// <summary>
		/// Content position relative to upper left corner of content area.
		/// </summary>
		public System.Drawing.Point Offset {
			get {
				return _pos;
			}
			set {
				// Clamps each axis to the range [_minPos, 0]. Zero shows the content's top-left
				// edge, and the most negative value shows its far edge. For example, with _minPos
				// (-50,-200), a value of (10,-300) becomes (0,-200).
				value.X = System.Math.Min(0, System.Math.Max(value.X, _minPos.X));
				value.Y = System.Math.Min(0, System.Math.Max(value.Y, _minPos.Y));
				if (value != _pos) {
					_pos = value;
					// Handlers run only when the clamped value really differs. Setting an offset
					// outside the range therefore raises nothing if it clamps back to the current
					// position.
					OnScrollChanged(System.EventArgs.Empty);
					UpdateDirty(true, true);
					// the moved content is painted anew: the scroll bar that follows the offset has
					// made the container dirty first, so UpdateDirty alone repaints only the bar
					Invalidate();
				}
			} 
		} // ScrollPanel.Offset

		private System.Drawing.Point _pos;

		public event System.EventHandler ScrollChanged;

		/// <summary>
		/// Adds the handler without a lock. It combines the handler with the delegate it has read,
		/// then swaps the result in only if the field still holds that delegate. If another thread
		/// changed the field in between, it tries again with the new value.
		/// </summary>
		public void AddScrollChanged(System.EventHandler handler) {
			System.EventHandler h, newh, origh = ScrollChanged;
			do {
				h = origh;
				newh = (System.EventHandler)System.Delegate.Combine(h, handler);
				origh = System.Threading.Interlocked.CompareExchange(ref ScrollChanged, newh, h);
			} while (origh != h);
		} // ScrollPanel.AddScrollChanged

		/// <summary>
		/// Removes the handler with the same compare-and-swap retry as AddScrollChanged, so a
		/// handler added or removed at the same time by another thread is not lost.
		/// </summary>
		public void RemoveScrollChanged(System.EventHandler handler) {
			System.EventHandler h, newh, origh = ScrollChanged;
			do {
				h = origh;
				newh = (System.EventHandler)System.Delegate.Remove(h, handler);
				origh = System.Threading.Interlocked.CompareExchange(ref ScrollChanged, newh, h);
			} while (origh != h);
		} // ScrollPanel.RemoveScrollChanged

		protected void OnScrollChanged(System.EventArgs e) {
			if (ScrollChanged != null) {
				ScrollChanged(this, e);
			}
		} // ScrollPanel.OnScrollChanged

		#endregion position

		#region content

		/// <summary>
		/// The content is always child 0. Setting it clears every child first, so the panel never
		/// holds more than the one given element, and null leaves the panel empty.
		/// </summary>
		public Element Content {
			get {
				return (GetChildren().Count > 0) ? (GetChildren().GetItem(0)) : null;
			} set {
				GetChildren().Clear();
				if (value != null) {
					GetChildren().Add(value);
				}
			}
		} // ScrollPanel.Content

		/// <summary>
		/// Turns the element's bounds into this panel's coordinates and scrolls just enough to show
		/// them. A null element does nothing.
		/// </summary>
		public void ScrollIntoView(Element element) {
			if (element != null) {
				System.Drawing.Rectangle elementArea = element.GetBoundsRelativeTo(this);
				ScrollRectIntoView(elementArea);
			}
		} // ScrollPanel.ScrollIntoView

		/// <summary>
		/// Works out the smallest shift that brings the rectangle inside the client area. The
		/// horizontal and vertical axes are handled apart from each other.
		/// </summary>
		public void ScrollRectIntoView(System.Drawing.Rectangle rect) {
			System.Drawing.Rectangle clientArea = GetClientBounds();
			System.Drawing.Point posDelta = System.Drawing.Point.Empty;
			if (rect.Bottom > clientArea.Bottom) {
				posDelta.Y = clientArea.Bottom - rect.Bottom;
			} // if
			// This test runs after the bottom shift has been added, so the top edge wins when the
			// rectangle is taller than the client area. With client 0..100 and rect -20..150, the
			// bottom gives -50, then the top sees -70 < 0 and sets +20, so the rect's top is
			// aligned.
			if (rect.Top + posDelta.Y < clientArea.Top) {
				posDelta.Y = clientArea.Top - rect.Top;
			} // if
			if (rect.Right > clientArea.Right) {
				posDelta.X = clientArea.Right - rect.Right;
			} // if
			if (rect.Left + posDelta.X < clientArea.Left) {
				posDelta.X = clientArea.Left - rect.Left;
			} // if
			if (posDelta != System.Drawing.Point.Empty) {
				// posDelta is a change relative to the current position. Adding Offset turns it
				// into an absolute offset, and the setter then clamps it to the scroll range.
				posDelta.Offset(Offset);
				Offset = posDelta;
			} // if
		} // ScrollPanel.ScrollRectIntoView

		#endregion content

		#region simple scrolling

		/// <summary>
		/// Reads and writes the Dragging flag on the nearest ScrollContainer ancestor's bars. The
		/// getter looks only at the vertical bar, while the setter writes both bars. With no such
		/// ancestor it reads false and a write does nothing.
		/// </summary>
		public bool ScrollBarActive {
			get {
				ScrollContainer container = (ScrollContainer)FindAncestor(typeof(ScrollContainer));
				return (container != null) ? (container.VerticalScrollBar().Dragging) : (false);
			} set {
				ScrollContainer container = (ScrollContainer)FindAncestor(typeof(ScrollContainer));
				if (container != null) {
					container.VerticalScrollBar().Dragging =
					container.HorizontalScrollBar().Dragging = value;
				} // if
			}
		} // ScrollPanel.ScrollBarActive

		#endregion simple scrolling

		/// <summary>
		/// Does nothing unless dirty. It places every child at the client origin plus Offset and
		/// takes the scroll limit from how far each child goes past the client area.
		/// </summary>
		public override void OnPaint(System.Drawing.Graphics dc) {
			if (IsDirty() == false) {
				return;
			}
			RenderChildren(dc);
			// When size flags are set, the panel takes on the content's size, so the limits below
			// come out as zero and nothing scrolls.
			if (HasSizeFlags() && (Content != null)) {
				SetClientSize(Content.GetSize());
			}
			System.Drawing.Point maxPos = System.Drawing.Point.Empty;
			System.Drawing.Rectangle clientArea = GetClientBounds();
			System.Drawing.Point contentOffset = clientArea.Location;
			contentOffset.Offset(Offset);
			foreach (Element child in GetChildren()) {
				child.SetLocation(contentOffset);
				// Each limit is the client extent minus the child extent, capped at zero. For a
				// client height of 100 and content height 250, maxPos.Y is -150, and content that
				// fits gives 0.
				maxPos.X = System.Math.Min(maxPos.X, clientArea.Width - child.GetWidth());
				maxPos.Y = System.Math.Min(maxPos.Y, clientArea.Height - child.GetHeight());
			} // foreach
			_minPos = maxPos;
			// Setting Offset to itself clamps it again against the new limits. If the content
			// shrank, this moves the offset back into range and raises ScrollChanged.
			Offset = Offset;
			SetDirty(false);
		} // ScrollPanel.Paint

		/// <summary>
		/// Turns wheel notches into pixels. One 120-unit notch with 3 scroll lines gives 3, which
		/// becomes 30 pixels. Shift multiplies this by ten (300), and Control moves along X instead
		/// of Y. A Delta smaller than one notch divides to 0 and nothing moves.
		/// </summary>
		public override bool OnMouseWheel(System.Windows.Forms.MouseEventArgs e) {
			int delta = e.Delta / System.Windows.Forms.SystemInformation.MouseWheelScrollDelta;
			delta *= System.Windows.Forms.SystemInformation.MouseWheelScrollLines;
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0) {
				delta *= 10;
			} // if
			System.Drawing.Point newPos = Offset;
			if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control) != 0) {
				newPos.X += delta * 10;
			} else {
				newPos.Y += delta * 10;
			} // if
			// Returns true only when the whole step was taken. If the setter clamped the position
			// at an edge, the result is false, even though the offset may still have moved part of
			// the way.
			if (newPos != Offset) {
				Offset = newPos;
				if (newPos == Offset) {
					return true;
				} // if
			} // if
			return false;
		} // ScrollPanel.OnMouseWheel

		/// <summary>
		/// Lowest allowed offset on each axis, always zero or negative. It is recomputed in OnPaint
		/// and read by the Offset setter.
		/// </summary>
		private System.Drawing.Point _minPos;
	} // ScrollPanel

	#endregion ContentView

	#region ScrollView

	/// <summary>
	/// Strip of content with a "prev" and a "next" repeat button around a ScrollPanel. The buttons
	/// move the content by ScrollStep, and they are shown and enabled during paint depending on
	/// whether content lies beyond each edge.
	/// </summary>
	internal class ScrollStrip : StackPanel {
		private static BoxStyle s_defaultElementLook;

		/// <summary>
		/// Builds the one shared look used by both buttons. It has centred content, rounded corners
		/// and a pressed style cloned from it with a darker fill.
		/// </summary>
		static ScrollStrip() {
			BoxStyle style = new BoxStyle();
			style.BorderSpacing = new BoxEdges(1);
			style.Corners = new Corners(5);
			style.FillColor = System.Drawing.SystemColors.Control;
			style.HorizontalAlign = BoxAlignment.Center;
			style.VerticalAlign = BoxAlignment.Center;
			style.PressedStyle = style.CloneStyle();
			style.PressedStyle.FillColor = System.Drawing.SystemColors.ControlDark;
			s_defaultElementLook = style;
		} // ScrollStrip

		/// <summary>
		/// Children are added in a fixed order (prev button, panel, next button). PrevButton,
		/// ContentPanel and NextButton depend on this by reading indexes 0, 1 and 2. Both buttons
		/// send their Activated events to _button_Click.
		/// </summary>
		public ScrollStrip(BoxStyle owner) : base(owner) {
			GetChildren().Add(new RepeatButtonItem(s_defaultElementLook, new object[] { "prev" }));
			GetChildren().Add(new ScrollPanel());
			GetChildren().Add(new RepeatButtonItem(s_defaultElementLook, new object[] { "next" }));
			foreach (Element child in GetChildren()) {
				RepeatButtonItem button = child as RepeatButtonItem;
				if (button != null) {
					button.SetFocusable(true);
					button.SetPressed(false);
					button.AddActivated(new System.EventHandler(_button_Click));
				} // if
			} // foreach
		} // ScrollStrip

		public ScrollStrip() : this(null) {} // ScrollStrip

		/// <summary>
		/// Lays the strip out several times. After each change to the buttons or to the panel size
		/// it calls base.OnPaint again, so the following measurements see the new layout.
		/// </summary>
		public override void OnPaint(System.Drawing.Graphics dc) {
			if (IsDirty() == false) {
				return;
			}
			Element buttonFirst = PrevButton;
			Element buttonLast = NextButton;
			ScrollPanel pnlContent = ContentPanel;
			// The offset is saved before any layout pass, because resizing the panel can clamp it.
			// It is put back at the end, after the final panel size is known.
			System.Drawing.Point pos = pnlContent.Offset;
			base.OnPaint(dc);
			buttonLast.SetVisible(ScrollingEnabled);
			buttonFirst.SetVisible(ScrollingEnabled);
			// Both buttons start disabled and are shown and enabled below only when there is
			// content past their edge. With ScrollingEnabled off, they are hidden until that
			// happens.
			buttonLast.SetElementEnabled(false);
			buttonFirst.SetElementEnabled(false);
			if (GetOrientation() == System.Windows.Forms.Orientation.Vertical) {
				pnlContent.SetHeight(GetClientBounds().Height);
				base.OnPaint(dc);
				// A non-zero offset means content is hidden before the start, so the prev button
				// is needed. When ScrollingEnabled is false the button was hidden, so the panel
				// gives up the button's length and is laid out again.
				if (pos.Y != 0) {
					buttonFirst.SetVisible(true);
					buttonFirst.SetElementEnabled(true);
					if (ScrollingEnabled == false) {
						pnlContent.SetHeight(pnlContent.GetHeight() - buttonFirst.GetHeight());
						base.OnPaint(dc);
					} // if
				} // if
				// Offsets are zero or negative, so this is true while the content's far edge still
				// lies past the panel. With panel 100, content 250 and pos -50, -50 > -150 enables
				// next; at pos -150 it stays off.
				if ((ContentElement != null) && (pos.Y > (pnlContent.GetHeight() - ContentElement.GetHeight()))) {
					buttonLast.SetVisible(true);
					buttonLast.SetElementEnabled(true);
					if (ScrollingEnabled == false) {
						pnlContent.SetHeight(pnlContent.GetHeight() - buttonLast.GetHeight());
						base.OnPaint(dc);
					} // if
				} // if
			} else {
				pnlContent.SetWidth(GetClientBounds().Width);
				base.OnPaint(dc);
				if (pos.X != 0) {
					buttonFirst.SetVisible(true);
					buttonFirst.SetElementEnabled(true);
					if (ScrollingEnabled == false) {
						pnlContent.SetWidth(pnlContent.GetWidth() - buttonFirst.GetWidth());
						base.OnPaint(dc);
					} // if
				} // if
				if ((ContentElement != null) && (pos.X > (pnlContent.GetWidth() - ContentElement.GetWidth()))) {
					buttonLast.SetVisible(true);
					buttonLast.SetElementEnabled(true);
					if (ScrollingEnabled == false) {
						pnlContent.SetWidth(pnlContent.GetWidth() - buttonLast.GetWidth());
						base.OnPaint(dc);
					} // if
				} // if
			} // else
			// Puts back the saved position, clamped against the final panel size, and then paints
			// the panel with it.
			pnlContent.Offset = pos;
			pnlContent.OnPaint(dc);
			SetDirty(false);
		} // ScrollStrip.Paint

		/// <summary>
		/// The prev button adds ScrollStep, which moves the offset toward zero and shows earlier
		/// content. The next button subtracts it. The change goes only along the strip's
		/// orientation.
		/// </summary>
		private void _button_Click(object sender, System.EventArgs e) {
			System.Drawing.Point newPos = ScrollOffset;
			int delta = (sender == (object)PrevButton) ? (ScrollStep) : (-ScrollStep);
			if (GetOrientation() == System.Windows.Forms.Orientation.Vertical) {
				newPos.Offset(0, delta);
			} else {
				newPos.Offset(delta, 0);
			} // else
			ScrollOffset = newPos;
		} // ScrollStrip._button_Click

		#region position

		/// <summary>
		/// Current scroll position.
		/// </summary>
		public System.Drawing.Point ScrollOffset {
			get {
				return ContentPanel.Offset;
			} set {
				// The panel's setter clamps the value, and the strip's layout is invalidated so
				// that the next paint can show or hide the buttons.
				ContentPanel.Offset = value;
				InvalidateLayout();
			}
		} // ScrollStrip.ScrollOffset

		#endregion position

		#region ScrollStep

		/// <summary>
		/// Position change when user presses a scroll button.
		/// </summary>
		public int ScrollStep {
			get {
				return _scrollStep;
			} set {
				_scrollStep = value;
			}
		} // ScrollStrip.ScrollStep

		private int _scrollStep = 5;

		#endregion ScrollStep

		#region buttons

		/// <summary>
		/// These three properties forward InitialDelay, SecondaryDelay and RepeatInterval to both
		/// buttons. Each getter reads only the prev button.
		/// </summary>
		public int LeadingLength {
			get {
				return PrevButton.InitialDelay;
			} set {
				PrevButton.InitialDelay =
				NextButton.InitialDelay = value;
			}
		} // ScrollStrip.LeadingLength

		public int LeadingPosition {
			get {
				return PrevButton.SecondaryDelay;
			} set {
				PrevButton.SecondaryDelay =
				NextButton.SecondaryDelay = value;
			}
		} // ScrollStrip.LeadingPosition

		public int TrailingLength {
			get {
				return PrevButton.RepeatInterval;
			} set {
				PrevButton.RepeatInterval =
				NextButton.RepeatInterval = value;
			}
		} // ScrollStrip.TrailingLength

		#endregion buttons

		#region ScrollingEnabled

		/// <summary>
		/// Chooses whether the buttons are always shown or only when there is content to scroll to.
		/// A change only invalidates the layout, and OnPaint applies it.
		/// </summary>
		public bool ScrollingEnabled {
			get {
				return _scrollingEnabled;
			} set {
				if (value != _scrollingEnabled) {
					_scrollingEnabled = value;
					InvalidateLayout();
				} // if
			}
		} // ScrollStrip.ScrollingEnabled
		
		private bool _scrollingEnabled = true;
		
		#endregion ScrollingEnabled

		public RepeatButtonItem PrevButton {
			get {
				return GetChildren().GetItem(0) as RepeatButtonItem;
			}
		} // ScrollStrip.PrevButton

		public RepeatButtonItem NextButton {
			get {
				return GetChildren().GetItem(2) as RepeatButtonItem;
			}
		} // ScrollStrip.NextButton

		public ScrollPanel ContentPanel {
			get {
				return GetChildren().GetItem(1) as ScrollPanel;
			}
		} // ScrollStrip.ContentPanel

		public Element ContentElement {
			get {
				return ContentPanel.Content;
			} set {
				ContentPanel.Content = value;
			}
		} // ScrollStrip.ContentElement

		/// <summary>
		/// The button length along the strip's orientation. The getter reads the prev button, and
		/// the setter sizes both buttons.
		/// </summary>
		public int ButtonSize {
			get {
				Element button = PrevButton;
				return (GetOrientation() == System.Windows.Forms.Orientation.Vertical) ? (button.GetHeight()) : (button.GetWidth());
			} set {
				if (GetOrientation() == System.Windows.Forms.Orientation.Vertical) {
					NextButton.SetHeight(value);
					PrevButton.SetHeight(value);
				} else {
					NextButton.SetWidth(value);
					PrevButton.SetWidth(value);
				} // else
			}
		} // ScrollStrip.ButtonSize
	} // ScrollStrip

	#endregion ScrollView

	#region ScrollBar

	/// <summary>
	/// Scroll bar built from five children whose sizes come from Minimum, Maximum and Value.
	/// Clicking arrows or tracks changes Value by SmallChange or LargeChange, and dragging the
	/// thumb maps pointer movement to Value.
	/// </summary>
	internal class ScrollBar : StackPanel {
		public ScrollBar(BoxStyle owner, bool horizontal) : base(owner) {
			SetOrientation(horizontal ? (System.Windows.Forms.Orientation.Horizontal) : (System.Windows.Forms.Orientation.Vertical));
			_iMaximum = 100;
			// -1 marks both changes as derived. ScrollByPart then uses the track length and a
			// tenth of it instead.
			_iSmallChange = _iLargeChange = -1;
			_bProportionalThumb = true;
			GetChildren().Add(new ScrollArrow());
			GetChildren().Add(new ScrollTrack());
			GetChildren().Add(new ScrollThumb());
			GetChildren().Add(new ScrollTrack());
			GetChildren().Add(new ScrollArrow());
			// Clears the fixed-size flags so that the bounds set in OnPaint decide each part's
			// size.
			foreach (Element child in GetChildren()) {
				child.SetFlag(Element.StateFlags.WidthFixed | Element.StateFlags.HeightFixed, false);
			} // foreach
		} // ScrollBar

		public ScrollBar(BoxStyle owner) : this(owner, false) {} // ScrollBar

		public ScrollBar(bool horizontal) : this(null, horizontal) {} // ScrollBar

		public ScrollBar() : this(null, false) {} // ScrollBar

		#region position

		/// <summary>
		/// Cannot be set above Maximum. When it changes, Value is raised if needed, so it never
		/// falls below the new minimum.
		/// </summary>
		public int Minimum {
			get {
				return _iMinimum;
			} set {
				value = System.Math.Min(_iMaximum, value);
				if (value != _iMinimum) {
					_iMinimum = value;
					InvalidateLayout();
					Invalidate();
					Value = System.Math.Max(Value, Minimum);
				}
			} 
		} // ScrollBar.Minimum

		/// <summary>
		/// Cannot be set below Minimum. When it changes, Value is lowered if needed.
		/// </summary>
		public int Maximum {
			get {
				return _iMaximum;
			} set {
				value = System.Math.Max(_iMinimum, value);
				if (value != _iMaximum) {
					_iMaximum = value;
					InvalidateLayout();
					Invalidate();
					Value = System.Math.Min(Value, Maximum);
				}
			} 
		} // ScrollBar.Maximum

		public int Value {
			get {
				return _iPosition;
			} set {
				// Clamped into [Minimum, Maximum]. With 0..100, setting 150 stores 100.
				// ValueChanged fires only when the stored value really changes.
				value = System.Math.Min(_iMaximum, System.Math.Max(value, _iMinimum));
				if (value != _iPosition) {
					_iPosition = value;
					InvalidateLayout();
					Invalidate();
					OnValueChanged(System.EventArgs.Empty);
				}
			} 
		} // ScrollBar.Value

		private int _iMinimum;
		private int _iMaximum;
		private int _iPosition;

		#endregion position

		#region Small-/LargeChange

		/// <summary>
		/// Small change value. The indicator position changes when user presses the arrow button.
		/// (Should be less than <see cref="LargeChange">LargeChange</see> value.)
		/// </summary>
		public int SmallChange {
			get {
				return _iSmallChange;
			} set {
				_iSmallChange = value;
			}
		} // ScrollBar.SmallChange

		/// <summary>
		/// Large change value. The indicator position changes when user presses the scroll bar.
		/// (Should be greater than <see cref="SmallChange">SmallChange</see> value.)
		/// </summary>
		public int LargeChange {
			get {
				return _iLargeChange;
			} set {
				_iLargeChange = value;
			}
		} // ScrollBar.LargeChange

		/// <summary>
		/// A negative value means ScrollByPart works out the change from the last layout rather
		/// than using this field.
		/// </summary>
		private int _iSmallChange;
		private int _iLargeChange;

		#endregion Small-/LargeChange

		#region Members

		/// <summary>
		/// When true, the thumb length is in proportion to the visible part. When false, the thumb
		/// takes its length from the style's back image or the button size.
		/// </summary>
		public bool ProportionalThumb {
			get {
				return _bProportionalThumb;
			} set {
				if (value != _bProportionalThumb) {
					_bProportionalThumb = value;
					InvalidateLayout();
					Invalidate();
				} // if
			}
		} // ScrollBar.ProportionalThumb

		private bool _bProportionalThumb;

		/// <summary>
		/// These accessors depend on the child order set in the constructor, which matches the
		/// ScrollPart values.
		/// </summary>
		public ScrollArrow StartArrow {
			get {
				return GetChildren().GetItem(0) as ScrollArrow;
			}
		} // ScrollBar.StartArrow

		public ScrollTrack StartTrack {
			get {
				return GetChildren().GetItem(1) as ScrollTrack;
			}
		} // ScrollBar.StartTrack

		public ScrollThumb Thumb {
			get {
				return GetChildren().GetItem(2) as ScrollThumb;
			}
		} // ScrollBar.Thumb

		public ScrollTrack EndTrack {
			get {
				return GetChildren().GetItem(3) as ScrollTrack;
			}
		} // ScrollBar.EndTrack

		public ScrollArrow EndArrow {
			get {
				return GetChildren().GetItem(4) as ScrollArrow;
			}
		} // ScrollBar.EndArrow

		#endregion Members

		/// <summary>
		/// A positive value replaces the button length in _GetSizes. Changes only invalidate the
		/// layout.
		/// </summary>
		public int HoverIndex {
			get {
				return _iHoverIndex;
			} set {
				if (_iHoverIndex != value) {
					_iHoverIndex = value;
					InvalidateLayout();
				}
			}
		} // ScrollBar.HoverIndex

		private int _iHoverIndex = -1;

		#region smooth

		/// <summary>
		/// When set, AnimateTo moves Value in eased steps instead of jumping.
		/// </summary>
		public bool Dragging {
			get {
				return _bDragging;
			} set {
				_bDragging = value;
			}
		} // ScrollBar.Dragging

		private bool _bDragging;

		#endregion smooth

		#region events

		/// <summary>
		/// Adds or removes the handler with the same lock-free compare-and-swap retry loop used for
		/// ScrollChanged.
		/// </summary>
		public void AddValueChanged(System.EventHandler handler) {
			System.EventHandler h, newh, origh = ValueChanged;
			do {
				h = origh;
				newh = (System.EventHandler)System.Delegate.Combine(h, handler);
				origh = System.Threading.Interlocked.CompareExchange(ref ValueChanged, newh, h);
			} while (origh != h);
		} // ScrollBar.AddValueChanged

		public void RemoveValueChanged(System.EventHandler handler) {
			System.EventHandler h, newh, origh = ValueChanged;
			do {
				h = origh;
				newh = (System.EventHandler)System.Delegate.Remove(h, handler);
				origh = System.Threading.Interlocked.CompareExchange(ref ValueChanged, newh, h);
			} while (origh != h);
		} // ScrollBar.RemoveValueChanged

		protected void OnValueChanged(System.EventArgs e) {
			if (ValueChanged != null) {
				ValueChanged(this, e);
			}
		} // ScrollBar.OnValueChanged

		public event System.EventHandler ValueChanged;

		public void AddRangeChanged(System.EventHandler handler) {
			System.EventHandler h, newh, origh = RangeChanged;
			do {
				h = origh;
				newh = (System.EventHandler)System.Delegate.Combine(h, handler);
				origh = System.Threading.Interlocked.CompareExchange(ref RangeChanged, newh, h);
			} while (origh != h);
		} // ScrollBar.AddRangeChanged

		public void RemoveRangeChanged(System.EventHandler handler) {
			System.EventHandler h, newh, origh = RangeChanged;
			do {
				h = origh;
				newh = (System.EventHandler)System.Delegate.Remove(h, handler);
				origh = System.Threading.Interlocked.CompareExchange(ref RangeChanged, newh, h);
			} while (origh != h);
		} // ScrollBar.RemoveRangeChanged

		protected void OnRangeChanged(System.EventArgs e) {
			if (RangeChanged != null) {
				RangeChanged(this, e);
			}
		} // ScrollBar.OnRangeChanged

		public event System.EventHandler RangeChanged;

		#endregion events

		/// <summary>
		/// Asks for the system scroll-bar thickness (plus insets) across the bar and 100 along it,
		/// then splits the client length among the five parts.
		/// </summary>
		public override void OnPaint(System.Drawing.Graphics dc) {
			if (IsDirty() == false) {
				return;
			}
			bool bHor = (GetOrientation() == System.Windows.Forms.Orientation.Horizontal);
			int iButtonSize = bHor ? (System.Windows.Forms.SystemInformation.HorizontalScrollBarHeight) : (System.Windows.Forms.SystemInformation.VerticalScrollBarWidth);
			System.Drawing.Rectangle rcClient = new System.Drawing.Rectangle(0, 0, iButtonSize, iButtonSize);
			rcClient = GetEffectiveStyle().ApplyInsets(rcClient);
			if (bHor) {
				TrySetSize(100, rcClient.Height);
				rcClient = GetClientBounds();
				int[] iArr = _GetSizes(rcClient.Width, iButtonSize);
				// Parts are placed end to end. Each rectangle starts where the previous one ended,
				// and the lengths come from _GetSizes, which always add up to the full client
				// length.
				for (int i = 0; i < 5; i++) {
					rcClient.Width = iArr[i];
					GetChildren().GetItem(i).SetBounds(rcClient);
					rcClient.X = rcClient.Right;
				} // for
			} else {
				TrySetSize(rcClient.Width, 100);
				rcClient = GetClientBounds();
				int[] iArr = _GetSizes(rcClient.Height, iButtonSize);
				for (int i = 0; i < 5; i++) {
					rcClient.Height = iArr[i];
					GetChildren().GetItem(i).SetBounds(rcClient);
					rcClient.Y = rcClient.Bottom;
				} // for
			} // else
			// Only parts that are themselves dirty are painted again.
			foreach (Element child in GetChildren()) {
				if (child.IsDirty()) {
					child.OnPaint(dc);
				}
			} // foreach
			SetDirty(false);
		} // ScrollBar.Paint

		/// <summary>
		/// Raises RangeChanged when the current layout-requested state differs from the
		/// LayoutRequested bit in flags.
		/// </summary>
		protected override void OnStateChanged(Element.StateFlags flags) {
			base.OnStateChanged(flags);
			if (IsLayoutRequested() ^ ((flags & Element.StateFlags.LayoutRequested) == Element.StateFlags.LayoutRequested)) {
				OnRangeChanged(System.EventArgs.Empty);
			} // if
		} // ScrollBar.OnStateChanged

		/// <summary>
		/// Moves Value for a clicked part. Arrows use the small change and tracks the large one,
		/// and the start parts subtract. Unset changes come from the last layout: a track length of
		/// 200 gives a large change of 200 and a small change of 20 (at least 1). The thumb, or any
		/// other index, does nothing.
		/// </summary>
		internal void ScrollByPart(Element elem) {
			int largeChange = _iLargeChange >= 0 ? (_iLargeChange) : (_iFinalSpace);
			int smallChange = _iSmallChange >= 0 ? (_iSmallChange) : (System.Math.Max(1, largeChange / 10));
			_iClicked = (ScrollPart)GetChildren().IndexOf(elem);
			try {
				switch (_iClicked) {
					case ScrollPart.StartArrow:
						AnimateTo(Value - smallChange);
						break;
					case ScrollPart.StartTrack:
						AnimateTo(Value - largeChange);
						break;
					case ScrollPart.EndTrack:
						AnimateTo(Value + largeChange);
						break;
					case ScrollPart.EndArrow:
						AnimateTo(Value + smallChange);
						break;
				} // switch
			} finally {
				_iClicked = ScrollPart.None;
			} // finally
		} // ScrollBar.ScrollByPart

		/// <summary>
		/// While Dragging, it steps toward newPos along the curve 3f² − 2f³ (the constants give
		/// about that), which starts and ends slowly. At f = 0.5 it is halfway. Each changed step
		/// forces the host control to repaint at once. The last line always sets the exact target,
		/// which is clamped like any Value.
		/// </summary>
		internal void AnimateTo(int newPos) {
			if (Dragging) {
				int oldVal = Value;
				int delta = newPos;
				for (float frac = 0.05f; frac < 1f; frac+=0.05f) {
					float pos = 1.5f * ((2 * frac * frac) - (1.3333334f * frac * frac * frac));
					int val = (int)(oldVal + (((delta - oldVal) * pos)));
					if (val != Value) {
						Value = val;
						GetHostControl().Update();
					} // if
				} // for
			} // if
			Value = newPos;
		} // ScrollBar.AnimateTo

		/// <summary>
		/// Saves the screen pointer position and the current Value as the base for DragTo.
		/// </summary>
		internal void BeginDrag() {
			_ptMouseStart = System.Windows.Forms.Control.MousePosition;
			_iPosStart = Value;
		} // ScrollBar.BeginDrag

		/// <summary>
		/// Moves Value by the pointer's movement along the bar since BeginDrag, scaled by range
		/// over travel from the last layout. With _iRange 300 and _iSizeThumb 150, a 10-pixel move
		/// adds 20.
		/// </summary>
		internal void DragTo() {
			System.Drawing.Point ptDelta = System.Windows.Forms.Control.MousePosition;
			int delta =
				(GetOrientation() == System.Windows.Forms.Orientation.Horizontal)
				? 
				(ptDelta.X - _ptMouseStart.X)
				: 
				(ptDelta.Y - _ptMouseStart.Y);
			_iClicked = ScrollPart.Thumb;
			try {
				Value = _iPosStart + (int)((float)(delta * _iRange) / (float)_iSizeThumb);
			} finally {
				_iClicked = ScrollPart.None;
			} // finally
		} // ScrollBar.DragTo

		internal void EndDrag() {
		} // ScrollBar.EndDrag

		internal void DrawArrow(System.Drawing.Graphics dc, System.Drawing.Rectangle rc, ScrollArrow child) {
			if (System.Windows.Forms.Application.RenderWithVisualStyles) {
				// ScrollBarState runs from Normal = 1 to Disabled = 4. ScrollBarArrowButtonState
				// has a block of four states for each direction, starting at Up 1, Down 5, Left 9
				// and Right 13. A vertical end arrow in the hot state gives 2 − 1 + 5 = 6, which
				// is DownHot.
				int iState = (int)Drawing_State(child) - 1;
				if (GetOrientation() == System.Windows.Forms.Orientation.Horizontal) {
					iState += (child == StartArrow) ? (9) : (13);
				} else {
					iState += (child == StartArrow) ? (1) : (5);
				} // else
				System.Windows.Forms.ScrollBarRenderer.DrawArrowButton(dc, rc, (System.Windows.Forms.VisualStyles.ScrollBarArrowButtonState)iState);
			} else {
				System.Windows.Forms.ScrollButton iBtn =
					(GetOrientation() == System.Windows.Forms.Orientation.Horizontal)
						? ((child == StartArrow) ? (System.Windows.Forms.ScrollButton.Left) : (System.Windows.Forms.ScrollButton.Right))
						: ((child == StartArrow) ? (System.Windows.Forms.ScrollButton.Up) : (System.Windows.Forms.ScrollButton.Down));
				// Without visual styles, the classic button is drawn pushed while the part reports
				// IsAutoSized, and inactive when it is disabled in the hierarchy.
				System.Windows.Forms.ControlPaint.DrawScrollButton(dc, rc, iBtn, 
					child.IsEnabledInHierarchy() 
						? ((child.IsAutoSized() ? (System.Windows.Forms.ButtonState.Pushed) : (System.Windows.Forms.ButtonState.Normal)))
						: (System.Windows.Forms.ButtonState.Inactive));
			} // else
		} // ScrollBar.DrawArrow

		/// <summary>
		/// Each track half is drawn with the renderer for its side of the thumb (left/right or
		/// upper/lower). Without visual styles it is a plain fill, darker while the track reports
		/// IsAutoSized.
		/// </summary>
		internal void DrawTrack(System.Drawing.Graphics dc, System.Drawing.Rectangle rc, ScrollTrack child) {
			if (System.Windows.Forms.Application.RenderWithVisualStyles) {
				System.Windows.Forms.VisualStyles.ScrollBarState state = Drawing_State(child);
				if (GetOrientation() == System.Windows.Forms.Orientation.Horizontal) {
					if (child == StartTrack) {
						System.Windows.Forms.ScrollBarRenderer.DrawLeftHorizontalTrack(dc, rc, state);
					} else {
						System.Windows.Forms.ScrollBarRenderer.DrawRightHorizontalTrack(dc, rc, state);
					} // else
				} else {
					if (child == StartTrack) {
						System.Windows.Forms.ScrollBarRenderer.DrawUpperVerticalTrack(dc, rc, state);
					} else {
						System.Windows.Forms.ScrollBarRenderer.DrawLowerVerticalTrack(dc, rc, state);
					} // else
				} // else
			} else {
				dc.FillRectangle((child.IsAutoSized())
					? (System.Drawing.SystemBrushes.ControlDark)
					: (System.Drawing.SystemBrushes.Control), rc);
			} // else
		} // ScrollBar.DrawTrack

		/// <summary>
		/// The themed thumb is drawn only when it is longer than 4 pixels, and its grip only when
		/// longer than 9, so very short thumbs are left empty.
		/// </summary>
		internal void DrawThumb(System.Drawing.Graphics dc, System.Drawing.Rectangle rc, ScrollThumb child) {
			if (System.Windows.Forms.Application.RenderWithVisualStyles) {
				System.Windows.Forms.VisualStyles.ScrollBarState state = Drawing_State(child);
				if (GetOrientation() == System.Windows.Forms.Orientation.Horizontal) {
					if (rc.Width > 4) {
						System.Windows.Forms.ScrollBarRenderer.DrawHorizontalThumb(dc, rc, state);
						if (rc.Width > 9) {
							System.Windows.Forms.ScrollBarRenderer.DrawHorizontalThumbGrip(dc, rc, state);
						} // if
					} // if
				} else {
					if (rc.Height > 4) {
						System.Windows.Forms.ScrollBarRenderer.DrawVerticalThumb(dc, rc, state);
						if (rc.Height > 9) {
							System.Windows.Forms.ScrollBarRenderer.DrawVerticalThumbGrip(dc, rc, state);
						} // if
					} // if
				} // else
			} else {
				System.Windows.Forms.ControlPaint.DrawButton(dc, rc, System.Windows.Forms.ButtonState.Normal);
			} // else
		} // ScrollBar.DrawThumb

		/// <summary>
		/// Returns the five part lengths and saves _iFinalSpace, _iRange and _iSizeThumb for
		/// ScrollByPart and DragTo. Take size 200, button 17, 0..100 and Value 50. The range is 300
		/// and the travel 166, so the thumb is 110 and the space left is 56. The tracks get 28 and
		/// 28, and the total is 200.
		/// </summary>
		private int[] _GetSizes(int size, int buttonSize) {
			if (HoverIndex > 0) {
				buttonSize = HoverIndex;
			} // if
			// When the bar is shorter than two buttons, each button gets half of it and the thumb
			// and tracks get nothing from that space.
			if (size < 2 * buttonSize) {
				buttonSize = size / 2;
			} // if
			_iFinalSpace = size;
			int thumbSize = buttonSize;
			if (IsElementEnabled() == false) {
				thumbSize = 0;
			} else if (_bProportionalThumb) {
				// The pixel length of the bar counts as the visible page in value units. This
				// makes the thumb's share of the travel equal to size over (range + size).
				_iRange = _iMaximum - _iMinimum + _iFinalSpace;
				_iSizeThumb = size - 2 * buttonSize;
				thumbSize = (_iSizeThumb * _iFinalSpace) / _iRange;
				int sz = (GetOrientation() == System.Windows.Forms.Orientation.Horizontal) 
					? (System.Windows.Forms.SystemInformation.HorizontalScrollBarThumbWidth)
					: (System.Windows.Forms.SystemInformation.VerticalScrollBarThumbHeight);
				// A thumb shorter than the system minimum is lengthened, but never past the
				// travel. If that still leaves fewer than 4 pixels, the thumb is dropped.
				if (thumbSize < sz) {
					thumbSize = System.Math.Min(sz, _iSizeThumb);
					if (thumbSize < 4) {
						thumbSize = 0; // for quite small areas no thumb at all
					} // if
				} // if
			} else {
				// Without a proportional thumb, the travel is whatever is left after both buttons
				// and the fixed thumb.
				_iRange = _iMaximum - _iMinimum;
				if (Thumb.GetStyle() != null) {
					System.Drawing.Image img = Thumb.GetStyle().BackImage;
					if (img != null) {
						thumbSize = (GetOrientation() == System.Windows.Forms.Orientation.Horizontal) 
							? (img.Width) 
							: (img.Height);
					} // if
				} // if
				_iSizeThumb = size - 2 * buttonSize - thumbSize;
			} // else
			int[] arr = new int[5];
			arr[0] = arr[4] = buttonSize;
			arr[2]=thumbSize;
			// The remaining space is split between the tracks by Value's place in the range.
			// Max(1, …) avoids dividing by zero when Minimum equals Maximum, which puts the whole
			// space in the end track.
			int sizeBetween = size - 2 * buttonSize - thumbSize;
			arr[1] = sizeBetween * (_iPosition - _iMinimum) / System.Math.Max(1, _iMaximum - _iMinimum);
			arr[3] = sizeBetween - arr[1];
			int iSum = 0;
			for (int i = 0; i < 5; i++) {
				iSum += arr[i];
			} // for
			// Any pixel lost to integer division goes to the end track, so the parts always fill
			// the bar exactly.
			arr[3] += size - iSum;
			return arr;
		} // ScrollBar._GetSizes

		/// <summary>
		/// The checks run in order, so IsAutoSized (pressed) wins over IsLayoutRequested (hot),
		/// which wins over disabled.
		/// </summary>
		private System.Windows.Forms.VisualStyles.ScrollBarState Drawing_State(Element elem) {
			if (elem.IsAutoSized()) { // down state
				return System.Windows.Forms.VisualStyles.ScrollBarState.Pressed;
			} else if (elem.IsLayoutRequested()) { // hot state
				return System.Windows.Forms.VisualStyles.ScrollBarState.Hot;
			} else if (elem.IsEnabledInHierarchy() == false) { // if we get here, disabled
				return System.Windows.Forms.VisualStyles.ScrollBarState.Disabled;
			} // if
			return System.Windows.Forms.VisualStyles.ScrollBarState.Normal; // normal operational state
		} // ScrollBar.Drawing_State

		/// <summary>
		/// Layout results saved by _GetSizes and drag state saved by BeginDrag. All of them read 0
		/// until the first paint or drag.
		/// </summary>
		private int _iFinalSpace;
		private int _iSizeThumb;
		private int _iRange;
		private System.Drawing.Point _ptMouseStart;
		private int _iPosStart;
		private ScrollPart _iClicked = ScrollPart.None;

		#region classes

		#region classScrollArrow

		/// <summary>
		/// Arrow part that repeats every 50 ms while held. It is painted by its own style when it
		/// has one, or else by the parent bar's renderer.
		/// </summary>
		public class ScrollArrow : RepeatButtonItem {
			public ScrollArrow() {
				RepeatInterval = 50;
			} // ScrollArrow

			public override void Paint(System.Drawing.Graphics dc, System.Drawing.Rectangle clientRect) {
				if (GetStyle() != null) {
					base.Paint(dc, clientRect);
				} else {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.DrawArrow(dc, clientRect, this);
				} // else
			} // ScrollArrow.Paint

			protected override void OnStateChanged(Element.StateFlags flags) {
				base.OnStateChanged(flags);
				Invalidate();
			} // ScrollArrow.OnStateChanged

			/// <summary>
			/// Takes the parent to be a ScrollBar, and moves Value by a small change before the
			/// base click handling runs.
			/// </summary>
			protected override void OnClick() {
				ScrollBar cnt = GetParent() as ScrollBar;
				cnt.ScrollByPart(this);
				base.OnClick();
			} // ScrollArrow.OnClick
		} // ScrollArrow

		#endregion classScrollArrow

		#region classScrollTrack

		/// <summary>
		/// Track part between an arrow and the thumb. Clicking it pages Value by the large change
		/// toward the pointer.
		/// </summary>
		public class ScrollTrack : RepeatButtonItem {
			public ScrollTrack() {
			} // ScrollTrack

			public override void Paint(System.Drawing.Graphics dc, System.Drawing.Rectangle clientRect) {
				if (GetStyle() != null) {
					base.Paint(dc, clientRect);
				} else {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.DrawTrack(dc, clientRect, this);
				} // else
			} // ScrollTrack.Paint

			protected override void OnStateChanged(Element.StateFlags flags) {
				base.OnStateChanged(flags);
				Invalidate();
			} // ScrollTrack.OnStateChanged

			/// <summary>
			/// Acts only when the host is an XView, because the pointer is compared with the
			/// thumb's bounds there. A start-track click at or past the thumb's start, or an
			/// end-track click before its end, is ignored. Held repeats therefore stop paging once
			/// the thumb reaches the pointer.
			/// </summary>
			protected override void OnClick() {
				ScrollBar cnt = GetParent() as ScrollBar;
				bool hor = (cnt.GetOrientation() == System.Windows.Forms.Orientation.Horizontal);
				System.Windows.Forms.Control ctl = GetHostControl();
				if (ctl is XView) {
					System.Drawing.Point pt = ctl.PointToClient(System.Windows.Forms.Control.MousePosition);
					System.Drawing.Rectangle rc = ((XView)ctl).GetElementBounds(cnt.Thumb);
					ScrollBar.ScrollPart iPart = (ScrollBar.ScrollPart)cnt.GetChildren().IndexOf(this);
					if (iPart == ScrollBar.ScrollPart.StartTrack) {
						if (hor ? pt.X >= rc.Left : pt.Y >= rc.Top) {
							return;
						} // if
					} else if (iPart == ScrollBar.ScrollPart.EndTrack) {
						if (hor ? pt.X < rc.Right : pt.Y < rc.Bottom) {
							return;
						} // if
					} // else if
					cnt.ScrollByPart(this);
					base.OnClick();
				} // if
			} // ScrollTrack.OnClick
		} // ScrollTrack

		#endregion classScrollTrack

		#region classScrollThumb

		/// <summary>
		/// Thumb part that turns mouse input into drag calls on the parent bar.
		/// </summary>
		public class ScrollThumb : ImageElement {
			public ScrollThumb() {
				SetHitTestEnabled(true);
			} // ScrollThumb

			/// <summary>
			/// A left press saves the drag start point before base handling.
			/// </summary>
			public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
				if (e.Button == System.Windows.Forms.MouseButtons.Left) {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.BeginDrag();
				} // if
				base.OnMouseDown(e);
			} // ScrollThumb.OnMouseDown

			public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
				if (e.Button == System.Windows.Forms.MouseButtons.Left) {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.EndDrag();
				} // if
				base.OnMouseUp(e);
			} // ScrollThumb.OnMouseUp

			/// <summary>
			/// A left click applies the pointer's final position through DragTo.
			/// </summary>
			public override void OnMouseClick(System.Windows.Forms.MouseEventArgs e) {
				if ((e.Button & System.Windows.Forms.MouseButtons.Left) != System.Windows.Forms.MouseButtons.None) {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.DragTo();
				} // if
				base.OnMouseClick(e);
			} // ScrollThumb.OnMouseClick

			// while it is held, the thumb (and the content) follows the pointer
			public override void OnMouseMove(System.EventArgs e) {
				base.OnMouseMove(e);
				if (IsAutoSized()) {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.DragTo();
				} // if
			} // ScrollThumb.OnMouseMove

			public override void Paint(System.Drawing.Graphics dc, System.Drawing.Rectangle clientRect) {
				if (GetStyle() != null) {
					base.Paint(dc, clientRect);
				} else {
					ScrollBar cnt = GetParent() as ScrollBar;
					cnt.DrawThumb(dc, clientRect, this);
				} // else
			} // ScrollThumb.Paint

			protected override void OnStateChanged(Element.StateFlags flags) {
				base.OnStateChanged(flags);
				Invalidate();
			} // ScrollThumb.OnStateChanged
		} // ScrollThumb

		#endregion classScrollThumb

		#endregion classes

		#region ScrollPart

		/// <summary>
		/// The values equal the child indexes set in the ScrollBar constructor, so IndexOf results
		/// can be cast straight to a part. None marks no click in progress.
		/// </summary>
		internal enum ScrollPart {
			None = -1,
			StartArrow = 0,
			StartTrack = 1,
			Thumb = 2,
			EndTrack = 3,
			EndArrow = 4,
		} // ScrollPart

		#endregion ScrollPart
	} // ScrollBar

	#endregion ScrollBar

	#region TabArea

	/// <summary>
	/// Tab container. Child 0 is the header, docked at the top, and holds the TabItem elements.
	/// Child 1 is the body, which holds their content elements.
	/// </summary>
	internal class TabStrip : DockPanel {
		public TabStrip(BoxStyle owner) : base(owner) {
			AddChild(new DefaultStyledElement(), System.Windows.Forms.DockStyle.Top);
			GetChildren().Add(new DefaultStyledElement());
		} // TabStrip

		public TabStrip() : this(null) {} // TabStrip

		public DefaultStyledElement TabHeader {
			get {
				return GetChildren().GetItem(0) as DefaultStyledElement;
			}
		} // TabStrip.TabHeader

		public DefaultStyledElement TabBody {
			get {
				return GetChildren().GetItem(1) as DefaultStyledElement;
			}
		} // TabStrip.TabBody

		/// <summary>
		/// Returns the first header TabItem that reports IsSelected, or null. The setter rejects a
		/// tab that is not in the header and ignores null. It only sets IsSelected on the given
		/// tab.
		/// </summary>
		public TabItem SelectedTab {
			get {
				foreach (Element elem in TabHeader.GetChildren()) {
					TabItem tab = elem as TabItem;
					if ((tab != null) && (tab.IsSelected)) {
						return tab;
					} // if
				} // foreach
				return null;
			} set {
				if (value != null) {
					if (TabHeader.GetChildren().Contains(value) == false) {
						throw new System.ArgumentException("Element is not a member of the TabArea.Children collection");
					} // if
					value.IsSelected = true;
				} // if
			}
		} // TabStrip.SelectedTab

		public ItemList TabItems {
			get {
				return TabHeader.GetChildren();
			}
		} // TabStrip.TabItems

		public void ClearTabs() {
			TabHeader.GetChildren().Clear();
			TabBody.GetChildren().Clear();
		} // TabStrip.ClearTabs

		/// <summary>
		/// Finds the first tab whose content contains the given element. It returns null when no
		/// tab matches.
		/// </summary>
		public TabItem FindTab(Element elem) {
			foreach (Element cche in TabHeader.GetChildren()) {
				TabItem tab = cche as TabItem;
				if ((tab != null) && (elem.IsWithinElement(tab.Content))) {
					return tab;
				} // if
			} // foreach
			return null;
		} // TabStrip.FindTab

		/// <summary>
		/// Adds any tab content that is not yet in the body. It never removes bodies, and then
		/// shows only the selected tab's content. With no tab selected, every body is hidden.
		/// </summary>
		internal void SyncTabs() {
			ItemList bodies = TabBody.GetChildren();
			foreach (Element elem in TabHeader.GetChildren()) {
				TabItem tab = elem as TabItem;
				if (tab != null) {
					if ((tab.Content != null) && (bodies.Contains(tab.Content) == false)) {
						bodies.Add(tab.Content);
					} // if
				} // if
			} // foreach
			TabItem selected = SelectedTab;
			foreach (Element elem in bodies) {
				elem.SetVisible((selected != null) && (elem == selected.Content));
			} // foreach
		} // TabStrip.SyncTabs

		protected virtual void OnTabsChanged() {
		} // TabStrip.OnTabsChanged
	} // TabStrip

	#endregion TabArea

	#region TabArea.TabItem

	/// <summary>
	/// Tab header whose text goes to the base item as a single-element parameter array. Its Content
	/// is shown in the owning TabStrip's body while the tab is selected.
	/// </summary>
	internal class TabItem : ItemBase {
		public TabItem(BoxStyle owner, string text) : base(owner, new object[] { text }) {
		} // TabItem

		public TabItem(string text) : this(null, text) {} // TabItem

		public TabItem() : this(null, null) {} // TabItem

		public Element Content {
			get {
				return _content;
			} set {
				_content = value;
				UpdateTabContent();
			}
		} // TabItem.Content

		private Element _content;

		/// <summary>
		/// Syncs the bodies only when this tab is selected and lies inside a TabStrip. Content set
		/// on an unselected tab is added later, by any SyncTabs call on that strip.
		/// </summary>
		private void UpdateTabContent() {
			if (IsSelected) {
				TabStrip m = FindAncestor(typeof(TabStrip)) as TabStrip;
				if (m != null) {
					m.SyncTabs();
				} // if
			} // if
		} // TabItem.UpdateTabContent

		protected override void OnAttached() {
			base.OnAttached();
			UpdateTabContent();
		} // TabItem.OnAttached

		/// <summary>
		/// The copy gets its own clone of the content, so the two tabs do not share one body
		/// element.
		/// </summary>
		public override Element Clone() {
			TabItem cl = (TabItem)base.Clone();
			cl.Content = (Content != null) ? Content.Clone() : null;
			return cl;
		} // TabItem.Clone
	} // TabItem

	#endregion TabArea.TabItem
} // namespace
