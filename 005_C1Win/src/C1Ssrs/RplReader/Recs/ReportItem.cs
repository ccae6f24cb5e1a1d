namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// A report item record (text box, line, image, rectangle): its token, its properties under 15,
    /// its own content, then the end record. Every item read is registered in the reader's ReportItems.
    /// </summary>
    public abstract class ReportItem : ReportElementBase
    {
        public const byte c_ElementProperties = 15;

        /// <summary>
        /// Entries common to every report item; each item adds its properties record and content.
        /// </summary>
        protected static readonly RecTable m_Table = new RecTable();

        protected override void Read(RplReader rr)
        {
            base.Read(rr);
            rr.ReportItems.Add(this);
        }

        public ReportItemProperties Properties
        {
            get { return Children.FindByRecType(c_ElementProperties) as ReportItemProperties; }
        }
    }

    /// <summary>
    /// Properties every report item has; item classes derive to add their own.
    /// </summary>
    public abstract class ReportItemProperties : ElementProperties
    {
        public const byte c_UniqueName = 0; // string
        public const byte c_ID = 1; // string
        public const byte c_Name = 2; // string
        public const byte c_Label = 3; // string
        public const byte c_Bookmark = 4; // string
        public const byte c_ToolTip = 5; // string
        public const byte c_Style = 6; // ElementStyle
        public const byte c_ToggleItem = 8; // string

        protected static readonly RecTable m_Table;

        static ReportItemProperties()
        {
            m_Table = new RecTable();
            m_Table.Add(c_UniqueName, () => { return new StringRec(); }, null);
            m_Table.Add(c_ID, () => { return new StringRec(); }, null);
            m_Table.Add(c_Name, () => { return new StringRec(); }, null);
            m_Table.Add(c_Label, () => { return new StringRec(); }, null);
            m_Table.Add(c_Bookmark, () => { return new StringRec(); }, null);
            m_Table.Add(c_ToolTip, () => { return new StringRec(); }, null);
            m_Table.Add(c_Style, () => { return new ElementStyle(); }, null);
            m_Table.Add(c_ToggleItem, () => { return new StringRec(); }, null);
        }

        public string Name
        {
            get { return GetValue<string>(c_Name, null); }
        }

        /// <summary>
        /// Name of the text box that shows or hides this item; null when the item does not toggle.
        /// </summary>
        public string ToggleItem
        {
            get { return GetValue<string>(c_ToggleItem, null); }
        }
    }
}
