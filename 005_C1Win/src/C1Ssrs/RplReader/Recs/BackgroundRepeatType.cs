namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// How an image should be drawn
    /// </summary>
    public enum BackgroundRepeatType : byte
    {
        /// <summary>
        /// Repeat the image vertically and horizontally to cover the entire area.
        /// </summary>
        Repeat = 0,
        /// <summary>
        /// Display the image in the top left corner and clip the area if the image is bigger than the area.
        /// </summary>
        Clip,
        /// <summary>
        /// Repeat the image horizontally and center the image vertically within the area.
        /// </summary>
        RepeatX,
        /// <summary>
        /// Repeat the image vertically and center the image horizontally within the area.
        /// </summary>
        RepeatY,
    }
}
