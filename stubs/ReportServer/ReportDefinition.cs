// Stand-in report server (not the real SQL Server Reporting Services): the description of one
// report kept as files in the server's report folder. A report path "/A/B" is the folder
// <root>/A/B holding report.xml (the description read here) and the RPL page files it names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StandIn.ReportServer
{
    /// <summary>A report parameter as report.xml declares it.</summary>
    public class ParameterDefinition
    {
        public string Name;
        public string Type = "String";
        public string Prompt;
        public bool Nullable;
        public bool AllowBlank;
        public bool MultiValue;
        public List<string> Defaults = new List<string>();
        public List<KeyValuePair<string, string>> ValidValues = new List<KeyValuePair<string, string>>();
    }

    /// <summary>
    /// One RPL page file. A page with a condition is part of the report only while the condition
    /// holds: a parameter having a value, a toggle being on or off, a sort having a direction.
    /// </summary>
    public class PageDefinition
    {
        public string Id;
        public string File;
        public string Param;
        public string ParamValue;
        public string Toggle;
        public bool ToggleOn;
        public string Sort;
        public string SortDirection;
    }

    /// <summary>A named place in the report: a page id and the report item shown there.</summary>
    public class TargetDefinition
    {
        public string Id;
        public string Item;
        public string Page;
    }

    public class DocumentMapDefinition
    {
        public string Id;
        public string Label;
        public string Page;
        public List<DocumentMapDefinition> Children = new List<DocumentMapDefinition>();
    }

    public class DrillthroughDefinition
    {
        public string Id;
        public string Report;
        public List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
    }

    public class ReportDefinition
    {
        /// <summary>
        /// The report description is this server's own XML file, not an RDL report definition such
        /// as Reporting Services keeps.
        /// </summary>
        public const string DescriptionFile = "report.xml";

        public string Path;
        public string Folder;
        public string Name;
        // Page settings in millimetres.
        public double PageWidth = 215.9;
        public double PageHeight = 279.4;
        public double MarginLeft, MarginTop, MarginRight, MarginBottom;
        public int AutoRefresh;
        public List<ParameterDefinition> Parameters = new List<ParameterDefinition>();
        public List<PageDefinition> Pages = new List<PageDefinition>();
        public HashSet<string> Toggles = new HashSet<string>();
        public Dictionary<string, TargetDefinition> Sorts = new Dictionary<string, TargetDefinition>();
        public Dictionary<string, TargetDefinition> Bookmarks = new Dictionary<string, TargetDefinition>();
        public DocumentMapDefinition DocumentMap;
        public Dictionary<string, DrillthroughDefinition> Drillthroughs = new Dictionary<string, DrillthroughDefinition>();

        /// <summary>
        /// Reads the report at <paramref name="reportPath"/> under <paramref name="root"/>; null when
        /// there is no such report.
        /// </summary>
        public static ReportDefinition Load(string root, string reportPath)
        {
            // Reports are folders of files under the given root here, whereas Reporting Services
            // keeps its items in its catalog database.
            if (string.IsNullOrEmpty(reportPath))
                return null;
            // ReportSession separates with Path.AltDirectorySeparatorChar, which Mono makes '\\'
            // under MONO_IOMAP=all, so both separators are read.
            string[] parts = reportPath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Any(p => p == "." || p == ".."))
                return null;
            string folder = System.IO.Path.Combine(new[] { root }.Concat(parts).ToArray());
            string file = System.IO.Path.Combine(folder, DescriptionFile);
            if (!System.IO.File.Exists(file))
                return null;

            XElement x = XDocument.Load(file).Root;
            var def = new ReportDefinition
            {
                Path = "/" + string.Join("/", parts),
                Folder = folder,
                Name = (string)x.Attribute("name") ?? parts[parts.Length - 1],
                AutoRefresh = (int?)x.Attribute("autoRefresh") ?? 0,
            };

            XElement ps = x.Element("PageSettings");
            if (ps != null)
            {
                // Sizes are bare numbers in millimetres, read in invariant culture, whereas RDL
                // writes each size with its unit, such as 8.5in.
                def.PageWidth = Number(ps, "width", def.PageWidth);
                def.PageHeight = Number(ps, "height", def.PageHeight);
                def.MarginLeft = Number(ps, "left", 0);
                def.MarginTop = Number(ps, "top", 0);
                def.MarginRight = Number(ps, "right", 0);
                def.MarginBottom = Number(ps, "bottom", 0);
            }

            foreach (XElement p in Items(x, "Parameters", "Parameter"))
            {
                var pd = new ParameterDefinition
                {
                    Name = (string)p.Attribute("name"),
                    Type = (string)p.Attribute("type") ?? "String",
                    Prompt = (string)p.Attribute("prompt"),
                    Nullable = (bool?)p.Attribute("nullable") ?? false,
                    AllowBlank = (bool?)p.Attribute("allowBlank") ?? false,
                    MultiValue = (bool?)p.Attribute("multiValue") ?? false,
                };
                if (p.Attribute("default") != null)
                    pd.Defaults.Add((string)p.Attribute("default"));
                foreach (XElement d in p.Elements("Default"))
                    pd.Defaults.Add((string)d.Attribute("value"));
                foreach (XElement v in p.Elements("ValidValue"))
                    pd.ValidValues.Add(new KeyValuePair<string, string>((string)v.Attribute("value"),
                        (string)v.Attribute("label") ?? (string)v.Attribute("value")));
                def.Parameters.Add(pd);
            }

            foreach (XElement p in Items(x, "Pages", "Page"))
            {
                def.Pages.Add(new PageDefinition
                {
                    Id = (string)p.Attribute("id"),
                    File = (string)p.Attribute("file"),
                    Param = (string)p.Attribute("param"),
                    ParamValue = (string)p.Attribute("value"),
                    Toggle = (string)p.Attribute("toggle"),
                    ToggleOn = ((string)p.Attribute("state") ?? "on") == "on",
                    Sort = (string)p.Attribute("sort"),
                    SortDirection = (string)p.Attribute("direction") ?? "Ascending",
                });
            }

            foreach (XElement t in Items(x, "Toggles", "Toggle"))
                def.Toggles.Add((string)t.Attribute("id"));
            foreach (XElement s in Items(x, "Sorts", "Sort"))
                def.Sorts[(string)s.Attribute("id")] = Target(s);
            foreach (XElement b in Items(x, "Bookmarks", "Bookmark"))
                def.Bookmarks[(string)b.Attribute("id")] = Target(b);

            XElement map = x.Element("DocumentMap");
            if (map != null)
            {
                // The root node stands for the report itself.
                def.DocumentMap = new DocumentMapDefinition { Id = def.Path, Label = def.Name };
                foreach (XElement n in map.Elements("Node"))
                    def.DocumentMap.Children.Add(MapNode(n));
            }

            foreach (XElement d in Items(x, "Drillthroughs", "Drillthrough"))
            {
                var dd = new DrillthroughDefinition { Id = (string)d.Attribute("id"), Report = (string)d.Attribute("report") };
                foreach (XElement p in d.Elements("Parameter"))
                    dd.Parameters.Add(new KeyValuePair<string, string>((string)p.Attribute("name"), (string)p.Attribute("value")));
                def.Drillthroughs[dd.Id] = dd;
            }
            return def;
        }

        public ParameterDefinition FindParameter(string name)
        {
            return Parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public byte[] ReadPage(PageDefinition page)
        {
            return System.IO.File.ReadAllBytes(System.IO.Path.Combine(Folder, page.File));
        }

        private static IEnumerable<XElement> Items(XElement x, string list, string item)
        {
            XElement l = x.Element(list);
            return l == null ? Enumerable.Empty<XElement>() : l.Elements(item);
        }

        private static TargetDefinition Target(XElement x)
        {
            return new TargetDefinition
            {
                Id = (string)x.Attribute("id"),
                Item = (string)x.Attribute("item"),
                Page = (string)x.Attribute("page"),
            };
        }

        private static DocumentMapDefinition MapNode(XElement x)
        {
            var n = new DocumentMapDefinition
            {
                Id = (string)x.Attribute("id"),
                Label = (string)x.Attribute("label"),
                Page = (string)x.Attribute("page"),
            };
            foreach (XElement c in x.Elements("Node"))
                n.Children.Add(MapNode(c));
            return n;
        }

        private static double Number(XElement x, string name, double fallback)
        {
            XAttribute a = x.Attribute(name);
            return a == null ? fallback : double.Parse(a.Value, CultureInfo.InvariantCulture);
        }
    }
}
