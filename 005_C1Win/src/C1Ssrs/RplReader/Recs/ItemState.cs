using System;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// remember report state
    /// </summary>
    [Flags]
    public enum ItemState : byte //this is how the item changed when being returned maxOccurs="4" minOccurs="0"
    {
        /// <summary>
        /// no state
        /// </summary>
        None = 0,
        /// <summary>
        /// Omit Top
        /// </summary>
        OmitTop = 1,
        /// <summary>
        /// Omit Bottom
        /// </summary>
        OmitBottom = 2,
        /// <summary>
        /// Omit Left
        /// </summary>
        OmitLeft = 4,
        /// <summary>
        /// Omit Right
        /// </summary>
        OmitRight = 8,
        /// <summary>
        /// This item is a toggle
        /// </summary>
        HasToggle = 16,
        /// <summary>
        /// Collapse the toggele
        /// </summary>
        ToggleCollapse = 32,
        /// <summary>
        /// Span Pages is set
        /// </summary>
        SpanPages = 64,
        /// <summary>
        /// Reserved
        /// </summary>
        Reserved = 128,
    }
}
