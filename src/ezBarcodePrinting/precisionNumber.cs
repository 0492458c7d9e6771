using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace ezBarcodePrinting
{
	/// <summary>
	/// Fractional numbers, especially decimal can not be represented precisely in a machine. This
	/// class concatenates them as string while parsing, and is designed to parse and convey precise
	/// fractional numbers without any lost digits.
	/// </summary>
	public class precisionNumber
	{
		/// <summary>
		/// Keeps the number as its text, so its decimal digits survive without binary
		/// floating-point rounding.
		/// </summary>
		internal string numberText;

		public string fraction
		{
			get { return default(string); }
		}

		/// <summary>
		/// Named with @ because int is a C# keyword.
		/// </summary>
		public string @int
		{
			get { return default(string); }
		}

		public string uValue
		{
			get { return default(string); }
		}

		public string Value
		{
			get { return default(string); }
			set { }
		}
	}
}
#pragma warning restore 1591
