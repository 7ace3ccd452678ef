/*
 * Three dialog button sets, valued 0, 1 and 2 in declaration order.
 */
namespace ESRI.ArcGIS.GeoprocessingUI
{
    /// <summary>
    /// esriElementDialogButtonType
    /// </summary>
    public enum esriElementDialogButtonType
    {
        esriOkCancel,
        esriOkCancelApply,
        esriOkCancelEnvironments
    }
}
