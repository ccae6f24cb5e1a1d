namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// One page of the report (record 0x13), read to its end record. The layout of its content
    /// depends on the RPL version of the stream.
    /// </summary>
    public abstract class PageContentBase : ReportElementBase
    {
    }

    /// <summary>
    /// RPL 10.3 page: the body area (0x14), the page with its properties, header and footer (0x01),
    /// the Measurements of the body area, header and footer, then the end record.
    /// </summary>
    public class PageContent_10_3 : PageContentBase
    {
        public const byte c_BodyArea = 20;
        public const byte c_Page = 1;

        public static readonly RecTable ChildTable;

        static PageContent_10_3()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_BodyArea, () => { return new BodyAreaElement(); }, null);
            ChildTable.Add(c_Page, () => { return new Page(); }, null);
            ChildTable.Add(c_Measurements, () => { return new Measurements(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// RPL 10.6 page: the page layout (0x03), its sections (0x15), their Measurements, an optional
    /// second page layout, then the end record.
    /// </summary>
    public class PageContent_10_6 : PageContentBase
    {
        public const byte c_PageLayout = 3;
        public const byte c_Section = 21;

        public static readonly RecTable ChildTable;

        static PageContent_10_6()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_PageLayout, () => { return new PageLayout(); }, null);
            ChildTable.Add(c_Section, () => { return new SimpleSection(); }, null);
            ChildTable.Add(c_Measurements, () => { return new Measurements(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// RPL 10.3 page record (0x01): page properties (0x03), optional header (0x04) and footer (0x05),
    /// then 0xFF.
    /// </summary>
    public class Page : RplContainerRec
    {
        public const byte c_PageProperties = 3;
        public const byte c_PageHeader = 4;
        public const byte c_PageFooter = 5;

        public static readonly RecTable ChildTable;

        static Page()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_PageProperties, () => { return new PageProperties(); }, null);
            ChildTable.Add(c_PageHeader, () => { return new PageHeaderElement(); }, null);
            ChildTable.Add(c_PageFooter, () => { return new PageFooterElement(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// RPL 10.3 page properties: the page layout values plus the column count and spacing.
    /// </summary>
    public class PageProperties : RplContainerRec
    {
        public const byte c_ColumnSpacing = 22; // float
        public const byte c_Columns = 23; // int

        public static readonly RecTable ChildTable;

        static PageProperties()
        {
            ChildTable = new RecTable();
            ChildTable.Add(PageLayout.ChildTable);
            ChildTable.Add(c_ColumnSpacing, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_Columns, () => { return new Int32Rec(); }, 0);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// RPL 10.6 section (0x15): section properties (0x16), the body area (0x14), optional footer and
    /// header, their Measurements, then the end record.
    /// </summary>
    public class SimpleSection : ReportElementBase
    {
        public const byte c_SectionProperties = 22;
        public const byte c_BodyArea = 20;

        public static readonly RecTable ChildTable;

        static SimpleSection()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_SectionProperties, () => { return new SectionProperties(); }, null);
            ChildTable.Add(c_BodyArea, () => { return new BodyAreaElement(); }, null);
            ChildTable.Add(Page.c_PageHeader, () => { return new PageHeaderElement(); }, null);
            ChildTable.Add(Page.c_PageFooter, () => { return new PageFooterElement(); }, null);
            ChildTable.Add(c_Measurements, () => { return new Measurements(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// Page header area: its properties (15), report items, their Measurements, then the end record.
    /// Header and footer properties are the same set.
    /// </summary>
    public class PageHeaderElement : SectionElementBase
    {
        public static readonly RecTable ChildTable;

        static PageHeaderElement()
        {
            ChildTable = new RecTable();
            ChildTable.Add(SectionElementBase.m_Table);
            ChildTable.Add(c_ElementProperties, () => { return new PageFooterElementProperties(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// Page footer area: its properties (15), report items, their Measurements, then the end record.
    /// </summary>
    public class PageFooterElement : SectionElementBase
    {
        public static readonly RecTable ChildTable;

        static PageFooterElement()
        {
            ChildTable = new RecTable();
            ChildTable.Add(SectionElementBase.m_Table);
            ChildTable.Add(c_ElementProperties, () => { return new PageFooterElementProperties(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }
}
