/*
 * Renders a shown C1InputPanel to a bitmap under its visual styles and checks the pixels. The
 * first test walks every built-in style except Custom. For each, it needs a bright opaque
 * background, label text that stands out from it, and a visible separator line. The second test
 * compares Custom chosen before showing with Custom chosen afterwards. Colour difference is
 * measured throughout by Distance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1InputPanel;
using Xunit;
using static Tests.InputPanel.PanelUser;

namespace Tests.InputPanel
{
    // the built-in visual styles as the panel paints them on a shown form (run under xvfb-run)
    [Collection("Licensing")]
    public class VisualStyleTests
    {
        [Fact]
        public void BuiltInStyles_PaintALightPanelReadableLabelAndSeparatorLine()
        {
            var panel = new C1InputPanel();
            var label = new InputLabel { Text = "WWWW", Break = BreakType.Row };
            var separator = new InputSeparator();
            using (Show(panel, label, separator))
            {
                foreach (VisualStyle style in Enum.GetValues(typeof(VisualStyle)))
                {
                    if (style == VisualStyle.Custom)
                        continue;
                    panel.VisualStyle = style;
                    panel.Refresh();
                    Application.DoEvents();
                    var bmp = new Bitmap(panel.Width, panel.Height);
                    panel.DrawToBitmap(bmp, new Rectangle(Point.Empty, panel.Size));

                    // A pixel 5 px in from the bottom-right corner, away from the items, stands
                    // for the background.
                    Color back = bmp.GetPixel(panel.Width - 5, panel.Height - 5);
                    Assert.True(back.A == 255 && back.GetBrightness() > 0.5f, style + ": background " + back);
                    Rectangle r = panel.GetItemBounds(label);
                    bool text = false;
                    for (int x = r.Left; x < r.Right && !text; x++)
                        for (int y = r.Top; y < r.Bottom && !text; y++)
                            text = Distance(bmp.GetPixel(x, y), back) > 150;
                    Assert.True(text, style + ": no label text on " + back);
                    // the separator is a line across its row
                    Rectangle s = panel.GetItemBounds(separator);
                    Assert.True(s.Width > 100 && s.Height > 0, style + ": separator " + s);
                    // The separator's centre pixel must differ from the background by more than
                    // 60.
                    Assert.True(Distance(bmp.GetPixel(s.X + s.Width / 2, s.Y + s.Height / 2), back) > 60, style + ": no separator line");
                }
            }
        }

        [Fact]
        public void CustomStyle_ChosenOnAShownPanel_PaintsTheRadioMarkAsFromTheStart()
        {
            var shots = new Bitmap[2];
            // Pass 0 chooses Custom before the panel is shown, pass 1 only afterwards. Both set it
            // again once shown, so the two bitmaps must match where they are compared.
            for (int i = 0; i < 2; i++)
            {
                var panel = new C1InputPanel();
                if (i == 0)
                    panel.VisualStyle = VisualStyle.Custom;
                using (Show(panel, new InputRadioButton { Text = "One", Checked = true }))
                {
                    panel.VisualStyle = VisualStyle.Custom;
                    panel.Refresh();
                    shots[i] = new Bitmap(panel.Width, panel.Height);
                    panel.DrawToBitmap(shots[i], new Rectangle(Point.Empty, panel.Size));
                }
            }
            // The top-left 40 by 30 pixels are compared, allowing a Distance of up to 6 per pixel.
            for (int x = 0; x < 40; x++)
                for (int y = 0; y < 30; y++)
                    Assert.InRange(Distance(shots[0].GetPixel(x, y), shots[1].GetPixel(x, y)), 0, 6);
        }

        /// <summary>
        /// Sum of the absolute channel differences, ignoring alpha: 0 for equal colours, 765 for
        /// black against white.
        /// </summary>
        static int Distance(Color a, Color b)
        {
            return Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);
        }
    }
}
