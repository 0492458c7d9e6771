/*
 * Tests how LinkedData counts rows from CSV, tab-separated text, DataSet XML, an ODBC data source
 * and embedded data. Also tests how a LinkedDataSet writes its links to XML and reads them back.
 * The helpers build file links that have a header row and write temp files for them to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Xml;
using ezBarcodePrinting;
using Xunit;

namespace Program.Tests
{
	public class LinkedDataTests
	{
		internal static LinkedData Link(string id, LinkedData.ExternalDataTypes type, string file)
		{
			LinkedData link = new LinkedData();
			link.linkedDataId = id;
			link.externalDataType = type;
			link.externalDataFileSpec = file;
			// With a header, the first line names the columns, so the row counts below leave it
			// out.
			link.externalDataHasHeader = true;
			return link;
		}

		internal static string TempFile(string text)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, text);
			return file;
		}

		[Fact]
		public void FileLinksCountTheirRows()
		{
			// Four lines with a header give three rows. The quoted field keeps its comma, so "B,
			// b" stays one value in column 0.
			LinkedData csv = Link("csv", LinkedData.ExternalDataTypes.CSV, TempFile("Name,Code\nA,1\n\"B, b\",2\nC,3\n"));
			Assert.Equal(3, csv.numberofRows);
			Assert.Equal("Code", csv.linkedDataTable.Columns[1].ColumnName);
			Assert.Equal("B, b", csv.linkedDataTable.Rows[1][0]);
			Assert.Equal(3, Link("text", LinkedData.ExternalDataTypes.Text, TempFile("Name\tCode\nA\t1\nB\t2\nC\t3\n")).numberofRows);
			DataSet data = new DataSet();
			data.Tables.Add("Items").Columns.Add("Code");
			data.Tables[0].Rows.Add("1");
			data.Tables[0].Rows.Add("2");
			string xmlFile = Path.GetTempFileName();
			data.WriteXml(xmlFile);
			Assert.Equal(2, Link("xml", LinkedData.ExternalDataTypes.ezBarcodeFile, xmlFile).numberofRows);
			// The getter is read inside the lambda so its load can throw there; the message is
			// expected to name the missing file.
			Exception missing = Assert.ThrowsAny<Exception>(() => Link("gone", LinkedData.ExternalDataTypes.CSV, "/tmp/no-such-labels.csv").numberofRows);
			Assert.Contains("no-such-labels.csv", missing.Message);
		}

		[Fact]
		public void OdbcDsnLinkReadsItsTable()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "odbc.ini"), "[labels]\nDriver=SQLite3\nDatabase=" + Path.Combine(folder, "labels.db") + "\n");
			// ODBCINI points the ODBC driver manager at this DSN file. It names a SQLite3 driver
			// and a database in the temp folder, so "DSN=labels" resolves without system-wide
			// setup.
			Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(folder, "odbc.ini"));
			using (OdbcConnection connection = new OdbcConnection("DSN=labels"))
			{
				connection.Open();
				new OdbcCommand("CREATE TABLE Items (Code TEXT); INSERT INTO Items VALUES ('1'), ('2'), ('3'), ('4');", connection).ExecuteNonQuery();
			}
			LinkedData link = Link("db", LinkedData.ExternalDataTypes.ODBC_DSN, null);
			link.externalServerName = "labels";
			link.externalDataTableName = "Items";
			Assert.Equal(4, link.numberofRows);
			link.queryText = "SELECT * FROM Items WHERE Code > '2'";
			// Clearing dataLoaded makes the next numberofRows load again with queryText. As text,
			// '3' and '4' sort after '2', which gives 2 rows.
			link.dataLoaded = false;
			Assert.Equal(2, link.numberofRows);
		}

		[Fact]
		public void LinkedDataSetBlueprintRoundTrip()
		{
			LinkedDataSet set = new LinkedDataSet();
			LinkedData embedded = Link("emb", LinkedData.ExternalDataTypes.Embedded, null);
			embedded.dataSet = new DataSet();
			embedded.dataSet.Tables.Add("Items").Columns.Add("Code");
			embedded.dataSet.Tables[0].Rows.Add("1");
			embedded.dataSet.Tables[0].Rows.Add("2");
			set.linkedDataItems.Add(embedded, "emb");
			set.linkedDataItems.Add(Link("csv", LinkedData.ExternalDataTypes.CSV, TempFile("Code\n1\n")), "csv");
			XmlDocument document = new XmlDocument();
			document.AppendChild(document.CreateElement("LC"));
			XmlNode node = set[document.DocumentElement, true];

			LinkedDataSet copy = new LinkedDataSet();
			List<string> changed = new List<string>();
			copy.dataChanged += changed.Add;
			// Setting bluePrint rebuilds both links from the written node. Links are numbered from
			// 1 and can also be looked up by id.
			copy.bluePrint = node;
			Assert.Equal("emb", copy[1].LinkedDataID);
			Assert.Same(copy[2], copy["csv"]);
			Assert.Equal(LinkedData.ExternalDataTypes.CSV, copy["csv"].ExternalDataType);
			// Reading the blueprint raises no dataChanged. The first row count on the embedded
			// link raises it once, with that link's id.
			Assert.Empty(changed);
			Assert.Equal(2, copy["emb"].numberofRows);
			Assert.Equal(new[] { "emb" }, changed);
		}
	}
}
