using System.Drawing;
using System.Runtime.InteropServices;

namespace C1.Win.C1InputPanel
{
	/// <summary>The Win32 POINT structure passed by value to WindowFromPoint.</summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct NativePoint
	{
		public int X;
		public int Y;

		public NativePoint(Point point)
		{
			X = point.X;
			Y = point.Y;
		}
	}
}
