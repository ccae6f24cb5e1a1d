/*
 * Reads an RPL stream. Init checks the text prefix, reads the version and the report header, and
 * keeps the report-wide properties. ReadPage is then called repeatedly and returns one parsed page
 * per call, or null once the offsets array record is reached. Record classes call back into the
 * reader while parsing: CheckSize guards lengths against what is left in the stream, and
 * GetSharedProperties and GetSharedImage seek to an earlier offset, parse an object there or reuse
 * a cached one, and restore the position. Both caches are keyed by stream offset and live as long
 * as the reader.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.IO;
using C1.Win.C1Ssrs.RplReader.Recs;

namespace C1.Win.C1Ssrs.RplReader
{
    public class RplReader : ReaderBase
    {
        const string c_Prefix = "RPLIF";
        /// <summary>
        /// ReadPage picks the page class by exact equality with these, so any other version passes
        /// Init but throws when the first page is read.
        /// </summary>
        private static readonly System.Version c_RPL_10_3 = new System.Version("10.3.0");
        private static readonly System.Version c_RPL_10_3_1 = new System.Version("10.3.1");
        private static readonly System.Version c_RPL_10_6 = new System.Version("10.6.0");

        private System.Version _version;

        private string _description;
        private string _location;
        private string _language;
        private DateTime _executionTime;
        private string _author;
        private int _autoRefresh;
        private string _reportName;
        private bool _consumeContainerWhiteSpace;

        const byte c_Report = 0;
        const byte c_ReportProperties = 2;
        const byte c_PageContent = 19;
        const byte c_OffsetsArrayElement = 18;
        const byte c_ReportElementEnd = 254;

        /// <summary>
        /// Parsed shared objects keyed by their stream offset, so each one is parsed once however
        /// many elements reference it.
        /// </summary>
        Dictionary<long, ImageDataProperties> _sharedImages = new Dictionary<long, ImageDataProperties>();
        Dictionary<long, ElementProperties> _sharedProperties = new Dictionary<long, ElementProperties>();

        ReportItemCollection _reportItems = new ReportItemCollection();

        /// <summary>
        /// The element properties record being read, if any.
        /// </summary>
        internal ElementProperties ReadingProperties;

        public RplReader(Stream stream, IReaderLog log)
            : base(stream, log)
        {
        }

        /// <summary>
        /// Reads the header in a fixed order: the prefix string, the version, a report record byte
        /// 0, then a report properties byte 2 and its block. Any other value at those places
        /// throws.
        /// </summary>
        protected override void Init()
        {
            _pageContentOffsets = new List<long>();

            string fileId = ReadString();
            if (fileId != c_Prefix)
                throw new RplParsingException(Strings.RplReader.InvalidStreamPrefix, c_Prefix);

            Recs.Version version = new Recs.Version();
            version.ReadRec(this);
            _version = version.ToVersion();

            byte recType = ReadByte();
            if (recType != c_Report)
                throw new RplParsingException(Strings.RplReader.ReportRecNotFound);

            recType = ReadByte();
            if (recType != c_ReportProperties)
                throw new RplParsingException(Strings.RplReader.ReportPropertiesRecNotFound);
            ReportProperties rp = new ReportProperties();
            rp.ReadRec(this);
            // These numbers match the ReportProperties constants. Absent records give the table
            // defaults, so a string may be null, the time may be DateTime.MinValue and the auto
            // refresh may be 0.
            _description = rp.GetValue<string>(9);
            _location = rp.GetValue<string>(10);
            _language = rp.GetValue<string>(11);
            _executionTime = rp.GetValue<DateTime>(12);
            _author = rp.GetValue<String>(13);
            _autoRefresh = rp.GetValue<Int32>(14);
            _reportName = rp.GetValue<String>(15);

            // Any nonzero byte counts as true.
            _consumeContainerWhiteSpace = rp.GetValue<byte>(ReportProperties.c_ConsumeContainerWhiteSpace) != 0;
        }

        /// <summary>
        /// Lists the expected types in hex after the type that was found, and expectedTypes needs
        /// at least one entry. For example, ReadPage meeting 0x05 lists '0x13, 0x12'.
        /// </summary>
        internal static RplParsingException CreateUnexpectedRecordException(byte recType, params byte[] expectedTypes)
        {
            StringBuilder sb = new StringBuilder( string.Format("0x{0:X2}", expectedTypes[0]));
            for (int i = 1; i < expectedTypes.Length; i++)
            {
                sb.Append(", ");
                sb.Append(string.Format("0x{0:X2}", expectedTypes[i]));
            }

            return new RplParsingException(Strings.RplReader.UnexpectedRecord, recType, sb.ToString());
        }

        /// <summary>
        /// The first object registered at an offset is kept, and later ones for the same offset are
        /// ignored.
        /// </summary>
        internal void AddSharedProperties(long offset, ElementProperties properties)
        {
            if (_sharedProperties.ContainsKey(offset))
                return;

            _sharedProperties.Add(offset, properties);
        }

        /// <summary>
        /// Returns the cached object for the offset, or else parses emptyProperties there, caches
        /// it and returns it. The finally block puts the stream position back, so the caller keeps
        /// reading where it left off even when parsing throws.
        /// </summary>
        internal ElementProperties GetSharedProperties(long offset, ElementProperties emptyProperties)
        {
            ElementProperties properties;
            if (_sharedProperties.TryGetValue(offset, out properties))
                return properties;

            long pos = Stream.Position;
            try
            {
                Stream.Position = offset;
                emptyProperties.ReadRec(this);
                _sharedProperties.Add(offset, emptyProperties);
                return emptyProperties;
            }
            finally
            {
                Stream.Position = pos;
            }
        }

        /// <summary>
        /// Uses the same seek, parse, cache and restore pattern as GetSharedProperties, for shared
        /// image data.
        /// </summary>
        internal ImageDataProperties GetSharedImage(long offset)
        {
            ImageDataProperties sharedImage;
            if (_sharedImages.TryGetValue(offset, out sharedImage))
                return sharedImage;

            long pos = Stream.Position;
            try
            {
                Stream.Position = offset;
                sharedImage = new ImageDataProperties();
                sharedImage.ReadRec(this);
                _sharedImages.Add(offset, sharedImage);
                return sharedImage;
            }
            finally
            {
                Stream.Position = pos;
            }
        }

        /// <summary>
        /// Needs a stream with a known Length. For example, with 10 bytes left, size 16 throws and
        /// size 10 passes.
        /// </summary>
        internal void CheckSize(int size)
        {
            if (Stream.Length - Stream.Position < size)
                throw new RplParsingException();
        }

        /// <summary>
        /// Reads 64-bit ticks, and zero or a negative value gives DateTime.MinValue. A positive
        /// value beyond the ticks of DateTime.MaxValue makes the DateTime constructor throw.
        /// </summary>
        internal DateTime ReadDateTime()
        {
            long value = m_Br.ReadInt64();
            if (value <= 0)
                return DateTime.MinValue;

            return new DateTime(value);
        }

        public Dictionary<long, ElementProperties> SharedProperties
        {
            get { return _sharedProperties; }
        }

        public Dictionary<long, ImageDataProperties> SharedImages
        {
            get 
            {
                return _sharedImages;
            }
        }

        /// <summary>
        /// Offset of each page read, added by ReadPage. The list is created in Init.
        /// </summary>
        List<long> _pageContentOffsets;
        /// <summary>
        /// Set when the offsets array record is reached. After that, ReadPage returns null without
        /// reading.
        /// </summary>
        bool _allPagesReaden;
        /// <summary>
        /// Call in a loop until it returns null. Each call expects a page record (19) or the
        /// offsets array record (18), and any other byte throws.
        /// </summary>
        public PageContentBase ReadPage()
        {
            if (_allPagesReaden)
                return null;

            byte recType = ReadByte();
            if (recType == c_PageContent)
            {
                // Taken just after the type byte is read, so it is the offset of the page body.
                long thisPageOffset = this.Offset;

                PageContentBase page;
                if (_version == c_RPL_10_3 || _version == c_RPL_10_3_1)
                    page = new PageContent_10_3();
                else if (_version == c_RPL_10_6)
                    page = new PageContent_10_6();
                else
                    throw new RplParsingException(Strings.RplReader.UnsupportedRPLVersion, _version);

                page.ReadRec(this);

                // Recorded only after the page has parsed without throwing.
                _pageContentOffsets.Add(thisPageOffset);

                ReportItem rtbToggled;
                RichTextBox rtb;
                // Marks a RichTextBox as toggled when another item names it in ToggleItem. The
                // loop runs over all items collected so far after every page, so items from
                // earlier pages are checked again; setting true a second time changes nothing.
                foreach (ReportItem item in _reportItems)
                {
                    if (item.Properties != null
                        && !string.IsNullOrEmpty(item.Properties.ToggleItem)
                        && _reportItems.TryGetValue(item.Properties.ToggleItem, out rtbToggled))
                    {
                        rtb = rtbToggled as RichTextBox;
                        if (rtb != null)
                            rtb.IsToggle = true;
                    }
                }

                return page;
            }
            else if (recType == c_OffsetsArrayElement)
            {
                // The offsets array record itself isn't parsed here, and later calls return null
                // at once.
                _allPagesReaden = true;
                return null;
            }
            else
                throw CreateUnexpectedRecordException(recType, c_PageContent, c_OffsetsArrayElement);
        }

        #region ** Report items
        public ReportItemCollection ReportItems
        {
            get { return _reportItems; }
        }
        #endregion
    }
}
