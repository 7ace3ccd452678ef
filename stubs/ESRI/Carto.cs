// Stand-in for ArcObjects' ESRI.ArcGIS.Carto library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Carto
{
    public interface ILayer { }
    public interface IMap { }
}
