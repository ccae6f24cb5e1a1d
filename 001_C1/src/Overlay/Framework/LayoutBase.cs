/*
 * A base container that lays out its children and then sizes itself to them. OnPaint does nothing
 * unless the element is dirty. When it is, each visible child paints (lays out) itself first, so
 * its bounds are settled before UpdateSize measures them. Then the overlay hook runs and the dirty
 * flag is cleared. Subclasses override these steps and call DistributeHorizontally or
 * DistributeVertically to shift a run of already-placed children into free space.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Overlay.Framework
{
	internal class LayoutBase : Element
	{
		protected ItemList elementList;

		public LayoutBase(BoxStyle owner)
		{
			SetStyle(owner);

			SetHitTestEnabled(false);

			elementList = new ItemList(this);
		}

		public LayoutBase() : this(null)
		{
		}

		public override ItemList GetChildren()
		{
			return elementList;
		}

		/// <summary>
		/// Only a list owned by this element is accepted; null or a foreign list throws. A new list
		/// forces a layout pass.
		/// </summary>
		public override void SetChildren(ItemList list)
		{
			if (list != GetChildren())
			{
				if (list == null)
				{
					throw new ArgumentException("ElementList cannot be null.");
				}
				else if (list.GetOwner() != this)
				{
					throw new ArgumentException("ElementList has invalid owner Element.");
				}
				else
				{
					elementList = list;
					InvalidateLayout();
				}
			}
		}

		public override void OnPaint(Graphics g)
		{
			if (IsDirty())
			{
				RenderChildren(g);
				UpdateSize();

				RenderOverlay(g);

				SetDirty(false);
			}
		}

		protected virtual void ResizeToParent()
		{
			// Only the dimensions marked as fixed follow the parent's client bounds, and only when
			// there are size flags and a parent.
			if (HasSizeFlags() && GetParent() != null)
			{
				Rectangle ownerRect = GetParent().GetClientBounds();

				if (IsWidthFixed()) Bounds.Width = ownerRect.Width;
				if (IsHeightFixed()) Bounds.Height = ownerRect.Height;
			}
		}

		protected virtual void RenderChildren(Graphics g)
		{
			foreach (Element element in GetChildren())
			{
				if (element.IsVisible())
				{
					element.OnPaint(g);
				}
			}
		}

		protected virtual void UpdateSize()
		{
			if (HasSizeFlags())
			{
				Rectangle ownerRect = Rectangle.Empty;

				// The right and bottom edges of the visible children are turned into a
				// client-relative size by subtracting the client origin. With no visible children
				// the size stays empty. Example: children ending at right 120 and bottom 60, with
				// the client origin at (4, 4), give 116 x 56 before SetClientSize applies the style's
				// insets.
				if (GetChildren() != null)
				{
					bool visible = false;

					Rectangle elRect;
					foreach(Element el in this.GetChildren())
					{
						if (el.IsVisible())
						{
							elRect = el.GetBounds();
							ownerRect.Width = Math.Max(ownerRect.Width, elRect.Right);
							ownerRect.Height = Math.Max(ownerRect.Height, elRect.Bottom);
							visible = true;
						}
					}

					if (visible)
					{
						Rectangle innerRect = GetClientBounds();
						ownerRect.Width -= innerRect.X;
						ownerRect.Height -= innerRect.Y;
					}
				}

				SetClientSize(ownerRect.Size);
			}
		}

		protected void SetClientSize(Size place)
		{
			if (HasSizeFlags())
			{
				Rectangle ownerRect = new Rectangle(Point.Empty, place);
				ownerRect = GetEffectiveStyle().ApplyInsets(ownerRect);
				TrySetSize(ownerRect.Size);
			}
		}

		protected virtual void RenderOverlay(Graphics g)
		{}

		// plain text as HTML: markup characters escaped, line breaks kept; with
		// preserveWhitespace, runs of spaces and tabs are kept as well
		internal static string TextToHtml(string text, bool preserveWhitespace)
		{
			if (text == null)
			{
				return null;
			}
			string html = System.Net.WebUtility.HtmlEncode(text);
			if (preserveWhitespace)
			{
				html = html.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;").Replace("  ", "&nbsp; ");
			}
			return html.Replace("\r\n", "<br>").Replace("\n", "<br>");
		}

		protected void DistributeHorizontally(Rectangle place, BoxAlignment alignment, int start, int count)
		{
			if (GetChildren().Count > 0)
			{
				// skip hidden items
				while(count > 0 && !GetChildren().GetItem(start).IsVisible())
				{
					start++; 
					count--;
				}

				if (count > 0)
				{
					while(!GetChildren().GetItem(start + count - 1).IsVisible()) count--;
					
					// n counts the visible items in the trimmed range. When count is 2 or more
					// both ends are visible, so n - 1 is never zero in the spreading case.
					int n = 1;
					for (int j = 1; j < count; j++)
					{
						if (GetChildren().GetItem(start + j).IsVisible()) n++;
					}

					Element item0 = GetChildren().GetItem(start);
					Element item1 = GetChildren().GetItem(start + count - 1);

					Rectangle itemRect = Rectangle.Union(item0.GetBounds(), item1.GetBounds());
					int extraWidth = Math.Max(0, place.Width - itemRect.Width);

					if (!HasFlag(StateFlags.Suspended))
					{
						// Far (the value mapped from right alignment elsewhere) shifts the whole
						// run by the free width, and Center (centre) shifts it by half. Spread moves
						// item j of the run by extra * j / (n - 1). Example: 30 pixels free across
						// four visible items give offsets 0, 10, 20 and 30.
						switch(alignment)
						{
							case BoxAlignment.Far:
								GetChildren().ApplyToRange(extraWidth, 0, start, count);
								break;
							case BoxAlignment.Center:
								GetChildren().ApplyToRange(extraWidth / 2, 0, start, count);
								break;
							case BoxAlignment.Spread:
								int v = 0;
								for (int n1 = 1; n1 < count; n1++)
								{
									Element item = GetChildren().GetItem(start + n1);
									if (item.IsVisible())
									{
										item.Offset(extraWidth * ++v / (n - 1), 0);
									}
								}
								break;
						}
					}
					else
					{
						// While Suspended is set, the same offsets are applied with the opposite
						// sign.
						switch(alignment)
						{
							case BoxAlignment.Far:
								GetChildren().ApplyToRange(-extraWidth, 0, start, count);
								break;
							case BoxAlignment.Center:
								GetChildren().ApplyToRange(-(extraWidth / 2), 0, start, count);
								break;
							case BoxAlignment.Spread:
								int v = 0;
								for (int n1 = 1; n1 < count; n1++)
								{
									Element item = GetChildren().GetItem(start + n1);
									if (item.IsVisible())
									{
										item.Offset(-(extraWidth * ++v / (n - 1)), 0);
									}
								}
								break;
						}
					}
				}
			}
		}

		protected void DistributeVertically(Rectangle place, BoxAlignment alignment, int start, int count)
		{
			if (GetChildren().Count > 0)
			{
				// skip hidden items
				while(count > 0 && !GetChildren().GetItem(start).IsVisible())
				{
					start++; 
					count--;
				}

				if (count > 0)
				{
					while(!GetChildren().GetItem(start + count - 1).IsVisible()) count--;
					
					int n = 1;
					for (int j = 1; j < count; j++)
					{
						if (GetChildren().GetItem(start + j).IsVisible()) n++;
					}

					Element item0 = GetChildren().GetItem(start);
					Element item1 = GetChildren().GetItem(start + count - 1);

					Rectangle itemRect = Rectangle.Union(item0.GetBounds(), item1.GetBounds());
					int extraHeight = Math.Max(0, place.Height - itemRect.Height);

					// Follows the same rules on the Y axis, but there is no Suspended branch.
					switch(alignment)
					{
						case BoxAlignment.Far:
							GetChildren().ApplyToRange(0, extraHeight, start, count);
							break;
						case BoxAlignment.Center:
							GetChildren().ApplyToRange(0, extraHeight / 2, start, count);
							break;
						case BoxAlignment.Spread:
							int v = 0;
							for (int n1 = 1; n1 < count; n1++)
							{
								Element item = GetChildren().GetItem(start + n1);
								if (item.IsVisible())
								{
									item.Offset(0, extraHeight * ++v / (n - 1));
								}
							}
							break;
					}
				}
			}
		}
	}
}
