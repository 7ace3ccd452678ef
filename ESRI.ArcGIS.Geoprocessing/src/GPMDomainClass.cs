/*
 * Wraps a native COM object that holds an M domain value, with each extern member forwarded by the
 * runtime to that object. Besides the text, copy and persistence members shared with the other
 * value classes, it has paired setters and getters for the M range and for the false origin and
 * units. It can also fill the range from an ISpatialReference and return a spatial reference. The
 * out parameters are written by the native call, so callers pass uninitialized doubles and read
 * them afterwards.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// ClassInterfaceType.None means no generated class interface, so members are reached through
    /// this class or the listed interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("84259B9E-73C9-462A-BEB1-3BB3051E593A")]
    [ComImport()]
    public class GPMDomainClass : GPMDomain, ESRI.ArcGIS.Geodatabase.IGPValue, IGPMDomain, ESRI.ArcGIS.esriSystem.IClone, ESRI.ArcGIS.esriSystem.IXMLSerialize, ESRI.ArcGIS.esriSystem.IPersistStream {
        public virtual extern IGPDataType DataType {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEmpty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetAsText();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage SetAsText([In, MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// Both doubles cross by value. GetMFalseOriginAndUnits reads the pair back through out
        /// parameters in the same order, falseM then mUnits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMFalseOriginAndUnits([In] double falseM, [In] double mUnits);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMFalseOriginAndUnits(out double falseM, out double mUnits);
        /// <summary>
        /// Both bounds come back through out parameters, the minimum first and the maximum second,
        /// the same order SetMDomain takes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMDomain(out double outMMin, out double outMMax);
        /// <summary>
        /// Takes the minimum first and the maximum second. Swapping them passes the values in the
        /// wrong positions to the native object, since nothing here reorders them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMDomain([In] double inMMin, [In] double inMMax);
        /// <summary>
        /// The spatial reference crosses as an interface pointer. The M range the native object
        /// takes from it can then be read with GetMDomain.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMDomainFromSpatialReference([In, MarshalAs(UnmanagedType.Interface)] ISpatialReference pSpRef);
        /// <summary>
        /// Returns a runtime wrapper over the native ISpatialReference, or null if the native
        /// pointer is null.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISpatialReference GetSpatialReference();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In, MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In, MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);
        /// <summary>
        /// The native call writes the class identifier to the out Guid. Stream persistence uses it
        /// to know which COM class to recreate before calling Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.Interface)] IStream pstm);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In, MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);
        /// <summary>
        /// The size arrives as the COM _ULARGE_INTEGER structure, an unsigned 64-bit byte count,
        /// not as a managed ulong.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }
}
