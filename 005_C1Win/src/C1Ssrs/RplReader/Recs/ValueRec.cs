using C1.Win.C1Ssrs.RplReader;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Marker base with no members of its own.
    /// </summary>
    public class ValueRec : RplRec
    {
    }
}
