namespace GardeRel.Controls.ThemeTree.Editors
{
    /// <summary>
    /// Specifies the type supported by <see cref="ThemeTreeMaskedTextBox"/>.
    /// </summary>
    public enum NumericType
    {
        /// <summary>
        /// Contains decimal numeric data type.
        /// </summary>
        Decimal,
        /// <summary>
        /// Contains double numeric data type.
        /// </summary>
        Double,
        /// <summary>
        /// Contains float numeric data type.
        /// </summary>
        Float,
        /// <summary>
        /// Contains integer numeric data type.
        /// </summary>
        Integer
    }
}
