/*
 * Declares a COM interface for reading and replacing the override environment. The value passed
 * and returned is the Environment interface from this namespace, so the two declarations are used
 * together.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("2F5EC0C5-5335-4677-BB14-5621C1140D1B")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface EnvironmentManager
    {
        [global::System.Runtime.InteropServices.DispId(50391556)]
        Environment OverrideEnvironment
        {
            // Get and set share one DispId, so they form the property-get and property-put pair of
            // a single COM property.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50391556)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The new value is passed in only as an interface pointer, so it must be an object
            // that marshals as an Environment interface.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50391556)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
}
