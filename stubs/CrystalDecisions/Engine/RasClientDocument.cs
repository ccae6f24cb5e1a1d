// Stand-in for the Report Application Server side of the Crystal Reports runtime (a host that
// can't be had here): ReportDocument.ReportClientDocument serves the loaded report through the RAS
// model (CrystalDecisions.ReportAppServer.* interfaces), so both import paths read one input file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;
using Shared = CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine.Ras
{
    using ReportDefinition = CrystalDecisions.ReportAppServer.ReportDefModel.ReportDefinition;
    using SummaryInfo = CrystalDecisions.ReportAppServer.ReportDefModel.SummaryInfo;
    using ObjectFormat = CrystalDecisions.ReportAppServer.ReportDefModel.ObjectFormat;
    using CommonFieldFormat = CrystalDecisions.ReportAppServer.ReportDefModel.CommonFieldFormat;

    internal class RasList<T> : IEnumerable
    {
        protected readonly List<T> Items = new List<T>();

        public int Count => Items.Count;
        public T this[int index] { get => Items[index]; set => Items[index] = value; }
        public void Add(T item) => Items.Add(item);
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    // the parts of a report document (main report or subreport) in the RAS model
    internal class ReportParts : DataDefController, DatabaseController, ReportDefController2
    {
        public ISCRDataDefinition DataDefinition { get; }
        public ISCRDatabase Database { get; }
        public ReportDefinition ReportDefinition { get; }

        public ReportParts(ReportDocument doc)
        {
            RasDatabase db = new RasDatabase(doc.Database);
            Database = db;
            DataDefinition = new RasDataDefinition(doc, db);
            ReportDefinition = new RasReportDefinition(doc);
        }
    }

    internal class ReportClientDocument : ISCDReportClientDocument, SummaryInfo, SubreportController
    {
        private readonly ReportDocument _doc;
        private readonly ReportParts _parts;

        public ReportClientDocument(ReportDocument doc)
        {
            _doc = doc;
            _parts = new ReportParts(doc);
        }

        public SummaryInfo SummaryInfo => this;
        public string Title => _doc.SummaryInfo.ReportTitle;
        public DatabaseController DatabaseController => _parts;
        public DataDefController DataDefController => _parts;
        public ReportDefController2 ReportDefController => _parts;
        public SubreportController SubreportController => this;

        public SubreportClientDocument GetSubreport(string name) => new RasSubreportDocument(_doc.OpenSubreport(name));
    }

    internal class RasSubreportDocument : SubreportClientDocument
    {
        private readonly ReportParts _parts;

        public RasSubreportDocument(ReportDocument doc)
        {
            Name = doc.Name;
            _parts = new ReportParts(doc);
        }

        public string Name { get; }
        public DataDefController DataDefController => _parts;
        public DatabaseController DatabaseController => _parts;
        public ReportDefController2 ReportDefController => _parts;
    }

    // ---- data definition model

    internal class RasDatabase : ISCRDatabase
    {
        public Tables Tables { get; set; }
        public TableLinks TableLinks { get; set; }

        public RasDatabase(Database db)
        {
            RasTables tables = new RasTables();
            foreach (Table t in db.Tables) tables.Add(new RasTable(t));
            Tables = tables;
            RasTableLinks links = new RasTableLinks();
            foreach (Engine.TableLink l in db.Links) links.Add(new RasTableLink(l));
            TableLinks = links;
        }
    }

    internal class RasTables : RasList<ISCRTable>, Tables
    {
        public ISCRTable FindTableByAlias(string alias)
        {
            foreach (RasTable t in Items)
                if (string.Equals(t.Alias, alias, StringComparison.OrdinalIgnoreCase)) return t;
            return null;
        }
    }

    internal class RasTable : ISCRTable
    {
        public string Alias { get; }
        public string Name { get; set; }
        public Fields DataFields { get; set; }
        public CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo ConnectionInfo { get; set; }

        public RasTable(Table t)
        {
            Alias = t.Name;
            Name = t.Location;
            RasFields fields = new RasFields();
            foreach (FieldDefinition f in t.Fields) fields.Add(RasField.From(f));
            DataFields = fields;
            ConnectionInfo = new RasConnectionInfo(t.LogOnInfo.ConnectionInfo);
        }
    }

    internal class RasConnectionInfo : CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public PropertyBag Attributes { get; set; }
        public CrConnectionInfoKindEnum Kind { get; set; }

        public RasConnectionInfo(Shared.ConnectionInfo ci)
        {
            UserName = ci.UserID;
            Password = ci.Password;
            // The kind is always CRQE, and only the server and database names go into Attributes,
            // whatever the connection is; the runtime reports each connection's own kind and its
            // full set of attributes.
            Kind = CrConnectionInfoKindEnum.crConnectionInfoKindCRQE;
            RasPropertyBag bag = new RasPropertyBag();
            bag.Values["QE_ServerDescription"] = ci.ServerName;
            bag.Values["QE_DatabaseName"] = ci.DatabaseName;
            Attributes = bag;
        }
    }

    internal class RasPropertyBag : PropertyBag
    {
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public string this[string name]
        {
            get
            {
                string value;
                return Values.TryGetValue(name, out value) ? value : null;
            }
        }
    }

    internal class RasTableLinks : RasList<CrystalDecisions.ReportAppServer.DataDefModel.TableLink>, TableLinks { }

    internal class RasTableLink : CrystalDecisions.ReportAppServer.DataDefModel.TableLink
    {
        public string SourceTableAlias { get; set; }
        public string TargetTableAlias { get; set; }
        public Strings SourceFieldNames { get; set; }
        public Strings TargetFieldNames { get; set; }
        public CrTableJoinTypeEnum JoinType { get; set; }

        public RasTableLink(Engine.TableLink l)
        {
            SourceTableAlias = l.SourceTable.Name;
            TargetTableAlias = l.DestinationTable.Name;
            RasStrings src = new RasStrings();
            foreach (FieldDefinition f in l.SourceFields) src.Add(f.Name);
            SourceFieldNames = src;
            RasStrings dst = new RasStrings();
            foreach (FieldDefinition f in l.DestinationFields) dst.Add(f.Name);
            TargetFieldNames = dst;
            JoinType = (CrTableJoinTypeEnum)(int)l.JoinType;
        }
    }

    internal class RasStrings : RasList<string>, Strings { }

    internal class RasFields : RasList<ISCRField>, Fields
    {
        public int Find(string FieldName, CrFieldDisplayNameTypeEnum DisplayNameType, CeLocale Locale = CeLocale.ceLocaleUserDefault)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                ISCRField f = Items[i];
                // For long names, the Locale argument goes to the field's indexer, which ignores
                // it and strips the braces from the formula form, so "{Orders.Region}" matches
                // "Orders.Region" in any locale; the runtime gives the long name for the locale
                // asked.
                string name = DisplayNameType == CrFieldDisplayNameTypeEnum.crFieldDisplayNameFormula ? f.FormulaForm
                    : DisplayNameType == CrFieldDisplayNameTypeEnum.crFieldDisplayNameName ? f.Name : f[Locale];
                if (string.Equals(name, FieldName, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }

    internal class RasField : ISCRField
    {
        public string Name { get; set; }
        public string FormulaForm { get; }
        public CrFieldKindEnum Kind { get; }

        // the long name: the formula form without its braces, e.g. Orders.Region or @Total
        public string this[CeLocale Locale] => FormulaForm.Trim().TrimStart('{').TrimEnd('}');

        protected RasField(FieldDefinition f)
        {
            Name = f.Name;
            FormulaForm = f.FormulaName;
            Kind = f.Kind == Shared.FieldKind.SQLExpressionField ? CrFieldKindEnum.crFieldKindUnknownField : (CrFieldKindEnum)(int)f.Kind;
        }

        public static ISCRField From(FieldDefinition f)
        {
            if (f is FormulaFieldDefinition) return new RasFormulaField((FormulaFieldDefinition)f);
            if (f is RunningTotalFieldDefinition) return new RasRunningTotalField((RunningTotalFieldDefinition)f);
            return new RasField(f);
        }
    }

    internal class RasFormulaField : RasField, FormulaField
    {
        public RasFormulaField(FormulaFieldDefinition f) : base(f) { Text = f.Text; }
        public string Text { get; }
    }

    internal class RasRunningTotalField : RasField, RunningTotalField
    {
        public RasRunningTotalField(RunningTotalFieldDefinition f) : base(f) { SummarizedField = From(f.SummarizedField); }
        public ISCRField SummarizedField { get; }
    }

    internal class RasDataDefinition : ISCRDataDefinition, Filter
    {
        private readonly string _recordSelection;

        public Groups Groups { get; set; }
        public Sorts Sorts { get; set; }
        public Fields FormulaFields { get; set; }
        public Fields ParameterFields { get; set; }
        public Fields RunningTotalFields { get; set; }
        public Filter RecordFilter { get; set; }

        public RasDataDefinition(ReportDocument doc, RasDatabase db)
        {
            DataDefinition data = doc.DataDefinition;
            RasGroups groups = new RasGroups();
            foreach (Group g in data.Groups) groups.Add(new RasGroup { ConditionField = RasField.From(g.ConditionField) });
            Groups = groups;
            RasSorts sorts = new RasSorts();
            foreach (SortField s in data.SortFields) sorts.Add(new RasSort { SortField = RasField.From(s.Field), Direction = (CrSortDirectionEnum)(int)s.SortDirection });
            Sorts = sorts;
            FormulaFields = Convert(data.FormulaFields);
            ParameterFields = Convert(data.ParameterFields);
            RunningTotalFields = Convert(data.RunningTotalFields);
            _recordSelection = doc.RecordSelectionFormula;
            RecordFilter = this;
        }

        private static Fields Convert<T>(ReportCollection<T> list) where T : FieldDefinition
        {
            RasFields fields = new RasFields();
            foreach (T f in list) fields.Add(RasField.From(f));
            return fields;
        }

        public string ComputeText() => _recordSelection;
    }

    internal class RasGroups : RasList<ISCRGroup>, Groups { }

    internal class RasGroup : ISCRGroup
    {
        public ISCRField ConditionField { get; set; }
    }

    internal class RasSorts : RasList<ISCRSort>, Sorts { }

    internal class RasSort : ISCRSort
    {
        public ISCRField SortField { get; set; }
        public CrSortDirectionEnum Direction { get; set; }
    }

    // ---- report definition model

    internal class RasReportDefinition : ReportDefinition
    {
        private readonly List<ISCRArea> _groupHeaders = new List<ISCRArea>();
        private readonly List<ISCRArea> _groupFooters = new List<ISCRArea>();
        private readonly Dictionary<CrAreaSectionKindEnum, ISCRArea> _areas = new Dictionary<CrAreaSectionKindEnum, ISCRArea>();

        public RasReportDefinition(ReportDocument doc)
        {
            foreach (Area a in doc.ReportDefinition.Areas)
            {
                RasArea area = new RasArea(a, doc);
                if (a.Kind == Shared.AreaSectionKind.GroupHeader) _groupHeaders.Add(area);
                else if (a.Kind == Shared.AreaSectionKind.GroupFooter) _groupFooters.Insert(0, area); // listed inner group first
                else _areas[area.Kind] = area;
            }
        }

        public ISCRArea ReportHeaderArea => _areas[CrAreaSectionKindEnum.crAreaSectionKindReportHeader];
        public ISCRArea PageHeaderArea => _areas[CrAreaSectionKindEnum.crAreaSectionKindPageHeader];
        public ISCRArea DetailArea => _areas[CrAreaSectionKindEnum.crAreaSectionKindDetail];
        public ISCRArea ReportFooterArea => _areas[CrAreaSectionKindEnum.crAreaSectionKindReportFooter];
        public ISCRArea PageFooterArea => _areas[CrAreaSectionKindEnum.crAreaSectionKindPageFooter];
        public ISCRArea this[int index] => _groupHeaders[index];
        public ISCRArea get_GroupFooterArea(int index) => _groupFooters[index];
    }

    internal class RasArea : ISCRArea, ISCRAreaFormat
    {
        private readonly AreaFormat _format;

        public RasArea(Area a, ReportDocument doc)
        {
            Kind = (CrAreaSectionKindEnum)(int)a.Kind;
            _format = a.AreaFormat;
            RasSections sections = new RasSections();
            foreach (Section s in a.Sections) sections.Add(new RasSection(s, doc));
            Sections = sections;
        }

        public CrAreaSectionKindEnum Kind { get; }
        public ISCRAreaFormat Format => this;
        public Sections Sections { get; }
        public bool EnableKeepTogether => _format.EnableKeepTogether;
        public bool EnableSuppress => _format.EnableSuppress;
        public bool EnableNewPageAfter => _format.EnableNewPageAfter;
        public bool EnableNewPageBefore => _format.EnableNewPageBefore;
    }

    internal class RasSections : RasList<ISCRSection>, Sections { }

    internal class RasSection : ISCRSection, ISCRSectionFormat
    {
        private readonly Section _section;

        public RasSection(Section s, ReportDocument doc)
        {
            _section = s;
            RasReportObjects objects = new RasReportObjects();
            foreach (ReportObject o in s.ReportObjects) objects.Add(RasReportObject.From(o));
            ReportObjects = objects;
        }

        public int Height => _section.Height;
        public ISCRSectionFormat Format => this;
        public ReportObjects ReportObjects { get; }
        public bool EnableKeepTogether => _section.SectionFormat.EnableKeepTogether;
        public bool EnableSuppress => _section.SectionFormat.EnableSuppress;
        public uint BackgroundColor => RasReportObject.ToUint(_section.SectionFormat.BackgroundColor);
    }

    internal class RasReportObjects : RasList<ISCRReportObject>, ReportObjects { }

    internal class RasReportObject : ISCRReportObject, ObjectFormat, CrystalDecisions.ReportAppServer.ReportDefModel.Border
    {
        private readonly ReportObject _ro;

        protected RasReportObject(ReportObject ro)
        {
            _ro = ro;
        }

        public static ISCRReportObject From(ReportObject ro)
        {
            if (ro is Engine.FieldObject) return new RasFieldObject((Engine.FieldObject)ro);
            if (ro is Engine.TextObject) return new RasTextObject((Engine.TextObject)ro);
            if (ro is Engine.LineObject) return new RasLineObject((Engine.LineObject)ro);
            if (ro is Engine.BoxObject) return new RasBoxObject((Engine.BoxObject)ro);
            if (ro is Engine.SubreportObject) return new RasSubreportObject((Engine.SubreportObject)ro);
            return new RasReportObject(ro);
        }

        // an OLE colour (0x00BBGGRR)
        public static uint ToUint(Color c) => (uint)ColorTranslator.ToOle(c);

        public static CrLineStyleEnum ToRas(Shared.LineStyle ls) => ls == Shared.LineStyle.BlankLine ? CrLineStyleEnum.crLineStyleNoLine : (CrLineStyleEnum)(int)ls;

        public static FontColor ToRas(Font font, Color color) => new RasFontColor(font, color);

        public string Name => _ro.Name;
        public CrReportObjectKindEnum Kind => (CrReportObjectKindEnum)(int)_ro.Kind;
        public int Left => _ro.Left;
        public int Top => _ro.Top;
        public int Width => _ro.Width;
        public int Height => _ro.Height;
        public ObjectFormat Format => this;
        public CrystalDecisions.ReportAppServer.ReportDefModel.Border Border => this;

        public bool EnableCanGrow => _ro.ObjectFormat.EnableCanGrow;
        public bool EnableSuppress => _ro.ObjectFormat.EnableSuppress;
        public bool EnableKeepTogether => _ro.ObjectFormat.EnableKeepTogether;
        public CrAlignmentEnum HorizontalAlignment => (CrAlignmentEnum)(int)_ro.ObjectFormat.HorizontalAlignment;

        public uint BackgroundColor => ToUint(_ro.Border.BackgroundColor);
        public uint BorderColor => ToUint(_ro.Border.BorderColor);
        public CrLineStyleEnum LeftLineStyle => ToRas(_ro.Border.LeftLineStyle);
        public CrLineStyleEnum TopLineStyle => ToRas(_ro.Border.TopLineStyle);
        public CrLineStyleEnum RightLineStyle => ToRas(_ro.Border.RightLineStyle);
        public CrLineStyleEnum BottomLineStyle => ToRas(_ro.Border.BottomLineStyle);
        public bool HasDropShadow => _ro.Border.HasDropShadow;
    }

    internal class RasFontColor : FontColor, ISCRFont
    {
        private readonly Font _font;

        public RasFontColor(Font font, Color color)
        {
            _font = font;
            Color = RasReportObject.ToUint(color);
        }

        public ISCRFont Font => this;
        public uint Color { get; }
        public string Name => _font.OriginalFontName ?? _font.Name; // the name the file gives, also where the system lacks the font
        public decimal Size => (decimal)_font.SizeInPoints;
        public bool Bold => _font.Bold;
        public bool Italic => _font.Italic;
        public bool Underline => _font.Underline;
        public bool Strikethrough => _font.Strikeout;
        /// <summary>
        /// Weight is derived from Bold alone, so it is always 700 or 400; the runtime reports the
        /// font's own weight, which can be other values.
        /// </summary>
        public int Weight => _font.Bold ? 700 : 400;
        public int Charset => _font.GdiCharSet;
    }

    internal class RasFieldObject : RasReportObject, CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject, CrystalDecisions.ReportAppServer.ReportDefModel.FieldFormat, CommonFieldFormat,
        ISCRDateTimeFieldFormat, ISCRDateFieldFormat, ISCRTimeFieldFormat, ISCRNumericFieldFormat
    {
        private readonly Engine.FieldObject _fo;

        public RasFieldObject(Engine.FieldObject fo) : base(fo)
        {
            _fo = fo;
            FontColor = ToRas(fo.Font, fo.Color);
        }

        public string DataSource => _fo.DataSource.FormulaName;
        public CrFieldValueTypeEnum FieldValueType => (CrFieldValueTypeEnum)(int)_fo.DataSource.ValueType;
        public FontColor FontColor { get; }
        public CrystalDecisions.ReportAppServer.ReportDefModel.FieldFormat FieldFormat => this;

        public CommonFieldFormat CommonFormat => this;
        public ISCRDateTimeFieldFormat DateTimeFormat => this;
        public ISCRDateFieldFormat DateFormat => this;
        public ISCRTimeFieldFormat TimeFormat => this;
        public ISCRNumericFieldFormat NumericFormat => this;

        public bool EnableSuppressIfDuplicated => _fo.FieldFormat.CommonFormat.EnableSuppressIfDuplicated;

        private DateFieldFormat D => _fo.FieldFormat.DateFormat;
        private TimeFieldFormat T => _fo.FieldFormat.TimeFormat;
        private NumericFieldFormat N => _fo.FieldFormat.NumericFormat;

        public CrDateTimeOrderEnum DateTimeOrder => _fo.FieldFormat.DateTimeFormat.Order;
        public string DateTimeSeparator => _fo.FieldFormat.DateTimeFormat.DateTimeSeparator;

        public CrMonthFormatEnum MonthFormat => (CrMonthFormatEnum)(int)D.MonthFormat;
        public CrDayFormatEnum DayFormat => (CrDayFormatEnum)(int)D.DayFormat;
        public CrYearFormatEnum YearFormat => (CrYearFormatEnum)(int)D.YearFormat;
        public CrDateOrderEnum DateOrder => D.Order;
        public string DatePrefixSeparator => D.PrefixSeparator;
        public string DateFirstSeparator => D.FirstSeparator;
        public string DateSecondSeparator => D.SecondSeparator;
        public string DateSuffixSeparator => D.SuffixSeparator;
        public CrDayOfWeekTypeEnum DayOfWeekType => D.DayOfWeekType;
        public CrDayOfWeekPositionEnum DayOfWeekPosition => D.DayOfWeekPosition;
        public string DayOfWeekSeparator => D.DayOfWeekSeparator;

        public CrHourFormatEnum HourFormat => (CrHourFormatEnum)(int)T.HourFormat;
        public CrMinuteFormatEnum MinuteFormat => (CrMinuteFormatEnum)(int)T.MinuteFormat;
        public CrSecondFormatEnum SecondFormat => (CrSecondFormatEnum)(int)T.SecondFormat;
        public CrTimeBaseEnum TimeBase => (CrTimeBaseEnum)(int)T.TimeBase;
        public CrAMPMFormatEnum AMPMFormat => (CrAMPMFormatEnum)(int)T.AMPMFormat;
        public string HourMinuteSeparator => T.HourMinuteSeparator;
        public string MinuteSecondSeparator => T.MinuteSecondSeparator;

        public CrCurrencySymbolFormatEnum CurrencySymbolFormat => (CrCurrencySymbolFormatEnum)(int)N.CurrencySymbolFormat;
        public int NDecimalPlaces => N.DecimalPlaces;
        public bool EnableUseLeadZero => N.EnableUseLeadingZero;
        public CrNegativeTypeEnum NegativeFormat => (CrNegativeTypeEnum)(int)N.NegativeFormat;
    }

    internal class RasTextObject : RasReportObject, CrystalDecisions.ReportAppServer.ReportDefModel.TextObject
    {
        public RasTextObject(Engine.TextObject to) : base(to)
        {
            Text = to.Text;
            FontColor = ToRas(to.Font, to.Color);
            RasParagraphs paragraphs = new RasParagraphs();
            foreach (List<KeyValuePair<bool, string>> p in to.Paragraphs)
            {
                RasParagraph paragraph = new RasParagraph();
                foreach (KeyValuePair<bool, string> piece in p)
                {
                    if (piece.Key) paragraph.Elements.Add(new RasParagraphFieldElement { DataSource = piece.Value });
                    else paragraph.Elements.Add(new RasParagraphTextElement { Text = piece.Value });
                }
                paragraphs.Add(paragraph);
            }
            Paragraphs = paragraphs;
        }

        public string Text { get; }
        public FontColor FontColor { get; }
        public Paragraphs Paragraphs { get; }
    }

    internal class RasParagraphs : RasList<ISCRParagraph>, Paragraphs { }

    internal class RasParagraph : ISCRParagraph
    {
        public readonly RasParagraphElements Elements = new RasParagraphElements();
        public ParagraphElements ParagraphElements => Elements;
    }

    internal class RasParagraphElements : RasList<ISCRParagraphElement>, ParagraphElements { }

    internal class RasParagraphFieldElement : ISCRParagraphFieldElement
    {
        public CrParagraphElementKindEnum Kind => CrParagraphElementKindEnum.crParagraphElementKindField;
        public string DataSource { get; set; }
    }

    internal class RasParagraphTextElement : ISCRParagraphTextElement
    {
        public CrParagraphElementKindEnum Kind => CrParagraphElementKindEnum.crParagraphElementKindText;
        public string Text { get; set; }
    }

    internal class RasLineObject : RasReportObject, CrystalDecisions.ReportAppServer.ReportDefModel.LineObject
    {
        private readonly Engine.LineObject _lo;

        public RasLineObject(Engine.LineObject lo) : base(lo) { _lo = lo; }

        public uint LineColor => ToUint(_lo.LineColor);
        public int LineThickness => _lo.LineThickness;
        public CrLineStyleEnum LineStyle => ToRas(_lo.LineStyle);
    }

    internal class RasBoxObject : RasReportObject, CrystalDecisions.ReportAppServer.ReportDefModel.BoxObject
    {
        private readonly Engine.BoxObject _bo;

        public RasBoxObject(Engine.BoxObject bo) : base(bo) { _bo = bo; }

        public uint FillColor => ToUint(_bo.FillColor);
        public uint LineColor => ToUint(_bo.LineColor);
        public int LineThickness => _bo.LineThickness;
        public CrLineStyleEnum LineStyle => ToRas(_bo.LineStyle);
        public bool EnableExtendToBottomOfSection => _bo.EnableExtendToBottomOfSection;
    }

    internal class RasSubreportObject : RasReportObject, CrystalDecisions.ReportAppServer.ReportDefModel.SubreportObject
    {
        private readonly Engine.SubreportObject _so;

        public RasSubreportObject(Engine.SubreportObject so) : base(so) { _so = so; }

        public string SubreportName => _so.SubreportName;
        public bool EnableOnDemand => _so.EnableOnDemand;
    }
}
