// Stand-in for ArcObjects' ESRI.ArcGIS.SystemUI library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.SystemUI
{
    public interface ISystemUIPlaceholder { }
}
