using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// A class to store and manage an IEnvelope value for a particular GPGeometryType.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("01A9676B-E251-4A40-8544-5E5B65E2983C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPEnvelopeClass : GPEnvelope,ESRI.ArcGIS.Geodatabase.IGPValue,ESRI.ArcGIS.Geoprocessing.IGPEnvelope,ESRI.ArcGIS.esriSystem.IClone,ESRI.ArcGIS.esriSystem.IXMLSerialize,ESRI.ArcGIS.esriSystem.IPersistStream
	{
		///<summary>Returns the IGPDataType object that defines and manages this data type.</summary>
		///
		///<returns>An IGPDataType interface</returns>
		///
		///<since>9.0</since>
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPDataType DataType
		{
			// The envelope value's DataType is forwarded through InternalCall and returned as an
			// IGPDataType interface wrapper. There is no setter, so SetCoords, SetAsText and
			// Assign are the members declared here for changing the extent, and none of them can
			// change its type.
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

		///<summary>Returns the string representation of the GPEnvelope value.</summary>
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

		///<summary>Sets the(x,y) coordinates of the bounding rectangle.</summary>
		///
		///<param name="XMin">XMin (in)</param>
		///
		///<param name="YMin">YMin (in)</param>
		///
		///<param name="XMax">XMax (in)</param>
		///
		///<param name="YMax">YMax (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetCoords([In] double XMin,[In] double YMin,[In] double XMax,[In] double YMax);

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
