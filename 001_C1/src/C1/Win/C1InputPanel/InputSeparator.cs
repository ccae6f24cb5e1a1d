using System.ComponentModel;
using System.Xml;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents a separator line between the rows or the components of a panel.
	/// </summary>
	[DefaultEvent("Click")]
	public class InputSeparator : InputComponent
	{
		public InputSeparator()
		{
		}

		internal override void CreateElement()
		{
			XInputElement = new SeparatorElement(this);
		}

		internal override void Load(XmlNode node)
		{
			// a separator has no text (setting it throws): Flag6 leaves the text out
			ReadAttributes(node, PanelFlags.Flag6);
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("separator");
			WriteAttributes(writer, PanelFlags.None);
			writer.WriteEndElement();
		}

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputSeparator;
		}
	}
}
