using System;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Matrix Membership - A Matrix tablix has row headers and/or column headers. The headers are always static because they are privided by predefined rows dn columns
    /// 
    /// A list tablix does not support toggles. Data rows in a tablix are not statics. However rows dn column headers are static in a tablix.
    /// </summary>
    [Flags]
    public enum TablixMemberDefState : byte
    {
        /// <summary>
        /// no state
        /// </summary>
        None = 0,
        /// <summary>
        /// Column toggle
        /// </summary>
        Column = 0x01,	//toggle
        /// <summary>
        /// Always Visible
        /// </summary>
        Static = 0x02,		// always visible
        /// <summary>
        /// Static Header Tree
        /// </summary>
        StaticHeadersTree = 0x04 // if Static then is I a child of the static header?
    }
}
