/*
 * Declares a COM interface whose DoModal takes a parent window handle as an int and returns an
 * IEnvelope.
 */
using ESRI.ArcGIS.Geometry;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region ICalculatorUI Interface
    [ComImport]
    [GuidAttribute("309194D6-CCEB-11D2-9F24-00C04F6BC886")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICalculatorUI
    {
        IEnvelope DoModal([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentWindow);
    }
    #endregion
}
