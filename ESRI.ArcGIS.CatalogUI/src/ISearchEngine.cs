namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface ISearchEngine
   /// </summary>
   [ComImport]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [Guid("D18306A2-9D3C-11D3-A6CB-0008C7D3AE50")]
   public interface ISearchEngine
   {
   
      /// <summary>
      /// Member ExecuteAsynchronous
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void ExecuteAsynchronous();
      
      /// <summary>
      /// Member Stop
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void Stop();
   }
   
   /// <summary>
   /// Interface ISearchEngineEvents
   /// </summary>
   [ComImport]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [Guid("D18306A3-9D3C-11D3-A6CB-0008C7D3AE50")]
   public interface ISearchEngineEvents
   {
      /// <summary>
      /// Member ObjectFound
      /// </summary>
      /// <param name="anObject">[in] </param>
      /// <param name="Location">[in] </param>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void ObjectFound([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxObject anObject, [In, MarshalAs(UnmanagedType.BStr)] string Location);
      
      /// <summary>
      /// Member SearchFinished
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void SearchFinished();
      
      /// <summary>
      /// Member SearchFailed
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void SearchFailed();
      
      /// <summary>
      /// Member SearchCanceled
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void SearchCanceled();
      
      /// <summary>
      /// Member SearchLocationChanged
      /// </summary>
      /// <param name="Location">[in] </param>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void SearchLocationChanged([In, MarshalAs(UnmanagedType.BStr)] string Location);
   }
   
   /// <summary>
   /// Delegate ISearchEngineEvents_ObjectFoundEventHandler
   /// </summary>
   /// <param name="anObject">[in] </param>
   /// <param name="Location">[in] </param>
   [ComVisible(false)]
   public delegate void ISearchEngineEvents_ObjectFoundEventHandler([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Catalog.IGxObject anObject, [In, MarshalAs(UnmanagedType.BStr)] string Location);
   
   /// <summary>
   /// Delegate ISearchEngineEvents_SearchFinishedEventHandler
   /// </summary>
   [ComVisible(false)]
   public delegate void ISearchEngineEvents_SearchFinishedEventHandler();
   
   /// <summary>
   /// Delegate ISearchEngineEvents_SearchFailedEventHandler
   /// </summary>
   [ComVisible(false)]
   public delegate void ISearchEngineEvents_SearchFailedEventHandler();
   
   /// <summary>
   /// Delegate ISearchEngineEvents_SearchCanceledEventHandler
   /// </summary>
   [ComVisible(false)]
   public delegate void ISearchEngineEvents_SearchCanceledEventHandler();
   
   /// <summary>
   /// Delegate ISearchEngineEvents_SearchLocationChangedEventHandler
   /// </summary>
   /// <param name="Location">[in] </param>
   [ComVisible(false)]
   public delegate void ISearchEngineEvents_SearchLocationChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Location);
}
