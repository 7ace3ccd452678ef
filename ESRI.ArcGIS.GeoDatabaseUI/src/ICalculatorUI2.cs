/*
 * Declares a COM interface with set-only properties for a table, selection set, query filter,
 * callback and field name, plus DoModal. None of these inputs can be read back through this
 * interface.
 */
using ESRI.ArcGIS.Geometry;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region interface ICalculatorUI2
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [GuidAttribute("504996E3-9ABE-4A42-847D-39D641B7FD41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICalculatorUI2
    {
        /// <summary>
        /// The DispId values fix the dispatch identifiers, but as an IUnknown-based interface the
        /// calls bind by declaration order, so members must stay in this sequence.
        /// </summary>
        [DispId(1610678272)]
        ITable Table { set; }
        [DispId(1610678273)]
        ISelectionSet SelectionSet { set; }
        [DispId(1610678274)]
        IQueryFilter QueryFilter { set; }
        [DispId(1610678275)]
        ITableDataCallback Callback { set; }
        [DispId(1610678276)]
        string Field { set; }
        IEnvelope DoModal([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
    }
    #endregion
}
