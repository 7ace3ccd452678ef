/*
 * Declares a COM-imported interface over an ordered list of field entries. Each entry carries a
 * stored field index, a field name, a new name, a visible flag, a naming-error flag and an
 * esriGPFieldInfoSplitRule. Initialize takes a table and a workspace, Merge takes another table,
 * and AddField, RemoveField and RemoveAll change the list. Each Get and Set pair reads or
 * overwrites one of these attributes for the entry at an int Index. The three Find methods each
 * return an int for a lookup by original name, new name or stored field index.
 */
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;


namespace ESRI.ArcGIS.Geoprocessing
{
	/// <summary>
	/// The member order is fixed by the COM vtable, so inserting or reordering members here would
	/// misroute every call after the change.
	/// </summary>
	[ComImport, Guid("B4893C59-ECE5-4B2D-AB4A-540ABC813789"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IGPFieldInfo 
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Initialize(IDETable Table, IDEWorkspace Workspace);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Merge(IDETable Table);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveAll();
		/// <summary>
		/// fieldIndex is a value stored in the entry and is separate from the list position Index
		/// that the getters and setters take. GetFieldIndex and SetFieldIndex read and write it,
		/// and FindFieldByIndex searches on it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddField(int fieldIndex, string fieldName, string newFieldName, bool Visible, esriGPFieldInfoSplitRule split);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetFieldName(int Index);
		/// <summary>
		/// Two different ints meet here: Index picks the entry in the list, and the returned int is
		/// the fieldIndex stored in that entry.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int GetFieldIndex(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetNamingError(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		string GetNewName(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		esriGPFieldInfoSplitRule GetSplitRule(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool GetVisible(int Index);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetFieldName(int Index, string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetFieldIndex(int Index, int fieldIndex);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetNamingError(int Index, bool error);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetNewName(int Index, string Name);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetSplitRule(int Index, esriGPFieldInfoSplitRule split);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetVisible(int Index, bool Visible);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveField(int Index);
		/// <summary>
		/// Lookup is split into three methods by key, so an entry can be searched by its name, by
		/// its new name or by its stored fieldIndex. Each search returns an int rather than the
		/// entry itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindFieldByName(string fieldName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindFieldByNewName(string fieldName);
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		int FindFieldByIndex(int fieldIndex);
	}
}
