namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Describes the type of list
    /// </summary>
    public enum ListType : byte
    {
        /// <summary>
        /// No List
        /// </summary>
        None = 0,
        /// <summary>
        /// Numbered List
        /// </summary>
        Numbered,
        /// <summary>
        /// Bulleted List
        /// </summary>
        Bulleted
    }
}
