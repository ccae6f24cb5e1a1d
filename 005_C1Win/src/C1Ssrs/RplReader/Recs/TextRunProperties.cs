namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Defines the properties of a TextRun.
    /// </summary>
    public class TextRunProperties : ElementProperties
    {
        #region Constants

        /// <summary>
        /// The key of the UniqueName child record of a TextRunProperties record. Evaluates to 4.
        /// </summary>
        public const byte c_UniqueName = 4;

        /// <summary>
        /// The key of the ID child record of a TextRunProperties record. Evaluates to 5.
        /// </summary>
        public const byte c_ID = 5;

        /// <summary>
        /// The key of the Style child record of a TextRunProperties record. Evaluates to 6.
        /// </summary>
        public const byte c_Style = 6;

        /// <summary>
        /// The key of the Markup child record of a TextRunProperties record. Evaluates to 7.
        /// </summary>
        public const byte c_Markup = 7;

        /// <summary>
        /// The key of the Label child record of a TextRunProperties record. Evaluates to 8.
        /// </summary>
        public const byte c_Label = 8;

        /// <summary>
        /// The key of the ToolTip child record of a TextRunProperties record. Evaluates to 9.
        /// </summary>
        public const byte c_ToolTip = 9;

        /// <summary>
        /// The key of the Value child record of a TextRunProperties record. Evaluates to 10.
        /// </summary>
        public const byte c_Value = 10;

        /// <summary>
        /// The key of the ActionInfo child record of a TextRunProperties record. Evaluates to 11.
        /// </summary>
        public const byte c_ActionInfo = 11;

        /// <summary>
        /// The key of the Formula child record of a TextRunProperties record. Evaluates to 12.
        /// </summary>
        public const byte c_Formula = 12;

        /// <summary>
        /// The key of the ProcessedWithError child record of a TextRunProperties record. Evaluates to 13.
        /// </summary>
        public const byte c_ProcessedWithError = 13;

        /// <summary>
        /// The key of the ContentTop child record of a TextRunProperties record. Evaluates to 0.
        /// </summary>
        public const byte c_ContentTop = 0;

        /// <summary>
        /// The key of the ContentLeft child record of a TextRunProperties record. Evaluates to 1.
        /// </summary>
        public const byte c_ContentLeft = 1;

        /// <summary>
        /// The key of the ContentWidth child record of a TextRunProperties record. Evaluates to 2.
        /// </summary>
        public const byte c_ContentWidth = 2;

        /// <summary>
        /// The key of the ContentHeight child record of a TextRunProperties record. Evaluates to 3.
        /// </summary>
        public const byte c_ContentHeight = 3;
        #endregion

        /// <summary>
        /// A record table that can be used to parse TextRunProperties records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// The text run keys start at 0, so the four content geometry floats use the lowest byte
        /// values and the other keys follow from 4 to 13.
        /// </summary>
        static TextRunProperties()
        {
            // This table holds no base class entries; a text run has only the keys listed here.
            ChildTable = new C1Ssrs.RplReader.Recs.RecTable();
            ChildTable.Add(c_UniqueName, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_ID, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            // Style is parsed as an ElementStyle record, which may carry nested style records
            // rather than a single value.
            ChildTable.Add(c_Style, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.ElementStyle();
            }), null);
            // Markup defaults to MarkupType.None when the stream omits it.
            ChildTable.Add(c_Markup, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.MarkupType>();
            }), C1Ssrs.RplReader.Recs.MarkupType.None);
            ChildTable.Add(c_Label, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_ToolTip, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_Value, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_ActionInfo, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.ActionInfo();
            }), null);
            ChildTable.Add(c_Formula, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_ProcessedWithError, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            // The geometry values default to 0f, so an absent position or size reads as zero
            // rather than unknown.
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
        /// Creates a new TextRunProperties record with the same style in it as this one.
        /// </summary>
        /// <returns>A <see cref="ElementProperties"/> containing the same style object in it.</returns>
        protected override ElementProperties CreateSame()
        {
            // Keeps the concrete type when the base class creates a same-style copy.
            return new TextRunProperties();
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of TextRunProperties records.
        /// </summary>
        protected override RecTable SharedTable
        {
            get { return ChildTable; }
        }
    }
}
