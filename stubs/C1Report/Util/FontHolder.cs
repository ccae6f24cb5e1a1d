// Stand-in for the C1.C1Report report engine library: the font description a field keeps.
using System.Drawing;

namespace C1.C1Report.Util
{
    /// <summary>A changeable description of a field's font.</summary>
    public class FontHolder
    {
        public FontHolder()
        {
            Name = "Arial";
            Size = 9f;
        }

        public string Name { get; set; }
        public float Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
        public bool Strikeout { get; set; }

        public static explicit operator FontHolder(Font font)
        {
            if (font == null)
            {
                return null;
            }
            FontHolder fh = new FontHolder();
            fh.Name = font.OriginalFontName ?? font.Name;
            fh.Size = font.SizeInPoints;
            fh.Bold = font.Bold;
            fh.Italic = font.Italic;
            fh.Underline = font.Underline;
            fh.Strikeout = font.Strikeout;
            return fh;
        }
    }
}
