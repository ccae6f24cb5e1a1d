// Stand-in for the C1.C1Report report engine library: the report object, its data source,
// layout and groups, and the XML form of a report definition (Save/Load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Xml;

namespace C1.C1Report
{
    /// <summary>A report definition: name, data source, layout, groups and sections.</summary>
    public class C1Report
    {
        public C1Report()
        {
            ReportName = string.Empty;
            DataSource = new DataSource();
            Layout = new Layout();
            Groups = new GroupCollection(this);
            Sections = new SectionCollection();
            Fields = new FieldCollection(this);
        }

        public string ReportName { get; set; }
        public DataSource DataSource { get; private set; }
        public Layout Layout { get; private set; }
        public GroupCollection Groups { get; private set; }
        public SectionCollection Sections { get; private set; }

        /// <summary>The fields of all sections, found by name.</summary>
        public FieldCollection Fields { get; private set; }

        /// <summary>
        /// Writes this report's definition as one &lt;Report&gt; element. With includeSubreports the
        /// definition of each subreport is written inside its field, otherwise only its name.
        /// With closeWriter the writer is closed afterwards.
        /// </summary>
        public void Save(XmlWriter writer, bool includeSubreports, bool closeWriter)
        {
            writer.WriteStartElement("Report");
            ReportXml.Write(writer, "Name", ReportName, string.Empty);
            DataSource.Write(writer);
            Layout.Write(writer);
            if (Groups.Count > 0)
            {
                writer.WriteStartElement("Groups");
                foreach (Group g in Groups)
                {
                    g.Write(writer);
                }
                writer.WriteEndElement();
            }
            writer.WriteStartElement("Sections");
            foreach (Section s in Sections)
            {
                s.Write(writer, includeSubreports);
            }
            writer.WriteEndElement();
            writer.WriteEndElement();
            if (closeWriter)
            {
                writer.Close();
            }
            else
            {
                writer.Flush();
            }
        }

        /// <summary>
        /// Reads a report definition written by Save. The stream holds either one &lt;Report&gt; or a
        /// document with several (such as &lt;Reports&gt;); reportName picks the one to load.
        /// </summary>
        public void Load(Stream stream, string reportName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement node = FindReport(doc, reportName);
            if (node == null)
            {
                throw new ArgumentException(string.Format("Report '{0}' was not found.", reportName), "reportName");
            }
            Read(node);
        }

        // a report element of the document by name; without a name, the first report
        internal static XmlElement FindReport(XmlDocument doc, string reportName)
        {
            XmlElement root = doc.DocumentElement;
            if (root == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(reportName))
            {
                return root.Name == "Report" ? root : root["Report"];
            }
            foreach (XmlNode n in doc.GetElementsByTagName("Report"))
            {
                XmlElement name = ((XmlElement)n)["Name"];
                string text = name != null ? name.InnerText : string.Empty;
                if (text == reportName)
                {
                    return (XmlElement)n;
                }
            }
            return null;
        }

        internal void Read(XmlElement node)
        {
            ReportName = ReportXml.ReadString(node, "Name", string.Empty);
            DataSource = new DataSource();
            Layout = new Layout();
            Groups = new GroupCollection(this);
            Sections = new SectionCollection();
            DataSource.Read(node["DataSource"]);
            Layout.Read(node["Layout"]);
            XmlElement groups = node["Groups"];
            if (groups != null)
            {
                foreach (XmlElement g in groups.GetElementsByTagName("Group"))
                {
                    if (g.ParentNode == groups)
                    {
                        Groups.Add(ReportXml.ReadString(g, "Name", string.Empty),
                            ReportXml.ReadString(g, "GroupBy", string.Empty),
                            ReportXml.ReadEnum(g, "Sort", SortEnum.NoSort));
                    }
                }
            }
            XmlElement sections = node["Sections"];
            if (sections != null)
            {
                foreach (XmlNode n in sections.ChildNodes)
                {
                    XmlElement e = n as XmlElement;
                    if (e != null && e.Name == "Section")
                    {
                        SectionTypeEnum type = ReportXml.ReadEnum(e, "Type", SectionTypeEnum.Detail);
                        Section s = Sections.Find(type);
                        if (s == null)
                        {
                            s = Sections.Add(type);
                        }
                        s.Read(e);
                    }
                }
            }
        }
    }

    /// <summary>Where a report takes its data from.</summary>
    public class DataSource
    {
        public DataSource()
        {
            ConnectionString = string.Empty;
            RecordSource = string.Empty;
        }

        public string ConnectionString { get; set; }
        public string RecordSource { get; set; }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("DataSource");
            ReportXml.Write(writer, "ConnectionString", ConnectionString, string.Empty);
            ReportXml.Write(writer, "RecordSource", RecordSource, string.Empty);
            writer.WriteEndElement();
        }

        internal void Read(XmlElement node)
        {
            ConnectionString = ReportXml.ReadString(node, "ConnectionString", string.Empty);
            RecordSource = ReportXml.ReadString(node, "RecordSource", string.Empty);
        }
    }

    /// <summary>Page layout of a report (lengths in twips).</summary>
    public class Layout
    {
        public Layout()
        {
            Orientation = OrientationEnum.Portrait;
            MarginLeft = MarginTop = MarginRight = MarginBottom = 1440;
            PaperSize = PaperKind.Letter;
        }

        public double Width { get; set; }
        public OrientationEnum Orientation { get; set; }
        public double MarginLeft { get; set; }
        public double MarginTop { get; set; }
        public double MarginRight { get; set; }
        public double MarginBottom { get; set; }
        public PaperKind PaperSize { get; set; }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("Layout");
            ReportXml.Write(writer, "Width", Width, 0);
            ReportXml.Write(writer, "Orientation", Orientation, OrientationEnum.Portrait);
            ReportXml.Write(writer, "MarginLeft", MarginLeft, 1440);
            ReportXml.Write(writer, "MarginTop", MarginTop, 1440);
            ReportXml.Write(writer, "MarginRight", MarginRight, 1440);
            ReportXml.Write(writer, "MarginBottom", MarginBottom, 1440);
            ReportXml.Write(writer, "PaperSize", PaperSize, PaperKind.Letter);
            writer.WriteEndElement();
        }

        internal void Read(XmlElement node)
        {
            Width = ReportXml.ReadDouble(node, "Width", 0);
            Orientation = ReportXml.ReadEnum(node, "Orientation", OrientationEnum.Portrait);
            MarginLeft = ReportXml.ReadDouble(node, "MarginLeft", 1440);
            MarginTop = ReportXml.ReadDouble(node, "MarginTop", 1440);
            MarginRight = ReportXml.ReadDouble(node, "MarginRight", 1440);
            MarginBottom = ReportXml.ReadDouble(node, "MarginBottom", 1440);
            PaperSize = ReportXml.ReadEnum(node, "PaperSize", PaperKind.Letter);
        }
    }

    /// <summary>A grouping level of a report.</summary>
    public class Group
    {
        internal Group(string name, string groupBy, SortEnum sort)
        {
            Name = name;
            GroupBy = groupBy;
            Sort = sort;
        }

        public string Name { get; set; }
        public string GroupBy { get; set; }
        public SortEnum Sort { get; set; }

        internal void Write(XmlWriter writer)
        {
            writer.WriteStartElement("Group");
            ReportXml.Write(writer, "Name", Name, string.Empty);
            ReportXml.Write(writer, "GroupBy", GroupBy, string.Empty);
            ReportXml.Write(writer, "Sort", Sort, SortEnum.NoSort);
            writer.WriteEndElement();
        }
    }

    /// <summary>The groups of a report; each group brings its header and footer sections.</summary>
    public class GroupCollection : IEnumerable
    {
        private readonly C1Report _report;
        private readonly List<Group> _list = new List<Group>();

        internal GroupCollection(C1Report report)
        {
            _report = report;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public Group this[int index]
        {
            get { return _list[index]; }
        }

        public Group Add(string name, string groupBy, SortEnum sort)
        {
            Group g = new Group(name, groupBy, sort);
            _list.Add(g);
            int n = _list.Count;
            _report.Sections.Add((SectionTypeEnum)(3 + 2 * n)).Name = name + " Header";
            _report.Sections.Add((SectionTypeEnum)(4 + 2 * n)).Name = name + " Footer";
            return g;
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}
