/*
 * Wraps a creatable COM object that holds a table value for geoprocessing. It shares the value,
 * clone and persistence interfaces of the other value classes. It also implements IGPDescribe,
 * whose Describe call returns a property looked up by name, and it accepts object ids one at a
 * time through AddToFIDSet. Every member is an extern InternalCall stub forwarded to the native
 * object, which keeps all of the state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;


namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// Represents a table value.
    /// 
    ///  <para>
    /// <b>Base Interfaces:</b><see cref="ESRI.ArcGIS.Geodatabase.IGPValue">IGPValue</see>
    /// </para>
    ///  
    /// See <see cref="ESRI.ArcGIS.Geoprocessing.IGPTableView">IGPTableView Interface</see>
    /// </summary>
    [Guid("CF0816ED-A6A0-4AC1-B8F1-192B3291A853")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPTableViewClass : GPTableView, IGPTableView, IGPValue, IGPDescribe, IXMLSerialize, IClone, IPersistStream
	{
        /// <summary>
        /// Takes a single object id as a 32-bit int, so adding several ids takes one call per id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddToFIDSet([In] int oid);

        /// <summary>
        /// Returns the type descriptor of this value as IGPDataType, fetched from the native object
        /// on each read.
        /// </summary>
        public virtual extern IGPDataType DataType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// IsEmpty and Empty act on the native object, because this class has no fields to reset or
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEmpty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Empty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetAsText();

        /// <summary>
        /// Passes text to the native object and returns an IGPMessage for the caller to inspect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage SetAsText([In] [MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// The result is marshaled as a COM VARIANT (UnmanagedType.Struct) and arrives as a boxed
        /// .NET object. The caller must therefore cast it to whatever type the requested name
        /// yields, such as a string or an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Describe([In] [MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Serialize writes through the given IXMLSerializeData, and Deserialize reads back through
        /// the same kind of object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Serialize([In] [MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Deserialize([In] [MarshalAs(UnmanagedType.Interface)] IXMLSerializeData data);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IClone Clone();

        /// <summary>
        /// Assign fills this existing object from src, whereas Clone returns a new IClone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In] [MarshalAs(UnmanagedType.Interface)] IClone src);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetClassID(out Guid pClassID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IsDirty();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm);

        /// <summary>
        /// fClearDirty is a COM BOOL passed as an int. Under IPersistStream, nonzero asks the
        /// object to clear its dirty state after writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save([In] [MarshalAs(UnmanagedType.Interface)] IStream pstm, [In] int fClearDirty);

        /// <summary>
        /// Reports, in a 64-bit unsigned COM struct, the maximum number of bytes Save may write, so
        /// the stream can be sized beforehand.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSizeMax(out _ULARGE_INTEGER pcbSize);
	}
}
