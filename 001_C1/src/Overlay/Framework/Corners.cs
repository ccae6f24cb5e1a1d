namespace Overlay.Framework
{
	/// <summary>
	/// Radii of the four corners of a rounded box.
	/// </summary>
	internal struct Corners
	{
		public int TopLeft;
		public int TopRight;
		public int BottomLeft;
		public int BottomRight;

		public Corners(int all)
		{
			TopLeft = TopRight = BottomLeft = BottomRight = all;
		}

		// the rounding used by default for a frame
		public static Corners CreateDefault()
		{
			return new Corners(3);
		}

		public bool IsEmpty
		{
			get { return TopLeft <= 0 && TopRight <= 0 && BottomLeft <= 0 && BottomRight <= 0; }
		}

		public static bool AreDifferent(Corners a, Corners b)
		{
			return a.TopLeft != b.TopLeft || a.TopRight != b.TopRight || a.BottomLeft != b.BottomLeft || a.BottomRight != b.BottomRight;
		}

		// swaps left and right corners (right-to-left layout)
		public void Mirror()
		{
			int topLeft = TopLeft;
			TopLeft = TopRight;
			TopRight = topLeft;
			int bottomLeft = BottomLeft;
			BottomLeft = BottomRight;
			BottomRight = bottomLeft;
		}
	}
}
