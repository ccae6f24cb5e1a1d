/*
 * Registers StyleProps under both code 0 and code 1, so both kinds of style parse the same way,
 * and GetProps returns whichever was read.
 */
using C1.Win.C1Ssrs.RplReader;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Reads a Style. The style contains one StyleProps
    /// </summary>
    public class Style : RplContainerRec
    {
        public const byte c_SharedStyleProperties = 0;
        public const byte c_NonSharedStyleProperties = 1;
        public static readonly RecTable ChildTable;

        static Style()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_SharedStyleProperties, () => { return new StyleProps(); }, null);
            ChildTable.Add(c_NonSharedStyleProperties, () => { return new StyleProps(); }, null);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }

        public StyleProps GetProps()
        {
            // Shared properties win: code 0 is checked first and code 1 only when it is missing.
            // Null is returned when neither child exists.
            StyleProps props = Children.FindByRecType(c_SharedStyleProperties) as StyleProps;
            if (props != null) return props;
            return Children.FindByRecType(c_NonSharedStyleProperties) as StyleProps;
        }
    }
}
