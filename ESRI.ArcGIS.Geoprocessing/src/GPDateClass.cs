using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// A class to store and manage a date value for a particular GPDateType.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("BED6F22B-AD8E-440E-8DD5-B416396B6FD4")]
	public class GPDateClass : GPDate,ESRI.ArcGIS.Geodatabase.IGPValue,ESRI.ArcGIS.Geoprocessing.IGPVariant,ESRI.ArcGIS.Geoprocessing.IGPDate,ESRI.ArcGIS.esriSystem.IClone,ESRI.ArcGIS.esriSystem.IXMLSerialize,ESRI.ArcGIS.esriSystem.IPersistStream
	{
		///<summary>The data type of the value.</summary>
		///
		///<returns>An IGPDataType interface</returns>
		///
		///<since>9.0</since>
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPDataType DataType
		{
			// The getter has no body. InternalCall hands the call to the runtime, which forwards
			// it through COM to the native object behind this wrapper. MarshalAs Interface returns
			// the native data type object as an IGPDataType interface wrapper, not as a managed
			// copy. The property has no setter, so a value's data type can only be read here. To
			// change the value's type, create a different value object.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		///<summary>Returns true if the value is empty.</summary>
		///
		///<returns>A Boolean</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEmpty();

		///<summary>Empties the value.</summary>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Empty();

		///<summary>Returns the string representation of the GPDate value.</summary>
		///
		///<returns>A string</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetAsText();

		///<summary>Sets the value from the string representation of the value.</summary>
		///
		///<param name="text">text (in)</param>
		///
		///<returns>An IGPMessage interface</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage SetAsText([In] [MarshalAs(UnmanagedType.BStr)] string text);

		///<summary>Creates a clone of the object and returns the clone to the caller.</summary>
		///
		///<returns>An IClone interface</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.esriSystem.IClone Clone();

		///<summary>Copies the contents of the specified source properties to the method's object.</summary>
		///
		///<param name="src">src (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Assign([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone src);

		///<summary>Checks for equality with the specified object's properties.</summary>
		///
		///<param name="other">other (in)</param>
		///
		///<returns>A Boolean</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone other);

		///<summary>Checks identity with the specified object's properties.</summary>
		///
		///<param name="other">other (in)</param>
		///
		///<returns>A Boolean</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone other);

		///<summary>Serializes the data into an XMLSerializeData object.</summary>
		///
		///<param name="data">data (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Serialize([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);

		///<summary>Deserializes an XMLSerializeData object back into the object.</summary>
		///
		///<param name="data">data (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Deserialize([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IXMLSerializeData data);

		///<summary>Returns the CoClass ID.</summary>
		///
		///<param name="pClassID">pClassID (out)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetClassID(out System.Guid pClassID);

		///<summary>Checks for need to save.</summary>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void IsDirty();

		///<summary>Loads the object from the specified IStream.</summary>
		///
		///<param name="pstm">pstm (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm);

		///<summary>Saves the object to the specified IStream.</summary>
		///
		///<param name="pstm">pstm (in)</param>
		///
		///<param name="fClearDirty">fClearDirty (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Save([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IStream pstm,[In] int fClearDirty);

		///<summary>Returns the size in bytes of the object since the last save.</summary>
		///
		///<param name="pcbSize">pcbSize (out)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetSizeMax(out ESRI.ArcGIS.esriSystem._ULARGE_INTEGER pcbSize);
	}
}
