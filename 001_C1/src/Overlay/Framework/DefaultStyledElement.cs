namespace Overlay.Framework
{
	/// <summary>
	/// Stack panel created with a given or default style.
	/// </summary>
	internal class DefaultStyledElement : StackPanel
	{
		public DefaultStyledElement(BoxStyle style)
			: base(style, true)
		{
		}

		public DefaultStyledElement()
			: this(null)
		{
		}
	}
}
