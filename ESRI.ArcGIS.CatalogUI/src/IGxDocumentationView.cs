/*
 * Declares a COM interface with three parameterless commands on a documentation view: Edit,
 * EditProperties and Synchronize.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComImport]
	[Guid("DA1862EB-95F8-11D2-AF67-080009EC734B")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGxDocumentationView
	{
		void Edit();

		void EditProperties();

		void Synchronize();
	}
}
