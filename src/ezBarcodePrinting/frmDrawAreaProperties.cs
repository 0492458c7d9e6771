/*
 * A modal dialog that edits the name, size, margins, pitches and grid of one StockDefn. The
 * constructor copies the stock's values into the controls while loading is set, so the change
 * handlers don't mark the form changed. Pressing OK copies every control back into stockDefinition
 * and closes with DialogResult.OK. Cancel closes without copying anything, and StockValue gives
 * the stock back to the caller either way.
 */
using System;
using System.Windows.Forms;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class frmDrawAreaProperties : System.Windows.Forms.Form
	{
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
		internal ezBarcodePrinting.PrintOptions printOptions;
		/// <summary>
		/// Stock the form edits; StockValue returns it.
		/// </summary>
		internal StockDefn stockDefinition;
		internal string stockName;
		internal bool loading;
		internal supportedUnits units;
		internal bool changed;
		internal bool initialized;
		internal System.Drawing.Bitmap previewBitmap;
		internal System.Windows.Forms.TextBox textBox2;

		#endregion

		/// <summary>
		/// Shows stock in units; OK writes the fields back into stockDefinition.
		/// </summary>
		public frmDrawAreaProperties(StockDefn stock, supportedUnits units)
		{
			stockDefinition = stock;
			this.units = units;
			// loading must be set before InitializeComponent. The handlers hooked there fire while
			// the constructor fills the fields, and this flag keeps them from setting changed.
			loading = true;
			InitializeComponent();
			textBox1.Text = stock.Name;
			// The number boxes are given the stock's inch values and show them in the units passed
			// to InitializeComponent.
			numberBox1.Inches = stock.Width;
			numberBox2.Inches = stock.Height;
			numberBox3.Inches = stock.TopMargin;
			numberBox4.Inches = stock.LeftMargin;
			numberBox5.Inches = stock.HorizontalPitch;
			numberBox6.Inches = stock.VerticalPitch;
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its range. Rows
			// and Columns must therefore lie between the minimum of 1 set in InitializeComponent
			// and the control's default maximum of 100.
			numericUpDown1.Value = stock.Rows;
			numericUpDown2.Value = stock.Columns;
			loading = false;
		}

		/// <summary>
		/// Builds nine caption-and-field pairs in one column, 28 pixels apart. For example, pair 3
		/// puts its caption at y 99 and its field at y 96. Number-box captions add the units and
		/// pass them to the box. Every field's TextChanged and both up-downs' ValueChanged go to
		/// field_Changed. OK runs button1_Click, and Cancel closes through its DialogResult.
		/// </summary>
		internal void InitializeComponent()
		{
			textBox1 = new TextBox();
			numberBox1 = new NumberBox();
			numberBox2 = new NumberBox();
			numberBox3 = new NumberBox();
			numberBox4 = new NumberBox();
			numberBox5 = new NumberBox();
			numberBox6 = new NumberBox();
			numericUpDown1 = new NumericUpDown();
			numericUpDown2 = new NumericUpDown();
			Control[] fields = { textBox1, numberBox1, numberBox2, numberBox3, numberBox4, numberBox5, numberBox6, numericUpDown1, numericUpDown2 };
			string[] captions = { "Name", "Width", "Height", "Top margin", "Left margin", "Horizontal pitch", "Vertical pitch", "Rows", "Columns" };
			for (int i = 0; i < fields.Length; i++)
			{
				Label caption = new Label();
				caption.Text = captions[i] + (fields[i] is NumberBox ? " (" + units + ")" : "");
				caption.SetBounds(12, 15 + 28 * i, 190, 20);
				fields[i].SetBounds(205, 12 + 28 * i, 135, 20);
				fields[i].TextChanged += field_Changed;
				if (fields[i] is NumberBox)
					((NumberBox)fields[i]).Units = units;
				Controls.Add(caption);
				Controls.Add(fields[i]);
			}
			numericUpDown1.Minimum = 1;
			numericUpDown2.Minimum = 1;
			numericUpDown1.ValueChanged += field_Changed;
			numericUpDown2.ValueChanged += field_Changed;
			button1 = new Button();
			button1.Text = "OK";
			button1.SetBounds(184, 270, 75, 23);
			button1.Click += button1_Click;
			button2 = new Button();
			button2.Text = "Cancel";
			button2.DialogResult = DialogResult.Cancel;
			button2.SetBounds(265, 270, 75, 23);
			Controls.Add(button1);
			Controls.Add(button2);
			AcceptButton = button1;
			CancelButton = button2;
			ClientSize = new System.Drawing.Size(352, 305);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Text = "Label properties";
		}

		internal void field_Changed(object sender, EventArgs e)
		{
			// Only edits made after the constructor finishes count as changes.
			if (!loading)
				changed = true;
		}

		internal void button1_Click(object sender, EventArgs e)
		{
			// The values are read through Inches, the same property the constructor filled, so the
			// stock keeps inch values whatever units the boxes display.
			stockDefinition.Name = textBox1.Text;
			stockDefinition.Width = numberBox1.Inches;
			stockDefinition.Height = numberBox2.Inches;
			stockDefinition.TopMargin = numberBox3.Inches;
			stockDefinition.LeftMargin = numberBox4.Inches;
			stockDefinition.HorizontalPitch = numberBox5.Inches;
			stockDefinition.VerticalPitch = numberBox6.Inches;
			stockDefinition.Rows = (int)numericUpDown1.Value;
			stockDefinition.Columns = (int)numericUpDown2.Value;
			// Setting DialogResult closes the modal dialog. The Cancel button never reaches this
			// code, so it leaves the stock as it was.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The stock this form works with, holding the fields' values once OK is pressed.
		/// </summary>
		public StockDefn StockValue {
			get { return stockDefinition; }
		}
	}
}
#pragma warning restore 1591
