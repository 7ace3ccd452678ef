/*
 * Declares an IUnknown-based COM callback for row-write status, errors and warnings. Calls bind by
 * vtable position, so the member order here must not change.
 */
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    #region ICalculatorCallback Interface
    [ComImport]
    [GuidAttribute("4FFEA595-65D7-431A-A102-F8377402DC88")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICalculatorCallback
    {
        /// <summary>
        /// Status receives rowsWritten and a lastStatus flag and returns a bool to the caller.
        /// </summary>
        bool Status(int rowsWritten, bool lastStatus);
        bool CalculatorError(int rowID, bool bHasOID, esriCalculatorErrorType errorType, bool bShowPrompt, string errorMsg);
        void CalculatorWarning(int rowID, bool bHasOID, esriCalculatorErrorType errorType, string errorMsg);
    }
    #endregion
}
