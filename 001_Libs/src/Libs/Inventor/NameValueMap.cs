/*
 * Declares an enumerable COM map, read through an indexer whose key and result are both VARIANTs,
 * so the server sets the key and value types.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Inventor
{
    [ComImport]
    [Guid("6BA435DD-BBD6-11D4-8DE6-0010B541CAA8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NameValueMap : IEnumerable
    {
        [DispId(50351108)]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
            [DispId(50351108)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
        }
    }
}
