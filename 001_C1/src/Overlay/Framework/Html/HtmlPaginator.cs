using System;
using System.Collections.Generic;
using System.Drawing;

namespace Overlay.Framework.Html
{
	/// <summary>
	/// Lays HTML text out at a given width and hands it out in pages of whole lines, as bitmaps
	/// (HtmlLabel.RenderPage prints with it when the target resolution differs from the screen).
	/// </summary>
	internal class HtmlPaginator
	{
		private BodyElement body;
		private readonly List<int> lineTops = new List<int>();
		private readonly List<int> lineBottoms = new List<int>();

		// the text is laid out right to left
		public bool DisableTextBoxEvents;

		public int TotalLines
		{
			get { return lineTops.Count; }
		}

		public void BuildText(string html, Font font, Brush brush, float width)
		{
			BoxStyle style = HtmlDefaults.CreateStyle();
			style.Font = font;
			style.BackBrush = brush;
			body = new BodyElement(style, DisableTextBoxEvents);
			body.Html = html;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				body.SetWidth(Math.Max(1, (int)width));
				body.SetHeight(-1);
				body.OnPaint(g);
			}
			List<Rectangle> boxes = new List<Rectangle>();
			CollectBoxes(body, boxes);
			boxes.Sort(delegate (Rectangle a, Rectangle b) { return a.Top != b.Top ? a.Top.CompareTo(b.Top) : a.Bottom.CompareTo(b.Bottom); });
			lineTops.Clear();
			lineBottoms.Clear();
			foreach (Rectangle box in boxes)
			{
				int last = lineTops.Count - 1;
				if (last >= 0 && box.Top < lineBottoms[last])
				{
					lineBottoms[last] = Math.Max(lineBottoms[last], box.Bottom);
				}
				else
				{
					lineTops.Add(box.Top);
					lineBottoms.Add(box.Bottom);
				}
			}
		}

		private static void CollectBoxes(Element element, List<Rectangle> boxes)
		{
			if (!element.IsVisible())
			{
				return;
			}
			if (!element.HasChildren())
			{
				Rectangle rc = element.GetBoundsRelativeTo(null);
				if (rc.Width > 0 && rc.Height > 0)
				{
					boxes.Add(rc);
				}
				return;
			}
			foreach (Element child in element.GetChildren())
			{
				CollectBoxes(child, boxes);
			}
		}

		// draws the lines from lineOffset that fit in bounds (at least one); desiredLines is the
		// first line left for the next page
		public Image GetBitmap(RectangleF bounds, int lineOffset, out int desiredLines)
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(bounds.Width)), Math.Max(1, (int)Math.Ceiling(bounds.Height)));
			if (body == null || lineOffset >= lineTops.Count)
			{
				desiredLines = lineTops.Count;
				return bitmap;
			}
			int top = lineTops[lineOffset];
			int end = lineOffset + 1;
			while (end < lineTops.Count && lineBottoms[end] - top <= bounds.Height)
			{
				end++;
			}
			desiredLines = end;
			int bottom = end < lineTops.Count ? lineTops[end] : lineBottoms[end - 1];
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.SetClip(new Rectangle(0, 0, bitmap.Width, bottom - top));
				g.TranslateTransform(0, -top);
				body.Paint(g, body.GetBounds());
			}
			return bitmap;
		}
	}
}
