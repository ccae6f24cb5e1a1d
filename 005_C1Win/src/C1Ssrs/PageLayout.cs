namespace C1.Win.C1Ssrs
{
	/// <summary>
	/// Used by <see cref="C1.Win.C1Ssrs.RplReader"/> to determine page layout.
	/// </summary>
	public class PageLayout
	{
		/// <summary>
		/// Plain holder of page layout values read from the report stream; no units or ranges are
		/// checked.
		/// </summary>
		private int _columns;
		private double _columnSpacing;
		private double _marginLeft;
		private double _marginTop;
		private double _marginRight;
		private double _marginBottom;
		private double _pageHeight;
		private double _pageWidth;

		/// <summary>
		/// Gets number of columns on the page.
		/// </summary>
		public int Columns
		{
			get { return _columns; }
			set { _columns = value; }
		}

		/// <summary>
		/// Gets space between columns on the page.
		/// </summary>
		public double ColumnSpacing
		{
			get { return _columnSpacing; }
			set { _columnSpacing = value; }
		}

		/// <summary>
		/// Gets left margin of page.
		/// </summary>
		public double MarginLeft
		{
			get { return _marginLeft; }
			set { _marginLeft = value; }
		}

		/// <summary>
		/// Gets top margin of page.
		/// </summary>
		public double MarginTop
		{
			get { return _marginTop; }
			set { _marginTop = value; }
		}

		/// <summary>
		/// Gets right margin of page.
		/// </summary>
		public double MarginRight
		{
			get { return _marginRight; }
			set { _marginRight = value; }
		}

		/// <summary>
		/// Gets bottom margin of page.
		/// </summary>
		public double MarginBottom
		{
			get { return _marginBottom; }
			set { _marginBottom = value; }
		}

		/// <summary>
		/// Gets the width of the page.
		/// </summary>
		public double PageWidth
		{
			get { return _pageWidth; }
			set { _pageWidth = value; }
		}

		/// <summary>
		/// Gets the height of the page.
		/// </summary>
		public double PageHeight
		{
			get { return _pageHeight; }
			set { _pageHeight = value; }
		}
	}
}
