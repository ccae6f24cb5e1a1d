/*
 * Tests a report session against a local report server that serves sample reports over loopback.
 * The fixture writes the reports into a temporary folder and starts a host on a free port, and
 * xUnit shares that one fixture across every test in the class. Each test opens a session on a
 * report. It calls Renew() on the session before each server operation. Pages are rendered as RPL
 * and parsed back with the page reader, and the tests check parameter values, page counts, text
 * items, navigation positions and the faults the server returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using C1.Win.C1Ssrs;
using C1.Win.C1Ssrs.RplReader.Recs;
using C1.Win.ImportServices.ReportExecution4;
using SsrsExample;
using ReportServerHost = StandIn.ReportServer.ReportServerHost;
using Xunit;
using PageReader = C1.Win.C1Ssrs.RplReader.RplReader;

namespace Tests.ReportServer
{
    /// <summary>The sample reports served by a stand-in report server on 127.0.0.1.</summary>
    public sealed class ReportServerFixture : IDisposable
    {
        /// <summary>
        /// A GUID without hyphens gives each fixture its own folder, so two fixtures never write
        /// into the same place; Dispose removes it.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "rs-" + Guid.NewGuid().ToString("N"));
        private readonly ReportServerHost _host;

        public ReportServerFixture()
        {
            // The reports are written before the host starts because the host serves them from
            // Root.
            SampleReport.Write(Root);
            // The shared host takes no user or password; tests that need credentials call the
            // public Start themselves and must dispose the host they get.
            _host = Start(null, null);
            Url = _host.Url();
        }

        public string Url { get; private set; }

        public ReportServerHost Start(string user, string password)
        {
            var host = new ReportServerHost(FreePort(), Root, user, password);
            host.Start();
            return host;
        }

        private static int FreePort()
        {
            // Binding to port 0 lets the operating system pick an unused loopback port, which is
            // read back and released for the host to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            _host.Dispose();
            // An IOException while deleting is swallowed so teardown does not fail; the folder may
            // then remain in the temp path.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    internal static class HostExtensions
    {
        public static string Url(this ReportServerHost host)
        {
            return "http://127.0.0.1:" + host.Port + "/ReportServer";
        }
    }

    public class ReportSessionTests : IClassFixture<ReportServerFixture>
    {
        /// <summary>
        /// Short name for CancellationToken.None, passed to every session call.
        /// </summary>
        private static readonly CancellationToken None = CancellationToken.None;
        private readonly ReportServerFixture _server;

        public ReportSessionTests(ReportServerFixture server)
        {
            _server = server;
        }

        private ReportSession Open(string reportPath = "Samples/Sales")
        {
            // Connects without credentials. The default path has no leading slash, yet ReportPath
            // reads "/Samples/Sales" after opening, so the session or address adds it.
            ReportSession session = Program.Connect(_server.Url, null);
            session.Open(new ReportAddress(reportPath), None);
            return session;
        }

        private static PageReader Page(ReportSession session, int index)
        {
            // Renders one page (count 1) at the zero-based index in RPL. The reader then runs
            // until ReadPage returns null, so ReportItems holds every item in that content before
            // the reader is returned.
            byte[] content = session.Renew().GetContent(index, 1, ReportSession.ReportFormat.Rpl, null, null, null, None);
            var reader = new PageReader(new MemoryStream(content), null);
            while (reader.ReadPage() != null) { }
            return reader;
        }

        private static string Text(PageReader page, string name)
        {
            ReportItem item;
            // The item name is the failure message when it is absent; the cast throws if the item
            // is not a rich text box.
            Assert.True(page.ReportItems.TryGetValue(name, out item), name);
            return ((RichTextBox)item).Properties.GetValue<string>(RichTextBoxProperties.c_Value, null);
        }

        private static string[] Values(ReportSession session, string parameter)
        {
            // Single throws if the parameter is missing or listed twice. DefaultValues carries the
            // current value, as the tests read back "West" after applying it.
            return session.Parameters.Single(p => p.Name == parameter).DefaultValues;
        }

        [Fact]
        public void Open_ReadsParametersAndLayout_ApplyAndRefreshTakeNewValues()
        {
            using (ReportSession session = Open())
            {
                Assert.Equal("/Samples/Sales", session.ReportPath);
                Assert.False(string.IsNullOrEmpty(session.ExecutionID));
                Assert.Equal(new[] { "Region", "Year" }, session.Parameters.Select(p => p.Name));
                Assert.Equal(ParameterTypeEnum.Integer, session.Parameters[1].Type);
                Assert.Equal(new[] { "East" }, Values(session, "Region"));
                // Page width and left margin are compared to three decimal places.
                Assert.Equal(215.9, session.DefaultPageLayout.PageWidth, 3);
                Assert.Equal(12.7, session.DefaultPageLayout.MarginLeft, 3);

                // Applying only Region leaves Year at its default "2024"; RefreshParameters then
                // sets Year to "2025".
                session.Renew().ApplyParameterValues(new[] { new ParameterValue { Name = "Region", Value = "West" } }, None);
                Assert.Equal(new[] { "West" }, Values(session, "Region"));
                Assert.Equal(new[] { "2024" }, Values(session, "Year"));

                session.Renew().RefreshParameters(new[] { new ParameterValue { Name = "Year", Value = "2025" } }, None);
                Assert.Equal(new[] { "2025" }, Values(session, "Year"));
            }
        }

        [Fact]
        public void PageCount_RenderAndParse_FollowTheParameterValue()
        {
            using (ReportSession session = Open())
            {
                // With Region set to West the report renders two pages, and the region text is on
                // the second (index 1).
                Program.SetParameter(session, "Region", "West", None);
                Assert.Equal(2, session.Renew().GetPageCount(ReportSession.ReportFormat.Rpl, null, None));
                PageReader first = Page(session, 0);
                Assert.Equal("Sales summary", Text(first, "tbTitle"));
                Assert.Equal(new[] { "tbTitle", "hdrAmount", "tbRow1", "tbRow2", "tbRow3" },
                    first.ReportItems.Select(i => i.Properties.Name));
                Assert.Equal("Region: West", Text(Page(session, 1), "tbRegion"));
            }
        }

        [Fact]
        public void ToggleItem_ShowsTheDetailsPageAndHidesItAgain()
        {
            using (ReportSession session = Open())
            {
                // ToggleItem returns true when the item toggled. Showing the details adds a third
                // page whose total, 295, is the sum of the rows 120 + 95 + 80 seen in the sort
                // test. A second toggle hides it again.
                Assert.True(session.Renew().ToggleItem("tbDetails", None));
                Assert.Equal(3, session.Renew().GetPageCount(ReportSession.ReportFormat.Rpl, null, None));
                Assert.Equal("Total: 295", Text(Page(session, 2), "tbTotal"));
                Assert.True(session.Renew().ToggleItem("tbDetails", None));
                Assert.Equal(2, session.Renew().GetPageCount(ReportSession.ReportFormat.Rpl, null, None));
                // A name that matches no item gives false rather than a fault.
                Assert.False(session.Renew().ToggleItem("tbNoSuchItem", None));
            }
        }

        [Fact]
        public void Sort_ReordersTheSummaryPage()
        {
            using (ReportSession session = Open())
            {
                // Sorting on the amount header reports the header's position on the first page.
                // The rows then run from the largest amount to the smallest.
                ReportPosition position = session.Renew().Sort("hdrAmount", SortDirectionEnum.Descending, true, None);
                Assert.Equal("hdrAmount", position.ReportItemID);
                Assert.Equal(0, position.PageIndex);
                PageReader page = Page(session, 0);
                Assert.Equal(new[] { "East: 120", "North: 95", "West: 80" }, new[] { "tbRow1", "tbRow2", "tbRow3" }.Select(n => Text(page, n)));
                ReportItem header;
                page.ReportItems.TryGetValue("hdrAmount", out header);
                // The header's sort state is read with SortType.None as the fallback, so a missing
                // property fails the assertion.
                Assert.Equal(SortType.Descending, ((RichTextBox)header).Properties.GetValue(RichTextBoxProperties.c_SortState, SortType.None));
            }
        }

        [Fact]
        public void NavigateBookmark_FindsTheItemOnlyWhileItsPageIsShown()
        {
            using (ReportSession session = Open())
            {
                // While the details page is hidden the bookmark is not found, and the position has
                // PageIndex -1. After the toggle it lands on index 2, the third page.
                Assert.Equal(-1, session.Renew().NavigateBookmark("bmTotal", None).PageIndex);
                session.Renew().ToggleItem("tbDetails", None);
                ReportPosition position = session.Renew().NavigateBookmark("bmTotal", None);
                Assert.Equal("tbTotal", position.ReportItemID);
                Assert.Equal(2, position.PageIndex);
            }
        }

        [Fact]
        public void DocumentMap_ListsNodesAndNavigatesToTheirPages()
        {
            using (ReportSession session = Open())
            {
                DocumentMapNode map = session.Renew().GetDocumentMap(None);
                Assert.Equal("Sales", map.Label);
                Assert.Equal(new[] { "Summary", "Region" }, map.Children.Select(c => c.Label));
                Assert.Equal("Details", map.Children[1].Children.Single().Label);
                // Navigating to the region node gives index 1, the second page.
                Assert.Equal(1, session.Renew().NavigateDocumentMap("dmRegion", None).PageIndex);
            }
        }

        [Fact]
        public void Open_Drillthrough_LoadsTheTargetWithItsParameters()
        {
            using (ReportSession session = Open())
            {
                string source = session.ExecutionID;
                // The drillthrough address names the source execution and the clicked item.
                // Opening it replaces the report and starts a new execution, and the target
                // receives Region = "West" from the source.
                session.Renew().Open(new DrillthroughReportAddress(source, "dtWest"), None);
                Assert.Equal("/Samples/SalesDetail", session.ReportPath);
                Assert.NotEqual(source, session.ExecutionID);
                Assert.Equal(new[] { "West" }, Values(session, "Region"));
                Assert.Equal(1, session.Renew().GetPageCount(ReportSession.ReportFormat.Rpl, null, None));
                Assert.Equal("Orders in West", Text(Page(session, 0), "tbTitle"));
            }
        }

        [Fact]
        public void Open_UnknownReport_FailsAndLeavesNoReport()
        {
            using (ReportSession session = Open())
            {
                // The fault text carries the server's error code. After the failed open,
                // ReportPath and ExecutionID are both null, so the earlier report is not kept.
                var ex = Assert.Throws<FaultException>(() => session.Renew().Open(new ReportAddress("/Samples/Missing"), None));
                Assert.Contains("rsItemNotFound", ex.Message);
                Assert.Null(session.ReportPath);
                Assert.Null(session.ExecutionID);
            }
        }

        [Fact]
        public void Open_WithWrongPassword_IsRefused()
        {
            // A separate host that requires credentials; it is disposed at the end of the using
            // block.
            using (ReportServerHost host = _server.Start("reader", "secret"))
            {
                using (ReportSession session = Program.Connect(host.Url(), new NetworkCredential("reader", "wrong")))
                {
                    // Record.Exception returns null when nothing is thrown, and that case is
                    // reported as "no exception".
                    Exception ex = Record.Exception(() => session.Open(new ReportAddress("/Samples/Sales"), None));
                    // .NET reports the refused credentials as a MessageSecurityException, which the
                    // session wraps in a SecurityException; Mono's WCF client throws the 401 as a WebException.
                    Assert.True(ex is System.Security.SecurityException || (ex is WebException && ex.Message.Contains("401")), ex == null ? "no exception" : ex.ToString());
                    // The refused open leaves the session without an execution.
                    Assert.Null(session.ExecutionID);
                }
                using (ReportSession session = Program.Connect(host.Url(), new NetworkCredential("reader", "secret")))
                {
                    session.Open(new ReportAddress("/Samples/Sales"), None);
                    Assert.Equal("/Samples/Sales", session.ReportPath);
                }
            }
        }

        [Fact]
        public void ParameterValueThatDoesNotParse_IsRejected()
        {
            using (ReportSession session = Open())
            {
                object v;
                // A value that fails to parse is rejected at three points. The session's parser
                // returns false, and SetParameter throws FormatException before anything is sent.
                // Applying the raw string makes the server fault with a type mismatch, and Year
                // keeps "2024".
                Assert.False(session.TryParameterValueFromString("twenty", ParameterTypeEnum.Integer, out v));
                Assert.Throws<FormatException>(() => Program.SetParameter(session, "Year", "twenty", None));
                var ex = Assert.Throws<FaultException>(() =>
                    session.Renew().ApplyParameterValues(new[] { new ParameterValue { Name = "Year", Value = "twenty" } }, None));
                Assert.Contains("rsReportParameterTypeMismatch", ex.Message);
                Assert.Equal(new[] { "2024" }, Values(session, "Year"));
            }
        }

        [Fact]
        public void Example_PrintsPagesAndNavigation()
        {
            var output = new StringWriter();
            // Runs the example end to end. The expected text shows the page count before (2) and
            // after (3) the toggle. Page numbers are printed one-based: the bookmark at index 2
            // appears as "page 3".
            Program.Run(_server.Url, "/Samples/Sales", "Region", "West", "tbDetails", "bmTotal", null, output);
            string text = output.ToString();
            Assert.Contains("Page count: 2", text);
            Assert.Contains("RichTextBox tbRegion = \"Region: West\"", text);
            Assert.Contains("Page count: 3", text);
            Assert.Contains("Bookmark bmTotal: item tbTotal on page 3", text);
            Assert.Contains("    Details -> page 3", text);
        }
    }
}
