namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Font Weights
    /// </summary>
    public enum FontWeight : byte
    {
        /// <summary>
        /// Normal
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Thin
        /// </summary>
        Thin,
        /// <summary>
        /// ExtraLight
        /// </summary>
        ExtraLight,
        /// <summary>
        /// Light
        /// </summary>
        Light,
        /// <summary>
        /// Medium
        /// </summary>
        Medium,
        /// <summary>
        /// SemiBold
        /// </summary>
        SemiBold,
        /// <summary>
        /// Bold
        /// </summary>
        Bold,
        /// <summary>
        /// ExtraBold
        /// </summary>
        ExtraBold,
        /// <summary>
        /// Heavy
        /// </summary>
        Heavy
    }
}
