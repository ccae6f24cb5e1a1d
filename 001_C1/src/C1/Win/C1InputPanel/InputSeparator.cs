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
			ReadAttributes(node, PanelFlags.None);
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
