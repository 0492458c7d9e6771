/*
 * Tests that the main window opens with a blank label, that a GraphicsList keeps its items through
 * binary serialization, and how HostGuard.jx judges handles. Parallel runs are off for the whole
 * assembly because these tests share Form1's static fields and current-user registry keys.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using ezBarcodePrinting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensWithTheLabel()
		{
			// False for the platform flag skips the kernel32 checks, yet CodeTableD is still
			// expected to be created.
			HostGuard.RequireFullTrust(true, false);
			using (Form1 form = new Form1())
			{
				form.Show();
				Assert.NotNull(HostGuard.CodeTableD);
				Assert.Same(form, Form1.drawArea1.FindForm());
				Assert.Same(Form1.LabelComponent1.printOptions, form.propertyGrid1.SelectedObject);
				Assert.Equal("Label 1 of 1", form.toolStripStatusLabel1.Text);
				Assert.Equal(new[] { "&File", "&Label", "&View" }, new[] { form.menuStrip1.Items[0].Text, form.menuStrip1.Items[1].Text, form.menuStrip1.Items[2].Text });
			}
		}

		[Fact]
		public void GraphicsListSurvivesSerialization()
		{
			GraphicsList list = new GraphicsList();
			list.items.Add(new DDSubComponent());
			list.items.Add(new DDSubComponent { isSelected = true });
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, list);
			stream.Position = 0;
			GraphicsList copy = (GraphicsList)formatter.Deserialize(stream);
			// One of the two items is selected, so SelectionCount is 1.
			Assert.Equal(2, copy.Count);
			Assert.Equal(1, copy.SelectionCount);
		}

		[Fact]
		public void HostHandlesAreRealUnlessZeroOrMinusOne()
		{
			Assert.True(HostGuard.jx(1, 2));
			Assert.False(HostGuard.jx(0, 2));
			Assert.False(HostGuard.jx(1, -1));
		}
	}
}
