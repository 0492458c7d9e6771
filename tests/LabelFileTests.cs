/*
 * Tests saving a label file and reopening it through Form1, by start-up argument, drag-drop and
 * the document manager. Also tests the recent-files list's order, its four-entry limit and its
 * registry persistence.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DocToolkit;
using ezBarcodePrinting;
using Xunit;

namespace Program.Tests
{
	public class LabelFileTests
	{
		[Fact]
		public void SavedLabelOpensFromArgumentAndDrop()
		{
			string file = Path.GetTempFileName();
			using (Form1 first = new Form1())
			{
				Form1.LabelComponent1.printOptions.PrinterName = "PDF";
				Form1.LabelComponent1.printOptions.FirstLabelStockPosition = 3;
				Form1.LabelComponent1.linkedDataSet.linkedDataItems.Add(LinkedDataTests.Link("csv", LinkedData.ExternalDataTypes.CSV, LinkedDataTests.TempFile("Code\n1\n2\n3\n")), "csv");
				first.docManager.FileName = file;
				Assert.True(first.docManager.SaveDocument(false));
			}
			using (Form1 form = new Form1())
			{
				form.ArgumentFile = file;
				form.Show();
				Assert.Equal(3, Form1.LabelComponent1.printOptions.FirstLabelStockPosition);
				Assert.Equal("PDF", ((PrintOptions)form.propertyGrid1.SelectedObject).PrinterName);
				// The linked CSV has a header and three data rows, so showLabel sets labelCount to
				// 3.
				Assert.Equal("Label 1 of 3", form.toolStripStatusLabel1.Text);
				Assert.Equal(file, form.mruManager.Files[0]);
				int changes = 0;
				Form1.LabelComponent1.LabelNumberChanged += () => changes++;
				form.hScrollBar1.Value = 2;
				Assert.Equal(1, changes);
				Assert.Equal("Label 2 of 3", form.toolStripStatusLabel1.Text);

				LabelComponent opened = Form1.LabelComponent1;
				DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
				// OnDragDrop is protected, so reflection calls it; the drop is expected to read a
				// new label object and reset the display to label 1.
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { drop });
				Assert.NotSame(opened, Form1.LabelComponent1);
				Assert.Equal("Label 1 of 3", form.toolStripStatusLabel1.Text);

				List<bool> opens = new List<bool>();
				DocManager manager = new DocManager(form.readLabel, form.writeLabel);
				manager.OpenEvent += (sender, e) => opens.Add(e.Succeeded);
				// Reading a file whose root is a Stocks element is expected to fail. OpenDocument
				// then returns false and raises OpenEvent once with Succeeded false.
				Assert.False(manager.OpenDocument(LinkedDataTests.TempFile("<Stocks />")));
				Assert.Equal(new[] { false }, opens);
				form.mruManager.Remove(file);
			}
		}

		[Fact]
		public void RecentFilesKeepTheLastFourMostRecentFirst()
		{
			string key = "Software\\Program.Tests\\" + Path.GetRandomFileName();
			MruManager manager = new MruManager(new ToolStripMenuItem(), key);
			// Tracing the adds: a through e gives e,d,c,b, because a drops off. Re-adding c gives
			// c,e,d,b, and removing d leaves c,e,b.
			foreach (string file in new[] { "a", "b", "c", "d", "e", "c" })
				manager.Add(file);
			manager.Remove("d");
			Assert.Equal(new[] { "c", "e", "b" }, manager.Files);
			ToolStripMenuItem menu = new ToolStripMenuItem();
			MruManager reloaded = new MruManager(menu, key);
			Assert.Equal(manager.Files, reloaded.Files);
			string picked = null;
			reloaded.MruOpenEvent += (sender, e) => picked = e.FileName;
			// Item 1 is the second-newest path, "e"; clicking it raises MruOpenEvent with that
			// text.
			menu.DropDownItems[1].PerformClick();
			Assert.Equal("e", picked);
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key);
		}
	}
}
