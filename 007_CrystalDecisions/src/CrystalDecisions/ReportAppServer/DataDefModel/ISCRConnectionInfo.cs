/*
 * Exposes a COM connection's login, extra attributes and kind, each readable and writable. Every
 * setter passes its value in only.
 */
namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("FD51A713-3F89-11D3-A682-000000000000")]
    [ComImport]
    public interface ISCRConnectionInfo
    {
        /// <summary>
        /// The user name and password cross as BSTRs, which interop converts to and from .NET
        /// strings on each get or set.
        /// </summary>
        [DispId(1)]
        string UserName { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(2)]
        string Password { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Attributes is a PropertyBag interface. Interop wraps it on get and passes it as an
        /// interface pointer on set.
        /// </summary>
        [DispId(5)]
        PropertyBag Attributes { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In][param: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] set; }

        [DispId(6)]
        CrConnectionInfoKindEnum Kind { [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
