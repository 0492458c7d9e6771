/*
 * A dialog for choosing a label stock from the LabelStocks.xml catalogue. The constructor turns
 * each top-level catalogue element into a StockGroup for the combo box. It also stores every stock
 * in one flat collection under a key built from the group name and its index within the group.
 * Picking a group fills the list box, and picking a stock shows its size in the chosen units.
 * selectedStockDefinition rebuilds the same key from the combo text and list index to find the
 * stock.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class frmLabelCreation : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lists the groups and stocks of the catalogue LabelStocks.xml beside the program, sizes
		/// shown in units.
		/// </summary>
		public frmLabelCreation(supportedUnits units)
		{
			this.units = units;
			InitializeComponent();
			stockDefinitions = new Microsoft.VisualBasic.Collection();
			XmlDocument catalogue = new XmlDocument();
			catalogue.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabelStocks.xml"));
			foreach (XmlNode groupNode in catalogue.DocumentElement.ChildNodes)
			{
				StockGroup group = new StockGroup();
				group.name = groupNode.Attributes["name"].Value;
				group.items = new Microsoft.VisualBasic.Collection();
				foreach (XmlNode stockNode in groupNode.ChildNodes)
				{
					StockDefn stock = new StockDefn(stockNode);
					// Conversion.Str puts a leading space before a non-negative number. The first
					// stock of group "Sheets" is therefore keyed "Sheets_ 0", and
					// selectedStockDefinition builds its keys the same way.
					stockDefinitions.Add(stock, group.name + "_" + Conversion.Str(group.items.Count));
					group.items.Add(stock);
				}
				comboBox1.Items.Add(group);
			}
			// Selecting the first group raises SelectedIndexChanged, which fills the list and
			// selects its first stock. That in turn shows the stock's size, so the catalogue needs
			// at least one group.
			comboBox1.SelectedIndex = 0;
		}

		/// <summary>
		/// Lays out the group combo, the stock list, the size label and OK/Cancel buttons. Both
		/// buttons close the dialog through their DialogResult. The two selection handlers drive
		/// everything the dialog shows.
		/// </summary>
		internal void InitializeComponent()
		{
			comboBox1 = new ComboBox();
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.SetBounds(12, 12, 300, 21);
			comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
			listBox1 = new ListBox();
			listBox1.SetBounds(12, 40, 300, 160);
			listBox1.SelectedIndexChanged += listBox1_SelectedIndexChanged;
			label1 = new Label();
			label1.SetBounds(12, 206, 300, 20);
			button1 = new Button();
			button1.Text = "OK";
			button1.DialogResult = DialogResult.OK;
			button1.SetBounds(156, 232, 75, 23);
			button2 = new Button();
			button2.Text = "Cancel";
			button2.DialogResult = DialogResult.Cancel;
			button2.SetBounds(237, 232, 75, 23);
			Controls.AddRange(new Control[] { comboBox1, listBox1, label1, button1, button2 });
			AcceptButton = button1;
			CancelButton = button2;
			ClientSize = new System.Drawing.Size(324, 267);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Text = "New label";
		}

		internal void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			listBox1.Items.Clear();
			foreach (StockDefn stock in ((StockGroup)comboBox1.SelectedItem).Items)
				listBox1.Items.Add(stock.Name);
			// A group with no stocks makes this assignment throw ArgumentOutOfRangeException.
			listBox1.SelectedIndex = 0;
		}

		internal void listBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			StockDefn stock = selectedStockDefinition;
			decimal perInch = NumberBox.PerInch(units);
			// Inch sizes are scaled by the units' per-inch factor. The format keeps up to three
			// decimals and drops trailing zeros, so 2.500 shows as 2.5.
			label1.Text = string.Format("{0:0.###} x {1:0.###} {2}", stock.Width * perInch, stock.Height * perInch, units);
		}

		public StockDefn selectedStockDefinition {
			// In a drop-down list the combo's Text is the selected group's ToString, which is its
			// name. That makes this key match the one built in the constructor.
			get { return (StockDefn)stockDefinitions[comboBox1.Text + "_" + Conversion.Str(listBox1.SelectedIndex)]; }
		}

		internal System.Windows.Forms.ComboBox comboBox1;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label label9;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Label label12;
		internal System.Windows.Forms.ListBox listBox1;
		internal Microsoft.VisualBasic.Collection stockDefinitions;
		internal System.ComponentModel.IContainer components;
		internal PrintOptions printOptions;
		internal bool loading;
		internal supportedUnits units;
		internal System.Windows.Forms.Button button1;
		internal System.Windows.Forms.Button button2;
		internal System.Windows.Forms.Button button3;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.Label label15;
		internal System.Windows.Forms.Label label16;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.Label label18;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.Label label20;
		internal System.Windows.Forms.Label label21;
		internal System.Windows.Forms.Label label22;
		internal System.Windows.Forms.Label label23;
		internal System.Windows.Forms.Label label24;
		internal System.Windows.Forms.Button button4;

		/// <summary>
		/// One catalogue group: its name and its stocks, in catalogue order, so a list index
		/// matches the index in the stock's key.
		/// </summary>
		private sealed class StockGroup
		{
			internal Microsoft.VisualBasic.Collection items;
			internal string name;
			public Microsoft.VisualBasic.Collection Items
			{
				get { return items; }
			}

			/// <summary>
			/// The name, which comboBox1 shows and selectedStockDefinition keys on.
			/// </summary>
			public override string ToString()
			{
				return name;
			}
		}
	}
}
#pragma warning restore 1591
