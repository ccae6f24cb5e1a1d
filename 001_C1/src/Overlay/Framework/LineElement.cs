/*
 * A StackPanel that is always built with false as its second argument, and with a null style when
 * none is given.
 */
using System.Drawing.Drawing2D;

namespace Overlay.Framework
{
	internal class LineElement : StackPanel
	{
		public LineElement(BoxStyle style) : base(style, false)
		{
		}
		public LineElement() : this((BoxStyle)null)
		{
		}
	}
}
