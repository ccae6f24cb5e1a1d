/*
 * Holds the version strings.
 */
namespace C1.Util.Licensing {
	internal static class VersionConst {
		const string _build = ".20202.451";	
		const string _majorMinor = "4.0";
		/// <summary>
		/// Both strings join at compile time into "4.0.20202.451".
		/// </summary>
		internal const string VerString = "4.0" + _build;
		internal const string VersionStr = "4.0" + _build;
		internal const string VerAsmName = "4";
	}
}
