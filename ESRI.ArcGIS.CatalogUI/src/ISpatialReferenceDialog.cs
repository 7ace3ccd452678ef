namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface ISpatialReferenceDialog
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("16688540-54C4-11D2-AAD3-00C04FA33A15")]
   public interface ISpatialReferenceDialog
   {
   
      /// <summary>
      /// Member DoModalCreate
      /// </summary>
      /// <param name="hasXY">[in] </param>
      /// <param name="hasZ">[in] </param>
      /// <param name="hasM">[in] </param>
      /// <param name="hParent">[in] </param>
      /// <returns>ISpatialReference</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geometry.ISpatialReference DoModalCreate([In] bool hasXY, [In] bool hasZ, [In] bool hasM, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
      
      /// <summary>
      /// Member DoModalEdit
      /// </summary>
      /// <param name="inputSpatialReference">[in] </param>
      /// <param name="hasXY">[in] </param>
      /// <param name="hasZ">[in] </param>
      /// <param name="hasM">[in] </param>
      /// <param name="coordPageReadOnly">[in] </param>
      /// <param name="domainPageReadOnly">[in] </param>
      /// <param name="hParent">[in] </param>
      /// <returns>ISpatialReference</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geometry.ISpatialReference DoModalEdit([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geometry.ISpatialReference inputSpatialReference, [In] bool hasXY, [In] bool hasZ, [In] bool hasM, [In] bool coordPageReadOnly, [In] bool domainPageReadOnly, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
   }
   
   /// <summary>
   /// Interface ISpatialReferenceDialog2
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("B088F162-CDD1-11D3-A097-00C04F6BDF0E")]
   public interface ISpatialReferenceDialog2
   {
   
      /// <summary>
      /// Member DoModalCreate
      /// </summary>
      /// <param name="hasXY">[in] </param>
      /// <param name="hasZ">[in] </param>
      /// <param name="hasM">[in] </param>
      /// <param name="hParent">[in] </param>
      /// <returns>ISpatialReference</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geometry.ISpatialReference DoModalCreate([In] bool hasXY, [In] bool hasZ, [In] bool hasM, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
      
      /// <summary>
      /// Member DoModalEdit
      /// </summary>
      /// <param name="inputSpatialReference">[in] </param>
      /// <param name="hasXY">[in] </param>
      /// <param name="hasZ">[in] </param>
      /// <param name="hasM">[in] </param>
      /// <param name="coordPageReadOnly">[in] </param>
      /// <param name="xyDomainPageReadOnly">[in] </param>
      /// <param name="mDomainPageReadOnly">[in] </param>
      /// <param name="zDomainPageReadOnly">[in] </param>
      /// <param name="hParent">[in] </param>
      /// <returns>ISpatialReference</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Interface)]
      ESRI.ArcGIS.Geometry.ISpatialReference DoModalEdit([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Geometry.ISpatialReference inputSpatialReference, [In] bool hasXY, [In] bool hasZ, [In] bool hasM, [In] bool coordPageReadOnly, [In] bool xyDomainPageReadOnly, [In] bool mDomainPageReadOnly, [In] bool zDomainPageReadOnly, [In, ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent);
   }
}
