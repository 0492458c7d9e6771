/*
 * Tests the stock catalogue dialog, unit conversion and OK/Cancel handling in the stock properties
 * dialog, and how precisionNumber cleans numeric text.
 */
using ezBarcodePrinting;
using Xunit;

namespace Program.Tests
{
	public class StockTests
	{
		[Fact]
		public void LabelCreationListsTheCatalogue()
		{
			using (frmLabelCreation form = new frmLabelCreation(supportedUnits.millimeters))
			{
				Assert.True(form.comboBox1.Items.Count > 1);
				form.comboBox1.SelectedIndex = 1;
				form.listBox1.SelectedIndex = 1;
				StockDefn stock = form.selectedStockDefinition;
				Assert.Equal(form.listBox1.Text, stock.Name);
				// Stock lengths are in inches and the dialog uses millimeters, so the label shows
				// each length times 25.4.
				Assert.Equal(string.Format("{0:0.###} x {1:0.###} millimeters", stock.Width * 25.4m, stock.Height * 25.4m), form.label1.Text);
				Assert.Same(stock.Name, ((StockDefn)form.stockDefinitions[form.comboBox1.Text + "_ 1"]).Name);
			}
		}

		[Fact]
		public void PropertiesEditTheStockInUnits()
		{
			StockDefn stock = new StockDefn { Name = "Sheet", Width = 2.625m, Height = 1, Rows = 10, Columns = 3 };
			using (frmDrawAreaProperties form = new frmDrawAreaProperties(stock, supportedUnits.millimeters))
			{
				form.Show();
				// 2.625 in × 25.4 = 66.675 mm.
				Assert.Equal("66.675", form.numberBox1.Text);
				Assert.False(form.changed);
				form.numberBox1.Text = "50.8";
				form.numericUpDown2.Value = 2;
				Assert.True(form.changed);
				// button2 is expected to leave StockValue as it was. button1 applies the edits, so
				// 50.8 mm / 25.4 gives a width of 2 in.
				form.button2.PerformClick();
				Assert.Equal(stock, form.StockValue);
				form.button1.PerformClick();
				Assert.Equal(2m, form.StockValue.Width);
				Assert.Equal(2, form.StockValue.Columns);
				Assert.Equal(1m, form.StockValue.Height);
			}
		}

		[Fact]
		public void PrecisionNumberKeepsDigitsAndSkipsTheRest()
		{
			precisionNumber number = new precisionNumber();
			number.Value = "-12.50 mm";
			Assert.Equal(new[] { "-12", "50", "12.50", "-12.50" }, new[] { number.@int, number.fraction, number.uValue, number.Value });
			number.Value = "abc";
			// Text without digits reads as 0 with an empty fraction. "1.2.3" keeps only its first
			// dot, and ".5" gains a leading zero.
			Assert.Equal(new[] { "0", "", "0" }, new[] { number.@int, number.fraction, number.Value });
			number.Value = "1.2.3";
			Assert.Equal("1.23", number.Value);
			number.Value = ".5";
			Assert.Equal("0.5", number.Value);
		}
	}
}
