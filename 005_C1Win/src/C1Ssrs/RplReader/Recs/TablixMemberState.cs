using System;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// how a Tablix row/column is represented
    /// </summary>
    [Flags]
    public enum TablixMemberState : byte
    {
        /// <summary>
        /// no state
        /// </summary>
        None = 0,
        /// <summary>
        /// toggle?
        /// </summary>
        HasToggle = 0x1,
        /// <summary>
        /// toggle Collapse?
        /// </summary>
        ToggleCollapse = 0x2,
        /// <summary>
        /// Innermost member
        /// </summary>
        InnerMost = 0x4
    }
}
