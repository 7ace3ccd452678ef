// Stand-in for ArcObjects' ESRI.ArcGIS.DataSourcesFile library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.DataSourcesFile
{
    public interface IDataSourcesFilePlaceholder { }
}
