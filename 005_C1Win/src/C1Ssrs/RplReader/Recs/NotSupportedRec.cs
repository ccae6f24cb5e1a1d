namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// A report item the reader does not model (chart, subreport, tablix, gauge panel, map). Its
    /// content is skipped up to its own end record, which is the first end record (0xFE, offset, 0xFF)
    /// whose offset is this item's token, or a record (structure or measurements) that starts with
    /// an offset back to this item's token. End records of items nested inside point elsewhere.
    /// </summary>
    public class NotSupportedRec : ReportElementBase
    {
        private static readonly RecTable s_Table = new RecTable();

        public long Offset;

        protected override RecTable Table
        {
            get { return s_Table; }
        }

        protected override void Read(RplReader rr)
        {
            Offset = rr.Offset - 1;
            while (!rr.Eof)
            {
                if (rr.ReadByte() != c_ReportElementEnd)
                    continue;

                long next = rr.Offset;
                if (rr.Stream.Length - next < 9)
                    break;
                long target = rr.ReadInt64();
                if (rr.ReadByte() == 255 && target >= Offset && target < next - 1 && PointsToThis(rr, target))
                {
                    End = new ReportElementEnd();
                    End.Offset = target;
                    return;
                }
                rr.Stream.Position = next;
            }
            throw new RplParsingException();
        }

        private bool PointsToThis(RplReader rr, long target)
        {
            if (target == Offset)
                return true;

            long pos = rr.Stream.Position;
            try
            {
                rr.Stream.Position = target;
                byte recType = rr.ReadByte();
                // Measurements may be preceded by an extra 0xFF delimiter.
                if (recType == 255)
                    rr.ReadByte();
                return rr.Stream.Length - rr.Offset >= 8 && rr.ReadInt64() == Offset;
            }
            finally
            {
                rr.Stream.Position = pos;
            }
        }

        public override string ToString()
        {
            return string.Format("Offset = [{0}]", Offset);
        }
    }
}
