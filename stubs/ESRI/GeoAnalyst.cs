// Stand-in for ArcObjects' ESRI.ArcGIS.GeoAnalyst library (Spatial Analyst; ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.GeoAnalyst
{
    public interface IConversionOp { }
}
