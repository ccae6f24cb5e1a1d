/*
 * Arranges child elements in one row or column. When the panel is dirty, OnPaint sizes and places
 * every visible child along the main axis with gaps taken from the style's MinimumSize, then
 * applies the style's alignment to move or stretch them. Orientation lives in the Clipped state
 * flag, where set means horizontal. A suspended panel flows children from its right edge instead
 * of its left.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Overlay.Framework
{
	internal class StackPanel : LayoutBase
	{
		public StackPanel(BoxStyle style, bool horizontal)
		{
			SetStyle(style);
			SetFlag(StateFlags.Clipped, horizontal);
		}

		public StackPanel(bool horizontal) : this(null, horizontal)
		{
		}

		public StackPanel(BoxStyle style) : this(style, false)
		{
		}

		public StackPanel() : this(null, false)
		{
		}

		public Orientation GetOrientation()
		{
			if (!HasFlag(StateFlags.Clipped))
				return Orientation.Vertical;
			else
				return Orientation.Horizontal;
		}

		public void SetOrientation(Orientation orientation)
		{
			// Layout is invalidated only when SetFlag returns true.
			if (SetFlag(StateFlags.Clipped, orientation == Orientation.Horizontal))
				InvalidateLayout();
		}

		public override void OnPaint(Graphics graphics)
		{
			if (IsDirty())
			{
				RenderChildren(graphics);
				RenderOverlay(graphics);
				SetDirty(false);
			}
		}

		protected override void RenderChildren(Graphics graphics) // core layout handler
		{
			Rectangle bounds = GetClientBounds();
			Point pt = bounds.Location;
			Size selfSize = Size.Empty;
			BoxStyle style = GetEffectiveStyle();
			// The gap comes from MinimumSize: Width in a row, Height in a column.
			int spacingX = style.MinimumSize.Width;
			int spacingY = style.MinimumSize.Height;
			bool horizontal = HasFlag(StateFlags.Clipped);

			// stretched children must always be laid out again
			if (horizontal && style.VerticalAlign == BoxAlignment.Spread || !horizontal && style.HorizontalAlign == BoxAlignment.Spread)
			{
				foreach (Element child in GetChildren())
					child.SetFlag(StateFlags.Dirty, true);
			}

			// empty stays true while every visible child has zero main-axis size, so no trailing
			// gap is removed.
			bool empty = true;
			// With children 40 and 60 wide, gap 5 and X = 0, they land at 0 and 45; pt.X ends at
			// 110, drops the trailing gap to 105, and that is the panel width. Zero-size children
			// are placed but add no gap.
			if (!IsSuspended())
			{
				foreach (Element child in GetChildren())
				{
					if (!child.IsVisible())
						continue;
					if (child.IsDirty())
						LayoutChild(graphics, child, style, bounds, horizontal);

					child.SetLocation(pt);
					if (horizontal)
					{
						if (child.GetWidth() > 0)
						{
							empty = false;
							pt.X += child.GetWidth() + spacingX;
						}
						if (child.GetHeight() > selfSize.Height)
							selfSize.Height = child.GetHeight();
					}
					else
					{
						if (child.GetHeight() > 0)
						{
							empty = false;
							pt.Y += child.GetHeight() + spacingY;
						}
						if (child.GetWidth() > selfSize.Width)
							selfSize.Width = child.GetWidth();
					}
				}

				if (horizontal)
				{
					if (!empty)
						pt.X -= spacingX;
					selfSize.Width = pt.X - bounds.X;
				}
				else
				{
					if (!empty)
						pt.Y -= spacingY;
					selfSize.Height = pt.Y - bounds.Y;
				}
			}
			else
			{
				// position children from the right edge
				pt.X += bounds.Width;
				// minX tracks the leftmost child edge for the shift below.
				int minX = pt.X;
				foreach (Element child in GetChildren())
				{
					if (!child.IsVisible())
						continue;
					if (child.IsDirty())
						LayoutChild(graphics, child, style, bounds, horizontal);

					// Each child's right edge meets pt.X: in a 200-wide area, children 40 and 60
					// wide with gap 5 sit at 160 and 95, pt.X ends at 90, regains the gap to 95,
					// and the width is 200 - 95 = 105. In a column every child is right-aligned.
					int x = pt.X - child.GetWidth();
					child.SetLocation(new Point(x, pt.Y));
					if (x < minX)
						minX = x;
					if (horizontal)
					{
						if (child.GetWidth() > 0)
						{
							empty = false;
							pt.X -= child.GetWidth() + spacingX;
						}
						if (child.GetHeight() > selfSize.Height)
							selfSize.Height = child.GetHeight();
					}
					else
					{
						if (child.GetHeight() > 0)
						{
							empty = false;
							pt.Y += child.GetHeight() + spacingY;
						}
						if (child.GetWidth() > selfSize.Width)
							selfSize.Width = child.GetWidth();
					}
				}

				if (horizontal)
				{
					if (!empty)
						pt.X += spacingX;
					selfSize.Width = bounds.Right - pt.X;
				}
				else
				{
					if (!empty)
						pt.Y -= spacingY;
					selfSize.Height = pt.Y - bounds.Y;
				}

				// shift children back into view when there is no room
				if (bounds.Width < 0)
				{
					// With negative width, children left of bounds.X move right by that overflow
					// so the leftmost starts at bounds.X.
					int shift = bounds.X - minX;
					if (shift > 0)
					{
						foreach (Element child in GetChildren())
						{
							if (child.IsVisible())
								child.SetLocation(new Point(child.GetX() + shift, child.GetY()));
						}
					}
				}
			}
			base.SetClientSize(selfSize);
		}

		/// <summary>
		/// Under Spread on the cross axis, a fixed-size child in a panel without a fixed size gets
		/// the panel's full cross size for its OnPaint pass, then UpdateFlag is called on its
		/// fixed-size flag; other children paint at their own size.
		/// </summary>
		private void LayoutChild(Graphics graphics, Element child, BoxStyle style, Rectangle bounds, bool horizontal)
		{
			bool sizeForced = false;
			if (horizontal && style.VerticalAlign == BoxAlignment.Spread)
			{
				if (!IsHeightFixed() && child.IsHeightFixed())
				{
					sizeForced = true;
					child.SetHeight(bounds.Height);
				}
				child.OnPaint(graphics);
				if (sizeForced)
					child.UpdateFlag(StateFlags.HeightFixed, true, false);
			}
			else if (!horizontal && style.HorizontalAlign == BoxAlignment.Spread)
			{
				if (!IsWidthFixed() && child.IsWidthFixed())
				{
					sizeForced = true;
					child.SetWidth(bounds.Width);
				}
				child.OnPaint(graphics);
				if (sizeForced)
					child.UpdateFlag(StateFlags.WidthFixed, true, false);
			}
			else
			{
				child.OnPaint(graphics);
			}
		}

		/// <summary>
		/// Cross-axis alignment calls the distribute helper once per child index with 1, main-axis
		/// alignment once with 0 and the child count; main-axis Spread is honored only for a single
		/// child, which is stretched and ends the method.
		/// </summary>
		protected override void RenderOverlay(Graphics graphics)
		{
			if (!HasChildren())
				return;

			BoxStyle style = GetEffectiveStyle();
			Rectangle bounds = GetClientBounds();
			if (HasFlag(StateFlags.Clipped))
			{
				BoxAlignment align = style.VerticalAlign;
				if (align != BoxAlignment.NotSet && align != BoxAlignment.Near)
				{
					if (align == BoxAlignment.Spread)
						StretchChildren(graphics, false);
					else
					{
						for (int index = 0; index < GetChildren().Count; index++)
							DistributeVertically(bounds, align, index, 1);
					}
				}
				align = style.HorizontalAlign;
				if (align != BoxAlignment.NotSet && align != BoxAlignment.Near)
				{
					if (align == BoxAlignment.Spread && GetChildren().Count == 1)
					{
						StretchChildren(graphics, true);
						return;
					}
					DistributeHorizontally(bounds, align, 0, GetChildren().Count);
				}
			}
			else
			{
				BoxAlignment align = style.HorizontalAlign;
				if (align != BoxAlignment.NotSet && align != BoxAlignment.Near)
				{
					if (align == BoxAlignment.Spread)
						StretchChildren(graphics, true);
					else
					{
						for (int index = 0; index < GetChildren().Count; index++)
							DistributeHorizontally(bounds, align, index, 1);
					}
				}
				align = style.VerticalAlign;
				if (align != BoxAlignment.NotSet && align != BoxAlignment.Near)
				{
					if (align == BoxAlignment.Spread && GetChildren().Count == 1)
					{
						StretchChildren(graphics, false);
						return;
					}
					DistributeVertically(bounds, align, 0, GetChildren().Count);
				}
			}
		}

		private void StretchChildren(Graphics graphics, bool stretchWidth)
		{
			Size size = GetClientBounds().Size;
			// A suspended panel lays out from the right, so widening keeps the right edge: client
			// width 200 and a child 150 wide at X 50 give delta 50, width 200 and X 0.
			bool rightToLeft = IsSuspended();
			foreach (Element child in GetChildren())
			{
				if (!child.IsVisible())
					continue;
				Rectangle childBounds = child.GetBounds();
				if (!stretchWidth)
				{
					childBounds.Height = size.Height;
				}
				else if (!rightToLeft)
				{
					childBounds.Width = size.Width;
				}
				else
				{
					int delta = size.Width - childBounds.Width;
					childBounds.Width += delta;
					childBounds.X -= delta;
				}
				child.ArrangeAndPaint(graphics, childBounds);
			}
		}
	}
}
