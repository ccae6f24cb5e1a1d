namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Image Formats
    /// </summary>
    public enum ImageRawFormat : byte
    {
        /// <summary>
        /// BMP Image
        /// </summary>
        BMP = 0,
        /// <summary>
        /// JPEG Image
        /// </summary>
        JPEG,
        /// <summary>
        /// GIF Image
        /// </summary>
        GIF,
        /// <summary>
        /// PNG Image
        /// </summary>
        PNG
    }
}
