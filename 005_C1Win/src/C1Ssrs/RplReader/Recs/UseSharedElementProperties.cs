/*
 * Reads one Int64 from the stream into Offset and nothing more.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class UseSharedElementProperties : RplRec
    {
        public long Offset;

        protected override void Read(RplReader rr)
        {
            Offset = rr.ReadInt64();
        }
    }
}
