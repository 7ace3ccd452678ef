// Stand-in for ArcObjects' ESRI.ArcGIS.GeoDatabaseUI library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    /// <summary>
    /// Empty here; in ArcObjects Calculator is a class that computes field values over a cursor, so
    /// nothing can be called on it through this stub.
    /// </summary>
    public interface Calculator { }
    public interface CalculatorCallback { }
    public interface CalculatorUI { }
    [ComImport, Guid("4147A361-EFC4-11D3-A0A4-00C04F6BC626"), CoClass(typeof(ExportOperationStandIn))]
    public interface ExportOperation : IExportOperation { }
    public interface GNWeightsPropPage { }
    public interface ICalculatorUIJoinSettings { }
    public interface ITableDataCallback { }
    public interface ITableViewEvents { }
    public interface ITableViewEvents_Event { }
    public delegate void ITableViewEvents_OnCellMoveEventHandler(ESRI.ArcGIS.Geodatabase.IRow row, int col);
    public delegate void ITableViewEvents_OnSelectToggleEventHandler();
    public interface IVersionManagerEvents { }
    public interface IVersionManagerEvents_Event { }
    public delegate void IVersionManagerEvents_OnVersionCreatedEventHandler(ESRI.ArcGIS.Geodatabase.IVersion version);
    public delegate void IVersionManagerEvents_OnVersionDeletedEventHandler(ESRI.ArcGIS.Geodatabase.IVersion version);
    public delegate void IVersionManagerEvents_OnVersionRenamedEventHandler(ESRI.ArcGIS.Geodatabase.IVersion version);
    public enum esriCalculatorErrorType { }
    public enum esriExportTableOptions { }
}
