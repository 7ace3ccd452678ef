/*
 * Wraps a native COM property page so managed code can create it with new and drive it through two
 * groups of page interfaces: IPropertyPage and IPropertyPageContext, which work with window
 * handles and native rectangles, and IComPropertyPage and IComPropertyPage2, which work with sets
 * and OLE handles. No member has a managed body; each extern InternalCall stub is forwarded by the
 * runtime to the native object, and a failing HRESULT surfaces as a managed exception rather than
 * a return code. Several names appear on more than one interface, so some are public and others
 * explicit, and which one runs depends on the static type of the reference used.
 */
namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   

   /// <summary>
   /// FCanCreate together with this Guid lets new MapServerObjectPropPageClass() create the native
   /// coclass. ClassInterfaceType.None exposes no class interface, so COM callers see only the
   /// interfaces listed on the class.
   /// </summary>
   [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0D0281C4-CB32-432E-ADB1-58978969B1FC")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComImport]
   public class MapServerObjectPropPageClass : ESRI.ArcGIS.CatalogUI.MapServerObjectPropPage, ESRI.ArcGIS.Framework.IPropertyPage, ESRI.ArcGIS.Framework.IPropertyPageContext, ESRI.ArcGIS.Framework.IComPropertyPage, ESRI.ArcGIS.Framework.IComPropertyPage2
   {
      #region ESRI.ArcGIS.Framework.IPropertyPage Members
      /// <summary>
      /// Takes the IPropertyPage-style site; the IComPropertyPage group receives its site through
      /// set_PageSite or the write-only PageSite property instead.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void SetPageSite([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Framework.IPropertyPageSite pPageSite);
               
      /// <summary>
      /// Both structures are passed by reference to native code, and bModal is an int flag, so pass
      /// 0 or nonzero rather than a bool. This overload sits beside the parameterless Activate, and
      /// the argument list decides which one is called.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Activate([In, ComAliasName("ESRI.ArcGIS.Framework.wireHWND")] ref ESRI.ArcGIS.Framework._RemotableHandle hWndParent, [In] ref ESRI.ArcGIS.Display.tagRECT pRect, [In] int bModal);
               
      /// <summary>
      /// On a class-typed reference, Deactivate() resolves to this IPropertyPage member. The
      /// IComPropertyPage and IComPropertyPage2 versions are explicit and need a cast to that
      /// interface.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Deactivate();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void GetPageInfo(out ESRI.ArcGIS.Framework.tagPROPPAGEINFO pPageInfo);
               
      /// <summary>
      /// cObjects is the number of objects, and ppUnk is marshalled by reference as an IUnknown.
      /// The ISet overload further down is the one that takes a set instead.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void SetObjects([In] uint cObjects, [In, MarshalAs(UnmanagedType.IUnknown)] ref object ppUnk);
               
      /// <summary>
      /// nCmdShow is an unsigned show-command value passed straight through; the IComPropertyPage
      /// group uses the parameterless Show and Hide instead.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Show([In] uint nCmdShow);
               
      /// <summary>
      /// The rectangle is passed by reference as a native tagRECT, the same structure type Activate
      /// takes.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Move([In] ref ESRI.ArcGIS.Display.tagRECT pRect);
               
      /// <summary>
      /// Returns nothing, so a caller who needs the dirty state as a bool reads the explicit
      /// property instead, e.g. ((IComPropertyPage2)page).IsPageDirty.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void IsPageDirty();
               
      /// <summary>
      /// This public Apply belongs to IPropertyPage; the Apply members of IComPropertyPage and
      /// IComPropertyPage2 are explicit and are reached only through a cast.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Apply();
               
      /// <summary>
      /// pszHelpDir is marshalled as LPWStr, a null-terminated UTF-16 pointer, unlike the BSTR
      /// strings that the other members use.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Help([In, MarshalAs(UnmanagedType.LPWStr)] string pszHelpDir);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void TranslateAccelerator([In] ref ESRI.ArcGIS.Framework.tagMSG pMsg);
               
      #endregion
      
      
      #region ESRI.ArcGIS.Framework.IPropertyPageContext Members
      /// <summary>
      /// Plain-method form of the priority accessor; set_Priority below writes it, and
      /// IComPropertyPage2 exposes the same value as an explicit Priority property.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern int get_Priority();
               
      #endregion
      
      
      #region ESRI.ArcGIS.Framework.IPropertyPageContext Members
      /// <summary>
      /// The argument is marshalled as a VARIANT. If the argument's static type is ISet, C# picks
      /// the more specific Applies(ISet) overload, so cast to object to reach this one.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern bool Applies([In, MarshalAs(UnmanagedType.Struct)] object unkArray);
               
      /// <summary>
      /// Both the kind and the result travel as VARIANTs, so the returned object's runtime type
      /// depends on what the native page produces.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.Struct)]
      public virtual extern object CreateCompatibleObject([In, MarshalAs(UnmanagedType.Struct)] object kind);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void QueryObject([In, MarshalAs(UnmanagedType.Struct)] object theObject);
               
      #endregion
      
      #region ESRI.ArcGIS.Framework.IPropertyPageContext Members
      /// <summary>
      /// controlID selects the control whose help file name comes back as a BSTR; GetHelpId below
      /// takes the same ID and returns the matching number.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.BStr)]
      public virtual extern string GetHelpFile([In] int controlID);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern int GetHelpId([In] int controlID);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Cancel();
               
      #endregion
      
      #region ESRI.ArcGIS.Framework.IComPropertyPage Members
      /// <summary>
      /// Title is reachable here through set_ and get_ methods; the property form exists only
      /// through an IComPropertyPage2 cast.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void set_Title([In, MarshalAs(UnmanagedType.BStr)] string Title);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.BStr)]
      public virtual extern string get_Title();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void set_Priority([In] int Priority);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern int get_Width();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern int get_Height();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void set_PageSite([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.Framework.IComPropertyPageSite value);
               
      /// <summary>
      /// This property is explicit and read-only, so reach it as
      /// ((IComPropertyPage)page).IsPageDirty; the class-level IsPageDirty() returns nothing.
      /// </summary>
      extern bool ESRI.ArcGIS.Framework.IComPropertyPage.IsPageDirty { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.BStr)]
      public virtual extern string get_HelpFile();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern int get_HelpContextID([In] int controlID);
               
      #endregion
      
      #region ESRI.ArcGIS.Framework.IComPropertyPage Members
      /// <summary>
      /// Returns the page window as an OLE_HANDLE integer rather than taking a parent handle and
      /// rectangle the way the IPropertyPage overload does.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
      public virtual extern int Activate();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage.Deactivate();
               
      /// <summary>
      /// Set-based counterpart of the VARIANT Applies above, and the overload chosen whenever the
      /// argument is statically typed as ISet.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern bool Applies([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ISet objects);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void SetObjects([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ISet objects);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Show();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern void Hide();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage.Apply();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage.Cancel();
               
      #endregion
      
      #region ESRI.ArcGIS.Framework.IComPropertyPage2 Members
      
      /// <summary>
      /// Every IComPropertyPage2 member is explicit, so a class-typed reference never sees any of
      /// them; cast to IComPropertyPage2 first. Title is marshalled as a BSTR in both directions.
      /// </summary>
      extern string ESRI.ArcGIS.Framework.IComPropertyPage2.Title {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         [return:MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }
      
      extern int ESRI.ArcGIS.Framework.IComPropertyPage2.Priority {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         [param: In]
         set;
      }
      
      extern int ESRI.ArcGIS.Framework.IComPropertyPage2.Width {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         get;
      }
      
      extern int ESRI.ArcGIS.Framework.IComPropertyPage2.Height {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         get;
      }
      
      /// <summary>
      /// This property is write-only: it has no getter, so the site cannot be read back through
      /// this interface.
      /// </summary>
      extern ESRI.ArcGIS.Framework.IComPropertyPageSite ESRI.ArcGIS.Framework.IComPropertyPage2.PageSite {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         [param: In]
         [param: MarshalAs(UnmanagedType.Interface)]
         set;
      }
      
      extern bool ESRI.ArcGIS.Framework.IComPropertyPage2.IsPageDirty {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         get;
      }
      
      extern string ESRI.ArcGIS.Framework.IComPropertyPage2.HelpFile {
         [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
         [return:MarshalAs(UnmanagedType.BStr)]
         get;
      }
      
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern int ESRI.ArcGIS.Framework.IComPropertyPage2.get_HelpContextID([In] int controlID);
               
      /// <summary>
      /// Returns the same OLE_HANDLE type as the public parameterless Activate; which native entry
      /// runs depends on the interface type of the reference.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:ComAliasName("ESRI.ArcGIS.esriSystem.OLE_HANDLE")]
      extern int ESRI.ArcGIS.Framework.IComPropertyPage2.Activate();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage2.Deactivate();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern bool ESRI.ArcGIS.Framework.IComPropertyPage2.Applies([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ISet objects);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage2.SetObjects([In, MarshalAs(UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ISet objects);
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage2.Show();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage2.Hide();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage2.Apply();
               
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      extern void ESRI.ArcGIS.Framework.IComPropertyPage2.Cancel();
               
      #endregion
      
      #region Miscellaneous Members
      /// <summary>
      /// Public and outside the page-interface regions, so it can be called on a class-typed
      /// reference directly; the native answer comes back as a bool.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      public virtual extern bool QueryCancel();
      #endregion
   }
}
