/*
 * Reads one style: a marker byte that must be 0 (shared) or 1 (non-shared), otherwise an
 * unexpected-record exception is thrown, then one StyleProps record. The marker itself is not
 * kept.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class ElementStyle : RplRec
    {
        public const byte c_SharedStyleProperties = 0;
        public const byte c_NonSharedStyleProperties = 1;
        public StyleProps Props;

        protected override void Read(RplReader rr)
        {
            byte type = rr.ReadByte();
            if (type != c_SharedStyleProperties && type != c_NonSharedStyleProperties)
                throw RplReader.CreateUnexpectedRecordException(type, c_SharedStyleProperties, c_NonSharedStyleProperties);
            Props = new StyleProps();
            Props.ReadRec(rr);
        }
    }
}
