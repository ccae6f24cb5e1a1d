/*
 * Describes how an RPL image item is read. Image's table takes the common ReportItem entries and
 * maps its element properties record to ImageProperties. The ImageProperties table adds action
 * info, sizing, image data and consolidation offsets to the common ReportItemProperties entries.
 * Both tables are built once, in static constructors.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Image record (0x09): its properties, then the end record.
    /// </summary>
    public class Image : ReportItem
    {
        public static readonly RecTable ChildTable;

        static Image()
        {
            ChildTable = new RecTable();
            // The common ReportItem entries are copied in before the image-specific one.
            ChildTable.Add(ReportItem.m_Table);
            ChildTable.Add(c_ElementProperties, () => { return new ImageProperties(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    public class ImageProperties : ReportItemProperties
    {
        public const byte c_ActionInfo = 7;
        public const byte c_Sizing = 41;
        public const byte c_ImageDataProperties = 42;

        public static readonly RecTable ChildTable;

        static ImageProperties()
        {
            ChildTable = new RecTable();
            ChildTable.Add(ReportItemProperties.m_Table);
            ChildTable.Add(c_ActionInfo, () => { return new ActionInfo(); }, null);
            // Sizing is read through EnumRec<SizingType>, with AutoSize given as its default.
            ChildTable.Add(c_Sizing, () => { return new EnumRec<SizingType>(); }, SizingType.AutoSize);
            ChildTable.Add(c_ImageDataProperties, () => { return new ImageDataProperties(); }, null);
            // The 10.3.1 code (37) and the 10.6 code (49) share one reader, so the offsets come
            // out as a Rect whichever version wrote them, with Rect.Empty as the default.
            ChildTable.Add(NonSharedImageDataProperties.c_ImageConsolidationOffsets_10_3_1, () => { return new ImageConsolidationOffsetsRec(); }, C1.Win.Interop.Rect.Empty);
            ChildTable.Add(NonSharedImageDataProperties.c_ImageConsolidationOffsets_10_6, () => { return new ImageConsolidationOffsetsRec(); }, C1.Win.Interop.Rect.Empty);
        }

        protected override ElementProperties CreateSame()
        {
            return new ImageProperties();
        }

        protected override RecTable SharedTable
        {
            get { return ChildTable; }
        }
    }
}
