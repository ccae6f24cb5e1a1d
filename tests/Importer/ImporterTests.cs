/*
 * Runs the importer executable under mono as a child process, working in a per-test temp
 * directory. It feeds the importer XML report descriptions and checks the definition file, the
 * messages file, the exit code and the console output. There are two import paths: the default
 * one, and the one chosen with /RAS. OldRasDir holds a copy of the importer next to older RAS
 * assemblies built once per run with dotnet build. There the default path must still match the
 * current one, while /RAS exits with 101. Exit codes seen: 0 for success, 1 for a wrong argument
 * count, 2 for an error written to the messages file, 3 when the messages file cannot be written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Tests.Importer
{
    // Runs CrystalReportImporter.exe under mono the way a user does, on a report written in the
    // Crystal stand-in's XML format (stubs/CrystalDecisions/FORMAT.md).
    public class ImporterTests : IDisposable
    {
        /// <summary>
        /// Covers in one report: a file database, a descending group sort, a page number, a
        /// formula, bracketed negatives, a picture, PercentOfSum, a line, a box with a drop shadow
        /// and a linked subreport.
        /// </summary>
        const string OrdersReport = @"<Report name='Orders' title='Orders by Region'>
  <PrintOptions contentWidth='10800' orientation='Landscape' paperSize='PaperA4' leftMargin='720' topMargin='720' rightMargin='720' bottomMargin='720'/>
  <Table name='Orders' server='shop.mdb'><Field name='Region'/><Field name='Amount' type='CurrencyField'/></Table>
  <Formula name='Double' type='CurrencyField'>{Orders.Amount} * 2</Formula>
  <Group field='{Orders.Region}'/>
  <Sort field='{Orders.Region}' direction='DescendingOrder'/>
  <Area kind='PageHeader'><Section height='400'>
    <TextObject name='Title' width='4000' height='300' text='Orders' border='SingleLine'/>
    <FieldObject name='Page' source='PageNumber' left='9000' width='1000' height='300'/>
  </Section></Area>
  <Area kind='GroupHeader'><Section height='300'>
    <FieldObject name='RegionName' source='GroupName({Orders.Region})' width='3000' height='300'/>
    <TextObject name='Caption' left='3000' width='3000' height='300'><Paragraph><Text>Region: </Text><Field source='{Orders.Region}'/></Paragraph></TextObject>
  </Section></Area>
  <Area kind='Detail'><Section height='300'>
    <FieldObject name='Amount' source='{Orders.Amount}' left='3000' width='1500' height='300'><NumberFormat decimals='2' negative='Bracketed'/></FieldObject>
    <FieldObject name='Twice' source='{@Double}' left='4500' width='1500' height='300'/>
    <PictureObject name='Logo' left='8000' width='500' height='300'/>
  </Section></Area>
  <Area kind='GroupFooter'><Section height='300'>
    <FieldObject name='Share' source='PercentOfSum ({Orders.Amount}, {Orders.Region})' left='3000' width='1500' height='300'/>
    <LineObject name='Rule' width='7000' lineThickness='20'/>
  </Section></Area>
  <Area kind='ReportFooter'><Section height='600'>
    <BoxObject name='Frame' width='7000' height='500' fillColor='Yellow' dropShadow='true'/>
    <SubreportObject name='Returns' subreport='Returns' top='100' width='5000' height='300'/>
  </Section></Area>
  <Subreport name='Returns' recordSelection='{Returns.Region} = {?Pm-Orders.Region}'>
    <Table name='Returns' server='shop.mdb'><Field name='Region'/><Field name='Qty' type='NumberField'/></Table>
    <Parameter name='Pm-Orders.Region'/>
    <Area kind='Detail'><Section height='250'><FieldObject name='Qty' source='{Returns.Qty}' width='1000' height='250'/></Section></Area>
  </Subreport>
</Report>";

        /// <summary>
        /// Two tables on the same server, database and user, joined by a left outer link and sorted
        /// on a field of the second table.
        /// </summary>
        const string LinkedReport = @"<Report>
  <Table name='Orders' server='srv' database='Shop' user='sa'><Field name='CustID'/><Field name='Amount'/></Table>
  <Table name='Customers' server='srv' database='Shop' user='sa'><Field name='CustID'/><Field name='Name'/></Table>
  <Link source='Orders' destination='Customers' join='LeftOuter' sourceFields='CustID' destinationFields='CustID'/>
  <Sort field='{Customers.Name}'/>
  <Area kind='Detail'><Section height='300'><FieldObject name='Who' source='{Customers.Name}' width='2000' height='300'/></Section></Area>
</Report>";

        /// <summary>
        /// The trailing separator is trimmed so later path joins and file copies see one form of
        /// the path.
        /// </summary>
        static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

        // the importer next to RAS assemblies older than 13.0.2000 (built from the same stand-in)
        static readonly Lazy<string> OldRasDir = new Lazy<string>(MakeOldRasDir);

        /// <summary>
        /// This directory is the importer's working directory, so the relative file arguments
        /// resolve inside it.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "importer-" + Guid.NewGuid().ToString("N"));

        public ImporterTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void EngineJob_TurnsReportIntoDefinitions()
        {
            File.WriteAllText(Path.Combine(_dir, "orders.xml"), OrdersReport);

            // The arguments are input, output and messages files; the console output is discarded.
            Assert.Equal(0, Run(OldRasDir.Value, out _, "orders.xml", "out.xml", "msg.xml"));

            // The engine path names the untranslated picture by its object type.
            XElement main = AssertOrdersReport(XDocument.Load(Path.Combine(_dir, "out.xml")), "Untranslated PictureObject: Logo");
            // On this path a text object's paragraph keeps the field in braces instead of turning
            // it into an expression.
            Assert.Equal("Region: {Orders.Region}", Text(main, "GroupHeader1", "Caption"));
            // No messages file is written when there is nothing to report.
            Assert.False(File.Exists(Path.Combine(_dir, "msg.xml")));
        }

        [Fact]
        public void RasJob_GivesTheSameDefinitionsAsTheEnginePath()
        {
            File.WriteAllText(Path.Combine(_dir, "orders.xml"), OrdersReport);

            Assert.Equal(0, Run(BinDir, out _, "orders.xml", "out.xml", "msg.xml", "/RAS"));

            // The RAS path names the same untranslated picture by its report object kind.
            XElement main = AssertOrdersReport(XDocument.Load(Path.Combine(_dir, "out.xml")), "Untranslated crReportObjectKindPicture: Logo");
            // text objects: paragraphs with fields become one calculated expression
            XElement caption = Field(main, "GroupHeader1", "Caption");
            Assert.Equal("\"Region: \"+[Region]", (string)caption.Element("Text"));
            Assert.Equal("true", (string)caption.Element("Calculated"));
        }

        [Fact]
        public void LinkedTables_BecomeOneJoinOnBothPaths()
        {
            File.WriteAllText(Path.Combine(_dir, "linked.xml"), LinkedReport);
            // Each column is aliased Table_Field, the link becomes the join, and the sort becomes
            // order by; lines are joined with \n.
            string sql = "select [Orders].[CustID] as [Orders_CustID], [Orders].[Amount] as [Orders_Amount], [Customers].[CustID] as [Customers_CustID], [Customers].[Name] as [Customers_Name]\n"
                + "from [Orders] left outer join [Customers] on [Orders].[CustID] = [Customers].[CustID]\norder by [Customers].[Name]";

            // The old-RAS directory runs the default path, so both directories must give the same
            // output.
            foreach (string dir in new[] { OldRasDir.Value, BinDir })
            {
                Assert.Equal(0, Run(dir, out _, "linked.xml", "out.xml", "msg.xml"));
                XElement report = XDocument.Load(Path.Combine(_dir, "out.xml")).Root.Element("Report");
                XElement ds = report.Element("DataSource");
                // Server, database and user become a SQL Server OLE DB connection string.
                Assert.Equal("Provider=SQLOLEDB.1;Data Source=srv;Initial Catalog=Shop;Persist Security Info=True;User ID=sa;", (string)ds.Element("ConnectionString"));
                // Line endings are normalized because they differ between platforms.
                Assert.Equal(sql, ((string)ds.Element("RecordSource")).Replace("\r\n", "\n"));
                // Field references use the Table_Field alias.
                Assert.Equal("[Customers_Name]", Text(report, "Detail", "Who"));
            }
        }

        [Fact]
        public void UnlinkedFirstTableAndDayLessDate_ImportAlikeOnBothPaths()
        {
            // Notes has no link, Orders has a location that differs from its name, and the date
            // format drops the day.
            File.WriteAllText(Path.Combine(_dir, "notes.xml"), @"<Report>
  <Table name='Notes' server='srv'><Field name='Text'/></Table>
  <Table name='Orders' location='dbo.Orders' server='srv'><Field name='CustID'/><Field name='Day' type='DateField'/></Table>
  <Table name='Customers' server='srv'><Field name='CustID'/></Table>
  <Link source='Orders' destination='Customers' sourceFields='CustID' destinationFields='CustID'/>
  <Area kind='Detail'><Section height='300'><FieldObject name='Day' source='{Orders.Day}' width='2000' height='300'><DateFormat day='NoDay'/></FieldObject></Section></Area>
</Report>");

            foreach (string dir in new[] { OldRasDir.Value, BinDir })
            {
                Assert.Equal(0, Run(dir, out _, "notes.xml", "out.xml", "msg.xml"));
                XElement report = XDocument.Load(Path.Combine(_dir, "out.xml")).Root.Element("Report");
                // Linked tables form the join and use the table location as their name; the
                // unlinked table is appended after a comma.
                Assert.EndsWith("\nfrom [dbo.Orders] inner join [Customers] on [dbo.Orders].[CustID] = [Customers].[CustID], [Notes]",
                    ((string)report.Element("DataSource").Element("RecordSource")).Replace("\r\n", "\n"));
                // A date format with no day becomes month/year.
                Assert.Equal("M/yyyy", (string)Field(report, "Detail", "Day").Element("Format"));
            }
        }

        [Fact]
        public void TablesOfDifferentDataSources_LeaveAWarning()
        {
            // Only the Customers server changes, so the two tables now point at different data
            // sources.
            File.WriteAllText(Path.Combine(_dir, "two.xml"), LinkedReport.Replace("<Table name='Customers' server='srv'", "<Table name='Customers' server='other'"));

            Assert.Equal(0, Run(BinDir, out _, "two.xml", "out.xml", "msg.xml"));

            XElement message = XDocument.Load(Path.Combine(_dir, "msg.xml")).Root.Element("Message");
            Assert.Equal("Warning", (string)message.Attribute("type"));
            Assert.Contains("tables reference different data sources", message.Value);
            // The import still exits 0, but it writes a warning and leaves out the RecordSource.
            Assert.Null(XDocument.Load(Path.Combine(_dir, "out.xml")).Root.Element("Report").Element("DataSource").Element("RecordSource"));
        }

        [Fact]
        public void WrongArgumentCount_PrintsBannerAndExits1()
        {
            string output;
            // Two arguments are fewer than the importer accepts.
            int rc = Run(BinDir, out output, "only.xml", "two.xml");
            Assert.True(rc == 1, rc + ": " + output);

            // Splitting on \n and trimming \r handles both line endings; the banner must be
            // exactly these two lines.
            string[] lines = output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(l => l.TrimEnd('\r')).ToArray();
            Assert.Equal(new[] { "WELSANO, Version 2.0.20202.451", "Crystal Report Importer for VS2008" }, lines);
        }

        [Fact]
        public void MissingInput_Exits2WithTheErrorInTheMessagesFile()
        {
            Assert.Equal(2, Run(BinDir, out _, "missing.xml", "out.xml", "msg.xml"));

            XElement message = XDocument.Load(Path.Combine(_dir, "msg.xml")).Root.Element("Message");
            Assert.Equal("Error", (string)message.Attribute("type"));
            Assert.Contains("missing.xml", message.Value);
            // On an input error no output file is created.
            Assert.False(File.Exists(Path.Combine(_dir, "out.xml")));
        }

        [Fact]
        public void MessagesThatCannotBeSaved_Exit3()
        {
            // The input is also missing, so an error has to be written, but its directory does not
            // exist.
            Assert.Equal(3, Run(BinDir, out _, "missing.xml", "out.xml", Path.Combine("no-such-dir", "msg.xml")));
        }

        [Fact]
        public void RasDemanded_WithOlderRasAssemblies_Exits101()
        {
            File.WriteAllText(Path.Combine(_dir, "orders.xml"), OrdersReport);

            Assert.Equal(101, Run(OldRasDir.Value, out _, "orders.xml", "out.xml", "msg.xml", "/RAS"));

            // The refusal comes before any output is written.
            Assert.False(File.Exists(Path.Combine(_dir, "out.xml")));
        }

        // checks what both import paths make of OrdersReport; returns the main report
        static XElement AssertOrdersReport(XDocument doc, string untranslated)
        {
            // The output root holds one Report element per report: the main report first, then
            // each subreport. The main report is named by its title.
            XElement[] reports = doc.Root.Elements("Report").ToArray();
            Assert.Equal(new[] { "Orders by Region", "Returns" }, reports.Select(r => (string)r.Element("Name")));
            XElement main = reports[0];

            XElement ds = main.Element("DataSource");
            // A .mdb server becomes a Jet provider connection string.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=shop.mdb", (string)ds.Element("ConnectionString"));
            // With no links the query is select *, and the descending Sort element becomes "desc".
            Assert.Equal("select * from [Orders]\norder by [Orders].[Region] desc", ((string)ds.Element("RecordSource")).Replace("\r\n", "\n"));
            XElement layout = main.Element("Layout");
            Assert.Equal("Landscape", (string)layout.Element("Orientation"));
            Assert.Equal("A4", (string)layout.Element("PaperSize"));
            Assert.Equal("720", (string)layout.Element("MarginLeft"));

            XElement group = main.Element("Groups").Element("Group");
            // The group is named after its field plus " Group", and it keeps the descending sort.
            Assert.Equal(new[] { "Region Group", "[Region]", "Descending" },
                new[] { (string)group.Element("Name"), (string)group.Element("GroupBy"), (string)group.Element("Sort") });

            Assert.Equal("[Page]", Text(main, "PageHeader", "Page"));
            // A SingleLine border becomes Solid.
            Assert.Equal("Solid", (string)Field(main, "PageHeader", "Title").Element("BorderStyle"));
            Assert.Equal("[Region]", Text(main, "GroupHeader1", "RegionName"));
            // Two decimals with bracketed negatives give a two-section format with parentheses for
            // negative values.
            Assert.Equal("#,##0.00;(#,##0.00)", (string)Field(main, "Detail", "Amount").Element("Format"));
            // The formula reference is replaced by the formula's body, with its field reference
            // converted.
            Assert.Equal("[Amount] * 2", Text(main, "Detail", "Twice"));
            Assert.Equal(untranslated, Text(main, "Detail", "Logo"));

            // PercentOfSum: the group's sum over a grand total added to the report footer
            XElement share = Field(main, "GroupFooter1", "Share");
            // The grand total field gets a generated suffix. The regex captures the whole name so
            // the Footer section can be searched for it.
            Match m = Regex.Match((string)share.Element("Text"), @"^Sum\(\[Amount\]\)/(GrandTotalField_\w+)\.Value$");
            Assert.True(m.Success, (string)share.Element("Text"));
            Assert.Equal("Percent", (string)share.Element("Format"));
            Assert.Equal("Sum([Amount])", Text(main, "Footer", m.Groups[1].Value));

            // The line's thickness of 20 shows up as its Top.
            Assert.Equal("20", (string)Field(main, "GroupFooter1", "Rule").Element("Top"));
            Assert.Equal("Yellow", (string)Field(main, "Footer", "Frame").Element("BackColor"));
            // The drop shadow becomes a second, black box named after the box with "sh" appended.
            Assert.Equal("Black", (string)Field(main, "Footer", "Framesh").Element("BackColor"));

            // a linked subreport: its link expression, and its own definition
            XElement sub = Field(main, "Footer", "Returns");
            // The subreport's record selection becomes a link expression, with its parameter
            // replaced by the main report's field.
            Assert.Equal("\"[Region] = \" & [Region]", (string)sub.Element("Text"));
            Assert.NotNull(sub.Element("Subreport"));
            Assert.Equal("select * from [Returns]", (string)reports[1].Element("DataSource").Element("RecordSource"));
            Assert.Equal("[Qty]", Text(reports[1], "Detail", "Qty"));
            return main;
        }

        static XElement Field(XElement report, string sectionType, string name)
        {
            // Single throws unless exactly one section has the type and exactly one field in it
            // has the name.
            XElement section = report.Element("Sections").Elements("Section").Single(s => (string)s.Element("Type") == sectionType);
            return section.Element("Fields").Elements("Field").Single(f => (string)f.Element("Name") == name);
        }

        static string Text(XElement report, string sectionType, string name)
        {
            return (string)Field(report, sectionType, name).Element("Text");
        }

        int Run(string binDir, out string output, params string[] args)
        {
            // mono receives the executable's path first, followed by the test's arguments.
            return Exec("mono", _dir, out output, new[] { Path.Combine(binDir, "CrystalReportImporter.exe") }.Concat(args).ToArray());
        }

        static int Exec(string program, string workDir, out string output, params string[] args)
        {
            // Each argument is wrapped in double quotes so paths with spaces stay whole; quotes
            // inside an argument are not escaped.
            ProcessStartInfo psi = new ProcessStartInfo(program, string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.WorkingDirectory = workDir;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            // MSBuild* variables are removed so the child does not pick up build settings
            // inherited from the process running the tests.
            foreach (string key in psi.EnvironmentVariables.Keys.Cast<string>().Where(k => k.StartsWith("MSBuild", StringComparison.OrdinalIgnoreCase)).ToList())
                psi.EnvironmentVariables.Remove(key);
            using (Process p = Process.Start(psi))
            {
                // Standard error is read asynchronously while standard output is read to the end.
                // Reading both pipes in turn could block if the child fills the other pipe's
                // buffer.
                System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                // Error text is appended after standard output, not interleaved with it.
                output += err.Result;
                return p.ExitCode;
            }
        }

        /// <summary>
        /// CallerFilePath fills in the compile-time path of this source file, from which the
        /// repository root is found.
        /// </summary>
        static string SourceFile([System.Runtime.CompilerServices.CallerFilePath] string path = null)
        {
            return path;
        }

        // builds the RAS stand-in with -p:RasVersion=12.0.0.0 and puts it next to a copy of the importer
        static string MakeOldRasDir()
        {
            // Three levels up from tests/Importer/ImporterTests.cs is the repository root.
            string root = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(SourceFile())));
            string art = Path.Combine(Path.GetTempPath(), "importer-ras12-" + Guid.NewGuid().ToString("N"));
            string project = Path.Combine(root, "stubs", "CrystalDecisions", "RAS", "ClientDoc", "CrystalDecisions.ReportAppServer.ClientDoc.csproj");
            // The build artifacts are deleted when the application domain unloads at the end of
            // the run.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => Directory.Delete(art, true);
            string output;
            int rc = Exec("dotnet", root, out output, "build", project, "-p:RasVersion=12.0.0.0", "--artifacts-path", art, "-nologo");
            // On failure the build output becomes the assertion message.
            Assert.True(rc == 0, output);

            string dir = Path.Combine(art, "importer");
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(BinDir))
            {
                string name = Path.GetFileName(file);
                // Only the importer, the CrystalDecisions assemblies and the C1.C1Report
                // assemblies are copied from the test's bin directory.
                if (name.StartsWith("CrystalReportImporter.") || name.StartsWith("CrystalDecisions.") || name.StartsWith("C1.C1Report."))
                    File.Copy(file, Path.Combine(dir, name));
            }
            foreach (string part in new[] { "ClientDoc", "Controllers", "DataDefModel", "ReportDefModel" })
            {
                string name = "CrystalDecisions.ReportAppServer." + part + ".dll";
                // Overwriting is needed because the CrystalDecisions.* copies above already placed
                // RAS assemblies under these names.
                File.Copy(Path.Combine(art, "bin", "CrystalDecisions.ReportAppServer." + part, "debug", name), Path.Combine(dir, name), true);
            }
            return dir;
        }
    }
}
