/*
 * Base for records whose body is a list of typed children ended by a finish byte. Read fills
 * Children through the table a subclass supplies. The three getters look up a child by type byte
 * and return its value, and they differ only in what happens when the child is absent.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public abstract class RplContainerRec : RplRec
    {
        public RplRecs Children = new RplRecs();
        protected abstract RecTable Table { get; }
        protected virtual byte FinishCode { get { return 255; } }

        protected override void Read(RplReader rr)
        {
            ReadChildren(rr, Children, Table, FinishCode);
        }

        /// <summary>
        /// Returns false and default(T) when the child is absent. A child that is present but holds
        /// another value type throws instead of returning false.
        /// </summary>
        public bool GetValueNoDef<T>(byte childRecType, out T value)
        {
            value = default(T);

            RplRec child = Children.FindByRecType(childRecType);
            if (child == null)
                return false;

            RplValueRec<T> rec = child as RplValueRec<T>;
            if (rec == null)
                throw new RplParsingException(Strings.RplReader.ValueNotExists, GetType().Name, childRecType);

            value = rec.Value;
            return true;
        }

        /// <summary>
        /// When the child is absent, falls back to the table's default, and a type byte missing
        /// from the table throws. For example, ReportProperties without an author record returns
        /// null for type 13.
        /// </summary>
        public T GetValue<T>(byte childRecType)
        {
            RplRec child = Children.FindByRecType(childRecType);
            RecTableItem ti;
            if (child == null)
            {
                if (!Table.TryGetValue(childRecType, out ti))
                    throw new RplParsingException(Strings.RplReader.ValueNotExists, GetType().Name, childRecType);
                return (T)ti.DefaultValue;
            }

            RplValueRec<T> rec = child as RplValueRec<T>;
            if (rec == null)
                throw new RplParsingException(Strings.RplReader.ValueNotExists, GetType().Name, childRecType);

            return rec.Value;
        }

        /// <summary>
        /// The caller's defValue replaces the table default here, so the type byte need not be in
        /// the table at all.
        /// </summary>
        public T GetValue<T>(byte childRecType, T defValue)
        {
            RplRec child = Children.FindByRecType(childRecType);
            if (child == null)
                return defValue;

            RplValueRec<T> rec = child as RplValueRec<T>;
            if (rec == null)
                throw new RplParsingException(Strings.RplReader.ValueNotExists, GetType().Name, childRecType);

            return rec.Value;
        }
    }
}
