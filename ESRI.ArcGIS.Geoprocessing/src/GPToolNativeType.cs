/*
 * Declares the native type interface for tools and maps it by CoClass to GPToolNativeTypeClass, so
 * it can be created with new.
 */
namespace ESRI.ArcGIS.Geoprocessing
{

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(GPToolNativeTypeClass)), System.Runtime.InteropServices.Guid("4F4AE537-051A-4A54-B82C-A38F3278DDB2")]
    public interface GPToolNativeType :  ESRI.ArcGIS.Geodatabase.INativeType
    {
    }
}
