/*
 * Declares an IUnknown-based COM interface with one bool property, FireRowChangedEventsForJoins,
 * which can be read and written.
 */
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region ITableCalculator Interface
    [ComImport]
    [GuidAttribute("1C1B8CE1-D23B-4EDE-9A0E-2F65AF61F1D1")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITableCalculator
    {
        [DispId(1610678272)]
        bool FireRowChangedEventsForJoins { get; set; }
    }
    #endregion
}
