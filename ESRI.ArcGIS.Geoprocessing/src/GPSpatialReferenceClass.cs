/*
 * Wraps a creatable COM object that holds a spatial reference value for geoprocessing, so .NET
 * code can build it with new and call it directly. Every member is an extern InternalCall stub.
 * The runtime forwards each call through the COM interface that declares it to the native object,
 * and no state lives in this class. The value is read and written as text through GetAsText and
 * SetAsText, copied through IClone, and persisted either as XML or to a COM stream. Strings cross
 * as BSTRs, and interface results come back wrapped as runtime callable wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// Represents a spatial reference value.
    /// 
    ///  <para>
    /// <b>Base Interfaces:</b><see cref="ESRI.ArcGIS.Geodatabase.IGPValue">IGPValue</see>
    /// </para>
    ///  
    /// See <see cref="ESRI.ArcGIS.Geoprocessing.IGPSpatialReference">IGPSpatialReference Interface</see>
    /// </summary>
    [Guid("503307EA-4131-456B-9B9A-15989534BE4D")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class GPSpatialReferenceClass : GPSpatialReference, IGPValue, IGPSpatialReference, IClone, IXMLSerialize, IPersistStream
    {
        /// <summary>
        /// Returns the IGPDataType that describes this value. The type classes implement the same
        /// interface, so a caller can hand the result to their validation calls.
        /// </summary>
        public virtual extern IGPDataType DataType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEmpty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsText();

        /// <summary>
        /// Passes the text to the native object to parse. The result is an IGPMessage object, not a
        /// bool, so the caller has to inspect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage SetAsText([In] [MarshalAs(UnmanagedType.BStr)] string text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IClone Clone();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In] [MarshalAs(UnmanagedType.Interface)] IClone src);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In] [MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In] [MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm);

        /// <summary>
        /// fClearDirty is a COM BOOL passed as an int. Under IPersistStream, a nonzero value asks
        /// the object to clear its dirty state after writing, and zero leaves that state unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);

        /// <summary>
        /// Writes into a 64-bit unsigned COM struct the upper bound, in bytes, that Save would
        /// need, so a caller can size the stream before writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
    }
}
