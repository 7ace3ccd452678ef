/*
 * Declares the COM description of a value table's columns. Each added data type carries a display
 * name, a width and a control class ID, and the per-index getters read these back.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[Guid("2FA954BA-3399-4C5F-9202-9EE91C54B764")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPValueTableType
	{
        /// <summary>
        /// SpecialName get_ methods stand in for indexed property getters, which C# cannot declare
        /// by name, so the Index argument picks the column.
        /// </summary>
        [SpecialName]
        int get_Width([In] int Index);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DisplayName([In] int Index);

        void AddDataType([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDataType pDataType, [In, MarshalAs(UnmanagedType.BStr)] String DisplayName, [In] int Width, [In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.UID CLSID);
        void RemoveDataType([In] int Index);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        ESRI.ArcGIS.esriSystem.UID get_ControlCLSID([In] int Index); 
	}
}
