namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Possible shapes
    /// </summary>
    public enum ShapeType : byte
    {
        /// <summary>
        /// Rectangle shape
        /// </summary>
        Rectangle = 0,
        /// <summary>
        /// Polygon shape
        /// </summary>
        Polygon,
        /// <summary>
        /// Circle shape
        /// </summary>
        Circle
    }
}
