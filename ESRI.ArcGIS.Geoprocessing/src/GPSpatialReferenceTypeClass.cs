/*
 * Wraps a creatable COM object that describes the spatial reference data type rather than holding
 * a value. Its read-only properties report names, help and metadata locations, and a control class
 * id. Each value is fetched from the native object on every read, because this class has no
 * fields. CreateValue turns text into an IGPValue, which is the interface GPSpatialReferenceClass
 * implements. ValidateDataType and ValidateValue pass a type or a value to the native object and
 * return an IGPMessage. Every member is an extern InternalCall forwarded through the COM interface
 * that declares it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// Provides access to the members of the IGPSpatialReferenceType interface
    /// </summary>    
	[Guid("B58872AC-834D-443C-B05A-E4CBDEA4E3A1")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPSpatialReferenceTypeClass : GPSpatialReferenceType, IGPDataType, IGPSpatialReferenceType, IClone
	{
        public virtual extern string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        public virtual extern string DisplayName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns a UID object rather than a Guid struct, and it arrives as a COM interface
        /// wrapper.
        /// </summary>
        public virtual extern UID ControlCLSID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        public virtual extern IName FullName
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        public virtual extern string HelpFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// HelpContext is a plain int, so it carries no MarshalAs attribute, unlike the string and
        /// interface members around it.
        /// </summary>
        public virtual extern int HelpContext
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        public virtual extern string MetadataFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Builds a new value object from its text form. The result is typed only as IGPValue, so
        /// callers cast it when they need a more specific interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPValue CreateValue([In] [MarshalAs(UnmanagedType.BStr)] string text);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage ValidateDataType([In] [MarshalAs(UnmanagedType.Interface)] IGPDataType Type);

        /// <summary>
        /// Both the value and the domain go across as COM interface pointers, and the outcome comes
        /// back as an IGPMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage ValidateValue([In] [MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In] [MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IClone Clone();

        /// <summary>
        /// Assign fills this existing object from src in place. Clone instead returns a new IClone,
        /// which callers cast back to the interface they need.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In] [MarshalAs(UnmanagedType.Interface)] IClone src);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] IClone other);
	}
}
