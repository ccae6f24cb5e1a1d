namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// The slashes used for % and / used in reporting
    /// </summary>
    public enum SlantType : byte
    {
        /// <summary>
        /// The "normal" slash
        /// </summary>
        LeftBottomToRightTop = 0,
        /// <summary>
        /// The oppisite slash \
        /// </summary>
        LeftTopToRightBottom = 1
    }
}
