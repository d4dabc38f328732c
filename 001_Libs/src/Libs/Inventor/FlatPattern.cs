/*
 * Declares a COM interface that exposes a flat pattern's body as a read-only SurfaceBody, reached
 * through IDispatch by DispId.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("A7E07EA5-369D-11D6-8E02-0010B541CAA8")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface FlatPattern
    {
        [global::System.Runtime.InteropServices.DispId(151002625)]
        SurfaceBody Body
        {
            // The result comes back as an interface pointer, which interop wraps as a SurfaceBody
            // on every read.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(151002625)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
