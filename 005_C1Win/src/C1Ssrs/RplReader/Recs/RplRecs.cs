/*
 * A list of records searched in order, where FindByRecType returns the first match or null.
 */
using System.Collections.Generic;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class RplRecs : List<RplRec>
    {
        public RplRec FindByRecType(byte recType)
        {
            foreach (RplRec rec in this)
                if (rec.RecType == recType)
                    return rec;

            return null;
        }
    }
}
