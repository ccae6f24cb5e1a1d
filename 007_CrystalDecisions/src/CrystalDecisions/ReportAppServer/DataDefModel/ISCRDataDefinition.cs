/*
 * Exposes a report's data definition as COM collections: groups, sorts, formula, parameter and
 * running-total fields, and the record filter, each readable and replaceable.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the interface to the COM interface of that id.
    /// </summary>
    [Guid("86ACA0B1-3E06-11D3-9169-00902741EE7C"), ComImport]
    public interface ISCRDataDefinition
    {
        [DispId(2)]
        Groups Groups { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(3)]
        Sorts Sorts { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// FormulaFields, ParameterFields and RunningTotalFields share the Fields type, so only the
        /// property you read tells these collections apart.
        /// </summary>
        [DispId(4)]
        Fields FormulaFields { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(5)]
        Fields ParameterFields { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// RecordFilter returns a Filter interface, and a set passes the new one in as an interface
        /// pointer.
        /// </summary>
        [DispId(6)]
        Filter RecordFilter { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(10)]
        Fields RunningTotalFields { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.Interface), In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
