/*
 * Builds a status bar with a stretching ready label and a theme label. On each theme change it
 * restyles the bar and writes the theme's name into the second label.
 */
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Ribbon;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// The status bar of the preview: a ready text and the name of the theme applied.
    /// </summary>
    public class C1StatusBarPrimitive : PreviewPrimitiveUserControl
    {
        private readonly C1StatusBar _statusBar = new C1StatusBar();
        private readonly ToolStripStatusLabel _themeLabel = new ToolStripStatusLabel();

        public C1StatusBarPrimitive()
        {
            MinimumSize = new Size(0, 23);
            ToolStripStatusLabel ready = new ToolStripStatusLabel("Ready");
            // Spring makes the ready label take the free width, which pushes the theme label to
            // the right end.
            ready.Spring = true;
            ready.TextAlign = ContentAlignment.MiddleLeft;
            _statusBar.Items.Add(ready);
            _statusBar.Items.Add(_themeLabel);
            _statusBar.Dock = DockStyle.Fill;
            Controls.Add(_statusBar);
        }

        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            base.ApplyTheme(theme);
            _statusBar.ThemeChanged(theme);
            // A null theme empties the label; otherwise a theme named Blue, for example, gives
            // "Theme: Blue".
            _themeLabel.Text = theme == null ? "" : "Theme: " + theme.Name;
        }
    }
}
