namespace ESRI.ArcGIS.Geoprocessing {
	
	
	/// <summary>
	/// IGPMultiValue Interface
	///             <para>Provides methods to edit the items of a multi-value collection.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("F38C53BD-E600-463C-8440-00EB607F526F")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPMultiValue {
		/// <summary>
		/// Adds an item to the end of the multi-value collection.
		/// </summary>
		/// <param name="Value">The value to be added to the multi-value collection.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value);
		
		/// <summary>
		/// Inserts an item into the middle of the multi-value collection.
		/// </summary>
		/// <param name="Index">The position into which the item should be inserted.</param>
		/// <param name="Value">The value to be inserted into the multi-value collection.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Insert([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value);
		
		/// <summary>
		/// Removes the first occurrence of the specified value from the multi-value collection.
		/// </summary>
		/// <param name="Value">The value to be removed from the multi-value collection.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveValue([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value);
		
		/// <summary>
		/// Removes the item at the specified index from the multi-value collection.
		/// </summary>
		/// <param name="Index">The index of the item to be removed from the multi-value collection.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Remove([System.Runtime.InteropServices.In()] int Index);
		
		/// <summary>
		/// Replaces the value at the specified index with a new value.
		/// </summary>
		/// <param name="Index">The index of the GP value to be replaced.</param>
		/// <param name="Value">The new GP value.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Replace([System.Runtime.InteropServices.In()] int Index, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPValue Value);
	}
	
	/// <summary>
	/// IGPNumericDomain Interface
	///             <para>This interface allows you to set and get the high limit for a tools numeric domain.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("8314B3A2-0001-450B-A503-7B152D2A6E28")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPNumericDomain {
		/// <summary>
		/// The purpose of this method is to set the high limit and its inclusiveness.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetHighLimit([System.Runtime.InteropServices.In()] bool allowHighLimit, double HighLimit);
		
		/// <summary>
		/// The purpose of this method is to get the high limit and determine whether the limit is inclusive or exclusive.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		double GetHighLimit(out bool allowHighLimit);
	}
	
	/// <summary>
	/// IGPParameterEdit Interface
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("41EA73EE-8C7F-4EC8-BF00-1C5B11EF781D")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPParameterEdit {
		
		/// <summary>
		/// Establishes a dependency from another named parameter to
		///                this parameter.
		/// </summary>
		/// <param name="Name">String containing the name of the parameter upon
		///                which to establish a dependency
		///                relationship.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddDependency([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
	}
	
	/// <summary>
	/// IGPParseString Interface
	///             <para>This interface provides a way to parse strings into tokens.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("05BEBF04-93DB-4B17-97BD-B158792C6625")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPParseString {
		/// <summary>
		/// The purpose of this method is to initialize the object with the string to be parsed and the separator string.
		/// </summary>
		/// <param name="String">Text string to be parsed.</param>
		/// <param name="separator">Text string used to determine what tokens are inside the string.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Initialize([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string String, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string separator);
		
		/// <summary>
		/// The purpose of this method is to find the next token.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string NextToken();
		
		/// <summary>
		/// The purpose of this method is to find the next simple token.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string NextSimpleToken();
		
		/// <summary>
		/// The purpose of this method is to determine if next token is inside a quoted string.
		/// </summary>
		/// <returns>Returns true if the next token is quoted and returns false if the next token is not quoted.</returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsNextTokenQuoted();
		
		/// <summary>
		/// The purpose of this method is to check a character and return its quote and token state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
		string CheckToken([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inChar, out bool pInQuote, out bool pTokenDone);
	}
	
	/// <summary>
	/// IGPPoint Interface
	///             <para>Use this interface to set the x coordinate and the y coordinate of a point.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("A3CD267B-86A1-4ED6-A8DD-5AE09B84F00E")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPPoint {
		/// <summary>
		/// The purpose of this method is to set the x and y coordinates of a point.
		/// </summary>
		/// <param name="X">X coordinate (east-west axis).</param>
		/// <param name="Y">Y coordinate (north-south axis).</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetCoords([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y);
	}
	
	/// <summary>
	/// IGPPolygon Interface
	///             <para>Use this interface to get and add the points and coordinates of a polygon.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("3F78D6D8-0B9A-4677-AE55-84FF0519549D")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPPolygon {
		/// <summary>
		/// The purpose of this method is to get the point at the specified index location.
		/// </summary>
		/// <param name="Index">Index of the point to be retrieved.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IGPPoint GetPoint([System.Runtime.InteropServices.In()] int Index);
		
		/// <summary>
		/// The purpose of this method is to add a point to the end of a polygon.
		/// </summary>
		/// <param name="point">Point to be added to the end of a point array.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddPoint([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGPPoint point);
		
		/// <summary>
		/// The purpose of this method is to get the x and y coordinate of an existing polygon at the specified index.
		/// </summary>
		/// <param name="Index">Coordinate to be retrieved.</param>
		/// <param name="X">X coordinate.</param>
		/// <param name="Y">Y coordinate.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void GetCoords([System.Runtime.InteropServices.In()] int Index, out double X, out double Y);
		
		/// <summary>
		/// The purpose of this method is to add a new coordinate value to the end of an existing polygon.
		/// </summary>
		/// <param name="X">The lateral coordinate.</param>
		/// <param name="Y">The north-south coordinate.</param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddCoords([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y);
	}
	
	/// <summary>
	/// IGPRasterFormulated Interface
	///             <para>This interface allows a user to create a formulated raster from a distribution and build a DE
	///         Raster from it.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("B81BA228-6C79-4A69-BB30-BA35BCD9E710")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPRasterFormulated {
		/// <summary>
		/// The purpose of this method is to formulate the raster result object internally from the distribution type and value passed in.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Create([System.Runtime.InteropServices.In()] esriRasterDistributionEnum Type, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Value);
		
		/// <summary>
		/// The purpose of this method is to build a Raster DE dataset from parameters passed in and the raster value result object created in the Create method.
		/// 
		///                 <para>The purpose of this method is to build a Raster DE dataset from parameters passed in and the raster value result object created in the Create method.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ESRI.ArcGIS.DataSourcesRaster.IDERasterDataset MakeDERasterDataset([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName, [System.Runtime.InteropServices.In()] double CellSize, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geometry.IEnvelope Extent);
	}
	
	/// <summary>
	/// IGPSAGeoDataDomain Interface
	///             <para>Provides a spatial analyst tool the ability to validate grids, features or tables
	///         as input.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("C20FA807-C504-446C-8279-39A9170C8FFE")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPSAGeoDataDomain {
		/// <summary>
		/// The purpose of this method is to add data types to the geodata domain.
		/// 
		///                 <para>The purpose of this method is to add data types to the geodata domain.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddDataType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDataType Type);
		
		/// <summary>
		/// The purpose of this method is to remove data types from the geodata domain.
		/// 
		///                 <para>The purpose of this method is to remove data types from the geodata domain.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveDataType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDataType Type);
		
		/// <summary>
		/// The purpose of this method is to remove all data types from the geodata domain.
		/// 
		///                 <para>The purpose of this method is to remove all data types from the geodata domain.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearDataType();
		
		/// <summary>
		/// This indexed getter is declared as a plain method marked SpecialName because C# cannot
		/// declare a named property that takes an index argument. The interface is IUnknown-based,
		/// so calls bind by vtable slot in declaration order. Keep this entry between ClearDataType
		/// and AddFieldType; moving it shifts every later slot and sends calls to the wrong native
		/// method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName()]
		ESRI.ArcGIS.Geodatabase.esriFieldType get_FieldType([System.Runtime.InteropServices.In()] int Index);
		
		/// <summary>
		/// The purpose of this method is to add field types to the geodata domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddFieldType([System.Runtime.InteropServices.In()] ESRI.ArcGIS.Geodatabase.esriFieldType Type);
		
		/// <summary>
		/// The purpose of this method is to remove field types from the geodata domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveFieldType([System.Runtime.InteropServices.In()] ESRI.ArcGIS.Geodatabase.esriFieldType Type);
		
		/// <summary>
		/// The purpose of this method is to remove all field types from the geodata domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearFieldType();
		
		/// <summary>
		/// This is the same indexed-getter pattern as get_FieldType, kept as a SpecialName method.
		/// Its place between ClearFieldType and AddGeometryType fixes its vtable slot. Reordering,
		/// renaming to a C# property or removing it would misroute every member declared after it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.CompilerServices.SpecialName()]
		ESRI.ArcGIS.Geometry.esriGeometryType get_GeometryType([System.Runtime.InteropServices.In()] int Index);
		
		/// <summary>
		/// The purpose of this method is to add the geometry type to the geodata domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddGeometryType([System.Runtime.InteropServices.In()] ESRI.ArcGIS.Geometry.esriGeometryType Type);
		
		/// <summary>
		/// The purpose of this method is to remove geometry types from the geodata domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void RemoveGeometryType([System.Runtime.InteropServices.In()] ESRI.ArcGIS.Geometry.esriGeometryType Type);
		
		/// <summary>
		/// The purpose of this method is to remove all geometry types from the geodata domain.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void ClearGeometryType();
		
		/// <summary>
		/// The purpose of this method is to validate a data type.
		/// 
		///                 <para>The purpose of this method is to validate a data type.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool ValidateDataType([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPDataType Type);
		
		/// <summary>
		/// The purpose of this method is to validate a field type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool ValidateFieldType([System.Runtime.InteropServices.In()] ESRI.ArcGIS.Geodatabase.esriFieldType Type);
		
		/// <summary>
		/// The purpose of this method is to validate a geometry type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool ValidateGeometryType([System.Runtime.InteropServices.In()] ESRI.ArcGIS.Geometry.esriGeometryType Type);
		
		/// <summary>
		/// The purpose of this method is to apply the geodata domain to a given IDETable and return the list of valid fields.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ESRI.ArcGIS.esriSystem.IArray SelectFields([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IDETable pDETable);
		
		/// <summary>
		/// The purpose of this method is to apply the geodata domain to a given workspace path and return the list of valid datasets that belong to the workspace.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ESRI.ArcGIS.esriSystem.IArray SelectFromWorkspace([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string workspacepath);
		
		/// <summary>
		/// The purpose of this method is to apply the geodata domain to a given array and return the list of valid datasets contained within the array.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ESRI.ArcGIS.esriSystem.IArray SelectFromArray([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray DEGeoDatasets);
		
		/// <summary>
		/// The purpose of this method is to preset the domain to only accept raster data, optionally integer only and optionally formulated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetRasterData([System.Runtime.InteropServices.In()] bool integerOnly, [System.Runtime.InteropServices.In()] bool allowFormulated);
		
		/// <summary>
		/// The purpose of this method is to preset the IGPDomain to only accept feature classes.
		/// 
		///                 <para>The purpose of this method is to preset the IGPDomain to only accept feature classes.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetFeatureData();
		
		/// <summary>
		/// The purpose of this method is to preset the IGPDomain to only accept point feature classes.
		/// 
		///                 <para>The purpose of this method is to preset the IGPDomain to only accept point feature classes.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetPointFeatureData();
		
		/// <summary>
		/// The purpose of this method is to preset the IGPDomain to only accept line feature classes.
		/// 
		///                 <para>The purpose of this method is to preset the IGPDomain to only accept line feature classes.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetLineFeatureData();
		
		/// <summary>
		/// The purpose of this method is to set the numeric field types accepted by the domain, optionally integer only and optionally including the object ID.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void SetNumericFieldTypes([System.Runtime.InteropServices.In()] bool integerOnly, [System.Runtime.InteropServices.In()] bool allowOID);
	}
	
	/// <summary>
	/// IGPScriptTool Interface
	///             <para>The IGPScriptTool interface exposes the properties associated with running a
	///         script as a tool.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("03AE1E9C-9F57-44FF-87AD-1910ACD6B3CF")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPScriptTool {
		/// <summary>
		/// FileName property (read/write)
		///                <para>Property FileName as String</para>
		///                <para>Gets or sets the fully-qualified value of the script to run.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678272)]
		string FileName {
			// The getter comes before the setter because the native vtable lists the property get
			// slot first. The BStr return means the native string is copied into a managed string,
			// and the native string is freed by the marshaler.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter shares DispId 1610678272 with the getter. The next property's DispId is
			// two higher because get and put each take one slot. The value is marshaled as a BSTR,
			// and In marks it as caller-owned input that the callee does not hand back.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// ParameterInfo property (write-only)
		///                <para>Property ParameterInfo as IArray</para>
		///                <para>Sets the tool's parameters as an IArray of IGPParameter.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678274)]
		ESRI.ArcGIS.esriSystem.IArray ParameterInfo {
			// Only a setter is declared, so this property is write-only from managed code. It
			// still takes exactly one vtable slot here. Adding a getter would insert a slot and
			// misalign Environments and ShowCommandWindow. The array is passed as an interface
			// pointer, so the native side sees the same object, not a copy of its items.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// Environments property (read/write)
		///                <para>Property Environments as IArray</para>
		///                <para>Gets or sets the script tool's environments as an array.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678275)]
		ESRI.ArcGIS.esriSystem.IArray Environments {
			// The Environments DispId follows ParameterInfo's by one, not two, because
			// ParameterInfo has only a put slot. The getter returns the array as an interface
			// reference. Changes made through it act on whatever object the native tool returns.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
			// The setter passes the caller's array by interface. The tool may hold that same
			// object, so the caller should not assume later changes to the array stay private.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			set;
		}
		
		/// <summary>
		/// ShowCommandWindow property (read/write)
		///                <para>Property ShowCommandWindow as Boolean</para>
		///                <para>Gets or sets whether to show the command line window while the script is running.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678277)]
		bool ShowCommandWindow {
			// A bool with no MarshalAs uses the default interop conversion for this interface,
			// which is the Win32 BOOL form. Declaring a different marshaling here would change the
			// size and meaning of the value the native side writes.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter takes one slot directly after the getter. Together they close the
			// interface, so this is the last slot in IGPScriptTool's vtable.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
	}
	
	/// <summary>
	/// IGPTableView Interface
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("54B87A95-1BD1-42B6-ADDF-6DAB68BA8F56")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPTableView {
		/// <summary>
		/// The purpose of this method is to add an object ID value to the FID set.
		/// </summary>
		/// <param name="oid"/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void AddToFIDSet([System.Runtime.InteropServices.In()] int oid);
	}
	
	/// <summary>
	/// IGPTool Interface
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("252C58FD-4042-4628-A9D0-DE54C158BA55")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPTool {
		/// <summary>
		/// Name property (read/write)
		///                <para>Property Name as String</para>
		///                <para>The purpose of this property is to get this tool's name.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678272)]
		string Name {
			// Name is the first property of IGPTool and starts at DispId 1610678272. Every later
			// DispId in this interface steps by two per read/write property and by one per
			// read-only member or method. Inserting a member upstream breaks that sequence and the
			// vtable order together.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter shares Name's DispId. The summary speaks only of getting the name, but
			// the declaration exposes a put slot, and that slot must stay for the vtable to line
			// up.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// DisplayName property (read/write)
		///                <para>Property DisplayName as String</para>
		///                <para>The purpose of this property is to get this tool's display name.</para>
		///             </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678274)]
		string DisplayName {
			// DisplayName takes DispId 1610678274, two above Name, because Name has both get and
			// put. The getter is marshaled as BSTR, like the other string properties.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// This is the put slot for DisplayName. Removing it would shift Description and every
			// later member down one slot.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Description property (read/write)
		///                <para>Property Description as String</para>
		///                <para>The purpose of this property is to get this tool's description.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678276)]
		string Description {
			// Description sits at 1610678276, which keeps the step of two that follows from the
			// read/write properties before it.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter keeps Description read/write. Its position before ToolCategory is part of
			// the fixed slot order.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// ToolCategory property (read/write)
		///                <para>Property ToolCategory as String</para>
		///                <para>The purpose of this property is to get this tool's tool category.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678278)]
		string ToolCategory {
			// ToolCategory at 1610678278 is the last read/write string property before the
			// read-only block. The step of two holds through here.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// After this setter the DispIds step by one for Toolbox (1610678280) and ToolType
			// (1610678281), because those have only a get slot.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// Toolbox property (read-only)
		///                <para>Property Toolbox as IGPToolbox</para>
		///                <para>The purpose of this property is to return the parent toolbox object associated with this tool. </para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678280)]
		IGPToolbox Toolbox {
			// Toolbox is read-only and returns the parent toolbox as an interface. Only a get slot
			// is declared, so no managed code can assign it through this interface.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// ToolType property (read-only)
		///                <para>Property ToolType as esriGPToolType</para>
		///                <para>The purpose of this property is to get the tool's type.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678281)]
		esriGPToolType ToolType {
			// ToolType is read-only with a single get slot. The enum is returned by value, so no
			// MarshalAs is needed.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// The purpose of this method is to validate the tool, and determines if the tool can be used.
		/// 
		///                 <para>The purpose of this method is to validate the tool, and determines if the tool can be used.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsValid();
		
		/// <summary>
		/// The purpose of this method is to determine if the tool is licensed for the product.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsLicensedForProduct();
		
		/// <summary>
		/// The purpose of this method is to determine if the tool is licensed.
		/// 
		///                 <para>This method determines if the tool is licensed.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool IsLicensed();
		
		/// <summary>
		/// IsDeleted property (read-only)
		///                <para>Property IsDeleted as Boolean</para>
		///                <para>The purpose of this property is to determine if the tool has been deleted and is not accessible.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678285)]
		bool IsDeleted {
			// IsDeleted's DispId 1610678285 accounts for the methods IsValid, IsLicensedForProduct
			// and IsLicensed that come before it, one slot each. It is read-only, so the deleted
			// state can only be read here.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}
		
		/// <summary>
		/// The purpose of this method is to determine if the tool can be altered.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool CanAlter();
		
		/// <summary>
		/// The purpose of this method is to determine if the tool's source can be edited.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool CanEditSource();
		
		/// <summary>
		/// The value is returned as an IArray of IGPParameters.
		/// 
		///                 <para>The purpose of this property is to get the tool's parameters as an array.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678288)]
		ESRI.ArcGIS.esriSystem.IArray ParameterInfo {
			// This ParameterInfo is get-only on IGPTool. On IGPScriptTool the member of the same
			// name is set-only. They are separate interface slots, and one does not stand in for
			// the other.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// The purpose of this property is to return the UID of the associated dialog for editing the tool's parameters.
		///                 <para>The purpose of this property is to return the UID of the associated dialog for editing the tool's parameters.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678289)]
		ESRI.ArcGIS.esriSystem.UID DialogCLSID {
			// DialogCLSID returns a UID object by interface and is read-only. Callers get the
			// object the tool returns, not a value copy.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
			get;
		}
		
		/// <summary>
		/// The purpose of this method is to store the current state of the tool.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Store();
		
		/// <summary>
		/// The purpose of this method is to perform tool parameter validation, returning the validation messages.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		ESRI.ArcGIS.Geodatabase.IGPMessages Validate([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [System.Runtime.InteropServices.In()] bool updateValues, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGPEnvironmentManager pEnvMgr);
		
		/// <summary>
		/// The purpose of this method is to execute the tool with the given parameter values, reporting status through the messages object.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		void Execute([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.IArray paramvalues, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.esriSystem.ITrackCancel trackcancel, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGPEnvironmentManager pEnvMgr, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ESRI.ArcGIS.Geodatabase.IGPMessages messages);
		
		/// <summary>
		/// The purpose of this method is to open the tool's associated custom user interface dialog.
		/// 
		///                 <para>The purpose of this method is to open the tool's associated custom user interface dialog.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool EditProperties([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("ESRI.ArcGIS.esriSystem.OLE_HANDLE")] int hParent, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGPEnvironmentManager GPEnvMgr);
		
		/// <summary>
		/// The purpose of this method is to retrieve the renderer for the given parameter.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
		object GetRenderer([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IGPParameter pParam);
		
		/// <summary>
		/// PathName property (read-only)
		///                <para>Property PathName as String</para>
		///                <para>The purpose of this property is to get the tool's path location.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678295)]
		string PathName {
			// PathName is read-only at 1610678295. The jump from DialogCLSID's 1610678289 covers
			// the six methods Store, Validate, Execute, EditProperties and GetRenderer declared
			// between them, plus the interface's own numbering. Those methods must stay in this
			// order.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// RelativePaths property (read/write)
		///                <para>Property RelativePaths as Boolean</para>
		///                <para>The purpose of this property is to use relative paths.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678296)]
		bool RelativePaths {
			// RelativePaths is a read/write bool using default interop bool conversion. The getter
			// comes first as the vtable expects.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// The setter shares RelativePaths' DispId. HelpFile's DispId is two higher because
			// this property has both slots.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
		
		/// <summary>
		/// HelpFile property (read/write)
		///                <para>Property HelpFile as String</para>
		///                <para>The purpose of this property is to store the tool help file.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678298)]
		string HelpFile {
			// HelpFile at 1610678298 returns the stored help file string as a BSTR.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter passes the string as an In BSTR. Ownership of the managed value stays
			// with the caller.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}
		
		/// <summary>
		/// HelpContext property (read/write)
		///                <para>Property HelpContext as Long</para>
		///                <para>The purpose of this property is to get the help context topicID from the tool's help file.</para>
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1610678300)]
		int HelpContext {
			// HelpContext at 1610678300 is a 32-bit int, which matches the Long type the summary
			// names for the native side.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// This setter is the final slot of IGPTool. Members added after it would append slots
			// without disturbing the existing layout, but members inserted anywhere earlier would
			// not.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In()]
			set;
		}
	}
	
	/// <summary>
	/// IGPToolEdit Interface
	///             <para>This interface determines if a tool can be copied and copies a tool.</para>
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("338E5B19-9464-4CE4-A35B-F73184C1926F")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGPToolEdit {
		/// <summary>
		/// Determine if a tool can be copied.
		/// 
		///                 <para>This method determines if a tool can be copied.</para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		bool CanCopy();
		
		/// <summary>
		/// Copy the called tool to the given destination.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
		IGPTool Copy([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object destination);
	}
}
