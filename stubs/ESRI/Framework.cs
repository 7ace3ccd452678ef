// Stand-in for ArcObjects' ESRI.ArcGIS.Framework library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Framework
{
    public interface AppRef { }
    /// <summary>
    /// This stub interface holds only four members, whereas ArcObjects also gives IComPropertyPage
    /// its title, size, page site, activation and object-setting members.
    /// </summary>
    public interface IComPropertyPage
    {
        void Deactivate();
        void Apply();
        void Cancel();
        bool IsPageDirty { get;
        }
    }
    public interface IComPropertyPage2
    {
        string Title { get;
        set;
        }
        int Priority { get;
        set;
        }
        int Width { get;
        }
        int Height { get;
        }
        IComPropertyPageSite PageSite { set;
        }
        bool IsPageDirty { get;
        }
        string HelpFile { get;
        }
        int get_HelpContextID(int controlID);
        int Activate();
        void Deactivate();
        bool Applies(ESRI.ArcGIS.esriSystem.ISet objects);
        void SetObjects(ESRI.ArcGIS.esriSystem.ISet objects);
        void Show();
        void Hide();
        void Apply();
        void Cancel();
    }
    public interface IComPropertyPageSite { }
    public interface IDockableWindowDef { }
    public interface IPropertyPage { }
    public interface IPropertyPageContext { }
    public interface IPropertyPageSite { }
    public struct _RemotableHandle { }
    public struct tagMSG { }
    public struct tagPROPPAGEINFO { }
}
