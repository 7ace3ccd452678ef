/*
 * Declares the toolbox name interface, which also carries the SQL privilege members, and maps it
 * by CoClass to GPToolboxNameClass.
 */
namespace ESRI.ArcGIS.Geoprocessing
{

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(GPToolboxNameClass)), System.Runtime.InteropServices.Guid("FDF8DEB2-EB91-479D-A410-854BA8EF6349")]
    public interface GPToolboxName : IGPToolboxName, ESRI.ArcGIS.Geodatabase.ISQLPrivilege
    {
    }
}
