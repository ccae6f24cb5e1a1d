/*
 * Arranges the panel's input elements as a flowing form. Each element follows the previous one
 * until its break type starts a new row, column or group. Group headers start a full-width band,
 * and the contents of a collapsed band are hidden. OnPaint runs the placement and then CenterRows,
 * which centres each row vertically. Collapsed components take no space, and Hidden ones keep
 * their space but are not drawn. In design mode every element is treated as visible.
 */
using System;
using System.Drawing;

using Overlay.Framework;

namespace C1.Win.C1InputPanel
{
	internal class LayoutPanel : LayoutBase
	{
		#region Constructor

		internal LayoutPanel(InputPanelElement panel)
		{
			_panel = panel;
			_frameStyle = new BoxStyle();
			_frameStyle.FillMode = GradientStyle.Radial;
			SetHitTestEnabled(true);
		}
		#endregion

		#region Painting

		public override void OnPaint(Graphics g)
		{
			if (IsDirty())
			{
				RenderChildren(g);
				CenterRows();
				SetDirty(false);
			}
		}

		public override void PaintBackground(Graphics g, Rectangle clipRect)
		{
			base.PaintBackground(g, clipRect);

			C1InputPanel panel = _panel.GetInputPanel();
			int thickness = panel.errorFrameThicknessValue;
			// Frames are drawn only on a visible panel, outside design mode, with a non-zero
			// thickness. Each frame surrounds a visible element whose GetOverrideText is
			// non-empty, with the inner element's bounds grown by the thickness on every side.
			if (panel.Visible && !panel.InDesignMode && thickness != 0)
			{
				_frameStyle.FillColor = panel.errorFrameColorValue;
				_frameStyle.Corners = panel.CustomStyle ? Corners.CreateDefault() : new Corners(thickness);

				foreach (Element child in GetChildren())
				{
					InputElement element = child as InputElement;
					if (element != null && element.IsVisible() && element.GetOverrideText().Length > 0)
					{
						Rectangle frame = element.GetElement().GetBoundsRelativeTo(null);
						frame.Inflate(thickness, thickness);
						_frameStyle.Paint(g, null, null, frame);
					}
				}
			}
		}
		#endregion

		#region Sizing and Layout

		protected override void RenderChildren(Graphics g)
		{
			// The style's MinimumSize supplies the gaps: Width between neighbours and columns,
			// Height between rows.
			Size spacing = GetEffectiveStyle().MinimumSize;
			C1InputPanel panel = _panel.GetInputPanel();
			int indent = panel.GroupIndent;
			bool designMode = panel.InDesignMode;
			Rectangle client = GetClientBounds();

			// location is where the next element goes. columnLeft and columnRight bound the
			// current column, and groupTop is where a new column restarts. bottom is the lowest
			// edge so far, and rowBottom is the lowest edge in the current row.
			Point location = new Point(client.X + indent, client.Y);
			int columnLeft = client.X;
			int columnRight = columnLeft;
			int groupTop = client.Y;
			int bottom = groupTop;
			int rowBottom = groupTop;
			bool isFirst = true;
			bool inCollapsedGroup = false;

			ItemList items = GetChildren();
			for (int index = 0; index < items.Count; index++)
			{
				InputElement element = (InputElement)items.GetItem(index);

				Visibility visibility = Visibility.Visible;
				if (!designMode)
				{
					visibility = element.GetInputComponent().Visibility;
				}
				if (visibility == Visibility.Collapsed) continue;

				bool isHeader = false;
				if (element is GroupHeaderElement)
				{
					isHeader = true;
					// A header restarts at the client's left edge, below everything placed so far.
					// It gets half an indent of extra space unless it is first, and it resets all
					// column state. Its width of -1 is replaced by the full width later.
					element.SetWidth(-1);
					location.X = client.X;
					location.Y = bottom;
					if (!isFirst)
					{
						location.Y += indent / 2;
					}
					groupTop = bottom = location.Y;
					rowBottom = groupTop;
					columnLeft = client.X;
					columnRight = columnLeft;
					inCollapsedGroup = ((GroupHeaderElement)element).IsCollapsed;
				}
				else
				{
					// Elements under a collapsed header are skipped without taking space. Hidden
					// components are still placed but are made invisible.
					if (inCollapsedGroup)
					{
						element.SetVisible(false);
						continue;
					}
					element.SetVisible(visibility == Visibility.Visible);
				}

				isFirst = false;
				if (element.IsDirty())
				{
					element.OnPaint(g);
				}
				element.SetLocation(location);
				bottom = Math.Max(bottom, location.Y + element.GetHeight());
				rowBottom = Math.Max(rowBottom, location.Y + element.GetHeight());

				BreakType breakType = element.GetBreakType();
				if (!isHeader)
				{
					columnRight = Math.Max(columnRight, location.X + element.GetWidth());
					// The last item before a header always ends its row, whatever its own break
					// type.
					if (IsFollowedByHeader(items, index, designMode))
					{
						breakType = BreakType.Row;
					}
				}

				switch (breakType)
				{
					case BreakType.None:
						// Example: an element 100 wide at X 10 with a gap of 4 puts the next
						// element at X 114.
						location.X += element.GetWidth() + spacing.Width;
						break;
					case BreakType.Row:
						if (!isHeader)
						{
							columnRight = Math.Max(columnRight, location.X + element.GetWidth());
						}
						// A new row starts at the column's left plus the indent, one gap below the
						// tallest element of the row.
						location.X = columnLeft + indent;
						location.Y = rowBottom + spacing.Height;
						bottom = Math.Max(bottom, location.Y);
						break;
					case BreakType.Column:
						// A new column begins one gap to the right of the widest element so far
						// and goes back up to the group's top.
						columnLeft = columnRight + spacing.Width;
						bottom = Math.Max(bottom, rowBottom + spacing.Height);
						location = new Point(columnLeft + indent, groupTop);
						rowBottom = location.Y;
						break;
					case BreakType.Group:
						columnLeft = client.X;
						columnRight = columnLeft;
						location.X = columnLeft + indent;
						location.Y = bottom;
						groupTop = bottom;
						rowBottom = location.Y;
						break;
				}

				if (isHeader)
				{
					// Columns in a header's group restart below the header, not at its top.
					groupTop = location.Y;
				}
			}

			UpdateSize();

			client = GetClientBounds();
			// Headers get the larger of two widths: the laid-out content width or the panel's
			// inner width. Both are reduced while the vertical scroll bar shows.
			int availableWidth = _panel.GetEffectiveStyle().RemoveInsets(panel.ClientRectangle).Width;
			int contentWidth = client.Width;
			if (_panel.VerticalScrollBar().IsVisible())
			{
				availableWidth -= _panel.VerticalScrollBar().GetWidth() + 2;
				contentWidth -= 2;
			}
			client.Width = Math.Max(contentWidth, availableWidth);

			int headerWidth = -1;
			foreach (InputElement element in items)
			{
				if (element is GroupHeaderElement)
				{
					if (designMode || element.GetInputComponent().Visibility != Visibility.Collapsed)
					{
						if (headerWidth < 0)
						{
							headerWidth = client.Width;
						}
						element.SetWidth(headerWidth);
						element.OnPaint(g);
					}
				}
			}

			// Sizing is repeated because the widened headers can change the panel's width. Every
			// child then gets a final paint at its settled size.
			UpdateSize();

			foreach (Element child in GetChildren())
			{
				child.OnPaint(g);
			}
		}

		protected override void UpdateSize()
		{
			if (HasSizeFlags())
			{
				Size size = Size.Empty;
				bool hasItems = false;

				Rectangle bounds;
				foreach (InputElement element in GetChildren())
				{
					// Hidden components count toward the size because they keep their place in the
					// flow.
					if (element.IsVisible() || element.GetInputComponent().Visibility == Visibility.Hidden)
					{
						bounds = element.GetBounds();
						size.Width = Math.Max(size.Width, bounds.Right);
						size.Height = Math.Max(size.Height, bounds.Bottom);
						hasItems = true;
					}
				}

				if (hasItems)
				{
					Rectangle client = GetClientBounds();
					size.Width -= client.X;
					size.Height -= client.Y;
				}

				SetClientSize(size);
			}
		}

		private void CenterRows()
		{
			bool designMode = _panel.GetInputPanel().InDesignMode;
			ItemList items = GetChildren();

			// Each run of no-break elements, together with the element that ends it, forms a row,
			// and every element is centred within the row's top-to-bottom span. Example: elements
			// 20 and 30 high, both at Y 10, give the span 10..40, so the 20-high one moves to Y
			// 15.
			for (int index = 0; index < items.Count - 1; index++)
			{
				InputElement element = (InputElement)items.GetItem(index);
				if (designMode || element.GetInputComponent().Visibility != Visibility.Collapsed)
				{
					BreakType breakType = element.GetBreakType();
					if (breakType != BreakType.Row && IsFollowedByHeader(items, index, designMode))
					{
						breakType = BreakType.Row;
					}

					if (breakType == BreakType.None)
					{
						int last = index + 1;
						for (; last < items.Count - 1; last++)
						{
							element = (InputElement)items.GetItem(last);
							if (designMode || element.GetInputComponent().Visibility != Visibility.Collapsed)
							{
								breakType = element.GetBreakType();
								if (breakType != BreakType.Row && IsFollowedByHeader(items, last, designMode))
								{
									breakType = BreakType.Row;
								}
								if (breakType != BreakType.None)
								{
									break;
								}
							}
						}

						int top = items.GetItem(index).GetY();
						int bottom = top + items.GetItem(index).GetHeight();
						for (int i = index + 1; i <= last; i++)
						{
							element = (InputElement)items.GetItem(i);
							if (designMode || element.GetInputComponent().Visibility != Visibility.Collapsed)
							{
								top = Math.Min(top, element.GetY());
								bottom = Math.Max(bottom, element.GetY() + element.GetHeight());
							}
						}

						for (int i = index; i <= last; i++)
						{
							element = (InputElement)items.GetItem(i);
							if (designMode || element.GetInputComponent().Visibility != Visibility.Collapsed)
							{
								element.SetY(top + (bottom - top - element.GetHeight()) / 2);
							}
						}

						index = last;
					}
				}
			}
		}

		private static bool IsFollowedByHeader(ItemList items, int index, bool designMode)
		{
			// Only the next element that isn't Collapsed is checked (in design mode, any next
			// element); the end of the list counts as no header.
			for (int i = index + 1; i < items.Count; i++)
			{
				InputElement element = (InputElement)items.GetItem(i);
				if (designMode || element.GetInputComponent().Visibility != Visibility.Collapsed)
				{
					return element is GroupHeaderElement;
				}
			}
			return false;
		}
		#endregion

		#region Fields

		private InputPanelElement _panel;
		private BoxStyle _frameStyle;

		#endregion
	}
}
