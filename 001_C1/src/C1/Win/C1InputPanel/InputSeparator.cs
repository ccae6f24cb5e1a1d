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
			// a line one pixel high across the component (its element is sized by nothing else)
			XInputElement.SetSelectionStart(1);
			XInputElement.SetWidth(300);
		}

		protected override int DefaultElementHeight
		{
			get { return 1; }
		}

		protected override int DefaultWidth
		{
			get { return 300; }
		}

		internal override void Load(XmlNode node)
		{
			// a separator has no text (setting it throws): NoText leaves the text out
			ReadAttributes(node, PanelFlags.NoText);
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
