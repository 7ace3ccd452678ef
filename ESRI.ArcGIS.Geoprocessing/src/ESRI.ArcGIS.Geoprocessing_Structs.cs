/*
 * Declares a COM interop struct pairing an IUnknown reference with a 32-bit cookie.
 */
namespace ESRI.ArcGIS.Geoprocessing
{
using System.Runtime.InteropServices;

	[StructLayout(LayoutKind.Sequential,Pack=4)]
	public struct tagCONNECTDATA 
	{
		[MarshalAs(UnmanagedType.IUnknown)]
		public object pUnk;
		public uint dwCookie;
	}
}
