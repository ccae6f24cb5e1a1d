// Stand-in for C1.Win.C1Themes (the maker's theme library, not served): the interface of a control that takes a theme.
namespace C1.Win.C1Themes
{
    /// <summary>A control that changes its appearance when a theme is handed to it.</summary>
    public interface IC1ThemeControl
    {
        void ThemeChanged(object newTheme);
    }
}
