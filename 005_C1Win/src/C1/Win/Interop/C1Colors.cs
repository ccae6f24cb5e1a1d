using System;
using System.Drawing;

namespace C1.Win.Interop
{
    /// <summary>
    /// Color helpers used by the RPL reader to turn RPL color strings into colors.
    /// </summary>
    public static class C1Colors
    {
        public static readonly Color Black = Color.FromArgb(255, 0, 0, 0);
        public static readonly Color Transparent = Color.FromArgb(0, 255, 255, 255);

        public static Color FromRgb(byte r, byte g, byte b)
        {
            return Color.FromArgb(255, r, g, b);
        }

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// Looks a color up by its web name ("Red", "lightgrey"); system color names are not colors here.
        /// </summary>
        public static bool TryGetColorByName(string name, out Color color)
        {
            color = Transparent;
            if (string.IsNullOrEmpty(name))
                return false;

            foreach (KnownColor kc in Enum.GetValues(typeof(KnownColor)))
            {
                if (string.Compare(kc.ToString(), name.Trim(), StringComparison.OrdinalIgnoreCase) != 0)
                    continue;
                Color c = Color.FromKnownColor(kc);
                if (c.IsSystemColor)
                    return false;
                color = Color.FromArgb(c.A, c.R, c.G, c.B);
                return true;
            }
            return false;
        }
    }
}
