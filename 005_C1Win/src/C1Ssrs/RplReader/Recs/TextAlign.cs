namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Text Alignment
    /// </summary>
    public enum TextAlign : byte
    {
        /// <summary>
        /// General Alignment
        /// </summary>
        General = 0,
        /// <summary>
        /// Left Alignment
        /// </summary>
        Left,
        /// <summary>
        /// Center Alignment
        /// </summary>
        Center,
        /// <summary>
        /// Right Alignment
        /// </summary>
        Right
    }
}
