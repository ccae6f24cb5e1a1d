namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// An Image can have a sizing type
    /// </summary>
    public enum SizingType : byte
    {
        /// <summary>
        /// Auto Size is the default
        /// </summary>
        AutoSize = 0,
        /// <summary>
        /// Fit the Image to the size
        /// </summary>
        Fit = 1,
        /// <summary>
        /// Fit the Image to the size, but maintain aspect ratio
        /// </summary>
        FitProportional = 2,
        /// <summary>
        /// Clip the image
        /// </summary>
        Clip = 3
    }
}
