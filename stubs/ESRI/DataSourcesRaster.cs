// Stand-in for ArcObjects' ESRI.ArcGIS.DataSourcesRaster library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.DataSourcesRaster
{
    public interface IDERasterDataset { }
}
