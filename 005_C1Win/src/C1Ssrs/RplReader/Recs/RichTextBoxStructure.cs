namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Represents a RichTextBoxStructure element.
    /// </summary>
    public class RichTextBoxStructure : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// The offset of this record in bytes from the start of the file.
        /// </summary>
        public long Offset;

        /// <summary>
        /// The offsets of all paragraphs in this RichTextBox element.
        /// </summary>
        public long[] OffsetsParagraphContent;

        /// <summary>
        /// Parses this RichTextBoxStructure.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this record.</param>
        protected override void Read(RplReader rr)
        {
            // The layout is a fixed Int64 offset, an Int32 count, that many Int64 paragraph
            // offsets, then a 255 terminator.
            this.Offset = rr.ReadInt64();
            int len = rr.ReadInt32();
            this.OffsetsParagraphContent = new long[len];
            for (int i = 0; i < len; ++i)
            {
                this.OffsetsParagraphContent[i] = rr.ReadInt64();
            }
            byte ch = rr.ReadByte();
            if (ch != 255)
                throw new RplParsingException();
        }
    }
}
