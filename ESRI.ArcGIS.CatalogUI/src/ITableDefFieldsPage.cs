namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface ITableDefFieldsPage
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("B8EB61D1-6223-11D3-9FF0-00C04F6BC626")]
   public interface ITableDefFieldsPage
   {
   
      /// <summary>
      /// Member WizardNext
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void WizardNext();
      
      /// <summary>
      /// Member OnSetActive
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void OnSetActive();
   }
}
