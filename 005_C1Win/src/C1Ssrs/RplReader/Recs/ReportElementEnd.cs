namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Ends a variable size record: after the 0xFE byte (already read by the caller) come an Int64
    /// offset and a 0xFF delimiter. The offset points back into the ended record (its measurements,
    /// its structure or its own token, depending on the record type).
    /// </summary>
    public class ReportElementEnd : RplRec
    {
        public long Offset;

        protected override void Read(RplReader rr)
        {
            Offset = rr.ReadInt64();
            if (rr.ReadByte() != 255)
                throw new RplParsingException();
        }

        public override string ToString()
        {
            return string.Format("Offset = [{0}]", Offset);
        }
    }
}
