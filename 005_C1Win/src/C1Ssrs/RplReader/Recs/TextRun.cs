namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Represents a TextRun element.
    /// </summary>
    public class TextRun : C1Ssrs.RplReader.Recs.RplContainerRec
    {
        #region Constants

        /// <summary>
        /// The key of the <see cref="TextRunProperties"/> child record of a TextRun record. Evaluates to 15.
        /// </summary>
        public const byte c_ElementProperties = 15;
        #endregion

        /// <summary>
        /// A record table that can be used to parse TextRun records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// A TextRun container accepts only its properties record, under key 15.
        /// </summary>
        static TextRun()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_ElementProperties, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.TextRunProperties();
            }), null);
        }

        /// <summary>
        /// Parses this TextRun record.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this TextRun.</param>
        protected override void Read(RplReader rr)
        {
            // Steps back one byte because the type byte has already been consumed by the caller;
            // the offset then points at that byte. For example, if the reader is at 1001 after the
            // type byte at 1000, Offset becomes 1000.
            Offset = rr.Offset - 1;
            base.Read(rr);
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of TextRun records.
        /// </summary>
        protected override RecTable Table
        {
            get { return ChildTable; }
        }

        /// <summary>
        /// The offset, in bytes from the start of the report, of this text run. The offset points to the start of the containing <see cref="C1Ssrs.RplReader.Recs.RplRec.RecType"/> member.
        /// </summary>
        /// <remarks>
        /// This property gets initialized correctly only if the TextRun record is directly under a RichTextBox, and its
        /// value is valid only afrer the report has been completely parsed, not during the parsing.
        /// </remarks>
        public long Offset;
    }
}
