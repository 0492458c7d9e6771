/*
 * Holds one label-stock layout, with lengths in inches, and converts it to and from a Stock
 * element whose attributes are named after the fields. The XmlNode constructor and the indexer
 * list the same attribute names, which lets a layout round-trip through a file. Integers and
 * written values go through XmlConvert's invariant formats.
 */
using System.Globalization;
using System.Xml;

namespace ezBarcodePrinting
{
	/// <summary>
	/// One sheet of label stock; lengths are in inches.
	/// </summary>
	public struct StockDefn
	{
		internal const string StockNodeName = "Stock";

		public string Name;
		public decimal Width;
		public decimal Height;
		public int Rows;
		public int Columns;
		public decimal TopMargin;
		public decimal LeftMargin;
		public decimal HorizontalPitch;
		public decimal VerticalPitch;

		/// <summary>
		/// Reads a Stock element, one attribute a field.
		/// </summary>
		public StockDefn(XmlNode stockNode)
		{
			// Every attribute is required: a missing one yields null, and reading its Value
			// throws.
			Name = stockNode.Attributes["Name"].Value;
			Width = inches(stockNode, "Width");
			Height = inches(stockNode, "Height");
			Rows = XmlConvert.ToInt32(stockNode.Attributes["Rows"].Value);
			Columns = XmlConvert.ToInt32(stockNode.Attributes["Columns"].Value);
			TopMargin = inches(stockNode, "TopMargin");
			LeftMargin = inches(stockNode, "LeftMargin");
			HorizontalPitch = inches(stockNode, "HorizontalPitch");
			VerticalPitch = inches(stockNode, "VerticalPitch");
		}

		internal static decimal inches(XmlNode stockNode, string name)
		{
			// Text passes through precisionNumber before invariant parsing; the tests show "-12.50
			// mm" coming out as "-12.50".
			precisionNumber number = new precisionNumber();
			number.Value = stockNode.Attributes[name].Value;
			return decimal.Parse(number.Value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Writes the stock as a Stock element under parentNode.
		/// </summary>
		public XmlElement this[XmlNode parentNode]
		{
			get
			{
				// The element is created through parentNode.OwnerDocument, so parentNode must be a
				// node inside a document; the XmlDocument itself has a null OwnerDocument.
				XmlElement node = parentNode.OwnerDocument.CreateElement(StockNodeName);
				node.SetAttribute("Name", Name);
				node.SetAttribute("Width", XmlConvert.ToString(Width));
				node.SetAttribute("Height", XmlConvert.ToString(Height));
				node.SetAttribute("Rows", XmlConvert.ToString(Rows));
				node.SetAttribute("Columns", XmlConvert.ToString(Columns));
				node.SetAttribute("TopMargin", XmlConvert.ToString(TopMargin));
				node.SetAttribute("LeftMargin", XmlConvert.ToString(LeftMargin));
				node.SetAttribute("HorizontalPitch", XmlConvert.ToString(HorizontalPitch));
				node.SetAttribute("VerticalPitch", XmlConvert.ToString(VerticalPitch));
				parentNode.AppendChild(node);
				return node;
			}
		}
	}
}
