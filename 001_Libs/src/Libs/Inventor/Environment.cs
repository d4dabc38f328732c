/*
 * Declares a COM interface for an environment object whose only exposed member is a read-only
 * internal name, fetched through IDispatch by its DispId.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("4E27C06E-4D6A-4E53-9F84-32A0643623CF")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Environment
    {
        [global::System.Runtime.InteropServices.DispId(50363911)]
        string InternalName
        {
            // The server returns a BSTR, which interop turns into a managed string on each read.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50363911)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
