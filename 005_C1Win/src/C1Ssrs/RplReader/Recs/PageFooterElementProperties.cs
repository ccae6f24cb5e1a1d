/*
 * Page footer properties: the shared section element codes plus two flags, print on first page
 * (44) and print between sections (47). Each flag is read as a ByteBool record with ByteBool.False
 * as its default.
 */
using C1.Win.C1Ssrs.RplReader;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class PageFooterElementProperties : SectionElementProperties
    {
        public const byte c_PrintOnFirstPage = 44;
        public const byte c_PrintBetweenSections = 47;

        public static readonly RecTable ChildTable;

        static PageFooterElementProperties()
        {
            ChildTable = new RecTable();
            // Referencing m_Table runs the base static constructor first, so the table is filled
            // before it is included.
            ChildTable.Add(SectionElementProperties.m_Table);
            ChildTable.Add(c_PrintOnFirstPage, () => { return new EnumRec<ByteBool>(); }, ByteBool.False);
            ChildTable.Add(c_PrintBetweenSections, () => { return new EnumRec<ByteBool>(); }, ByteBool.False);
        }

        protected override ElementProperties CreateSame()
        {
            return new PageFooterElementProperties();
        }

        protected override RecTable SharedTable
        {
            get { return ChildTable; ; }
        }
    }
}
