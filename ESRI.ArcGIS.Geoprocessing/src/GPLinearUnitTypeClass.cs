/*
 * Wraps the native COM object describing the linear-unit data type, the counterpart of values such
 * as GPLinearUnitClass. Each extern member is forwarded by the runtime to that object. The
 * read-only properties give names, help and metadata locations, and the CLSID of an editing
 * control, all filled in natively. CreateValue turns text into a new IGPValue, while
 * ValidateDataType and ValidateValue check a type or a value against this one and report through
 * an IGPMessage. Copying and comparison go through IClone; unlike the value classes, no XML or
 * stream persistence interfaces are listed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Geoprocessing
{
    /// <summary>
    /// ComImport with FCanCreate lets managed code create the registered COM object with new.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6FCFE362-9E99-487E-867D-BBE96365AF8F")]
    [ComImport()]
    public class GPLinearUnitTypeClass : GPLinearUnitType, ESRI.ArcGIS.Geodatabase.IGPDataType, IGPLinearUnitType, ESRI.ArcGIS.esriSystem.IClone {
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
        /// <summary>
        /// The UID is an interface pointer wrapped by the runtime, not a managed Guid, so reading
        /// it yields a COM object.
        /// </summary>
        public virtual extern UID ControlCLSID {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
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
        /// <summary>
        /// A plain int crosses without marshaling, so the context number arrives exactly as the
        /// native side returns it.
        /// </summary>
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
        /// The text crosses as a BSTR. The returned IGPValue is a new runtime wrapper around
        /// whatever COM object the native side builds, or null if it returns a null pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPValue CreateValue([In, MarshalAs(UnmanagedType.BStr)] string text);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateDataType([In, MarshalAs(UnmanagedType.Interface)] IGPDataType Type);
        /// <summary>
        /// Both arguments cross as interface pointers, so a managed caller may pass any object
        /// implementing IGPValue and IGPDomain. A null domain crosses as a null pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IGPMessage ValidateValue([In, MarshalAs(UnmanagedType.Interface)] IGPValue Value, [In, MarshalAs(UnmanagedType.Interface)] IGPDomain Domain);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IClone Clone();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Assign([In, MarshalAs(UnmanagedType.Interface)] IClone src);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsEqual([In, MarshalAs(UnmanagedType.Interface)] IClone other);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsIdentical([In, MarshalAs(UnmanagedType.Interface)] IClone other);
    }
}
