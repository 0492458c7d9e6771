#pragma warning disable 1591

namespace ezBarcodePrinting
{
	public class LabelComponent
	{
		/// <summary>
		/// Raised when the displayed label number changes.
		/// </summary>
		public event LabelNumberChangedEventHandler LabelNumberChanged;
		public delegate void LabelNumberChangedEventHandler();

		internal LinkedDataSet linkedDataSet;
		internal PrintOptions printOptions;
		/// <summary>
		/// Handler kept alongside the event so it can be attached to or removed from a source
		/// later.
		/// </summary>
		internal LabelNumberChangedEventHandler labelNumberChangedHandler;
	}
}
#pragma warning restore 1591
