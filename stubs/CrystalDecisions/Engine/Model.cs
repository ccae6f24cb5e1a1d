// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports runtime, a host program that
// can't be had here): the report object model CrystalFilter's engine path reads. ReportDocument.Load
// fills it from a plain XML description of a report (see ReportLoader.cs and ../FORMAT.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        internal readonly Dictionary<string, ReportDocument> Subreports = new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);
        private CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument _clientDocument;

        public string Name { get; internal set; }
        public bool IsSubreport { get; internal set; }
        /// <summary>
        /// Only code in this assembly can set the formula here, whereas in Crystal Reports a caller
        /// can assign RecordSelectionFormula to change the report's filter.
        /// </summary>
        public string RecordSelectionFormula { get; internal set; } = string.Empty;
        public SummaryInfo SummaryInfo { get; } = new SummaryInfo();
        public PrintOptions PrintOptions { get; } = new PrintOptions();
        public Database Database { get; } = new Database();
        public DataDefinition DataDefinition { get; } = new DataDefinition();
        public ReportDefinition ReportDefinition { get; } = new ReportDefinition();

        // the same loaded report, served through the Report Application Server model
        public CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument ReportClientDocument
        {
            get
            {
                if (_clientDocument == null)
                    _clientDocument = new Ras.ReportClientDocument(this);
                return _clientDocument;
            }
        }

        public void Load(string filename)
        {
            ReportLoader.Load(this, filename);
        }

        // unloads the report: its subreports and the RAS view of it are let go
        public void Close()
        {
            Subreports.Clear();
            _clientDocument = null;
        }

        public void Dispose()
        {
            Close();
        }

        internal ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument sub;
            if (!Subreports.TryGetValue(subreportName, out sub))
                throw new ArgumentException("Invalid subreport name: " + subreportName);
            return sub;
        }
    }

    public class SummaryInfo
    {
        public string ReportTitle { get; internal set; }
    }

    public class PrintOptions
    {
        public int PageContentWidth { get; internal set; }
        /// <summary>
        /// These setters are internal, so only the loader fills the print options here, while
        /// Crystal Reports lets a caller change the paper orientation and paper size.
        /// </summary>
        public PaperOrientation PaperOrientation { get; internal set; }
        public PaperSize PaperSize { get; internal set; }
        public PageMargins PageMargins { get; internal set; }
    }

    // a list with access by position and, where the items have names, by name
    public class ReportCollection<T> : IEnumerable<T>
    {
        internal readonly List<T> Items = new List<T>();
        private readonly Func<T, string> _nameOf;

        internal ReportCollection(Func<T, string> nameOf = null)
        {
            _nameOf = nameOf;
        }

        public int Count { get { return Items.Count; } }

        public T this[int index] { get { return Items[index]; } }

        public T this[string name]
        {
            get
            {
                if (_nameOf != null)
                {
                    foreach (T item in Items)
                        if (string.Equals(_nameOf(item), name, StringComparison.OrdinalIgnoreCase))
                            return item;
                }
                throw new ArgumentException("Invalid name: " + name);
            }
        }

        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class Database
    {
        /// <summary>
        /// No name function is passed for these lists, so looking up Tables or Links by a string
        /// always throws ArgumentException here, unlike Crystal Reports, where Tables can be
        /// indexed by table name.
        /// </summary>
        public ReportCollection<Table> Tables { get; } = new ReportCollection<Table>();
        public ReportCollection<TableLink> Links { get; } = new ReportCollection<TableLink>();
    }

    public class Table
    {
        public string Name { get; internal set; }
        public string Location { get; internal set; }
        public TableLogOnInfo LogOnInfo { get; } = new TableLogOnInfo();
        public ReportCollection<DatabaseFieldDefinition> Fields { get; } = new ReportCollection<DatabaseFieldDefinition>();
    }

    public class TableLink
    {
        public LinkJoinType JoinType { get; internal set; }
        public Table SourceTable { get; internal set; }
        public Table DestinationTable { get; internal set; }
        public ReportCollection<DatabaseFieldDefinition> SourceFields { get; } = new ReportCollection<DatabaseFieldDefinition>();
        public ReportCollection<DatabaseFieldDefinition> DestinationFields { get; } = new ReportCollection<DatabaseFieldDefinition>();
    }

    public class FieldDefinition
    {
        public string Name { get; internal set; }
        public string FormulaName { get; internal set; }
        public FieldKind Kind { get; internal set; }
        public FieldValueType ValueType { get; internal set; }
    }

    public class DatabaseFieldDefinition : FieldDefinition { }

    public class FormulaFieldDefinition : FieldDefinition
    {
        public string Text { get; internal set; }
    }

    public class RunningTotalFieldDefinition : FieldDefinition
    {
        public FieldDefinition SummarizedField { get; internal set; }
        public Group Group { get; internal set; }
    }

    public class GroupNameFieldDefinition : FieldDefinition
    {
        public Group Group { get; internal set; }
    }

    public class Group
    {
        public FieldDefinition ConditionField { get; internal set; }
    }

    public class SortField
    {
        public FieldDefinition Field { get; internal set; }
        public SortDirection SortDirection { get; internal set; }
    }

    public class SortFields : ReportCollection<SortField> { }

    public class DataDefinition
    {
        public SortFields SortFields { get; } = new SortFields();
        public ReportCollection<Group> Groups { get; } = new ReportCollection<Group>();
        public ReportCollection<FormulaFieldDefinition> FormulaFields { get; } = new ReportCollection<FormulaFieldDefinition>(f => f.Name);
        public ReportCollection<RunningTotalFieldDefinition> RunningTotalFields { get; } = new ReportCollection<RunningTotalFieldDefinition>(f => f.Name);
        public ReportCollection<GroupNameFieldDefinition> GroupNameFields { get; } = new ReportCollection<GroupNameFieldDefinition>(f => f.Name);
        public ReportCollection<FieldDefinition> ParameterFields { get; } = new ReportCollection<FieldDefinition>();
    }

    public class ReportDefinition
    {
        public ReportCollection<Area> Areas { get; } = new ReportCollection<Area>();
    }

    public class Area
    {
        public AreaSectionKind Kind { get; internal set; }
        public AreaFormat AreaFormat { get; } = new AreaFormat();
        public ReportCollection<Section> Sections { get; } = new ReportCollection<Section>();
    }

    public class AreaFormat
    {
        public bool EnableKeepTogether { get; internal set; }
        public bool EnableSuppress { get; internal set; }
        public bool EnableNewPageAfter { get; internal set; }
        public bool EnableNewPageBefore { get; internal set; }
    }

    public class Section
    {
        public int Height { get; internal set; }
        public SectionFormat SectionFormat { get; } = new SectionFormat();
        /// <summary>
        /// This list also has no name function, so looking up an object by its name always throws
        /// ArgumentException here, unlike the Crystal Reports ReportObjects collection, which finds
        /// an object by name.
        /// </summary>
        public ReportCollection<ReportObject> ReportObjects { get; } = new ReportCollection<ReportObject>();
    }

    public class SectionFormat
    {
        public bool EnableKeepTogether { get; internal set; }
        public bool EnableSuppress { get; internal set; }
        public Color BackgroundColor { get; internal set; } = Color.White;
    }

    public class ReportObject
    {
        public string Name { get; internal set; }
        public ReportObjectKind Kind { get; internal set; }
        public int Left { get; internal set; }
        public int Top { get; internal set; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public ObjectFormat ObjectFormat { get; } = new ObjectFormat();
        public Border Border { get; } = new Border();
    }

    public class ObjectFormat
    {
        public bool EnableCanGrow { get; internal set; }
        public bool EnableSuppress { get; internal set; }
        public bool EnableKeepTogether { get; internal set; }
        public Alignment HorizontalAlignment { get; internal set; }
    }

    public class Border
    {
        public Color BackgroundColor { get; internal set; } = Color.White;
        public Color BorderColor { get; internal set; } = Color.Black;
        public LineStyle LeftLineStyle { get; internal set; }
        public LineStyle TopLineStyle { get; internal set; }
        public LineStyle RightLineStyle { get; internal set; }
        public LineStyle BottomLineStyle { get; internal set; }
        public bool HasDropShadow { get; internal set; }
    }

    public class FieldObject : ReportObject
    {
        public FieldDefinition DataSource { get; internal set; }
        public Font Font { get; internal set; }
        public Color Color { get; internal set; } = Color.Black;
        public FieldFormat FieldFormat { get; } = new FieldFormat();
    }

    public class TextObject : ReportObject
    {
        // the text's paragraphs: each a list of pieces, either plain text or a field reference
        internal readonly List<List<KeyValuePair<bool, string>>> Paragraphs = new List<List<KeyValuePair<bool, string>>>();

        public string Text { get; internal set; }
        public Font Font { get; internal set; }
        public Color Color { get; internal set; } = Color.Black;
    }

    public class LineObject : ReportObject
    {
        public Color LineColor { get; internal set; } = Color.Black;
        public int LineThickness { get; internal set; }
        public LineStyle LineStyle { get; internal set; }
    }

    public class BoxObject : ReportObject
    {
        public Color LineColor { get; internal set; } = Color.Black;
        public Color FillColor { get; internal set; } = Color.White;
        public int LineThickness { get; internal set; }
        public LineStyle LineStyle { get; internal set; }
        public bool EnableExtendToBottomOfSection { get; internal set; }
    }

    public class SubreportObject : ReportObject
    {
        internal ReportDocument Parent;

        public string SubreportName { get; internal set; }
        public bool EnableOnDemand { get; internal set; }

        public ReportDocument OpenSubreport(string subreportName)
        {
            return Parent.OpenSubreport(subreportName);
        }
    }

    public class FieldFormat
    {
        public CommonFieldFormat CommonFormat { get; } = new CommonFieldFormat();
        public DateFieldFormat DateFormat { get; } = new DateFieldFormat();
        public TimeFieldFormat TimeFormat { get; } = new TimeFieldFormat();
        public DateTimeFieldFormat DateTimeFormat { get; }
        public NumericFieldFormat NumericFormat { get; } = new NumericFieldFormat();

        public FieldFormat()
        {
            DateTimeFormat = new DateTimeFieldFormat(DateFormat, TimeFormat);
        }
    }

    public class CommonFieldFormat
    {
        public bool EnableSuppressIfDuplicated { get; internal set; }
    }

    public class DateFieldFormat
    {
        public MonthFormat MonthFormat { get; internal set; } = MonthFormat.NumericMonth;
        public DayFormat DayFormat { get; internal set; } = DayFormat.NumericDay;
        public YearFormat YearFormat { get; internal set; } = YearFormat.LongYear;

        // further settings of the file that the Report Application Server model serves
        internal CrDateOrderEnum Order = CrDateOrderEnum.crDateOrderMonthDayYear;
        internal string PrefixSeparator = "";
        internal string FirstSeparator = "/";
        internal string SecondSeparator = "/";
        internal string SuffixSeparator = "";
        internal CrDayOfWeekTypeEnum DayOfWeekType = CrDayOfWeekTypeEnum.crDayOfWeekTypeNoDayOfWeek;
        internal CrDayOfWeekPositionEnum DayOfWeekPosition = CrDayOfWeekPositionEnum.crDayOfWeekPositionLeading;
        internal string DayOfWeekSeparator = " ";
    }

    public class TimeFieldFormat
    {
        public HourFormat HourFormat { get; internal set; } = HourFormat.NumericHour;
        public MinuteFormat MinuteFormat { get; internal set; } = MinuteFormat.NumericMinute;
        public SecondFormat SecondFormat { get; internal set; } = SecondFormat.NumericSecond;
        public TimeBase TimeBase { get; internal set; } = TimeBase.TwelveHour;
        public AMPMFormat AMPMFormat { get; internal set; } = AMPMFormat.AMPMAfter;
        public string HourMinuteSeparator { get; internal set; } = ":";
        public string MinuteSecondSeparator { get; internal set; } = ":";
    }

    public class DateTimeFieldFormat
    {
        internal CrDateTimeOrderEnum Order = CrDateTimeOrderEnum.crDateTimeOrderDateThenTime;

        internal DateTimeFieldFormat(DateFieldFormat dateFormat, TimeFieldFormat timeFormat)
        {
            DateFormat = dateFormat;
            TimeFormat = timeFormat;
        }

        public DateFieldFormat DateFormat { get; }
        public TimeFieldFormat TimeFormat { get; }
        public string DateTimeSeparator { get; internal set; } = "";
    }

    public class NumericFieldFormat
    {
        public CurrencySymbolFormat CurrencySymbolFormat { get; internal set; } = CurrencySymbolFormat.NoSymbol;
        public int DecimalPlaces { get; internal set; } = 2;
        public bool EnableUseLeadingZero { get; internal set; } = true;
        public NegativeFormat NegativeFormat { get; internal set; } = NegativeFormat.LeadingMinus;
    }
}
