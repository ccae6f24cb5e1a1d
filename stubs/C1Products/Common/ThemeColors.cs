// Part of the stand-ins for the maker's control libraries (see C1Products.csproj): how a stand-in control takes
// its colours from a theme handed to it. A theme value "<key>\BackColor" / "<key>\ForeColor" wins over
// "Common\BackColor" / "Common\ForeColor"; a theme without them leaves the colours as they are.
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Themes;

namespace C1.Win
{
    internal static class ThemeColors
    {
        public static Color Get(object theme, string key, string property, Color defaultValue)
        {
            C1Theme c1Theme = theme as C1Theme;
            if (c1Theme == null)
                return defaultValue;
            object value = c1Theme.GetValue(key + "\\" + property) ?? c1Theme.GetValue("Common\\" + property);
            return value is Color ? (Color)value : defaultValue;
        }

        public static void Apply(Control control, object theme, string key)
        {
            control.BackColor = Get(theme, key, "BackColor", control.BackColor);
            control.ForeColor = Get(theme, key, "ForeColor", control.ForeColor);
        }
    }
}
