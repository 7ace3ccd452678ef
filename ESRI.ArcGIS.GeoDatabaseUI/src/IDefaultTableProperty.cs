/*
 * Declares a hidden COM interface with one IColor property that can be read and written. FHidden
 * keeps it out of type library browsers.
 */
using System.Runtime.InteropServices;
using ESRI.ArcGIS.GeoDatabaseUI;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [GuidAttribute("4657D94F-5FFB-11D3-9F6C-00C04F6BC886")]
    public interface IDefaultTableProperty
    {
        [DispId(1610678272)]
        IColor SelectionColor { set; get; }
    }
}
