using System.Drawing;

namespace Overlay.Framework
{
	/// <summary>
	/// Widths of the four sides of a box (margin, padding or border spacing of a BoxStyle).
	/// </summary>
	internal struct BoxEdges
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public static readonly BoxEdges Empty = new BoxEdges(0);

		public BoxEdges(int all) : this(all, all, all, all)
		{
		}

		public BoxEdges(int horizontal, int vertical) : this(horizontal, vertical, horizontal, vertical)
		{
		}

		public BoxEdges(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Horizontal
		{
			get { return Left + Right; }
		}

		public int Vertical
		{
			get { return Top + Bottom; }
		}

		public bool IsEmpty
		{
			get { return Left == 0 && Top == 0 && Right == 0 && Bottom == 0; }
		}

		public static bool AreDifferent(BoxEdges a, BoxEdges b)
		{
			return a.Left != b.Left || a.Top != b.Top || a.Right != b.Right || a.Bottom != b.Bottom;
		}

		// swaps left and right (right-to-left layout)
		public void Mirror()
		{
			int left = Left;
			Left = Right;
			Right = left;
		}

		// removes the sides from a rectangle
		public Rectangle Deflate(Rectangle rc)
		{
			return new Rectangle(rc.X + Left, rc.Y + Top, rc.Width - Left - Right, rc.Height - Top - Bottom);
		}

		// adds the sides around a rectangle
		public Rectangle Inflate(Rectangle rc)
		{
			return new Rectangle(rc.X - Left, rc.Y - Top, rc.Width + Left + Right, rc.Height + Top + Bottom);
		}

		public Rectangle DeflateMirrored(Rectangle rc)
		{
			return new Rectangle(rc.X + Right, rc.Y + Top, rc.Width - Left - Right, rc.Height - Top - Bottom);
		}

		public Rectangle InflateMirrored(Rectangle rc)
		{
			return new Rectangle(rc.X - Right, rc.Y - Top, rc.Width + Left + Right, rc.Height + Top + Bottom);
		}
	}
}
