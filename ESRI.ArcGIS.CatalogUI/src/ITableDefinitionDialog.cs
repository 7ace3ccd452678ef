namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface ITableDefinitionDialog
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("5DBEDE6B-4CDE-11D2-AAD2-00C04FA33A15")]
   public interface ITableDefinitionDialog
   {
   
      /// <summary>
      /// Member DoModalCreateTable
      /// </summary>
      /// <param name="workspace">[in] </param>
      /// <param name="hParent">[in] </param>
      /// <returns>Table</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geodatabase.ITable DoModalCreateTable([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IFeatureWorkspace workspace, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
      
      /// <summary>
      /// Member DoModalCreateFeatureClass
      /// </summary>
      /// <param name="Parent">[in] </param>
      /// <param name="hParent">[in] </param>
      /// <returns>Feature Class</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geodatabase.IFeatureClass DoModalCreateFeatureClass([In, MarshalAs(UnmanagedType.IUnknown)] object Parent, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
   }
}
