// Stand-in for CrystalDecisions.ReportAppServer.ReportDefModel (Crystal Reports Report Application
// Server, a host that can't be had here): the report definition types (areas, sections, report
// objects, formats) that CrystalFilter's RAS path reads and no file declares.
// ReportDocument.ReportClientDocument (Engine stand-in) implements them over the loaded report.
using System.Collections;
using CrystalDecisions.ReportAppServer.DataDefModel;

namespace CrystalDecisions.ReportAppServer.ReportDefModel
{
    public interface SummaryInfo
    {
        string Title { get; }
    }

    public interface ReportDefinition
    {
        ISCRArea ReportHeaderArea { get; }
        ISCRArea PageHeaderArea { get; }
        ISCRArea DetailArea { get; }
        ISCRArea ReportFooterArea { get; }
        ISCRArea PageFooterArea { get; }
        // group header area of group 'index'
        ISCRArea this[int index] { get; }
        ISCRArea get_GroupFooterArea(int index);
    }

    public interface ISCRArea
    {
        CrAreaSectionKindEnum Kind { get; }
        ISCRAreaFormat Format { get; }
        Sections Sections { get; }
    }

    public interface ISCRAreaFormat
    {
        bool EnableKeepTogether { get; }
        bool EnableSuppress { get; }
        bool EnableNewPageAfter { get; }
        bool EnableNewPageBefore { get; }
    }

    public interface Sections : IEnumerable
    {
        int Count { get; }
        ISCRSection this[int index] { get; }
    }

    public interface ISCRSection
    {
        int Height { get; }
        ISCRSectionFormat Format { get; }
        ReportObjects ReportObjects { get; }
    }

    public interface ISCRSectionFormat
    {
        bool EnableKeepTogether { get; }
        bool EnableSuppress { get; }
        uint BackgroundColor { get; }
    }

    public interface ReportObjects : IEnumerable
    {
        int Count { get; }
        ISCRReportObject this[int index] { get; }
    }

    public interface ISCRReportObject
    {
        string Name { get; }
        CrReportObjectKindEnum Kind { get; }
        int Left { get; }
        int Top { get; }
        int Width { get; }
        int Height { get; }
        ObjectFormat Format { get; }
        Border Border { get; }
    }

    public interface ObjectFormat
    {
        bool EnableCanGrow { get; }
        bool EnableSuppress { get; }
        bool EnableKeepTogether { get; }
        CrAlignmentEnum HorizontalAlignment { get; }
    }

    public interface ISCRBorder
    {
        uint BackgroundColor { get; }
        uint BorderColor { get; }
        CrLineStyleEnum LeftLineStyle { get; }
        CrLineStyleEnum TopLineStyle { get; }
        CrLineStyleEnum RightLineStyle { get; }
        CrLineStyleEnum BottomLineStyle { get; }
        bool HasDropShadow { get; }
    }

    public interface Border : ISCRBorder { }

    public interface ISCRFont
    {
        string Name { get; }
        decimal Size { get; }
        bool Bold { get; }
        bool Italic { get; }
        bool Underline { get; }
        bool Strikethrough { get; }
        int Weight { get; }
        int Charset { get; }
    }

    public interface FontColor
    {
        ISCRFont Font { get; }
        uint Color { get; }
    }

    public interface FieldObject : ISCRReportObject
    {
        string DataSource { get; }
        CrFieldValueTypeEnum FieldValueType { get; }
        FontColor FontColor { get; }
        FieldFormat FieldFormat { get; }
    }

    public interface FieldFormat
    {
        CommonFieldFormat CommonFormat { get; }
        ISCRDateTimeFieldFormat DateTimeFormat { get; }
        ISCRDateFieldFormat DateFormat { get; }
        ISCRTimeFieldFormat TimeFormat { get; }
        ISCRNumericFieldFormat NumericFormat { get; }
    }

    public interface CommonFieldFormat
    {
        bool EnableSuppressIfDuplicated { get; }
    }

    public interface ISCRDateTimeFieldFormat
    {
        CrDateTimeOrderEnum DateTimeOrder { get; }
        string DateTimeSeparator { get; }
    }

    public interface ISCRDateFieldFormat
    {
        CrMonthFormatEnum MonthFormat { get; }
        CrDayFormatEnum DayFormat { get; }
        CrYearFormatEnum YearFormat { get; }
        CrDateOrderEnum DateOrder { get; }
        string DatePrefixSeparator { get; }
        string DateFirstSeparator { get; }
        string DateSecondSeparator { get; }
        string DateSuffixSeparator { get; }
        CrDayOfWeekTypeEnum DayOfWeekType { get; }
        CrDayOfWeekPositionEnum DayOfWeekPosition { get; }
        string DayOfWeekSeparator { get; }
    }

    public interface ISCRTimeFieldFormat
    {
        CrHourFormatEnum HourFormat { get; }
        CrMinuteFormatEnum MinuteFormat { get; }
        CrSecondFormatEnum SecondFormat { get; }
        CrTimeBaseEnum TimeBase { get; }
        CrAMPMFormatEnum AMPMFormat { get; }
        string HourMinuteSeparator { get; }
        string MinuteSecondSeparator { get; }
    }

    public interface ISCRNumericFieldFormat
    {
        CrCurrencySymbolFormatEnum CurrencySymbolFormat { get; }
        int NDecimalPlaces { get; }
        bool EnableUseLeadZero { get; }
        CrNegativeTypeEnum NegativeFormat { get; }
    }

    public interface TextObject : ISCRReportObject
    {
        string Text { get; }
        FontColor FontColor { get; }
        Paragraphs Paragraphs { get; }
    }

    public interface Paragraphs : IEnumerable { }

    public interface ISCRParagraph
    {
        ParagraphElements ParagraphElements { get; }
    }

    public interface ParagraphElements : IEnumerable { }

    public interface ISCRParagraphElement
    {
        CrParagraphElementKindEnum Kind { get; }
    }

    public interface ISCRParagraphFieldElement : ISCRParagraphElement
    {
        string DataSource { get; }
    }

    public interface ISCRParagraphTextElement : ISCRParagraphElement
    {
        string Text { get; }
    }

    public interface LineObject : ISCRReportObject
    {
        uint LineColor { get; }
        int LineThickness { get; }
        CrLineStyleEnum LineStyle { get; }
    }

    public interface BoxObject : ISCRReportObject
    {
        uint FillColor { get; }
        uint LineColor { get; }
        int LineThickness { get; }
        CrLineStyleEnum LineStyle { get; }
        bool EnableExtendToBottomOfSection { get; }
    }

    public interface SubreportObject : ISCRReportObject
    {
        string SubreportName { get; }
        bool EnableOnDemand { get; }
    }
}
