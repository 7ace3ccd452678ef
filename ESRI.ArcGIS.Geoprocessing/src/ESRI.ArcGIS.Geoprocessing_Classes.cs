/*
 * Declares managed wrappers for COM classes of the geoprocessing library: a domain data type, a
 * tool dispatcher, array, point, spatial reference and value table objects, two catalog filters
 * and a catalog file factory. Each class carries ComImport and a GUID, so constructing it with new
 * asks COM to create the object registered under that class id, and each method is an extern
 * internal call that the runtime forwards to that object's interface implementation. No method has
 * a managed body, so results, validation and state all live in the COM object. The wrapper only
 * fixes how each argument and result crosses the boundary: strings as BSTR, typed objects as
 * interface pointers, loosely typed objects as IDispatch, and row or cell values as VARIANT.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
	
	
	/// <summary>
	/// FCanCreate marks this coclass as creatable, and ComImport with this GUID makes new
	/// GPZDomainTypeClass() create the COM object registered under that class id.
	/// ClassInterfaceType.None means no class interface is exposed, so callers should hold it
	/// through one of the listed interfaces: IGPDataType, IGPZDomainType or IClone.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("24B10698-DFC8-491D-BE10-ABE71C05EE71")]
	public class GPZDomainTypeClass : GPZDomainType, ESRI.ArcGIS.Geodatabase.IGPDataType, IGPZDomainType, ESRI.ArcGIS.esriSystem.IClone
	{
		/// <summary>
		/// The native BSTR result is converted to a managed string by the marshaler, which also
		/// frees the native copy, so the caller owns only the managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_Name();
		
		/// <summary>
		/// Marshaled the same way as get_Name; the text comes from the COM object on every call and
		/// the wrapper keeps no cached copy.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_DisplayName();
		
		/// <summary>
		/// The UID comes back as a COM interface pointer wrapped in a runtime callable wrapper;
		/// calls on it go to COM as well.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ESRI.ArcGIS.esriSystem.UID get_ControlCLSID();
		
		/// <summary>
		/// Returns an IName interface pointer through a runtime callable wrapper, with the same
		/// per-call forwarding as the other getters.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern ESRI.ArcGIS.esriSystem.IName get_FullName();
		
		/// <summary>
		/// Returns the help file path as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_HelpFile();
		
		/// <summary>
		/// No MarshalAs is needed here because a C# int already matches the 32-bit integer that COM
		/// returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int get_HelpContext();
		
		/// <summary>
		/// Returns the metadata file path as a BSTR converted to a managed string, like
		/// get_HelpFile.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_MetadataFile();
		
		/// <summary>
		/// The text goes in as a BSTR and only in that direction. Parsing it into an IGPValue is
		/// done entirely by the COM object, so bad text is reported from there, usually as a
		/// COMException, not by this wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPValue CreateValue(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string text);
		
		/// <summary>
		/// The candidate type is passed as an interface pointer. The wrapper adds no check of its
		/// own, so a null argument reaches COM as a null pointer, and the returned IGPMessage
		/// carries whatever verdict the COM object produces.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage ValidateDataType(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Geodatabase.IGPDataType Type);
		
		/// <summary>
		/// Value and Domain are passed positionally as two interface pointers in that order. Both
		/// are IGPxxx interfaces, and swapping them in a call would only fail where the types
		/// differ.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessage ValidateValue(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Geodatabase.IGPValue Value, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Geodatabase.IGPDomain Domain);
		
		/// <summary>
		/// Returns the copy typed only as IClone. Callers must query for IGPDataType or
		/// IGPZDomainType, usually with a cast, to use it as a domain type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.esriSystem.IClone Clone();
		
		/// <summary>
		/// The source is passed in only, as an interface pointer. Any copying into this object
		/// happens inside COM.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Assign(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.IClone src);
		
		/// <summary>
		/// The boolean result uses the default COM boolean conversion. This is a separate COM call
		/// from IsIdentical, and one result cannot be derived from the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsEqual(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.IClone other);
		
		/// <summary>
		/// Takes the same In-only IClone argument as IsEqual but is a distinct member, so its
		/// answer comes from a separate COM call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool IsIdentical(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.IClone other);
	}
	
	/// <summary>
	/// A creatable COM class with its own GUID. The only interface listed is IGPComHelper, so
	/// callers reach Execute and the toolbox methods through that interface.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("A80DA45D-2AE6-4E4A-A4B8-A33F00EECF4E")]
	public class GpDispatchClass : GpDispatch, IGPComHelper
	{
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Geodatabase.IGPMessages Execute(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string ToolName, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.IPropertySet @params, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.ITrackCancel trackcancel);
		
		/// <summary>
		/// Index is marshaled explicitly as I4, a 32-bit signed integer. Its valid range is decided
		/// by the COM object for the named tool.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String GetParameterName(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string ToolName, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Index);
		
		/// <summary>
		/// The toolbox string is passed in as a BSTR. Nothing is returned, so a failure can only
		/// surface as an exception raised from the COM call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AddToolbox(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Toolbox);
		
		/// <summary>
		/// Mirrors AddToolbox with the same BSTR argument. Any state linking the two calls is held
		/// by the COM object, not by this wrapper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RemoveToolbox(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Toolbox);
	}
	
	/// <summary>
	/// A creatable COM array class. Its members carry DispId attributes, so the same calls can also
	/// be made late-bound through IDispatch by number.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("6400D6EC-7E55-429B-8806-1F9A7CA21D96")]
	public class GpObjectArrayClass : GpObjectArray, IGpObjectArray
	{
		/// <summary>
		/// DispId 2 lets late-bound callers invoke Add by number. The argument is marshaled as
		/// IDispatch, so it must be an object that COM can expose through IDispatch; a managed
		/// object is wrapped in a COM callable wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Add(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			object pObject);
		
		/// <summary>
		/// The element index goes in as I4, and the result comes back as an IDispatch pointer typed
		/// as object. Callers must cast it or use late binding to work with it.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object GetObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Element);
		
		/// <summary>
		/// Takes no arguments and returns nothing, so its whole effect is on state inside the COM
		/// object that Next also reads.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Reset();
		
		/// <summary>
		/// Returns the item as an IDispatch pointer typed as object, marshaled like GetObject's
		/// result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
		public virtual extern object Next();
		
		/// <summary>
		/// The index is marshaled as I4. Bounds are checked, if at all, by the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Remove(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Element);
		
		/// <summary>
		/// A plain COM call with no arguments, reachable late-bound as dispatch member 7.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RemoveAll();
		
		/// <summary>
		/// Arguments are positional: the index comes first as I4, then the object as IDispatch.
		/// This order matches dispatch member 8, and late-bound callers must keep it too.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Insert(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Element, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			object pObject);
		
		/// <summary>
		/// Has the same argument shape and order as Insert: an I4 index, then an IDispatch object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Replace(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Element, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
			object pObject);
		
		/// <summary>
		/// Takes the source as an IGpObjectArray interface pointer and returns nothing. This
		/// differs from IClone.Clone in GPZDomainTypeClass, which returns its result.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clone(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			IGpObjectArray pSrcObj);
	}
	
	/// <summary>
	/// A creatable COM point class exposing IGpPointObject, with dispatch ids on its members.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("8E2E062C-DB4A-47A3-BEF8-571961643923")]
	public class GpPointObjectClass : GpPointObject, IGpPointObject
	{
		/// <summary>
		/// The point is passed in only, as an IPoint interface pointer, for use by the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetPoint(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Geometry.IPoint pPoint);
		
		/// <summary>
		/// Takes its source as an IGpPointObject interface pointer and returns nothing, like
		/// GpObjectArrayClass.Clone.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Clone(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			IGpPointObject pSrcObj);
	}
	
	/// <summary>
	/// A creatable COM class exposing IGpSpRefObject. Several members take plain doubles marshaled
	/// as R8, so wrong argument order is never caught when compiling.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("BAAF3EDA-4828-4F31-9240-091CC27AD380")]
	public class GpSpRefObjectClass : GpSpRefObject, IGpSpRefObject
	{
		/// <summary>
		/// Returns a double read from the COM object. It shares dispatch id 34 with set_Longitude
		/// below.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(34)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern double get_Longitude();
		
		/// <summary>
		/// All three values are R8, 64-bit doubles, passed positionally as falseX, falseY, xyUnits.
		/// Swapping any two still compiles, because every argument has the same type.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(110)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetFalseOriginAndUnits(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double falseX, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double falseY, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double xyUnits);
		
		/// <summary>
		/// Takes two R8 doubles in the order origin, then units, matching the order used by
		/// SetFalseOriginAndUnits.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(111)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetZFalseOriginAndUnits(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double falseZ, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double zUnits);
		
		/// <summary>
		/// Has the same shape and argument order as SetZFalseOriginAndUnits, as dispatch member
		/// 112.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(112)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetMFalseOriginAndUnits(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double falseM, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double mUnits);
		
		/// <summary>
		/// The order is XMin, YMin, XMax, YMax, not both X bounds first. For example, passing (0,
		/// 100, 0, 100) meaning X then Y would set YMin to 100 and XMax to 0.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(113)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetDomain(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double XMin, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double YMin, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double XMax, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double YMax);
		
		/// <summary>
		/// Takes two R8 doubles, minimum first and maximum second. The COM object decides what
		/// happens if they are reversed.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(114)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetZDomain(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double ZMin, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double ZMax);
		
		/// <summary>
		/// Has the same min-then-max R8 shape as SetZDomain, as dispatch member 115.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(115)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetMDomain(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double MMin, 
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.R8)]
			[System.Runtime.InteropServices.InAttribute()]
			double MMax);
		
		/// <summary>
		/// Shares dispatch id 34 with get_Longitude, so through IDispatch the two act as the put
		/// and get of one dispatch member. The value here is marshaled in as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(34)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_Longitude(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Longitude);
		
		/// <summary>
		/// The file path goes in as a BSTR. Opening and reading the file is done by the COM object,
		/// and a missing or unreadable file can only be reported back as an exception.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void CreateFromFile(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string prjFile);
		
		/// <summary>
		/// A no-argument COM call exposed as dispatch member 51.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Create();
	}
	
	/// <summary>
	/// A creatable COM value-table class exposing IGpValueTableObject. Its rows and cells move
	/// across the boundary as VARIANTs going in and as BSTR strings coming out.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("028F4A55-E40A-4EF4-BF01-DBD60F8A1D72")]
	public class GpValueTableObjectClass : GpValueTableObject, IGpValueTableObject
	{
		/// <summary>
		/// The column count is marshaled as I4. The wrapper does not check it for zero or negative
		/// values.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetColumns(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int nColumns);
		
		/// <summary>
		/// The row goes in by reference as a VARIANT, and its type is chosen from the runtime type
		/// of the boxed object. For example, a string becomes a BSTR variant and an int becomes a
		/// 32-bit integer variant.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void AddRow(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
			ref object row);
		
		/// <summary>
		/// Returns the row as a single BSTR string, not as the VARIANT that AddRow accepted.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String GetRow(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Index);
		
		/// <summary>
		/// The row index comes first and the column index second, both I4. The cell is returned as
		/// a BSTR string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String GetValue(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int rowIndex, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int columnIndex);
		
		/// <summary>
		/// The whole table text goes in as one BSTR. How it is split into rows and cells is up to
		/// the COM object.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void LoadFromString(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string Value);
		
		/// <summary>
		/// Returns the table as one BSTR string converted to a managed string.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String ExportToString();
		
		/// <summary>
		/// The row index is marshaled as I4. Range checking happens, if at all, inside COM.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void RemoveRow(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int rowIndex);
		
		/// <summary>
		/// Passes the index as I4 and the row by reference as a VARIANT, like AddRow.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetRow(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int rowIndex, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
			ref object Value);
		
		/// <summary>
		/// Takes the row index and then the column index as I4, followed by the value by reference
		/// as a VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void SetValue(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int rowIndex, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I4)]
			int columnIndex, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
			ref object Value);
		
		/// <summary>
		/// The source table is passed in only, as an IGPValueTable interface pointer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(13)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void Populate(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			IGPValueTable pGpValueTable);
	}
	
	/// <summary>
	/// A creatable COM class that acts as a catalog object filter through
	/// ESRI.ArcGIS.Catalog.IGxObjectFilter.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("8D9B3E90-A075-473B-B617-BC19076AA8E3")]
	public class GxFilterToolboxesClass : GxFilterToolboxes, ESRI.ArcGIS.Catalog.IGxObjectFilter
	{
		/// <summary>
		/// Returns the filter's name as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_Name();
		
		/// <summary>
		/// Returns the filter's description as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_Description();
		
		/// <summary>
		/// The catalog object goes in as an interface pointer, and the yes or no answer comes back
		/// as a COM boolean.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanDisplayObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxObject @object);
		
		/// <summary>
		/// The result argument is marked both In and Out and passed by reference, so the caller's
		/// esriDoubleClickResult is sent in and the COM object's value is copied back after the
		/// call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanChooseObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxObject @object, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.OutAttribute()]
			ref ESRI.ArcGIS.Catalog.esriDoubleClickResult result);
		
		/// <summary>
		/// objectAlreadyExists is In/Out by reference, so the method can report a second fact
		/// besides its boolean result. The caller should read it after the call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanSaveObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxObject Location, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string newObjectName, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.OutAttribute()]
			ref bool objectAlreadyExists);
	}
	
	/// <summary>
	/// Declares the same IGxObjectFilter members as GxFilterToolboxesClass. Only the GUID differs,
	/// so any difference in filtering comes from the COM object it creates.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("AB8B13B2-0CC4-43A6-8F15-D669A1B4007B")]
	public class GxFilterToolsClass : GxFilterTools, ESRI.ArcGIS.Catalog.IGxObjectFilter
	{
		/// <summary>
		/// Returns the filter's name as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_Name();
		
		/// <summary>
		/// Returns the filter's description as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_Description();
		
		/// <summary>
		/// Marshaled exactly like GxFilterToolboxesClass.CanDisplayObject, with the answer coming
		/// from this class's own COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanDisplayObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxObject @object);
		
		/// <summary>
		/// As in the toolbox filter, result is sent in and copied back because it is passed by
		/// reference with both In and Out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanChooseObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxObject @object, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.OutAttribute()]
			ref ESRI.ArcGIS.Catalog.esriDoubleClickResult result);
		
		/// <summary>
		/// As in the toolbox filter, objectAlreadyExists is copied back to the caller after the COM
		/// call returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool CanSaveObject(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxObject Location, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string newObjectName, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.OutAttribute()]
			ref bool objectAlreadyExists);
	}
	
	/// <summary>
	/// A creatable COM class that implements both IGxObjectFactory and
	/// IGxObjectFactoryFileExtensions. One object serves catalog child creation and extension
	/// reporting.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("01F055EF-E421-419B-A047-F645D96D7084")]
	public class GxGeoprocessingFileFactoryClass : GxGeoprocessingFileFactory, ESRI.ArcGIS.Catalog.IGxObjectFactory, ESRI.ArcGIS.Catalog.IGxObjectFactoryFileExtensions
	{
		/// <summary>
		/// This setter has no In attribute.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern void set_Catalog(
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.Catalog.IGxCatalog value);
		
		/// <summary>
		/// Returns the factory's name as a BSTR converted to a managed string.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_Name();
		
		/// <summary>
		/// The directory goes in as a BSTR and the file names as an IFileNames interface pointer,
		/// both In-only. The boolean answer is computed by the COM object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern bool HasChildren(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string parentDir, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.IFileNames fileNames);
		
		/// <summary>
		/// Takes the same two inputs as HasChildren, and returns the created catalog objects as an
		/// IEnumGxObject interface pointer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
		public virtual extern ESRI.ArcGIS.Catalog.IEnumGxObject GetChildren(
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
			string parentDir, 
			[System.Runtime.InteropServices.InAttribute()]
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
			ESRI.ArcGIS.esriSystem.IFileNames fileNames);
		
		/// <summary>
		/// Returns a single BSTR string; the wrapper does not split it into separate extensions.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_RelevantExtensions();
		
		/// <summary>
		/// Like get_RelevantExtensions, returns one BSTR string that is passed through as it comes
		/// from COM.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern System.String get_ActivationExtensions();
	}
}
