/*
 * Holds a keyed set of LinkedData links and serializes them as an "LS" element with one "LD" child
 * per link. Reading a blueprint replaces every link and makes this set the owner of each new one.
 * As a result, each later load reports back here and is raised as dataChanged with that link's id.
 */
using System.Xml;
using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class LinkedDataSet : Iblueprint
	{
		public event dataChangedEventHandler dataChanged;
		public delegate void dataChangedEventHandler(string tableKey);
		internal Microsoft.VisualBasic.Collection linkedDataItems;
		internal dataChangedEventHandler dataChangedHandler;

		public LinkedDataSet()
		{
			linkedDataItems = new Microsoft.VisualBasic.Collection();
		}

		public Microsoft.VisualBasic.Collection AllLinkedData {
			get { return linkedDataItems; }
		}

		public LinkedData this[string key] {
			// Looks a link up by its id, the key it was added under.
			get { return (LinkedData)linkedDataItems[key]; }
		}

		public LinkedData this[int i] {
			// Microsoft.VisualBasic.Collection numbers its items from 1, so this indexer's first
			// link is at index 1.
			get { return (LinkedData)linkedDataItems[i]; }
		}

		public string NodeName {
			get { return "LS"; }
		}

		/// <summary>
		/// Reads each LD child into a new link, keyed by its id.
		/// </summary>
		public XmlNode bluePrint {
			set {
				// Clearing first makes a blueprint replace the set rather than add to it.
				linkedDataItems.Clear();
				foreach (XmlNode linkNode in value.SelectNodes(LinkedData.LinkedDataNodeName))
				{
					LinkedData link = new LinkedData();
					link.setOwner = this;
					link.bluePrint = linkNode;
					// The link's id is its key. Two LD elements with the same id make
					// Collection.Add throw ArgumentException.
					linkedDataItems.Add(link, link.LinkedDataID);
				}
			}
		}

		public virtual XmlNode this[XmlNode parentNode, bool includingSubComponents] {
			get {
				XmlNode node = parentNode.AppendChild(parentNode.OwnerDocument.CreateElement(NodeName));
				// Links are written in collection order, which is the order they were read or
				// added.
				foreach (LinkedData link in linkedDataItems)
				{
					_ = link[node, includingSubComponents];
				}
				return node;
			}
		}

		internal void onDataChanged(string tableKey)
		{
			if (dataChanged != null)
				dataChanged(tableKey);
		}
	}
}
#pragma warning restore 1591
