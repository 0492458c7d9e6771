using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class LinkedDataSet
	{
		public event dataChangedEventHandler dataChanged;
		/// <summary>
		/// tableKey names the linked table whose data changed.
		/// </summary>
		public delegate void dataChangedEventHandler(string tableKey);
		/// <summary>
		/// Holds the LinkedData entries; the indexers look them up by string key or by position.
		/// VisualBasic.Collection positions start at 1.
		/// </summary>
		internal Microsoft.VisualBasic.Collection linkedDataItems;
		internal dataChangedEventHandler dataChangedHandler;

		public Microsoft.VisualBasic.Collection AllLinkedData {
			get { return default(Microsoft.VisualBasic.Collection); }
		}

		public LinkedData this[string i] {
			get { return default(LinkedData); }
		}

		public LinkedData this[int i] {
			get { return default(LinkedData); }
		}

		public string NodeName {
			get { return default(string); }
		}
	}
}
#pragma warning restore 1591
