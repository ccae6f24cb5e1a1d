namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Record 0x10: the offset of the parent record, a count, then one Measurement per child element
    /// of the parent, in the order of those children.
    /// </summary>
    public class Measurements : RplRec
    {
        public long Offset;
        public Measurement[] Items;

        protected override void Read(RplReader rr)
        {
            Offset = rr.ReadInt64();
            int count = rr.ReadInt32();
            if (count < 0)
                throw new RplParsingException();
            Items = new Measurement[count];
            for (int i = 0; i < count; i++)
            {
                Items[i] = new Measurement();
                Items[i].ReadRec(rr);
            }
        }

        public override string ToString()
        {
            return string.Format("Count = [{0}]", Items.Length);
        }
    }

    /// <summary>
    /// Position and size (millimeters, relative to the parent), drawing order and state of one element.
    /// </summary>
    public class Measurement : RplRec
    {
        public float Left;
        public float Top;
        public float Width;
        public float Height;
        public int ZIndex;
        public ItemState State;
        public long ReportElementEndOffset;

        protected override void Read(RplReader rr)
        {
            Left = rr.ReadFloat();
            Top = rr.ReadFloat();
            Width = rr.ReadFloat();
            Height = rr.ReadFloat();
            ZIndex = rr.ReadInt32();
            State = (ItemState)rr.ReadByte();
            ReportElementEndOffset = rr.ReadInt64();
        }

        public override string ToString()
        {
            return string.Format("[{0}, {1}, {2}, {3}]", Left, Top, Width, Height);
        }
    }
}
