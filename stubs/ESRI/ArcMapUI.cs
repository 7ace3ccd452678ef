// Stand-in for ArcObjects' ESRI.ArcGIS.ArcMapUI library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.ArcMapUI
{
    public interface IDocumentEvents { }
}
