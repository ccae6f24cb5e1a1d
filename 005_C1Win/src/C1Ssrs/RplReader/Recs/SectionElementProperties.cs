/*
 * Holds the property codes shared by every section element's properties: unique name (0) and ID
 * (1) as strings, and style (6) as ElementStyle, all with null defaults. Subclasses either return
 * m_Table as it is or include it in a larger table.
 */
using System;
using C1.Win.C1Ssrs.RplReader;


namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public abstract class SectionElementProperties : ElementProperties
    {
        public const byte c_ID = 1; // string
        public const byte c_Style = 6; // ElementStyle
        public const byte c_UniqueName = 0; // String
        
        protected static readonly RecTable m_Table;
        static SectionElementProperties()
        {
            m_Table = new RecTable();
            m_Table.Add(c_ID, () => { return new StringRec(); }, null);
            m_Table.Add(c_Style, () => { return new ElementStyle(); }, null);
            m_Table.Add(c_UniqueName, () => { return new StringRec(); }, null);
        }
    }
}
