/*
 * Units in which a length can be shown and entered.
 */
namespace ezBarcodePrinting
{
	public enum supportedUnits
	{
		inches,
		centimeters,
		millimeters
	}
}
