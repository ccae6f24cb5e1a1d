namespace GardeRel.Classes
{
    /// <summary>
    /// Indicates value type of <see cref="C1.Win.C1Themes.ThemeItem"/>'s property.
    /// </summary>
    /// <remarks>
    /// This enumeration is similar to <see cref="ThemeValueType"/> but does not have values for cases when values are different and/or not found.
    /// If there are several components where there are more than one scenario occuring, value of <see cref="ThemeValueType.NoValue"/> will be set.
    /// </remarks>
    public enum ChangeThemePropValueType
    {
        /// <summary>
        /// Indicates that the value is empty (null or has "default" value).
        /// </summary>
        Empty,

        /// <summary>
        /// Indicates that the value is constant.
        /// </summary>
        Value,

        /// <summary>
        /// Indicates that the value refers to another <see cref="C1.Win.C1Themes.ThemeItem"/>.
        /// </summary>
        Ref
    }
}
