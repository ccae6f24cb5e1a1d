/*
 * Describes the COM view of a subreport document. Through it a caller reaches the subreport's name
 * and the controllers for its data definition, database and report definition. Each member is a
 * read-only getter that the runtime forwards to the COM object.
 */
namespace CrystalDecisions.ReportAppServer.Controllers
{
    using CrystalDecisions.ReportAppServer.DataDefModel;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("53AB8A82-8CB8-4E6E-A57B-F25C270E535A")]
    [ComImport]
    public interface ISCRSubreportClientDocument
    {
        /// <summary>
        /// Hex and decimal DispIds are mixed here: 0x13 is 19, which sits just before the 20 on
        /// DataDefController.
        /// </summary>
        [DispId(0x13)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(20)]
        DataDefController DataDefController { [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x15)]
        DatabaseController DatabaseController { [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x17)]
        ReportDefController2 ReportDefController { [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
