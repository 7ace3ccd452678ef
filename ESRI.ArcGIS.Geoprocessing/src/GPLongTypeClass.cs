/*
 * Wraps the native COM object describing the long-integer data type, the type-side counterpart of
 * GPLongClass values. Each extern member is forwarded by the runtime to that object. Descriptive
 * properties such as Name, DisplayName, HelpFile and MetadataFile arrive as BSTR strings converted
 * to managed strings. CreateValue builds an IGPValue from text, and ValidateDataType and
 * ValidateValue return their findings as IGPMessage objects. IClone supports copying and comparing
 * type objects; no persistence interfaces are listed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// FCanCreate and ComImport let new create the registered COM object behind this class.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B680A910-7C41-4F40-A6E7-14B921265D86")]
    [ComImport()]
    public class GPLongTypeClass : GPLongType, ESRI.ArcGIS.Geodatabase.IGPDataType, IGPLongType, ESRI.ArcGIS.esriSystem.IClone {
        public virtual extern string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        public virtual extern string DisplayName {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        public virtual extern UID ControlCLSID {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The IName comes back as an interface pointer that the runtime wraps; a null native
        /// pointer yields null.
        /// </summary>
        public virtual extern IName FullName {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        public virtual extern string HelpFile {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        public virtual extern int HelpContext {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        public virtual extern string MetadataFile {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The text crosses as a BSTR, and the new value comes back as a runtime wrapper over a COM
        /// object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPValue CreateValue([In, MarshalAs(UnmanagedType.BStr)] string text);
        /// <summary>
        /// Takes another IGPDataType, so a type object such as GPLinearUnitTypeClass can be passed
        /// to be checked against this one.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateDataType([In, MarshalAs(UnmanagedType.Interface)] IGPDataType Type);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateValue([In, MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In, MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        /// <summary>
        /// Assign, IsEqual and IsIdentical each take an IClone pointer, so any object implementing
        /// IClone can be passed. A mismatched kind of object is left for the native side to handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
    }
}
