/*
 * Reads report elements made of typed child records that end with a 0xFE marker, and pairs those
 * children with layout measurements. Read looks up each code in the subclass's Table, reads the
 * child and stores it in Children in stream order. GetChildInfo and GetChildren rely on that order
 * to match children to Measurements items.
 */
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1Ssrs.RplReader;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public class ChildInfo
    {
        public RplRec Child;
        public Measurement Measurement;
    }

    public abstract class ReportElementBase : RplRec
    {
        public const byte c_ReportElementEnd = 0xFE; // ReportElementEnd
        public RplRecs Children = new RplRecs();
        public ReportElementEnd End;

        /// <summary>
        /// Each child is one code byte followed by its body. An unknown code throws
        /// InvalidChildRecord, and ChildReaded runs after each child is stored.
        /// </summary>
        protected override void Read(RplReader rr)
        {
            while (!rr.Eof)
            {
                byte recType = rr.ReadByte();
                if (recType == c_ReportElementEnd) break;
                RecTableItem item;
                if (!Table.TryGetValue(recType, out item))
                    throw new RplParsingException(Strings.RplReader.InvalidChildRecord, recType);
                RplRec rec = item.CreateMethod();
                rec.RecType = recType;
                rec.ReadRec(rr);
                Children.Add(rec);
                ChildReaded(rr, rec);
            }
            // Reaching Eof here throws even if the 0xFE marker was the last byte, because End
            // still has to be read.
            if (rr.Eof) throw new RplParsingException();
            End = new ReportElementEnd();
            End.ReadRec(rr);
        }
        protected virtual void ChildReaded(RplReader rr, RplRec child)
        {
            
        }

        protected abstract RecTable Table { get; }

        /// <summary>
        /// The measurement index counts the ReportElementBase children before the match; with two
        /// such children ahead, the match gets Items[2]. Returns null when there is no code-16
        /// Measurements child or when no child has recType. Only the first match is returned.
        /// </summary>
        public ChildInfo GetChildInfo(byte recType)
        {
            Measurements measurements = Children.FindByRecType(16) as Measurements;
            if (measurements == null) return null;
            int index = 0;
            for (int i = 0; i < Children.Count; i++)
            {
                if (Children[i].RecType == recType)
                {
                    return new ChildInfo()
                    {
                        Child = Children[i],
                        Measurement = measurements.Items[index]
                    };
                }
                else if (Children[i] is ReportElementBase) index++;
            }
            return null;
        }
        /// <summary>
        /// Runs lazily and yields every child whose code is in recTypes, in order, using the same
        /// index rule as GetChildInfo. It yields nothing when there is no Measurements child.
        /// </summary>
        public IEnumerable<ChildInfo> GetChildren(params byte[] recTypes)
        {
            int index = 0;
            Measurements measurements = Children.FindByRecType(16) as Measurements;
            if (measurements == null) yield break;
            for (int i = 0; i < Children.Count; i++)
            {
                if(recTypes.Any(v => v == Children[i].RecType))
                    yield return new ChildInfo()
                        {
                            Child = Children[i],
                            Measurement = measurements.Items[index]
                        };
                if (Children[i] is ReportElementBase) index++;
            }
        }
    }
}
