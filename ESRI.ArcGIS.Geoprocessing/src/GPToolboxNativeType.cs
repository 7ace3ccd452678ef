/*
 * Declares the native type interface for toolboxes and maps it by CoClass to
 * GPToolboxNativeTypeClass, so it can be created with new.
 */
namespace ESRI.ArcGIS.Geoprocessing
{

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(GPToolboxNativeTypeClass)), System.Runtime.InteropServices.Guid("B2B01BAC-9FB7-4F5A-971A-7CA3A58279E0")]
    public interface GPToolboxNativeType :  ESRI.ArcGIS.Geodatabase.INativeType
    {
    }
}
