// Stand-in for ArcObjects' ESRI.ArcGIS.Geometry library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geometry
{
    public interface IEnvelope { }
    public interface IGeographicCoordinateSystem { }
    public interface IPoint { }
    public interface IProjectedCoordinateSystem { }
    public interface ISpatialReference { }
    public enum esriGeometryType { }
}
