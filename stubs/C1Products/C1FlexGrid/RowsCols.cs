// Stand-in for C1.Win.C1FlexGrid (the maker's grid library, not served): rows, columns, tree nodes.
using System;
using System.Collections.Generic;

namespace C1.Win.C1FlexGrid
{
    public class Row
    {
        internal readonly C1FlexGrid Grid;
        internal readonly List<object> Cells = new List<object>();

        internal Row(C1FlexGrid grid)
        {
            Grid = grid;
        }

        /// <summary>The row's value in a column (by position).</summary>
        public object this[int col]
        {
            get { return col < Cells.Count ? Cells[col] : null; }
            set
            {
                while (Cells.Count <= col)
                    Cells.Add(null);
                Cells[col] = value;
                Grid.Invalidate();
            }
        }

        public bool IsNode { get; internal set; }
        public int Level { get; internal set; }
        public int Index { get { return Grid.Rows.IndexOf(this); } }
    }

    public class Node
    {
        internal Node(Row row)
        {
            Row = row;
        }

        public Row Row { get; private set; }
        public int Level { get { return Row.Level; } }
    }

    public class RowCollection
    {
        private readonly C1FlexGrid _grid;
        internal readonly List<Row> List = new List<Row>();

        internal RowCollection(C1FlexGrid grid)
        {
            _grid = grid;
            // The row list starts here with just one row, the fixed one; the library's C1FlexGrid
            // starts a new grid with 50 rows.
            Count = 1;
        }

        private int _frozen;

        public int Fixed { get; set; } = 1;
        public int DefaultSize { get; set; } = 17;

        public int Frozen
        {
            get { return _frozen; }
            set { _frozen = value; _grid.Invalidate(); }
        }

        public int Count
        {
            get { return List.Count; }
            set
            {
                while (List.Count > value)
                    List.RemoveAt(List.Count - 1);
                while (List.Count < value)
                    List.Add(new Row(_grid));
                _grid.Invalidate();
            }
        }

        public Row this[int index] { get { return List[index]; } }

        internal int IndexOf(Row row)
        {
            return List.IndexOf(row);
        }

        /// <summary>Inserts a node row of the given tree level before the row at index.</summary>
        public Node InsertNode(int index, int level)
        {
            Row row = new Row(_grid);
            row.IsNode = true;
            row.Level = level;
            List.Insert(index, row);
            _grid.Invalidate();
            return new Node(row);
        }
    }

    public class Column
    {
        internal Column(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 75;
        public bool Visible { get; set; } = true;
        public int Index { get; internal set; }
    }

    public class ColumnCollection
    {
        private readonly C1FlexGrid _grid;
        internal readonly List<Column> List = new List<Column>();

        internal ColumnCollection(C1FlexGrid grid)
        {
            _grid = grid;
            // The column list starts here with just one column, the fixed one; the library's
            // C1FlexGrid starts a new grid with 10 columns.
            Count = 1;
        }

        private int _frozen;

        public int Fixed { get; set; } = 1;

        public int Frozen
        {
            get { return _frozen; }
            set { _frozen = value; _grid.Invalidate(); }
        }

        public int Count
        {
            get { return List.Count; }
            set
            {
                while (List.Count > value)
                    List.RemoveAt(List.Count - 1);
                while (List.Count < value)
                    List.Add(new Column(null));
                Renumber();
            }
        }

        public Column this[int index] { get { return List[index]; } }

        public Column this[string name]
        {
            get
            {
                foreach (Column column in List)
                    if (column.Name == name)
                        return column;
                return null;
            }
        }

        internal void Add(Column column)
        {
            List.Add(column);
            Renumber();
        }

        /// <summary>Moves a column (and its cells in every row) from one position to another.</summary>
        public void Move(int from, int to)
        {
            Column column = List[from];
            List.RemoveAt(from);
            List.Insert(to, column);
            foreach (Row row in _grid.Rows.List)
            {
                while (row.Cells.Count < List.Count)
                    row.Cells.Add(null);
                object value = row.Cells[from];
                row.Cells.RemoveAt(from);
                row.Cells.Insert(to, value);
            }
            Renumber();
        }

        private void Renumber()
        {
            for (int i = 0; i < List.Count; i++)
                List[i].Index = i;
            _grid.Invalidate();
        }
    }

    public class GridTree
    {
        private readonly C1FlexGrid _grid;
        private int _column = -1;

        internal GridTree(C1FlexGrid grid)
        {
            _grid = grid;
        }

        /// <summary>The column that shows the outline of node rows (-1: none).</summary>
        public int Column
        {
            get { return _column; }
            set
            {
                _column = value;
                _grid.Invalidate();
            }
        }
    }
}
