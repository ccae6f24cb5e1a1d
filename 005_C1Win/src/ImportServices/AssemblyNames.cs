/*
 * Supplies a design assembly name that embeds the shared version string, so it changes whenever
 * VersionConst changes.
 */
namespace C1.Win.ImportServices
{
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    internal static class AssemblyNames
    {
        public const string AsmName_C1Document_4_Design = "C1.Win.C1Document.4.Design, Version=" + C1.Util.Licensing.VersionConst.VersionStr;
    }
}
