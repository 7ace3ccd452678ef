// Stand-in for ArcObjects' ESRI.ArcGIS.DataSourcesOleDB library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.DataSourcesOleDB
{
    public interface IDataSourcesOleDBPlaceholder { }
}
