// Stand-in for ArcMap's application framework (ESRI.ArcGIS.Framework, ArcMapUI, SystemUI and the
// Utility base classes): a plain host that lets the add-in's commands run; ArcMap is not on these
// machines.
using System;
using System.Drawing;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;

namespace ESRI.ArcGIS.Framework
{
    public interface IApplication
    {
        IDocument Document { get; }
        int hWnd { get; }
        string Caption { get; set; }
    }

    public interface IDocument
    {
        IApplication Parent { get; }
        string Title { get; }
    }

}

namespace ESRI.ArcGIS.ArcMapUI
{
    using ESRI.ArcGIS.Framework;

    public interface IMxApplication { }

    public interface IMxDocument
    {
        IMap FocusMap { get; }
        IActiveView ActiveView { get; }
        void UpdateContents();
    }

    // The application: one ArcMap document with its map.
    public class MxApplication : IApplication, IMxApplication
    {
        private readonly MxDocument m_Document;

        public MxApplication()
        {
            m_Document = new MxDocument(this);
        }

        public IDocument Document { get { return m_Document; } }
        public int hWnd { get { return 0; } }
        public string Caption { get; set; } = "ArcMap";
    }

    public class MxDocument : IMxDocument, IDocument
    {
        private readonly IApplication m_App;
        private readonly Map m_Map = new Map();

        public MxDocument(IApplication app) { m_App = app; }

        public IMap FocusMap { get { return m_Map; } }
        public IActiveView ActiveView { get { return m_Map; } }
        public IApplication Parent { get { return m_App; } }
        public string Title { get { return "Untitled"; } }
        // The host shows the map's contents when a command returns.
        public void UpdateContents() { }
    }
}

namespace ESRI.ArcGIS.SystemUI
{
    public interface IItemDef
    {
        string ID { get; set; }
        bool Group { get; set; }
        int SubType { get; set; }
    }

    public interface IToolBarDef
    {
        string Caption { get; }
        string Name { get; }
        int ItemCount { get; }
        void GetItemInfo(int pos, IItemDef itemDef);
    }

    public interface ICommand
    {
        string Caption { get; }
        string Name { get; }
        string Category { get; }
        string Message { get; }
        string Tooltip { get; }
        int Bitmap { get; }
        bool Enabled { get; }
        void OnCreate(object hook);
        void OnClick();
    }
}

namespace ESRI.ArcGIS.Utility.BaseClasses
{
    using ESRI.ArcGIS.SystemUI;

    // The base of the add-in's commands: caption, message, tooltip and bitmap set by the derived
    // class; the host calls OnCreate once and OnClick when the button is pressed.
    public abstract class BaseCommand : ICommand
    {
        protected string m_category;
        protected string m_caption;
        protected string m_message;
        protected string m_toolTip;
        protected string m_name;
        protected Bitmap m_bitmap;
        protected bool m_enabled = true;

        public virtual string Caption { get { return m_caption; } }
        public virtual string Name { get { return m_name; } }
        public virtual string Category { get { return m_category; } }
        public virtual string Message { get { return m_message; } }
        public virtual string Tooltip { get { return m_toolTip; } }
        public virtual int Bitmap { get { return m_bitmap == null ? 0 : m_bitmap.GetHashCode(); } }
        public Bitmap Image { get { return m_bitmap; } }
        public virtual bool Enabled { get { return m_enabled; } }
        public abstract void OnCreate(object hook);
        public virtual void OnClick() { }
    }
}
