// Stand-in for ArcObjects' ESRI.ArcGIS.DataSourcesGDB library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    public interface IDataSourcesGDBPlaceholder { }
}
