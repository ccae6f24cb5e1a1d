/*
 * Holds compile-time constants for the version strings and the product namespace and title, and
 * declares a three-level license enum.
 */
namespace C1.Util.Licensing {
    internal static class LicenseInfo {
        const string BuildSuffix = ".20152.74";
        const string VersionPrefix = "4.0";
        /// <summary>
        /// FullVersion and AssemblyVersion are joined from the same two private parts, so they are
        /// always equal; being constants, their values are compiled into every place that uses
        /// them.
        /// </summary>
        internal const string FullVersion = VersionPrefix + BuildSuffix;
        internal const string AssemblyVersion = VersionPrefix + BuildSuffix;
        internal const string MajorVersion = "4";
    }
    [System.ComponentModel.Browsable(false)][System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal static class ProductInfo {
        public const string ProductNamespace = "C1.Win.C1InputPanel";
        public const string ProductTitle = "InputPanel for .NET";
    }
    internal enum LicenseLevel {
        Basic,
        Standard,
        Full
    }
}
