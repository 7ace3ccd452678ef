/*
 * Exposes the tool name COM object as an interface whose CoClass attribute lets code create it
 * with new GPToolName().
 */
namespace ESRI.ArcGIS.Geoprocessing
{

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(GPToolNameClass)), System.Runtime.InteropServices.Guid("17E32382-8D63-4438-BBAF-D3C3A66918B0")]
    public interface GPToolName : IGPToolName
    {
    }
}
