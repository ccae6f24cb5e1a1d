/*
 * Maps record-type bytes to a factory and a default value, and parsers look up each type byte here
 * to create its record.
 */
using System.Collections.Generic;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class RecTableItem
    {
        public CreateRplRec CreateMethod;
        public object DefaultValue;
    }
    public class RecTable : Dictionary<byte, RecTableItem>
    {
        /// <summary>
        /// A type byte already present makes Dictionary.Add throw, so merged tables must not
        /// overlap.
        /// </summary>
        public void Add(RecTable table)
        {
            foreach (KeyValuePair<byte, RecTableItem> kp in table)
                base.Add(kp.Key, kp.Value);
        }

        public RecTableItem Add(byte recType, CreateRplRec createMethod, object defaultValue)
        {
            RecTableItem it = new RecTableItem() { CreateMethod = createMethod, DefaultValue = defaultValue };
            base.Add(recType, it);
            return it;
        }
    }
}
