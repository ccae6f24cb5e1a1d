namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Type of Markup
    /// </summary>
    public enum MarkupType : byte
    {
        /// <summary>
        /// No Markup - Just Plain Text
        /// </summary>
        None = 0,
        /// <summary>
        /// HTML
        /// </summary>
        HTML,
        /// <summary>
        /// RTF
        /// </summary>
        RTF
    }
}
