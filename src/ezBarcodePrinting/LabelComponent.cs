/*
 * Pairs one PrintOptions with one LinkedDataSet and serializes them together as an "LC" element
 * holding both children. The bluePrint setter hands each child the first child element whose name
 * matches that child's NodeName. LabelNoDisplayed stores its value in printOptions, so the number
 * is saved with the print settings.
 */
using System.Xml;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class LabelComponent : Iblueprint
	{
		public event LabelNumberChangedEventHandler LabelNumberChanged;
		public delegate void LabelNumberChangedEventHandler();

		internal LinkedDataSet linkedDataSet;
		internal PrintOptions printOptions;
		internal LabelNumberChangedEventHandler labelNumberChangedHandler;

		public LabelComponent()
		{
			linkedDataSet = new LinkedDataSet();
			printOptions = new PrintOptions();
		}

		public int LabelNoDisplayed {
			get { return printOptions.labelNoDisplayed; }
			set {
				// Assigning the current value returns early, so LabelNumberChanged fires only on a
				// real change.
				if (value == printOptions.labelNoDisplayed)
					return;
				printOptions.labelNoDisplayed = value;
				if (LabelNumberChanged != null)
					LabelNumberChanged();
			}
		}

		public XmlNode bluePrint {
			set {
				printOptions.bluePrint = value[printOptions.NodeName];
				linkedDataSet.bluePrint = value[linkedDataSet.NodeName];
			}
		}

		public virtual XmlNode this[XmlNode parentNode, bool includingSubComponents] {
			get {
				// OwnerDocument is null when parentNode is itself an XmlDocument, so the node is
				// cast and used as the document that creates the element.
				XmlNode node = parentNode.AppendChild((parentNode.OwnerDocument ?? (XmlDocument)parentNode).CreateElement(NodeName));
				_ = printOptions[node, includingSubComponents];
				_ = linkedDataSet[node, includingSubComponents];
				return node;
			}
		}

		public string NodeName {
			get { return "LC"; }
		}
	}
}
#pragma warning restore 1591
