/*
 * Base of all parsed records. ReadRec wraps a subclass's Read with optional logging, and
 * ReadChildren turns a run of records, each prefixed by a type byte, into objects through a
 * RecTable until a finish byte. Each record keeps the type byte it was created for, and RplRecs
 * lookups and the getters rely on it.
 */
namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// Класс RPT элемента
    /// </summary>
    public abstract class RplRec
    {
        public byte RecType;

        public const byte c_Line = (byte)8;
        public const byte c_Image = (byte)9;
        public const byte c_Chart = (byte)11;
        public const byte c_Map = (byte)21;
        public const byte c_GaugePanel = (byte)14;
        public const byte c_Rectangle = (byte)10;
        public const byte c_SubReport = (byte)12;
        public const byte c_RichTextBox = (byte)7;
        public const byte c_Tablix = (byte)13;
        public const byte c_Measurements = (byte)16;

        public static readonly byte[] c_ReportItems = new byte[]
        {
            c_Line, c_Image, c_Chart, c_Map ,c_GaugePanel,c_Rectangle,c_SubReport,c_SubReport,c_RichTextBox,c_Tablix,
        };

        protected abstract void Read(RplReader rr);
        
        /// <summary>
        /// Stops at the finish byte, which is consumed, or quietly at end of stream. An unknown
        /// type byte throws, so every type that may appear must be in the table.
        /// </summary>
        protected static void ReadChildren(RplReader rr, RplRecs children, RecTable table, byte finishCode)
        {
            while (!rr.Eof)
            {
                byte recType = rr.ReadByte();
                if (recType == finishCode)
                    return;

                RecTableItem tableItem;
                if (!table.TryGetValue(recType, out tableItem))
                    throw new RplParsingException(Strings.RplReader.InvalidChildRecord, recType);

                RplRec child = tableItem.CreateMethod();
                // Set before ReadRec so that the log lines and later FindByRecType calls see the
                // right type.
                child.RecType = recType;
                child.ReadRec(rr);

                children.Add(child);
            }
        }

        public void ReadRec(RplReader rr)
        {
            if (rr.Log != null)
            {
                rr.Log.Log("READING: 0x{0:X2} {1}", RecType, this.GetType().Name);
                // The indent added here is removed after Read, which nests the log lines of child
                // records under their parent.
                rr.Log.Indent += 2;
            }

            Read(rr);

            if (rr.Log != null)
            {
                rr.Log.Indent -= 2;
                rr.Log.Log("READED : 0x{0:X2} {1} Value = {2}", RecType, this.GetType().Name, this.ToString());
            }
        }
    }
}
