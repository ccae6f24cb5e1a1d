using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;

namespace Tests.InputPanel
{
    // the value editors of C1InputPanel on a shown form (run under xvfb-run)
    [Collection("Licensing")]
    public class ValueEditorTests
    {
        static Form Show(C1InputPanel panel, params InputComponent[] items)
        {
            var form = new Form { ClientSize = new Size(400, 300) };
            panel.Dock = DockStyle.Fill;
            panel.Items.AddRange(items);
            form.Controls.Add(panel);
            form.Show();
            panel.Refresh();
            Application.DoEvents();
            return form;
        }

        // a key pressed in an editor control: the KeyDown the window system sends
        static void Press(Control editor, Keys key)
        {
            MethodInfo onKeyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            onKeyDown.Invoke(editor, new object[] { new KeyEventArgs(key) });
        }

        // a key typed into an editor control: the KeyPress the window system sends
        static void Type(Control editor, string text)
        {
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char c in text)
            {
                var e = new KeyPressEventArgs(c);
                onKeyPress.Invoke(editor, new object[] { e });
                if (!e.Handled && !char.IsControl(c))
                    ((TextBoxBase)editor).SelectedText = c.ToString();
            }
        }

        [Fact]
        public void NumericBox_TypedDigitsGiveTheValueInTheFormat()
        {
            var panel = new C1InputPanel();
            var number = new InputNumericBox { Format = "N2", Maximum = 100000 };
            int changed = 0;
            number.ValueChanged += (s, e) => changed++;
            using (Show(panel, number))
            {
                number.Value = 0;
                TextBox editor = number.TextBox;
                editor.Focus();
                editor.SelectAll();
                Type(editor, "1234.5");
                Assert.Equal(1234.5m, number.Value);
                Press(editor, Keys.Enter);
                Assert.Equal(1234.5m.ToString("N2"), editor.Text);
                Assert.True(changed > 0);
            }
        }
    }
}
