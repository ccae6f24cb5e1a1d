using System;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Globalization;
using System.IO;
using System.Drawing.Drawing2D;
namespace Overlay.Framework
{
	[DefaultMember("Item")]
	internal class ItemList : System.Collections.ArrayList
	{

		private Element owner;

		#region Construction
		internal ItemList(Element owner)
		{
			this.owner = owner;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the element that owns this list.
		/// </summary>
		public Element GetOwner()
		{
			return owner;
		}

		#endregion

		#region Methods

		public void ApplyToAll(int dx, int dy)
		{
			this.ApplyToRange(dx, dy, 0, Count);
		}

		public void ApplyToRange(int dx, int dy, int start, int count)
		{
			for (int i = 0; i < count; i++)
			{
				this.GetItem(start + i).Offset(dx, dy);
			}
		}

		#endregion

		#region Implementation

		protected virtual void NotifyOwner()
		{
			owner.InvalidateLayout();
		}

		#region Indexer

		public Element GetItem(int index)
		{
			return (Element)base[index];
		}

		public void SetItem(int index, Element value)
		{
			Element current = (Element)base[index];
			if (!object.ReferenceEquals(value, current))
			{
				if (current != null)
				{
					current.SetParent(null);
				}
				base[index] = value;
				if (value != null)
				{
					value.SetParent(owner);
				}
				this.NotifyOwner();
			}
		}

		#endregion

		#region Overrides

        public override int Add(object value)
        {
            int index = Count;
            this.Insert(index, value);
            return index;
        }

        public override void Insert(int index, object value)
        {
            Element element = (Element)value;
            if (element != null)
            {
                element.SetParent(owner);
            }
            base.Insert(index, element);
            this.NotifyOwner();
        }

        public override void InsertRange(int index, ICollection c)
        {
            foreach (Element element in c)
            {
                if (element != null)
                {
                    element.SetParent(owner);
                }
            }
            base.InsertRange(index, c);
            this.NotifyOwner();
        }

        public override void RemoveAt(int index)
        {
            if (this.GetItem(index) != null)
            {
                this.GetItem(index).SetParent(null);
            }
            base.RemoveAt(index);
            this.NotifyOwner();
        }

        public override void RemoveRange(int index, int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.RemoveAt(index);
            }
        }

        public override void Reverse(int index, int count)
        {
            base.Reverse(index, count);
            this.NotifyOwner();
        }

        public override void Reverse()
        {
            base.Reverse();
            this.NotifyOwner();
        }

        public override void Clear()
        {
            foreach (Element element in this)
            {
                if (element != null)
                {
                    element.SetParent(null);
                }
            }
            base.Clear();
            this.NotifyOwner();
        }
		#endregion
		#endregion

		#region Additional Methods

		public Element GetLast()
		{
			if (Count <= 0)
			{
				return null;
			}
			return this.GetItem(Count - 1);
		}

		public void SetLast(Element value)
		{
			this.SetItem(Count - 1, value);
		}

		#endregion

	}

	/// <summary>
	/// Defines layout of items.
	/// </summary>
	internal class FlowLayout : LayoutBase
	{

		#region Construction
		/// <summary>
		/// Creates and initializes a new instance of FlowLayout class.
		/// </summary>
		/// <param name="style">The style of the layout.</param>
		/// <param name="horizontal">Specifies whether items are laid out horizontally.</param>
		public FlowLayout(BoxStyle style, bool horizontal)
		{
			this.SetStyle(style);
			this.SetFlag(Element.StateFlags.Clipped, horizontal);
		}

		/// <summary>
		/// Creates and initializes a new instance of FlowLayout class.
		/// </summary>
		/// <param name="style">The style of the layout.</param>
		public FlowLayout(BoxStyle style) : this(style, false)
		{
		}

		/// <summary>
		/// Creates and initializes a new instance of FlowLayout class.
		/// </summary>
		/// <param name="horizontal">Specifies whether items are laid out horizontally.</param>
		public FlowLayout(bool horizontal) : this(null, horizontal)
		{
		}

		/// <summary>
		/// Creates and initializes a new instance of FlowLayout class.
		/// </summary>
		public FlowLayout() : this(null, false)
		{
		}
		#endregion

		#region Properties

		#region Public

		/// <summary>
		/// Gets or sets the orientation of the panel.
		/// </summary>
		public System.Windows.Forms.Orientation GetOrientation()
		{
			if (!this.HasFlag(Element.StateFlags.Clipped))
			{
				return System.Windows.Forms.Orientation.Vertical;
			}
			return System.Windows.Forms.Orientation.Horizontal;
		}

		/// <summary>
		/// Gets or sets the orientation of the panel.
		/// </summary>
		/// <remarks>
		/// <para>Sets the Orientation to <see cref="System.Windows.Forms.Orientation.Horizontal"/> in which case controls will be laid out horizontally, 
		/// wrapping to create a column when there is no more space. Sets the <b>Orientation</b> to <see cref="System.Windows.Forms.Orientation.Vertical"/> to display controls vertically, 
		/// wrapping to create a row when there is no more space.</para>
		/// </remarks>
		public void SetOrientation(System.Windows.Forms.Orientation orientation)
		{
			if (this.SetFlag(Element.StateFlags.Clipped, orientation == System.Windows.Forms.Orientation.Horizontal))
			{
				this.InvalidateLayout();
			}
		}

		#endregion

		#endregion

		#region Methods

		/// <summary>
		/// Positions the child elements.
		/// </summary>
		/// <param name="g">Graphics object to draw with.</param>
		protected override void RenderChildren(System.Drawing.Graphics g)
		{
			if (this.IsDirty())
			{
				System.Drawing.Rectangle bounds = GetClientBounds();
				System.Drawing.Point location = bounds.Location;
				bool horizontal = this.HasFlag(Element.StateFlags.Clipped);
				BoxStyle style = GetEffectiveStyle();
				int spacingX, spacingY;
				bool reversed;
				int lineSize;
				bool lineStart;
				int shift;
				System.Drawing.Size spacing = style.MinimumSize;
				spacingX = spacing.Width;
				spacingY = style.MinimumSize.Height;
				reversed = this.IsSuspended();
				lineSize = 0;
				lineStart = true;
				if (reversed)
				{
					if (!horizontal)
					{
						bounds.Width = 1000000;
					}
					location.X += bounds.Width;
				}
				foreach (Element child in this.GetChildren())
				{
					if (child.IsVisible())
					{
						if (child.IsDirty())
						{
							child.OnPaint(g);
						}
						if (!reversed)
						{
							if (horizontal)
							{
								if (!lineStart && location.X + child.GetWidth() > bounds.Right)
								{
									lineStart = true;
									location.Y += lineSize + spacingY;
									location.X = bounds.X;
									lineSize = 0;
								}
								child.SetLocation(location);
								if (child.GetWidth() > 0)
								{
									lineStart = false;
									lineSize = Math.Max(lineSize, child.GetHeight());
									location.X += child.GetWidth() + spacingX;
								}
							}
							else
							{
								if (!lineStart && location.Y + child.GetHeight() > bounds.Bottom)
								{
									lineStart = true;
									location.X += lineSize + spacingX;
									location.Y = bounds.Y;
									lineSize = 0;
								}
								child.SetLocation(location);
								if (child.GetHeight() > 0)
								{
									lineStart = false;
									lineSize = Math.Max(lineSize, child.GetWidth());
									location.Y += child.GetHeight() + spacingY;
								}
							}
						}
						else
						{
							if (horizontal)
							{
								if (!lineStart && location.X - child.GetWidth() < bounds.X)
								{
									lineStart = true;
									location.Y += lineSize + spacingY;
									location.X = bounds.Right;
									lineSize = 0;
								}
								child.SetLocation(new System.Drawing.Point(location.X - child.GetWidth(), location.Y));
								if (child.GetWidth() > 0)
								{
									lineStart = false;
									lineSize = Math.Max(lineSize, child.GetHeight());
									location.X -= child.GetWidth() + spacingX;
								}
							}
							else
							{
								if (!lineStart && location.Y + child.GetHeight() > bounds.Bottom)
								{
									lineStart = true;
									location.X -= lineSize + spacingX;
									location.Y = bounds.Y;
									lineSize = 0;
								}
								child.SetLocation(new System.Drawing.Point(location.X - child.GetWidth(), location.Y));
								if (child.GetHeight() > 0)
								{
									lineStart = false;
									lineSize = Math.Max(lineSize, child.GetWidth());
									location.Y += child.GetHeight() + spacingY;
								}
							}
						}
					}
				}
				{
					if (reversed && !horizontal)
					{
						if (lineStart)
						{
							location.X += spacingX;
						}
						else
						{
							location.X -= lineSize;
						}
						shift = location.X - bounds.X;
						foreach (Element child in this.GetChildren())
						{
							if (child.IsVisible())
							{
								location = child.GetLocation();
								location.X -= shift;
								child.SetLocation(location);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Aligns the lines of child elements.
		/// </summary>
		/// <param name="g">Graphics object to draw with.</param>
		protected override void RenderOverlay(System.Drawing.Graphics g)
		{
			if (this.HasChildren())
			{
				BoxStyle style = this.GetEffectiveStyle();
				System.Drawing.Rectangle bounds = this.GetClientBounds();
				int start = 0;
				// Skip invisible objects
				for (; start < this.GetChildren().Count && !this.GetChildren().GetItem(start).IsVisible(); start++)
				{
				}
				if (start < this.GetChildren().Count)
				{
					if (this.HasFlag(Element.StateFlags.Clipped))
					{
						BoxAlignment align = style.HorizontalAlign;
						if (align != BoxAlignment.NotSet && align != BoxAlignment.Near)
						{
							int lineY = this.GetChildren().GetItem(start).GetY();
							for (int i = start + 1; i < this.GetChildren().Count; i++)
							{
								Element child = this.GetChildren().GetItem(i);
								if (child.IsVisible() && child.GetY() > lineY)
								{
									// There is a break before this item
									this.DistributeHorizontally(bounds, align, start, i - start);
									start = i;
									lineY = child.GetY();
								}
							}
							// Last row
							this.DistributeHorizontally(bounds, align, start, this.GetChildren().Count - start);
						}
					}
					else
					{
						BoxAlignment align = style.VerticalAlign;
						if (align != BoxAlignment.NotSet && align != BoxAlignment.Near)
						{
							Element child = this.GetChildren().GetItem(start);
							int lineX = child.GetX();
							if (!this.IsSuspended())
							{
								for (int i = start + 1; i < this.GetChildren().Count; i++)
								{
									child = this.GetChildren().GetItem(i);
									if (child.IsVisible() && child.GetX() > lineX)
									{
										// There is a break before this item
										this.DistributeVertically(bounds, align, start, i - start);
										start = i;
										lineX = child.GetX();
									}
								}
							}
							else
							{
								// Reversed order
								lineX += child.GetWidth();
								for (int i = start + 1; i < this.GetChildren().Count; i++)
								{
									child = this.GetChildren().GetItem(i);
									if (child.IsVisible() && child.GetX() + child.GetWidth() < lineX)
									{
										this.DistributeVertically(bounds, align, start, i - start);
										start = i;
										lineX = child.GetX() + child.GetWidth();
									}
								}
							}
							// Last column
							this.DistributeVertically(bounds, align, start, this.GetChildren().Count - start);
						}
					}
				}
			}
		}
		#endregion
	}


	/// <summary>
	/// Represents a single cell in a grid layout.
	/// </summary>
	internal class CellReference
	{
		#region Data

		private Row row;
		private int cellIndex;

		#endregion

		#region Construction
		/// <summary>
		/// Creates and initializes a new instance of CellReference class.
		/// </summary>
		/// <param name="grid">The grid that holds the cell.</param>
		/// <param name="rowIndex">Row number.</param>
		/// <param name="columnIndex">Column number.</param>
		public CellReference(LayoutGrid grid, int rowIndex, int columnIndex)
		{
			if (rowIndex < 0 || rowIndex >= grid.Rows.Count || columnIndex < 0 || columnIndex >= grid.Columns.Count)
			{
				throw new ArgumentOutOfRangeException("Invalid cell coordinates.");
			}
			row = grid.Rows.GetItem(rowIndex);
			cellIndex = columnIndex;
		}

		/// <summary>
		/// Creates and initializes a new instance of CellReference class.
		/// </summary>
		/// <param name="row">The row that holds the cell.</param>
		/// <param name="cellIndex">Cell number.</param>
		public CellReference(Row row, int cellIndex)
		{
			this.row = row;
			this.cellIndex = cellIndex;
		}
		#endregion

		#region Properties

		#region Public

		/// <summary>
		/// Gets or sets an element at this location.
		/// </summary>
		public Element GetCell()
		{
			if (cellIndex >= row.GetChildren().Count)
			{
				return null;
			}
			return row.GetChildren().GetItem(cellIndex);
		}

		/// <summary>
		/// Gets or sets an element at this location.
		/// </summary>
		/// <remarks>
		/// Pads the row with nulls up to this cell.
		/// </remarks>
		public void SetCell(Element value)
		{
			while (cellIndex >= row.GetChildren().Count)
			{
				row.GetChildren().Add(null);
			}
			row.GetChildren().SetItem(cellIndex, value);
		}

		/// <summary>
		/// Gets or sets width of a cell.
		/// </summary>
		public int GetWidth()
		{
			return row.GetCellSize(cellIndex, true);
		}

		/// <summary>
		/// Gets or sets width of a cell.
		/// </summary>
		public void SetWidth(int value)
		{
			row.SetCellSize(cellIndex, true, value);
		}

		/// <summary>
		/// Gets or sets height of a cell.
		/// </summary>
		public int GetHeight()
		{
			return row.GetCellSize(cellIndex, false);
		}

		/// <summary>
		/// Gets or sets height of a cell.
		/// </summary>
		public void SetHeight(int value)
		{
			row.SetCellSize(cellIndex, false, value);
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Represents a column of a grid layout.
	/// </summary>
	internal class Column : ValueItem
	{

		#region Construction

        public Column()
        {
        }
		#endregion


	}

	/// <summary>
	/// Implements a strongly typed collection of Column objects.
	/// </summary>
	[DefaultMember("Item")]
	internal class ColumnCollection : ItemList
	{

		#region Construction
		/// <summary>
		/// Creates and initializes a new instance of ColumnCollection class.
		/// </summary>
		/// <param name="grid">The grid that owns the collection.</param>
		public ColumnCollection(LayoutGrid grid) : base(grid)
		{
		}

		#endregion

		#region Typed Members

		#region Properties

		/// <summary>
		/// Gets the grid that owns this collection.
		/// </summary>
		public LayoutGrid GetSheet()
		{
			return (LayoutGrid)this.GetOwner();
		}

		#region Indexer

		/// <summary>
		/// Returns a Column object by index.
		/// </summary>
		public new Column GetItem(int index)
		{
			return (Column)base.GetItem(index);
		}

		/// <summary>
		/// Sets a Column object by index.
		/// </summary>
		public void SetColumn(int index, Column value)
		{
			base.SetItem(index, value);
		}
		#endregion
		#endregion
		#endregion

		#region Methods

		#region Public
		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		public int AddColumn(Column column)
		{
			return base.Add(column);
		}

		/// <summary>
		/// Creates a new element and adds it to the collection.
		/// </summary>
		public int AddNewColumn()
		{
			return this.AddColumn(new Column());
		}
		#endregion
		#endregion

	}

	/// <summary>
	/// Represents a row of a grid layout.
	/// </summary>
	[DefaultMember("Item")]
	internal class Row : LayoutBase
	{

		#region Data

		private int index;
		private int heightOverride = -1;
		private System.Collections.ArrayList cellSizes;

		#endregion

		#region Construction
		/// <summary>
		/// Creates and initializes a new instance of Row class.
		/// </summary>
		public Row()
		{
		}
		#endregion

		#region Properties

		#region Public

		/// <summary>
		/// Gets the grid that holds this row.
		/// </summary>
		public LayoutGrid GetSheet()
		{
			return (LayoutGrid)this.GetParent();
		}

		#region Indexer

		/// <summary>
		/// Retrieves a cell.
		/// </summary>
		public CellReference GetCell(int cellIndex)
		{
			return new CellReference(this, cellIndex);
		}

		#endregion

		/// <summary>
		/// Gets row number of this row.
		/// </summary>
		public int GetIndex()
		{
			ItemList rows = this.GetParent().GetChildren();
			if (index < 0 || index >= rows.Count || !object.ReferenceEquals(rows.GetItem(index), this))
			{
				int i = 0;
				foreach (Row row in rows)
				{
					row.index = i++;
				}
			}
			return index;
		}

		/// <summary>
		/// Gets or sets height of this row.
		/// </summary>
		internal int GetHeightOverride()
		{
			return heightOverride;
		}

		/// <summary>
		/// Gets or sets height of this row.
		/// </summary>
		internal void SetHeightOverride(int value)
		{
			heightOverride = value;
		}

		/// <summary>
		/// Checks whether any cell size has been set.
		/// </summary>
		internal bool HasCellSizes()
		{
			return cellSizes != null && cellSizes.Count > 0;
		}

		/// <summary>
		/// Gets a cell size.
		/// </summary>
		internal int GetCellSize(int cellIndex, bool isWidth)
		{
			if (cellSizes == null || cellIndex >= cellSizes.Count)
			{
				return 1;
			}
			IntPair pair = (IntPair)cellSizes[cellIndex];
			int size = isWidth ? pair.First : pair.Second;
			return Math.Max(1, size);
		}

		/// <summary>
		/// Sets a cell size.
		/// </summary>
		internal void SetCellSize(int cellIndex, bool isWidth, int value)
		{
			if (cellSizes == null)
			{
				cellSizes = new ArrayList();
			}
			while (cellIndex >= cellSizes.Count)
			{
				cellSizes.Add(new IntPair());
			}
			IntPair pair = (IntPair)cellSizes[cellIndex];
			if (isWidth)
			{
				pair.First = value;
			}
			else
			{
				pair.Second = value;
			}
			cellSizes[cellIndex] = pair;
			InvalidateLayout();
		}
		#endregion
		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Draws this row.
		/// </summary>
		public override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds)
		{
			System.Drawing.Rectangle clip = GetEffectiveStyle().RemoveInsets(bounds);
			if (this.GetHeightOverride() > -1)
			{
				clip.Height = this.GetHeightOverride();
			}
			if (!g.IsVisible(clip))
			{
				return;
			}
			this.PaintBackground(g, bounds);
			for (int count = Math.Min(GetSheet().Columns.Count, this.GetChildren().Count), i = 0; i < count; i++)
			{
				Element cell = this.GetChildren().GetItem(i);
				if (cell != null && cell.IsVisible() && GetSheet().Columns.GetItem(i).IsVisible())
				{
					System.Drawing.Rectangle cellBounds = cell.GetBounds();
					cellBounds.Offset(bounds.Location);
					cellBounds.Intersect(clip);
					if (g.IsVisible(cellBounds))
					{
						cell.Paint(g, cellBounds);
					}
				}
			}
		}
		#endregion
		#endregion
	}

	/// <summary>
	/// Implements a strongly typed collection of Row objects.
	/// </summary>
	[DefaultMember("Item")]
	internal class RowCollection : ItemList
	{

		#region Construction
		/// <summary>
		/// Creates and initializes a new instance of RowCollection class.
		/// </summary>
		/// <param name="grid">The grid that owns the collection.</param>
		public RowCollection(LayoutGrid grid) : base(grid)
		{
		}

		#endregion

		#region Typed Members

		#region Properties

		/// <summary>
		/// Gets the grid that owns this collection.
		/// </summary>
		public LayoutGrid GetSheet()
		{
			return (LayoutGrid)this.GetOwner();
		}

		#region Indexer

		/// <summary>
		/// Returns a Row object by index.
		/// </summary>
		public new Row GetItem(int index)
		{
			return (Row)base.GetItem(index);
		}

		/// <summary>
		/// Sets a Row object by index.
		/// </summary>
		public void SetRow(int index, Row value)
		{
			base.SetItem(index, value);
		}
		#endregion
		#endregion
		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Adds an item to the collection.
		/// </summary>
		public int AddRow(Row row)
		{
			return base.Add(row);
		}

		/// <summary>
		/// Adds a new element to the collection.
		/// </summary>
		public int AddNewRow()
		{
			return this.AddRow(new Row());
		}

		#endregion
		#endregion
	}

	/// <summary>
	/// Represents a brush object with settable <see cref="System.Drawing.Brush"/> properties.
	/// </summary>
	internal class GradientFill
	{

		#region Construction

        /// <summary>
        /// Creates and initializes a new instance of GradientFill class.
        /// </summary>
        public GradientFill()
        {
        }
		#endregion

		#region Properties

		#region Public

		/// <summary>
		/// Gets or sets the gradient mode.
		/// </summary>
		///<remarks>
		/// <para>Linear gradients: Variant2, Variant3, Variant4, Variant5.</para>
		/// <para>Path gradient: Variant6.</para>
		///</remarks>
		public GradientStyle GetGradientStyle()
		{
			return gradientStyle;
		}

		/// <summary>
		/// Gets or sets the gradient mode.
		/// </summary>
		///<remarks>
		/// <para>Linear gradients: Variant2, Variant3, Variant4, Variant5.</para>
		/// <para>Path gradient: Variant6.</para>
		///</remarks>
		public void SetGradientStyle(GradientStyle value)
		{
			if (gradientStyle != value)
			{
				gradientStyle = value;
				this.InvalidateBrush();
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not to apply gamma correction to end colors.
		/// </summary>
		public bool GetGammaCorrection()
		{
			return this.gammaCorrection;
		}

		/// <summary>
		/// Gets or sets a value indicating whether or not to apply gamma correction to end colors.
		/// </summary>
		public void SetGammaCorrection(bool value)
		{
			if (this.gammaCorrection != value)
			{
				this.gammaCorrection = value;
				this.InvalidateBrush();
			}
		}

		/// <summary>
		/// Gets or sets the start color of this brush.
		/// </summary>
		public System.Drawing.Color GetStartColor()
		{
			return startColor;
		}

		/// <summary>
		/// Gets or sets the start color of this brush.
		/// </summary>
		public void SetStartColor(System.Drawing.Color value)
		{
			if (value.IsEmpty)
			{
				value = System.Drawing.Color.Transparent;
			}
			if (startColor != value)
			{
				startColor = value;
				this.InvalidateBrush();
			}
		}

		/// <summary>
		/// Gets or sets an end color of this brush.
		/// </summary>
		public System.Drawing.Color GetEndColor()
		{
			return endColor;
		}

		/// <summary>
		/// Gets or sets an end color of this brush.
		/// </summary>
		public void SetEndColor(System.Drawing.Color value)
		{
			if (value.IsEmpty)
			{
				value = System.Drawing.Color.Transparent;
			}
			if (endColor != value)
			{
				endColor = value;
				this.InvalidateBrush();
			}
		}

		/// <summary>
		/// Gets or sets the blend pattern for this brush.
		/// </summary>
		public System.Drawing.Drawing2D.Blend GetBlend()
		{
			return blend;
		}

		/// <summary>
		/// Gets or sets the blend pattern for this brush.
		/// </summary>
		public void SetBlend(System.Drawing.Drawing2D.Blend value)
		{
			if (!object.ReferenceEquals(blend, value))
			{
				blend = value;
				this.InvalidateBrush();
			}
		}

		/// <summary>
		/// Gets or sets advanced color blend for this brush.
		/// </summary>
		public System.Drawing.Drawing2D.ColorBlend GetColorBlend()
		{
			return colorBlend;
		}

		/// <summary>
		/// Gets or sets advanced color blend for this brush.
		/// </summary>
		public void SetColorBlend(System.Drawing.Drawing2D.ColorBlend value)
		{
			if (!object.ReferenceEquals(colorBlend, value))
			{
				colorBlend = value;
				this.InvalidateBrush();
			}
		}

		/// <summary>
		/// Gets or sets a center point of a elliptical radial gradient.
		/// </summary>
		public System.Drawing.Point GetCenterPoint()
		{
			return centerPoint;
		}

		/// <summary>
		/// Gets or sets a center point of a elliptical radial gradient.
		/// </summary>
		public void SetCenterPoint(System.Drawing.Point value)
		{
			if (centerPoint != value)
			{
				centerPoint = value;
				if (this.GetGradientStyle() == GradientStyle.Radial)
				{
					this.InvalidateBrush();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Drawing.Brush"/> object that internally represents this object.
		/// </summary>
		public System.Drawing.Brush GetBrush()
		{
			return brush;
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Drawing.Brush"/> object that internally represents this object.
		/// </summary>
		public void SetBrush(System.Drawing.Brush value)
		{
			// invalidate cache to prevent dispose of the current brush
			this.InvalidateBrush();

			// set new custom brush - force invalidation in any case
			if (value != null)
			{
				brush = value;
				ownsBrush = false;
				gradientStyle = GradientStyle.Solid;
				System.Drawing.SolidBrush solid = value as System.Drawing.SolidBrush;
				startColor = solid != null ? solid.Color : System.Drawing.Color.Transparent;
				endColor = System.Drawing.Color.Transparent;
			}
		}

		#endregion
		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Gets a <see cref="System.Drawing.Brush"/> object that internally represents this object but in the specified rectangle.
		/// </summary>
		/// <returns>Can return nothing if this object represents a transparent color.</returns>
		public System.Drawing.Brush CreateBrush(System.Drawing.Rectangle rect)
		{
			// zero rectangle means no brush at all
			if (rect.Width < 1 || rect.Height < 1)
			{
				return null;
			}
			rect.Inflate(1, 1);

			// validate cache
			if (brush != null)
			{
				if (!ownsBrush)
				{
					// user brush, return always
					return brush;
				}
				// we may have a cached brush
				if (brush is System.Drawing.SolidBrush)
				{
					// simple brush
					return brush;
				}
				System.Drawing.Drawing2D.LinearGradientBrush linear = brush as System.Drawing.Drawing2D.LinearGradientBrush;
				if (linear != null)
				{
					if (linear.Rectangle == rect)
					{
						return brush;
					}
				}
				System.Drawing.Drawing2D.PathGradientBrush path = brush as System.Drawing.Drawing2D.PathGradientBrush;
				if (path != null)
				{
					if (path.Rectangle == rect)
					{
						return brush;
					}
				}

				// dimension changed, recalc
				this.InvalidateBrush();
			}

			// zero colors means no brush
			if (startColor == System.Drawing.Color.Transparent)
			{
				// blended brushes ignore empty start or end color property
				if (gradientStyle == GradientStyle.Solid || (endColor == System.Drawing.Color.Transparent && colorBlend == null))
				{
					return null;
				}
			}

			// build new brush
			if (gradientStyle == GradientStyle.Solid)
			{
				brush = new System.Drawing.SolidBrush(startColor);
				ownsBrush = true;
				return brush;
			}
			else if (gradientStyle == GradientStyle.Radial)
			{
				System.Drawing.Drawing2D.GraphicsPath ellipse = new System.Drawing.Drawing2D.GraphicsPath();
				System.Drawing.Rectangle ellipseRect = rect; ellipseRect.Inflate(rect.Width / 4, rect.Height / 4);
				ellipse.AddEllipse(ellipseRect);
				System.Drawing.Drawing2D.PathGradientBrush radial = new System.Drawing.Drawing2D.PathGradientBrush(ellipse);
				ellipse.Dispose();
				radial.CenterColor = endColor;
				radial.SurroundColors = new System.Drawing.Color[] { startColor };
				radial.CenterPoint = new System.Drawing.Point(rect.Left + (int)(centerPoint.X * rect.Width / 100f), rect.Top + (int)(centerPoint.Y * rect.Height / 100f));
				if (blend != null)
				{
					radial.Blend = blend;
				}
				if (colorBlend != null)
				{
					radial.InterpolationColors = colorBlend;
				}
				brush = radial;
			}
			else
			{
				float angle = 0f;	// from left to right
				switch (gradientStyle)
				{
					case GradientStyle.Horizontal:
						angle = 0f;
						break;
					case GradientStyle.Vertical:
						angle = 90f;	// up to down
						break;
					case GradientStyle.BackwardDiagonal:
						angle = 135f;	// RT to LB
						break;
					case GradientStyle.ForwardDiagonal:
						angle = 45f;	// LT to RB
						break;
				}
				System.Drawing.Drawing2D.LinearGradientBrush gradient = new System.Drawing.Drawing2D.LinearGradientBrush(rect, startColor, endColor, angle);
				gradient.GammaCorrection = gammaCorrection;
				if (blend != null)
				{
					gradient.Blend = blend;
				}
				if (colorBlend != null)
				{
					gradient.InterpolationColors = colorBlend;
				}
				brush = gradient;
			}
			ownsBrush = true;
			return brush;
		}
		#endregion

		#region Private

		/// <summary>
		/// Clones this object.
		/// </summary>
		public GradientFill Clone()
		{
			GradientFill copy = (GradientFill)this.MemberwiseClone();
			if (ownsBrush)
			{
				// cannot share cached object
				copy.ownsBrush = false;
				copy.brush = null;
			}
			return copy;
		}

		/// <summary>
		/// Invalidates a cached <see cref="System.Drawing.Brush"/> object.
		/// </summary>
		private void InvalidateBrush()
		{
			if (brush != null && ownsBrush)
			{
				brush.Dispose();
			}
			brush = null;
			ownsBrush = false;
		}
		#endregion
		#endregion
		#region Data

		private System.Drawing.Brush brush;
		private GradientStyle gradientStyle;
		private bool gammaCorrection = true;
		private System.Drawing.Color startColor = System.Drawing.Color.Transparent;
		private System.Drawing.Color endColor = System.Drawing.Color.Transparent;
		private System.Drawing.Drawing2D.Blend blend;
		private System.Drawing.Drawing2D.ColorBlend colorBlend;
		private bool ownsBrush;
		private System.Drawing.Point centerPoint = new System.Drawing.Point(50, 50);

		#endregion

	}

	/// <summary>
	/// A type converter for <see cref="System.Drawing.Drawing2D.Blend"/> class.
	/// </summary>
	internal class BlendConverter : System.ComponentModel.TypeConverter
	{

		#region Methods

		#region Public

		/// <summary>
		/// see MSDN
		/// </summary>
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			System.Drawing.Drawing2D.Blend blend = value as System.Drawing.Drawing2D.Blend;
			if (blend != null && destinationType == typeof(string))
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				for (int i = 0; i < blend.Factors.Length; i++)
				{
					sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}{1:0.##},{2:0.##}", (i == 0) ? string.Empty : ";", blend.Positions[i], blend.Factors[i]);
				}
				return sb.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			System.Drawing.Drawing2D.Blend blend = null;
			string text = value as string;
			if (text != null)
			{
				text = text.Trim();
			}
			if (!string.IsNullOrEmpty(text))
			{
				string[] parts = text.Split(';');
				int count = parts.Length;
				if (count > 0)
				{
					System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Any;
					System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
					float[] positions = new float[count], factors = new float[count];
					for (int i = 0; i < count; i++)
					{
						string[] pair = parts[i].Split(',');
						if (pair.Length != 2)	// "p,f;p,f;..."
						{
							throw new System.ArgumentException("Invalid Blend string: format is 'p1,f1;p2,f2;...' where p are positions and f are factors between 0 and 1.");
						}
						if (!float.TryParse(pair[0], styles, invariant, out positions[i]) || !float.TryParse(pair[1], styles, invariant, out factors[i]))
						{
							throw new System.ArgumentException("Invalid Blend string: can't parse float values.");
						}
					}
					if (positions[0] != 0f || positions[count - 1] != 1f)
					{
						throw new System.ArgumentException("Invalid Blend string: first position must be 0, last must be 1.");
					}
					for (int i = 0; i < count; i++)
					{
						if (factors[i] < 0f || factors[i] > 1f || positions[i] < 0f || positions[i] > 1f)
						{
							throw new System.ArgumentException("Invalid Blend string: positions and factors must be between 0 and 1.");
						}
						if (i > 0 && positions[i] < positions[i - 1])
						{
							throw new System.ArgumentException("Invalid Blend string: positions are not strictly ascending.");
						}
					}
					blend = new System.Drawing.Drawing2D.Blend(count);
					blend.Positions = positions;
					blend.Factors = factors;
					return blend;
				}
			}
			return blend;
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return false;
		}
		#endregion
		#endregion

	}

	/// <summary>
	/// A type converter for <see cref="System.Drawing.Drawing2D.ColorBlend"/> class.
	/// </summary>
	internal class ColorBlendConverter : System.ComponentModel.TypeConverter
	{

		#region Construction
		static ColorBlendConverter()
		{
			colorConverter = System.ComponentModel.TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
		}
		#endregion

		#region Methods
		
		#region Private

		/// <summary>
		/// Converts a <see cref="System.Drawing.Color"/> object to a string.
		/// </summary>
		private static string ColorToString(System.Drawing.Color color)
		{
			return colorConverter.ConvertToString(null, System.Globalization.CultureInfo.InvariantCulture, color);
		}

		/// <summary>
		/// Converts a string to a <see cref="System.Drawing.Color"/> object.
		/// </summary>
		private static System.Drawing.Color ColorFromString(string text)
		{
			return (System.Drawing.Color)(colorConverter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, text));
		}
		#endregion

		#region Public

		/// <summary>
		/// see MSDN
		/// </summary>
		public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
		{
			System.Drawing.Drawing2D.ColorBlend blend = value as System.Drawing.Drawing2D.ColorBlend;
			if (blend != null && destinationType == typeof(string))
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				for (int i = 0; i < blend.Positions.Length; i++)
				{
					sb.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "{0}{1:0.##}|{2}", (i == 0) ? string.Empty : ";", blend.Positions[i], ColorToString(blend.Colors[i]));
				}
				return sb.ToString();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			System.Drawing.Drawing2D.ColorBlend blend = null;
			string text = value as string;
			if (text != null)
			{
				text = text.Trim();
			}
			if (!string.IsNullOrEmpty(text))
			{
				string[] parts = text.Split(';');
				int count = parts.Length;
				if (count > 0)
				{
					System.Globalization.NumberStyles styles = System.Globalization.NumberStyles.Any;
					System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
					float[] positions = new float[count];
					System.Drawing.Color[] colors = new System.Drawing.Color[count];
					for (int i = 0; i < count; i++)
					{
						string[] pair = parts[i].Split('|');
						if (pair.Length != 2)	// "p|c;p|c;..."
						{
							throw new System.ArgumentException("Invalid ColorBlend string: format is 'p1|c1;p2|c2;...' where p are positions between 0 and 1 and c are colors.");
						}
						if (!float.TryParse(pair[0], styles, invariant, out positions[i]))
						{
							throw new System.ArgumentException("Invalid ColorBlend string: can't parse float position value.");
						}
						colors[i] = ColorFromString(pair[1]);
					}
					if (positions[0] != 0f || positions[count - 1] != 1f)
					{
						throw new System.ArgumentException("Invalid ColorBlend string: first position must be 0, last must be 1.");
					}
					for (int i = 0; i < count; i++)
					{
						if (positions[i] < 0f || positions[i] > 1f)
						{
							throw new System.ArgumentException("Invalid ColorBlend string: positions must be between 0 and 1.");
						}
						if (i > 0 && positions[i] < positions[i - 1])
						{
							throw new System.ArgumentException("Invalid ColorBlend string: positions are not strictly ascending.");
						}
						if (colors[i].IsEmpty)
						{
							throw new System.ArgumentException("Invalid ColorBlend string: empty colors are not allowed.");
						}
					}
					blend = new System.Drawing.Drawing2D.ColorBlend(count);
					blend.Positions = positions;
					blend.Colors = colors;
				}
			}
			return blend;
		}

		/// <summary>
		/// see MSDN
		/// </summary>
		public override bool GetCreateInstanceSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return false;
		}
		#endregion
		#endregion

		#region Data

		private static System.ComponentModel.TypeConverter colorConverter;

		#endregion

	}
}
