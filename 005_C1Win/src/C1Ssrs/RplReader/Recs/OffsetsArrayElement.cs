/*
 * Reads a state value and a count-prefixed array of 64-bit offsets, checking that the stream still
 * holds them before allocating the array.
 */
using System;
using C1.Win.Interop;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class OffsetsArrayElement : RplRec
    {
        public long ReportState;
        public int Count;
        public long[] OffsetsPageContent;

        protected override void Read(RplReader rr)
        {
            ReportState = rr.ReadInt64();
            Count = rr.ReadInt32();
            if (Count < 0)
                throw new RplParsingException();
            // Count times 8 is computed as long and clamped to int.MaxValue so it can't overflow.
            // For example, Count 300,000,000 gives 2,400,000,000, which is clamped, and the check
            // still throws on any shorter stream.
            rr.CheckSize((int)Math.Min((long)Count * sizeof(long), int.MaxValue));
            this.OffsetsPageContent = new long[Count];
            for (int i = 0; i < Count; i++)
                OffsetsPageContent[i] = rr.ReadInt64();
        }
    }
}
