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

		// the shown text; a line break at its end takes no room
		public override object GetValue()
		{
			if (text != null && text.EndsWith("\n"))
			{
				return text.TrimEnd('\r', '\n');
			}
			return text;
		}

		// text ending with a line break ends its line (LineFlow starts a new line after an
		// inline-kind element)
		public override ElementKind GetElementKind()
		{
			if (text != null && text.EndsWith("\n"))
			{
				return ElementKind.Inline;
			}
			return base.GetElementKind();
		}
	}
}
