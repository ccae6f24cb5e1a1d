/*
 * Fills the four sides of a box border as solid rectangles, each with its own brush. Paint hands
 * the instance's brushes to the static PaintSides, which other code can call with brushes of its
 * own. A side is drawn only when it has a brush and a positive width.
 */
using System.Drawing;

namespace Overlay.Framework
{
	/// <summary>
	/// Paints the border of a box, each side with its own brush.
	/// </summary>
	internal class BorderPainter
	{
		private BoxStyle owner;
		internal Brush LeftBrush;
		internal Brush TopBrush;
		internal Brush RightBrush;
		internal Brush BottomBrush;

		public BorderPainter(BoxStyle owner)
		{
			this.owner = owner;
		}

		public void SetOwner(BoxStyle value)
		{
			owner = value;
		}

		/// <summary>
		/// MemberwiseClone is shallow, so the copy shares the same Brush objects and owner;
		/// disposing a brush through one affects the other.
		/// </summary>
		public BorderPainter Clone()
		{
			return (BorderPainter)MemberwiseClone();
		}

		// true when no side has a brush
		public bool IsEmpty
		{
			get { return LeftBrush == null && TopBrush == null && RightBrush == null && BottomBrush == null; }
		}

		public void Paint(Graphics graphics, Rectangle bounds, Corners corners, BoxEdges border, bool rightToLeft)
		{
			PaintSides(graphics, bounds, corners, border, LeftBrush, TopBrush, RightBrush, BottomBrush, rightToLeft);
		}

		// border holds the width of each side (already mirrored for right-to-left)
		public static void PaintSides(Graphics graphics, Rectangle bounds, Corners corners, BoxEdges border, Brush left, Brush top, Brush right, Brush bottom, bool rightToLeft)
		{
			// Only the brushes are swapped, because the widths in border are already mirrored for
			// right-to-left.
			if (rightToLeft)
			{
				Brush swap = left;
				left = right;
				right = swap;
			}
			// Top and bottom bands span the full width, so they cover the corners.
			if (top != null && border.Top > 0)
			{
				graphics.FillRectangle(top, bounds.X, bounds.Y, bounds.Width, border.Top);
			}
			if (bottom != null && border.Bottom > 0)
			{
				graphics.FillRectangle(bottom, bounds.X, bounds.Bottom - border.Bottom, bounds.Width, border.Bottom);
			}
			if (left != null && border.Left > 0)
			{
				// The sides start below the top band so they do not paint over the corners; with
				// bounds.Y 10 and border.Top 2 the left band begins at Y 12.
				graphics.FillRectangle(left, bounds.X, bounds.Y + border.Top, border.Left, bounds.Height - border.Vertical);
			}
			if (right != null && border.Right > 0)
			{
				graphics.FillRectangle(right, bounds.Right - border.Right, bounds.Y + border.Top, border.Right, bounds.Height - border.Vertical);
			}
		}
	}
}
