using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// A class to define the object type and properties of a GPValue.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("2F418EF4-0FB4-40DB-9780-B5EE3926143E")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPDoubleTypeClass : GPDoubleType,ESRI.ArcGIS.Geodatabase.IGPDataType,ESRI.ArcGIS.Geoprocessing.IGPDoubleType,ESRI.ArcGIS.esriSystem.IClone
	{
		///<summary>The name of the object.</summary>
		///
		///<returns>A string</returns>
		///
		///<since>9.0</since>
		public virtual extern string Name
		{
			// Name is a getter-only property whose text the native double type object supplies
			// through BStr marshaling. Each read produces a new managed string.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		///<summary>The display name of the object.</summary>
		///
		///<returns>A string</returns>
		///
		///<since>9.0</since>
		public virtual extern string DisplayName
		{
			// DisplayName is read-only and converted from a native BStr on every access. Keep it
			// separate from Name where an identifier is needed.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		///<summary>The UID of the control class used to display this geoprocessing data type.</summary>
		///
		///<returns>A UID</returns>
		///
		///<since>9.0</since>
		public virtual extern ESRI.ArcGIS.esriSystem.UID ControlCLSID
		{
			// The control class identifier is returned as a UID interface wrapper around the
			// native object, not as a managed copy.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		///<summary>The IName interface of the Data Type.</summary>
		///
		///<returns>An IName interface</returns>
		///
		///<since>9.0</since>
		public virtual extern ESRI.ArcGIS.esriSystem.IName FullName
		{
			// FullName is exposed as an IName interface wrapper. No setter is declared, so it can
			// only be read.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		///<summary>The path to the location of the Help file containing this data type's help resources.</summary>
		///
		///<returns>A string</returns>
		///
		///<since>9.0</since>
		public virtual extern string HelpFile
		{
			// The help file path comes across as a BStr marshaled into a managed string. It is
			// read-only.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		///<summary>The context ID from the Help file that describes the data type.</summary>
		///
		///<returns>An integer</returns>
		///
		///<since>9.0</since>
		public virtual extern int HelpContext
		{
			// HelpContext is an int copied by value, so no marshaling attribute is needed. It
			// pairs with the HelpFile path.
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		///<summary>The path to the document containing the Data Type's metadata.</summary>
		///
		///<returns>A string</returns>
		///
		///<since>9.0</since>
		public virtual extern string MetadataFile
		{
			// The metadata path is marshaled from a native BStr. The property is read-only on this
			// wrapper.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		///<summary>Creates a new object from its text representation.</summary>
		///
		///<param name="text">text (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPValue CreateValue([In] [MarshalAs(UnmanagedType.BStr)] string text);

		///<summary>Validates a specified data type against the DataType.</summary>
		///
		///<param name="Type">Type (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage ValidateDataType([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDataType Type);

		///<summary>Validates a value for inclusion in a collection of values.</summary>
		///
		///<param name="Value">Value (in)</param>
		///
		///<param name="Domain">Domain (in)</param>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage ValidateValue([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value,[In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDomain Domain);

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

		///<summary>Checks for equality with specified object's properties.</summary>
		///
		///<param name="other">other (in)</param>
		///
		///<returns>A Boolean</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone other);

		///<summary>Checks identity with specified object's properties.</summary>
		///
		///<param name="other">other (in)</param>
		///
		///<returns>A Boolean</returns>
		///
		///<since>9.0</since>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IClone other);
	}
}
