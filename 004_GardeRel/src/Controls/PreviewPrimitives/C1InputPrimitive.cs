/*
 * Builds a fixed sample input form once in the constructor and passes each theme on to the panel
 * that holds it. The items appear in the order they are added: header, name label and text box,
 * hired label and date picker, check box, button.
 */
using System.Windows.Forms;
using C1.Win.C1InputPanel;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// An input panel with a sample form: a group header, labels, text and date boxes, a check box and a button.
    /// </summary>
    public class C1InputPrimitive : PreviewPrimitiveUserControl
    {
        /// <summary>
        /// The only child control; every sample item lives in its Items collection rather than as a
        /// separate control.
        /// </summary>
        private readonly C1InputPanel _inputPanel = new C1InputPanel();

        public C1InputPrimitive()
        {
            _inputPanel.Dock = DockStyle.Fill;
            InputGroupHeader header = new InputGroupHeader();
            header.Text = "Employee";
            _inputPanel.Items.Add(header);
            InputLabel nameLabel = new InputLabel();
            nameLabel.Text = "Name:";
            _inputPanel.Items.Add(nameLabel);
            InputTextBox name = new InputTextBox();
            name.Text = "Nancy Davolio";
            _inputPanel.Items.Add(name);
            InputLabel hiredLabel = new InputLabel();
            hiredLabel.Text = "Hired:";
            _inputPanel.Items.Add(hiredLabel);
            _inputPanel.Items.Add(new InputDatePicker());
            InputCheckBox active = new InputCheckBox();
            active.Text = "Active";
            _inputPanel.Items.Add(active);
            InputButton save = new InputButton();
            save.Text = "Save";
            _inputPanel.Items.Add(save);
            Controls.Add(_inputPanel);
        }

        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            // The base call comes first so Theme records the theme before the panel restyles; a
            // null theme is passed on unchanged.
            base.ApplyTheme(theme);
            _inputPanel.ThemeChanged(theme);
        }
    }
}
