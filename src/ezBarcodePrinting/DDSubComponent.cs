/*
 * A serializable component that holds only a selection flag.
 */
using System;

namespace ezBarcodePrinting
{
	[Serializable]
	public class DDSubComponent
	{
		public bool isSelected;
	}
}
