/*
 * Holds the product title and description as constants, hidden from designers and editor
 * completion.
 */
using System.ComponentModel;

namespace C1.Util.Licensing
{
    [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
    internal static class AssemblyNames
    {
        public const string Title = "C1.Win.ImportServices";
        public const string Desc = "Import Library for .NET";
    }
}
