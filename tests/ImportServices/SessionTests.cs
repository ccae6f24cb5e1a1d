/*
 * Checks that a ConnectionOptions property description falls back to its built-in English text
 * when no localized resources exist. Opening a ReportSession without connection options must throw
 * OperationCanceledException and leave ReportPath null. The last test shows how report paths get a
 * leading "/" and how service URLs are joined without a doubled separator.
 */
using System.ComponentModel;
using System.Threading;
using C1.Win.C1Ssrs;
using Xunit;

namespace Tests.ImportServices
{
    // With no localized resources present, StringsManager gives the text written in the code.
    public class LocalizationTests
    {
        [Fact]
        public void DescriptionAttributeFallsBackToTheGivenText()
        {
            PropertyDescriptor pd = TypeDescriptor.GetProperties(typeof(ConnectionOptions))["AuthenticationType"];
            Assert.Equal("Specifies the type of authentication used in SSRS connection.", pd.Description);
        }
    }

    public class ReportSessionTests
    {
        [Fact]
        public void OpenWithoutConnectionOptionsIsCancelled()
        {
            using (var session = new ReportSession())
            {
                Assert.Throws<System.OperationCanceledException>(() => session.Open(new ReportAddress("Sales"), CancellationToken.None));
                Assert.Null(session.ReportPath);
            }
        }

        [Fact]
        public void ReportPathsUseTheServersSeparator()
        {
            Assert.Equal("/Samples/Sales", ReportSession.CheckReportPath("Samples/Sales"));
            Assert.Equal("http://127.0.0.1/ReportServer/ReportExecution2005.asmx", ConnectionBase.Combine("http://127.0.0.1/ReportServer", "/ReportExecution2005.asmx"));
        }
    }
}
