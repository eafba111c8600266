/*
 * A DataSet with two typed tables, each built and added in the constructor. Each table overrides
 * NewRowFromBuilder, so rows made by NewRow or loaded from XML are of its own row class; this lets
 * the indexers and the NewXRow methods cast without failing. Each row class keeps its owning table
 * so its properties can reach the column objects directly. The typed getters cast the stored cell,
 * so a caller must check the matching IsXNull method before reading a value that may be missing.
 */
using System;
using System.Data;

namespace MiraTix
{
	/// <summary>
	/// The settings kept in LJCPSettings.xml, as a typed DataSet: table AppSettings holds the
	/// three search options, table SavedLocations one row per saved IP address.
	/// </summary>
	public class CPSettingsDS : DataSet
	{
		private AppSettingsDataTable tableAppSettings;
		private SavedLocationsDataTable tableSavedLocations;

		/// <summary>
		/// The table names set here, and the column names set in each table's constructor, are the
		/// names the DataSet uses when it is read from or written to XML. Renaming any of them
		/// stops existing settings files from loading into these tables.
		/// </summary>
		public CPSettingsDS()
		{
			this.DataSetName = "CPSettingsDS";
			this.tableAppSettings = new AppSettingsDataTable();
			this.Tables.Add(this.tableAppSettings);
			this.tableSavedLocations = new SavedLocationsDataTable();
			this.Tables.Add(this.tableSavedLocations);
		}

		public AppSettingsDataTable AppSettings
		{
			get { return this.tableAppSettings; }
		}

		public SavedLocationsDataTable SavedLocations
		{
			get { return this.tableSavedLocations; }
		}

		/// <summary>
		/// The search options. Each column allows DBNull, for a file that leaves an option out.
		/// </summary>
		public class AppSettingsDataTable : DataTable
		{
			private DataColumn columnSearchUDP;
			private DataColumn columnSearchUSB;
			private DataColumn columnSearchTCP;

			public AppSettingsDataTable() : base("AppSettings")
			{
				this.columnSearchUDP = new DataColumn("SearchUDP", typeof(bool));
				this.Columns.Add(this.columnSearchUDP);
				this.columnSearchUSB = new DataColumn("SearchUSB", typeof(bool));
				this.Columns.Add(this.columnSearchUSB);
				this.columnSearchTCP = new DataColumn("SearchTCP", typeof(bool));
				this.Columns.Add(this.columnSearchTCP);
			}

			internal DataColumn SearchUDPColumn
			{
				get { return this.columnSearchUDP; }
			}

			internal DataColumn SearchUSBColumn
			{
				get { return this.columnSearchUSB; }
			}

			internal DataColumn SearchTCPColumn
			{
				get { return this.columnSearchTCP; }
			}

			/// <summary>
			/// The index is a position in Rows, so a value out of range throws
			/// IndexOutOfRangeException; for example, index 0 on an empty table throws.
			/// </summary>
			public AppSettingsRow this[int index]
			{
				get { return (AppSettingsRow)this.Rows[index]; }
			}

			/// <summary>
			/// The returned row is detached and all three columns start as DBNull; it becomes part
			/// of the table only once AddAppSettingsRow is called.
			/// </summary>
			public AppSettingsRow NewAppSettingsRow()
			{
				return (AppSettingsRow)this.NewRow();
			}

			public void AddAppSettingsRow(AppSettingsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Makes every new row, including those ReadXml adds, an AppSettingsRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new AppSettingsRow(builder);
			}
		}

		public class AppSettingsRow : DataRow
		{
			private AppSettingsDataTable tableAppSettings;

			internal AppSettingsRow(DataRowBuilder rb) : base(rb)
			{
				// The table is cast once here so each property can reach its column without a
				// lookup by name. The cast holds for rows built by
				// AppSettingsDataTable.NewRowFromBuilder.
				this.tableAppSettings = (AppSettingsDataTable)this.Table;
			}

			public bool SearchUDP
			{
				// Unboxing a DBNull cell throws InvalidCastException, so call IsSearchUDPNull
				// first; SearchUSB and SearchTCP work the same way.
				get { return (bool)this[this.tableAppSettings.SearchUDPColumn]; }
				set { this[this.tableAppSettings.SearchUDPColumn] = value; }
			}

			public bool SearchUSB
			{
				get { return (bool)this[this.tableAppSettings.SearchUSBColumn]; }
				set { this[this.tableAppSettings.SearchUSBColumn] = value; }
			}

			public bool SearchTCP
			{
				get { return (bool)this[this.tableAppSettings.SearchTCPColumn]; }
				set { this[this.tableAppSettings.SearchTCPColumn] = value; }
			}

			public bool IsSearchUDPNull()
			{
				return this.IsNull(this.tableAppSettings.SearchUDPColumn);
			}

			public bool IsSearchUSBNull()
			{
				return this.IsNull(this.tableAppSettings.SearchUSBColumn);
			}

			public bool IsSearchTCPNull()
			{
				return this.IsNull(this.tableAppSettings.SearchTCPColumn);
			}
		}

		/// <summary>
		/// The saved IP addresses, one per row, as the text the user entered.
		/// </summary>
		public class SavedLocationsDataTable : DataTable
		{
			private DataColumn columnIPAddr;

			public SavedLocationsDataTable() : base("SavedLocations")
			{
				this.columnIPAddr = new DataColumn("IPAddr", typeof(string));
				this.Columns.Add(this.columnIPAddr);
			}

			internal DataColumn IPAddrColumn
			{
				get { return this.columnIPAddr; }
			}

			public SavedLocationsRow this[int index]
			{
				get { return (SavedLocationsRow)this.Rows[index]; }
			}

			public SavedLocationsRow NewSavedLocationsRow()
			{
				return (SavedLocationsRow)this.NewRow();
			}

			/// <summary>
			/// Duplicate addresses are accepted, since the IPAddr column has no unique constraint.
			/// </summary>
			public void AddSavedLocationsRow(SavedLocationsRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Makes every new row, including those ReadXml adds, a SavedLocationsRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SavedLocationsRow(builder);
			}
		}

		public class SavedLocationsRow : DataRow
		{
			private SavedLocationsDataTable tableSavedLocations;

			internal SavedLocationsRow(DataRowBuilder rb) : base(rb)
			{
				this.tableSavedLocations = (SavedLocationsDataTable)this.Table;
			}

			public string IPAddr
			{
				// Casting a DBNull cell to string throws InvalidCastException, so check
				// IsIPAddrNull first for rows that may have no address.
				get { return (string)this[this.tableSavedLocations.IPAddrColumn]; }
				set { this[this.tableSavedLocations.IPAddrColumn] = value; }
			}

			public bool IsIPAddrNull()
			{
				return this.IsNull(this.tableSavedLocations.IPAddrColumn);
			}
		}
	}
}
