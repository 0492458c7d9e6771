#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class frmDrawAreaProperties : System.Windows.Forms.Form
	{
		// Library Version=2.0.5.0
		#region " Windows Form Designer generated code "
		internal System.ComponentModel.IContainer components;

		internal System.Windows.Forms.Button button1;
		internal System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.Label label1;
		internal ezBarcodePrinting.NumberBox numberBox1;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.CheckBox checkBox1;
		internal System.Windows.Forms.Label label5;
		internal ezBarcodePrinting.NumberBox numberBox2;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label7;
		internal System.Windows.Forms.Label label8;
		internal ezBarcodePrinting.NumberBox numberBox3;
		internal System.Windows.Forms.NumericUpDown numericUpDown1;
		internal System.Windows.Forms.NumericUpDown numericUpDown2;
		internal System.Windows.Forms.Label label9;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.GroupBox groupBox3;
		internal System.Windows.Forms.Label label11;
		internal System.Windows.Forms.Label label12;
		internal ezBarcodePrinting.NumberBox numberBox4;
		internal ezBarcodePrinting.NumberBox numberBox5;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.Label label15;
		internal System.Windows.Forms.Label label16;
		internal System.Windows.Forms.Label label17;
		internal System.Windows.Forms.Label label18;
		internal ezBarcodePrinting.NumberBox numberBox6;
		internal ezBarcodePrinting.NumberBox numberBox7;
		internal System.Windows.Forms.GroupBox groupBox4;
		internal System.Windows.Forms.Label label19;
		internal System.Windows.Forms.Label label20;
		internal System.Windows.Forms.Label label21;
		internal System.Windows.Forms.Label label22;
		internal ezBarcodePrinting.NumberBox numberBox8;
		internal ezBarcodePrinting.NumberBox numberBox9;
		internal System.Windows.Forms.Button button2;
		internal System.Windows.Forms.Label label23;
		internal System.Windows.Forms.GroupBox groupBox5;
		internal System.Windows.Forms.Label label24;
		internal System.Windows.Forms.TextBox textBox1;
		internal System.Windows.Forms.Button button3;
		internal System.Windows.Forms.CheckBox checkBox2;
		internal System.Windows.Forms.ToolTip toolTip1;
		internal System.Windows.Forms.PictureBox pictureBox1;
		internal System.Windows.Forms.Label label25;
		internal System.Windows.Forms.ComboBox comboBox1;
		internal System.Windows.Forms.Label label26;
		internal System.Windows.Forms.ComboBox comboBox2;
		internal ezBarcodePrinting.NumberBox numberBox10;
		/// <summary>
		/// Printer and page settings the stock is laid out against.
		/// </summary>
		internal ezBarcodePrinting.PrintOptions printOptions;
		/// <summary>
		/// Stock the form edits; StockValue does not read it.
		/// </summary>
		internal StockDefn stockDefinition;
		internal string stockName;
		/// <summary>
		/// Set while fields are being filled in code, so change handlers can tell programmatic
		/// updates from user edits.
		/// </summary>
		internal bool loading;
		/// <summary>
		/// Unit system in which the number boxes show their values.
		/// </summary>
		internal supportedUnits units;
		/// <summary>
		/// Records that the user altered a value, so the caller can decide whether the stock needs
		/// saving.
		/// </summary>
		internal bool changed;
		internal bool initialized;
		/// <summary>
		/// Image drawn for the stock preview; as a Bitmap it holds GDI resources until disposed.
		/// </summary>
		internal System.Drawing.Bitmap previewBitmap;
		internal System.Windows.Forms.TextBox textBox2;

		#endregion

		/// <summary>
		/// Always returns the default value of StockDefn, so callers get no stock read from this
		/// form's fields; stockDefinition holds the stock this form works with.
		/// </summary>
		public StockDefn StockValue {
			get { return default(StockDefn); }
		}
	}
}
#pragma warning restore 1591
