using System;
using System.Collections.Generic;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using system = System;

namespace GardeRel.Controls.PreviewPrimitives
{
	public partial class C1FlexGridPrimitive : PreviewPrimitiveUserControl
	{
		public enum ViewModeEnum
		{
			None,
			Normal,
			Tree,
			Subtotals,
		}

		private class Subtot
		{
			public Subtot(string level0, string level1, string level2, string level3, string level4, string level5, string level6, int value)
			{
				Level0 = level0;
				Level1 = level1;
				Level2 = level2;
				Level3 = level3;
				Level4 = level4;
				Level5 = level5;
				Level6 = level6;
				Value = value;
			}

			public string Level0 { get; set; }
			public string Level1 { get; set; }
			public string Level2 { get; set; }
			public string Level3 { get; set; }
			public string Level4 { get; set; }
			public string Level5 { get; set; }
			public string Level6 { get; set; }
			public int Value { get; set; }
		}

		public C1FlexGridPrimitive()
			: base()
		{
			InitializeComponent();
		}

		private List<Subtot> MakeSubtots()
		{
			List<Subtot> result = new List<Subtot>();
			// generate some demo values
			system::Random rnd = new system::Random();
			for (int i = 0; i < 4; i++)
			{
				result.Add(new Subtot(
					string.Format("A{0}", rnd.Next(5)),
					string.Format("B{0}", rnd.Next(5)),
					string.Format("C{0}", rnd.Next(5)),
					string.Format("D{0}", rnd.Next(5)),
					string.Format("E{0}", rnd.Next(5)),
					string.Format("F{0}", rnd.Next(5)),
					string.Format("G{0}", rnd.Next(5)),
					rnd.Next(99)));
			}
			result.Sort((x, y) =>
			{
				int cmp = x.Level0.CompareTo(y.Level0);
				if (cmp != 0) return cmp;
				cmp = x.Level1.CompareTo(y.Level1);
				if (cmp != 0) return cmp;
				cmp = x.Level2.CompareTo(y.Level2);
				if (cmp != 0) return cmp;
				cmp = x.Level3.CompareTo(y.Level3);
				if (cmp != 0) return cmp;
				cmp = x.Level4.CompareTo(y.Level4);
				if (cmp != 0) return cmp;
				cmp = x.Level5.CompareTo(y.Level5);
				if (cmp != 0) return cmp;
				cmp = x.Level6.CompareTo(y.Level6);
				return cmp;
			});
			return result;
		}

		private void BuildEmployeesTree()
		{
			// For a tree to work well, it works best with sorted data
			employeesBindingSource.Sort = "Country,City";

			// bind to normal employees data (without extra node row)
			c1FlexGrid.DataSource = employeesBindingSource;

			// move the country and cities columns to the front (they will be used to build the tree nodes)
			int index = c1FlexGrid.Cols["Country"].Index;
			c1FlexGrid.Cols.Move(index, 1);
			int index2 = c1FlexGrid.Cols["City"].Index;
			c1FlexGrid.Cols.Move(index2, 2);

			// hide the employee ID column
			c1FlexGrid.Cols["EmployeeID"].Visible = false;

			// Build the tree by inserting certain tree node rows and assigning certain text for that
			// (we use the Row.Data to store the node summary/caption information)
			string lastCountry = "";
			string lastCity = "";
			for (int r = c1FlexGrid.Rows.Fixed; r < c1FlexGrid.Rows.Count; r++)
			{
				var country = c1FlexGrid.GetData(r, "Country") as string;
				if (country != lastCountry)
				{
					lastCountry = country;
					lastCity = "";
					var row = c1FlexGrid.Rows.InsertNode(r++, 0).Row; // insert a node row and place it at level 0 in the tree (root level)
					row[1] = string.Format("Country: {0}", country); // assign the text information for this node row
				}
				var city = c1FlexGrid.GetData(r, "City") as string;
				if (city != lastCity)
				{
					lastCity = city;
					var row = c1FlexGrid.Rows.InsertNode(r++, 1).Row; // insert a node row and place it at level 1 in the tree (first level - childs of country rows)
					row[1] = string.Format("Country: {0}, city: {1}", country, city); // assign the text information for this node row
				}
			}
			// show the tree in column 1 (which now has the text data as assigned above)
			c1FlexGrid.Tree.Column = 1;
		}

		private void BindSubtots(List<Subtot> subtots)
		{
			if (subtots != null)
			{
				c1FlexGrid.DataSource = subtots;
			}
			// show the tree in column 1
			c1FlexGrid.Tree.Column = 1;
			// remove any existing subtotal lines
			c1FlexGrid.Subtotal(AggregateEnum.Clear);
			// create 8 subtotal lines (0-6 + grand total)
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 0, 1, 1, 8, "Subtotal0");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 1, 1, 2, 8, "Subtotal1");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 2, 1, 3, 8, "Subtotal2");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 3, 1, 4, 8, "Subtotal3");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 4, 1, 5, 8, "Subtotal4");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 5, 1, 6, 8, "Subtotal5");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, 6, 1, 7, 8, "Subtotal6");
			c1FlexGrid.Subtotal(AggregateEnum.Sum, -1, -1, -1, 8, "GrandTotal");
		}

		private void UpdateGrid()
		{
			switch (_viewMode)
			{
				case ViewModeEnum.None:
				case ViewModeEnum.Normal:
				case ViewModeEnum.Tree:
					break;
				case ViewModeEnum.Subtotals:
					if (_subtotalsData == null)
					{
						// Make random demo values:
						_subtotalsData = MakeSubtots();
						// Bind to the newly created values:
						BindSubtots(_subtotalsData);
					}
					else
					{
						// Reapply the subtotals to the current data
						BindSubtots(null);
					};
					break;
			}
		}

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			ViewMode = ViewModeEnum.Normal;
			c1FlexGrid.Cols.Frozen = 3;
		}

		public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
		{
			base.ApplyTheme(theme);

			c1FlexGrid.AllowAddNew = false;
			c1FlexGrid.ThemeChanged(theme);
			c1FlexGrid.AllowAddNew = true;

			UpdateGrid();
		}

		#region Properties


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public C1FlexGrid Grid
		{
			get
			{
				return c1FlexGrid;
			}
		}

		private ViewModeEnum _viewMode;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ViewModeEnum ViewMode
		{
			get
			{
				return _viewMode;
			}
			set
			{
				if (value == _viewMode)
					return;
				_viewMode = value;

				c1FlexGrid.BeginUpdate();
				// clear previous state
				c1FlexGrid.DataSource = null;
				c1FlexGrid.Clear(ClearFlags.Content);
				// set new state
				switch (_viewMode)
				{
					case ViewModeEnum.Normal:
						c1FlexGrid.DataSource = employeesBindingSource;
						break;
					case ViewModeEnum.Tree:
						BuildEmployeesTree();
						break;
					case ViewModeEnum.Subtotals:
						if (_subtotalsData == null)
						{
							_subtotalsData = MakeSubtots();
						}
						BindSubtots(_subtotalsData);
						break;
				}
				// finish things up
				c1FlexGrid.AutoSizeCols();
				c1FlexGrid.AutoSizeRows();
				c1FlexGrid.EndUpdate();
			}
		}

		private List<Subtot> _subtotalsData;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int FrozenColCount
		{
			get
			{
				return c1FlexGrid.Cols.Frozen;
			}
			set
			{
				c1FlexGrid.Cols.Frozen = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int FrozenRowCount
		{
			get
			{
				return c1FlexGrid.Rows.Frozen;
			}
			set
			{
				c1FlexGrid.Rows.Frozen = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public SelectionModeEnum SelectionMode
		{
			get
			{
				return c1FlexGrid.SelectionMode;
			}
			set
			{
				c1FlexGrid.SelectionMode = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public FocusRectEnum FocusRect
		{
			get
			{
				return c1FlexGrid.FocusRect;
			}
			set
			{
				c1FlexGrid.FocusRect = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowCursor
		{
			get
			{
				return c1FlexGrid.ShowCursor;
			}
			set
			{
				c1FlexGrid.ShowCursor = value;
			}
		}

		#endregion
	}
}
