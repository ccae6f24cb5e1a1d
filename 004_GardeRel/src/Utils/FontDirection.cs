using System;

namespace GardeRel.Utils
{
    /// <summary>
    /// Describes the direction of the <see cref="FontName"/>.
    /// </summary>
    [Flags]
    public enum FontDirection
    {
        /// <summary>
        /// Characters are written behind each other.
        /// </summary>
        Normal = 0,
        /// <summary>
        /// Characters are written below each other.
        /// </summary>
        Vertical = 1
    }
}
