/*
 * Reads a report element's properties block from the record stream and splits its records into a
 * shared list and a non-shared list. The shared records are either read inline or borrowed from an
 * earlier block found by its offset. An inline block registers this object with the reader so that
 * later blocks can refer back to it. Lookups check the non-shared list first and fall back to the
 * shared one, so a non-shared record hides a shared record of the same type.
 */
using C1.Win.C1Ssrs.RplReader;


namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public abstract class ElementProperties : RplRec
    {
        /// <summary>
        /// Record type bytes allowed inside the block; a 255 byte ends it, and any other byte
        /// throws.
        /// </summary>
        private const byte _c_UseSharedElementProperties = 2;
        private const byte _c_InlineSharedElementProperties = 0;
        private const byte _c_NonSharedElementProperties = 1;

        private long _sharedOffset;
        private RplRecs _shared;
        private RplRecs _nonShared;

        protected abstract RecTable SharedTable { get; }
        protected abstract ElementProperties CreateSame();
        protected virtual RecTable NonSharedTable { get { return SharedTable; } }

        /// <summary>
        /// Sub-records may come in any order and more than once; a later shared or non-shared
        /// section replaces the list set by an earlier one.
        /// </summary>
        protected override void Read(RplReader rr)
        {
            long offset = rr.Offset;
            byte recType;
            UseSharedElementProperties useShared;
            ElementProperties shared;
            // Values read inside (the original value of a text box) look at the properties read so far.
            ElementProperties outer = rr.ReadingProperties;
            rr.ReadingProperties = this;
            while ((recType = rr.ReadByte()) != 255)
            {
                switch (recType)
                {
                    case _c_UseSharedElementProperties:
                        useShared = new UseSharedElementProperties();
                        useShared.ReadRec(rr);
                        // The referenced object's list is assigned by reference, so both elements
                        // use the same shared list object; its non-shared records are not taken.
                        _sharedOffset = useShared.Offset;
                        shared = rr.GetSharedProperties(_sharedOffset, CreateSame());
                        _shared = shared._shared;
                        break;
                    case _c_InlineSharedElementProperties:
                        // -1 marks shared records that were read inline rather than referenced.
                        _sharedOffset = -1;
                        _shared = new RplRecs();
                        ReadChildren(rr, _shared, SharedTable, 255);
                        // Registered one before the offset captured on entry, so a block entered
                        // at offset 100 is stored under key 99.
                        rr.AddSharedProperties(offset - 1, this);
                        break;
                    case _c_NonSharedElementProperties:
                        _nonShared = new RplRecs();
                        ReadChildren(rr, _nonShared, NonSharedTable, 255);
                        break;
                    default:
                        throw RplReader.CreateUnexpectedRecordException(recType, _c_UseSharedElementProperties, _c_InlineSharedElementProperties, _c_NonSharedElementProperties);
                }
            }
            // Restoring the outer value lets the enclosing element's remaining reads see its own
            // properties after a nested block.
            rr.ReadingProperties = outer;
        }

        public RplRecs Shared { get { return _shared; } }
        public RplRecs NonShared { get { return _nonShared; } }

        public ElementStyle GetSharedStyle(byte styleRecType)
        {
            if (Shared == null) return null;
            return Shared.FindByRecType(styleRecType) as ElementStyle;
        }

        public ElementStyle GetNonSharedStyle(byte styleRecType)
        {
            if (NonShared == null) return null;
            return NonShared.FindByRecType(styleRecType) as ElementStyle;
        }

        public RplRec GetChild(byte childRecType)
        {
            if (NonShared != null)
            {
                RplRec child = NonShared.FindByRecType(childRecType);
                if (child != null) return child;
            }
            if (Shared != null)
            {
                return Shared.FindByRecType(childRecType);
            }
            return null;
        }

        /// <summary>
        /// A record found under the type but not holding a T throws rather than falling through.
        /// The default is returned only when neither list has the type; with no non-shared match
        /// and a shared value of 5, the result is 5.
        /// </summary>
        public T GetValue<T>(byte childRecType,T defValue)
        {
            if (NonShared != null)
            {
                RplRec child = NonShared.FindByRecType(childRecType);
                if (child != null)
                {
                    RplValueRec<T> v = child as RplValueRec<T>;
                    if (v == null) 
                        throw new RplParsingException(Strings.RplReader.ValueNotExists, GetType().Name, childRecType);
                    return v.Value;
                }
            }
            if (Shared != null)
            {
                RplRec child = Shared.FindByRecType(childRecType);
                if (child != null)
                {
                    RplValueRec<T> v = child as RplValueRec<T>;
                    if (v == null) 
                        throw new RplParsingException(Strings.RplReader.ValueNotExists, GetType().Name, childRecType);
                    return v.Value;
                }
            }
            return defValue;
        }
    }
}
