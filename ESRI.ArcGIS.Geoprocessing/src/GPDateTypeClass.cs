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
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("753BD649-CAEC-4594-A2A0-3D11070AB800")]
	public class GPDateTypeClass : GPDateType,ESRI.ArcGIS.Geodatabase.IGPDataType,ESRI.ArcGIS.Geoprocessing.IGPDateType,ESRI.ArcGIS.esriSystem.IClone
	{
		///<summary>The name of the object.</summary>
		///
		///<returns>A string</returns>
		///
		///<since>9.0</since>
		public virtual extern string Name
		{
			// Name has only a getter. The native object supplies the name and callers cannot
			// rename the type through this wrapper. BStr marshaling turns the native string into a
			// managed string on each read, so two reads give two separate string objects with
			// equal text.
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
			// DisplayName is read-only, like Name, and is converted from a native BStr on every
			// call. Keep it apart from Name when code needs a stable identifier, because the two
			// are separate properties.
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
			// The control class identifier comes back as a UID interface wrapper around a native
			// object. The wrapper refers to that object and is not a managed snapshot of it.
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
			// FullName returns the native IName interface as a wrapper. No setter is declared, so
			// the name object can be read but not replaced from here.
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
			// The help file path is marshaled from a native BStr into a managed string. It is
			// read-only on this wrapper.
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
			// HelpContext is a plain int, so it needs no MarshalAs attribute and is copied by
			// value across the COM boundary. It is only meaningful together with the HelpFile
			// path.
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
			// The metadata document path is marshaled from a native BStr. No setter is declared,
			// so the type object alone decides this value.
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
