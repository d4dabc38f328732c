/*
 * Declares a COM interface for a graphics node. The node can be enumerated, carries a settable
 * Matrix transformation and RenderStyle, and creates surface graphics from a surface object. The
 * Matrix type comes from this namespace, so a transform read here is unpacked with
 * Matrix.GetMatrixData. Each member is called through IDispatch by its DispId. The Guid is the
 * interface identity that interop checks when a COM object is cast to this type.
 */
using global::System.Reflection;

namespace Inventor
{
    [global::System.Runtime.InteropServices.ComImport]
    [DefaultMember("Item")]
    [global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.Guid("58614F83-BD65-4B95-9C8B-92280B06D2F1")]
    public interface GraphicsNode : global::System.Collections.IEnumerable
    {
        [global::System.Runtime.InteropServices.DispId(50356739)]
        Matrix Transformation
        {
            // Get and set share one DispId as a property-get and property-put pair. The getter
            // returns the transform as a Matrix interface, and the setter passes a Matrix in as an
            // interface pointer.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50356739)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50356739)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        [global::System.Runtime.InteropServices.DispId(50356740)]
        RenderStyle RenderStyle
        {
            // This uses the same get and put pairing as Transformation, with a RenderStyle
            // interface returned or passed in.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50356740)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
            [global::System.Runtime.InteropServices.DispId(50356740)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Surfaces is typed as object but marshalled as IDispatch, so the caller must pass a COM
        /// object that exposes IDispatch. The new SurfaceGraphics comes back as an interface.
        /// </summary>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        [global::System.Runtime.InteropServices.DispId(50356760)]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall | global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        SurfaceGraphics AddSurfaceGraphics([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Surfaces);
    }
}
