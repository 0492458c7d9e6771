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
		/// <summary>
		/// Member order matters: the two counts below select leading members by position, so insert
		/// new values only at the end.
		/// </summary>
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

		/// <summary>
		/// Number of ExternalDataTypes values in the standard version, counted from the start of
		/// the enum.
		/// </summary>
		public const int NumberofStandardVersionDataTypes = 6;
		public bool ErrorLinkingExternalData_UserCanceledRequest_FormClose;
		//Used to pass form close flags when canceling query form
		public DataTable linkedDataTable;

		public const string midaDexDateFileType = "xml";
		/// <summary>
		/// Number of ExternalDataTypes values in the pro version, counted from the start of the
		/// enum; the enum has 11 members, including None.
		/// </summary>
		public const int NumberofProVersionExternalDataTypes = 10;

		internal string externalDataFileSpec;
		internal string externalDataTableName;
		internal string externalServerName;
		internal string friendlyName;
		internal bool externalDataHasHeader;
		internal LinkedDataSet owner;
		internal ExternalDataTypes externalDataType;
		/// <summary>
		/// Marks that linkedDataTable has been filled, so the data is not fetched again.
		/// </summary>
		internal bool dataLoaded;
		internal DataSet dataSet;
		/// <summary>
		/// XML element name under which this link is written.
		/// </summary>
		internal const string LinkedDataNodeName = "LD";
		internal string linkedDataId;
		/// <summary>
		/// Set while data is being refreshed; the updating property is meant to expose it.
		/// </summary>
		internal bool isUpdating;
		internal string queryText;
		public virtual XmlNode this[XmlNode parentNode, bool includingSubComponents] {
			get { return default(XmlNode); }
		}

		public XmlNode bluePrint {
			set { }
		}

		public string ExternalDataFileSpec {
			get { return default(string); }
		}

		public bool ExternalDataHasHeader {
			get { return default(bool); }
		}

		public string ExternalDataTableName {
			get { return default(string); }
		}

		public ExternalDataTypes ExternalDataType {
			get { return default(ExternalDataTypes); }
		}

		public string ExternalDataTypeName {
			get { return default(string); }
		}

		public string ExternalServerName {
			get { return default(string); }
		}

		public string FriendlyName {
			get { return default(string); }
		}

		public string LinkedDataID {
			get { return default(string); }
		}

		public string NodeName {
			get { return default(string); }
		}

		public int numberofRows {
			get { return default(int); }
		}

		public LinkedDataSet setOwner {
			set { }
		}

		public bool updating {
			get { return default(bool); }
		}

		/// <summary>
		/// Wraps either an ODBC or an OLE DB connection; isOLE tells which field is in use.
		/// </summary>
		public class genericConnection
		{
			public bool isOLE;
			public OdbcConnection odbcConn;
			public OleDbConnection oleConn;
		}

		/// <summary>
		/// Same either-or choice as genericConnection, applied to data adapters.
		/// </summary>
		public class genericDataAdapter
		{
			internal bool isOLE;
			internal OdbcDataAdapter odbcAdapter;
			internal OleDbDataAdapter oleAdapter;
		}
	}
}
#pragma warning restore 1591
