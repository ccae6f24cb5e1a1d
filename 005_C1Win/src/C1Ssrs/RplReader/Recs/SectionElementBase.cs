/*
 * Base for section elements. Its protected m_Table maps the child codes every section shares, and
 * GetProperties finds the properties record by code 15. Subclasses include m_Table in their own
 * tables and add code 15 themselves.
 */
using C1.Win.C1Ssrs.RplReader;
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public abstract class SectionElementBase : ReportElementBase
    {
        public const byte c_ElementProperties = 15;
        protected static readonly RecTable m_Table;
        static SectionElementBase()
        {
            m_Table = new RecTable();
            m_Table.Add(8, () => { return new Line(); }, null);
            m_Table.Add(9, () => { return new Image(); }, null);
            m_Table.Add(10, () => { return new Rectangle(); }, null);
            m_Table.Add(7, () => { return new RichTextBox(); }, null);
            // Codes 11 to 14 and 21 create NotSupportedRec, so they are in the table and do not
            // trigger the invalid-child exception in Read.
            m_Table.Add(11, () => { return new NotSupportedRec(); }, null);
            m_Table.Add(21, () => { return new NotSupportedRec(); }, null);
            m_Table.Add(14, () => { return new NotSupportedRec(); }, null);
            m_Table.Add(12, () => { return new NotSupportedRec(); }, null);
            m_Table.Add(13, () => { return new NotSupportedRec(); }, null);
            m_Table.Add(16, () => { return new Measurements(); }, null);
        }

        public SectionElementProperties GetProperties()
        {
            // Returns null when no child has code 15 or that child is not a
            // SectionElementProperties.
            return Children.FindByRecType(c_ElementProperties) as SectionElementProperties;
        }
    }
}
