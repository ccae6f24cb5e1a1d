// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): hands a theme to a control tree.
using System.Windows.Forms;

namespace C1.Win.C1Themes
{
    public class C1ThemeController
    {
        /// <summary>
        /// Hands the theme to the object and, for a control, to every control below it: each one that takes a
        /// theme (Shared.IC1ThemeControl) gets it through ThemeChanged.
        /// </summary>
        public static void ApplyThemeToObject(object obj, C1Theme theme)
        {
            Shared.IC1ThemeControl themeControl = obj as Shared.IC1ThemeControl;
            if (themeControl != null)
                themeControl.ThemeChanged(theme);
            Control control = obj as Control;
            if (control != null)
            {
                foreach (Control child in control.Controls)
                    ApplyThemeToObject(child, theme);
            }
        }
    }
}
