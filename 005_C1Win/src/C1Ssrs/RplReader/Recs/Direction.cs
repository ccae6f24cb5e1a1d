namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// text direction
    /// </summary>
    public enum Direction : byte
    {
        /// <summary>
        /// Left to Right
        /// </summary>
        LTR = 0,
        /// <summary>
        /// Right to Left
        /// </summary>
        RTL
    }
}
