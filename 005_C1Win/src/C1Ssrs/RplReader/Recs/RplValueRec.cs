/*
 * Record classes that each read a single value in their own Read. RplValueRec<T> holds the value
 * that the container getters cast to, so a getter's T must match the record class chosen in the
 * table; for example, GetValue<string> on an Int32Rec throws. Version stands apart: it holds three
 * fields and turns them into a System.Version.
 */
using System;
using System.Drawing;
using System.Globalization;
using C1.Win.Interop;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    public abstract class RplValueRec<T> : RplRec
    {
        public T Value;

        /// <summary>
        /// Used by ReadRec when it logs the value after reading.
        /// </summary>
        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class Version : RplRec
    {
        public byte MajorVersion;
        public byte MinorVersion;
        public int Build;

        protected override void Read(RplReader rr)
        {
            // Six bytes: two single bytes followed by a 32-bit build number.
            rr.CheckSize( 6);
            MajorVersion = rr.ReadByte();
            MinorVersion = rr.ReadByte();
            Build = rr.ReadInt32();
        }

        public System.Version ToVersion()
        {
            // The System.Version constructor throws for a negative build.
            return new System.Version(MajorVersion, MinorVersion, Build);
        }
    }

    public class StringRec : RplValueRec<String>
    {
        protected override void Read(RplReader rr)
        {
            this.Value = rr.ReadString();
        }

    }

    public class DateTimeRec : RplValueRec<DateTime>
    {
        protected override void Read(RplReader rr)
        {
            this.Value = rr.ReadDateTime();
        }

    }

    public class Int64Rec : RplValueRec<Int64>
    {
        protected override void Read(RplReader rr)
        {
            this.Value = rr.ReadInt64();
        }
    }

    public class Int32Rec : RplValueRec<Int32>
    {
        protected override void Read(RplReader rr)
        {
            this.Value = rr.ReadInt32();
        }
    }

    public class ByteRec : RplValueRec<byte>
    {
        protected override void Read(RplReader rr)
        {
            this.Value = rr.ReadByte();
        }
    }

    public class FloatRec : RplValueRec<Single>
    {
        protected override void Read(RplReader rr)
        {
            this.Value = rr.ReadFloat();
        }
    }

    /// <summary>
    /// Reads the color as a string and doesn't throw on bad text: anything it can't parse becomes
    /// transparent.
    /// </summary>
    public class ColorRec : RplValueRec<System.Drawing.Color>
    {
        protected override void Read(RplReader rr)
        {
            string val = rr.ReadString();
            byte r, g, b, a;

            // Null or empty text means transparent.
            if (string.IsNullOrEmpty(val))
            {
                this.Value = C1Colors.Transparent;
                return;
            }

            if (val.StartsWith("#"))
            {
                //Предполагаем, что цвет записан в RGB или ARGB формате
                if (val.Length == 7)
                {
                    // '#RRGGBB' form. For example, '#FF8000' gives r 255, g 128 and b 0.
                    if (byte.TryParse(val.Substring(1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out r) &&
                        byte.TryParse(val.Substring(3, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out g) &&
                        byte.TryParse(val.Substring(5, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
                        this.Value = C1Colors.FromRgb(r, g, b);
                    else
                        this.Value = C1Colors.Transparent;
                }
                else
                    if (val.Length == 9)
                    {
                        // '#AARRGGBB' form, with alpha first. For example, '#80FF0000' gives a
                        // 128, r 255, g 0 and b 0. Any other length after '#' gives transparent.
                        if (byte.TryParse(val.Substring(1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out a) &&
                            byte.TryParse(val.Substring(3, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out r) &&
                            byte.TryParse(val.Substring(5, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out g) &&
                            byte.TryParse(val.Substring(7, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b))
                            this.Value = C1Colors.FromArgb(a, r, g, b);
                        else
                            this.Value = C1Colors.Transparent;
                    }
                    else
                        this.Value = C1Colors.Transparent;
            }
            else
            {
                Color c;
                // Text without '#' is tried as a color name, and an unknown name gives
                // transparent.
                if (!C1Colors.TryGetColorByName(val, out c))
                    this.Value = C1Colors.Transparent;
                else
                    this.Value = c;
            }
        }
    }

    /// <summary>
    /// The cast through object works because a boxed byte or int can be unboxed as an enum with
    /// that underlying type.
    /// </summary>
    public class EnumRec<T> : RplValueRec<T> where T: struct
    {
        protected override void Read(RplReader rr)
        {
            // How many bytes are read follows the enum's underlying type: one for byte and four
            // for int. Any other underlying type throws NotSupportedException.
            Type t = Enum.GetUnderlyingType(typeof(T));
            if (t == typeof(byte))
                this.Value = (T)(object)rr.ReadByte();
            else
                if (t == typeof(int))
                    this.Value = (T)(object)rr.ReadInt32();
                else
                    throw new NotSupportedException();
        }
    }

    public class BytesRec : RplValueRec<byte[]>
    {
        protected override void Read(RplReader rr)
        {
            // A negative count throws. CheckSize runs before ReadBytes, so a count larger than
            // what is left fails before any bytes are read.
            int count = rr.ReadInt32();
            if (count < 0)
                throw new RplParsingException();
            rr.CheckSize(count);
            this.Value = rr.ReadBytes(count);
        }
    }
}
