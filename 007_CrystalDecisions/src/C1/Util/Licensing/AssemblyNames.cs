/*
 * Holds the title and description strings.
 */
using System.ComponentModel;

namespace C1.Util.Licensing {
	/// <summary>
	/// These attributes hide the class from designers and IntelliSense.
	/// </summary>
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	static class AssemblyNames {

		public const string Title = "RALTATO";
		public const string Desc = "Crystal Report Importer for VS2010";
	}
}
