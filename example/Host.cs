// The host's part of ArcMap, which is not on these machines: it creates the stand-in application,
// adds the GRIDs and shapefiles named on the command line to the map, loads the FRCC toolbar from FRCCTool.dll,
// creates each of its commands by ID and shows one window with a button per command and the map's
// layers and tables.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Utility.BaseClasses;

namespace FRCCHost
{
    public class ItemDef : IItemDef
    {
        public string ID { get; set; }
        public bool Group { get; set; }
        public int SubType { get; set; }
    }

    public static class Host
    {
        // Adds a shapefile as a feature layer, or a GRID folder as a raster layer, named after it.
        public static void AddData(IApplication app, string path)
        {
            IMap map = ((IMxDocument)app.Document).FocusMap;
            string full = Path.GetFullPath(path);
            if (full.EndsWith(".shp", StringComparison.OrdinalIgnoreCase))
            {
                map.AddLayer(new FeatureLayer { Name = Path.GetFileNameWithoutExtension(full), FeatureClass = new ESRI.ArcGIS.DataSourcesFile.ShapefileFeatureClass(full) });
                return;
            }
            RasterLayer layer = new RasterLayer();
            layer.CreateFromFilePath(full.Replace('/', '\\'));
            map.AddLayer(layer);
        }

        // The toolbar of FRCCTool.dll and, by ID, each of its commands, created and set up as
        // ArcMap does: a command whose ID resolves to no class is left out.
        public static List<ICommand> LoadToolbar(IApplication app, string toolDll, out IToolBarDef toolbar)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(toolDll));
            Assembly tool = Assembly.LoadFrom(toolDll);
            List<Assembly> assemblies = new List<Assembly> { tool };
            foreach (string dll in Directory.GetFiles(folder, "*.dll"))
                try { assemblies.Add(Assembly.LoadFrom(dll)); } catch (BadImageFormatException) { }
            toolbar = (IToolBarDef)Activator.CreateInstance(tool.GetTypes().First(t => typeof(IToolBarDef).IsAssignableFrom(t)));
            List<ICommand> commands = new List<ICommand>();
            for (int i = 0; i < toolbar.ItemCount; i++)
            {
                ItemDef item = new ItemDef();
                toolbar.GetItemInfo(i, item);
                Type type = assemblies.Select(a => a.GetType(item.ID)).FirstOrDefault(t => t != null);
                if (type == null) continue;
                ICommand command = (ICommand)Activator.CreateInstance(type);
                command.OnCreate(app);
                commands.Add(command);
            }
            return commands;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            MxApplication app = new MxApplication();
            foreach (string path in args) AddData(app, path);
            string toolDll = Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "FRCCTool.dll");
            IToolBarDef toolbar;
            List<ICommand> commands = LoadToolbar(app, toolDll, out toolbar);

            Form window = new Form { Text = app.Caption + " - " + toolbar.Caption, Width = 520, Height = 420 };
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 60 };
            ListBox contents = new ListBox { Dock = DockStyle.Fill };
            Action refresh = () =>
            {
                Map map = (Map)((IMxDocument)app.Document).FocusMap;
                contents.Items.Clear();
                foreach (ILayer layer in map.Layers) contents.Items.Add("Layer: " + layer.Name);
                foreach (IStandaloneTable table in map.Tables) contents.Items.Add("Table: " + table.Name);
            };
            foreach (ICommand command in commands)
            {
                ICommand c = command;
                Button button = new Button { Text = c.Caption, AutoSize = true, Image = (c as BaseCommand)?.Image, TextImageRelation = TextImageRelation.ImageBeforeText };
                button.Click += (s, e) => { c.OnClick(); refresh(); };
                bar.Controls.Add(button);
            }
            window.Controls.Add(contents);
            window.Controls.Add(bar);
            refresh();
            Application.Run(window);
        }
    }
}
