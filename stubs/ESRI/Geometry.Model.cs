// Stand-in for ArcObjects' ESRI.ArcGIS.Geometry (ArcMap is not on these machines): envelopes and
// the spatial reference of a GRID.
using System;

namespace ESRI.ArcGIS.Geometry
{
    public interface IEnvelope
    {
        double XMin { get; set; }
        double YMin { get; set; }
        double XMax { get; set; }
        double YMax { get; set; }
        double Width { get; }
        double Height { get; }
        double ZMin { get; }
        double ZMax { get; }
        double MMin { get; }
        double MMax { get; }
        bool IsEmpty { get; }
        IPoint LowerLeft { get; }
        IEnvelope Envelope { get; }
        void Intersect(IEnvelope other);
    }

    public interface IPoint
    {
        double X { get; set; }
        double Y { get; set; }
    }

    public class Point : IPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class PointClass : Point { }

    public interface ISpatialReference { }

    public interface ISpatialReferenceInfo
    {
        int FactoryCode { get; }
        string Name { get; }
    }

    public class Envelope : IEnvelope
    {
        public double XMin { get; set; }
        public double YMin { get; set; }
        public double XMax { get; set; }
        public double YMax { get; set; }
        public double Width { get { return XMax - XMin; } }
        public double Height { get { return YMax - YMin; } }
        public double ZMin { get { return double.NaN; } }
        public double ZMax { get { return double.NaN; } }
        public double MMin { get { return double.NaN; } }
        public double MMax { get { return double.NaN; } }
        /// <summary>
        /// A new Envelope here has all bounds 0 and is not empty; in ArcObjects a new envelope is
        /// empty until its bounds are set.
        /// </summary>
        public bool IsEmpty { get { return XMax < XMin || YMax < YMin; } }
        public IPoint LowerLeft { get { return new Point { X = XMin, Y = YMin }; } }
        IEnvelope IEnvelope.Envelope { get { return this; } }
        public void Intersect(IEnvelope other)
        {
            XMin = Math.Max(XMin, other.XMin); YMin = Math.Max(YMin, other.YMin);
            XMax = Math.Min(XMax, other.XMax); YMax = Math.Min(YMax, other.YMax);
        }
    }

    public class EnvelopeClass : Envelope { }

    // GRIDs written by hand carry no projection: all share this one.
    public class UnknownCoordinateSystem : ISpatialReference, ISpatialReferenceInfo
    {
        public int FactoryCode { get { return 0; } }
        public string Name { get { return "Unknown"; } }
    }

    public class UnknownCoordinateSystemClass : UnknownCoordinateSystem { }
}
