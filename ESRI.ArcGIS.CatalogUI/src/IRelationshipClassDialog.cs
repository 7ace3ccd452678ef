namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface IRelationshipClassDialog
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("2A4E2F8C-DAF1-11D2-9F52-00C04F6BC626")]
   public interface IRelationshipClassDialog
   {
   
      /// <summary>
      /// Member DoModalCreate
      /// </summary>
      /// <param name="pUnk">[in] powner</param>
      /// <param name="hParent">[in] </param>
      /// <returns>RelationshipClass</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geodatabase.IRelationshipClass DoModalCreate([In, MarshalAs(UnmanagedType.IUnknown)] object pUnk, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
   }
}
