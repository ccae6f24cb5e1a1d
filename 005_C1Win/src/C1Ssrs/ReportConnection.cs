using System.IO;

namespace C1.Win.C1Ssrs
{
	/// <summary>
	/// Address of report.
	/// </summary>
	public abstract class ReportAddressBase
	{
		/// <summary>
		/// Initalizes a new instance of the <see cref="ReportAddressBase"/> class.
		/// </summary>
		protected ReportAddressBase()
		{ }
	}

	/// <summary>
	/// Address of report to use in <see cref="ReportConnection"/>.
	/// </summary>
	public class ReportAddress : ReportAddressBase
	{
		/// <summary>
		/// The report path is stored as given, without validation, and is also what ToString
		/// returns.
		/// </summary>
		private string _reportPath;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportAddress"/> class.
		/// </summary>
		/// <param name="reportPath">Path to report on server.</param>
		public ReportAddress(string reportPath)
		{
			_reportPath = reportPath;
		}

		/// <summary>
		/// Returns string representation of this object.
		/// </summary>
		/// <returns>The string representation of this object.</returns>
		public override string ToString()
		{
			return _reportPath;
		}

		/// <summary>
		/// Gets the path to report on server.
		/// </summary>
		public string ReportPath
		{
			get { return _reportPath; }
		}
	}

	/// <summary>
	/// Address of drillthrough report to use in <see cref="ReportConnection"/>.
	/// </summary>
	public class DrillthroughReportAddress : ReportAddressBase
	{
		/// <summary>
		/// Both IDs are stored as given; ToString joins them as "executionID:drillthroughID", for
		/// example "e1:d7".
		/// </summary>
		private string _executionID;
		private string _drillthroughID;

		/// <summary>
		/// Initializes a new instance of the <see cref="DrillthroughReportAddress"/> class.
		/// </summary>
		/// <param name="executionID">Execution ID.</param>
		/// <param name="drillthroughID">Drillthrough ID.</param>
		public DrillthroughReportAddress(string executionID, string drillthroughID)
		{
			_executionID = executionID;
			_drillthroughID = drillthroughID;
		}

		/// <summary>
		/// Returns string representation of this object.
		/// </summary>
		/// <returns>The string representation of this object.</returns>
		public override string ToString()
		{
			return string.Format("{0}:{1}", _executionID, _drillthroughID);
		}

		/// <summary>
		/// Gets the execution ID of the session in which report was executed.
		/// </summary>
		public string ExecutionID
		{
			get { return _executionID; }
		}

		/// <summary>
		/// Gets the Report ID of the session in which report was executed.
		/// </summary>
		public string DrillthroughID
		{
			get { return _drillthroughID; }
		}
	}

	/// <summary>
	/// Address of report in session.
	/// </summary>
	public class SessionReportAddress : ReportAddressBase
	{
		private string _sessionID;

		/// <summary>
		/// Initializes a new instance of the <see cref="SessionReportAddress"/> class.
		/// </summary>
		/// <param name="sessionID">Session ID.</param>
		public SessionReportAddress(string sessionID)
		{
			_sessionID = sessionID;
		}

		/// <summary>
		/// Returns string representation of this object.
		/// </summary>
		/// <returns>The string representation of this object.</returns>
		public override string ToString()
		{
			// Returns the session ID, or an empty string when it is null.
			return string.Format("{0}", _sessionID);
		}

		/// <summary>
		/// Gets the execution ID of the session in which report was executed.
		/// </summary>
		public string SessionID
		{
			get { return _sessionID; }
		}
	}

	/// <summary>
	/// Used by <see cref="ReportConnection"/>.
	/// </summary>
	public class ReportPosition
	{
		/// <summary>
		/// Pairs a report item ID with a page index; neither value is validated.
		/// </summary>
		private string _reportItemID;
		private int _pageIndex;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportPosition"/> class.
		/// </summary>
		/// <param name="reportItemID">Report item ID.</param>
		/// <param name="pageIndex">Page index.</param>
		public ReportPosition(string reportItemID, int pageIndex)
		{
			_reportItemID = reportItemID;
			_pageIndex = pageIndex;
		}

		/// <summary>
		/// Gets report item ID.
		/// </summary>
		public string ReportItemID
		{
			get { return _reportItemID; }
		}

		/// <summary>
		/// Gets page index.
		/// </summary>
		public int PageIndex
		{
			get { return _pageIndex; }
		}
	}
}
