// Stand-in for ArcObjects' ESRI.ArcGIS.Utility.BaseClasses library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.Utility.BaseClasses
{
    public interface IUtilityBaseClassesPlaceholder { }
}
