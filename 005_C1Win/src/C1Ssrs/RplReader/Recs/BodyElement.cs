/*
 * Maps RPL record codes to record classes for a report body. BodyAreaElement accepts a body
 * element (code 6) and a Measurements record (code 16). BodyElement accepts every code in the
 * section element table plus its own properties record, and BodyElementProperties parses with the
 * shared section properties table. Each table is built once, in a static constructor.
 */
using C1.Win.C1Ssrs.RplReader;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class BodyElementProperties : SectionElementProperties
    {
        protected override ElementProperties CreateSame()
        {
            return new BodyElementProperties();
        }

        protected override RecTable SharedTable
        {
            get { return SectionElementProperties.m_Table; ; }
        }
    }

    public class BodyElement : SectionElementBase
    {
        public static readonly RecTable ChildTable;

        static BodyElement()
        {
            ChildTable = new RecTable();
            // Reading SectionElementBase.m_Table runs that class's static constructor first, so
            // the table is already filled when it is included here.
            ChildTable.Add(SectionElementBase.m_Table);
            // Code 15 is not in the base table; adding it here makes the body's properties record
            // parse as BodyElementProperties.
            ChildTable.Add(SectionElementBase.c_ElementProperties, () => { return new BodyElementProperties(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    public class BodyAreaElement : SectionElementBase
    {
        public const byte c_BodyElement = 6; // BodyElement
        public static readonly RecTable ChildTable;
        static BodyAreaElement()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_BodyElement, () => { return new BodyElement(); }, null);
            ChildTable.Add(16, () => { return new Measurements(); }, null);
        }
        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }
}
