/*
 * Describes one report field: its settable name, its formula form, a locale-dependent long name
 * and its kind.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("86ACA0B9-3E06-11D3-9169-00902741EE7C")]
    public interface ISCRField
    {
        [DispId(3)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(11)]
        string FormulaForm { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// IndexerName gives the indexer the metadata name LongName; C# callers write
        /// field[locale], and leaving out the locale passes ceLocaleUserDefault (0x400).
        /// </summary>
        [DispId(13), IndexerName("LongName")]
        string this[[In] CeLocale Locale = CeLocale.ceLocaleUserDefault] { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x10)]
        CrFieldKindEnum Kind { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
