/*
 * Holds an ordered list of DDSubComponent items and serializes it by hand through ISerializable.
 * GetObjectData writes the item count and then one entry per item, keyed Type0, Type1 and so on.
 * The protected constructor reads the count and fetches the same keys back in order.
 * SelectionCount walks every item and counts those with isSelected set.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	[Serializable]
	public class GraphicsList : ISerializable
	{
		internal const string CountKey = "Count";
		internal const string TypeKey = "Type";
		internal System.Collections.ArrayList items;

		public GraphicsList()
		{
			items = new ArrayList();
		}

		/// <summary>
		/// Reads back the Count and Type entries that GetObjectData writes.
		/// </summary>
		protected GraphicsList(SerializationInfo info, StreamingContext context)
		{
			items = new ArrayList();
			// A stored count of 0 leaves the list empty, because the loop below then runs no
			// times.
			int count = info.GetInt32(CountKey);
			for (int i = 0; i <= count - 1; i++)
				items.Add(info.GetValue(TypeKey + i.ToString(), typeof(DDSubComponent)));
		}

		public int Count { get { return items.Count; } }
		public DDSubComponent this[int index] { get { return (DDSubComponent)items[index]; } }
		public int SelectionCount
		{ 
			get 
			{
				int val = 0;
				for (int i = 0; i <= items.Count - 1; i++)
				{
					if (((DDSubComponent)items[i]).isSelected)
						val++;
				}
				return val;
			}
		}

		#region "serialization"
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(CountKey, items.Count);
			// Each key is TypeKey plus the index, the same key the deserializing constructor asks
			// for. Order and numbering must match there.
			for (int i = 0; i <= items.Count - 1; i++)
				info.AddValue(TypeKey + i.ToString(), items[i]);
		}
		#endregion

	}
}
#pragma warning restore 1591
