using System;
using C1.Win.C1Ssrs.RplReader;

namespace C1.Win.C1Ssrs.RplReader.Recs
{
    /// <summary>
    /// The original (unformatted) value of a text box. Its size and type are given by the TypeCode
    /// property read before it in the same properties record; without one the value is a string.
    /// </summary>
    public class ValueRec : RplRec
    {
        public TypeCode TypeCode;
        public object Value;

        protected override void Read(RplReader rr)
        {
            ElementProperties properties = rr.ReadingProperties;
            TypeCode = properties != null
                ? properties.GetValue<TypeCode>(RichTextBoxProperties.c_TypeCode, TypeCode.String)
                : TypeCode.String;

            switch (TypeCode)
            {
                case TypeCode.Boolean:
                    Value = rr.ReadByte() != 0;
                    break;
                case TypeCode.Char:
                    Value = (char)rr.ReadUInt16();
                    break;
                case TypeCode.Byte:
                    Value = rr.ReadByte();
                    break;
                case TypeCode.Int16:
                    Value = (short)rr.ReadUInt16();
                    break;
                case TypeCode.Int32:
                    Value = rr.ReadInt32();
                    break;
                case TypeCode.Int64:
                    Value = rr.ReadInt64();
                    break;
                case TypeCode.Single:
                    Value = rr.ReadFloat();
                    break;
                case TypeCode.Double:
                    Value = BitConverter.Int64BitsToDouble(rr.ReadInt64());
                    break;
                case TypeCode.Decimal:
                    Value = new decimal(new int[] { rr.ReadInt32(), rr.ReadInt32(), rr.ReadInt32(), rr.ReadInt32() });
                    break;
                case TypeCode.DateTime:
                    Value = rr.ReadDateTime();
                    break;
                default:
                    // Any other code is a string (the format's default type).
                    Value = rr.ReadString();
                    break;
            }
        }

        public override string ToString()
        {
            return Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
