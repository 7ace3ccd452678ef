/*
 * Declares an IUnknown-based COM interface whose single parameterless method returns an IEnvelope
 * produced by the native implementation.
 */
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region ICalculator Interface
    [ComImport]
    [GuidAttribute("28232C3A-D7D8-450C-A1DA-9C1EF5A5A175")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ICalculator
    {
        IEnvelope Calculate();
    }
    #endregion
}
