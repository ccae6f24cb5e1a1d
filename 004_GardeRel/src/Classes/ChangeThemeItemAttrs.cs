namespace GardeRel.Classes
{
    /// <summary>
    /// The set of flags which allow the user to specify which properties are affected by the <see cref="ThemeHandler.ChangeThemeItemAttrs"/> method.
    /// </summary>
    /// <remarks>
    /// Use the <see cref="Description"/> flag if you are going to change <see cref="C1.Win.C1Themes.ThemeItem.Description"/> to an empty string.
    /// </remarks>
    [System.Flags]
    public enum ChangeThemeItemAttrs
    {
        /// <summary>
        /// If specified the properties will not be changed.
        /// </summary>
        None,

        /// <summary>
        /// Specifying this member makes <see cref="ThemeHandler.ChangeThemeItemAttrs"/> copy a value provided in the <see cref="ThemeChangeItemInfo.Name"/> for a <see cref="C1.Win.C1Themes.ThemeItem.Name"/> when changing a name.
        /// </summary>
        Name = 1,

        /// <summary>
        /// Specifying this member makes <see cref="ThemeHandler.ChangeThemeItemAttrs"/> copy a value provided in the <see cref="ThemeChangeItemInfo.DisplayName"/> for a <see cref="C1.Win.C1Themes.ThemeItem.DisplayName"/> when changing a display name.
        /// </summary>
        DisplayName = 2,

        /// <summary>
        /// Specifying this member makes <see cref="ThemeHandler.ChangeThemeItemAttrs"/> copy a value provided in the <see cref="ThemeChangeItemInfo.Description"/> for a <see cref="C1.Win.C1Themes.ThemeItem.Description"/> when changing a description.
        /// </summary>
        Description = 4,

        /// <summary>
        /// Specifying this member copies a values provided in the <see cref="ThemeChangeItemInfo"/> as a <see cref="C1.Win.C1Themes.ThemeItem"/> name, display name and description.
        /// </summary>
        All = Name | DisplayName | Description
    }
}
