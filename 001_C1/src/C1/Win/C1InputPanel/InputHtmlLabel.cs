using System.ComponentModel;
using System.Drawing.Design;
using System.Xml;
using C1.Win.C1InputPanel.Localization;

namespace C1.Win.C1InputPanel
{
	/// <summary>
	/// Represents a label whose text is HTML.
	/// </summary>
	[DefaultEvent("Click")]
	public class InputHtmlLabel : InputComponent, IChangeNotifier
	{
		public InputHtmlLabel()
		{
		}

		internal override void CreateElement()
		{
			XInputElement = new HtmlLabelElement(this);
			XInputElement.SetSelectable(false);
		}

		internal override void InitializeNewItem(InputComponentCollection collection)
		{
			Text = Strings.Misc.Label;
		}

		internal override void Load(XmlNode node)
		{
			ReadAttributes(node, PanelFlags.Flag5);
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("htmlLabel");
			WriteAttributes(writer, PanelFlags.Flag5);
			writer.WriteEndElement();
		}

		/// <summary>Gets or sets the HTML text of the label.</summary>
		[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design", typeof(UITypeEditor))]
		public override string Text
		{
			get { return XHtmlLabel.LabelText; }
			set
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (Text != value)
				{
					XHtmlLabel.SetLabelText(value);
					RaiseTextChanged();
				}
			}
		}

		internal override NewItemType GetItemType()
		{
			return NewItemType.InputHtmlLabel;
		}

		internal HtmlLabelElement XHtmlLabel
		{
			get { return (HtmlLabelElement)XInputElement; }
		}
	}
}
