/*
 * Declares a COM interface with a single read-write Mass value, exchanged with the server as a
 * double through IDispatch.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("2FA1D3CF-EAFF-4D47-9E13-E5B074C1565C")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface MassProperties
    {
        [global::System.Runtime.InteropServices.DispId(50366211)]
        double Mass
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50366211)]
            get;
            // The setter shares the getter's DispId as a property-put. The double needs no
            // MarshalAs because it maps directly to a COM double.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50366211)]
            set;
        }
    }
}
