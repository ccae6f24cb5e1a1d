namespace Overlay.Framework
{
	/// <summary>
	/// An element that shows a run of text (its value), measured and painted by its style.
	/// </summary>
	internal class IImageElement : ValueElement
	{
		private string text;

		public IImageElement(BoxStyle style, string text)
			: base(style)
		{
			this.text = text;
		}

		public IImageElement(string text) : this(null, text)
		{
		}

		public IImageElement() : this(null, null)
		{
		}

		public string GetText()
		{
			return text;
		}

		public void SetText(string value)
		{
			if (text != value)
			{
				text = value;
				if (HasSizeFlags())
				{
					InvalidateLayout();
				}
				else
				{
					Invalidate();
				}
			}
		}

		public override object GetValue()
		{
			return text;
		}
	}
}
