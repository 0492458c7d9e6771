/*
 * Holds the printer choice, label stock and print range, round-trips them through a "PL" element
 * with a nested stock element, and drives a PrintDocument. Print stores the label count and starts
 * printing or a preview. BeginPrint then resets the page and label counters from the range. Each
 * PrintPage draws label outlines in inches, position by position, until the sheet or the range
 * runs out. The PrinterName setter works out whether the printer is installed, and the paper size
 * and minimum margins depend on that result.
 */
using System;
using System.Xml;
using System.Drawing.Printing;
using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class PrintOptions : Iblueprint
	{
		public bool UseSubsetForFirstPageOnly;
		public bool ignoreMarginsOutofRange;
		public PrintRangeDefn PrintRangeDefinition;
		public static PrinterSettings.PaperSizeCollection mNoPrinterPaperSizes;
		public StockDefn LabelStockDefinition;

		internal string printerName;
		internal PaperSize paperSize;
		internal PrintDocument printDocument;
		internal int labelCount;
		internal const string PrintOptionsNodeName = "PL";

		internal bool printerFound;
		internal bool thermalPrinter;
		internal int labelNoDisplayed;
		//LabelNoDisplayed as a user friendly 1 index
		internal bool labelNoDisplayedFixed;
		//No String overriding of LabelNoDisplayed
		internal System.Windows.Forms.Form waitForm;
		internal int pageIndex;
		internal bool hasMorePages;
		internal System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		internal System.Windows.Forms.Label waitLabel;
		internal int labelIndex;
		internal int labelTotal;


		public PrintOptions()
		{
			// The displayed label number is 1-based, so a new label starts at 1.
			labelNoDisplayed = 1;
			// A new label is one 4 x 2 in label a sheet until a stock is chosen.
			LabelStockDefinition.Width = 4;
			LabelStockDefinition.Height = 2;
			LabelStockDefinition.Rows = 1;
			LabelStockDefinition.Columns = 1;
			printDocument = new PrintDocument();
			printDocument.BeginPrint += printDocument_BeginPrint;
			printDocument.PrintPage += printDocument_PrintPage;
			// Going through the property rather than the field also fills printerFound and
			// paperSize from the system default printer.
			PrinterName = printDocument.PrinterSettings.PrinterName;
		}

		public System.Xml.XmlNode bluePrint {
			set {
				PrinterName = value.Attributes["printer"].Value;
				thermalPrinter = XmlConvert.ToBoolean(value.Attributes["thermal"].Value);
				FirstLabelStockPosition = XmlConvert.ToInt32(value.Attributes["firstPosition"].Value);
				LabelsToPrintPerPage = XmlConvert.ToInt32(value.Attributes["perPage"].Value);
				UseSubsetForFirstPageOnly = XmlConvert.ToBoolean(value.Attributes["firstPageOnly"].Value);
				ignoreMarginsOutofRange = XmlConvert.ToBoolean(value.Attributes["ignoreMargins"].Value);
				PrintRangeDefinition.FirstLabel = XmlConvert.ToInt32(value.Attributes["firstLabel"].Value);
				PrintRangeDefinition.LastLabel = XmlConvert.ToInt32(value.Attributes["lastLabel"].Value);
				// The stock is rebuilt from the child element named StockDefn.StockNodeName inside
				// the PL element.
				LabelStockDefinition = new StockDefn(value[StockDefn.StockNodeName]);
			}
		}

		public virtual XmlNode this[XmlNode parentNode, bool includingSubComponents] {
			get {
				XmlElement node = parentNode.OwnerDocument.CreateElement(NodeName);
				node.SetAttribute("printer", printerName);
				node.SetAttribute("thermal", XmlConvert.ToString(thermalPrinter));
				node.SetAttribute("firstPosition", XmlConvert.ToString(FirstLabelStockPosition));
				node.SetAttribute("perPage", XmlConvert.ToString(LabelsToPrintPerPage));
				node.SetAttribute("firstPageOnly", XmlConvert.ToString(UseSubsetForFirstPageOnly));
				node.SetAttribute("ignoreMargins", XmlConvert.ToString(ignoreMarginsOutofRange));
				node.SetAttribute("firstLabel", XmlConvert.ToString(PrintRangeDefinition.FirstLabel));
				node.SetAttribute("lastLabel", XmlConvert.ToString(PrintRangeDefinition.LastLabel));
				// The stock appends its own element under node before node is attached to
				// parentNode.
				_ = LabelStockDefinition[node];
				return parentNode.AppendChild(node);
			}
		}

		public PaperSize CurrentPaperSize {
			get { return paperSize; }
		}

		public int FirstLabelStockPosition { get; set; }

		public bool isThermalPrinter {
			get { return thermalPrinter; }
		}

		public int LabelsToPrintPerPage { get; set; }

		public int minBottomMargin {
			// The bottom margin is the paper height less the printable height less the top hard
			// margin, all in hundredths of an inch. For example, 1100 − 1050 − 25 gives 25. With
			// no printer found, every minimum margin is 0.
			get { return printerFound ? (int)(paperSize.Height - printDocument.DefaultPageSettings.PrintableArea.Height - printDocument.DefaultPageSettings.HardMarginY) : 0; }
		}

		public int minLeftMargin {
			get { return printerFound ? (int)printDocument.DefaultPageSettings.HardMarginX : 0; }
		}

		public int minRightMargin {
			get { return printerFound ? (int)(paperSize.Width - printDocument.DefaultPageSettings.PrintableArea.Width - printDocument.DefaultPageSettings.HardMarginX) : 0; }
		}

		public int minTopMargin {
			get { return printerFound ? (int)printDocument.DefaultPageSettings.HardMarginY : 0; }
		}

		public string NodeName {
			get { return PrintOptionsNodeName; }
		}

		/// <summary>
		/// Letter, Legal and A4, created the first time they are asked for.
		/// </summary>
		public static PrinterSettings.PaperSizeCollection NoPrinterPaperSizes {
			get {
				// The collection is built once and shared by every PrintOptions. Sizes are in
				// hundredths of an inch, so Letter is 8.5 × 11 in.
				if (mNoPrinterPaperSizes == null)
					mNoPrinterPaperSizes = new PrinterSettings.PaperSizeCollection(new PaperSize[] { new PaperSize("Letter", 850, 1100), new PaperSize("Legal", 850, 1400), new PaperSize("A4", 827, 1169) });
				return mNoPrinterPaperSizes;
			}
		}

		/// <summary>
		/// Finds the printer; with none found the paper is the first of NoPrinterPaperSizes.
		/// </summary>
		public string PrinterName {
			get { return printerName; }
			set {
				printerName = value;
				printerFound = false;
				foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
					printerFound |= installedPrinter == value;
				if (printerFound)
					printDocument.PrinterSettings.PrinterName = value;
				// When the printer isn't found, the paper falls back to Letter, the first entry of
				// NoPrinterPaperSizes.
				paperSize = printerFound ? printDocument.DefaultPageSettings.PaperSize : NoPrinterPaperSizes[0];
			}
		}

		/// <summary>
		/// Prints, or previews, labels of the count labels in the print range.
		/// </summary>
		public void Print(int count, bool preview)
		{
			labelCount = count;
			if (!preview)
			{
				// PrintDocument.Print raises BeginPrint and then PrintPage once per page. A
				// preview raises them again, so the counters restart each time.
				printDocument.Print();
				return;
			}
			printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			printPreviewDialog.Document = printDocument;
			printPreviewDialog.ShowDialog();
		}

		internal void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			pageIndex = 0;
			// A FirstLabel or LastLabel of 0 or less means the range is open on that side. The
			// range then starts at label 1 or ends at labelCount.
			labelIndex = PrintRangeDefinition.FirstLabel > 0 ? PrintRangeDefinition.FirstLabel : 1;
			labelTotal = PrintRangeDefinition.LastLabel > 0 ? PrintRangeDefinition.LastLabel : labelCount;
		}

		/// <summary>
		/// Draws the outlines of the labels of one sheet, or of one label on a thermal printer.
		/// </summary>
		internal void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			StockDefn stock = LabelStockDefinition;
			// On a sheet printer's first page, the first FirstLabelStockPosition − 1 positions are
			// skipped. For example, a starting position of 3 gives index 2.
			int position = pageIndex == 0 && !thermalPrinter && FirstLabelStockPosition > 1 ? FirstLabelStockPosition - 1 : 0;
			int lastPosition = thermalPrinter ? 1 : stock.Rows * stock.Columns;
			// The per-page limit counts from the starting position. On a 3 × 2 sheet starting at
			// index 2 with 2 per page, lastPosition is min(6, 4) = 4, so positions 2 and 3 are
			// drawn. With UseSubsetForFirstPageOnly, later pages use the full sheet.
			if (LabelsToPrintPerPage > 0 && (pageIndex == 0 || !UseSubsetForFirstPageOnly))
				lastPosition = Math.Min(lastPosition, position + LabelsToPrintPerPage);
			// Inch units let the stock's margins, pitches and sizes be used directly as drawing
			// coordinates.
			e.Graphics.PageUnit = System.Drawing.GraphicsUnit.Inch;
			using (System.Drawing.Pen outline = new System.Drawing.Pen(System.Drawing.Color.Black, 0))
			{
				// Positions fill each row left to right. The column is position % Columns and the
				// row is position / Columns, so position 3 with 2 columns lands at column 1, row
				// 1. A pen width of 0 draws the thinnest line the device allows.
				for (; position < lastPosition && labelIndex <= labelTotal; position++, labelIndex++)
					e.Graphics.DrawRectangle(outline, (float)(stock.LeftMargin + position % stock.Columns * stock.HorizontalPitch), (float)(stock.TopMargin + position / stock.Columns * stock.VerticalPitch), (float)stock.Width, (float)stock.Height);
			}
			pageIndex++;
			// Printing continues while labels remain in the range, and every later page starts at
			// position 0.
			hasMorePages = labelIndex <= labelTotal;
			e.HasMorePages = hasMorePages;
		}
	}
}
#pragma warning restore 1591
