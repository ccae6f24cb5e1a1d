/*
 * Reads the image data records of RPL and the small value types they use. RplSize turns strings
 * such as "12pt" into a float and one of five units. ImageDataProperties reads a leading type byte
 * and then chooses among three cases. Inline shared data is registered in the reader's
 * SharedImages under its own offset. A use-shared record refers to such data by offset. Non-shared
 * data adds the consolidation offsets.
 */
using System;
using C1.Win.Interop;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public struct RplSize
    {
        public static readonly RplSize Empty =new RplSize(0, RplSizeType.pt);

        public static readonly RplSize Def_1pt = new RplSize(1.0F, RplSizeType.pt);
        public static readonly RplSize Def_FontSize = new RplSize(12.0F, RplSizeType.pt);

        /// <summary>
        /// Unit names by RplSizeType value: TryParse casts the matching index to the enum and
        /// ToString indexes by the enum, so this order must match the enum's, with pt at 0 and cm
        /// at 4.
        /// </summary>
        static string[] s_Names = new string[]
        {
            "pt", "pc", "in", "mm", "cm",
        };

        float _value;
        RplSizeType _type;

        public RplSize(float value, RplSizeType type)
        {
            this._value = value;
            this._type = type;
        }

        public float Value
        {
            get { return this._value; }
        }

        public RplSizeType Type
        {
            get { return this._type; }
        }

        /// <summary>
        /// An exact comparison with zero; the unit plays no part.
        /// </summary>
        public bool IsZero()
        {
            return _value == 0;
        }

        /// <summary>
        /// Splits at the first character that is not a digit, '.' or ','. For example, "12.5pt"
        /// gives 12.5 in pt, and "1,5MM" gives 1.5 in mm because units match ignoring case. "12"
        /// (no unit), "-3pt" (empty number) and "12 pt" (unit " pt") are refused.
        /// </summary>
        public static bool TryParse(string s, out RplSize value)
        {
            value = Empty;
            if (String.IsNullOrEmpty(s))
                return false;

            //Поиск конца числа
            int pos = 0;
            while ( pos < s.Length &&
                    (Char.IsDigit(s, pos) || s[pos] == '.' || s[pos] == ','))
                pos++;
            if (pos >= s.Length)
                return false;

            // Commas become dots before parsing with the invariant culture, so either decimal mark
            // works; a string with both, such as "1,000.5pt", becomes "1.000.5" and fails.
            if (!float.TryParse(s.Substring(0, pos).Replace(',', '.'), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value._value))
                return false;

            string typeStr = s.Substring(pos);
            for (pos = 0; pos < s_Names.Length; pos++)
                if (String.Compare(s_Names[pos], typeStr, StringComparison.CurrentCultureIgnoreCase) == 0)
                {
                    value._type = (RplSizeType)pos;
                    return true;
                }

            return false;
        }

        public override string ToString()
        {
            // Uses the invariant culture and no space, so 12.5 in pt prints "12.5pt", a form
            // TryParse reads back.
            return _value.ToString(System.Globalization.CultureInfo.InvariantCulture) + s_Names[(int)_type];
        }
    }

    public class RplSizeRec : RplValueRec<RplSize>
    {
        protected override void Read(RplReader rr)
        {
            // A size string that TryParse refuses raises RplParsingException carrying that string.
            string size = rr.ReadString();
            if (!RplSize.TryParse(size, out this.Value))
                throw new RplParsingException(Strings.RplReader.InvalidRplSize, size);
        }
    }

    public class ImageConsolidationOffsetsRec : RplValueRec<C1.Win.Interop.Rect>
    {
        protected override void Read(RplReader rr)
        {
            // Four Int32 values in left, bottom, right, top order, matching the Rect constructor.
            int left = rr.ReadInt32();
            int bottom = rr.ReadInt32();
            int right = rr.ReadInt32();
            int top = rr.ReadInt32();
            this.Value = new C1.Win.Interop.Rect(left, bottom, right, top);
        }
    }

    public class InlineSharedImageDataProperties : RplContainerRec
    {
        public const byte c_ImageMimeType = 0;
        public const byte c_ImageName = 1;
        public const byte c_ImageData = 2;
        public const byte c_Width = 3;
        public const byte c_Height = 4;
        public const byte c_HorizontalResolution = 5;
        public const byte c_VerticalResolution = 6;
        public const byte c_RawFormat = 7;
        
        protected static readonly RecTable ChildTable;

        static InlineSharedImageDataProperties()
        {
            ChildTable = new RecTable();
            // Property codes 0 to 7 each map to a reader for their value type, with an empty or
            // zero default; the raw format defaults to BMP.
            ChildTable.Add(c_ImageMimeType, delegate { return new StringRec(); }, string.Empty);
            ChildTable.Add(c_ImageName, delegate { return new StringRec(); }, string.Empty);
            ChildTable.Add(c_ImageData, delegate { return new BytesRec(); }, null);
            ChildTable.Add(c_Width, delegate { return new Int32Rec(); }, 0);
            ChildTable.Add(c_Height, delegate { return new Int32Rec(); }, 0);
            ChildTable.Add(c_HorizontalResolution, delegate { return new FloatRec(); }, 0f);
            ChildTable.Add(c_VerticalResolution, delegate { return new FloatRec(); }, 0f);
            ChildTable.Add(c_RawFormat, delegate { return new EnumRec<ImageRawFormat>(); }, ImageRawFormat.BMP);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }

        protected override void Read(RplReader rr)
        {
            base.Read(rr);
        }
    }

    public class NonSharedImageDataProperties : InlineSharedImageDataProperties
    {
        //Specifying a value of 0 for all four parameters indicates that the image does not have any white space that can be consolidated off the top, left, bottom, or right.
        public const byte c_ImageConsolidationOffsets_10_3_1 = 37;
        //Specifying a value of 0 for all four parameters indicates that the image does not have any white space that can be consolidated off the top, left, bottom, or right.
        public const byte c_ImageConsolidationOffsets_10_6 = 49;

        /// <summary>
        /// Hides the inherited ChildTable, so the name here means the extended table, and Table
        /// returns it for instances of this class.
        /// </summary>
        protected new static readonly RecTable ChildTable;
        static NonSharedImageDataProperties()
        {
            ChildTable = new RecTable();
            // The inline entries are copied first, so non-shared data can hold every inline
            // property plus the two offset codes.
            ChildTable.Add(InlineSharedImageDataProperties.ChildTable);
            ChildTable.Add(c_ImageConsolidationOffsets_10_3_1, delegate { return new ImageConsolidationOffsetsRec(); }, Rect.Empty);
            ChildTable.Add(c_ImageConsolidationOffsets_10_6, delegate { return new ImageConsolidationOffsetsRec(); }, Rect.Empty);
        }

        protected override RecTable Table
        {
            get { return ChildTable; }
        }

        protected override void Read(RplReader rr)
        {
            base.Read(rr);
        }
    }

    public class UseSharedImageDataProperties : RplRec
    {
        public long Offset;

        protected override void Read(RplReader rr)
        {
            // The eight-byte offset of an earlier inline shared record, which is resolved through
            // the reader's GetSharedImage.
            Offset = rr.ReadInt64();
        }
    }

    public class ImageDataProperties : RplRec
    {
        public const byte c_UseSharedImageDataProperties = 2;
        public const byte c_InlineSharedImageDataProperties = 0;
        public const byte c_NonSharedImageDataProperties = 1;

        /// <summary>
        /// The type byte is read first: 0 is inline shared, 1 non-shared, 2 use shared. It decides
        /// which one of the three record fields below is filled.
        /// </summary>
        public byte ImagePropertiesType;
        public long Offset;

        public ImageDataProperties SharedImageDataProperties;
        public UseSharedImageDataProperties UseSharedImageDataProperties;
        public InlineSharedImageDataProperties InlineSharedImageDataProperties;
        public NonSharedImageDataProperties NonSharedImageDataProperties;

        protected override void Read(RplReader rr)
        {
            // Points one byte back from the current position, at the byte read just before this
            // content, such as the 42 that BackgroundImage checks. If that byte sits at 1000,
            // Offset is 1000, and a later use-shared record carrying 1000 resolves to this object.
            this.Offset = rr.Offset - 1;
            ImagePropertiesType = rr.ReadByte();
            switch (ImagePropertiesType)
            {
                case c_UseSharedImageDataProperties:
                    UseSharedImageDataProperties = new UseSharedImageDataProperties();
                    UseSharedImageDataProperties.ReadRec(rr);
                    // This object's own inline and non-shared fields stay null; the data lives on
                    // the earlier object now held in SharedImageDataProperties.
                    SharedImageDataProperties = rr.GetSharedImage(UseSharedImageDataProperties.Offset);
                    break;
                case c_InlineSharedImageDataProperties:
                    InlineSharedImageDataProperties = new InlineSharedImageDataProperties();
                    InlineSharedImageDataProperties.ReadRec(rr);
                    // The record is registered only after its content is read, keyed by the start
                    // offset computed above.
                    rr.SharedImages.Add(this.Offset, this);
                    break;
                case c_NonSharedImageDataProperties:
                    NonSharedImageDataProperties = new NonSharedImageDataProperties();
                    this.NonSharedImageDataProperties.ReadRec(rr);
                    break;
                default:
                    throw new RplParsingException();
            }
        }
    }

    public class BackgroundImage : RplRec
    {
        public const byte c_ImageDataProperties = 42;
        public ImageDataProperties ImageDataProperties;

        protected override void Read(RplReader rr)
        {
            // The image data must come right after, introduced by its own 42 type byte.
            byte recType = rr.ReadByte();
            if (recType != c_ImageDataProperties)
                throw new RplParsingException();

            ImageDataProperties = new ImageDataProperties();
            this.ImageDataProperties.ReadRec(rr);
        }
    }
}
