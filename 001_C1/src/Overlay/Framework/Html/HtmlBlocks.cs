using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Overlay.Framework.Html
{
	/// <summary>
	/// A paragraph: p, headings, pre, center, blockquote, table cells and loose text.
	/// </summary>
	internal class ParagraphElement : BlockElement
	{
	}

	/// <summary>
	/// An ordered (ol) or bulleted (ul, menu, dir) list; it numbers its items.
	/// </summary>
	internal class ListElement : BlockElement
	{
		private int next = 1;

		public bool IsOrdered()
		{
			return TagName == "ol";
		}

		protected override void ParseBlockTag(HtmlReader reader)
		{
			string start = reader.GetAttributes()["start"] as string;
			if (start != null && start.Length > 0)
			{
				next = HtmlDefaults.GetInt(start);
			}
			base.ParseBlockTag(reader);
			SetStyle(GetStyle() != null ? GetStyle().CloneStyle() : HtmlDefaults.CreateStyle());
			BoxEdges margin = GetStyle().Margin;
			margin.Left += 24;
			GetStyle().Margin = margin;
		}

		// the marker of the next item: "1. ", "2. " ... or a bullet
		internal string NextMarker()
		{
			if (IsOrdered())
			{
				return (next++).ToString(System.Globalization.CultureInfo.CurrentCulture) + ". ";
			}
			return "\u2022 ";
		}
	}

	/// <summary>
	/// A list item (li): its list's marker, then its content. An li starts a new item.
	/// </summary>
	internal class ListItemElement : BlockElement
	{
		protected override void ParseBlockTag(HtmlReader reader)
		{
			base.ParseBlockTag(reader);
			ListElement list = GetParent() as ListElement;
			AppendText(list != null ? list.NextMarker() : "\u2022 ");
		}

		public override bool AllowsChild(string childTag)
		{
			return childTag != "li" && base.AllowsChild(childTag);
		}
	}

	/// <summary>
	/// A table: rows (tr) of cells (td) placed in a grid. Column widths follow the widest cell
	/// and shrink in proportion when the table is narrower; the border attribute frames each
	/// cell, cellpadding and cellspacing set the space inside and between cells.
	/// </summary>
	internal class TableElement : BlockElement
	{
		private readonly List<Point> cellPositions = new List<Point>();
		private int border;
		private int cellPadding = 1;
		private int cellSpacing = 2;

		public override void ParseContent(HtmlReader reader)
		{
			reader.BeginElement("div");
			if (reader.TagName() == "table")
			{
				IDictionary attributes = reader.GetAttributes();
				border = HtmlDefaults.GetInt(attributes["border"] as string);
				if (attributes.Contains("cellpadding"))
				{
					cellPadding = HtmlDefaults.GetInt(attributes["cellpadding"] as string);
				}
				if (attributes.Contains("cellspacing"))
				{
					cellSpacing = HtmlDefaults.GetInt(attributes["cellspacing"] as string);
				}
				ParseBlockTag(reader);
				reader.Read();
			}
			int row = -1;
			int column = 0;
			while (!reader.AtEnd())
			{
				reader.SkipWhitespace();
				string tag = reader.TagName();
				if (tag == "tr")
				{
					row++;
					column = 0;
					reader.Read();
				}
				else if (tag == "td")
				{
					if (row < 0)
					{
						row = 0;
					}
					BlockElement cell = CreateForTag(tag);
					GetChildren().Add(cell);
					cellPositions.Add(new Point(column++, row));
					cell.ParseContent(reader);
					BoxStyle style = cell.GetStyle() != null ? cell.GetStyle().CloneStyle() : HtmlDefaults.CreateStyle();
					style.Margin = new BoxEdges(cellPadding);
					if (border > 0)
					{
						style.BorderSpacing = new BoxEdges(1);
					}
					cell.SetStyle(style);
				}
				else if (tag == "/table")
				{
					reader.Read();
					break;
				}
				else if (reader.IsBlockStart() || (reader.IsBlockEnd() && tag != "/tr" && tag != "/td"))
				{
					break;
				}
				else
				{
					reader.Read();
				}
			}
			reader.EndElement("div");
		}

		public override void OnPaint(Graphics graphics)
		{
			if (!IsDirty())
			{
				return;
			}
			ItemList cells = GetChildren();
			int columns = 0;
			int rows = 0;
			foreach (Point position in cellPositions)
			{
				columns = Math.Max(columns, position.X + 1);
				rows = Math.Max(rows, position.Y + 1);
			}
			// the width the table may take
			int available = GetClientBounds().Width;
			if (IsWidthFixed())
			{
				available = UnlimitedWidth;
				if (GetParent() != null && GetParent().GetWidth() != UnlimitedWidth && GetParent().GetClientBounds().Width > 0)
				{
					available = GetEffectiveStyle().ShrinkWidth(GetParent().GetClientBounds().Width);
				}
			}
			// natural widths: each cell laid out without a width limit
			int[] widths = new int[columns];
			int savedWidth = Bounds.Width;
			Bounds.Width = UnlimitedWidth;
			for (int i = 0; i < cells.Count; i++)
			{
				Element cell = cells.GetItem(i);
				cell.SetWidth(-1);
				cell.SetHeight(-1);
				cell.OnPaint(graphics);
				widths[cellPositions[i].X] = Math.Max(widths[cellPositions[i].X], cell.GetWidth());
			}
			Bounds.Width = savedWidth;
			int spacing = cellSpacing * (columns + 1);
			int total = spacing;
			foreach (int width in widths)
			{
				total += width;
			}
			if (total > available && total > spacing)
			{
				int room = Math.Max(0, available - spacing);
				int natural = total - spacing;
				for (int c = 0; c < columns; c++)
				{
					widths[c] = widths[c] * room / natural;
				}
			}
			// heights with the final widths
			int[] heights = new int[rows];
			for (int i = 0; i < cells.Count; i++)
			{
				Element cell = cells.GetItem(i);
				cell.SetWidth(widths[cellPositions[i].X]);
				cell.SetHeight(-1);
				cell.OnPaint(graphics);
				heights[cellPositions[i].Y] = Math.Max(heights[cellPositions[i].Y], cell.GetHeight());
			}
			Rectangle client = GetClientBounds();
			int[] left = new int[columns];
			int x = client.X + cellSpacing;
			for (int c = 0; c < columns; c++)
			{
				left[c] = x;
				x += widths[c] + cellSpacing;
			}
			int[] top = new int[rows];
			int y = client.Y + cellSpacing;
			for (int r = 0; r < rows; r++)
			{
				top[r] = y;
				y += heights[r] + cellSpacing;
			}
			for (int i = 0; i < cells.Count; i++)
			{
				Element cell = cells.GetItem(i);
				Point position = cellPositions[i];
				cell.SetLocation(new Point(left[position.X], top[position.Y]));
				cell.SetHeight(heights[position.Y]);
				cell.OnPaint(graphics);
			}
			SetClientSize(new Size(x - client.X, y - client.Y));
			SetDirty(false);
		}
	}

	/// <summary>
	/// An img tag: the named image from the body's image map (ImageCollection), sized by its
	/// width and height attributes; the alt text when there is no such image.
	/// </summary>
	internal class ImageInlineElement : InlineElement
	{
		public ImageInlineElement(BlockElement owner, BoxStyle style) : base(owner, style)
		{
		}

		public override void ParseInline(HtmlReader reader)
		{
			IDictionary attributes = reader.GetAttributes();
			string source = attributes["src"] as string;
			Image image = null;
			BodyElement body = Owner.GetRoot() as BodyElement;
			if (source != null && body != null && body.Attributes != null)
			{
				image = body.Attributes[source] as Image;
			}
			if (image == null)
			{
				string alt = attributes["alt"] as string;
				if (alt != null && alt.Length > 0)
				{
					Owner.AppendText(alt, CurrentStyle);
				}
				reader.Read();
				return;
			}
			ImageElement element = new ImageElement(CurrentStyle, image);
			int width = HtmlDefaults.GetInt(attributes["width"] as string);
			int height = HtmlDefaults.GetInt(attributes["height"] as string);
			if (width > 0)
			{
				element.SetWidth(width);
			}
			if (height > 0)
			{
				element.SetHeight(height);
			}
			Owner.GetChildren().Add(element);
			reader.Read();
		}
	}
}
