// Stand-in for ArcObjects' symbols, colours, colour ramps and style gallery (ESRI.ArcGIS.Display and
// Framework; ArcMap is not on these machines). Nothing is drawn here: symbols only record what they
// are given, and the gallery holds the colour ramps that the code asks for.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ESRI.ArcGIS.Display
{
    /// <summary>
    /// Only the solid and null (hollow) styles exist in this stub; the ArcObjects enum also defines
    /// the hatched styles, such as horizontal and cross.
    /// </summary>
    public enum esriSimpleFillStyle { esriSFSSolid = 0, esriSFSNull = 1, esriSFSHollow = 1 }

    public interface IColor
    {
        int RGB { get; set; }
        bool NullColor { get; set; }
    }

    public interface ISymbol { }

    public interface IFillSymbol
    {
        IColor Color { get; set; }
    }

    public interface ISimpleFillSymbol : IFillSymbol
    {
        esriSimpleFillStyle Style { get; set; }
    }

    public interface IColorRamp
    {
        string Name { get; set; }
        int Size { get; set; }
        void CreateRamp(out bool ok);
        IColor get_Color(int index);
    }

    public class RgbColor : IColor
    {
        public int RGB { get; set; }
        public bool NullColor { get; set; }
    }

    public class RgbColorClass : RgbColor { }

    public class SimpleFillSymbol : ISimpleFillSymbol, ISymbol
    {
        public IColor Color { get; set; }
        public esriSimpleFillStyle Style { get; set; }
    }

    public class SimpleFillSymbolClass : SimpleFillSymbol { }

    // A ramp through the given colours, spread evenly over Size entries.
    public class MultiPartColorRamp : IColorRamp
    {
        private readonly Color[] m_Stops;
        private IColor[] m_Colors = new IColor[0];

        /// <summary>
        /// This stub ramp takes its name and colour stops in the constructor, unlike the ArcObjects
        /// MultiPartColorRamp, which is created empty and then filled through AddRamp.
        /// </summary>
        public MultiPartColorRamp(string name, params Color[] stops) { Name = name; m_Stops = stops; }

        public string Name { get; set; }
        public int Size { get; set; }

        public void CreateRamp(out bool ok)
        {
            ok = Size > 0;
            m_Colors = new IColor[Math.Max(Size, 0)];
            for (int i = 0; i < m_Colors.Length; i++)
            {
                double t = m_Colors.Length == 1 ? 0 : (double)i / (m_Colors.Length - 1) * (m_Stops.Length - 1);
                int k = Math.Min((int)t, m_Stops.Length - 2);
                double f = t - k;
                Color a = m_Stops[k], b = m_Stops[k + 1];
                int r = (int)(a.R + (b.R - a.R) * f), g = (int)(a.G + (b.G - a.G) * f), bl = (int)(a.B + (b.B - a.B) * f);
                m_Colors[i] = new RgbColor { RGB = r | (g << 8) | (bl << 16) };
            }
        }

        public IColor get_Color(int index) { return m_Colors[index]; }
    }

    public interface IStyleGalleryItem
    {
        string Name { get; set; }
        object Item { get; set; }
    }

    public interface IEnumStyleGalleryItem
    {
        void Reset();
        IStyleGalleryItem Next();
    }

    public interface IStyleGallery
    {
        IEnumStyleGalleryItem get_Items(string className, string styleSet, string category);
    }

    public class StyleGalleryItem : IStyleGalleryItem
    {
        public string Name { get; set; }
        public object Item { get; set; }
    }

    public class EnumStyleGalleryItem : IEnumStyleGalleryItem
    {
        private readonly List<IStyleGalleryItem> m_Items;
        private int m_Next;
        public EnumStyleGalleryItem(List<IStyleGalleryItem> items) { m_Items = items; }
        public void Reset() { m_Next = 0; }
        public IStyleGalleryItem Next() { return m_Next < m_Items.Count ? m_Items[m_Next++] : null; }
    }
}

namespace ESRI.ArcGIS.Framework
{
    using ESRI.ArcGIS.Display;

    // The style gallery with the colour ramps of the ESRI style that the code asks for.
    public class StyleGallery : IStyleGallery
    {
        /// <summary>
        /// The stub ignores styleSet and category. It returns three built-in ramps for the Color
        /// Ramps class and an empty list for any other class, whereas ArcObjects returns the items
        /// from the style files loaded into the gallery.
        /// </summary>
        public IEnumStyleGalleryItem get_Items(string className, string styleSet, string category)
        {
            List<IStyleGalleryItem> items = new List<IStyleGalleryItem>();
            if (string.Equals(className, "Color Ramps", StringComparison.OrdinalIgnoreCase))
            {
                items.Add(Ramp("Red to Green", Color.Red, Color.Yellow, Color.Green));
                items.Add(Ramp("Red to Green Diverging, Bright", Color.FromArgb(215, 25, 28), Color.FromArgb(255, 255, 191), Color.FromArgb(26, 150, 65)));
                items.Add(Ramp("Spectrum-Full Bright", Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta));
            }
            return new EnumStyleGalleryItem(items);
        }

        private static IStyleGalleryItem Ramp(string name, params Color[] stops)
        {
            return new StyleGalleryItem { Name = name, Item = new MultiPartColorRamp(name, stops) };
        }
    }

    public class StyleGalleryClass : StyleGallery { }
}
