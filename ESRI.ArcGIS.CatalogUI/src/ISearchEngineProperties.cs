namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface ISearchEngineProperties
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("B46F085C-DB78-4862-A391-FCFDC92C62CB")]
   public interface ISearchEngineProperties
   {
   
      /// <summary>
      /// Member Edit
      /// </summary>
      /// <param name="parentHWnd">[in] </param>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void Edit([In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int parentHWnd);
      
      /// <summary>
      /// Member Load
      /// </summary>
      /// <param name="pPropertySet">[in] </param>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void Load([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IPropertySet pPropertySet);
      
      /// <summary>
      /// Member Save
      /// </summary>
      /// <param name="pPropertySet">[in] </param>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void Save([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IPropertySet pPropertySet);
   }
}
