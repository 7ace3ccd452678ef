/*
 * Declares the topology layer interface, which combines IGPTopologyLayer with IGPLayer and has
 * GPTopologyLayerClass as its CoClass.
 */
namespace ESRI.ArcGIS.Geoprocessing
{

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.CoClass(typeof(GPTopologyLayerClass)), System.Runtime.InteropServices.Guid("C17D7148-66E8-498D-855B-6C5D352EF69A")]
    public interface GPTopologyLayer : IGPTopologyLayer, ESRI.ArcGIS.Catalog.IGPLayer
    {
    }
}
