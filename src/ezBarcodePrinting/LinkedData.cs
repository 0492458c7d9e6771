/*
 * Describes one external data source and loads it into linkedDataTable on demand. The description
 * holds the type, file, table, server, header flag and query, and it round-trips through an "LD"
 * element. Reading numberofRows calls loadData until a load succeeds. loadData picks a reader by
 * type: a delimited-file parse, an XML DataSet, or a query run over OLE DB or ODBC through
 * genericConnection and genericDataAdapter. It then tells the owning LinkedDataSet, which raises
 * dataChanged with this link's id. The bluePrint setter clears dataLoaded, so a newly read
 * description is fetched again on its next use.
 */
using System.Xml;

using System.Data;

using System.Data.SqlClient;

using System.Data.OleDb;
using System.Data.Odbc;
using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class LinkedData : Iblueprint
	{
		public enum ExternalDataTypes
		{
			None,
			Embedded,
			Access,
			CSV,
			Excel,
			ezBarcodeFile,
			ODBC_DSN,
			ODBC_FileDSN,
			SQLServer,
			Oracle,
			Text
		}

		public const int NumberofStandardVersionDataTypes = 6;
		public bool ErrorLinkingExternalData_UserCanceledRequest_FormClose;
		//Used to pass form close flags when canceling query form
		public DataTable linkedDataTable;

		public const string midaDexDateFileType = "xml";
		public const int NumberofProVersionExternalDataTypes = 10;

		internal string externalDataFileSpec;
		internal string externalDataTableName;
		internal string externalServerName;
		internal string friendlyName;
		internal bool externalDataHasHeader;
		internal LinkedDataSet owner;
		internal ExternalDataTypes externalDataType;
		internal bool dataLoaded;
		internal DataSet dataSet;
		internal const string LinkedDataNodeName = "LD";
		internal string linkedDataId;
		internal bool isUpdating;
		internal string queryText;
		public virtual XmlNode this[XmlNode parentNode, bool includingSubComponents] {
			get {
				XmlElement node = parentNode.OwnerDocument.CreateElement(NodeName);
				node.SetAttribute("id", linkedDataId);
				node.SetAttribute("name", friendlyName);
				node.SetAttribute("type", ExternalDataTypeName);
				node.SetAttribute("file", externalDataFileSpec);
				node.SetAttribute("table", externalDataTableName);
				node.SetAttribute("server", externalServerName);
				node.SetAttribute("header", XmlConvert.ToString(externalDataHasHeader));
				node.SetAttribute("query", queryText);
				if (externalDataType == ExternalDataTypes.Embedded)
					node.InnerXml = dataSet.GetXml();
				return parentNode.AppendChild(node);
			}
		}

		public XmlNode bluePrint {
			set {
				linkedDataId = value.Attributes["id"].Value;
				friendlyName = value.Attributes["name"].Value;
				// The type is stored by enum name, as ExternalDataTypeName writes it. A name that
				// isn't in ExternalDataTypes makes Enum.Parse throw ArgumentException.
				externalDataType = (ExternalDataTypes)System.Enum.Parse(typeof(ExternalDataTypes), value.Attributes["type"].Value);
				externalDataFileSpec = value.Attributes["file"].Value;
				externalDataTableName = value.Attributes["table"].Value;
				externalServerName = value.Attributes["server"].Value;
				externalDataHasHeader = XmlConvert.ToBoolean(value.Attributes["header"].Value);
				queryText = value.Attributes["query"].Value;
				// Resetting the flag means the next numberofRows call loads the data again, for
				// every type including Embedded.
				dataLoaded = false;
				if (externalDataType == ExternalDataTypes.Embedded)
				{
					dataSet = new DataSet();
					dataSet.ReadXml(new XmlNodeReader(value.FirstChild));
				}
			}
		}

		public string ExternalDataFileSpec {
			get { return externalDataFileSpec; }
		}

		public bool ExternalDataHasHeader {
			get { return externalDataHasHeader; }
		}

		public string ExternalDataTableName {
			get { return externalDataTableName; }
		}

		public ExternalDataTypes ExternalDataType {
			get { return externalDataType; }
		}

		public string ExternalDataTypeName {
			get { return externalDataType.ToString(); }
		}

		public string ExternalServerName {
			get { return externalServerName; }
		}

		public string FriendlyName {
			get { return friendlyName; }
		}

		public string LinkedDataID {
			get { return linkedDataId; }
		}

		public string NodeName {
			get { return LinkedDataNodeName; }
		}

		/// <summary>
		/// Loads the data the first time it is asked for.
		/// </summary>
		public int numberofRows {
			get {
				if (!dataLoaded)
					loadData();
				return linkedDataTable.Rows.Count;
			}
		}

		public LinkedDataSet setOwner {
			set { owner = value; }
		}

		public bool updating {
			get { return isUpdating; }
		}

		internal void loadData()
		{
			// isUpdating is true only while a load runs. The finally block clears it even when a
			// reader throws.
			isUpdating = true;
			try
			{
				switch (externalDataType)
				{
					case ExternalDataTypes.None:
						// None gives a table with no columns, so numberofRows reports 0.
						linkedDataTable = new DataTable();
						break;
					case ExternalDataTypes.Embedded:
						linkedDataTable = dataSet.Tables[0];
						break;
					case ExternalDataTypes.CSV:
						linkedDataTable = readDelimited(",");
						break;
					case ExternalDataTypes.Text:
						linkedDataTable = readDelimited("\t");
						break;
					case ExternalDataTypes.ezBarcodeFile:
						dataSet = new DataSet();
						dataSet.ReadXml(externalDataFileSpec);
						// With no table name, the first table in the file is used.
						linkedDataTable = string.IsNullOrEmpty(externalDataTableName) ? dataSet.Tables[0] : dataSet.Tables[externalDataTableName];
						break;
					case ExternalDataTypes.ODBC_DSN:
						// Both ODBC types go through OdbcConnection. A DSN takes its name from the
						// server field, and a file DSN takes its path from the file field.
						linkedDataTable = query(new genericConnection(false, "DSN=" + externalServerName));
						break;
					case ExternalDataTypes.ODBC_FileDSN:
						linkedDataTable = query(new genericConnection(false, "FILEDSN=" + externalDataFileSpec));
						break;
					case ExternalDataTypes.Access:
						linkedDataTable = query(new genericConnection(true, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + externalDataFileSpec));
						break;
					case ExternalDataTypes.Excel:
						// HDR follows externalDataHasHeader, so the driver takes column names from
						// the first sheet row only when the link says it has a header.
						linkedDataTable = query(new genericConnection(true, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + externalDataFileSpec + ";Extended Properties=\"Excel 8.0;HDR=" + (externalDataHasHeader ? "Yes" : "No") + "\""));
						break;
					case ExternalDataTypes.SQLServer:
						// For SQL Server the file field holds the catalog name, while the server
						// field names the instance.
						linkedDataTable = query(new genericConnection(true, "Provider=SQLOLEDB;Data Source=" + externalServerName + ";Initial Catalog=" + externalDataFileSpec + ";Integrated Security=SSPI"));
						break;
					case ExternalDataTypes.Oracle:
						linkedDataTable = query(new genericConnection(true, "Provider=OraOLEDB.Oracle;Data Source=" + externalServerName + ";OSAuthent=1"));
						break;
				}
				// dataLoaded is set only after the switch finishes. A reader that throws skips
				// this line and the owner notification, so the next call tries again.
				dataLoaded = true;
			}
			finally
			{
				isUpdating = false;
			}
			if (owner != null)
				owner.onDataChanged(linkedDataId);
		}

		/// <summary>
		/// Reads the CSV or text file, the first row naming the columns when it is a header.
		/// </summary>
		internal DataTable readDelimited(string delimiter)
		{
			DataTable table = new DataTable();
			using (Microsoft.VisualBasic.FileIO.TextFieldParser parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(externalDataFileSpec))
			{
				parser.SetDelimiters(delimiter);
				bool header = externalDataHasHeader;
				while (!parser.EndOfData)
				{
					string[] fields = parser.ReadFields();
					// Columns are added as wider records appear. In the header record they take
					// the field texts as names, and otherwise a null name lets DataTable assign a
					// default one. For example, "a,b" followed by "1,2,3" gives the columns a, b
					// and one default-named column.
					while (table.Columns.Count < fields.Length)
						table.Columns.Add(header ? fields[table.Columns.Count] : null);
					if (!header)
						table.Rows.Add(fields);
					// Only the first record can be the header. Every later record becomes a row,
					// and a short record leaves its missing cells empty.
					header = false;
				}
			}
			return table;
		}

		/// <summary>
		/// Runs queryText, or else selects every row of the table.
		/// </summary>
		internal DataTable query(genericConnection connection)
		{
			DataTable table = new DataTable();
			// The table name is wrapped in square brackets for the default query. When queryText
			// is set, the table name is ignored. Fill opens and closes the connection itself.
			new genericDataAdapter(string.IsNullOrEmpty(queryText) ? "SELECT * FROM [" + externalDataTableName + "]" : queryText, connection).Fill(table);
			return table;
		}

		/// <summary>
		/// Holds exactly one open-able connection, chosen by isOLE. genericDataAdapter reads the
		/// same flag to pick the matching adapter.
		/// </summary>
		public class genericConnection
		{
			public bool isOLE;
			public OdbcConnection odbcConn;
			public OleDbConnection oleConn;

			public genericConnection(bool isOLE, string connectionString)
			{
				this.isOLE = isOLE;
				if (isOLE)
					oleConn = new OleDbConnection(connectionString);
				else
					odbcConn = new OdbcConnection(connectionString);
			}
		}

		public class genericDataAdapter
		{
			internal bool isOLE;
			internal OdbcDataAdapter odbcAdapter;
			internal OleDbDataAdapter oleAdapter;

			internal genericDataAdapter(string selectCommandText, genericConnection connection)
			{
				isOLE = connection.isOLE;
				if (isOLE)
					oleAdapter = new OleDbDataAdapter(selectCommandText, connection.oleConn);
				else
					odbcAdapter = new OdbcDataAdapter(selectCommandText, connection.odbcConn);
			}

			internal int Fill(DataTable table)
			{
				// The flag set in the constructor decides which adapter runs, and Fill returns its
				// row count.
				return isOLE ? oleAdapter.Fill(table) : odbcAdapter.Fill(table);
			}
		}
	}
}
#pragma warning restore 1591
