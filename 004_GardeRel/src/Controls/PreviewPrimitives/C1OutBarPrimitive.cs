/*
 * Builds an outlook-style bar in the constructor with one page for each name in a fixed list, each
 * page holding a label with that name docked at the top. Each theme is passed on to the bar.
 */
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1Input;

namespace GardeRel.Controls.PreviewPrimitives
{
    /// <summary>
    /// An Outlook-style bar with three sample pages.
    /// </summary>
    public class C1OutBarPrimitive : PreviewPrimitiveUserControl
    {
        private readonly C1OutBar _outBar = new C1OutBar();

        public C1OutBarPrimitive()
        {
            _outBar.Dock = DockStyle.Fill;
            // Three names give three pages, added in this order.
            foreach (string name in new[] { "Shortcuts", "Folders", "Reports" })
            {
                C1OutPage page = new C1OutPage();
                page.Text = name;
                C1Label label = new C1Label();
                label.Text = name;
                label.Dock = DockStyle.Top;
                page.Controls.Add(label);
                _outBar.Controls.Add(page);
            }
            Controls.Add(_outBar);
        }

        public override void ApplyTheme(C1.Win.C1Themes.C1Theme theme)
        {
            base.ApplyTheme(theme);
            // Only the bar is restyled; its pages and labels get the theme only through it.
            _outBar.ThemeChanged(theme);
        }
    }
}
