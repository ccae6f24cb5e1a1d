// Stand-in for C1.Win.C1Ribbon (the maker's ribbon library, not served): the status bar of a ribbon form.
using System.Windows.Forms;
using C1.Win.C1Themes.Shared;

namespace C1.Win.C1Ribbon
{
    public class C1StatusBar : StatusStrip, IC1ThemeControl
    {
        public object Theme { get; private set; }

        public void ThemeChanged(object newTheme)
        {
            Theme = newTheme;
            ThemeColors.Apply(this, newTheme, "C1StatusBar");
        }
    }
}
