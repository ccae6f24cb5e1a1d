namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Via this subclass of <see cref="ReportItemProperties"/>, you can access the information unique to a TablixProperties.
    /// </summary>
    public class TablixProperties : ReportItemProperties
    {
        /// <summary>
        /// Creates a new TablixProperties record with the same style in it as this one.
        /// </summary>
        /// <returns>A <see cref="ElementProperties"/> containing the same style object in it.</returns>
        protected override ElementProperties CreateSame()
        {
            return new TablixProperties();
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of TablixProperties records.
        /// </summary>
        protected override RecTable SharedTable
        {
            // Tablix properties add no keys of their own and parse with the base report item
            // table.
            get { return ReportItemProperties.m_Table; }
        }
    }

    /// <summary>
    /// A column info object.
    /// </summary>
    public class ColumnInfo
    {
        /// <summary>
        /// The width of the column.
        /// </summary>
        public float Width;

        /// <summary>
        /// Whether the column has a fixed width or can stretch to accommodate content.
        /// </summary>
        public ByteBool Fixed;
    }

    /// <summary>
    /// A record of this type contains information about the width of all columns in a Tablix element. It has as many 
    /// children as there are columns in the Tablix.
    /// </summary>
    /// <remarks>
    /// Format of ColsWidths record:
    /// <list type="bullet">
    ///     <item>
    ///         <term>RecType</term>
    ///     </item>
    ///     <item>
    ///         <term>Number of cols</term>
    ///         <description>Number of columns in the entire Tablix.</description>
    ///     </item>
    ///     <item>
    ///         <term>Cell widths</term>
    ///         <description>Number of columns pairs, each pair is Float, Byte, where Float is column width and Byte is <see cref="C1Ssrs.RplReader.Recs.ByteBool"/> specifying whether the col is fixed width or can stretch to accommodate content.</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public class ColumnsWidths : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// The widths of all columns.
        /// </summary>
        public ColumnInfo[] Items;

        /// <summary>
        /// Parses this ColsWidths record.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this column widths.</param>
        protected override void Read(RplReader rr)
        {
            // The count is not checked against the header; each column takes 5 bytes, a float
            // width and a ByteBool byte. A negative count throws on allocation.
            int len = rr.ReadInt32();
            this.Items = new ColumnInfo[len];
            for (int i = 0; i < len; ++i)
            {
                this.Items[i] = new ColumnInfo();
                this.Items[i].Width = rr.ReadFloat();
                // The byte is cast without range checking, so values other than 0 or 1 pass
                // through as undefined ByteBool values.
                this.Items[i].Fixed = (ByteBool)rr.ReadByte();
            }
        }
    }

    /// <summary>
    /// A row information object.
    /// </summary>
    public class RowInfo
    {
        /// <summary>
        /// The height of the row.
        /// </summary>
        public float Height;

        /// <summary>
        /// Flags that further define the behavior of the row.
        /// </summary>
        public RowFlags Flags;
    }

    /// <summary>
    /// A record of this type contains a list of row heights. It has as many children as there are rows in a Tablix element.
    /// </summary>
    /// <remarks>
    /// Format of RowHeights record:
    /// <list type="bullet">
    ///     <item>
    ///         <term>RecType</term>
    ///     </item>
    ///     <item>
    ///         <term>Number of rows</term>
    ///         <description>Number of rows in the entire Tablix.</description>
    ///     </item>
    ///     <item>
    ///         <term>Cell heights</term>
    ///         <description>Number of row pairs, each pair is Float, Byte, where Float is row height and Byte indicates row flags as a mask of <see cref="C1Ssrs.RplReader.Recs.RowFlags"/>.</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public class RowHeights : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// The heights of all rows.
        /// </summary>
        public RowInfo[] Items;

        /// <summary>
        /// Parses this RowHeights record.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this row heights.</param>
        protected override void Read(RplReader rr)
        {
            // Same layout as ColumnsWidths: a count, then a float height and a byte per row.
            int len = rr.ReadInt32();
            this.Items = new RowInfo[len];
            for (int i = 0; i < len; ++i)
            {
                this.Items[i] = new RowInfo();
                this.Items[i].Height = rr.ReadFloat();
                // The flags byte is cast as a bit mask, so combined RowFlags values are kept as
                // read.
                this.Items[i].Flags = (RowFlags)rr.ReadByte();
            }
        }
    }

    /// <summary>
    /// Represents a TablixMemberDef element.
    /// </summary>
    public class TablixMemberDef : C1Ssrs.RplReader.Recs.RplContainerRec
    {
        #region Constants

        /// <summary>
        /// The key of the DefinitionPath child record of a TablixMemberDef record. Evaluates to 0.
        /// </summary>
        public const byte c_DefinitionPath = 0;

        /// <summary>
        /// The key of the Level child record of a TablixMemberDef record. Evaluates to 1.
        /// </summary>
        public const byte c_Level = 1;

        /// <summary>
        /// The key of the MemberCellIndex child record of a TablixMemberDef record. Evaluates to 2.
        /// </summary>
        public const byte c_MemberCellIndex = 2;

        /// <summary>
        /// The key of the MemberDefState child record of a TablixMemberDef record. Evaluates to 3.
        /// </summary>
        public const byte c_MemberDefState = 3;
        #endregion

        /// <summary>
        /// A record table that can be used to parse TablixMemberDef records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// Level and MemberCellIndex default to 0 and MemberDefState to None when absent.
        /// </summary>
        static TablixMemberDef()
        {
            ChildTable = new RecTable();
            ChildTable.Add(TablixMemberDef.c_DefinitionPath,
                            new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new StringRec(); }), null);
            ChildTable.Add(TablixMemberDef.c_Level,
                            new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), 0);
            ChildTable.Add(TablixMemberDef.c_MemberCellIndex,
                            new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), 0);
            ChildTable.Add(TablixMemberDef.c_MemberDefState,
                            new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new EnumRec<TablixMemberDefState>(); }),
                             TablixMemberDefState.None);
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of TablixMemberDef records.
        /// </summary>
        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// A record type that has TablixMemberDef objects as children.
    /// </summary>
    /// <remarks>
    /// Format of TablixRowColMembersDef record:
    /// <list type="bullet">
    ///     <item>
    ///         <term>RecType</term>
    ///     </item>
    ///     <item>
    ///         <term>Int32: Number of members at top level</term>
    ///     </item>
    ///     <item>
    ///         <term>MemberDef record(s)</term>
    ///         <description>A TablixMemberDef record for each member definition at the top level.</description>
    ///     </item>
    /// </list>
    /// </remarks>
    public class TablixRowColMembersDef : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// The key of the TablixMemberDef child record of a TablixRowColMembersDef record. Evaluates to 16.
        /// </summary>
        public const byte c_TablixMemberDef = 16;

        /// <summary>
        /// The definitions of the members.
        /// </summary>
        public TablixMemberDef[] Items;

        /// <summary>
        /// Parses this TablixRowColMembersDef instance.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this TablixRowColMembersDef.</param>
        protected override void Read(RplReader rr)
        {
            // Exactly len member definitions follow, each with key 16; any other key throws and
            // reports the byte that was found. No 255 terminator is read here.
            int len = rr.ReadInt32();
            Items = new TablixMemberDef[len];
            for (int i = 0; i < len; ++i)
            {
                byte recType = rr.ReadByte();
                if (recType != TablixRowColMembersDef.c_TablixMemberDef)
                    throw new RplParsingException(Strings.RplReader.InvalidChildRecord, recType);

                Items[i] = new TablixMemberDef();
                Items[i].RecType = recType;
                Items[i].ReadRec(rr);
            }
        }
    }

    /// <summary>
    /// The base class of the corner, row header and column header cells of a Tablix.
    /// </summary>
    public abstract class TablixHeaderCellBase : TablixCellBase
    {
        #region Constants

        /// <summary>
        /// The key of the RowIndex child record of a TablixHeaderCellBase record. Evaluates to 9.
        /// </summary>
        public const byte c_RowIndex = 9;
        #endregion

        /// <summary>
        /// A table containing the mandatory children of a TablixHeaderCellBase record.
        /// </summary>
        protected static readonly RecTable s_Table;

        /// <summary>
        /// Header cells use the base cell keys plus RowIndex, key 9, which defaults to -1.
        /// </summary>
        static TablixHeaderCellBase()
        {
            s_Table = new RecTable();
            // The base cell table must be built first; referencing TablixCellBase.s_Table runs
            // that class's static constructor before this copy.
            s_Table.Add(TablixCellBase.s_Table);
            s_Table.Add(TablixHeaderCellBase.c_RowIndex,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), -1);
        }
    }

    /// <summary>
    /// An object that represents the parsed form of a TablixCorner. A TablixCorner record can have two different element children:
    /// <list type="bullet">
    /// <item><description><see cref="C1Ssrs.RplReader.Recs.Line"/></description></item>
    /// <item><description>TablixDataCell</description></item>
    /// </list>
    /// </summary>
    public class TablixCorner : TablixHeaderCellBase
    {
        /// <summary>
        /// Returns the table of records that can be parsed as child records of TablixCorner records.
        /// </summary>
        protected override RecTable Table
        {
            get { return TablixHeaderCellBase.s_Table; }
        }
    }

    /// <summary>
    /// An object that represents the parsed form of a TablixRowHeader or TablixColumnHeader record. Both record types can have two different element children:
    /// <list type="bullet">
    /// <item><description><see cref="C1Ssrs.RplReader.Recs.Line"/></description></item>
    /// <item><description>TablixDataCell</description></item>
    /// </list>
    /// </summary>
    public abstract class TablixRowColumnHeader : TablixHeaderCellBase
    {
        #region Constants

        /// <summary>
        /// The key of the DefIndex child record of a TablixRowColumnHeader record. Evaluates to 7.
        /// </summary>
        public const byte c_DefIndex = 7;

        /// <summary>
        /// The key of the GroupLabel child record of a TablixRowColumnHeader record. Evaluates to 10.
        /// </summary>
        public const byte c_GroupLabel = 10;

        /// <summary>
        /// The key of the UniqueName child record of a TablixRowColumnHeader record. Evaluates to 11.
        /// </summary>
        public const byte c_UniqueName = 11;

        /// <summary>
        /// The key of the State child record of a TablixRowColumnHeader record. Evaluates to 12.
        /// </summary>
        public const byte c_State = 12;

        /// <summary>
        /// The key of the RecursiveToggleLevel child record of a TablixRowColumnHeader record. Evaluates to 14.
        /// </summary>
        public const byte c_RecursiveToggleLevel = 14;
        #endregion

        /// <summary>
        /// A table containing the mandatory children of a TablixRowColumnHeader record.
        /// </summary>
        protected static readonly RecTable s_Table;

        /// <summary>
        /// Row and column headers add DefIndex, group label, unique name, state and toggle level;
        /// the index and level values default to -1.
        /// </summary>
        static TablixRowColumnHeader()
        {
            s_Table = new RecTable();
            s_Table.Add(TablixHeaderCellBase.s_Table);
            s_Table.Add(TablixRowColumnHeader.c_DefIndex,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), -1);
            s_Table.Add(TablixRowColumnHeader.c_GroupLabel,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new StringRec(); }), null);
            s_Table.Add(TablixRowColumnHeader.c_UniqueName,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new StringRec(); }), null);
            s_Table.Add(TablixRowColumnHeader.c_State,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new EnumRec<TablixMemberState>(); }),
                        TablixMemberState.None);
            s_Table.Add(TablixRowColumnHeader.c_RecursiveToggleLevel,
                        new C1Ssrs.RplReader.Recs.CreateRplRec(() => { return new Int32Rec(); }), -1);
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of TablixRowColumnHeader records.
        /// </summary>
        protected override RecTable Table
        {
            get { return TablixRowColumnHeader.s_Table; }
        }
    }

    /// <summary>
    /// An object that represents the parsed form of a TablixRowHeader record. A TablixRowHeader record can have two different element children:
    /// <list type="bullet">
    /// <item><description><see cref="C1Ssrs.RplReader.Recs.Line"/></description></item>
    /// <item><description>TablixDataCell</description></item>
    /// </list>
    /// </summary>
    public class TablixRowHeader : TablixRowColumnHeader
    {
    }

    /// <summary>
    /// An object that represents the parsed form of a TablixColumnHeader record. A TablixColumnHeader record can have two different element children:
    /// <list type="bullet">
    /// <item><description><see cref="C1Ssrs.RplReader.Recs.Line"/></description></item>
    /// <item><description>TablixDataCell</description></item>
    /// </list>
    /// </summary>
    public class TablixColumnHeader : TablixRowColumnHeader
    {
    }

    /// <summary>
    /// A BodyRowCell record represents a record whose raw information is not directly interesting. It should be ignored.
    /// </summary>
    /// <remarks>
    /// Format of BodyRowCells: [offset in the RPL file at which the record type starts (in the RPL binary format) - 8 bytes]
    /// </remarks>
    public class TablixBodyRowCells : C1Ssrs.RplReader.Recs.RplRec
    {
        /// <summary>
        /// Reads the TablixBodyRowCells record.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this record.</param>
        protected override void Read(RplReader rr)
        {
            // This record holds only one Int64 offset and has no terminator byte.
            this.Offset = rr.ReadInt64();
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents the current <see cref="object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents the current <see cref="object"/>.
        /// </returns>
        public override string ToString()
        {
            return string.Format("Offset = [{0}]", this.Offset);
        }

        /// <summary>
        /// The offset of this record in the file.
        /// </summary>
        public long Offset;
    }

    /// <summary>
    /// A record of this type represents a row in a Tablix element. It may contain:
    /// <list type="bullet">
    /// <item>
    /// <description>A record of <see cref="C1Ssrs.RplReader.Recs.TablixCorner"/> type, which represents a corner cell.</description>
    /// </item>
    /// <item>
    /// <description>A record of <see cref="C1Ssrs.RplReader.Recs.TablixColumnHeader"/> type, which represents a column header cell.</description>
    /// </item>
    /// <item>
    /// <description>A record of <see cref="C1Ssrs.RplReader.Recs.TablixRowHeader"/> type, which represents a row header cell.</description>
    /// </item>
    /// <item>
    /// <description>A record of <see cref="C1Ssrs.RplReader.Recs.TablixBodyRowCells"/> type, which contains the offset of the body cells in the row.</description>
    /// </item>
    /// </list>
    /// </summary>
    /// <remarks>
    /// Format of a Row:
    /// <list type="bullet">
    ///     <item>
    ///         <term>Byte: RPLRec type = 8</term>
    ///     </item>
    ///     <item>
    ///         <term>Corner record</term>
    ///         <description>TablixCorner record. If no corner exists, this record will not be present.</description>
    ///     </item>
    ///     <item>
    ///         <term>Column Header Record</term>
    ///         <description>TablixColumnHeader record. If no column header exists, this record will not be present.</description>
    ///     </item>
    ///     <item>
    ///         <term>Row Header Record</term>
    ///         <description>TablixRowHeader record. If no row header exists, this record will not be present.</description>
    ///     </item>
    ///     <item>BodyRowCells records</item>
    /// </list>
    /// </remarks>
    public class TablixRow : C1Ssrs.RplReader.Recs.RplContainerRec
    {
        #region Constants

        /// <summary>
        /// The key of the TablixCorner child record of a TablixRow record. Evaluates to 10.
        /// </summary>
        public const byte c_TablixCorner = 10;

        /// <summary>
        /// The key of the TablixColumnHeader child record of a TablixRow record. Evaluates to 11.
        /// </summary>
        public const byte c_TablixColumnHeader = 11;

        /// <summary>
        /// The key of the TablixRowHeader child record of a TablixRow record. Evaluates to 12.
        /// </summary>
        public const byte c_TablixRowHeader = 12;

        /// <summary>
        /// The key of the TablixBodyRowCells child record of a TablixRow record. Evaluates to 9.
        /// </summary>
        public const byte c_TablixBodyRowCells = 9;
        #endregion

        /// <summary>
        /// A record table that can be used to parse TablixRow records.
        /// </summary>
        public static readonly RecTable ChildTable;

        /// <summary>
        /// A row may hold a corner, column header, row header and body cell offsets under keys 10,
        /// 11, 12 and 9; each is optional.
        /// </summary>
        static TablixRow()
        {
            ChildTable = new C1Ssrs.RplReader.Recs.RecTable();
            ChildTable.Add(C1.Win.C1Ssrs.RplReader.Recs.TablixRow.c_TablixCorner, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.TablixCorner();
            }), null);
            ChildTable.Add(C1.Win.C1Ssrs.RplReader.Recs.TablixRow.c_TablixColumnHeader, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.TablixColumnHeader();
            }), null);
            ChildTable.Add(C1.Win.C1Ssrs.RplReader.Recs.TablixRow.c_TablixRowHeader, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.TablixRowHeader();
            }), null);
            ChildTable.Add(C1.Win.C1Ssrs.RplReader.Recs.TablixRow.c_TablixBodyRowCells, new C1Ssrs.RplReader.Recs.CreateRplRec(() =>
            {
                return new C1Ssrs.RplReader.Recs.TablixBodyRowCells();
            }), null);
        }

        /// <summary>
        /// Returns the table of records that can be parsed as child records of TablixRow records.
        /// </summary>
        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }

    /// <summary>
    /// A TablixStructure record has the overall information about the Tablix element and all of its cells whose raw contents is
    /// not interesting. This RPL RecType is stored before the RPL record type for the element.
    /// </summary>
    /// <remarks>
    /// Format of TablixStructure: [offset in the RPL file of the element it is parsing (in the RPL binary format) - 8 bytes],
    /// followed by child records, each introduced by its key byte, and terminated by 255:
    /// <list type="bullet">
    ///     <item>
    ///         <term>Int32: ColumnHeaderRows</term>
    ///         <description>Number of header rows, if 0 means that there's no header.</description>
    ///     </item>
    ///     <item>
    ///         <term>Int32: RowHeaderColumns</term>
    ///         <description>Number of header cols, if 0 means that there's no header.</description>
    ///     </item>
    ///     <item>
    ///         <term>Int32: ColsBeforeRowHeader</term>
    ///         <description>Column before row header.</description>
    ///     </item>
    ///     <item>
    ///         <term>Byte: LayoutDirection</term>
    ///         <description><see cref="C1Ssrs.RplReader.Recs.Direction"/></description>
    ///     </item>
    ///     <item>
    ///         <term>ColumnsWidths record</term>
    ///         <description>Column widths</description>
    ///     </item>
    ///     <item>
    ///         <term>RowHeights record</term>
    ///         <description>Row heights</description>
    ///     </item>
    ///     <item>
    ///         <term>Float: Content top</term>
    ///         <description>Gets the Content Top position coordinate.</description>
    ///     </item>
    ///     <item>
    ///         <term>Float: Content left</term>
    ///         <description>Gets the Content Left position coordinate.</description>
    ///     </item>
    ///     <item>Tablix Row Members Def record</item>
    ///     <item>Tablix Col Members Def record</item>
    ///     <item>TablixRow records</item>
    /// </list>
    /// </remarks>
    public class TablixStructure : C1Ssrs.RplReader.Recs.RplRec
    {
        #region Constants

        /// <summary>
        /// The key of the ColumnHeaderRows child record of a TablixStructure record. Evaluates to 0.
        /// </summary>
        public const byte c_ColumnHeaderRows = 0;

        /// <summary>
        /// The key of the RowHeaderColumns child record of a TablixStructure record. Evaluates to 1.
        /// </summary>
        public const byte c_RowHeaderColumns = 1;

        /// <summary>
        /// The key of the ColsBeforeRowHeader child record of a TablixStructure record. Evaluates to 2.
        /// </summary>
        public const byte c_ColsBeforeRowHeader = 2;

        /// <summary>
        /// The key of the LayoutDirection child record of a TablixStructure record. Evaluates to 3.
        /// </summary>
        public const byte c_LayoutDirection = 3;

        /// <summary>
        /// The key of the ColumnsWidths child record of a TablixStructure record. Evaluates to 4.
        /// </summary>
        public const byte c_ColumnsWidths = 4;

        /// <summary>
        /// The key of the RowHeights child record of a TablixStructure record. Evaluates to 5.
        /// </summary>
        public const byte c_RowHeights = 5;

        /// <summary>
        /// The key of the ContentTop child record of a TablixStructure record. Evaluates to 6.
        /// </summary>
        public const byte c_ContentTop = 6;

        /// <summary>
        /// The key of the ContentLeft child record of a TablixStructure record. Evaluates to 7.
        /// </summary>
        public const byte c_ContentLeft = 7;

        /// <summary>
        /// The key of the TablixRowMembersDef child record of a TablixStructure record. Evaluates to 14.
        /// </summary>
        public const byte c_TablixRowMembersDef = 14;

        /// <summary>
        /// The key of the TablixColMembersDef child record of a TablixStructure record. Evaluates to 15.
        /// </summary>
        public const byte c_TablixColMembersDef = 15;

        /// <summary>
        /// The key of the TablixRow child record of a TablixStructure record. Evaluates to 8.
        /// </summary>
        public const byte c_TablixRow = 8;
        #endregion

        /// <summary>
        /// The Rows in the Tablix.
        /// </summary>
        public System.Collections.Generic.List<TablixRow> Rows = new System.Collections.Generic.List<TablixRow>();

        /// <summary>
        /// The offset, in bytes, of the record from the start of the file.
        /// </summary>
        public long Offset;

        /// <summary>
        /// The number of header rows. If there is no column header, then this member is 0.
        /// </summary>
        public int ColumnHeaderRows;

        /// <summary>
        /// The number of header columns in a row header. If there is no row header, then this member is 0.
        /// </summary>
        public int RowHeaderColumns;

        /// <summary>
        /// Column before the row header.
        /// </summary>
        public int ColsBeforeRowHeader;

        /// <summary>
        /// The Tablix element's layout direction.
        /// </summary>
        public Direction LayoutDirection;

        /// <summary>
        /// A ColsWidths object that contains the widths of each column in a Tablix.
        /// </summary>
        public ColumnsWidths ColumnsWidths;

        /// <summary>
        /// A RowHeights object that contains the heights of each row in a Tablix.
        /// </summary>
        public RowHeights RowHeights;

        /// <summary>
        /// The distance between the top of the containing body and the top of the element.
        /// </summary>
        public float ContentTop;

        /// <summary>
        /// The distance between the left edge of the containing body and the left edge of the element.
        /// </summary>
        public float ContentLeft;

        /// <summary>
        /// A record type that has TablixMemberDefs that, recursively, comprise the definition of the rows in the Tablix element.
        /// </summary>
        public TablixRowColMembersDef TablixRowMembersDef;

        /// <summary>
        /// A record type that has TablixMemberDefs that, recursively, comprise the definition of the columns in the Tablix element.
        /// </summary>
        public TablixRowColMembersDef TablixColMembersDef;

        /// <summary>
        /// Parses this TablixStructure.
        /// </summary>
        /// <param name="rr">The <see cref="RplReader"/> object parsing this record.</param>
        protected override void Read(RplReader rr)
        {
            // Reads an Int64 offset first, then keyed children in any order until 255. A key that
            // appears twice overwrites the earlier value, except TablixRow, which is added to Rows
            // each time.
            this.Offset = rr.ReadInt64();
            // Reaching the end of the stream before 255 ends the loop without error; fields not
            // yet seen keep their defaults, such as 0 or null.
            while (!rr.Eof)
            {
                byte recType = rr.ReadByte();
                switch (recType)
                {
                    // The scalar keys 0 to 3 and 6 to 7 are read inline here rather than through a
                    // RecTable, so their widths are fixed: Int32, byte or float.
                    case c_ColumnHeaderRows:
                        this.ColumnHeaderRows = rr.ReadInt32();
                        break;
                    case c_RowHeaderColumns:
                        this.RowHeaderColumns = rr.ReadInt32();
                        break;
                    case c_ColsBeforeRowHeader:
                        this.ColsBeforeRowHeader = rr.ReadInt32();
                        break;
                    case c_LayoutDirection:
                        // The byte is cast without range checking.
                        this.LayoutDirection = (Direction)rr.ReadByte();
                        break;
                    case c_ColumnsWidths:
                        this.ColumnsWidths = new ColumnsWidths();
                        this.ColumnsWidths.ReadRec(rr);
                        break;
                    case c_RowHeights:
                        this.RowHeights = new RowHeights();
                        this.RowHeights.ReadRec(rr);
                        break;
                    case c_ContentTop:
                        this.ContentTop = rr.ReadFloat();
                        break;
                    case c_ContentLeft:
                        this.ContentLeft = rr.ReadFloat();
                        break;
                    case c_TablixRowMembersDef:
                        this.TablixRowMembersDef = new TablixRowColMembersDef();
                        this.TablixRowMembersDef.ReadRec(rr);
                        break;
                    case c_TablixColMembersDef:
                        this.TablixColMembersDef = new TablixRowColMembersDef();
                        this.TablixColMembersDef.ReadRec(rr);
                        break;
                    case C1.Win.C1Ssrs.RplReader.Recs.TablixStructure.c_TablixRow:
                        TablixRow row = new TablixRow();
                        row.ReadRec(rr);
                        this.Rows.Add(row);
                        break;
                    case 255:
                        return;
                    // An unknown key throws because its length is unknown and the rest of the
                    // stream could not be read reliably.
                    default:
                        throw new RplParsingException(Strings.RplReader.InvalidChildRecord, recType);
                }
            }
        }
    }
}
