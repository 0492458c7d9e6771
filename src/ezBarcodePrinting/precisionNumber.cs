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
			get { return parts()[1]; }
		}

		/// <summary>
		/// Named with @ because int is a C# keyword.
		/// </summary>
		public string @int
		{
			get { return parts()[0]; }
		}

		public string uValue
		{
			get { return Value.TrimStart('-'); }
		}

		public string Value
		{
			get { return fraction.Length > 0 ? @int + "." + fraction : @int; }
			set { numberText = value; }
		}

		/// <summary>
		/// Splits the text into the signed digits before the first point ("0" when there are none)
		/// and the digits after it, skipping every other character.
		/// </summary>
		internal string[] parts()
		{
			string sign = "";
			string whole = "";
			string fractionDigits = null;
			foreach (char c in numberText ?? "")
			{
				if (char.IsDigit(c) && fractionDigits == null)
					whole += c;
				else if (char.IsDigit(c))
					fractionDigits += c;
				else if (c == '.' && fractionDigits == null)
					fractionDigits = "";
				else if (c == '-' && whole.Length == 0 && fractionDigits == null)
					sign = "-";
			}
			return new string[] { sign + (whole.Length > 0 ? whole : "0"), fractionDigits ?? "" };
		}
	}
}
#pragma warning restore 1591
