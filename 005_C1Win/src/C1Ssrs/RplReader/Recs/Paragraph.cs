namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Provides information about a Paragraph-element record in an RPL file.
    /// </summary>
    public class Paragraph : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// The properties of this Paragraph.
        /// </summary>
        public ParagraphProperties Properties;

        /// <summary>
        /// The offsets of the TextRun elements in this Paragraph.
        /// </summary>
        public long[] Offsets;

        /// <summary>
        /// Parses this Paragraph record.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this Paragraph.</param>
        protected override void Read(RplReader rr)
        {
            // The first byte must be the properties key 15; any other value stops parsing with an
            // exception that reports the expected key.
            byte ch = rr.ReadByte();
            if (ch != (byte)15)
                throw new RplParsingException(Strings.RplReader.InvalidChildRecord, 15);
            Properties = new ParagraphProperties();
            Properties.ReadRec(rr);

            // The count is an Int32 followed by that many Int64 offsets; a count of 0 leaves an
            // empty array, and a negative count makes the array allocation throw.
            int chCount = rr.ReadInt32();
            Offsets = new long[chCount];
            for (int i = 0; i < chCount; ++i)
            {
                Offsets[i] = rr.ReadInt64();
            }

            // The record must end with 255; the offsets are read by count, so the terminator is
            // checked separately.
            ch = rr.ReadByte();
            if (ch != 255)
                throw new RplParsingException();
        }
    }
}
