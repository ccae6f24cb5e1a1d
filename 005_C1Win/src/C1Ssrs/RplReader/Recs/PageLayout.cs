/*
 * Lists the records a page layout container can hold, each registered with its default. These are
 * page height, page width and four margins as floats defaulting to 0, a Style with a null default,
 * and a page name string.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class PageLayout : RplContainerRec
    {
        public const byte c_PageHeight = 16; //float
        public const byte c_PageWidth = 17; //float
        public const byte c_MarginTop = 18; //float  
        public const byte c_MarginLeft = 19; //float
        /// <summary>
        /// Right is 21 and bottom is 20, so the margin codes do not follow declaration order; match
        /// them by code, not by position.
        /// </summary>
        public const byte c_MarginRight = 21; //float
        public const byte c_MarginBottom = 20; //float
        public const byte c_Style = 6; //Style
        public const byte c_PageName = 48; //string

        public static readonly RecTable ChildTable;

        static PageLayout()
        {
            ChildTable = new RecTable();
            ChildTable.Add(c_PageHeight, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_PageWidth, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_MarginTop, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_MarginLeft, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_MarginRight, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_MarginBottom, () => { return new FloatRec(); }, 0f);
            ChildTable.Add(c_Style, () => { return new Style(); }, null);
            // The page name defaults to string.Empty, unlike SectionElementProperties, whose
            // strings pass null.
            ChildTable.Add(c_PageName, () => { return new StringRec(); }, string.Empty);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }
    }
}
