namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// None, Underline, Overline or LineThrough
    /// </summary>
    public enum TextDecoration : byte
    {
        /// <summary>
        /// None
        /// </summary>
        None = 0,
        /// <summary>
        /// Underline
        /// </summary>
        Underline,
        /// <summary>
        /// Overline
        /// </summary>
        Overline,
        /// <summary>
        /// Line Through
        /// </summary>
        LineThrough
    }
}
