namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Defines the properties of a RichTextBox.
    /// </summary>
    public class RichTextBoxProperties : ReportItemProperties
    {
        #region Constants

        /// <summary>
        /// The key of the ActionInfo child record of a RichTextBoxProperties record. Evaluates to 7.
        /// </summary>
        public const byte c_ActionInfo = 7;

        /// <summary>
        /// The key of the Value child record of a RichTextBoxProperties record. Evaluates to 27.
        /// </summary>
        public const byte c_Value = 27;

        /// <summary>
        /// The key of the ToggleState child record of a RichTextBoxProperties record. Evaluates to 28.
        /// </summary>
        public const byte c_ToggleState = 28;

        /// <summary>
        /// The key of the SortState child record of a RichTextBoxProperties record. Evaluates to 30.
        /// </summary>
        public const byte c_SortState = 30;

        /// <summary>
        /// The key of the IsToggleParent child record of a RichTextBoxProperties record. Evaluates to 32.
        /// </summary>
        public const byte c_IsToggleParent = 32;

        /// <summary>
        /// The key of the ContentHeight child record of a RichTextBoxProperties record. Evaluates to 36.
        /// </summary>
        public const byte c_ContentHeight = 36;

        /// <summary>
        /// The key of the ContentOffset child record of a RichTextBoxProperties record. Evaluates to 37.
        /// </summary>
        public const byte c_ContentOffset = 37;

        /// <summary>
        /// The key of the ProcessedWithError child record of a RichTextBoxProperties record. Evaluates to 46.
        /// </summary>
        public const byte c_ProcessedWithError = 46;

        /// <summary>
        /// The key of the TypeCode child record of a RichTextBoxProperties record. Evaluates to 33.
        /// </summary>
        public const byte c_TypeCode = 33;

        /// <summary>
        /// The key of the OriginalValue child record of a RichTextBoxProperties record. Evaluates to 34.
        /// </summary>
        public const byte c_OriginalValue = 34;

        /// <summary>
        /// The key of the CanGrow child record of a RichTextBoxProperties record. Evaluates to 25.
        /// </summary>
        public const byte c_CanGrow = 25;

        /// <summary>
        /// The key of the CanShrink child record of a RichTextBoxProperties record. Evaluates to 26.
        /// </summary>
        public const byte c_CanShrink = 26;

        /// <summary>
        /// The key of the CanSort child record of a RichTextBoxProperties record. Evaluates to 29.
        /// </summary>
        public const byte c_CanSort = 29;

        /// <summary>
        /// The key of the Formula child record of a RichTextBoxProperties record. Evaluates to 31.
        /// </summary>
        public const byte c_Formula = 31;

        /// <summary>
        /// The key of the IsSimple child record of a RichTextBoxProperties record. Evaluates to 35.
        /// </summary>
        public const byte c_IsSimple = 35;

        /// <summary>
        /// The key of the FormattedValueExpressionBased child record of a RichTextBoxProperties record. Evaluates to 45.
        /// </summary>
        public const byte c_FormattedValueExpressionBased = 45;
        #endregion

        /// <summary>
        /// A record table that can be used to parse RichTextBoxProperties records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// Builds the shared key table once per process; every RichTextBoxProperties instance
        /// parses its children against this same table through SharedTable.
        /// </summary>
        static RichTextBoxProperties()
        {
            // The base ReportItemProperties entries are added before the rich text box keys, so a
            // key defined in both would meet the base entry first; whether the later one replaces
            // it or fails depends on RecTable.Add.
            ChildTable = new C1Ssrs.RplReader.Recs.RecTable();
            //Copy base class properties
            ChildTable.Add(ReportItemProperties.m_Table);
            // Each entry pairs a key with a factory that makes a fresh record per parse and a
            // default value; the default is null where the child has no value when absent.
            ChildTable.Add(c_ActionInfo, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.ActionInfo();
            }), null);
            ChildTable.Add(c_Value, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            // ByteBool children default to ByteBool.False, so an absent toggle, grow, shrink, sort
            // or error flag reads as false.
            ChildTable.Add(c_ToggleState, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            ChildTable.Add(c_SortState, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.SortType>();
            }), C1Ssrs.RplReader.Recs.SortType.None);
            ChildTable.Add(c_IsToggleParent, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            ChildTable.Add(c_ContentHeight, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.FloatRec();
            }), 0f);
            ChildTable.Add(c_ContentOffset, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.FloatRec();
            }), 0f);
            ChildTable.Add(c_ProcessedWithError, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            // TypeCode defaults to String, so a value with no type code is treated as text.
            ChildTable.Add(c_TypeCode, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.TypeCode>();
            }), C1Ssrs.RplReader.Recs.TypeCode.String);
            // OriginalValue uses ValueRec rather than StringRec because the raw value may be of
            // any type named by TypeCode.
            ChildTable.Add(c_OriginalValue, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.ValueRec();
            }), null);
            ChildTable.Add(c_CanGrow, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            ChildTable.Add(c_CanShrink, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            ChildTable.Add(c_CanSort, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            ChildTable.Add(c_Formula, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.StringRec();
            }), null);
            ChildTable.Add(c_IsSimple, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
            ChildTable.Add(c_FormattedValueExpressionBased, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.EnumRec<C1Ssrs.RplReader.Recs.ByteBool>();
            }), C1Ssrs.RplReader.Recs.ByteBool.False);
        }

        /// <summary>
        /// Creates a new RichTextBoxProperties record with the same style in it as this one.
        /// </summary>
        /// <returns>A <see cref="ElementProperties"/> containing the same style object in it.</returns>
        protected override ElementProperties CreateSame()
        {
            // Returns an empty instance of the same concrete type so that copies made through the
            // base class keep the rich text box key table.
            return new RichTextBoxProperties();
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of RichTextBoxProperties records.
        /// </summary>
        protected override RecTable SharedTable
        {
            // Exposes the static table so the base class parses children by key without knowing
            // the derived type.
            get { return ChildTable; }
        }
    }
}
