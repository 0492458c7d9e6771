/*
 * Tests how PrintOptions lays out labels on stock sheets page by page, how it finds a printer by
 * name with fallback paper sizes, and how its XML blueprint keeps every setting. Layout is
 * measured by running a preview print and counting how far labelIndex moves on each page.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Xml;
using ezBarcodePrinting;
using Xunit;

namespace Program.Tests
{
	public class PrintOptionsTests
	{
		internal static List<int> PreviewLabelsPerPage(PrintOptions options, int labelCount)
		{
			List<int> labelsPerPage = new List<int>();
			int labelIndex = 0;
			// Each page's count is the change in labelIndex since the previous page, or since
			// BeginPrint for the first page.
			PrintEventHandler beginPrint = (sender, e) => labelIndex = options.labelIndex;
			PrintPageEventHandler printPage = (sender, e) =>
			{
				labelsPerPage.Add(options.labelIndex - labelIndex);
				labelIndex = options.labelIndex;
			};
			options.printDocument.BeginPrint += beginPrint;
			options.printDocument.PrintPage += printPage;
			options.labelCount = labelCount;
			// PreviewPrintController renders pages in memory, so the layout runs without sending
			// output to a device.
			options.printDocument.PrintController = new PreviewPrintController();
			options.printDocument.Print();
			options.printDocument.BeginPrint -= beginPrint;
			options.printDocument.PrintPage -= printPage;
			return labelsPerPage;
		}

		[Fact]
		public void LabelsAreLaidOutOnSheets()
		{
			PrintOptions options = new PrintOptions();
			// A 2 by 2 sheet holds 4 labels. Starting at position 3 leaves 2 places on page 1,
			// then a full page of 4, then the last 1: 2+4+1 = 7.
			options.LabelStockDefinition = new StockDefn { Width = 2, Height = 1, Rows = 2, Columns = 2, HorizontalPitch = 2.5m, VerticalPitch = 1.5m };
			options.FirstLabelStockPosition = 3;
			Assert.Equal(new[] { 2, 4, 1 }, PreviewLabelsPerPage(options, 7));
			// Limiting only the first page to one label gives 1, then 4, then the remaining 2.
			options.LabelsToPrintPerPage = 1;
			options.UseSubsetForFirstPageOnly = true;
			Assert.Equal(new[] { 1, 4, 2 }, PreviewLabelsPerPage(options, 7));
			options.UseSubsetForFirstPageOnly = false;
			// With the one-label limit on every page and range 2 to 4, three labels print, one on
			// each page.
			options.PrintRangeDefinition.FirstLabel = 2;
			options.PrintRangeDefinition.LastLabel = 4;
			Assert.Equal(new[] { 1, 1, 1 }, PreviewLabelsPerPage(options, 7));
			// With thermalPrinter on and LabelsToPrintPerPage 0, range 2 to 4 still gives one
			// label a page.
			options.thermalPrinter = true;
			options.LabelsToPrintPerPage = 0;
			Assert.Equal(new[] { 1, 1, 1 }, PreviewLabelsPerPage(options, 7));
		}

		[Fact]
		public void PrinterIsFoundByName()
		{
			PrintOptions options = new PrintOptions();
			options.PrinterName = "PDF";
			Assert.True(options.printerFound);
			Assert.Equal(new PrinterSettings { PrinterName = "PDF" }.DefaultPageSettings.PaperSize.Kind, options.CurrentPaperSize.Kind);
			options.PrinterName = "No such printer";
			// An unknown name falls back to the first NoPrinterPaperSizes entry and a zero minimum
			// left margin.
			Assert.Same(PrintOptions.NoPrinterPaperSizes[0], options.CurrentPaperSize);
			Assert.Equal(0, options.minLeftMargin);
		}

		[Fact]
		public void BlueprintKeepsEverySetting()
		{
			PrintOptions options = new PrintOptions();
			options.PrinterName = "PDF";
			options.thermalPrinter = true;
			options.FirstLabelStockPosition = 3;
			options.LabelsToPrintPerPage = 2;
			options.UseSubsetForFirstPageOnly = true;
			options.ignoreMarginsOutofRange = true;
			options.PrintRangeDefinition = new PrintRangeDefn { FirstLabel = 4, LastLabel = 9 };
			options.LabelStockDefinition = new StockDefn { Name = "Sheet", Width = 2.625m, Height = 1, Rows = 10, Columns = 3, TopMargin = 0.5m, LeftMargin = 0.1875m, HorizontalPitch = 2.75m, VerticalPitch = 1 };
			XmlDocument document = new XmlDocument();
			document.AppendChild(document.CreateElement("LC"));
			PrintOptions copy = new PrintOptions();
			// The copy starts with an unknown printer, so finding PDF afterwards shows that the
			// blueprint replaced the name.
			copy.PrinterName = "No such printer";
			copy.bluePrint = options[document.DocumentElement, true];
			Assert.Equal("PDF", copy.PrinterName);
			Assert.True(copy.printerFound && copy.isThermalPrinter && copy.UseSubsetForFirstPageOnly && copy.ignoreMarginsOutofRange);
			Assert.Equal(new[] { 3, 2 }, new[] { copy.FirstLabelStockPosition, copy.LabelsToPrintPerPage });
			Assert.Equal(options.PrintRangeDefinition, copy.PrintRangeDefinition);
			Assert.Equal(options.LabelStockDefinition, copy.LabelStockDefinition);
		}
	}
}
