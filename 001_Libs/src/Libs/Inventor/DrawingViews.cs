/*
 * Declares a COM view of a collection of drawing views. A caller reads the count, fetches an item
 * by integer position, or walks the collection with foreach. Every call is routed through
 * IDispatch by the DispId on its member.
 */
namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.Guid("206B59B2-22A6-11D4-B7A8-0060B0F159EF")]
    public interface DrawingViews : global::System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is the COM default-value member, so this indexer maps to the collection's
        /// default property. The integer goes to the server unchanged, and the server decides which
        /// range is valid.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        DrawingView this[[global::System.Runtime.InteropServices.In] int Index]
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(0)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        [global::System.Runtime.InteropServices.DispId(2130706438)]
        int Count
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(2130706438)]
            get;
        }
    }
}
