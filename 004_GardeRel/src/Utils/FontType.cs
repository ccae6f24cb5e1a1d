namespace GardeRel.Utils
{
    /// <summary>
    /// Describes the type of the <see cref="FontName"/>.
    /// </summary>
    public enum FontType
    {
        /// <summary>
        /// The font is defined as system font.
        /// </summary>
        Raster,
        /// <summary>
        /// The font is defined as TrueType.
        /// </summary>
        TrueType,
        /// <summary>
        /// The font is defined as OpenType.
        /// </summary>
        OpenType
    }
}
