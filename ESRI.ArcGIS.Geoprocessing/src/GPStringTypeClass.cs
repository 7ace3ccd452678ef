/*
 * Wraps a creatable COM object that describes the string data type, as opposed to GPStringClass,
 * which holds a string value. Read-only properties fetch names, a control class id, help and
 * metadata details from the native object on each read. CreateValue turns text into an IGPValue,
 * and ValidateDataType and ValidateValue return their outcome as an IGPMessage. Every member is an
 * extern InternalCall stub, so the class holds no .NET state, and copies go through IClone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// Provides access to the members of the IGPStringType interface
    /// </summary>    
	[Guid("33292DAC-A6C4-40E3-89FA-F20FC4EC6EB9")]
	[ComImport()]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class GPStringTypeClass : GPStringType, IGPDataType, IGPStringType, IClone
	{
        /// <summary>
        /// Name and DisplayName are separate BSTR strings, each read from the native object on
        /// access.
        /// </summary>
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
        /// Returns a UID object, not a Guid, wrapped as a COM interface.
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
        /// HelpContext is returned as a plain int, so it needs no marshaling attribute.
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
        /// Creates a new value object from text. The result is typed only as IGPValue, so a caller
        /// casts it, for example to IGPString, before using type-specific members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPValue CreateValue([In] [MarshalAs(UnmanagedType.BStr)] string text);

        /// <summary>
        /// Hands another IGPDataType to the native object for checking. The outcome comes back as
        /// an IGPMessage rather than a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage ValidateDataType([In] [MarshalAs(UnmanagedType.Interface)] IGPDataType Type);

        /// <summary>
        /// The value and the domain are both passed as COM interface pointers, and the result is
        /// again an IGPMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IGPMessage ValidateValue([In] [MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In] [MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IClone Clone();

        /// <summary>
        /// Assign fills this existing object from src in place. Clone returns a new IClone, which
        /// the caller casts back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In] [MarshalAs(UnmanagedType.Interface)] IClone src);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In] [MarshalAs(UnmanagedType.Interface)] IClone other);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In] [MarshalAs(UnmanagedType.Interface)] IClone other);
	}
}
