/*
 * Lays out child elements in a grid of rows and columns: the rows hold the cells, and the columns
 * carry only widths and x positions. Painting drives the layout. When the grid is dirty, OnPaint
 * sizes the columns, then the rows (whose heights depend on column widths), and then positions
 * both. It then sets the grid's own size and arranges each visible cell in its column-and-row
 * rectangle, widened for row and column spans. RecalcSpans then hides the cells that spanning
 * cells cover, and Paint and HitTest walk the rows, with FindRow skipping rows above the clip.
 */
using System;
using System.Drawing;

namespace Overlay.Framework
{
	/// <summary>
	/// Arranges child elements in rows and columns.
	/// </summary>
	internal class LayoutGrid : LayoutBase
	{
		#region Fields

		/// <summary>
		/// The rows own the cells and also serve as the element list; the columns are kept apart
		/// and hold widths and positions.
		/// </summary>
		protected RowCollection rows;
		protected ColumnCollection columns;

		protected int spacing;
		/// <summary>
		/// Largest row span found in the last layout pass; FindRow steps back this many rows so
		/// that a spanning cell starting above the clip still paints.
		/// </summary>
		protected int maxSpan;

		/// <summary>
		/// Set when the last layout pass met any span above 1; RecalcSpans does nothing while it is
		/// false.
		/// </summary>
		protected bool hasSpan;
		protected bool fillHeight;
		protected bool fillWidth;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the requested numbers of empty rows and columns; a count of zero or less creates
		/// none.
		/// </summary>
		public LayoutGrid(BoxStyle style, int rows, int columns)
		{
			this.SetStyle(style);
			this.rows = new RowCollection(this);
			this.columns = new ColumnCollection(this);
			for (int r = 0; r < rows; r++)
			{
				this.rows.AddNewRow();
			}
			for (int c = 0; c < columns; c++)
			{
				this.columns.AddNewColumn();
			}
			// Points the inherited element list at the rows, so base code that works on the
			// element list sees rows rather than loose cells.
			elementList = this.rows;
		}
		public LayoutGrid(BoxStyle style) : this(style, 0, 0)
		{
		}
		public LayoutGrid(int rows, int columns) : this(null, rows, columns)
		{
		}
		public LayoutGrid() : this(null, 0, 0)
		{
		}
        
		#endregion

		#region Object Model
		
		/// <summary>
		/// Gets a reference to the cell at the given position, adding rows and columns as needed.
		/// </summary>
		public CellReference GetCell(int row, int column)
		{
			// Grows the grid until the indexes are in range. For example, GetCell(4, 0) on a 2-row
			// grid adds rows 2, 3 and 4. Negative indexes add nothing and are passed on unchanged.
			while (row >= this.Rows.Count)
			{
				this.Rows.AddNewRow();
			}
			while (column >= this.Columns.Count)
			{
				this.Columns.AddNewColumn();
			}

			return new CellReference(this, row, column);
		}

		public RowCollection Rows
		{
			get { return rows; }
		}

		public ColumnCollection Columns
		{
			get { return columns; }
		}

		/// <summary>
		/// Gets or sets the spacing between cells.
		/// </summary>
		public int Spacing
		{
			get { return spacing; }
			set
			{
				// An equal value skips InvalidateLayout, so assigning the same spacing does not
				// force a new layout.
				if (value != spacing)
				{
					spacing = value;
					this.InvalidateLayout();
				}
			}
		}
        
		/// <summary>
		/// Gets or sets whether auto-sized columns get equal widths instead of being scaled.
		/// </summary>
		public bool FillWidth
		{
			get { return fillWidth; }
			set
			{
				if (fillWidth != value)
				{
					fillWidth = value;
					this.InvalidateLayout();
				}
			}
		}

		/// <summary>
		/// Gets or sets whether auto-sized rows get equal heights instead of being scaled.
		/// </summary>
		public bool FillHeight
		{
			get { return fillHeight; }
			set
			{
				if (fillHeight != value)
				{
					fillHeight = value;
					this.InvalidateLayout();
				}
			}
		}
		#endregion

		#region Overrides

		public override void OnPaint(Graphics g)
		{
			// Lays out only when dirty; the flag is cleared at the end, so later paints reuse this
			// layout.
			if (!IsDirty())
				return;

			// IsSuspended() selects the mirrored handling of column spans below, matching the
			// right-to-left column placement in PositionRowsAndColumns.
			bool rightToLeft = IsSuspended();
			
			// Order matters: row heights are measured against the column widths, and positioning
			// needs both sizes.
			AutoSizeColumns(g);
			AutoSizeRows(g);
			PositionRowsAndColumns();

			// measure bounds
			Rectangle bounds = GetClientBounds();
			bounds.Size = Size.Empty;
			if (Rows.Count > 0)
			{
				Rectangle rect = Rows.GetLast().GetBounds();
				// Height runs from the client origin to the last row's bottom plus one trailing
				// gap; for example, client Y 0, last bottom 80 and spacing 4 give 84.
				bounds.Height = rect.Bottom - bounds.Y + Spacing;
			}
			if (Columns.Count > 0)
			{
				Rectangle rect = Rows.GetLast().GetBounds();
				bounds.Width = rect.Right - bounds.X + Spacing;
			}
			bounds = GetEffectiveStyle().ApplyInsets(bounds);

			base.TrySetSize(bounds.Size);

			hasSpan = false;

			// position cells			
			maxSpan = 1;
			for (int r = 0; r < Rows.Count; r++)
			{
				Row row = Rows.GetItem(r);
				// -1 clears the previous pass's override before the spans on this row set a new
				// one.
				row.SetHeightOverride(-1);
				if (row.IsVisible())
				{
					for (int c = 0; c < row.GetChildren().Count; c++)
					{
						Element cell = row.GetChildren().GetItem(c);
						Column col = Columns.GetItem(c);
						if (cell != null && col.IsVisible())
						{							
							// Cells are placed relative to their row, so y is 0 and x is the
							// column's x.
							cell.SetLocation(new Point(col.GetX(), 0));
							Rectangle rect = new Rectangle(col.GetX(), 0, col.GetWidth(), row.GetHeight());

							// GetCellSize(c, true) gives the row span. The span is clipped to the
							// last row, then steps back past hidden rows so the rectangle ends at
							// the bottom of the last visible covered row. For example, a cell in
							// row 2 with span 3 in a 4-row grid reaches row 3's bottom.
							int rspan = row.GetCellSize(c, true);
							if (rspan > 1)
							{
								int i = Math.Min(r + rspan - 1, Rows.Count - 1);
								while (!Rows.GetItem(i).IsVisible()) i--;
								Rectangle r2 = Rows.GetItem(i).GetBounds();
								rect.Height = r2.Bottom - row.GetY();
								hasSpan = true;
								maxSpan = Math.Max(maxSpan, rspan);
								// The row keeps the tallest spanning rectangle that starts in it
								// as its height override.
								row.SetHeightOverride(Math.Max(row.GetHeightOverride(), rect.Height));
							}

							int cspan = row.GetCellSize(c, false);
							if (cspan > 1)
							{
								int i = Math.Min(c + cspan - 1, Columns.Count - 1);
								while (!Columns.GetItem(i).IsVisible()) i--;
								// Left to right, the width runs from this column's x to the right
								// edge of the last covered column. In mirrored order, later
								// columns lie to the left, so the rectangle keeps its right edge
								// and stretches left to that column's left edge.
								if (!rightToLeft)
								{
									Rectangle r2 = Columns.GetItem(i).GetBounds();
									rect.Width = r2.Right - col.GetX();
								}
								else
								{
									int left = Columns.GetItem(i).GetBounds().Left;
									rect.Width = rect.Right - left;
									rect.X = left;
								}
								hasSpan = true;
							}
							cell.ArrangeAndPaint(g, rect);
						}
					}
					row.SetDirty(false);
				}
			}

			// Runs after every cell is arranged, so the spans found in this pass decide which
			// cells are hidden.
			RecalcSpans();

			// we don't need to measure again
			SetDirty(false);
		}

		// the cells sit in the rows, not among the children: the hit test goes through the rows
		public override Element HitTest(Point point)
		{
			// The point is made relative to the grid before it goes to the rows, and rows are
			// tried from last to first, so a later row wins where rows overlap.
			if (IsVisible() && GetBounds().Contains(point))
			{
				Point inner = point;
				inner.Offset(-GetBounds().X, -GetBounds().Y);
				for (int r = Rows.Count - 1; r >= 0; r--)
				{
					Element hit = Rows.GetItem(r).HitTest(inner);
					if (hit != null)
						return hit;
				}
			}
			// Falls back to the base hit test when no row claims the point or the point lies
			// outside the grid.
			return base.HitTest(point);
		}

		public override void Paint(Graphics g, Rectangle rect)
		{
			// Nothing is drawn for an empty or hidden target, or for one outside the clip.
			if (rect.Width <= 0 || rect.Height <= 0 || !IsVisible() || !g.IsVisible(rect))
				return;

			// Lays out first if needed, so the row bounds used below are current.
			if (IsDirty())
				OnPaint(g);

			PaintBackground(g, rect);

			if (!HasChildren())
				return;

			Rectangle rrect = GetEffectiveStyle().RemoveInsets(rect);
			if (!g.IsVisible(rrect))
				return;

			// visible part of graphics
			Rectangle rcell = Rectangle.Ceiling(g.ClipBounds);

			// find first visible row
			int r0 = FindRow(rcell.Top - rect.Y);
			// Row bounds are relative to the grid, so each is shifted by the target location and
			// clipped to the area inside the insets. The loop returns at the first row whose top
			// is below the clip's bottom.
			for (int r = r0; r < Rows.Count; r++)
			{
				Row row = Rows.GetItem(r);
				if (row.IsVisible())
				{
					Rectangle bounds = row.GetBounds();
					bounds.Offset(rect.Location);
					bounds.Intersect(rrect);
					if (bounds.Top > rcell.Bottom)
						return;
					row.Paint(g, bounds);
				}
			}
		}

		public override Element Clone()
		{
			// MemberwiseClone shares the row and column collections, so the clone gets its own
			// collections filled with clones of each row and column, and Parent is cleared so the
			// clone starts detached.
			LayoutGrid clone = (LayoutGrid)this.MemberwiseClone();
			clone.Parent = null;
			
			clone.rows = new RowCollection(clone);
			// The element list must be repointed too, or it would still refer to the original's
			// rows.
			clone.elementList = clone.rows;
			foreach (Row row in this.Rows)
				clone.rows.Add(row.Clone());

			clone.columns = new ColumnCollection(clone);
			foreach (Column column in this.Columns)
				clone.columns.Add(column.Clone());

			return clone;
		}

		#endregion

		#region Implementation

		// shows all cells, then hides the ones covered by spanning cells
		private void RecalcSpans()
		{
			if (!hasSpan)
				return;

			// Every cell is shown first, so cells hidden by an earlier span that has since shrunk
			// or gone appear again.
			for (int r = 0; r < Rows.Count; r++)
			{
				foreach (Element cel in Rows.GetItem(r).GetChildren())
				{
					if (cel != null)
						cel.SetVisible(true);
				}
			}

			for(int r = 0; r < Rows.Count; r++)
			{
				Row row = Rows.GetItem(r);
				if (!row.HasCellSizes())
					continue;

				for(int c = 0; c < Columns.Count; c++)
				{
					// check spans
					int rspan = row.GetCellSize(c, true);
					int cspan = row.GetCellSize(c, false);
					if (rspan > 1 || cspan > 1)
					{
						// The covered area is clipped to the grid; for example, a 2-by-2 span
						// starting in the last row covers only that row and two columns.
						int r2 = Math.Min(r + rspan - 1, Rows.Count - 1);
						int c2 = Math.Min(c + cspan - 1, Columns.Count - 1);

						// do not hide original cell
						if (r2 > r || c2 > c)
						{
							for (int r1 = r; r1 <= r2; r1++)
							{
								ItemList cells = Rows.GetItem(r1).GetChildren();
								// Rows with fewer cells than columns stop early; every covered
								// cell except the top-left one is hidden.
								for (int c1 = c; c1 <= c2 && c1 < cells.Count; c1++)
								{
									if (r != r1 || c != c1)
									{
										Element cel = cells.GetItem(c1);
										if (cel != null)
											cel.SetVisible(false);
									}
								}
							}
						}
					}
				}
			}
		}

		// sizes the auto-sized columns to their content
		private void AutoSizeColumns(Graphics g)
		{
			// Rows that have size flags are reset to width -1 before the columns are measured.
			foreach (Row row in Rows)
			{
				if (row.IsVisible() && row.HasSizeFlags())
					row.SetWidth(-1);
			}

			bool sized = false;
			for (int c = 0; c < Columns.Count; c++)
			{
				Column col = Columns.GetItem(c);
				// Only visible columns with IsWidthFixed() set are measured, and each takes the
				// largest share among its visible cells.
				if (col.IsVisible() && col.IsWidthFixed())
				{
					int width = 0;
					for (int r = 0; r < Rows.Count; r++)
					{
						CellReference cr = GetCell(r, c);
						Element cell = cr.GetCell();
						if (cell != null && cell.IsVisible())
						{
							// Cells with IsWidthFixed() are laid out through OnPaint first, so
							// GetWidth returns a measured width.
							if (cell.IsWidthFixed())
								cell.OnPaint(g);
							// a cell spanning columns gets its width's share rounded up, so the columns together hold it
							width = Math.Max(width, (cell.GetWidth() + cr.GetHeight() - 1) / cr.GetHeight());
						}
					}
					// For example, a cell 250 wide whose cr.GetHeight() is 2 asks for (250 + 2 -
					// 1) / 2 = 125.
					col.TrySetWidth(width);
					sized = true;
				}
			}
			// Once any column was measured, FillWidth selects equal widths; otherwise the columns
			// are scaled to the available width.
			if (sized)
			{
				if (FillWidth)
				{
					EqualizeColumns();
					return;
				}
				ScaleColumns();
			}
		}

		// gives the auto-sized columns the same width
		private void EqualizeColumns()
		{
			// When the grid's own IsWidthFixed() is set, every measured column takes the widest
			// measured width.
			if (IsWidthFixed())
			{
				int max = 0;
				foreach (Column col in Columns)
				{
					if (col.IsVisible() && col.IsWidthFixed() && col.GetWidth() > max)
						max = col.GetWidth();
				}
				foreach (Column col in Columns)
				{
					if (col.IsVisible() && col.IsWidthFixed())
						col.SetWidth(max);
				}
			}
			else
			{
				// Otherwise, the client width minus all gaps and the widths of the other visible
				// columns is split equally. For example, client 300, three visible columns,
				// spacing 10 and one other column 60 give 300 - 40 - 60 = 200, so each column gets
				// 100.
				int visible = 0;
				foreach (Column col in Columns)
				{
					if (col.IsVisible())
						visible++;
				}
				int count = visible;
				int width = GetClientBounds().Width;
				width -= (visible + 1) * Spacing;
				foreach (Column col in Columns)
				{
					if (col.IsVisible() && !col.IsWidthFixed())
					{
						width -= col.GetWidth();
						count--;
					}
				}
				if (count > 0)
				{
					width /= count;
					foreach (Column col in Columns)
					{
						if (col.IsVisible() && col.IsWidthFixed())
							col.SetWidth(width);
					}
				}
			}
		}

		// scales the auto-sized columns to the available width
		private void ScaleColumns()
		{
			int visible = 0;
			foreach (Column col in Columns)
			{
				if (col.IsVisible())
					visible++;
			}

			// With IsWidthFixed() set, space comes from the parent's client width minus gaps and
			// border spacing. Only columns at or above the average width are shrunk, and only when
			// scale is below 1. For example, with available 300 and widths 200, 150 and 50
			// (average 100): large 350, small 50, scale 250/350, so 200 becomes 142 and 150
			// becomes 107.
			if (IsWidthFixed())
			{
				if (GetParent() != null)
				{
					Rectangle parentBounds = GetParent().GetClientBounds();
					int available = parentBounds.Width;
					available -= (visible + 1) * Spacing;
					available -= GetEffectiveStyle().BorderSpacing.Horizontal;
					int average = available / visible;
					int large = 0;
					int small = 0;
					foreach (Column col in Columns)
					{
						if (col.IsVisible())
						{
							if (col.IsWidthFixed() && col.GetWidth() >= average)
								large += col.GetWidth();
							else
								small += col.GetWidth();
						}
					}
					if (available > 0 && large > 0)
					{
						float scale = (float)(available - small) / (float)large;
						if (scale < 1f)
						{
							foreach (Column col in Columns)
							{
								if (col.IsVisible() && col.IsWidthFixed() && col.GetWidth() >= average)
									col.TrySetWidth((int)(col.GetWidth() * scale));
							}
						}
					}
				}
			}
			else
			{
				// Otherwise, the measured columns are scaled up or down so that all visible
				// columns plus gaps fill the client width.
				int available = GetClientBounds().Width;
				available -= (visible + 1) * Spacing;
				int autoWidth = 0;
				int otherWidth = 0;
				foreach (Column col in Columns)
				{
					if (col.IsVisible())
					{
						if (col.IsWidthFixed())
							autoWidth += col.GetWidth();
						else
							otherWidth += col.GetWidth();
					}
				}
				if (available > 0 && autoWidth > 0)
				{
					float scale = (float)(available - otherWidth) / (float)autoWidth;
					foreach (Column col in Columns)
					{
						if (col.IsVisible() && col.IsWidthFixed())
							col.TrySetWidth((int)(col.GetWidth() * scale));
					}
				}
			}
		}

		// sizes the auto-sized rows to their content
		private void AutoSizeRows(Graphics g)
		{
			bool sized = false;
			int gap = Spacing;
			for (int r = 0; r < Rows.Count; r++)
			{
				Row row = Rows.GetItem(r);
				if (row.IsVisible() && row.IsHeightFixed())
				{
					int height = 0;
					for (int c = 0; c < Columns.Count; c++)
					{
						CellReference cr = GetCell(r, c);
						Element cell = cr.GetCell();
						if (cell != null && cell.IsVisible() && Columns.GetItem(c).IsVisible())
						{
							int width = Columns.GetItem(c).GetWidth();
							// A cell with IsHeightFixed() is measured at the combined width of the
							// columns it covers: cr.GetHeight() columns, plus one gap per visible
							// extra column.
							if (cell.IsHeightFixed() && width > 0)
							{
								for (int c1 = c + 1; c1 < c + cr.GetHeight() && c1 < Columns.Count; c1++)
								{
									if (Columns.GetItem(c1).IsVisible())
									{
										width += gap;
										width += Columns.GetItem(c1).GetWidth();
									}
								}
								// The cell's width and WidthFixed flag are saved and restored
								// around the measuring OnPaint, so the trial width does not stick.
								bool widthFixed = cell.IsWidthFixed();
								int oldWidth = cell.GetWidth();
								cell.SetWidth(width);
								cell.OnPaint(g);
								cell.SetWidth(oldWidth);
								cell.SetFlag(Element.StateFlags.WidthFixed, widthFixed);
							}
							// Cell height is divided by cr.GetWidth(), so a spanning cell adds
							// only its share to each row; integer division rounds down.
							height = Math.Max(height, cell.GetHeight() / cr.GetWidth());
						}
					}
					row.TrySetHeight(height);
					sized = true;
				}
			}
			if (sized)
			{
				if (FillHeight)
				{
					EqualizeRows();
					return;
				}
				ScaleRows();
			}
		}

		// gives the auto-sized rows the same height
		private void EqualizeRows()
		{
			// Same rules as EqualizeColumns, applied to heights.
			if (IsHeightFixed())
			{
				int max = 0;
				foreach (Row row in Rows)
				{
					if (row.IsVisible() && row.IsHeightFixed() && row.GetHeight() > max)
						max = row.GetHeight();
				}
				foreach (Row row in Rows)
				{
					if (row.IsVisible() && row.IsHeightFixed())
						row.SetHeight(max);
				}
			}
			else
			{
				int visible = 0;
				foreach (Row row in Rows)
				{
					if (row.IsVisible())
						visible++;
				}
				int count = visible;
				int height = GetClientBounds().Height;
				height -= (visible + 1) * Spacing;
				foreach (Row row in Rows)
				{
					if (row.IsVisible() && !row.IsHeightFixed())
					{
						height -= row.GetHeight();
						count--;
					}
				}
				if (count > 0)
				{
					height /= count;
					foreach (Row row in Rows)
					{
						if (row.IsVisible() && row.IsHeightFixed())
							row.SetHeight(height);
					}
				}
			}
		}

		// scales the auto-sized rows to the available height
		private void ScaleRows()
		{
			// Only grids without IsHeightFixed() scale rows. A gap is first subtracted for every
			// row, and each hidden row gives its gap back, leaving one gap per visible row plus
			// one.
			if (!IsHeightFixed())
			{
				int available = GetClientBounds().Height;
				int gap = Spacing;
				available -= (Rows.Count + 1) * gap;
				int autoHeight = 0;
				int otherHeight = 0;
				foreach (Row row in Rows)
				{
					if (row.IsVisible())
					{
						if (row.IsHeightFixed())
							autoHeight += row.GetHeight();
						else
							otherHeight += row.GetHeight();
					}
					else
					{
						available += gap;
					}
				}
				if (available > 0 && autoHeight > 0)
				{
					// Scale can be above or below 1; for example, available 200, other rows 50 and
					// measured rows 100 give 1.5.
					float scale = (float)(available - otherHeight) / (float)autoHeight;
					foreach (Row row in Rows)
					{
						if (row.IsVisible() && row.IsHeightFixed())
							row.TrySetHeight((int)(row.GetHeight() * scale));
					}
				}
			}
		}

		// places columns from the left (or from the right) and stacks the rows
		private void PositionRowsAndColumns()
		{
			int gap = Spacing;
			Point pt = Point.Empty;
			int width = 0;
			// Each column, hidden or not, adds a gap before it; visible columns get their x and
			// advance by their width, and the total ends with a trailing gap. For example, spacing
			// 5 and widths 40 and 60 give x 5 and 50 and width 115.
			if (!IsSuspended())
			{
				foreach (Column col in Columns)
				{
					pt.X += gap;
					if (col.IsVisible())
					{
						col.SetLocation(pt);
						pt.X += col.GetWidth();
					}
				}
				width = pt.X + gap;
			}
			else
			{
				// The mirrored path lays columns out right to left from a large start value, then
				// shifts each visible column by the final x. With the same columns, that gives x
				// 70 for the first and 5 for the second.
				pt.X = 1000000;
				foreach (Column col in Columns)
				{
					pt.X -= gap;
					if (col.IsVisible())
					{
						pt.X -= col.GetWidth();
						col.SetLocation(pt);
					}
				}
				pt.X -= gap;
				width = 1000000 - pt.X;
				foreach (Column col in Columns)
				{
					if (col.IsVisible())
						col.SetX(col.GetX() - pt.X);
				}
			}

			// Rows start at the client origin, and each gets a gap before it, even a hidden one;
			// only visible rows advance by their height, and every row is given the full grid
			// width.
			pt = GetClientBounds().Location;
			foreach (Row row in Rows)
			{
				pt.Y += gap;
				row.SetLocation(pt);
				row.TrySetWidth(width);
				if (row.IsVisible())
					pt.Offset(0, row.GetHeight());
			}
		}

		// finds the first row to paint for the given offset
		private int FindRow(int y)
		{
			// Binary search over row tops, narrowing until low and high are adjacent. For example,
			// with tops 0, 20, 40 and 60 and y 45: mid 1 sets low to 1, mid 2 sets low to 2, and
			// the search stops, returning row 2.
			int low = 0;
			int high = Rows.Count - 1;
			do
			{
				int mid = (low + high) / 2;
				int top = Rows.GetItem(mid).GetY();
				if (top < y)
					low = mid;
				else
					high = mid;
			}
			while (high - low > 1);

			// Steps back by the largest row span, so cells that start above the clip but span into
			// it are painted too.
			if (maxSpan > 1)
			{
				low -= maxSpan;
				if (low < 0)
					low = 0;
			}
			return low;
		}
		#endregion
	}
}
