// Stand-in for ArcObjects' ESRI.ArcGIS.Catalog library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Catalog
{
    public interface IEnumGxObject { }
    public interface IGPLayer { }
    public interface IGxCachedObjects { }
    public interface IGxCatalog { }
    public interface IGxDatabaseExtension { }
    public interface IGxDataset { }
    public interface IGxFile { }
    public interface IGxMetadataSupport { }
    public interface IGxObject { }
    public interface IGxObjectContainer { }
    public interface IGxObjectEdit { }
    public interface IGxObjectFactory { }
    public interface IGxObjectFactoryFileExtensions { }
    public interface IGxObjectFilter { }
    public interface IGxObjectInternalName { }
    public interface IGxObjectProperties { }
    public interface IGxObjectUI { }
    public interface IGxObjectWizard { }
    public interface IGxPasteTarget { }
    public interface IGxPasteTargetHelper { }
    public interface IGxSelection { }
    public interface IQuery { }
    /// <summary>
    /// This enum has no members in this stub, unlike ArcObjects, where it names the results that a
    /// double click can give.
    /// </summary>
    public enum esriDoubleClickResult { }
}
