/*
 * Draws a horizontal rule as a centred line element with one child row whose background is a
 * shared bevelled bitmap. The constructor applies the reader's noshade, color, size, width and
 * align attributes. Painting then sizes the rule to its parent and the row to the requested
 * percentage.
 */
using System;
using System.Drawing;

namespace Overlay.Framework.Html
{
	internal class HorizontalRule : LineElement
	{
		private static Bitmap _hr;
		private int _width = -1;

		/// <summary>
		/// Builds a 6x6 image with light bottom and right edges and dark top and left edges,
		/// stretched as a tile to give a sunken look.
		/// </summary>
		static HorizontalRule()
		{
			int size = 5;
			_hr = new Bitmap(size + 1, size + 1);
			using (Graphics g = Graphics.FromImage(_hr))
			{
				g.FillRectangle(Brushes.Transparent, 0, 0, size + 1, size + 1);
				g.DrawLine(SystemPens.Control, 0, size, size, size);
				g.DrawLine(SystemPens.Control, size, size, size, 0);
				g.DrawLine(SystemPens.ControlDark, 0, size, 0, 0);
				g.DrawLine(SystemPens.ControlDark, 0, 0, size, 0);
			}
		}

		public HorizontalRule(HtmlReader reader)
		{
			SetStyle(HtmlDefaults.CreateStyle());
			GetStyle().VerticalAlign = BoxAlignment.Center;
			GetStyle().HorizontalAlign = BoxAlignment.Center;

			BoxStyle appearance = HtmlDefaults.CreateStyle();
			appearance.BackImage = _hr;
			appearance.ImageLayout = ImageScaling.TileStretch;

			Element row = new Element(appearance);
			row.SetHeight(2);
			GetChildren().Add(row);

			if (reader != null)
			{
				SetStyle(reader.ParseTagStyle(GetStyle(), this, reader.TagName()));

				// With noshade, the bevel image is dropped for a solid control-coloured fill,
				// which a color attribute can still replace.
				if (reader.GetAttributes().Contains("noshade"))
				{
					appearance.BackImage = null;
					appearance.FillBrush = SystemBrushes.Control;
				}
				string color = reader.GetAttributes()["color"] as string;
				if (color != null &&
					color.Length > 0)
				{
					appearance.FillBrush = HtmlDefaults.TryConvertColor(color);
				}
				string size = reader.GetAttributes()["size"] as string;
				if (size != null &&
					size.Length > 0)
				{
					// Height is kept at least 1, so size="0" still gives a one-pixel row.
					row.SetHeight(Math.Max(HtmlDefaults.GetInt(size), 1));
				}
				string width = reader.GetAttributes()["width"] as string;
				// Only percentage widths are stored; any other width leaves _width at -1, which
				// later means 100%.
				if (width != null &&
					width.Length > 0 &&
					width.EndsWith("%"))
				{
					width = width.Substring(0, width.Length - 1);
					_width = HtmlDefaults.GetInt(width);
				}
				string align = reader.GetAttributes()["align"] as string;
				if (align != null &&
					align.Length > 0)
				{
					object alignment = HtmlDefaults.TryConvertAlignment(align);
					if (alignment != null)
					{
						GetStyle().HorizontalAlign = (BoxAlignment)alignment;
					}
				}
			}
		}

		public HorizontalRule() : this((HtmlReader)null)
		{
		}

		public override void OnPaint(Graphics g)
		{
			// Layout is only recomputed while the element is dirty.
			if (IsDirty())
			{
				// Falls back to a width of 10 when there is no parent, the parent's width is
				// 1000000, or its client width is not positive.
				int containerWidth = 10;

				if (GetParent() != null &&
					GetParent().GetWidth() != 1000000)
				{
					Rectangle clientRect = GetParent().GetClientBounds();
					if (clientRect.Width > 0)
					{
						Rectangle rect = GetParent().GetClientBounds();
						containerWidth = rect.Width;
					}
				}

				SetWidth(containerWidth);
				int width = _width;
				// A client width of 400 with width="50%" gives a 200-pixel row, and any percentage
				// outside 0 to 100 gives the full 400.
				if (width < 0 || width > 100)
				{
					width = 100;
				}
				GetChildren().GetItem(0).SetWidth(GetClientBounds().Width * width / 100);
				BoxStyle style = GetStyle();
				// Without an explicit height, a 2-pixel row with a 14-pixel font gives 2 + 7 plus
				// vertical padding and margin.
				SetHeight(style.Height >= 0 ? style.Height : GetChildren().GetItem(0).GetHeight() + BoxStyle.ResolveFont(this).Height / 2 + style.Padding.Vertical + style.Margin.Vertical);

				base.OnPaint(g);
			}
		}

		public override int GetBorderExtent()
		{
			return BoxStyle.ResolveFontHeight(this);
		}

		public override Element.ElementKind GetElementKind()
		{
			return Element.ElementKind.Block | Element.ElementKind.Inline;
		}
	}
}
