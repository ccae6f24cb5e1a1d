namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Numeral variant has a default value of 1
    /// </summary>
    public enum NumeralVariantType
    {
        /// <summary>
        /// Default 1
        /// </summary>
        Default = 1,
        /// <summary>
        /// Dig01234567890
        /// </summary>
        Dig01234567890,
        /// <summary>
        /// Traditional
        /// </summary>
        Traditional,
        /// <summary>
        /// SimplifiedNumberFormat
        /// </summary>
        SimplifiedNumberFormat,
        /// <summary>
        /// TraditionalNumberFormat
        /// </summary>
        TraditionalNumberFormat,
        /// <summary>
        /// WideVersionsOfRegularDigits
        /// </summary>
        WideVersionsOfRegularDigits,
        /// <summary>
        /// KoNumeralLanguages
        /// </summary>
        KoNumeralLanguages
    }
}
