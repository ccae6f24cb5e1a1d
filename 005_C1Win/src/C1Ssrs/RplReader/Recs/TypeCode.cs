namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Possible Types of data
    /// </summary>
    public enum TypeCode : byte
    {
        /// <summary>
        /// Boolean
        /// </summary>
        Boolean = (byte)System.TypeCode.Boolean,
        /// <summary>
        /// Char
        /// </summary>
        Char = (byte)System.TypeCode.Char,
        /// <summary>
        /// Byte
        /// </summary>
        Byte = (byte)System.TypeCode.Byte,
        /// <summary>
        /// Int16
        /// </summary>
        Int16 = (byte)System.TypeCode.Int16,
        /// <summary>
        /// Int32
        /// </summary>
        Int32 = (byte)System.TypeCode.Int32,
        /// <summary>
        /// Int64
        /// </summary>
        Int64 = (byte)System.TypeCode.Int64,
        /// <summary>
        /// Single
        /// </summary>
        Single = (byte)System.TypeCode.Single,
        /// <summary>
        /// Double
        /// </summary>
        Double = (byte)System.TypeCode.Double,
        /// <summary>
        /// Decimal
        /// </summary>
        Decimal = (byte)System.TypeCode.Decimal,
        /// <summary>
        /// DateTime
        /// </summary>
        DateTime = (byte)System.TypeCode.DateTime,

        /// <summary>
        /// String
        /// </summary>
        String = (byte)System.TypeCode.String,
        /// <summary>
        /// String
        /// </summary>
        String2 = 0x12 // Some strings come back as Tag 0x12, however,
        //       no known difference from 0x11.
    }
}
