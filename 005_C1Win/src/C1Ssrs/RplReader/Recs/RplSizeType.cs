namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Sizing type
    /// </summary>
    public enum RplSizeType
    {
        /// <summary>
        /// Points
        /// </summary>
        pt,
        /// <summary>
        /// Picas
        /// </summary>
        pc,
        /// <summary>
        /// Inches
        /// </summary>
        inch,
        /// <summary>
        /// Millimiters
        /// </summary>
        mm,
        /// <summary>
        /// Centimeters
        /// </summary>
        cm
    };
}
