// Stand-in for ArcObjects' ESRI.ArcGIS.Carto library (ArcMap is not on these machines): the map,
// its layers and standalone tables, and the renderers, which only record what they are given.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.Carto
{
    public interface ILayer
    {
        string Name { get; set; }
        bool Visible { get; set; }
    }

    public interface IActiveView
    {
        void Refresh();
    }

    public interface IMap
    {
        int LayerCount { get; }
        ILayer get_Layer(int index);
        void AddLayer(ILayer layer);
        void DeleteLayer(ILayer layer);
        void MoveLayer(ILayer layer, int toIndex);
        string Name { get; set; }
    }

    public interface IRasterLayer : ILayer
    {
        string FilePath { get; }
        IRaster Raster { get; }
        IRasterRenderer Renderer { get; set; }
        void CreateFromRaster(IRaster raster);
        void CreateFromFilePath(string path);
    }

    public interface IFeatureLayer : ILayer
    {
        IFeatureClass FeatureClass { get; set; }
    }

    // A layer on a GRID; its table fields are those of the GRID's attribute table.
    public class RasterLayer : IRasterLayer, ITableFields, IAttributeTable
    {
        private Grid m_Grid;
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public IRasterRenderer Renderer { get; set; }
        public string FilePath { get { return m_Grid.FilePath; } }
        public IRaster Raster { get { return m_Grid; } }

        // A new layer is drawn with one value a class until a renderer is set.
        public void CreateFromRaster(IRaster raster)
        {
            m_Grid = (Grid)raster;
            Name = m_Grid.Name;
            Renderer = new RasterUniqueValueRenderer { Raster = raster, HeadingCount = 1 };
        }

        public void CreateFromFilePath(string path) { CreateFromRaster(Grid.Open(path)); }

        public ITable AttributeTable { get { return m_Grid.AttributeTable; } }
        public int FieldCount { get { return m_Grid.AttributeTable.Fields.FieldCount; } }
        public IField get_Field(int index) { return m_Grid.AttributeTable.Fields.get_Field(index); }
        public int FindField(string name) { return m_Grid.AttributeTable.FindField(name); }
    }

    public class RasterLayerClass : RasterLayer { }

    public interface IStandaloneTable
    {
        ITable Table { get; set; }
        string Name { get; set; }
    }

    public interface IStandaloneTableCollection
    {
        int StandaloneTableCount { get; }
        IStandaloneTable get_StandaloneTable(int index);
        void AddStandaloneTable(IStandaloneTable table);
        void RemoveStandaloneTable(IStandaloneTable table);
    }

    public interface ITableCollection
    {
        int TableCount { get; }
        ITable get_Table(int index);
        void AddTable(ITable table);
        void RemoveTable(ITable table);
    }

    public interface IAttributeTable
    {
        ITable AttributeTable { get; }
    }

    public interface ITableFields
    {
        int FieldCount { get; }
        IField get_Field(int index);
        int FindField(string name);
    }

    // The map: layers and standalone tables in table-of-contents order; it is also the active view.
    public class Map : IMap, IActiveView, IStandaloneTableCollection, ITableCollection
    {
        public readonly List<ILayer> Layers = new List<ILayer>();
        public readonly List<IStandaloneTable> Tables = new List<IStandaloneTable>();

        public string Name { get; set; } = "Layers";
        public int LayerCount { get { return Layers.Count; } }
        public ILayer get_Layer(int index) { return Layers[index]; }
        public void AddLayer(ILayer layer) { Layers.Insert(0, layer); }
        public void DeleteLayer(ILayer layer) { Layers.Remove(layer); }
        public void MoveLayer(ILayer layer, int toIndex)
        {
            Layers.Remove(layer);
            Layers.Insert(Math.Min(toIndex, Layers.Count), layer);
        }
        /// <summary>
        /// Refresh does nothing in this stub, whereas ArcObjects redraws the active view.
        /// </summary>
        public void Refresh() { }

        public int StandaloneTableCount { get { return Tables.Count; } }
        public IStandaloneTable get_StandaloneTable(int index) { return Tables[index]; }
        public void AddStandaloneTable(IStandaloneTable table) { Tables.Add(table); }
        public void RemoveStandaloneTable(IStandaloneTable table) { Tables.Remove(table); }

        public int TableCount { get { return Tables.Count; } }
        public ITable get_Table(int index) { return Tables[index].Table; }
        public void AddTable(ITable table) { Tables.Add(new StandaloneTable { Table = table }); }
        public void RemoveTable(ITable table) { Tables.RemoveAll(t => t.Table == table); }
    }

    // A table in the map; it is also the table it holds.
    public class StandaloneTable : IStandaloneTable, ITable
    {
        public IFields Fields { get { return Table.Fields; } }
        public int FindField(string name) { return Table.FindField(name); }
        public int RowCount(IQueryFilter filter) { return Table.RowCount(filter); }
        public IRow GetRow(int id) { return Table.GetRow(id); }
        public ICursor Search(IQueryFilter filter, bool recycling) { return Table.Search(filter, recycling); }
        public ICursor Update(IQueryFilter filter, bool recycling) { return Table.Update(filter, recycling); }

        private string m_Name;
        public ITable Table { get; set; }
        public string Name
        {
            get { return m_Name ?? (Table is IDataset ? ((IDataset)Table).Name : null); }
            set { m_Name = value; }
        }
    }

    public class StandaloneTableClass : StandaloneTable { }
}
