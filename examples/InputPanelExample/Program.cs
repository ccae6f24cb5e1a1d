using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;

namespace InputPanelExample
{
    // A form with a C1InputPanel holding the basic inputs in rows: a group header, labels, a text
    // box, a check box, a button, a separator and an image. The status line at the bottom tells
    // what the components report. With --smoke the form closes itself after it has been shown.
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "C1InputPanel example", ClientSize = new Size(420, 300) };
            var status = new Label { Dock = DockStyle.Bottom, Height = 24 };
            var panel = new C1InputPanel { Dock = DockStyle.Fill };

            var header = new InputGroupHeader { Text = "Contact" };
            var nameLabel = new InputLabel { Text = "Name:", Width = 80 };
            var name = new InputTextBox { Width = 200, Break = BreakType.Row };
            var subscribe = new InputCheckBox { Text = "Subscribe to the newsletter", Break = BreakType.Row };
            var separator = new InputSeparator();
            var image = new InputImage { Image = MakeImage() };
            var send = new InputButton { Text = "Send" };

            name.TextChanged += (s, e) => status.Text = "Name: " + name.Text;
            subscribe.CheckedChanged += (s, e) => status.Text = "Subscribe: " + subscribe.Checked;
            send.Click += (s, e) => status.Text = "Sent to " + name.Text + (subscribe.Checked ? " (subscribed)" : "");

            panel.Items.AddRange(new InputComponent[] { header, nameLabel, name, subscribe, separator, image, send });
            form.Controls.Add(panel);
            form.Controls.Add(status);

            if (Array.IndexOf(args, "--smoke") >= 0)
            {
                form.Shown += (s, e) =>
                {
                    panel.Refresh();
                    Application.DoEvents();
                    name.Text = "Ada";
                    subscribe.Checked = true;
                    send.PerformClick();
                    Console.WriteLine(status.Text);
                    foreach (InputComponent item in panel.Items)
                        Console.WriteLine("{0,-18} {1}", item.GetType().Name, panel.GetItemBounds(item));
                    form.Close();
                };
            }
            Application.Run(form);
            return 0;
        }

        static Image MakeImage()
        {
            var bmp = new Bitmap(32, 32);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.SteelBlue);
                g.FillEllipse(Brushes.White, 8, 8, 16, 16);
            }
            return bmp;
        }
    }
}
