/*
 * Describes one join between two tables: a name, the source table and item, and the target table
 * and item, which ToString renders as a single line.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.DataSourcesGDB;
using ESRI.ArcGIS.DataSourcesOleDB;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.GeoAnalyst;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.SystemUI;



namespace FRCCTool
{
	public struct JoinInfo 
	{
		public string Name;
		public string FromTable; 
		public string ToTable;
		public string FromItem;
		public string ToItem;

		/// <summary>
		/// The arguments are stored unchanged; nothing is checked for null or empty.
		/// </summary>
		public JoinInfo(string Name, string FromTable, string ToTable, string FromItem, string ToItem)
		{
			this.Name = Name; 
			this.FromTable = FromTable;
			this.ToTable = ToTable;
			this.FromItem = FromItem;
			this.ToItem = ToItem;
		}

		public override string ToString()
		{
			// Formats as Name:FromTable.FromItem->ToTable.ToItem.
			return string.Format("{0}:{1}.{2}->{3}.{4}", 
				Name, FromTable, FromItem, ToTable, ToItem);
		}
	}
}
