/*
 * Holds compile-time constants: a title and description hidden from designer browsing, and a
 * version string built by joining major-minor and build parts.
 */
using System.ComponentModel;

namespace C1.Util.Licensing 
{
	[Browsable(false), EditorBrowsable( EditorBrowsableState.Never )]
		internal static class AssemblyNames
	{
		public const string Title = "WELSANO";
		public const string Desc = "Crystal Report Importer for VS2008";
	}

	internal static class VersionConst
	{
		/// <summary>
		/// Constant concatenation gives "2.0.20152.74".
		/// </summary>
		internal const string VersionStr = _majorMinor + _build;

		private const string _majorMinor = "2.0";
		
		private const string _build = ".20152.74";

		internal const string VerString = _majorMinor + _build;
	}
}
