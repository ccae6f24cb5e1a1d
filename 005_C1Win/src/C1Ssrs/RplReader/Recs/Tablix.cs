namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Represents a TablixCellBase element.
    /// </summary>
    public abstract class TablixCellBase : C1Ssrs.RplReader.Recs.RplContainerRec
    {
        #region Constants

        /// <summary>
        /// The key of the CellItem child record of a TablixCellBase record. Evaluates to 4.
        /// </summary>
        public const byte c_CellItemOffset = 4;

        /// <summary>
        /// The key of the ColSpan child record of a TablixCellBase record. Evaluates to 5.
        /// </summary>
        public const byte c_ColSpan = 5;

        /// <summary>
        /// The key of the RowSpan child record of a TablixCellBase record. Evaluates to 6.
        /// </summary>
        public const byte c_RowSpan = 6;

        /// <summary>
        /// The key of the ColumnIndex child record of a TablixCellBase record. Evaluates to 8.
        /// </summary>
        public const byte c_ColumnIndex = 8;

        /// <summary>
        /// The key of the CellItemState child record of a TablixCellBase record. Evaluates to 13.
        /// </summary>
        public const byte c_CellItemState = 13;

        /// <summary>
        /// The key of the ContentTop child record of a TablixCellBase record. Evaluates to 0.
        /// </summary>
        public const byte c_ContentTop = 0;

        /// <summary>
        /// The key of the ContentLeft child record of a TablixCellBase record. Evaluates to 1.
        /// </summary>
        public const byte c_ContentLeft = 1;

        /// <summary>
        /// The key of the ContentWidth child record of a TablixCellBase record. Evaluates to 2.
        /// </summary>
        public const byte c_ContentWidth = 2;

        /// <summary>
        /// The key of the ContentHeight child record of a TablixCellBase record. Evaluates to 3.
        /// </summary>
        public const byte c_ContentHeight = 3;
        #endregion

        /// <summary>
        /// A table containing the mandatory children of a TablixCellBase record.
        /// </summary>
        protected static readonly RecTable s_Table;

        /// <summary>
        /// Holds the cell keys shared by body, corner and header cells; the derived classes copy
        /// this table into their own.
        /// </summary>
        static TablixCellBase()
        {
            s_Table = new RecTable();
            // CellItemOffset defaults to -1 and ColumnIndex to -1 when absent, while ColSpan and
            // RowSpan default to 1 so a cell covers at least one column and one row.
            s_Table.Add(TablixCellBase.c_CellItemOffset,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int64Rec(); }), -1L);
            s_Table.Add(TablixCellBase.c_ColSpan,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), 1);
            s_Table.Add(TablixCellBase.c_RowSpan,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), 1);
            s_Table.Add(TablixCellBase.c_ColumnIndex,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), -1);
            s_Table.Add(TablixCellBase.c_CellItemState,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new EnumRec<ItemState>(); }),
                        ItemState.None);
            s_Table.Add(TablixCellBase.c_ContentTop,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new FloatRec(); }), 0f);
            s_Table.Add(TablixCellBase.c_ContentLeft,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new FloatRec(); }), 0f);
            s_Table.Add(TablixCellBase.c_ContentWidth,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new FloatRec(); }), 0f);
            s_Table.Add(TablixCellBase.c_ContentHeight,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new FloatRec(); }), 0f);
        }
    }

    /// <summary>
    /// An object that represents the parsed form of a TablixBodyCell. A TablixBodyCell record can have two different element children:
    /// <list type="bullet">
    /// <item><description><see cref="C1Ssrs.RplReader.Recs.Line"/></description></item>
    /// <item><description>TablixDataCell</description></item>
    /// </list>
    /// </summary>
    public class TablixBodyCell : TablixCellBase
    {
        /// <summary>
        /// Returns the table of records that can be parsed as child records of TablixBodyCell records.
        /// </summary>
        protected override RecTable Table
        {
            get { return TablixCellBase.s_Table; }
        }
    }

    /// <summary>
    /// A BodyRow record represents parsed form of a part of the RPL contents stream. It contains:
    /// <list type="bullet">
    /// <item><description>A <see cref="C1Ssrs.RplReader.Recs.TablixBodyCell">TablixBodyCell</see> record for each cell in that row of the Tablix body.</description></item>
    /// </list>
    /// </summary>
    /// <remarks>
    /// Format of BodyRow record:
    /// <list type="bullet">
    ///     <item>
    ///         <term>RecType</term>
    ///     </item>
    ///     <item>
    ///         <term>Int32: Row index</term>
    ///         <description>The index of this row.</description>
    ///     </item>
    ///     <item>
    ///         <term>TblxBodyCell record(s)</term>
    ///         <description>One TblxBodyCell record for each cell of this row.</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public class TablixBodyRow : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// The offset, in bytes, of the record from the start of the file.
        /// </summary>
        public long RecOffset;

        /// <summary>
        /// The key of the TablixBodyCell child records of a TablixBodyRow record. Evaluates to 13.
        /// </summary>
        public static byte c_TablixBodyCell = 13;

        /// <summary>
        /// The index of this row.
        /// </summary>
        public int RowIndex;

        /// <summary>
        /// All TablixBodyCells that are contained in this TablixBodyRow.
        /// </summary>
        public System.Collections.Generic.List<TablixBodyCell> Cells = new System.Collections.Generic.List<TablixBodyCell>();

        /// <summary>
        /// Parses this TablixBodyRow.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this record.</param>
        protected override void Read(RplReader rr)
        {
            // Records the position of the type byte already read by the caller, as TextRun does.
            this.RecOffset = rr.Offset - 1;
            this.RowIndex = rr.ReadInt32();
            // Reads cells until the 255 terminator; each cell must be introduced by key 13.
            // Reaching end of stream first ends the loop without error.
            while (!rr.Eof)
            {
                byte recType = rr.ReadByte();
                if (recType == 255)
                    return;
                else if (recType != TablixBodyRow.c_TablixBodyCell)
                    throw new RplParsingException();

                TablixBodyCell cell = new TablixBodyCell();
                // The type is set by hand because this loop reads the key byte itself instead of
                // going through a RecTable.
                cell.RecType = TablixBodyRow.c_TablixBodyCell;
                cell.ReadRec(rr);
                this.Cells.Add(cell);
            }
        }
    }
}
