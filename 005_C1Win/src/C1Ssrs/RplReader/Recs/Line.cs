/*
 * Describes how an RPL line item is read. Line's table takes the common ReportItem entries and
 * maps its element properties record to LineProperties, whose table adds only the slant code to
 * the common ReportItemProperties entries.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Line record (0x08): its properties, then the end record.
    /// </summary>
    public class Line : ReportItem
    {
        public static readonly RecTable ChildTable;

        static Line()
        {
            ChildTable = new RecTable();
            ChildTable.Add(ReportItem.m_Table);
            ChildTable.Add(c_ElementProperties, () => { return new LineProperties(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    public class LineProperties : ReportItemProperties
    {
        public const byte c_Slant = 24;

        public static readonly RecTable ChildTable;

        static LineProperties()
        {
            ChildTable = new RecTable();
            ChildTable.Add(ReportItemProperties.m_Table);
            // Slant (24) is read through EnumRec<SlantType>, with LeftBottomToRightTop given as
            // its default.
            ChildTable.Add(c_Slant, () => { return new EnumRec<SlantType>(); }, SlantType.LeftBottomToRightTop);
        }

        protected override ElementProperties CreateSame()
        {
            return new LineProperties();
        }

        protected override RecTable SharedTable
        {
            get { return ChildTable; }
        }
    }
}
