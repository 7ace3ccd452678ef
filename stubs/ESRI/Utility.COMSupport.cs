// Stand-in for ArcObjects' ESRI.ArcGIS.Utility.COMSupport library (ArcMap is not on these machines).
using System;

namespace ESRI.ArcGIS.Utility.COMSupport
{
    public interface IUtilityCOMSupportPlaceholder { }
}
