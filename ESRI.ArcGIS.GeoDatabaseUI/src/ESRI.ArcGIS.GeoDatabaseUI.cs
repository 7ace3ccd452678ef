/*
 * Connects geodatabase UI COM objects and events to .NET code. The two sealed sink helpers
 * implement COM event interfaces and pass each incoming call on to a public delegate field. A call
 * is dropped silently when no delegate has been assigned to that field. Each helper also carries
 * an integer cookie that this code only zeroes. The remaining classes are ComImport declarations
 * whose members have no managed body, so every call goes through runtime COM interop to the object
 * registered under the class GUID. Several inputs go in through setters that have no matching
 * getter here.
 */
namespace ESRI.ArcGIS.GeoDatabaseUI
{
    /// <summary>
    /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM sees
    /// this helper only through the event interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ITableViewEvents_SinkHelper : ITableViewEvents
    {
        /// <summary>
        /// Holds a single handler, and null means no listener. Plain assignment replaces any
        /// earlier handler, so a caller must combine delegates itself to keep more than one.
        /// </summary>
        public ITableViewEvents_OnSelectToggleEventHandler m_OnSelectToggleDelegate;
        /// <summary>
        /// This field is independent of the select-toggle delegate. Setting one handler has no
        /// effect on whether the other event is forwarded.
        /// </summary>
        public ITableViewEvents_OnCellMoveEventHandler m_OnCellMoveDelegate;
        /// <summary>
        /// Public and set to zero by the constructor, but no member of this class reads it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called through ITableViewEvents with no arguments. The null check means an unsubscribed
        /// toggle does nothing instead of throwing NullReferenceException.
        /// </summary>
        public void OnSelectToggle()
        {
            if (m_OnSelectToggleDelegate != null)
            {
                m_OnSelectToggleDelegate();
            }
        }
        /// <summary>
        /// Hands Row and FieldIndex to the handler exactly as received. Nothing here checks
        /// FieldIndex against the row's field count or checks Row for null.
        /// </summary>
        public void OnCellMove(ESRI.ArcGIS.Geodatabase.IRow Row, int FieldIndex)
        {
            if (m_OnCellMoveDelegate != null)
            {
                m_OnCellMoveDelegate(Row, FieldIndex);
            }
        }
        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create a helper. The
        /// assignments set the same values the fields would have by default.
        /// </summary>
        internal ITableViewEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnSelectToggleDelegate = null;
            this.m_OnCellMoveDelegate = null;
        }
    }
    /// <summary>
    /// Has the same structure as the table view helper, with one delegate field per event of
    /// IVersionManagerEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IVersionManagerEvents_SinkHelper : IVersionManagerEvents
    {
        /// <summary>
        /// Each of the three delegates is checked only by its own event method. For example, a null
        /// created handler still lets deletions and renames reach their handlers.
        /// </summary>
        public IVersionManagerEvents_OnVersionCreatedEventHandler m_OnVersionCreatedDelegate;
        public IVersionManagerEvents_OnVersionDeletedEventHandler m_OnVersionDeletedDelegate;
        public IVersionManagerEvents_OnVersionRenamedEventHandler m_OnVersionRenamedDelegate;
        /// <summary>
        /// Zeroed in the constructor and otherwise unused by this class, like the cookie in the
        /// table view helper.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Receives the new version from the COM source and forwards it unchanged when a handler is
        /// set.
        /// </summary>
        public void OnVersionCreated(ESRI.ArcGIS.Geodatabase.IVersion VersionCreated)
        {
            if (m_OnVersionCreatedDelegate != null)
            {
                m_OnVersionCreatedDelegate(VersionCreated);
            }
        }
        /// <summary>
        /// Forwards the deleted version object as received. Any further use of that object is up to
        /// the handler.
        /// </summary>
        public void OnVersionDeleted(ESRI.ArcGIS.Geodatabase.IVersion VersionDeleted)
        {
            if (m_OnVersionDeletedDelegate != null)
            {
                m_OnVersionDeletedDelegate(VersionDeleted);
            }
        }
        /// <summary>
        /// Passes the renamed version object through unchanged. This helper does not hold an old
        /// name or a new name separately.
        /// </summary>
        public void OnVersionRenamed(ESRI.ArcGIS.Geodatabase.IVersion VersionRenamed)
        {
            if (m_OnVersionRenamedDelegate != null)
            {
                m_OnVersionRenamedDelegate(VersionRenamed);
            }
        }
        /// <summary>
        /// Explicitly resets all four fields. That matches their default values, so creation order
        /// has no effect on them.
        /// </summary>
        internal IVersionManagerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnVersionCreatedDelegate = null;
            this.m_OnVersionDeletedDelegate = null;
            this.m_OnVersionRenamedDelegate = null;
        }
    }
    
    
    /// <summary>
    /// ComImport means constructing this class makes the runtime create the COM object with the
    /// GUID below. FCanCreate marks the coclass as creatable.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("0A8C43B8-79EC-40E2-915A-D01050AFF244")]
    public class CalculatorCallbackClass : ESRI.ArcGIS.GeoDatabaseUI.CalculatorCallback, ICalculatorCallback
    {
        
        /// <summary>
        /// InternalCall together with extern leaves the body to runtime COM interop. Both integer
        /// and boolean arguments are passed in by value, and the boolean result comes back from the
        /// COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Status([System.Runtime.InteropServices.In()] int rowsWritten, [System.Runtime.InteropServices.In()] bool lastStatus);
        
        /// <summary>
        /// errorMsg is marshaled as a BSTR. The boolean result comes from the COM implementation,
        /// and this declaration gives it no meaning of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CalculatorError([System.Runtime.InteropServices.In()] int rowID, [System.Runtime.InteropServices.In()] bool bHasOID, [System.Runtime.InteropServices.In()] esriCalculatorErrorType errorType, [System.Runtime.InteropServices.In()] bool bShowPrompt, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMsg);
        
        /// <summary>
        /// Shares CalculatorError's row and error type arguments but has no prompt flag and returns
        /// nothing, so the caller gets no value back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CalculatorWarning([System.Runtime.InteropServices.In()] int rowID, [System.Runtime.InteropServices.In()] bool bHasOID, [System.Runtime.InteropServices.In()] esriCalculatorErrorType errorType, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMsg);
    }
    
    /// <summary>
    /// Another ComImport coclass. Creating it with new instantiates the COM class with this GUID,
    /// and every member runs in that object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("D676066E-38CA-429A-B846-DA7A8446C52D")]
    public class CalculatorClass : ESRI.ArcGIS.GeoDatabaseUI.Calculator, ICalculator
    {
        
        /// <summary>
        /// Takes no arguments, so whatever it works on must already be set on the COM object. The
        /// envelope comes back as an interface pointer wrapped for managed use.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ESRI.ArcGIS.Geometry.IEnvelope Calculate();
    }
    
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("309194D7-CCEB-11D2-9F24-00C04F6BC886")]
    public class CalculatorUIClass : ESRI.ArcGIS.GeoDatabaseUI.CalculatorUI, ICalculatorUI, ICalculatorUI2, ICalculatorUIJoinSettings
    {
        
        /// <summary>
        /// parentWindow carries a window handle as a 32-bit int through the OLE_HANDLE alias.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern ESRI.ArcGIS.Geometry.IEnvelope DoModal([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
        
        /// <summary>
        /// This explicit interface member is reachable only through an ICalculatorUI2 reference. It
        /// declares only a setter, so the table cannot be read back through this class.
        /// </summary>
        extern ESRI.ArcGIS.Geodatabase.ITable ESRI.ArcGIS.GeoDatabaseUI.ICalculatorUI2.Table
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Write-only like Table. The selection set is passed as an interface pointer, and this
        /// class keeps no managed copy.
        /// </summary>
        extern ESRI.ArcGIS.Geodatabase.ISelectionSet ESRI.ArcGIS.GeoDatabaseUI.ICalculatorUI2.SelectionSet
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Write-only like the other ICalculatorUI2 inputs. The filter object goes to the COM side
        /// as an interface pointer.
        /// </summary>
        extern ESRI.ArcGIS.Geodatabase.IQueryFilter ESRI.ArcGIS.GeoDatabaseUI.ICalculatorUI2.QueryFilter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The callback interface is handed to the COM object, which can then call back into
        /// managed code through it.
        /// </summary>
        extern ITableDataCallback ESRI.ArcGIS.GeoDatabaseUI.ICalculatorUI2.Callback
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The field name is marshaled as a BSTR. Whether the name exists in the table is not
        /// checked here.
        /// </summary>
        extern string ESRI.ArcGIS.GeoDatabaseUI.ICalculatorUI2.Field
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This member is separate from the public DoModal above. A call through an ICalculatorUI2
        /// reference lands here, and a call through ICalculatorUI or the class type goes to the
        /// public one.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern ESRI.ArcGIS.Geometry.IEnvelope ESRI.ArcGIS.GeoDatabaseUI.ICalculatorUI2.DoModal([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
    }
    
    /// <summary>
    /// Implements both the export interface and IFeatureProgress, so the same COM object provides
    /// the export calls and the progress members below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("4147A362-EFC4-11D3-A0A4-00C04F6BC626")]
    public class ExportOperationClass : ESRI.ArcGIS.GeoDatabaseUI.ExportOperation, IExportOperation, ESRI.ArcGIS.Geodatabase.IFeatureProgress
    {
        
        /// <summary>
        /// saveProjection and option are out parameters, so the COM object must assign both before
        /// the call returns. The returned dataset name is wrapped as a managed interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ESRI.ArcGIS.Geodatabase.IDatasetName GetOptions([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IFeatureClass featureClass, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string layerName, [System.Runtime.InteropServices.In()] bool hasSelection, [System.Runtime.InteropServices.In()] bool supportMapProjection, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd, out bool saveProjection, out esriExportTableOptions option);
        
        /// <summary>
        /// Takes a filter and a selection set together with the input and output dataset names. It
        /// returns nothing, so failures surface as COM exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExportTable([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName inputDatasetName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IQueryFilter inputQueryFilter, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.ISelectionSet inputSelectionSet, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName outputDatasetName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd);
        
        /// <summary>
        /// Adds an input geometry definition to the table export's inputs, and the output is a
        /// feature class name instead of a dataset name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ExportFeatureClass([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDatasetName inputDatasetName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IQueryFilter inputQueryFilter, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.ISelectionSet inputSelectionSet, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGeometryDef inputGeometryDef, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IFeatureClassName outputFClassName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd);
        
        /// <summary>
        /// SpecialName marks this as a property setter written as a method. No matching getter is
        /// declared, so the value is write-only here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_FeatureClassName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string value);
        
        /// <summary>
        /// A write-only integer setter like the others below. No order between the setters is
        /// enforced by this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_MinFeatures([System.Runtime.InteropServices.In()] int value);
        
        /// <summary>
        /// Write-only. Nothing here checks that it is at least the value given to set_MinFeatures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_MaxFeatures([System.Runtime.InteropServices.In()] int value);
        
        /// <summary>
        /// Write-only. Nothing here checks that the position lies between the minimum and maximum
        /// values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Position([System.Runtime.InteropServices.In()] int value);
        
        /// <summary>
        /// Write-only. Any effect it has on Step is decided inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_StepValue([System.Runtime.InteropServices.In()] int value);
        
        /// <summary>
        /// Takes no arguments and returns nothing. All progress state stays in the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Step();
        
        /// <summary>
        /// This is the only getter in the class, and its value comes from the COM object on each
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_IsCancelled();
    }
}
