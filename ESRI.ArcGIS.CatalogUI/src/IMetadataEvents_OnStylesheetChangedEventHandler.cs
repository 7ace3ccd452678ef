/*
 * Delegate matching OnStylesheetChanged, hidden from COM by ComVisible(false).
 */
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.CatalogUI
{
	[ComVisible(false)]
	public delegate void IMetadataEvents_OnStylesheetChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string Stylesheet);
}
