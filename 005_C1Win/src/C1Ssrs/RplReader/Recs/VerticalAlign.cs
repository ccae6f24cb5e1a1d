namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Vertical Alignment
    /// </summary>
    public enum VerticalAlign : byte
    {
        /// <summary>
        /// Top
        /// </summary>
        Top = 0,
        /// <summary>
        /// Middle
        /// </summary>
        Middle,
        /// <summary>
        /// Bottom
        /// </summary>
        Bottom
    }
}
