/*
 * Implements an element tree drawn inside a host control: each element keeps a parent link, bounds
 * relative to its container, an optional style and a set of state bits. Setters change bits
 * through UpdateFlag. Changes that affect look or size go through UpdateDirty or InvalidateLayout,
 * which mark the element, its ancestors and its subtree dirty and ask the host XView to repaint.
 * Painting walks down from a container, calls OnPaint on dirty elements, then draws the background
 * and the children offset by the container's location. Hit testing, focus queries and host lookup
 * climb or descend the same tree, and the host is found through a root that implements ISite.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Overlay.Framework
{
	internal class Element
	{
		/// <summary>
		/// Set only through SetParent, which refuses to move an element that already has a
		/// different parent until it is detached with null.
		/// </summary>
		protected Element Parent;
		protected Rectangle Bounds;		// client coordinates (relative to container)
		protected BoxStyle Style;
		/// <summary>
		/// Bit set of StateFlags; UpdateFlag changes it, so each real change can raise
		/// OnStateChanged.
		/// </summary>
		protected StateFlags Flags;

		/// <summary>
		/// Returns the thread id of the window and writes its process id into the ref argument.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId", ExactSpelling = true)]
		internal extern static int GetWindowThreadProcessId(IntPtr hWnd, ref int lpdwProcessId);

		[DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true)]
		internal extern static IntPtr GetForegroundWindow();

		/// <summary>
		/// The style is applied before the default flags are set. Visible, both fixed-size bits,
		/// Enabled, Pressed and Highlighted start on, and every other bit starts off.
		/// </summary>
		public Element(BoxStyle style)
		{
			SetStyle(style);
			SetFlag(StateFlags.Visible | StateFlags.WidthFixed | StateFlags.HeightFixed | StateFlags.Enabled | StateFlags.Pressed | StateFlags.Highlighted, true);
		}

		public Element() : this((BoxStyle)null)
		{
		}

		public Element GetParent()
		{
			return Parent;
		}

		/// <summary>
		/// Climbs Parent links to the topmost element; GetHostControl relies on that root
		/// implementing ISite.
		/// </summary>
		public Element GetRoot()
		{
			Element root = this;
			while (root.GetParent() != null)
			{
				root = root.GetParent();
			}
			return root;
		}

		public BoxStyle GetStyle()
		{
			return Style;
		}

		public void SetStyle(BoxStyle style)
		{
			// Compared by reference, so assigning the same object again does nothing. If the
			// previously resolved style is opaque, its area is invalidated before the swap, and
			// then the layout is marked dirty.
			if ((object)style != (object)Style)
			{
				BoxStyle current = ResolveStyle();
				if (current != null && current.IsOpaque)
				{
					Invalidate();
				}
				Style = style;
				InvalidateLayout();
			}
		}

		public BoxStyle GetEffectiveStyle()
		{
			BoxStyle style = ResolveStyle();
			if (style == null)
			{
				style = BoxStyle.Default;
			}
			// The Suspended flag is written into the returned style object as RightToLeft on every
			// call; when no style resolves, BoxStyle.Default is the object that receives it.
			style.RightToLeft = HasFlag(StateFlags.Suspended);
			return style;
		}

		/// <summary>
		/// Picks a state variant only when the style has no Content. DisabledStyle wins when this
		/// element or an ancestor is disabled. HotPressedStyle needs both LayoutRequested and
		/// AutoSized, PressedStyle needs AutoSized, and HotStyle needs LayoutRequested. A null
		/// variant falls through to the next test, and the base style is the last resort. OnLoad
		/// and OnActivated set LayoutRequested and a left mouse down sets AutoSized, so these
		/// events drive the choice.
		/// </summary>
		internal BoxStyle ResolveStyle()
		{
			if (Style != null && Style.Content == null)
			{
				if (!IsEnabledInHierarchy() && Style.DisabledStyle != null)
				{
					return Style.DisabledStyle;
				}
				if (IsLayoutRequested() && IsAutoSized() && Style.HotPressedStyle != null)
				{
					return Style.HotPressedStyle;
				}
				if (IsAutoSized() && Style.PressedStyle != null)
				{
					return Style.PressedStyle;
				}
				if (IsLayoutRequested() && Style.HotStyle != null)
				{
					return Style.HotStyle;
				}
			}
			return Style;
		}

		internal void RouteRequest(StyleContext context)
		{
			RouteRequestFrom(context, this);
		}

		/// <summary>
		/// Each element hands the request to its parent; without an override the climb ends at the
		/// root and yields false, and an override can answer true to stop it.
		/// </summary>
		protected virtual bool RouteRequestFrom(StyleContext context, Element source)
		{
			return Parent != null && Parent.RouteRequestFrom(context, source);
		}

		public bool IsVisible()
		{
			return HasFlag(StateFlags.Visible);
		}

		public void SetVisible(bool value)
		{
			if (SetFlag(StateFlags.Visible, value))
			{
				// Hiding also drops LayoutRequested, so the hot variant is no longer chosen. Both
				// showing and hiding redirty the element, its ancestors and its subtree.
				if (!IsVisible())
				{
					SetFlag(StateFlags.LayoutRequested, false);
				}
				UpdateDirty(true, true);
			}
		}

		public bool IsEffectivelyVisible()
		{
			for (Element element = this; element != null; element = element.GetParent())
			{
				if (!element.IsVisible())
				{
					return false;
				}
			}
			return true;
		}

		public bool IsElementEnabled()
		{
			return HasFlag(StateFlags.Enabled);
		}

		public void SetElementEnabled(bool value)
		{
			if (SetFlag(StateFlags.Enabled, value))
			{
				// Disabling clears LayoutRequested on this element and every descendant, not on
				// ancestors.
				if (!IsElementEnabled())
				{
					ClearLayoutRequested(this);
				}
				Invalidate();
			}
		}

		/// <summary>
		/// True only when this element and every ancestor up to the root are enabled.
		/// </summary>
		public virtual bool IsEnabledInHierarchy()
		{
			return IsElementEnabled() && (GetParent() == null || GetParent().IsEnabledInHierarchy());
		}

		public bool IsHitTestEnabled()
		{
			return HasFlag(StateFlags.HitTestEnabled);
		}

		public void SetHitTestEnabled(bool value)
		{
			SetFlag(StateFlags.HitTestEnabled, value);
		}

		public bool IsFocusable()
		{
			return HasFlag(StateFlags.Focusable);
		}

		public void SetFocusable(bool value)
		{
			SetFlag(StateFlags.Focusable, value);
		}

		/// <summary>
		/// Needs the Focusable bit here, plus Enabled and Visible on this element and on every
		/// ancestor.
		/// </summary>
		public bool CanReceiveFocus()
		{
			if (!IsFocusable())
			{
				return false;
			}
			for (Element element = this; element != null; element = element.GetParent())
			{
				if (!element.IsElementEnabled() || !element.IsVisible())
				{
					return false;
				}
			}
			return true;
		}

		public bool IsSuspended()
		{
			return HasFlag(StateFlags.Suspended);
		}

		public void SetSuspended(bool value)
		{
			// SetFlag returns false when the bit already matches. The recursion therefore stops at
			// children already in the requested state, and OnSuspendChanged runs only on elements
			// that really changed.
			if (SetFlag(StateFlags.Suspended, value))
			{
				ItemList children = GetChildren();
				if (children != null)
				{
					for (int i = 0; i < children.Count; i++)
					{
						Element child = children.GetItem(i);
						if (child != null)
						{
							child.SetSuspended(value);
						}
					}
				}
				OnSuspendChanged();
			}
		}

		protected virtual void OnSuspendChanged()
		{
			InvalidateLayout();
		}

		public bool IsPressed()
		{
			return HasFlag(StateFlags.Pressed);
		}

		public void SetPressed(bool value)
		{
			SetFlag(StateFlags.Pressed, value);
		}

		public bool IsInDisplayedView()
		{
			// False when the root is not hosted by an XView.
			XView view = GetHostControl() as XView;
			if (view == null)
			{
				return false;
			}
			return view.IsInView(this);
		}

		public bool HasFocus()
		{
			XView view = GetHostControl() as XView;
			if (view == null || !view.Focused)
			{
				return false;
			}
			// Compared by reference; false whenever the view itself lacks keyboard focus.
			return (object)view.FocusedElement == (object)this;
		}

		/// <summary>
		/// True when the focused element of a focused XView is this element or any descendant of
		/// it.
		/// </summary>
		public bool ContainsFocus()
		{
			XView view = GetHostControl() as XView;
			if (view != null && view.Focused)
			{
				for (Element element = view.FocusedElement; element != null; element = element.GetParent())
				{
					if ((object)element == (object)this)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool IsLayoutRequested()
		{
			return HasFlag(StateFlags.LayoutRequested);
		}

		/// <summary>
		/// Sets or clears LayoutRequested on this element, then on each ancestor, and stops after
		/// the first element that has StopsPropagation. An element is invalidated when its bit
		/// actually changed and its own style has Content or a HotStyle. The early test looks only
		/// at this element, so if it already holds the value nothing above it is touched.
		/// </summary>
		public void RequestLayout(bool value)
		{
			if (value != IsLayoutRequested())
			{
				for (Element element = this; element != null; element = element.GetParent())
				{
					if (element.SetFlag(StateFlags.LayoutRequested, value))
					{
						BoxStyle style = element.GetStyle();
						if (style != null)
						{
							if (style.Content != null || style.HotStyle != null)
							{
								element.Invalidate();
							}
						}
					}
					if (element.HasFlag(StateFlags.StopsPropagation))
					{
						return;
					}
				}
			}
		}

		public bool IsAutoSized()
		{
			return HasFlag(StateFlags.AutoSized);
		}

		public void SetAutoSized(bool value)
		{
			// Repaints only when the bit changed and the element's own style has Content or a
			// PressedStyle.
			if (SetFlag(StateFlags.AutoSized, value) && GetStyle() != null)
			{
				if (GetStyle().Content != null || GetStyle().PressedStyle != null)
				{
					Invalidate();
				}
			}
		}

		public Rectangle GetBounds()
		{
			return Bounds;
		}

		/// <summary>
		/// Unlike SetWidth and SetHeight, this leaves the fixed-size bits alone, and it dirties
		/// layout only on a real change.
		/// </summary>
		public void SetBounds(Rectangle value)
		{
			if (value != Bounds)
			{
				Bounds = value;
				InvalidateLayout();
			}
		}

		public Size GetSize()
		{
			return Bounds.Size;
		}

		public void SetSize(Size value)
		{
			SetWidth(value.Width);
			SetHeight(value.Height);
		}

		public Rectangle GetBoundsRelativeTo(Element baseElement)
		{
			return ComputeBoundsRelativeTo(baseElement, false, false);
		}

		/// <summary>
		/// Starts from this element's bounds, optionally minus its insets, and adds each ancestor's
		/// location while climbing until it reaches the child of baseElement. With intersect, the
		/// running rectangle is also clipped to each ancestor's bounds minus insets. With null as
		/// the base, every ancestor including the root is added: an element at (5,5) inside a root
		/// at (10,20) gives (15,25). If baseElement is not an ancestor, the result is
		/// Rectangle.Empty.
		/// </summary>
		public Rectangle ComputeBoundsRelativeTo(Element baseElement, bool isClipping, bool intersect)
		{
			Rectangle rcParent = GetBounds();
			if (isClipping)
			{
				rcParent = GetEffectiveStyle().RemoveInsets(rcParent);
			}
			Element element = this;
			while (element.GetParent() != null && (object)element.GetParent() != (object)baseElement)
			{
				element = element.GetParent();
				rcParent.Offset(element.GetBounds().Location);
				if (intersect)
				{
					Rectangle rcClient = element.GetEffectiveStyle().RemoveInsets(element.GetBounds());
					rcParent.Intersect(rcClient);
				}
			}
			if ((object)element.GetParent() != (object)baseElement)
			{
				return Rectangle.Empty;
			}
			return rcParent;
		}

		/// <summary>
		/// Client area in the element's own coordinates: origin at 0,0 with the style's insets
		/// removed.
		/// </summary>
		public Rectangle GetClientBounds()
		{
			Rectangle rc = new Rectangle(Point.Empty, Bounds.Size);
			return GetEffectiveStyle().RemoveInsets(rc);
		}

		// width, in pixels
		public int GetWidth()
		{
			return Bounds.Width;
		}

		public void SetWidth(int value)
		{
			// A negative width turns WidthFixed on without raising OnStateChanged, and a
			// non-negative one turns it off. TrySetWidth later writes only while that bit is on:
			// SetWidth(-1) stores -1 and sets the bit, so TrySetWidth(200) then stores 200.
			UpdateFlag(StateFlags.WidthFixed, value < 0, false);
			if (Bounds.Width != value)
			{
				Bounds.Width = value;
				UpdateDirty(true, true);
			}
		}

		// height, in pixels
		public int GetHeight()
		{
			return Bounds.Height;
		}

		public void SetHeight(int value)
		{
			// Same rule as SetWidth, applied to the height and HeightFixed.
			UpdateFlag(StateFlags.HeightFixed, value < 0, false);
			if (Bounds.Height != value)
			{
				Bounds.Height = value;
				UpdateDirty(true, true);
			}
		}

		public Point GetLocation()
		{
			return Bounds.Location;
		}

		public void SetLocation(Point value)
		{
			// Position setters write Bounds directly, without dirtying or invalidating anything.
			Bounds.Location = value;
		}

		// x position, in pixels
		public int GetX()
		{
			return Bounds.X;
		}

		public void SetX(int value)
		{
			Bounds.X = value;
		}

		// y position, in pixels
		public int GetY()
		{
			return Bounds.Y;
		}

		public void SetY(int value)
		{
			Bounds.Y = value;
		}

		public void Offset(int dx, int dy)
		{
			Bounds.Offset(dx, dy);
		}

		public bool IsDirty()
		{
			return HasFlag(StateFlags.Dirty);
		}

		/// <summary>
		/// Whether to invalidate is decided before ancestors are marked: a newly dirty element asks
		/// the view to repaint only when it has no parent or its parent was not already dirty.
		/// Marking dirty spreads to every ancestor and, through MarkChildrenDirty, to descendants;
		/// clearing affects this element only.
		/// </summary>
		public void UpdateDirty(bool dirty, bool deep)
		{
			SetFlag(StateFlags.Dirty, dirty);
			bool notify = GetParent() == null || !GetParent().IsDirty();
			if (dirty)
			{
				for (Element element = GetParent(); element != null; element = element.GetParent())
				{
					element.SetFlag(StateFlags.Dirty, true);
				}
				MarkChildrenDirty(deep);
			}
			if (notify)
			{
				if (dirty)
				{
					Invalidate();
				}
			}
		}

		public void SetDirty(bool value)
		{
			UpdateDirty(value, false);
		}

		public void InvalidateLayout()
		{
			// Does nothing when already dirty; otherwise it dirties with deep off, so ValueElement
			// children are still marked.
			if (!HasFlag(StateFlags.Dirty))
			{
				SetDirty(true);
			}
		}

		public virtual int GetBorderExtent()
		{
			BoxStyle style = GetEffectiveStyle();
			BoxEdges margin = style.Margin;
			// Sums horizontal margin, border spacing and padding with the font height resolved for
			// this element.
			return margin.Horizontal + style.BorderSpacing.Horizontal + style.Padding.Horizontal + BoxStyle.ResolveFontHeight(this);
		}

		public virtual ElementKind GetElementKind()
		{
			return ElementKind.None;
		}

		public virtual ItemList GetChildren()
		{
			return null;
		}

		public virtual void SetChildren(ItemList children)
		{
			throw new NotSupportedException("Base element cannot have children.");
		}

		public bool HasChildren()
		{
			return GetChildren() != null && GetChildren().Count > 0;
		}

		public virtual Element Clone()
		{
			// MemberwiseClone copies fields shallowly, so the clone shares the Style reference and
			// keeps Bounds and flags. It is detached from the parent, given its own child list,
			// and each child is cloned recursively; null children stay null.
			Element clone = (Element)MemberwiseClone();
			clone.Parent = null;
			if (GetChildren() != null)
			{
				clone.SetChildren(new ItemList(clone));
				foreach (Element child in GetChildren())
				{
					clone.GetChildren().Add(child == null ? null : child.Clone());
				}
			}
			clone.SetDirty(false);
			return clone;
		}

		public virtual void OnPaint(Graphics g)
		{
			SetDirty(false);
		}

		public virtual void Repaint()
		{
			using (Graphics g = GetHostControl().CreateGraphics())
			{
				OnPaint(g);
			}
		}

		// children are passed with coordinates relative to container
		public virtual void Paint(Graphics g, Rectangle rcContainer)
		{
			// Layout runs before the visibility checks, so an element that is hidden or outside
			// the clip still gets its OnPaint pass.
			if (IsDirty())
			{
				OnPaint(g);
			}

			if (rcContainer.Width <= 0 || rcContainer.Height <= 0 ||
				!IsVisible() ||
				!g.IsVisible(rcContainer))
				return;

			PaintBackground(g, rcContainer);

			if (HasChildren())
				PaintChildren(g, rcContainer);
		}

		// children are passed with coordinates relative to container
		public virtual void PaintChildren(Graphics g, Rectangle rcContainer)
		{
			if (HasChildren())
			{
				// The old clip is put back after the children draw, so a clipping style limits
				// only this element's children. Each child's bounds are moved from
				// container-relative to the container's position in g before the visibility test.
				Region rgOld = g.Clip;
				if (GetEffectiveStyle().Clipping)
				{
					g.IntersectClip(GetEffectiveStyle().RemoveInsets(rcContainer));
				}
				for (int i = 0; i < GetChildren().Count; i++)
				{
					Element child = GetChildren().GetItem(i);
					if (child.IsVisible())
					{
						Rectangle rc = child.GetBounds();
						rc.Offset(rcContainer.Location);
						if (g.IsVisible(rc))
						{
							child.Paint(g, rc);
						}
					}
				}
				g.Clip = rgOld;
				rgOld.Dispose();
			}
		}

		public virtual void PaintBackground(Graphics g, Rectangle rc)
		{
			GetEffectiveStyle().Paint(g, this, null, rc);
		}

		//hit-tests an input point (or returns null if out of bounds)
		public virtual Element HitTest(Point point)
		{
			// The point arrives in the parent's coordinates; it is shifted into this element's
			// space for the children and shifted back afterwards. Children are tried from last to
			// first, so the one painted last, on top, wins. The element itself counts only with
			// HitTestEnabled, inside its bounds minus ResolvedPadding and, with rounded corners,
			// inside the outline path.
			if (!IsVisible() || !GetBounds().Contains(point))
				return null;
			if (HasChildren())
			{
				Rectangle rect = GetBounds();
				point.Offset(-rect.X, -GetBounds().Y);
				for (int i = GetChildren().Count - 1; i >= 0; --i)
				{
					Element child = GetChildren().GetItem(i);
					if (child != null)
					{
						Element hit = child.HitTest(point);
						if (hit != null)
							return hit;
					}
				}
				Rectangle rc = GetBounds();
				point.Offset(rc.X, GetBounds().Y);
			}
			if (!IsHitTestEnabled())
				return null;
			BoxStyle style = GetEffectiveStyle();
			Rectangle inner = style.ResolvedPadding.Deflate(GetBounds());
			if (!inner.Contains(point))
				return null;
			if (!style.Corners.IsEmpty)
			{
				using (GraphicsPath path = style.CreateOutlinePath(inner))
				{
					if (!path.IsVisible(point))
						return null;
				}
			}
			return this;
		}

		public Element FindAncestor(Type type)
		{
			// Starts at the parent, so the element itself is never returned; subclasses and
			// implemented interfaces match as well.
			for (Element element = GetParent(); element != null; element = element.GetParent())
			{
				if (type.IsAssignableFrom(element.GetType()))
				{
					return element;
				}
			}
			return null;
		}

		public virtual Point GetContentOffset()
		{
			return Point.Empty;
		}

		public bool IsWithinElement(Element parent)
		{
			// True when parent is this element itself as well as when it is any ancestor.
			for (Element element = this; element != null; element = element.GetParent())
			{
				if ((object)element == (object)parent)
				{
					return true;
				}
			}
			return false;
		}

		public Control GetHostControl()
		{
			// Yields a host only when the root implements ISite and its Component is a Control;
			// otherwise null.
			ISite site = GetRoot() as ISite;
			if (site == null)
			{
				return null;
			}
			return site.Component as Control;
		}

		public void InvalidateView(bool update)
		{
			// No effect unless the host is an XView; with update set, Control.Update paints the
			// invalidated area at once.
			XView view = GetHostControl() as XView;
			if (view != null)
			{
				view.Invalidate(this);
				if (update)
				{
					view.Update();
				}
			}
		}

		public void Invalidate()
		{
			InvalidateView(false);
		}

		public virtual void OnLoad(EventArgs e)
		{
			RequestLayout(true);
		}
		public virtual void OnUnload(EventArgs e)
		{
			RequestLayout(false);
		}
		public virtual void OnMouseMove(EventArgs e)
		{
			// With LayoutRequested on and the left button held during a move, AutoSized is turned
			// on, the same bit OnMouseDown sets.
			if (IsLayoutRequested() &&
				(Control.MouseButtons & MouseButtons.Left) != 0)
			{
				SetAutoSized(true);
			}
		}
		public virtual void OnMouseHover(EventArgs e)
		{
		}
		public virtual void OnMouseLeave(EventArgs e)
		{
			SetAutoSized(false);
		}
		public virtual void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				SetAutoSized(true);
			}
		}
		public virtual bool OnMouseWheel(MouseEventArgs e)
		{
			return false;
		}
		public virtual void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				SetAutoSized(false);
			}
		}
		public virtual void OnMouseClick(MouseEventArgs e)
		{
		}
		public virtual void OnEnter(EventArgs e)
		{
		}
		public virtual void OnLeave(EventArgs e)
		{
		}
		public virtual void OnActivated(EventArgs e)
		{
			RequestLayout(true);
		}
		public virtual void OnDeactivated(EventArgs e)
		{
			// Clears both bits that ResolveStyle uses to choose its state variants.
			SetAutoSized(false);
			RequestLayout(false);
		}
		public virtual void OnValidating(CancelEventArgs e)
		{
		}
		public virtual void OnValidated(EventArgs e)
		{
		}
		public virtual void OnResize(EventArgs e)
		{
		}
		//returns true if the element handles the keys
		public virtual bool OnProcessKey(Keys keyData)
		{
			return false;
		}
		public virtual void OnKeyDown(KeyEventArgs e)
		{
		}
		public virtual void OnKeyUp(KeyEventArgs e)
		{
		}
		public virtual void OnKeyPress(KeyPressEventArgs e)
		{
		}
		//returns true if the element takes the key as input (arrows, Enter, ...) rather than
		//as a dialog key of the host
		public virtual bool IsInputKey(Keys keyData)
		{
			return false;
		}
		protected virtual void OnStateChanged(StateFlags oldFlags)
		{
		}

		/// <summary>
		/// Recursive over the whole subtree; null children are skipped.
		/// </summary>
		private void ClearLayoutRequested(Element element)
		{
			if (element != null)
			{
				element.SetFlag(StateFlags.LayoutRequested, false);
				ItemList children = element.GetChildren();
				if (children != null)
				{
					for (int i = 0; i < children.Count; i++)
					{
						ClearLayoutRequested(children.GetItem(i));
					}
				}
			}
		}

		/// <summary>
		/// Marks without invalidating. Children that are already dirty are skipped together with
		/// their subtrees, and with deep set, ValueElement children and everything under them stay
		/// unmarked.
		/// </summary>
		private void MarkChildrenDirty(bool deep)
		{
			if (HasChildren())
			{
				foreach (Element child in GetChildren())
				{
					if (child != null && !child.IsDirty())
					{
						if (!deep || !(child is ValueElement))
						{
							child.SetFlag(StateFlags.Dirty, true);
							child.MarkChildrenDirty(deep);
						}
					}
				}
			}
		}

		internal void SetParent(Element parent)
		{
			// Re-adding to the same parent or detaching with null is allowed. On attach, the
			// element takes the parent's Suspended state, which also recurses into its children,
			// and marks its layout dirty.
			if (Parent != null && parent != null && (object)Parent != (object)parent)
			{
				throw new ArgumentException("Element is already a child of another Element.");
			}
			Parent = parent;
			if (parent != null)
			{
				SetSuspended(parent.IsSuspended());
				InvalidateLayout();
			}
		}

		internal bool HasFlag(StateFlags flag)
		{
			// For a combination of bits, true only when all of them are set.
			return (Flags & flag) == flag;
		}

		internal bool SetFlag(StateFlags flag, bool value)
		{
			return UpdateFlag(flag, value, true);
		}

		/// <summary>
		/// Returns true only when the flags actually changed. With notify false, OnStateChanged is
		/// suppressed; otherwise it receives the flags as they were before.
		/// </summary>
		internal bool UpdateFlag(StateFlags flag, bool value, bool notify)
		{
			StateFlags oldFlags = Flags;
			if (value)
			{
				Flags = Flags | flag;
			}
			else
			{
				Flags = Flags & ~flag;
			}
			if (Flags != oldFlags)
			{
				// the dirty mark (layout to be redone) is no state of the element's look: it is
				// set and cleared while painting and would make state handlers repaint forever
				if (notify && flag != StateFlags.Dirty)
				{
					OnStateChanged(oldFlags);
				}
				return true;
			}
			return false;
		}

		internal bool HasSizeFlags()
		{
			// True when either fixed-size bit is set.
			return (Flags & (StateFlags.WidthFixed | StateFlags.HeightFixed)) != 0;
		}

		internal bool IsWidthFixed()
		{
			return HasFlag(StateFlags.WidthFixed);
		}

		internal bool IsHeightFixed()
		{
			return HasFlag(StateFlags.HeightFixed);
		}

		internal void TrySetWidth(int w)
		{
			// Writes only non-negative widths, and only while WidthFixed is on, that is, after a
			// negative SetWidth.
			if (w > -1 && Bounds.Width != w && IsWidthFixed())
			{
				Bounds.Width = w;
				UpdateDirty(true, true);
			}
		}

		internal void TrySetHeight(int h)
		{
			if (h > -1 && Bounds.Height != h && IsHeightFixed())
			{
				Bounds.Height = h;
				UpdateDirty(true, true);
			}
		}

		internal void TrySetSize(int w, int h)
		{
			TrySetWidth(w);
			TrySetHeight(h);
		}

		internal void TrySetSize(Size sz)
		{
			TrySetWidth(sz.Width);
			TrySetHeight(sz.Height);
		}

		internal void ArrangeAndPaint(Graphics g, Rectangle rc)
		{
			// SetWidth and SetHeight flip the fixed-size bits by the sign of the new size, so both
			// bits are saved first and restored after OnPaint. The dirty mark is cleared last
			// because the size changes set it again.
			bool fixedWidth = IsWidthFixed();
			bool fixedHeight = IsHeightFixed();
			SetX(rc.X);
			SetY(rc.Y);
			SetWidth(rc.Width);
			SetHeight(rc.Height);
			OnPaint(g);
			SetFlag(StateFlags.HeightFixed, fixedHeight);
			SetFlag(StateFlags.WidthFixed, fixedWidth);
			SetDirty(false);
		}

		public static Image LoadImage(string sResource)
		{
			return ResourceLoader.GetImage(sResource);
		}

		public static Bitmap LoadBitmap(string sResource)
		{
			return (Bitmap)ResourceLoader.GetImage(sResource);
		}

		/// <summary>
		/// Depth-first search in child order. A visible, enabled ValueElement whose style shows
		/// hotkey prefixes and whose string value has keyChar as its mnemonic, as
		/// Control.IsMnemonic checks, yields its nearest IReadyCheck ancestor. Without such an
		/// ancestor, the search continues into its children.
		/// </summary>
		public static IReadyCheck FindMnemonicTarget(Element elem, char keyChar)
		{
			if (!elem.IsEffectivelyVisible() || !elem.IsEnabledInHierarchy()) return null;
			ValueElement valueElement = elem as ValueElement;
			if (valueElement != null && valueElement.GetEffectiveStyle().KeyPrefix == HotkeyPrefix.Show)
			{
				string str = valueElement.GetValue() as string;
				if (str != null &&
					Control.IsMnemonic(keyChar, str))
				{
					IReadyCheck lb = valueElement.FindAncestor(typeof(IReadyCheck)) as IReadyCheck;
					if (lb != null)
					{
						return lb;
					}
				}
			}
			if (elem.HasChildren())
			{
				foreach (Element child in elem.GetChildren())
				{
					IReadyCheck target = FindMnemonicTarget(child, keyChar);
					if (target != null)
					{
						return target;
					}
				}
			}
			return null;
		}

		internal static bool IsForegroundOwnedByApp(bool OnlyIfActiveWindow)
		{
			// Compares the process id of the foreground window with the current process. With
			// OnlyIfActiveWindow, the window must also map to a WinForms Control through
			// Control.FromHandle. False when no window is in the foreground.
			IntPtr hWnd = GetForegroundWindow();
			if (hWnd != IntPtr.Zero)
			{
				int iProcess = 0;
				int iCurrent = System.Diagnostics.Process.GetCurrentProcess().Id;
				GetWindowThreadProcessId(hWnd, ref iProcess);
				if (iCurrent == iProcess)
				{
					if (!OnlyIfActiveWindow || Control.FromHandle(hWnd) != null)
					{
						return true;
					}
				}
			}
			return false;
		}

		internal static bool IsOnForegroundThread(IntPtr hWnd)
		{
			// True when hWnd and the foreground window share both the thread id returned by
			// GetWindowThreadProcessId and the process id it writes through ref.
			IntPtr wnd = GetForegroundWindow();
			if (wnd != IntPtr.Zero)
			{
				int iWindow = 0;
				int iProcess = GetWindowThreadProcessId(hWnd, ref iWindow);
				int iCurrent = 0;
				int iCurrentProcess = GetWindowThreadProcessId(wnd, ref iCurrent);
				if (iWindow == iCurrent && iProcess == iCurrentProcess)
				{
					return true;
				}
			}
			return false;
		}

		public Point ScreenToLocal(Point pt)
		{
			// Converts the screen point to host client coordinates, then subtracts the element's
			// offset accumulated over all ancestors; LocalToScreen applies the same two steps in
			// reverse.
			pt = GetHostControl().PointToClient(pt);
			Rectangle rc = GetBoundsRelativeTo(null);
			pt.Offset(-rc.X, -rc.Y);
			return pt;
		}

		public Point LocalToScreen(Point pt)
		{
			pt = GetHostControl().PointToScreen(pt);
			pt.Offset(GetBoundsRelativeTo(null).Location);
			return pt;
		}

		/// <summary>
		/// Backed by short; each member is a separate bit, and the highest, Suspended at 8192,
		/// still fits.
		/// </summary>
		[Flags]
		public enum StateFlags : short
		{
			Dirty = 1,
			Visible = 2,
			WidthFixed = 4,
			HeightFixed = 8,
			Enabled = 16,
			HitTestEnabled = 32,
			Focusable = 64,
			Pressed = 128,
			Highlighted = 256,
			LayoutRequested = 512,
			AutoSized = 1024,
			StopsPropagation = 2048,
			Clipped = 4096,
			Suspended = 8192,
		}

		[Flags]
		public enum ElementKind
		{
			None = 0,
			Block = 1,
			Inline = 2,
		}
	}
}
