using System.Xml;

namespace ezBarcodePrinting
{
	/// <summary>
	/// An object written to and read from the label file's XML.
	/// </summary>
	public interface Iblueprint
	{
		XmlNode bluePrint { set; }
		/// <summary>
		/// Writes the object as a child of parentNode and returns that child.
		/// </summary>
		XmlNode this[XmlNode parentNode, bool includingSubComponents] { get; }
		string NodeName { get; }
	}
}
