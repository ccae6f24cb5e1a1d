/*
 * Builds the assembly version string by joining a major.minor prefix and a build suffix, giving
 * two identical constants.
 */
namespace C1.Util.Licensing
{
    /// <summary>
    /// Contains assembly version constants.
    /// </summary>
    internal static class VersionConst
    {
        private const string _build = ".20203.457";
        private const string _majorMinor = "2.0";
        internal const string VersionStr = _majorMinor + _build;
        internal const string VerString = _majorMinor + _build;
    }
}
