using System.Drawing;

namespace Overlay.Framework
{
	/// <summary>
	/// The look of a named style (a BoxStyle with Content) resolved at paint time: BoxStyle.Paint
	/// creates it and routes it up the element tree (Element.RouteRequest), where a host fills in
	/// the border, brushes, image and text color from its current style set.
	/// </summary>
	internal class StyleContext
	{
		private BoxStyle style;
		private object styleSet;
		private BoxEdges border;
		private IPaintTheme background;
		private Image image;
		private Brush borderBrush;
		private Brush leftBrush;
		private Brush topBrush;
		private Brush rightBrush;
		private Brush bottomBrush;
		private Color foreColor = Color.Empty;
		private FontFlags fontFlags;

		public StyleContext(BoxStyle style)
		{
			this.style = style;
		}

		// no cached context: a style given this asks its element (RouteRequest) at every paint
		public static readonly StyleContext Default = null;

		// whether the style is laid out right to left (glyphs are mirrored)
		public bool IsRightToLeft()
		{
			return style != null && style.RightToLeft;
		}

		public StyleContext Clone(BoxStyle style)
		{
			StyleContext copy = (StyleContext)MemberwiseClone();
			copy.style = style;
			return copy;
		}

		// the name the style stands for (the name its style set gave it)
		public string GetStyleName()
		{
			return style == null ? null : style.Name;
		}

		// the style set that made the style (its Content), unless one was set here
		public object GetStyleSet()
		{
			return styleSet ?? (style == null ? null : style.Content);
		}

		public void SetStyleSet(object value)
		{
			styleSet = value;
		}

		public BoxEdges GetBorder()
		{
			return border;
		}

		public void SetBorder(BoxEdges value)
		{
			border = value;
		}

		public IPaintTheme GetBackground()
		{
			return background;
		}

		public void SetBackground(IPaintTheme value)
		{
			background = value;
		}

		public Image GetImage()
		{
			return image;
		}

		public void SetImage(Image value)
		{
			image = value;
		}

		public Brush GetBorderBrush()
		{
			return borderBrush;
		}

		public void SetBorderBrush(Brush value)
		{
			borderBrush = value;
		}

		public Brush GetLeftBrush()
		{
			return leftBrush;
		}

		public Brush GetTopBrush()
		{
			return topBrush;
		}

		public Brush GetRightBrush()
		{
			return rightBrush;
		}

		public Brush GetBottomBrush()
		{
			return bottomBrush;
		}

		public Color GetForeColor()
		{
			return foreColor;
		}

		public void SetForeColor(Color value)
		{
			foreColor = value;
		}

		public FontFlags GetFontFlags()
		{
			return fontFlags;
		}
	}
}
