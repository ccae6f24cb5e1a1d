/*
 * Exposes a report database's tables and the links between them as COM collections, both readable
 * and replaceable.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("86ACA0B3-3E06-11D3-9169-00902741EE7C")]
    public interface ISCRDatabase
    {
        [DispId(2)]
        Tables Tables { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// DispIds 2 and 3 are the dispatch ids used when these properties are called by name
        /// through IDispatch.
        /// </summary>
        [DispId(3)]
        TableLinks TableLinks { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
