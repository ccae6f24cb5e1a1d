namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Line style for a border
    /// </summary>
    public enum BorderStyle : byte
    {
        /// <summary>
        /// No border is drawn
        /// </summary>
        None = 0,
        /// <summary>
        /// Draw a dotted border
        /// </summary>
        Dotted,
        /// <summary>
        /// Draw a dashed border
        /// </summary>
        Dashed,
        /// <summary>
        /// Draw a solid border
        /// </summary>
        Solid,
        /// <summary>
        /// Draw a double border
        /// </summary>
        Double
    }
}
