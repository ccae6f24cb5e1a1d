using System.ComponentModel;
using System.Windows.Forms;
using Overlay.Framework;
using Overlay.Framework.Html;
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
			ReadAttributes(node, PanelFlags.NoTabStop);
		}

		internal override void Save(XmlWriter writer)
		{
			writer.WriteStartElement("htmlLabel");
			WriteAttributes(writer, PanelFlags.NoTabStop);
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

		/// <summary>Occurs when the user clicks a link of the HTML text.</summary>
		[C1Description("InputHtmlLabel.LinkClicked", "Occurs when a link of the label is clicked."), C1Category("Action")]
		public event LinkClickedEventHandler LinkClicked;

		/// <summary>Raises the <see cref="LinkClicked"/> event.</summary>
		protected virtual void OnLinkClicked(LinkClickedEventArgs e)
		{
			if (LinkClicked != null)
			{
				LinkClicked(this, e);
			}
		}

		// a press on the text of a link (the anchor that opens before it) raises LinkClicked
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Element selected = InputPanel == null ? null : InputPanel.HitTest(e.Location);
			if (selected == null || selected.GetParent() == null)
			{
				return;
			}
			ItemList elements = selected.GetParent().GetChildren();
			for (int i = elements.IndexOf(selected); i >= 0; i--)
			{
				AnchorTag anchor = elements.GetItem(i) as AnchorTag;
				if (anchor != null)
				{
					if (anchor.IsOpening())
					{
						OnLinkClicked(new LinkClickedEventArgs(e.Button, e.Location, anchor.GetHref(), anchor.GetTarget()));
					}
					break;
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
