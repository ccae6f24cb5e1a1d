// Stand-in for CrystalDecisions.ReportAppServer.ClientDoc (Crystal Reports Report Application
// Server, a host that can't be had here): the client document of a loaded report.
// ReportDocument.ReportClientDocument (Engine stand-in) implements it over the loaded report.
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CrystalDecisions.ReportAppServer.ClientDoc
{
    public interface ISCDReportClientDocument
    {
        SummaryInfo SummaryInfo { get; }
        DatabaseController DatabaseController { get; }
        DataDefController DataDefController { get; }
        ReportDefController2 ReportDefController { get; }
        SubreportController SubreportController { get; }
    }
}
