/*
 * Declares a COM matrix whose only member copies its cells into a caller-supplied array of
 * doubles.
 */
using global::System.Reflection;

namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [DefaultMember("GetMatrixData")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.Guid("CB69F171-558E-11D3-B793-0060B0F159EF")]
    public interface Matrix
    {
        /// <summary>
        /// DispId 0 is the COM default member, which matches the DefaultMember attribute above.
        /// Cells travels in and out as a SAFEARRAY of doubles, and the array the server returns
        /// replaces the caller's reference.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void GetMatrixData([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = global::System.Runtime.InteropServices.VarEnum.VT_R8)] ref double[] Cells);
    }
}
