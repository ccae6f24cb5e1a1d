namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// the culture of languages that are written right-to-left.
    /// </summary>
    public enum UnicodeBiDi : byte
    {
        /// <summary>
        /// if an element does not specify a directionality and is not significant to the UBA it is treated as a LTR (Left to Right). This is the default value.
        /// </summary>
        Normal = 0,
        /// <summary>
        /// indictes the box should be in a new embedding layer. This acts as a LRE (Left to Rigth Embedding) or RLE (Right to Left Embedding).
        /// </summary>
        Embed,
        /// <summary>
        /// indicates that the directionality of all text contained in the box should strictly follow the Direction property.
        /// </summary>
        BiDiOverride
    }
}
