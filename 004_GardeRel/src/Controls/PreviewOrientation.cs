namespace GardeRel.Controls
{
    /// <summary>
    /// Defines the possible layout directions.
    /// </summary>
    public enum PreviewOrientation
    {
        /// <summary>
        /// Top/Bottom. In Report Designer - show what would a previewed report looked like.
        /// </summary>
        Horizontal,
        /// <summary>
        /// Right/Left. In Report Designer - show what does the data from the designed report looked like.
        /// </summary>
        Vertical
    }
}
