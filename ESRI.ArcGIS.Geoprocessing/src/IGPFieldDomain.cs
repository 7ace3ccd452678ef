/*
 * Declares a COM-imported interface whose calls go straight to the COM object behind the
 * reference; no managed code runs for these members. It adds and deletes esriFieldType entries and
 * builds an IArray from an IGPValue through MakeList. It also keeps two name lists, key fields and
 * exclude fields, each changed by name and read or removed by int position.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;


namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// Keep the members in this order, because a ComImport interface binds each member to the COM
	/// vtable by its declared position, so moving, adding or removing one sends every later call to
	/// the wrong slot.
	/// </summary>
	[ComImport, Guid("638026F2-F9C4-4A39-A6C6-6932A0D51FE3"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFieldDomain 
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddType(esriFieldType Type);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void DeleteType(esriFieldType Type);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		IArray MakeList(IGPValue pValue);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetIndexFilter(bool filter, bool Type);
		/// <summary>
		/// This reads by the same int position that RemoveKeyField takes, and the interface has no
		/// count member, so callers must keep track of how many names they have added.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string get_KeyField(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddKeyField(string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveKeyField(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string get_ExcludeField(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddExcludeField(string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveExcludeField(int Index);
	}
}
