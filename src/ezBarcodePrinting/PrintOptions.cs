using System;
using System.Xml;
using System.Drawing.Printing;
using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class PrintOptions : Iblueprint
	{
		/// <summary>
		/// When set, the label subset applies to the first page only.
		/// </summary>
		public bool UseSubsetForFirstPageOnly;
		public bool ignoreMarginsOutofRange;
		public PrintRangeDefn PrintRangeDefinition;
		/// <summary>
		/// Shared by every instance; gives paper sizes when no printer is installed.
		/// </summary>
		public static PrinterSettings.PaperSizeCollection mNoPrinterPaperSizes;
		public StockDefn LabelStockDefinition;

		internal string printerName;
		internal PaperSize paperSize;
		internal PrintDocument printDocument;
		internal int labelCount;
		/// <summary>
		/// XML element name under which print options are written.
		/// </summary>
		internal const string PrintOptionsNodeName = "PL";

		internal bool printerFound;
		internal bool thermalPrinter;
		internal int labelNoDisplayed;
		//LabelNoDisplayed as a user friendly 1 index
		internal bool labelNoDisplayedFixed;
		//No String overriding of LabelNoDisplayed
		internal System.Windows.Forms.Form waitForm;
		/// <summary>
		/// Page and label position kept between PrintPage calls; hasMorePages tells PrintDocument
		/// whether to request another page.
		/// </summary>
		internal int pageIndex;
		internal bool hasMorePages;
		internal System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		internal System.Windows.Forms.Label waitLabel;
		internal int labelIndex;
		internal int labelTotal;


		public System.Xml.XmlNode bluePrint {
			set { }
		}

		public virtual XmlNode this[XmlNode parentNode, bool includingSubComponents] {
			get { return default(XmlNode); }
		}

		public PaperSize CurrentPaperSize {
			get { return default(PaperSize); }
		}

		/// <summary>
		/// Position on the sheet where the first label goes, so a partly used sheet can be reused.
		/// </summary>
		public int FirstLabelStockPosition { get; set; }

		public bool isThermalPrinter {
			get { return default(bool); }
		}

		public int LabelsToPrintPerPage { get; set; }

		public int minBottomMargin {
			get { return default(int); }
		}

		public int minLeftMargin {
			get { return default(int); }
		}

		public int minRightMargin {
			get { return default(int); }
		}

		public int minTopMargin {
			get { return default(int); }
		}

		public string NodeName {
			get { return default(string); }
		}

		public static PrinterSettings.PaperSizeCollection NoPrinterPaperSizes {
			get { return default(PrinterSettings.PaperSizeCollection); }
		}

		public string PrinterName { get; set; }
	}
}
#pragma warning restore 1591
