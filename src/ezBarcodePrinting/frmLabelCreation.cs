using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class frmLabelCreation : System.Windows.Forms.Form
	{
		public StockDefn selectedStockDefinition {
			// Key is the group name from comboBox1, an underscore, then the list index from
			// Conversion.Str. Str puts a leading space before non-negative numbers, so index 2 in
			// group A gives "A_ 2". With no selection the index is -1, giving "A_-1"; a key that
			// is not in the collection throws.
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
		/// <summary>
		/// Keyed by group name plus list index in the form built by selectedStockDefinition;
		/// entries must be added with exactly that key.
		/// </summary>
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
		/// Named group of stock definitions that shares one collection of items.
		/// </summary>
		private sealed class StockGroup
		{
			internal Microsoft.VisualBasic.Collection items;
			internal string name;
			public Microsoft.VisualBasic.Collection Items
			{
				get { return items; }
			}
		}
	}
}
#pragma warning restore 1591
