namespace ezBarcodePrinting
{
	/// <summary>
	/// Labels to print, 1-based; 0 means from the first or to the last.
	/// </summary>
	public struct PrintRangeDefn
	{
		public int FirstLabel;
		public int LastLabel;
	}
}
