/*
 * Declares an IUnknown-based COM interface whose single DoModal method takes no arguments and
 * returns a bool.
 */
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region interface INewVersionDialog
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [GuidAttribute("FB895243-121E-11D3-80BA-0080C7625171")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface INewVersionDialog
    {
        bool DoModal();
    }
    #endregion
}
