/*
 * Declares an IUnknown-based COM interface with three read-write string properties, each marshaled
 * as a BSTR in both directions. The interface is bound by vtable rather than by dispatch, so the
 * declaration order of its properties fixes their slot positions. Reordering members or inserting
 * new ones would make calls land on the wrong COM methods.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ESRI.ArcGIS;

namespace ESRI.ArcGIS.GeoprocessingUI
{    
    [Guid("24AF691B-2D70-11D7-8396-00B0D0787ACA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IArcQuery
    {
        [DispId(1610678272)]
        string SelectMethod { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610678274)]
        string TokenType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610678276)]
        string Expression { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
