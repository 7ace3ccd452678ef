/*
 * Declares a COM-imported, read-only interface that reports file types by position: FileTypeCount
 * returns an int count alongside three getters, the extension indexer, the description and the
 * image path, that each take an int Index.
 */
using System;
using System.Runtime.InteropServices;

namespace ESRI.ArcGIS.Geoprocessing
{
	[ComImport, Guid("59742448-EB0E-4830-9742-D4FD721D1971"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFileSupport 
	{
		[System.Runtime.InteropServices.DispId(1610678272)]
		int FileTypeCount{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		/// <summary>
		/// IndexerName gives this indexer the metadata name FileTypeExtension instead of the
		/// default Item. C# callers write support[i], while other .NET languages see a property
		/// called FileTypeExtension.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1610678273)]
		[System.Runtime.CompilerServices.IndexerName("FileTypeExtension")]
		string this[int Index]{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get ;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string get_FileTypeDescription(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string get_FileTypeImagePath(int Index);
	}
}
