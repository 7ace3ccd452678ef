// Stand-in for ArcObjects' ESRI.ArcGIS.Utility library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.Utility
{
    public interface IUtilityPlaceholder { }
}
