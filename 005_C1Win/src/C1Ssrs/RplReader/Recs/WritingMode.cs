namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// WritingMode
    /// </summary>
    public enum WritingMode : byte
    {
        /// <summary>
        /// Horizontal writing
        /// </summary>
        Horizontal = 0,
        /// <summary>
        /// Vertical writing mode
        /// </summary>
        Vertical,
        /// <summary>
        /// 270 degree rotation
        /// </summary>
        Rotate270
    }
}
