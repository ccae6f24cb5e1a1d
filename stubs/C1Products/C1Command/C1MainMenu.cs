// Stand-in for C1.Win.C1Command (the maker's command/menu/docking library, not served): the main menu of a form.
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Command
{
    public class C1MainMenu : MenuStrip, IC1ThemeControl
    {
        public object Theme { get; private set; }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1MainMenu");
        }
    }
}
