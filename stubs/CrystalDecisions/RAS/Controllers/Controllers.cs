// Stand-in for CrystalDecisions.ReportAppServer.Controllers (Crystal Reports Report Application
// Server, a host that can't be had here): the controllers CrystalFilter's RAS path reaches through
// a client document. ReportDocument.ReportClientDocument (Engine stand-in) implements them.
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.ReportAppServer.ReportDefModel;

namespace CrystalDecisions.ReportAppServer.Controllers
{
    public interface DataDefController
    {
        ISCRDataDefinition DataDefinition { get; }
    }

    public interface DatabaseController
    {
        ISCRDatabase Database { get; }
    }

    public interface ReportDefController2
    {
        ReportDefinition ReportDefinition { get; }
    }

    public interface SubreportController
    {
        SubreportClientDocument GetSubreport(string name);
    }

    public interface SubreportClientDocument : ISCRSubreportClientDocument { }
}
