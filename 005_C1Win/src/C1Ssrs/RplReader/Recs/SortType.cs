namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Sort type
    /// </summary>
    public enum SortType : byte
    {
        /// <summary>
        /// Not sorted
        /// </summary>
        None = 0,
        /// <summary>
        /// Sorted in ascending order
        /// </summary>
        Ascending,
        /// <summary>
        /// Sorted in descending order
        /// </summary>
        Descending
    }
}
