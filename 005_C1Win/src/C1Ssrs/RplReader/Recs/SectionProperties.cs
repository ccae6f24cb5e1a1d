/*
 * Declares the records of a section's properties. The ID is a string defaulting to empty, the
 * column count is an Int32 defaulting to 0, and the column spacing is a float defaulting to 0.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class SectionProperties : RplContainerRec
    {
        public const byte c_ID = 0; // string 
        public const byte c_ColumnCount = 1; // int 
        public const byte c_ColumnSpacing = 2; // float 

        public static readonly RecTable ChildTable;

        static SectionProperties()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_ID, () => { return new StringRec(); }, string.Empty);
            ChildTable.Add(c_ColumnCount, () => { return new Int32Rec(); }, 0);
            ChildTable.Add(c_ColumnSpacing, () => { return new FloatRec(); }, 0f);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }
}
