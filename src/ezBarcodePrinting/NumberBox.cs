using System.Globalization;
using System.Windows.Forms;

namespace ezBarcodePrinting
{
	/// <summary>
	/// A text box for a length, read through precisionNumber and shown in Units.
	/// </summary>
	public class NumberBox : TextBox
	{
		public supportedUnits Units;

		public decimal Value
		{
			get
			{
				precisionNumber number = new precisionNumber();
				number.Value = Text;
				return decimal.Parse(number.Value, CultureInfo.InvariantCulture);
			}
			set { Text = value.ToString("0.############################", CultureInfo.InvariantCulture); }
		}

		/// <summary>
		/// The length in inches, shown converted to Units.
		/// </summary>
		public decimal Inches
		{
			get { return Value / PerInch(Units); }
			set { Value = value * PerInch(Units); }
		}

		public static decimal PerInch(supportedUnits units)
		{
			return units == supportedUnits.millimeters ? 25.4m : units == supportedUnits.centimeters ? 2.54m : 1m;
		}
	}
}
