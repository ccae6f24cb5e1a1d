/*
 * Builds the version strings by compile-time concatenation; VerString and VersionStr always hold
 * the same full version.
 */
namespace C1.Util.Licensing
{
    internal static class VersionConst
    {
        const string _majorMinor = "4.0";
        const string _build = ".20151.49";

        internal const string VerString = _majorMinor + _build;
        internal const string VersionStr = _majorMinor + _build;
        internal const string VerAsmName = "4";
    }
}
