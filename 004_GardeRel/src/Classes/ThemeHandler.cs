using C1.Win.C1Themes;

namespace GardeRel.Classes
{
    /// <summary>
    /// Holds the theme the designer works on; the preview form reapplies it on refresh.
    /// </summary>
    public class ThemeHandler
    {
        public ThemeHandler(C1Theme theme)
        {
            Theme = theme;
        }

        public C1Theme Theme { get; set; }
    }
}
