// Stand-in for ArcObjects' ESRI.ArcGIS.Geometry library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geometry
{
    public interface IGeographicCoordinateSystem { }
    public interface IProjectedCoordinateSystem { }
    public enum esriGeometryType { esriGeometryNull = 0, esriGeometryPoint = 1, esriGeometryMultipoint = 2, esriGeometryPolyline = 3, esriGeometryPolygon = 4 }
}
