// Stand-in for the report file reader of the Crystal Reports runtime (a host that can't be had
// here): builds a ReportDocument from a plain XML description of a report (../FORMAT.md). It keeps
// what the file says; a missing or broken file throws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal class ReportLoader
    {
        private readonly ReportDocument _doc;
        private readonly Dictionary<string, FieldDefinition> _refs = new Dictionary<string, FieldDefinition>();

        private static readonly Regex _tableField = new Regex(@"^\{([^.{}]+)\.([^{}]+)\}$");
        private static readonly Regex _prefixed = new Regex(@"^\{([@?#%])([^{}]+)\}$");
        private static readonly Regex _groupName = new Regex(@"^GroupName\s*\(\s*\{([^{}]+)\}\s*\)$", RegexOptions.IgnoreCase);
        private static readonly Regex _function = new Regex(@"^(\w+)\s*\(\s*(\{[^{}]+\})(.*)\)$");

        private ReportLoader(ReportDocument doc)
        {
            _doc = doc;
        }

        public static void Load(ReportDocument doc, string filename)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(filename);
            XmlElement root = xml.DocumentElement;
            if (root.Name != "Report")
                throw new FormatException(string.Format("{0}: the root element must be <Report>.", filename));
            try
            {
                new ReportLoader(doc).Read(root, Path.GetFileNameWithoutExtension(filename), false);
            }
            catch (FormatException ex)
            {
                throw new FormatException(string.Format("{0}: {1}", filename, ex.Message), ex);
            }
        }

        private void Read(XmlElement e, string defaultName, bool isSubreport)
        {
            _doc.Name = Attr(e, "name", defaultName);
            _doc.IsSubreport = isSubreport;
            _doc.SummaryInfo.ReportTitle = Attr(e, "title", null);
            _doc.RecordSelectionFormula = Attr(e, "recordSelection", string.Empty);

            XmlElement po = (XmlElement)e.SelectSingleNode("PrintOptions");
            if (po != null)
            {
                _doc.PrintOptions.PageContentWidth = Int(po, "contentWidth", 0);
                _doc.PrintOptions.PaperOrientation = Enum<PaperOrientation>(po, "orientation", PaperOrientation.DefaultPaperOrientation);
                _doc.PrintOptions.PaperSize = Enum<PaperSize>(po, "paperSize", PaperSize.DefaultPaperSize);
                _doc.PrintOptions.PageMargins = new PageMargins(Int(po, "leftMargin", 0), Int(po, "topMargin", 0), Int(po, "rightMargin", 0), Int(po, "bottomMargin", 0));
            }

            foreach (XmlElement t in e.SelectNodes("Table"))
            {
                Table table = new Table();
                table.Name = Required(t, "name");
                table.Location = Attr(t, "location", table.Name);
                table.LogOnInfo.ConnectionInfo.ServerName = Attr(t, "server", string.Empty);
                table.LogOnInfo.ConnectionInfo.DatabaseName = Attr(t, "database", string.Empty);
                table.LogOnInfo.ConnectionInfo.UserID = Attr(t, "user", string.Empty);
                table.LogOnInfo.ConnectionInfo.Password = Attr(t, "password", string.Empty);
                foreach (XmlElement f in t.SelectNodes("Field"))
                {
                    DatabaseFieldDefinition fd = new DatabaseFieldDefinition();
                    fd.Name = Required(f, "name");
                    fd.FormulaName = "{" + table.Name + "." + fd.Name + "}";
                    fd.Kind = FieldKind.DatabaseField;
                    fd.ValueType = Enum<FieldValueType>(f, "type", FieldValueType.StringField);
                    table.Fields.Items.Add(fd);
                }
                _doc.Database.Tables.Items.Add(table);
            }

            foreach (XmlElement l in e.SelectNodes("Link"))
            {
                TableLink link = new TableLink();
                link.SourceTable = FindTable(Required(l, "source"));
                link.DestinationTable = FindTable(Required(l, "destination"));
                link.JoinType = Enum<LinkJoinType>(l, "join", LinkJoinType.Equal);
                foreach (string name in Required(l, "sourceFields").Split(','))
                    link.SourceFields.Items.Add(FindField(link.SourceTable, name.Trim()));
                foreach (string name in Required(l, "destinationFields").Split(','))
                    link.DestinationFields.Items.Add(FindField(link.DestinationTable, name.Trim()));
                _doc.Database.Links.Items.Add(link);
            }

            foreach (XmlElement f in e.SelectNodes("Formula"))
            {
                FormulaFieldDefinition fd = new FormulaFieldDefinition();
                fd.Name = Required(f, "name");
                fd.FormulaName = "{@" + fd.Name + "}";
                fd.Kind = FieldKind.FormulaField;
                fd.ValueType = Enum<FieldValueType>(f, "type", FieldValueType.StringField);
                fd.Text = f.InnerText.Trim();
                _doc.DataDefinition.FormulaFields.Items.Add(fd);
            }

            foreach (XmlElement p in e.SelectNodes("Parameter"))
            {
                FieldDefinition fd = new FieldDefinition();
                fd.Name = Required(p, "name");
                fd.FormulaName = "{?" + fd.Name + "}";
                fd.Kind = FieldKind.ParameterField;
                fd.ValueType = Enum<FieldValueType>(p, "type", FieldValueType.StringField);
                _doc.DataDefinition.ParameterFields.Items.Add(fd);
            }

            foreach (XmlElement g in e.SelectNodes("Group"))
            {
                Group group = new Group();
                group.ConditionField = Resolve(Required(g, "field"), null);
                _doc.DataDefinition.Groups.Items.Add(group);

                // the group's name field, named as it is written inside GroupName({...})
                GroupNameFieldDefinition gn = new GroupNameFieldDefinition();
                gn.Group = group;
                gn.Name = group.ConditionField.FormulaName.Trim().TrimStart('{').TrimEnd('}');
                gn.FormulaName = "GroupName({" + gn.Name + "})";
                gn.Kind = FieldKind.GroupNameField;
                gn.ValueType = FieldValueType.StringField;
                _doc.DataDefinition.GroupNameFields.Items.Add(gn);
            }

            foreach (XmlElement r in e.SelectNodes("RunningTotal"))
            {
                RunningTotalFieldDefinition fd = new RunningTotalFieldDefinition();
                fd.Name = Required(r, "name");
                fd.FormulaName = "{#" + fd.Name + "}";
                fd.Kind = FieldKind.RunningTotalField;
                fd.SummarizedField = Resolve(Required(r, "field"), null);
                fd.ValueType = Enum<FieldValueType>(r, "type", fd.SummarizedField.ValueType);
                string group = Attr(r, "group", null);
                if (group != null)
                {
                    FieldDefinition cond = Resolve(group, null);
                    foreach (Group g in _doc.DataDefinition.Groups)
                        if (g.ConditionField == cond) fd.Group = g;
                    if (fd.Group == null)
                        throw new FormatException(string.Format("running total '{0}': the report has no group on {1}.", fd.Name, group));
                }
                _doc.DataDefinition.RunningTotalFields.Items.Add(fd);
            }

            foreach (XmlElement s in e.SelectNodes("Sort"))
            {
                SortField sort = new SortField();
                sort.Field = Resolve(Required(s, "field"), null);
                sort.SortDirection = Enum<SortDirection>(s, "direction", SortDirection.AscendingOrder);
                _doc.DataDefinition.SortFields.Items.Add(sort);
            }

            foreach (XmlElement s in e.SelectNodes("Subreport"))
            {
                ReportDocument sub = new ReportDocument();
                new ReportLoader(sub).Read(s, Required(s, "name"), true);
                _doc.Subreports.Add(sub.Name, sub);
            }

            ReadAreas(e);
        }

        // the areas in the order of a Crystal report: report header, page header, group headers
        // (outer first), details, group footers (inner first), report footer, page footer; an area
        // the file leaves out is empty
        private void ReadAreas(XmlElement e)
        {
            Dictionary<AreaSectionKind, Area> single = new Dictionary<AreaSectionKind, Area>();
            List<Area> headers = new List<Area>();
            List<Area> footers = new List<Area>();
            foreach (XmlElement a in e.SelectNodes("Area"))
            {
                Area area = ReadArea(a);
                if (area.Kind == AreaSectionKind.GroupHeader) headers.Add(area);
                else if (area.Kind == AreaSectionKind.GroupFooter) footers.Add(area);
                else if (single.ContainsKey(area.Kind))
                    throw new FormatException(string.Format("the report has two {0} areas.", area.Kind));
                else single.Add(area.Kind, area);
            }
            int groups = _doc.DataDefinition.Groups.Count;
            if (headers.Count > groups || footers.Count > groups)
                throw new FormatException(string.Format("the report has {0} groups but {1} group header and {2} group footer areas.", groups, headers.Count, footers.Count));
            while (headers.Count < groups) headers.Add(new Area { Kind = AreaSectionKind.GroupHeader });
            while (footers.Count < groups) footers.Add(new Area { Kind = AreaSectionKind.GroupFooter });

            List<Area> areas = _doc.ReportDefinition.Areas.Items;
            areas.Add(Standard(single, AreaSectionKind.ReportHeader));
            areas.Add(Standard(single, AreaSectionKind.PageHeader));
            areas.AddRange(headers);
            areas.Add(Standard(single, AreaSectionKind.Detail));
            areas.AddRange(footers);
            areas.Add(Standard(single, AreaSectionKind.ReportFooter));
            areas.Add(Standard(single, AreaSectionKind.PageFooter));
        }

        private static Area Standard(Dictionary<AreaSectionKind, Area> single, AreaSectionKind kind)
        {
            Area area;
            return single.TryGetValue(kind, out area) ? area : new Area { Kind = kind };
        }

        private Area ReadArea(XmlElement a)
        {
            Area area = new Area();
            area.Kind = Enum<AreaSectionKind>(a, "kind", AreaSectionKind.Detail);
            area.AreaFormat.EnableKeepTogether = Bool(a, "keepTogether");
            area.AreaFormat.EnableSuppress = Bool(a, "suppress");
            area.AreaFormat.EnableNewPageBefore = Bool(a, "newPageBefore");
            area.AreaFormat.EnableNewPageAfter = Bool(a, "newPageAfter");
            foreach (XmlElement s in a.SelectNodes("Section"))
            {
                Section section = new Section();
                section.Height = Int(s, "height", 0);
                section.SectionFormat.EnableKeepTogether = Bool(s, "keepTogether");
                section.SectionFormat.EnableSuppress = Bool(s, "suppress");
                section.SectionFormat.BackgroundColor = Colour(s, "backColor", Color.White);
                foreach (XmlElement o in s.SelectNodes("*"))
                    section.ReportObjects.Items.Add(ReadObject(o, section.ReportObjects.Count));
                area.Sections.Items.Add(section);
            }
            return area;
        }

        private ReportObject ReadObject(XmlElement o, int index)
        {
            ReportObjectKind kind;
            if (!System.Enum.TryParse(o.Name, out kind))
                throw new FormatException(string.Format("unknown report object <{0}>.", o.Name));
            ReportObject ro;
            switch (kind)
            {
                case ReportObjectKind.FieldObject:
                    {
                        FieldObject fo = new FieldObject();
                        fo.DataSource = Resolve(Required(o, "source"), Attr(o, "type", null));
                        fo.Font = ReadFont(o);
                        fo.Color = Colour(o, "color", Color.Black);
                        fo.FieldFormat.CommonFormat.EnableSuppressIfDuplicated = Bool(o, "suppressIfDuplicated");
                        ReadFormats(o, fo.FieldFormat);
                        ro = fo;
                        break;
                    }
                case ReportObjectKind.TextObject:
                    {
                        TextObject to = new TextObject();
                        to.Font = ReadFont(o);
                        to.Color = Colour(o, "color", Color.Black);
                        string text = Attr(o, "text", null);
                        if (text != null)
                        {
                            to.Paragraphs.Add(new List<KeyValuePair<bool, string>> { new KeyValuePair<bool, string>(false, text) });
                        }
                        else
                        {
                            List<string> lines = new List<string>();
                            foreach (XmlElement p in o.SelectNodes("Paragraph"))
                            {
                                List<KeyValuePair<bool, string>> pieces = new List<KeyValuePair<bool, string>>();
                                string line = string.Empty;
                                foreach (XmlElement piece in p.SelectNodes("*"))
                                {
                                    if (piece.Name == "Text")
                                    {
                                        pieces.Add(new KeyValuePair<bool, string>(false, piece.InnerText));
                                        line += piece.InnerText;
                                    }
                                    else if (piece.Name == "Field")
                                    {
                                        string source = Resolve(Required(piece, "source"), null).FormulaName;
                                        pieces.Add(new KeyValuePair<bool, string>(true, source));
                                        line += source;
                                    }
                                    else
                                    {
                                        throw new FormatException(string.Format("unknown paragraph element <{0}>.", piece.Name));
                                    }
                                }
                                to.Paragraphs.Add(pieces);
                                lines.Add(line);
                            }
                            text = string.Join("\r\n", lines.ToArray());
                        }
                        to.Text = text;
                        ro = to;
                        break;
                    }
                case ReportObjectKind.LineObject:
                    {
                        LineObject lo = new LineObject();
                        lo.LineColor = Colour(o, "lineColor", Color.Black);
                        lo.LineThickness = Int(o, "lineThickness", 10);
                        lo.LineStyle = Enum<LineStyle>(o, "lineStyle", LineStyle.SingleLine);
                        ro = lo;
                        break;
                    }
                case ReportObjectKind.BoxObject:
                    {
                        BoxObject bo = new BoxObject();
                        bo.LineColor = Colour(o, "lineColor", Color.Black);
                        bo.FillColor = Colour(o, "fillColor", Color.White);
                        bo.LineThickness = Int(o, "lineThickness", 10);
                        bo.LineStyle = Enum<LineStyle>(o, "lineStyle", LineStyle.SingleLine);
                        bo.EnableExtendToBottomOfSection = Bool(o, "extendToBottomOfSection");
                        ro = bo;
                        break;
                    }
                case ReportObjectKind.SubreportObject:
                    {
                        SubreportObject so = new SubreportObject();
                        so.Parent = _doc;
                        so.SubreportName = Required(o, "subreport");
                        so.EnableOnDemand = Bool(o, "onDemand");
                        ro = so;
                        break;
                    }
                default:
                    // Any object kind without a case here, such as a picture, chart or cross-tab,
                    // becomes a bare ReportObject that keeps only its position, format and border.
                    // Crystal, by contrast, gives such objects their own classes (PictureObject,
                    // ChartObject, CrossTabObject) that carry their content.
                    ro = new ReportObject();
                    break;
            }
            ro.Kind = kind;
            ro.Name = Attr(o, "name", kind.ToString() + (index + 1).ToString());
            ro.Left = Int(o, "left", 0);
            ro.Top = Int(o, "top", 0);
            ro.Width = Int(o, "width", 0);
            ro.Height = Int(o, "height", 0);
            ro.ObjectFormat.EnableCanGrow = Bool(o, "canGrow");
            ro.ObjectFormat.EnableSuppress = Bool(o, "suppress");
            ro.ObjectFormat.EnableKeepTogether = Bool(o, "keepTogether");
            ro.ObjectFormat.HorizontalAlignment = Enum<Alignment>(o, "align", Alignment.DefaultAlign);
            LineStyle all = Enum<LineStyle>(o, "border", LineStyle.NoLine);
            ro.Border.LeftLineStyle = Enum<LineStyle>(o, "borderLeft", all);
            ro.Border.TopLineStyle = Enum<LineStyle>(o, "borderTop", all);
            ro.Border.RightLineStyle = Enum<LineStyle>(o, "borderRight", all);
            ro.Border.BottomLineStyle = Enum<LineStyle>(o, "borderBottom", all);
            ro.Border.BorderColor = Colour(o, "borderColor", Color.Black);
            ro.Border.BackgroundColor = Colour(o, "backColor", Color.White);
            ro.Border.HasDropShadow = Bool(o, "dropShadow");
            return ro;
        }

        private static void ReadFormats(XmlElement o, FieldFormat ff)
        {
            XmlElement d = (XmlElement)o.SelectSingleNode("DateFormat");
            if (d != null)
            {
                DateFieldFormat df = ff.DateFormat;
                df.MonthFormat = Enum<MonthFormat>(d, "month", df.MonthFormat);
                df.DayFormat = Enum<DayFormat>(d, "day", df.DayFormat);
                df.YearFormat = Enum<YearFormat>(d, "year", df.YearFormat);
                df.Order = Enum(d, "order", "crDateOrder", df.Order);
                df.PrefixSeparator = Attr(d, "prefix", df.PrefixSeparator);
                df.FirstSeparator = Attr(d, "firstSeparator", df.FirstSeparator);
                df.SecondSeparator = Attr(d, "secondSeparator", df.SecondSeparator);
                df.SuffixSeparator = Attr(d, "suffix", df.SuffixSeparator);
                df.DayOfWeekType = Enum(d, "dayOfWeek", "crDayOfWeekType", df.DayOfWeekType);
                df.DayOfWeekPosition = Enum(d, "dayOfWeekPosition", "crDayOfWeekPosition", df.DayOfWeekPosition);
                df.DayOfWeekSeparator = Attr(d, "dayOfWeekSeparator", df.DayOfWeekSeparator);
            }
            XmlElement t = (XmlElement)o.SelectSingleNode("TimeFormat");
            if (t != null)
            {
                TimeFieldFormat tf = ff.TimeFormat;
                tf.HourFormat = Enum<HourFormat>(t, "hour", tf.HourFormat);
                tf.MinuteFormat = Enum<MinuteFormat>(t, "minute", tf.MinuteFormat);
                tf.SecondFormat = Enum<SecondFormat>(t, "second", tf.SecondFormat);
                tf.TimeBase = Enum<TimeBase>(t, "timeBase", tf.TimeBase);
                tf.AMPMFormat = Enum<AMPMFormat>(t, "ampm", tf.AMPMFormat);
                tf.HourMinuteSeparator = Attr(t, "hourMinuteSeparator", tf.HourMinuteSeparator);
                tf.MinuteSecondSeparator = Attr(t, "minuteSecondSeparator", tf.MinuteSecondSeparator);
            }
            XmlElement dt = (XmlElement)o.SelectSingleNode("DateTimeFormat");
            if (dt != null)
            {
                ff.DateTimeFormat.DateTimeSeparator = Attr(dt, "separator", ff.DateTimeFormat.DateTimeSeparator);
                ff.DateTimeFormat.Order = Enum(dt, "order", "crDateTimeOrder", ff.DateTimeFormat.Order);
            }
            XmlElement n = (XmlElement)o.SelectSingleNode("NumberFormat");
            if (n != null)
            {
                NumericFieldFormat nf = ff.NumericFormat;
                nf.CurrencySymbolFormat = Enum<CurrencySymbolFormat>(n, "currencySymbol", nf.CurrencySymbolFormat);
                nf.DecimalPlaces = Int(n, "decimals", nf.DecimalPlaces);
                nf.EnableUseLeadingZero = Bool(n, "leadingZero", nf.EnableUseLeadingZero);
                nf.NegativeFormat = Enum<NegativeFormat>(n, "negative", nf.NegativeFormat);
            }
        }

        private static Font ReadFont(XmlElement o)
        {
            FontStyle style = FontStyle.Regular;
            string s = Attr(o, "fontStyle", null);
            if (s != null) style = (FontStyle)System.Enum.Parse(typeof(FontStyle), s, true);
            float size = float.Parse(Attr(o, "fontSize", "10"), CultureInfo.InvariantCulture);
            return new Font(Attr(o, "font", "Arial"), size, style, GraphicsUnit.Point);
        }

        // the field a reference written as in a Crystal formula stands for
        private FieldDefinition Resolve(string reference, string type)
        {
            reference = reference.Trim();
            FieldDefinition fd;
            if (_refs.TryGetValue(reference, out fd)) return fd;

            Match m = _tableField.Match(reference);
            if (m.Success)
            {
                fd = FindField(FindTable(m.Groups[1].Value), m.Groups[2].Value);
            }
            else if ((m = _prefixed.Match(reference)).Success)
            {
                string name = m.Groups[2].Value;
                switch (m.Groups[1].Value)
                {
                    case "@": fd = Find(_doc.DataDefinition.FormulaFields, name, "formula"); break;
                    case "?": fd = Find(_doc.DataDefinition.ParameterFields, name, "parameter"); break;
                    case "#": fd = Find(_doc.DataDefinition.RunningTotalFields, name, "running total"); break;
                    default:
                        // A {%name} reference creates an SQL expression field the first time it is
                        // seen, without checking that the report defines one. This is unlike
                        // Crystal, where {%name} must name an SQL expression the report defines.
                        // The field's type comes from the object's type attribute, or is a string
                        // when that attribute is absent.
                        fd = new FieldDefinition { Name = name, Kind = FieldKind.SQLExpressionField };
                        fd.ValueType = Type(type, FieldValueType.StringField);
                        break;
                }
            }
            else if ((m = _groupName.Match(reference)).Success)
            {
                fd = Find(_doc.DataDefinition.GroupNameFields, m.Groups[1].Value, "group on");
            }
            else if ((m = _function.Match(reference)).Success)
            {
                fd = new FieldDefinition { Name = reference, Kind = FieldKind.SummaryField };
                FieldValueType summarized = Resolve(m.Groups[2].Value, null).ValueType;
                string op = m.Groups[1].Value;
                bool counts = op == "Count" || op == "DistinctCount" || op == "PercentOfSum";
                fd.ValueType = Type(type, counts ? FieldValueType.NumberField : summarized);
            }
            else if (Regex.IsMatch(reference, @"^\w+$"))
            {
                // Any single word is taken as a special field, with no check against the fixed set
                // of special fields that the Crystal formula language knows (such as PageNumber or
                // PrintDate).
                fd = new FieldDefinition { Name = reference, Kind = FieldKind.SpecialVarField };
                fd.ValueType = Type(type, FieldValueType.StringField);
            }
            else
            {
                throw new FormatException(string.Format("the field reference '{0}' is not understood.", reference));
            }
            if (fd.FormulaName == null) fd.FormulaName = reference;
            _refs.Add(reference, fd);
            return fd;
        }

        private static FieldValueType Type(string type, FieldValueType defaultValue)
        {
            return type == null ? defaultValue : (FieldValueType)System.Enum.Parse(typeof(FieldValueType), type, true);
        }

        private static T Find<T>(ReportCollection<T> list, string name, string what) where T : FieldDefinition
        {
            foreach (T item in list)
                if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase)) return item;
            throw new FormatException(string.Format("the report has no {0} '{1}'.", what, name));
        }

        private Table FindTable(string name)
        {
            foreach (Table t in _doc.Database.Tables)
                if (string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase)) return t;
            throw new FormatException(string.Format("the report has no table '{0}'.", name));
        }

        private static DatabaseFieldDefinition FindField(Table table, string name)
        {
            foreach (DatabaseFieldDefinition f in table.Fields)
                if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)) return f;
            throw new FormatException(string.Format("the table '{0}' has no field '{1}'.", table.Name, name));
        }

        // attribute helpers
        private static string Attr(XmlElement e, string name, string defaultValue)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : defaultValue;
        }

        private static string Required(XmlElement e, string name)
        {
            if (!e.HasAttribute(name))
                throw new FormatException(string.Format("<{0}> lacks the attribute '{1}'.", e.Name, name));
            return e.GetAttribute(name);
        }

        private static int Int(XmlElement e, string name, int defaultValue)
        {
            string s = Attr(e, name, null);
            int value;
            if (s == null) return defaultValue;
            if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                throw new FormatException(string.Format("<{0} {1}=\"{2}\">: a whole number is expected.", e.Name, name, s));
            return value;
        }

        private static bool Bool(XmlElement e, string name, bool defaultValue = false)
        {
            string s = Attr(e, name, null);
            return s == null ? defaultValue : XmlConvert.ToBoolean(s);
        }

        private static T Enum<T>(XmlElement e, string name, T defaultValue) where T : struct
        {
            return Enum(e, name, string.Empty, defaultValue);
        }

        // a value written as the enum member's name less the prefix
        private static T Enum<T>(XmlElement e, string name, string prefix, T defaultValue) where T : struct
        {
            string s = Attr(e, name, null);
            T value;
            if (s == null) return defaultValue;
            if (!System.Enum.TryParse(prefix + s, true, out value) || !System.Enum.IsDefined(typeof(T), value))
            {
                List<string> names = new List<string>();
                foreach (string n in System.Enum.GetNames(typeof(T))) names.Add(n.Substring(prefix.Length));
                throw new FormatException(string.Format("<{0} {1}=\"{2}\">: one of {3} is expected.", e.Name, name, s, string.Join(", ", names.ToArray())));
            }
            return value;
        }

        private static Color Colour(XmlElement e, string name, Color defaultValue)
        {
            string s = Attr(e, name, null);
            return s == null ? defaultValue : ColorTranslator.FromHtml(s);
        }
    }
}
