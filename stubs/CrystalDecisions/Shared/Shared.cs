// Stand-in for CrystalDecisions.Shared (part of the Crystal Reports runtime, a host program that
// can't be had here): the connection, page margin and enum types that CrystalFilter reads.
namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Only the server, database, user and password are kept here, whereas the Crystal Reports
    /// ConnectionInfo also carries further settings such as IntegratedSecurity.
    /// </summary>
    public class ConnectionInfo
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public string UserID { get; set; }
        public string Password { get; set; }
    }

    public class TableLogOnInfo
    {
        public ConnectionInfo ConnectionInfo { get; set; } = new ConnectionInfo();
    }

    public struct PageMargins
    {
        public int leftMargin;
        public int topMargin;
        public int rightMargin;
        public int bottomMargin;

        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }
    }

    public enum PaperOrientation { DefaultPaperOrientation = 0, Portrait = 1, Landscape = 2 }

    public enum SortDirection { AscendingOrder = 0, DescendingOrder = 1, NoSortOrder = 2, TopNOrder = 4, BottomNOrder = 5 }

    public enum AreaSectionKind
    {
        ReportHeader = 1, PageHeader = 2, GroupHeader = 3, Detail = 4, GroupFooter = 5,
        PageFooter = 7, ReportFooter = 8, WholeReport = 255
    }

    public enum Alignment { DefaultAlign = 0, LeftAlign = 1, HorizontalCenterAlign = 2, RightAlign = 3, Justified = 4, Decimal = 5 }

    public enum LineStyle { NoLine = 0, SingleLine = 1, DoubleLine = 2, DashLine = 3, DotLine = 4, BlankLine = 5 }

    // names are "Paper" + the System.Drawing.Printing.PaperKind name
    public enum PaperSize
    {
        DefaultPaperSize = 0, PaperLetter = 1, PaperLetterSmall = 2, PaperTabloid = 3, PaperLedger = 4,
        PaperLegal = 5, PaperStatement = 6, PaperExecutive = 7, PaperA3 = 8, PaperA4 = 9, PaperA4Small = 10,
        PaperA5 = 11, PaperB4 = 12, PaperB5 = 13, PaperFolio = 14, PaperQuarto = 15, Paper10x14 = 16,
        Paper11x17 = 17, PaperNote = 18, PaperEnvelope9 = 19, PaperEnvelope10 = 20, PaperEnvelope11 = 21,
        PaperEnvelope12 = 22, PaperEnvelope14 = 23, PaperCsheet = 24, PaperDsheet = 25, PaperEsheet = 26,
        PaperEnvelopeDL = 27, PaperEnvelopeC5 = 28, PaperEnvelopeC3 = 29, PaperEnvelopeC4 = 30,
        PaperEnvelopeC6 = 31, PaperEnvelopeC65 = 32, PaperEnvelopeB4 = 33, PaperEnvelopeB5 = 34,
        PaperEnvelopeB6 = 35, PaperEnvelopeItaly = 36, PaperEnvelopeMonarch = 37, PaperEnvelopePersonal = 38,
        PaperFanfoldUS = 39, PaperFanfoldStdGerman = 40, PaperFanfoldLegalGerman = 41
    }

    public enum FieldKind
    {
        DatabaseField = 1, FormulaField = 2, ParameterField = 3, SpecialVarField = 4, SummaryField = 5,
        GroupNameField = 6, RunningTotalField = 7, SQLExpressionField = 8
    }

    // names are "crFieldValueType" + ... in the RAS model (CrFieldValueTypeEnum)
    public enum FieldValueType
    {
        Int8sField = 1, Int8uField = 2, Int16sField = 3, Int16uField = 4, Int32sField = 5, Int32uField = 6,
        NumberField = 7, CurrencyField = 8, BooleanField = 9, DateField = 10, TimeField = 11, StringField = 12,
        TransientMemoField = 13, PersistentMemoField = 14, BlobField = 15, DateTimeField = 16,
        BitmapField = 17, IconField = 18, PictureField = 19, OleField = 20, ChartField = 21,
        SameAsInputField = 254, UnknownField = 255
    }

    public enum ReportObjectKind
    {
        FieldObject = 1, TextObject = 2, LineObject = 3, BoxObject = 4, SubreportObject = 5,
        PictureObject = 6, ChartObject = 7, CrossTabObject = 8, BlobFieldObject = 9, MapObject = 10,
        OlapGridObject = 11, FieldHeadingObject = 12, FlashObject = 13
    }

    public enum HourFormat { NumericHour = 0, NumericHourNoLeadingZero = 1, NoHour = 2 }
    public enum MinuteFormat { NumericMinute = 0, NumericMinuteNoLeadingZero = 1, NoMinute = 2 }
    public enum SecondFormat { NumericSecond = 0, NumericSecondNoLeadingZero = 1, NoSecond = 2 }
    public enum TimeBase { TwelveHour = 0, TwentyFourHour = 1 }
    public enum AMPMFormat { AMPMBefore = 0, AMPMAfter = 1 }
    public enum MonthFormat { NumericMonth = 0, LeadingZeroNumericMonth = 1, ShortMonth = 2, LongMonth = 3, NoMonth = 4 }
    public enum DayFormat { NumericDay = 0, LeadingZeroNumericDay = 1, NoDay = 2 }
    public enum YearFormat { ShortYear = 0, LongYear = 1, NoYear = 2 }
    public enum CurrencySymbolFormat { NoSymbol = 0, FixedSymbol = 1, FloatingSymbol = 2 }
    public enum NegativeFormat { NotNegative = 0, LeadingMinus = 1, TrailingMinus = 2, Bracketed = 3 }

    public enum LinkJoinType
    {
        Equal = 0, LeftOuter = 1, RightOuter = 2, OuterJoin = 3, GreaterThan = 4, LessThan = 5,
        GreaterOrEqual = 6, LessOrEqual = 7, NotEqual = 8, Advanced = 9
    }
}
