// Stand-in for ArcObjects' ESRI.ArcGIS.CatalogUI library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
    public interface IGxContentsViewColumn { }
    public interface MapServerObjectPropPage { }
}
