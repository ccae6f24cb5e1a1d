// Stand-in for the C1.C1Report report engine library: report sections and their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;

namespace C1.C1Report
{
    /// <summary>A band of a report holding fields.</summary>
    public class Section
    {
        internal Section(SectionTypeEnum type)
        {
            Type = type;
            Name = type.ToString();
            Visible = true;
            BackColor = Color.Transparent;
            Fields = new FieldCollection(this);
        }

        public string Name { get; set; }
        public SectionTypeEnum Type { get; private set; }
        public bool KeepTogether { get; set; }
        public bool Visible { get; set; }
        public bool Repeat { get; set; }
        public ForcePageBreakEnum ForcePageBreak { get; set; }
        public double Height { get; set; }
        public Color BackColor { get; set; }
        public FieldCollection Fields { get; private set; }

        internal void Write(XmlWriter writer, bool includeSubreports)
        {
            writer.WriteStartElement("Section");
            ReportXml.Write(writer, "Name", Name, string.Empty);
            writer.WriteElementString("Type", Type.ToString());
            ReportXml.Write(writer, "KeepTogether", KeepTogether, false);
            ReportXml.Write(writer, "Visible", Visible, true);
            ReportXml.Write(writer, "Repeat", Repeat, false);
            ReportXml.Write(writer, "ForcePageBreak", ForcePageBreak, ForcePageBreakEnum.None);
            ReportXml.Write(writer, "Height", Height, 0);
            ReportXml.Write(writer, "BackColor", BackColor, Color.Transparent);
            if (Fields.Count > 0)
            {
                writer.WriteStartElement("Fields");
                foreach (Field f in Fields)
                {
                    f.Write(writer, includeSubreports);
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        internal void Read(XmlElement node)
        {
            Name = ReportXml.ReadString(node, "Name", string.Empty);
            KeepTogether = ReportXml.ReadBool(node, "KeepTogether", false);
            Visible = ReportXml.ReadBool(node, "Visible", true);
            Repeat = ReportXml.ReadBool(node, "Repeat", false);
            ForcePageBreak = ReportXml.ReadEnum(node, "ForcePageBreak", ForcePageBreakEnum.None);
            Height = ReportXml.ReadDouble(node, "Height", 0);
            BackColor = ReportXml.ReadColor(node, "BackColor", Color.Transparent);
            XmlElement fields = node["Fields"];
            if (fields != null)
            {
                foreach (XmlNode n in fields.ChildNodes)
                {
                    XmlElement e = n as XmlElement;
                    if (e != null && e.Name == "Field")
                    {
                        Field f = Fields.Add(ReportXml.ReadString(e, "Name", string.Empty), null, 0, 0, 0, 0);
                        f.Read(e);
                    }
                }
            }
        }
    }

    /// <summary>The sections of a report, found by type.</summary>
    public class SectionCollection : IEnumerable
    {
        private readonly List<Section> _list = new List<Section>();

        internal SectionCollection()
        {
            for (int i = (int)SectionTypeEnum.Detail; i <= (int)SectionTypeEnum.PageFooter; i++)
            {
                Add((SectionTypeEnum)i);
            }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public Section this[SectionTypeEnum type]
        {
            get
            {
                Section s = Find(type);
                if (s == null)
                {
                    throw new ArgumentOutOfRangeException("type", string.Format("The report has no section of type {0}.", type));
                }
                return s;
            }
        }

        internal Section Find(SectionTypeEnum type)
        {
            return _list.Find(s => s.Type == type);
        }

        internal Section Add(SectionTypeEnum type)
        {
            Section s = new Section(type);
            _list.Add(s);
            return s;
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
