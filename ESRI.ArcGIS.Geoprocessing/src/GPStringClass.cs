/*
 * Wraps a creatable COM object that holds a string value for geoprocessing. Like the spatial
 * reference value class, it exposes its content as text, copies through IClone, and persists to
 * XML or to a COM stream. It also lists IGPVariant among its interfaces. Every member is an extern
 * InternalCall stub forwarded to the native object, so the class keeps no .NET state of its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// Represents a string value.
    /// 
    ///  <para>
    /// <b>Base Interfaces:</b><see cref="ESRI.ArcGIS.Geodatabase.IGPValue">IGPValue</see>
    /// </para>
    ///  
    /// See <see cref="ESRI.ArcGIS.Geoprocessing.IGPString">IGPString Interface</see>
    /// </summary>
    [Guid("6A348533-B667-4A05-ABB0-0024110D17F0")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPStringClass : GPString, IGPValue, IGPVariant, IGPString, IClone, IXMLSerialize, IPersistStream
	{
        /// <summary>
        /// Returns the descriptor of this value's type as IGPDataType, which is the interface
        /// GPStringTypeClass implements.
        /// </summary>
        public virtual extern IGPDataType DataType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsEmpty and Empty both act on the native object rather than on any field here. Empty
        /// resets it, and IsEmpty queries it and returns a bool marshaled from the COM result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEmpty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        /// <summary>
        /// The native BSTR is converted to a .NET string. SetAsText goes the other way and returns
        /// an IGPMessage object that the caller inspects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsText();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage SetAsText([In] [MarshalAs(UnmanagedType.BStr)] string text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IClone Clone();

        /// <summary>
        /// Assign takes its content from src into this object in place, whereas Clone creates a
        /// separate object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In] [MarshalAs(UnmanagedType.Interface)] IClone src);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        /// <summary>
        /// Serialize writes through the given IXMLSerializeData, and Deserialize reads back through
        /// the same kind of object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In] [MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In] [MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();

        /// <summary>
        /// Load reads state from an IStream in the form Save writes. Together with GetClassID, this
        /// lets a COM host recreate the object and then restore it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);

        /// <summary>
        /// Writes the maximum number of bytes Save may need into a 64-bit unsigned COM struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
	}
}
