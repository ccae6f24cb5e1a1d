/*
 * Provides a split-button item for the input panel. It builds a SplitButtonElement as its visual
 * element and reaches it again through a typed cast, and PerformClick activates that element's
 * main button from code. Double-clicks are switched off and the event is hidden from designers,
 * and the item saves itself as a splitButton XML element.
 */
namespace C1.Win.C1InputPanel
{
    using C1.Win.C1InputPanel.Localization;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml;

    [DefaultEvent("Click")]
    public class InputSplitButton : InputMenu
    {
        public InputSplitButton()
        {
        }

        /// <summary>
        /// Builds the visual element; XInputSplitButton casts it back, so it must stay a
        /// SplitButtonElement.
        /// </summary>
        internal override void CreateElement()
        {
            this.XInputElement = new SplitButtonElement(this);
        }

        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public event EventHandler DoubleClick;

        public void PerformClick()
        {
            this.XInputSplitButton.GetMainButton().Activate();
        }

        internal override void InitializeNewItem(InputComponentCollection collection)
        {
            base.Image = InputUtil.GetDefaultImage();
            base.Text = Strings.Misc.SplitButton;
        }

        internal override NewItemType GetItemType()
        {
            return NewItemType.InputSplitButton;
        }

        internal override string GetEditorCaption()
        {
            return Strings.Misc.SplitButtonCollectionEditor;
        }

        internal override void Save(XmlWriter writer)
        {
            writer.WriteStartElement("splitButton");
            base.WriteSettings(writer);
            writer.WriteEndElement();
        }

        internal override bool SupportDoubleClick
        {
            get
            {
                return false;
            }
        }

        internal SplitButtonElement XInputSplitButton
        {
            get
            {
                return (SplitButtonElement) this.XInputElement;
            }
        }
    }
}
