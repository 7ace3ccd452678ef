// Stand-in for ArcObjects' raster renderers and legends (ESRI.ArcGIS.Carto; ArcMap is not on these
// machines): there is no drawing here, so they only record what they are given.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Carto
{
    public interface IRasterRenderer
    {
        IRaster Raster { get; set; }
        void Update();
    }

    public interface IRasterUniqueValueRenderer
    {
        int HeadingCount { get; set; }
        void set_Heading(int index, string heading);
        void set_ClassCount(int heading, int count);
        string Field { get; set; }
        string ColorScheme { get; set; }
        ISymbol DefaultSymbol { get; set; }
        bool UseDefaultSymbol { get; set; }
        void AddValue(int heading, int classIndex, object value);
        void set_Label(int heading, int classIndex, string label);
        void set_Symbol(int heading, int classIndex, ISymbol symbol);
    }

    public interface ILegendGroup
    {
        bool Visible { get; set; }
        string Heading { get; set; }
    }

    public interface ILegendInfo
    {
        int LegendGroupCount { get; }
        ILegendGroup get_LegendGroup(int index);
    }

    public class LegendGroup : ILegendGroup
    {
        public bool Visible { get; set; } = true;
        public string Heading { get; set; }
    }

    public class LegendGroupClass : LegendGroup { }

    public class RasterUniqueValueRenderer : IRasterRenderer, IRasterUniqueValueRenderer, ILegendInfo
    {
        public readonly List<LegendGroup> Groups = new List<LegendGroup>();
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        public readonly Dictionary<string, string> Labels = new Dictionary<string, string>();
        public readonly Dictionary<string, ISymbol> Symbols = new Dictionary<string, ISymbol>();
        public readonly Dictionary<int, int> ClassCounts = new Dictionary<int, int>();

        public IRaster Raster { get; set; }
        public int Updates { get; private set; }
        /// <summary>
        /// In this stub Update only increments Updates; in ArcObjects it brings the renderer up to
        /// date with its raster and settings.
        /// </summary>
        public void Update() { Updates++; }

        public int HeadingCount
        {
            get { return Groups.Count; }
            set { while (Groups.Count < value) Groups.Add(new LegendGroup()); }
        }
        public void set_Heading(int index, string heading) { HeadingCount = Math.Max(HeadingCount, index + 1); Groups[index].Heading = heading; }
        public void set_ClassCount(int heading, int count) { ClassCounts[heading] = count; }
        public string Field { get; set; }
        public string ColorScheme { get; set; }
        public ISymbol DefaultSymbol { get; set; }
        public bool UseDefaultSymbol { get; set; }
        public void AddValue(int heading, int classIndex, object value) { Values[heading + "," + classIndex] = value; }
        public void set_Label(int heading, int classIndex, string label) { Labels[heading + "," + classIndex] = label; }
        public void set_Symbol(int heading, int classIndex, ISymbol symbol) { Symbols[heading + "," + classIndex] = symbol; }
        public int LegendGroupCount { get { return Groups.Count; } }
        public ILegendGroup get_LegendGroup(int index) { return Groups[index]; }
    }

    public class RasterUniqueValueRendererClass : RasterUniqueValueRenderer { }
}
