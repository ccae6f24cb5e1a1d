namespace GardeRel.Controls
{
    /// <summary>
    /// Specifies the types of fonts to list.
    /// </summary>
    [System.Flags]
    public enum FontTypes
    {
        /// <summary>
        /// Specifies all fonts.
        /// </summary>
        All = 31,
        /// <summary>
        /// Specifies Raster fonts.
        /// </summary>
        Raster = 1,
        /// <summary>
        /// Specifies TrueType Fonts.
        /// </summary>
        TrueType = 2,
        /// <summary>
        /// Specifies OpenType fonts.
        /// </summary>
        OpenType = 4,
        /// <summary>
        /// Specifies fixed size fonts.
        /// </summary>
        FixedSize = 8,
        /// <summary>
        /// Specifies scalable fonts.
        /// </summary>
        VariableSize = 16
    }
}
