// Stand-in for CrystalDecisions.ReportAppServer.DataDefModel (Crystal Reports Report Application
// Server, a host that can't be had here): the data definition types that 007's own files and
// CrystalFilter use but no file declares. ReportDocument.ReportClientDocument (Engine stand-in)
// implements them over the loaded report.
using System.Collections;

namespace CrystalDecisions.ReportAppServer.DataDefModel
{
    public interface Fields : ISCRFields { }

    public interface Groups : IEnumerable
    {
        int Count { get; }
        ISCRGroup this[int index] { get; }
    }

    public interface Sorts : ISCRSorts { }

    public interface Tables : IEnumerable
    {
        int Count { get; }
        ISCRTable this[int index] { get; }
        ISCRTable FindTableByAlias(string alias);
    }

    public interface TableLinks : IEnumerable
    {
        int Count { get; }
        TableLink this[int index] { get; }
    }

    public interface TableLink : ISCRTableLink { }

    public interface Strings : IEnumerable
    {
        int Count { get; }
        string this[int index] { get; }
    }

    public interface ConnectionInfo : ISCRConnectionInfo { }

    public interface PropertyBag
    {
        string this[string name] { get; }
    }

    public interface Filter
    {
        string ComputeText();
    }

    public interface FormulaField : ISCRField
    {
        string Text { get; }
    }

    public interface RunningTotalField : ISCRField
    {
        ISCRField SummarizedField { get; }
    }

    public enum CrFieldValueTypeEnum
    {
        crFieldValueTypeInt8sField = 1, crFieldValueTypeInt8uField = 2, crFieldValueTypeInt16sField = 3,
        crFieldValueTypeInt16uField = 4, crFieldValueTypeInt32sField = 5, crFieldValueTypeInt32uField = 6,
        crFieldValueTypeNumberField = 7, crFieldValueTypeCurrencyField = 8, crFieldValueTypeBooleanField = 9,
        crFieldValueTypeDateField = 10, crFieldValueTypeTimeField = 11, crFieldValueTypeStringField = 12,
        crFieldValueTypeTransientMemoField = 13, crFieldValueTypePersistentMemoField = 14,
        crFieldValueTypeBlobField = 15, crFieldValueTypeDateTimeField = 16, crFieldValueTypeBitmapField = 17,
        crFieldValueTypeIconField = 18, crFieldValueTypePictureField = 19, crFieldValueTypeOleField = 20,
        crFieldValueTypeChartField = 21, crFieldValueTypeSameAsInputField = 254,
        crFieldValueTypeUnknownField = 255
    }
}
