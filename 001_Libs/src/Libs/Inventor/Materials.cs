/*
 * Declares a COM collection of Material objects that can be counted, indexed through its default
 * member, and walked with foreach through IEnumerable.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("C45BCCBE-2E53-4C8F-B76A-E6B7815E87E4")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Materials : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// Index is marshalled as a VARIANT, so an int, a string or another value can be passed,
        /// and the server decides how to resolve it. Unlike DrawingViews, this indexer is not
        /// limited to integers.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        Material this[[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object Index]
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [global::System.Runtime.InteropServices.DispId(2130706438)]
        int Count
        {
            // Count is read-only and is asked of the server on each access, so it reflects the
            // collection at the time of the call.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(2130706438)]
            get;
        }
    }
}
