// Stand-in for ArcObjects' ESRI.ArcGIS.esriSystem library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.esriSystem
{
    public interface IArray { }
    public interface IClone { }
    public interface IEnumBSTR { }
    public interface IEnumName { }
    public interface IExtension { }
    public interface IFileNames { }
    public interface IPersist { }
    public interface IPersistStream
    {
        void GetClassID(out Guid pClassID);
    }
    public interface ISet { }
    public interface IStream { }
    public interface ISupportErrorInfo { }
    public interface ITrackCancel { }
    public interface IXMLSerialize { }
    public interface IXMLSerializeData { }
    public interface UID { }
    public struct _ULARGE_INTEGER { }
    public enum esriUnits { }
}
