namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Provides information about a RichTextBox record in an RPL file.
    /// </summary>
    public class RichTextBox : ReportItem
    {
        #region Constants

        /// <summary>
        /// The key of the TextRun child record of a RichTextBox record. Evaluates to 20.
        /// </summary>
        public const byte c_TextRun = 20;

        /// <summary>
        /// The key of the Paragraph child record of a RichTextBox record. Evaluates to 19.
        /// </summary>
        public const byte c_Paragraph = 19;

        /// <summary>
        /// The key of the RichTextBoxStructure child record of a RichTextBox record. Evaluates to 18.
        /// </summary>
        public const byte c_RichTextBoxStructure = 18;
        #endregion

        /// <summary>
        /// A record table that can be used to parse RichTextBox records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// A flag indicating whether the content of the RichTextBox should be toggled by default.
        /// </summary>
        public bool IsToggle;

        /// <summary>
        /// Builds the table with the base ReportItem entries first, then the rich text box
        /// children.
        /// </summary>
        static RichTextBox()
        {
            ChildTable = new C1Ssrs.RplReader.Recs.RecTable();
            ChildTable.Add(ReportItem.m_Table);
            // Key 15 is written as a literal; it is the same properties key used by TextRun and
            // Paragraph.
            ChildTable.Add(15, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.RichTextBoxProperties();
            }), null);
            ChildTable.Add(c_TextRun, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.TextRun();
            }), null);
            ChildTable.Add(c_Paragraph, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.Paragraph();
            }), null);
            ChildTable.Add(c_RichTextBoxStructure, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.RichTextBoxStructure();
            }), null);
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of RichTextBox records.
        /// </summary>
        protected override RecTable Table
        {
            get { return ChildTable; }
        }

        /// <summary>
        /// Provides more detailed information about this RichTextBox than the inherited property Properties.
        /// </summary>
        public RichTextBoxProperties Properties
        {
            // Throws InvalidCastException if the base Properties is not a RichTextBoxProperties.
            get { return (RichTextBoxProperties)base.Properties; }
        }
    }
}
