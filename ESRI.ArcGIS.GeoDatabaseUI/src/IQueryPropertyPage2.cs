/*
 * Declares a COM interface for a query page. The label, table, expression and callback can only be
 * set, QueryFilter is the only readable property, and FreeCursors takes no arguments.
 */
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region interface IQueryPropertyPage2
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("813C9EEC-5D9D-40C8-918C-6725A73EEF10")]
    public interface IQueryPropertyPage2
    {
        [DispId(1610678272)]
        string ExpressionLabel { set; }
        [DispId(1610678273)]
        ITable Table { set; }
        [DispId(1610678274)]
        string Expression { set; }
        [DispId(1610678275)]
        IQueryFilter QueryFilter { get; }
        [DispId(1610678276)]
        ITableDataCallback Callback { set; }
        void FreeCursors();
    }
    #endregion
}
