namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// byte based bool
    /// </summary>
    public enum ByteBool : byte
    {
        /// <summary>
        /// False
        /// </summary>
        False = 0,
        /// <summary>
        /// True
        /// </summary>
        True = 1
    }
}
