using System;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// A row can have none, one or both of the flags 
    /// </summary>
    [Flags]
    public enum RowFlags : Byte
    {   // Row flags (2 bits)
        /// <summary>
        /// no flags
        /// </summary>
        None = 0,
        /// <summary>
        /// Flags for this row are fixed
        /// </summary>
        FixedRows = 0x01,	// Flags for this row are fixed
        /// <summary>
        /// This row is a shared layout row
        /// </summary>
        SharedLayoutRow = 0x02,	// This row is a shared layout row
        /// <summary>
        /// UseSharedLayoutRow = SharedLayoutRow | FixedRows
        /// </summary>
        UseSharedLayoutRow = FixedRows | SharedLayoutRow	// This row uses a shared layout
    }
}
