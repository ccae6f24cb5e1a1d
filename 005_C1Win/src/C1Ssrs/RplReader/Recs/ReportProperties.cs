/*
 * Reads the report-wide property block. A single static table lists the child record types the
 * block accepts, which record class each becomes, and the default that GetValue returns when that
 * record is absent.
 */
using System;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class ReportProperties : RplContainerRec
    {
        public const int c_Description = 9;
        public const int c_Location = 10;
        public const int c_Language = 11;
        public const int c_ExecutionTime = 12;
        public const int c_Author = 13;
        public const int c_AutoRefresh = 14;
        public const int c_ReportName = 15;

        public const int c_ConsumeContainerWhiteSpace = 50;

        static readonly RecTable ChildTable;

        /// <summary>
        /// Each default must be boxed as the exact type the record holds, because
        /// RplContainerRec.GetValue&lt;T&gt; unboxes it with a cast. This is why (byte)0 is used
        /// for the byte record: a boxed int 0 would throw when cast to byte. A null default, as for
        /// the strings, casts to null.
        /// </summary>
        static ReportProperties()
        {
            ChildTable = new RecTable();
            ChildTable.Add(9, delegate { return new StringRec(); }, null);
            ChildTable.Add(c_Location, delegate { return new StringRec(); }, null);
            ChildTable.Add(c_Language, delegate { return new StringRec(); }, null);
            ChildTable.Add(c_ExecutionTime, delegate { return new DateTimeRec(); }, DateTime.MinValue);
            ChildTable.Add(c_Author, delegate { return new StringRec(); }, null);
            ChildTable.Add(c_AutoRefresh, delegate { return new Int32Rec(); }, 0);
            ChildTable.Add(c_ReportName, delegate { return new StringRec(); }, null);

            ChildTable.Add(c_ConsumeContainerWhiteSpace, delegate { return new ByteRec(); }, (byte)0);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }
}
