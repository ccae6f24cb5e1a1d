// Stand-in for the C1.C1Report report engine library: helpers that write and read the values
// of a report definition as XML elements (only values other than the default are written).
using System;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace C1.C1Report
{
    internal static class ReportXml
    {
        public static void Write(XmlWriter writer, string name, string value, string defaultValue)
        {
            if (!string.IsNullOrEmpty(value) && value != defaultValue)
            {
                // carriage returns go as character references so that reading keeps "\r\n" (a reader
                // turns a literal "\r\n" into "\n")
                writer.WriteStartElement(name);
                string[] parts = value.Split('\r');
                for (int i = 0; i < parts.Length; i++)
                {
                    if (i > 0)
                    {
                        writer.WriteCharEntity('\r');
                    }
                    writer.WriteString(parts[i]);
                }
                writer.WriteEndElement();
            }
        }

        public static void Write(XmlWriter writer, string name, bool value, bool defaultValue)
        {
            if (value != defaultValue)
            {
                writer.WriteElementString(name, value ? "true" : "false");
            }
        }

        public static void Write(XmlWriter writer, string name, double value, double defaultValue)
        {
            if (value != defaultValue)
            {
                writer.WriteElementString(name, ToString(value));
            }
        }

        public static void Write<T>(XmlWriter writer, string name, T value, T defaultValue) where T : struct, Enum
        {
            if (!value.Equals(defaultValue))
            {
                writer.WriteElementString(name, value.ToString());
            }
        }

        public static void Write(XmlWriter writer, string name, Color value, Color defaultValue)
        {
            if (value.ToArgb() != defaultValue.ToArgb())
            {
                writer.WriteElementString(name, value.IsNamedColor ? value.Name : "#" + value.ToArgb().ToString("X8"));
            }
        }

        public static string ToString(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static double ParseDouble(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        public static string ReadString(XmlElement node, string name, string defaultValue)
        {
            XmlElement e = node != null ? node[name] : null;
            return e != null ? e.InnerText : defaultValue;
        }

        public static bool ReadBool(XmlElement node, string name, bool defaultValue)
        {
            string s = ReadString(node, name, null);
            return s != null ? XmlConvert.ToBoolean(s) : defaultValue;
        }

        public static double ReadDouble(XmlElement node, string name, double defaultValue)
        {
            string s = ReadString(node, name, null);
            return s != null ? ParseDouble(s) : defaultValue;
        }

        public static T ReadEnum<T>(XmlElement node, string name, T defaultValue) where T : struct, Enum
        {
            string s = ReadString(node, name, null);
            return s != null ? (T)Enum.Parse(typeof(T), s) : defaultValue;
        }

        public static Color ReadColor(XmlElement node, string name, Color defaultValue)
        {
            string s = ReadString(node, name, null);
            if (s == null)
            {
                return defaultValue;
            }
            return s.StartsWith("#")
                ? Color.FromArgb(int.Parse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture))
                : Color.FromName(s);
        }
    }
}
