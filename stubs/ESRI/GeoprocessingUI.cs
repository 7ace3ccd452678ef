// Stand-in for ArcObjects' ESRI.ArcGIS.GeoprocessingUI library (ArcMap is not on these machines): the types that the code names.
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.GeoprocessingUI
{
    /// <summary>
    /// Each type here is an empty interface; in ArcObjects the Md control and dialog types are
    /// classes and interfaces with members, so code can name them through this stub but call
    /// nothing on them.
    /// </summary>
    public interface ArcToolboxDockWnd { }
    public interface ArcToolboxExtension { }
    public interface GPCommandWindow { }
    public interface GPToolCommandHelper { }
    public interface IEnumMDControls { }
    public interface IGPToolCommandHelper { }
    public interface IMdArcInfoItemListCtrl { }
    public interface IMdAssignFieldAliasCtrl { }
    public interface IMdBooleanCtrl { }
    public interface IMdCalculatorCtrl { }
    public interface IMdCompositeCtrl { }
    public interface IMdControlSupport { }
    public interface IMdDatasetCtrl { }
    public interface IMdDateCtrl { }
    public interface IMdDoubleCtrl { }
    public interface IMdElementCtrl { }
    public interface IMdElementDialog { }
    public interface IMdElementDialogEvents { }
    public interface IMdElementDialogEvents_Event { }
    public delegate void IMdElementDialogEvents_OnApplyEventHandler();
    public delegate void IMdElementDialogEvents_OnCancelEventHandler();
    public delegate void IMdElementDialogEvents_OnOkEventHandler();
    public interface IMdElementEditor { }
    public interface IMdEnvSpatRefCtrl { }
    public interface IMdEnvelopeCtrl { }
    public interface IMdExtentCtrl { }
    public interface IMdFeatureClassCtrl { }
    public interface IMdFieldCtrl { }
    public interface IMdFieldListCtrl { }
    public interface IMdFieldMapCtrl { }
    public interface IMdFileCtrl { }
    public interface IMdInfoQueryCtrl { }
    public interface IMdLineSimplifyCtrl { }
    public interface IMdLinearUnitCtrl { }
    public interface IMdListCtrl { }
    public interface IMdLocatorStyleCtrl { }
    public interface IMdLongCtrl { }
    public interface IMdMDomainCtrl { }
    public interface IMdMultiCtrl { }
    public interface IMdPointCtrl { }
    public interface IMdRasterGDBEnvCompressionCtrl { }
    public interface IMdRasterGDBEnvPyramidCtrl { }
    public interface IMdRasterGDBEnvStatisticsCtrl { }
    public interface IMdRasterGDBEnvTileSizeCtrl { }
    public interface IMdSpatialReferenceCtrl { }
    public interface IMdStringCtrl { }
    public interface IMdTableCtrl { }
    public interface IMdWhereClauseCtrl { }
    public interface IMdXYDomainCtrl { }
    public interface IMdZDomainCtrl { }
    public interface MdArcInfoItemListCtrl { }
    public interface MdAssignFieldAliasCtrl { }
    public interface MdBooleanCtrl { }
    public interface MdCalculatorCtrl { }
    public interface MdCompositeCtrl { }
    public interface MdDatasetCtrl { }
    public interface MdDateCtrl { }
    public interface MdDefaultElementDialog { }
    public interface MdDoubleCtrl { }
    public interface MdEnvSpatRefCtrl { }
    public interface MdEnvelopeCtrl { }
    public interface MdExtentCtrl { }
    public interface MdFeatureClassCtrl { }
    public interface MdFieldCtrl { }
    public interface MdFieldListCtrl { }
    public interface MdFieldMapCtrl { }
    public interface MdFileCtrl { }
    public interface MdInfoQueryCtrl { }
    public interface MdLineSimplifyCtrl { }
    public interface MdLinearUnitCtrl { }
    public interface MdListCtrl { }
    public interface MdLocatorStyleCtrl { }
    public interface MdLongCtrl { }
    public interface MdMDomainCtrl { }
    public interface MdMultiCtrl { }
    public interface MdPointCtrl { }
    public interface MdRasterGDBEnvCompressionCtrl { }
    public interface MdRasterGDBEnvPyramidCtrl { }
    public interface MdRasterGDBEnvStatisticsCtrl { }
    public interface MdRasterGDBEnvTileSizeCtrl { }
    public interface MdSpatialReferenceCtrl { }
    public interface MdStringCtrl { }
    public interface MdTableCtrl { }
    public interface MdWhereClauseCtrl { }
    public interface MdXYDomainCtrl { }
    public interface MdZDomainCtrl { }
}
