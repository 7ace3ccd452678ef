namespace ESRI.ArcGIS.CatalogUI
{
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   
   /// <summary>
   /// Interface IXmlQuery
   /// </summary>
   [ComImport]
   [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("B1C0A748-D6C7-4477-9C84-E83DA6F60617")]
   public interface IXmlQuery
   {
   
      /// <summary>
      /// Member BuildExpressions
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      void BuildExpressions();
      
      /// <summary>
      /// Member GetExpression
      /// </summary>
      /// <param name="index">[in] </param>
      /// <returns>The expression at index</returns>
      [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
      [return:MarshalAs(UnmanagedType.BStr)]
      string GetExpression([In] int index);
   }
}
