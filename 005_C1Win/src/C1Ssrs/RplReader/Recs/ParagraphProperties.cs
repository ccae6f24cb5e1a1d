namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Defines the properties of a Paragraph.
    /// </summary>
    public class ParagraphProperties : ElementProperties
    {
        #region Constants

        /// <summary>
        /// The key of the UniqueName child record of a ParagraphProperties record. Evaluates to 4.
        /// </summary>
        public const byte c_UniqueName = 4;

        /// <summary>
        /// The key of the ID child record of a ParagraphProperties record. Evaluates to 5.
        /// </summary>
        public const byte c_ID = 5;

        /// <summary>
        /// The key of the Style child record of a ParagraphProperties record. Evaluates to 6.
        /// </summary>
        public const byte c_Style = 6;

        /// <summary>
        /// The key of the ListStyle child record of a ParagraphProperties record. Evaluates to 7.
        /// </summary>
        public const byte c_ListStyle = 7;

        /// <summary>
        /// The key of the ListLevel child record of a ParagraphProperties record. Evaluates to 8.
        /// </summary>
        public const byte c_ListLevel = 8;

        /// <summary>
        /// The key of the ParagraphNumber child record of a ParagraphProperties record. Evaluates to 14.
        /// </summary>
        public const byte c_ParagraphNumber = 14;

        /// <summary>
        /// The key of the FirstLine child record of a ParagraphProperties record. Evaluates to 15.
        /// </summary>
        public const byte c_FirstLine = 15;

        /// <summary>
        /// The key of the ContentTop child record of a ParagraphProperties record. Evaluates to 0.
        /// </summary>
        public const byte c_ContentTop = 0;

        /// <summary>
        /// The key of the ContentLeft child record of a ParagraphProperties record. Evaluates to 1.
        /// </summary>
        public const byte c_ContentLeft = 1;

        /// <summary>
        /// The key of the ContentWidth child record of a ParagraphProperties record. Evaluates to 2.
        /// </summary>
        public const byte c_ContentWidth = 2;

        /// <summary>
        /// The key of the ContentHeight child record of a ParagraphProperties record. Evaluates to 3.
        /// </summary>
        public const byte c_ContentHeight = 3;
        #endregion

        /// <summary>
        /// A record table that can be used to parse ParagraphProperties records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// The paragraph keys run 0 to 8 and then 14 and 15; no entries are registered for 9 to 13.
        /// </summary>
        static ParagraphProperties()
        {
            ChildTable = new C1Ssrs.RplReader.Recs.RecTable();
            ChildTable.Add(c_UniqueName, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_ID, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_Style, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.ElementStyle();
            }), null);
            // ListStyle defaults to ListType.None, so a paragraph with no list style is plain
            // text.
            ChildTable.Add(c_ListStyle, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ListType>();
            }), C1Ssrs.RplReader.Recs.ListType.None);
            // ListLevel and ParagraphNumber default to 0 when absent.
            ChildTable.Add(c_ListLevel, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.Int32Rec();
            }), 0);
            ChildTable.Add(c_ParagraphNumber, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.Int32Rec();
            }), 0);
            // The FirstLine default is the integer 0, not ByteBool.False; any code that compares
            // this default by type will see an int.
            ChildTable.Add(c_FirstLine, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), 0);
            ChildTable.Add(c_ContentTop, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.FloatRec();
            }), 0f);
            ChildTable.Add(c_ContentLeft, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.FloatRec();
            }), 0f);
            ChildTable.Add(c_ContentWidth, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.FloatRec();
            }), 0f);
            ChildTable.Add(c_ContentHeight, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.FloatRec();
            }), 0f);
        }

        /// <summary>
        /// Creates a new ParagraphProperties record with the same style in it as this one.
        /// </summary>
        /// <returns>A <see cref="ElementProperties"/> containing the same style object in it.</returns>
        protected override ElementProperties CreateSame()
        {
            return new ParagraphProperties();
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of ParagraphProperties records.
        /// </summary>
        protected override RecTable SharedTable
        {
            get { return ChildTable; }
        }

        /// <summary>
        /// Returns the shared style of this paragraph.
        /// </summary>
        /// <returns>The shared <see cref="ElementStyle"/>.</returns>
        public ElementStyle GetSharedStyle()
        {
            // Both style getters pass c_Style, so the shared and non-shared parts are looked up
            // under the same key, 6.
            return GetSharedStyle(c_Style);
        }

        /// <summary>
        /// Returns the non-shared style of this paragraph.
        /// </summary>
        /// <returns>The non-shared <see cref="ElementStyle"/>.</returns>
        public ElementStyle GetNonSharedStyle()
        {
            return GetNonSharedStyle(c_Style);
        }
    }
}
