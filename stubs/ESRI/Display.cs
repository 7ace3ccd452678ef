// Stand-in for ArcObjects' ESRI.ArcGIS.Display library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Display
{
    public interface IScreenDisplay { }
    public struct tagRECT { }
}
