using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DocToolkit;
using DrawTools;

namespace ezBarcodePrinting
{
	public partial class Form1
	{
		public Form1()
		{
			InitializeComponent();
			_undoManager = new UndoManager();
			docManager = new DocManager(readLabel, writeLabel);
			docManager.OpenEvent += docManager_OpenEvent;
			mruManager = new MruManager(toolStripMenuItem6, "Software\\" + Application.ProductName);
			mruManager.MruOpenEvent += (sender, e) => docManager.OpenDocument(e.FileName);
			dragDropManager = new DragDropManager(this);
			dragDropManager.FileDroppedEvent += (sender, e) => docManager.OpenDocument((string)e.FileArray.GetValue(0));
			showLabel(new LabelComponent());
		}

		internal void InitializeComponent()
		{
			toolStripMenuItem2 = new ToolStripMenuItem("&New...", null, (sender, e) => newLabel());
			toolStripMenuItem3 = new ToolStripMenuItem("&Open...", null, (sender, e) => docManager.OpenDocument(null));
			toolStripMenuItem4 = new ToolStripMenuItem("&Save", null, (sender, e) => docManager.SaveDocument(false));
			toolStripMenuItem5 = new ToolStripMenuItem("Save &As...", null, (sender, e) => docManager.SaveDocument(true));
			toolStripMenuItem6 = new ToolStripMenuItem("&Recent files");
			toolStripMenuItem7 = new ToolStripMenuItem("Print Pre&view...", null, (sender, e) => LabelComponent1.printOptions.Print(LabelComponent1.printOptions.labelCount, true));
			toolStripMenuItem8 = new ToolStripMenuItem("&Print", null, (sender, e) => LabelComponent1.printOptions.Print(LabelComponent1.printOptions.labelCount, false));
			toolStripMenuItem9 = new ToolStripMenuItem("E&xit", null, (sender, e) => Close());
			toolStripMenuItem1 = new ToolStripMenuItem("&File", null, toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4, toolStripMenuItem5, new ToolStripSeparator(), toolStripMenuItem6, new ToolStripSeparator(), toolStripMenuItem7, toolStripMenuItem8, new ToolStripSeparator(), toolStripMenuItem9);
			toolStripMenuItem11 = new ToolStripMenuItem("&Properties...", null, (sender, e) => editStock());
			toolStripMenuItem10 = new ToolStripMenuItem("&Label", null, toolStripMenuItem11);
			toolStripMenuItem13 = new ToolStripMenuItem("&Inches", null, (sender, e) => Units = supportedUnits.inches);
			toolStripMenuItem14 = new ToolStripMenuItem("&Centimeters", null, (sender, e) => Units = supportedUnits.centimeters);
			toolStripMenuItem15 = new ToolStripMenuItem("&Millimeters", null, (sender, e) => Units = supportedUnits.millimeters);
			toolStripMenuItem12 = new ToolStripMenuItem("&View", null, toolStripMenuItem13, toolStripMenuItem14, toolStripMenuItem15);
			menuStrip1 = new MenuStrip();
			menuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1, toolStripMenuItem10, toolStripMenuItem12 });
			toolStripStatusLabel1 = new ToolStripStatusLabel();
			statusStrip1 = new StatusStrip();
			statusStrip1.Items.Add(toolStripStatusLabel1);
			drawArea1 = new DrawArea();
			drawArea1.Dock = DockStyle.Fill;
			hScrollBar1 = new HScrollBar();
			hScrollBar1.Dock = DockStyle.Bottom;
			hScrollBar1.Minimum = 1;
			hScrollBar1.LargeChange = 1;
			hScrollBar1.ValueChanged += (sender, e) => LabelComponent1.LabelNoDisplayed = hScrollBar1.Value;
			numericUpDown1 = new NumericUpDown();
			numericUpDown1.Dock = DockStyle.Top;
			numericUpDown1.Minimum = 10;
			numericUpDown1.Maximum = 1000;
			numericUpDown1.Increment = 10;
			numericUpDown1.ValueChanged += (sender, e) =>
			{
				Zoom = (float)numericUpDown1.Value / 100;
				drawArea1.Invalidate();
			};
			numericUpDown1.Value = 100;
			propertyGrid1 = new PropertyGrid();
			propertyGrid1.Dock = DockStyle.Fill;
			splitContainer1 = new SplitContainer();
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Panel1.Controls.AddRange(new Control[] { drawArea1, hScrollBar1, numericUpDown1 });
			splitContainer1.Panel2.Controls.Add(propertyGrid1);
			Controls.AddRange(new Control[] { splitContainer1, statusStrip1, menuStrip1 });
			MainMenuStrip = menuStrip1;
			ClientSize = new Size(800, 560);
			splitContainer1.SplitterDistance = 520;
			Text = "Label designer";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!string.IsNullOrEmpty(ArgumentFile))
				docManager.OpenDocument(ArgumentFile);
		}

		/// <summary>
		/// Makes label the current one: its settings in the grid, and N labels from its first link's
		/// rows, else 1.
		/// </summary>
		internal void showLabel(LabelComponent label)
		{
			label.printOptions.labelCount = label.linkedDataSet.AllLinkedData.Count > 0 ? label.linkedDataSet[1].numberofRows : 1;
			LabelComponent1 = label;
			label.LabelNumberChanged += showLabelNumber;
			hScrollBar1.Value = 1;
			hScrollBar1.Maximum = label.printOptions.labelCount;
			propertyGrid1.SelectedObject = label.printOptions;
			showLabelNumber();
		}

		internal void showLabelNumber()
		{
			toolStripStatusLabel1.Text = string.Format("Label {0} of {1}", LabelComponent1.LabelNoDisplayed, LabelComponent1.printOptions.labelCount);
			drawArea1.Invalidate();
		}

		internal void readLabel(string file)
		{
			XmlDocument document = new XmlDocument();
			document.Load(file);
			LabelComponent label = new LabelComponent();
			label.bluePrint = document.DocumentElement;
			showLabel(label);
		}

		internal void writeLabel(string file)
		{
			XmlDocument document = new XmlDocument();
			_ = LabelComponent1[document, true];
			document.Save(file);
		}

		internal void docManager_OpenEvent(object sender, OpenFileEventArgs e)
		{
			if (e.Succeeded)
			{
				mruManager.Add(e.FileName);
				return;
			}
			mruManager.Remove(e.FileName);
			MessageBox.Show(this, "'" + e.FileName + "' could not be opened as a label file.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		internal void newLabel()
		{
			using (frmLabelCreation dialog = new frmLabelCreation(Units))
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				LabelComponent label = new LabelComponent();
				label.printOptions.LabelStockDefinition = dialog.selectedStockDefinition;
				docManager.NewDocument();
				showLabel(label);
			}
		}

		internal void editStock()
		{
			using (frmDrawAreaProperties dialog = new frmDrawAreaProperties(LabelComponent1.printOptions.LabelStockDefinition, Units))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.changed)
				{
					LabelComponent1.printOptions.LabelStockDefinition = dialog.StockValue;
					drawArea1.Invalidate();
				}
			}
		}
	}
}
