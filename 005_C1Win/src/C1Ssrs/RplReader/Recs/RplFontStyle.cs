namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// normal or italic
    /// </summary>
    public enum RplFontStyle : byte
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Italic
        /// </summary>
        Italic
    }
}
