/*
 * Builds the record tables used to read a rectangle and its properties. Rectangle maps each child
 * record type byte to a factory: the entries shared by all report items, its properties record,
 * nested rich text boxes, lines, images, rectangles and Measurements. Chart, subreport, tablix,
 * gauge panel and map bytes map to NotSupportedRec. RectangleProperties extends the shared report
 * item property table with a string under 43.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Rectangle record (0x0A): its properties, the report items it holds, their Measurements, then
    /// the end record.
    /// </summary>
    public class Rectangle : ReportItem
    {
        public static readonly RecTable ChildTable;

        static Rectangle()
        {
            ChildTable = new RecTable();
            // The shared report item entries go in first, and this rectangle's own entries are
            // added after them.
            ChildTable.Add(ReportItem.m_Table);
            ChildTable.Add(c_ElementProperties, () => { return new RectangleProperties(); }, null);
            ChildTable.Add(c_RichTextBox, () => { return new RichTextBox(); }, null);
            ChildTable.Add(c_Line, () => { return new Line(); }, null);
            ChildTable.Add(c_Image, () => { return new Image(); }, null);
            // Rectangles can nest, and each nested one is read with this same table.
            ChildTable.Add(c_Rectangle, () => { return new Rectangle(); }, null);
            // These item kinds are not parsed and are read as NotSupportedRec.
            ChildTable.Add(c_Chart, () => { return new NotSupportedRec(); }, null);
            ChildTable.Add(c_SubReport, () => { return new NotSupportedRec(); }, null);
            ChildTable.Add(c_Tablix, () => { return new NotSupportedRec(); }, null);
            ChildTable.Add(c_GaugePanel, () => { return new NotSupportedRec(); }, null);
            ChildTable.Add(c_Map, () => { return new NotSupportedRec(); }, null);
            ChildTable.Add(c_Measurements, () => { return new Measurements(); }, null);
        }

        /// <summary>
        /// Every Rectangle returns the one static table, so it is built only once.
        /// </summary>
        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    public class RectangleProperties : ReportItemProperties
    {
        public const byte c_LinkToChild = 43;

        public static readonly RecTable ChildTable;

        static RectangleProperties()
        {
            ChildTable = new RecTable();
            ChildTable.Add(ReportItemProperties.m_Table);
            ChildTable.Add(c_LinkToChild, () => { return new StringRec(); }, null);
        }

        protected override ElementProperties CreateSame()
        {
            return new RectangleProperties();
        }

        protected override RecTable SharedTable
        {
            get { return ChildTable; }
        }
    }
}
