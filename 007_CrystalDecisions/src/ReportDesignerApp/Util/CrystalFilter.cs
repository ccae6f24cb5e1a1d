/*
 * Converts a Crystal Reports file into one or more C1Report definitions and saves them as XML
 * together with a file of import messages. DoImport creates a CrystalFilter and calls
 * Import(fileName, messages). That method loads a ReportDocument and takes the RAS path
 * (ImportRAS) when the RAS assemblies load at a high enough version, otherwise the engine path
 * Import(ReportDocument, C1Report). Both paths do the same steps in the same order: build a
 * connection string and SQL record source from the tables, links and sorts; copy layout and
 * groups; then convert each area's report objects into C1 fields, recursing into subreports. They
 * share the static lookup tables built in the static constructor, the instance flag
 * _isFieldWithTablePrefix that the data-source import sets and FixFieldRef reads, and
 * _percentOfSumFields, which field import fills and the end of the report resolves.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using System.Reflection;
using C1.C1Report;
using C1.C1Report.Util;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Section = C1.C1Report.Section;
using Field = C1.C1Report.Field;
using Group = CrystalDecisions.CrystalReports.Engine.Group;

namespace ReportDesignerApp.Util
{
    /// <summary>
    /// Each instance holds the state of one import: _reports, _messages, _defName,
    /// _isFieldWithTablePrefix and _percentOfSumFields are written by Import and by the steps it
    /// calls. These fields are shared by every method on the instance, so two imports must not run
    /// on the same object at the same time.
    /// </summary>
    class CrystalFilter
    {
        // attributes
        private static Hashtable _cvt, _cvtAgg;
        /// <summary>
        /// Cached path to the xtreme sample database. It stays null until XtremeSamplePath is first
        /// read. FindXtremeSample then always assigns a non-null value, its hard-coded default if
        /// nothing else is found, so the disk search runs at most once per process.
        /// </summary>
        private static string _xtremeSamplePath = null;
        /// <summary>
        /// Three states: null means not yet checked; true or false is the cached result of
        /// VerifyRasInstalledAndSupported, which later reads reuse without loading the assemblies
        /// again.
        /// </summary>
        private static bool? _isRASInstalledAndSupported = null;
        /// <summary>
        /// ConvertRASAreaSectionKind indexes this table directly with the integer value of a RAS
        /// area kind, so each entry's position must match that enum's numbering. It is filled only
        /// when RAS is available and stays null otherwise. Positions 0 and 6 hold raw casts rather
        /// than named members.
        /// </summary>
        private static AreaSectionKind[] _areaSectionKinds;
        /// <summary>
        /// Every C1Report created by one Import call. The main report is added first, and each
        /// subreport is added when its import starts. DoImport writes them out in this order.
        /// </summary>
        private List<C1Report> _reports = new List<C1Report>(); // are not disposed

        /// <summary>
        /// Full assembly identities tried first. The partial names below are the fallback when the
        /// full-name load throws an IOException.
        /// </summary>
        private const string RASClientDocName = @"CrystalDecisions.ReportAppServer.ClientDoc, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";
        private const string RASControllersName = @"CrystalDecisions.ReportAppServer.Controllers, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";
        private const string RASDataDefModelName = @"CrystalDecisions.ReportAppServer.DataDefModel, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";
        private const string RASReportDefModelName = @"CrystalDecisions.ReportAppServer.ReportDefModel, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";

        /// <summary>
        /// Partial names passed to Assembly.Load in the fallback branch of
        /// VerifyRasInstalledAndSupported. Whatever version they resolve to is then checked against
        /// MinSupportedRASVersion.
        /// </summary>
        private const string RASClientDocPartialName = @"CrystalDecisions.ReportAppServer.ClientDoc";
        private const string RASControllersPartialName = @"CrystalDecisions.ReportAppServer.Controllers";
        private const string RASDataDefModelPartialName = @"CrystalDecisions.ReportAppServer.DataDefModel";
        private const string RASReportDefModelPartialName = @"CrystalDecisions.ReportAppServer.ReportDefModel";

        /// <summary>
        /// Lowest version accepted for the ClientDoc assembly. Only that assembly's version is
        /// compared; the other three only need to load.
        /// </summary>
        private static readonly Version MinSupportedRASVersion = new Version(13, 0, 2000, 0);
       
        /// <summary>
        /// Default report name: the input file name without its extension. A non-empty report title
        /// replaces it, and each subreport is later renamed by the code that imports it.
        /// </summary>
        private string _defName;
        /// <summary>
        /// Receives warnings such as unsupported data sources or multi-link subreports.
        /// Import(string, ImportMessages) assigns it before any import step runs, because
        /// AddWarningWhenImportDataSource and ImportField write to it.
        /// </summary>
        ImportMessages _messages;

        /// <summary>
        /// Set by ImportDataSource: false when the source is a single table read with select *, and
        /// true for multi-table sources whose columns are aliased as Table_Field. FixFieldRef reads
        /// it to choose how {Table.Field} references are rewritten, so the data source must be
        /// imported before any expression is converted.
        /// </summary>
        private bool _isFieldWithTablePrefix;
        /// <summary>
        /// Maps the converted text of each PercentOfSum field to the C1 fields that display it. At
        /// the end of a report each group gets divided by a grand-total field. Subreport import
        /// swaps in an empty dictionary and restores this one afterwards, so totals are never mixed
        /// across reports.
        /// </summary>
        private Dictionary<string, List<Field>> _percentOfSumFields = new Dictionary<string, List<Field>>();

        // initialize mapping tables
        static CrystalFilter()
        {
            // The check runs first because the RAS-specific keys and the _areaSectionKinds table
            // below are only built when it succeeds.
            VerifyRasInstalledAndSupported();

            // _cvt is one mixed lookup table. Its keys are engine enum values, RAS enum values, or
            // plain strings for special field names. Its values are the matching C1Report enums,
            // PaperKind values or expression text. Boxed enum keys of different enum types never
            // compare equal, so entries from different enums cannot collide even when their
            // integer values match. Hashtable.Add throws on a duplicate key.
            _cvt = new Hashtable();
            _cvt.Add(PaperOrientation.Landscape, OrientationEnum.Landscape);
            _cvt.Add(PaperOrientation.Portrait, OrientationEnum.Portrait);
            _cvt.Add(SortDirection.AscendingOrder, SortEnum.Ascending);
            _cvt.Add(SortDirection.DescendingOrder, SortEnum.Descending);
            // TopN and BottomN have no C1 counterpart; they become plain ascending and descending
            // sorts.
            _cvt.Add(SortDirection.TopNOrder, SortEnum.Ascending);
            _cvt.Add(SortDirection.BottomNOrder, SortEnum.Descending);
            _cvt.Add(AreaSectionKind.Detail, SectionTypeEnum.Detail);
            _cvt.Add(AreaSectionKind.ReportHeader, SectionTypeEnum.Header);
            _cvt.Add(AreaSectionKind.ReportFooter, SectionTypeEnum.Footer);
            _cvt.Add(AreaSectionKind.PageHeader, SectionTypeEnum.PageHeader);
            _cvt.Add(AreaSectionKind.PageFooter, SectionTypeEnum.PageFooter);
            // Every group area maps to group 1 here. The engine import loop and the RAS group-area
            // calls replace this with the section type computed for each group.
            _cvt.Add(AreaSectionKind.GroupHeader, SectionTypeEnum.GroupHeader1);
            _cvt.Add(AreaSectionKind.GroupFooter, SectionTypeEnum.GroupFooter1);

            if (IsRASInstalledAndSupported)
            {
                _cvt.Add(CrystalDecisions.ReportAppServer.DataDefModel.CrSortDirectionEnum.crSortDirectionAscendingOrder, SortEnum.Ascending);
                _cvt.Add(CrystalDecisions.ReportAppServer.DataDefModel.CrSortDirectionEnum.crSortDirectionDescendingOrder, SortEnum.Descending);
                _cvt.Add(CrystalDecisions.ReportAppServer.DataDefModel.CrSortDirectionEnum.crSortDirectionTopNOrder, SortEnum.Ascending);
                _cvt.Add(CrystalDecisions.ReportAppServer.DataDefModel.CrSortDirectionEnum.crSortDirectionBottomNOrder, SortEnum.Descending);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindDetail, SectionTypeEnum.Detail);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindReportHeader, SectionTypeEnum.Header);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindReportFooter, SectionTypeEnum.Footer);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindPageHeader, SectionTypeEnum.PageHeader);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindPageFooter, SectionTypeEnum.PageFooter);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindGroupHeader, SectionTypeEnum.GroupHeader1);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindGroupFooter, SectionTypeEnum.GroupFooter1);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleSingle, BorderStyleEnum.Solid);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleDashed, BorderStyleEnum.Dash);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleDotted, BorderStyleEnum.Dot);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleNoLine, BorderStyleEnum.Transparent);
                // A double line becomes a single solid border. GetLineWidth gives double lines
                // their larger thickness instead.
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleDouble, BorderStyleEnum.Solid);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperOrientationEnum.crPaperOrientationPortrait, OrientationEnum.Portrait);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperOrientationEnum.crPaperOrientationLandscape, OrientationEnum.Landscape);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum.crAlignmentDefault, FieldAlignEnum.General);
                // Decimal alignment has no C1 equivalent and is mapped to right alignment. Every
                // RAS alignment maps to a bottom-anchored C1 value.
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum.crAlignmentDecimal, FieldAlignEnum.RightBottom);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum.crAlignmentHorizontalCenter, FieldAlignEnum.CenterBottom);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum.crAlignmentJustified, FieldAlignEnum.JustBottom);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum.crAlignmentLeft, FieldAlignEnum.LeftBottom);
                _cvt.Add(CrystalDecisions.ReportAppServer.ReportDefModel.CrAlignmentEnum.crAlignmentRight, FieldAlignEnum.RightBottom);

                // Built only on the RAS branch, so ConvertRASAreaSectionKind depends on RAS being
                // available.
                _areaSectionKinds = new AreaSectionKind[]{
                  (AreaSectionKind)0,
                  AreaSectionKind.ReportHeader,
                  AreaSectionKind.PageHeader,
                  AreaSectionKind.GroupHeader,
                  AreaSectionKind.Detail,
                  AreaSectionKind.GroupFooter,
                  (AreaSectionKind)(-1),
                  AreaSectionKind.PageFooter,
                  AreaSectionKind.ReportFooter
                };

                // Pairs RAS paper sizes with PaperKind by name. It drops the first 16 characters
                // of each RAS enum name and adds an entry only when the remainder equals a
                // PaperKind name exactly. Names of 16 characters or fewer, and names with no
                // matching PaperKind, get no entry.
                foreach (object value in Enum.GetValues(typeof(CrystalDecisions.ReportAppServer.ReportDefModel.CrPaperSizeEnum)))
                {
                    if (value.ToString().Length > 16)
                    {
                        foreach (PaperKind pk in Enum.GetValues(typeof(PaperKind)))
                        {
                            string knd = pk.ToString();
                            string val = value.ToString().Substring(16);
                            if (knd == val)
                            {
                                _cvt.Add(value, pk);
                                break;
                            }
                        }
                    }
                }
            }

            // Engine alignment mapping, added whether or not RAS is present. Like the RAS table,
            // Decimal becomes right alignment.
            _cvt.Add(Alignment.DefaultAlign, FieldAlignEnum.General);
            _cvt.Add(Alignment.Decimal, FieldAlignEnum.RightBottom);
            _cvt.Add(Alignment.HorizontalCenterAlign, FieldAlignEnum.CenterBottom);
            _cvt.Add(Alignment.Justified, FieldAlignEnum.JustBottom);
            _cvt.Add(Alignment.LeftAlign, FieldAlignEnum.LeftBottom);
            _cvt.Add(Alignment.RightAlign, FieldAlignEnum.RightBottom);

            _cvt.Add(LineStyle.SingleLine, BorderStyleEnum.Solid);
            // BlankLine and NoLine both become Transparent, which matches GetLineWidth returning 0
            // for both.
            _cvt.Add(LineStyle.BlankLine, BorderStyleEnum.Transparent);
            _cvt.Add(LineStyle.DashLine, BorderStyleEnum.Dash);
            _cvt.Add(LineStyle.DotLine, BorderStyleEnum.Dot);
            _cvt.Add(LineStyle.NoLine, BorderStyleEnum.Transparent);
            _cvt.Add(LineStyle.DoubleLine, BorderStyleEnum.Solid);

            // Same name matching for engine paper sizes, with a fixed 5-character prefix dropped.
            // Sizes with no PaperKind of the same name get no entry, and Import and InitialLayout
            // then fall back to Letter.
            foreach (CrystalDecisions.Shared.PaperSize value in Enum.GetValues(typeof(CrystalDecisions.Shared.PaperSize)))
            {
                foreach (PaperKind pk in Enum.GetValues(typeof(PaperKind)))
                {
                    string knd = pk.ToString();
                    string val = value.ToString().Substring(5);
                    if (knd == val)
                    {
                        _cvt.Add(value, pk);
                        break;
                    }
                }
            }

            // String keys are Crystal special field names. GetExpression returns the mapped C1
            // expression only when the whole trimmed expression equals the key. PrintDate and
            // PrintTime both become Now(), so the field format decides what part is shown.
            _cvt.Add("ReportTitle", "Report.ReportName");
            _cvt.Add("PrintDate", "Now()");
            _cvt.Add("PrintTime", "Now()");
            _cvt.Add("PageNumber", "[Page]");
            _cvt.Add("PageCount", "[Pages]");

            // Maps Crystal summary function names to C1 aggregate names for GetExpression. No key
            // is a prefix of another, so GetExpression's StartsWith test over the unordered
            // Hashtable keys cannot choose the wrong one. PercentOfSum becomes a plain Sum; the
            // division by the grand total is added later through _percentOfSumFields.
            _cvtAgg = new Hashtable();
            _cvtAgg.Add("Sum", "Sum");
            _cvtAgg.Add("Count", "Count");
            _cvtAgg.Add("Average", "Avg");
            _cvtAgg.Add("Minimum", "Min");
            _cvtAgg.Add("Maximum", "Max");
            _cvtAgg.Add("PopVariance", "VarP");
            _cvtAgg.Add("SampleVariance", "Var");
            _cvtAgg.Add("PopStandardDeviation", "StDevP");
            _cvtAgg.Add("SampleStandardDeviation", "StDev");
            _cvtAgg.Add("PercentOfSum", "Sum");
        }

        /// <summary>
        /// Loads the four RAS assemblies and caches true only if all of them load and ClientDoc
        /// reports at least MinSupportedRASVersion. It returns at once if a result is already
        /// cached.
        /// </summary>
        private static void VerifyRasInstalledAndSupported()
        {
            if (_isRASInstalledAndSupported.HasValue) return;

            // NOTE: we are not verifying RASDatabaseFieldDefinitionsModel
            Assembly asm1 = null;
            Assembly asm2 = null;
            Assembly asm3 = null;
            Assembly asm4 = null;
            // The outer try catches only BadImageFormatException, leaving the later assemblies
            // null so the result is false. Any other exception, such as FileNotFoundException from
            // the partial-name retry, propagates. When that happens inside the static constructor
            // it surfaces as TypeInitializationException, which DoImport turns into exit code 4.
            try
            {
                try
                {
                    // Full names are tried first. A missing exact identity makes Assembly.Load
                    // throw FileNotFoundException, an IOException, which sends control to the
                    // partial-name retry below. Assemblies loaded before the failure keep their
                    // values until reassigned.
                    asm1 = Assembly.Load(RASClientDocName);
                    asm2 = Assembly.Load(RASControllersName);
                    asm3 = Assembly.Load(RASDataDefModelName);
                    asm4 = Assembly.Load(RASReportDefModelName);
                }
                catch (IOException)
                {
                    // probable reason:
                    // http://forums.businessobjects.com/viewtopic.php?f=8&amp;t=128623&amp;p=290421#p290421

                    asm1 = Assembly.Load(RASClientDocPartialName);
                    asm2 = Assembly.Load(RASControllersPartialName);
                    asm3 = Assembly.Load(RASDataDefModelPartialName);
                    asm4 = Assembly.Load(RASReportDefModelPartialName);
                }
            }
            catch (BadImageFormatException)
            {
                // assembly was found but it's invalid
            }

            // All four assemblies must be present; the version test is skipped when any is null,
            // so asm1 is never dereferenced while null.
            bool isCorrect = asm1 != null && asm2 != null && asm3 != null && asm4 != null;
            bool areCompatibleVersions = isCorrect && asm1.GetName().Version >= MinSupportedRASVersion;

            _isRASInstalledAndSupported = isCorrect && areCompatibleVersions;
        }

        /// <summary>
        /// Lazy entry point used by the static constructor, Import and DoImport. The first read
        /// runs the assembly check and later reads return the cached value.
        /// </summary>
        internal static bool IsRASInstalledAndSupported
        {
            get
            {
                if (_isRASInstalledAndSupported.HasValue) return _isRASInstalledAndSupported.Value;
                VerifyRasInstalledAndSupported(); 
                return _isRASInstalledAndSupported.Value;
            }
        }

        /// <summary>
        /// Reads the cached path, triggering the one-time search on first use. It never returns
        /// null because FindXtremeSample always assigns its default first.
        /// </summary>
        private static string XtremeSamplePath
        {
            get
            {
                if (_xtremeSamplePath != null) return _xtremeSamplePath;
                FindXtremeSample();
                return _xtremeSamplePath;
            }
        }

        // find the xtreme sample DB
        private static void FindXtremeSample()
        {
            // Assigns a default path, then searches known install folders under Program Files. For
            // each folder that exists, every immediate subdirectory is checked for
            // Databases\xtreme.mdb and the first hit wins. Example: "C:\Program Files" plus
            // "\Microsoft Visual Studio 9.0\Crystal Reports\Samples" with a subfolder "En" gives
            // "C:\Program Files\Microsoft Visual Studio 9.0\Crystal
            // Reports\Samples\En\Databases\xtreme.mdb".
            string progs = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
            _xtremeSamplePath = "c:\\Program Files\\Microsoft Visual Studio .NET\\Crystal Reports\\Samples\\Database\\xtreme.mdb";
            List<string> paths = new List<string>(new string[] {
				"\\Microsoft Visual Studio 11.0\\Crystal Reports\\Samples",
				"\\Microsoft Visual Studio 10.0\\Crystal Reports\\Samples",
				"\\Microsoft Visual Studio 9.0\\Crystal Reports\\Samples",
				"\\Microsoft Visual Studio 8\\Crystal Reports\\Samples",
				"\\Business Objects\\Common\\3.5\\Samples",
				"\\Business Objects\\Crystal Reports 11\\Samples",
				"\\Crystal Decisions\\Crystal Reports 10\\Samples",
				"\\Crystal Decisions\\Crystal Reports 9\\Samples"});
            string fullPath;
            // Candidate folders are scanned in list order, so an earlier entry wins whenever more
            // than one install contains the sample.
            for (int i = 0; i < paths.Count; i++)
            {
                if (Directory.Exists(progs + paths[i]))
                {
                    foreach (string dir in Directory.GetDirectories(progs + paths[i]))
                    {
                        fullPath = dir + "\\Databases\\xtreme.mdb";
                        if (File.Exists(fullPath))
                        {
                            _xtremeSamplePath = fullPath;
                            return;
                        }
                    }
                }
            }
            // Final check of one fixed location directly under Program Files. If it is missing
            // too, the default assigned at the top remains.
            fullPath = progs + "\\Microsoft Visual Studio .NET\\Crystal Reports\\Samples\\Databases\\xtreme.mdb";
            if (File.Exists(fullPath))
            {
                _xtremeSamplePath = fullPath;
            }
            return;
        }

        // checks whether two connection descriptions are equal
        // note: password is ignored
        private bool IsConnectionsEqual(ConnectionInfo ci1, ConnectionInfo ci2)
        {
            // Compares database and server names case-insensitively and ignores user and password,
            // so tables that differ only in credentials count as one source. Two null names
            // compare equal; a null and an empty string do not.
            return
                string.Compare(ci1.DatabaseName, ci2.DatabaseName, true) == 0
                && string.Compare(ci1.ServerName, ci2.ServerName, true) == 0;
        }

        // converts the Crystal connection descriptor to a C1Report DB connection
        private void ImportConnectionInfo(ConnectionInfo ci, C1Report c1r)
        {
            // Any server name containing "xtreme" in any case is redirected to the local sample
            // database. The sample path ends in .mdb, so it always takes the Jet branch below.
            string server = ci.ServerName;
            if (server.ToLower().IndexOf("xtreme") > -1)
            {
                server = XtremeSamplePath;
            }
            // A server ending in .mdb is treated as an Access file path and becomes the Jet Data
            // Source. Example: "C:\data\xtreme.mdb" gives "Provider=Microsoft.Jet.OLEDB.4.0;Data
            // Source=C:\data\xtreme.mdb".
            if (server.ToLower().EndsWith(".mdb"))
            {
                c1r.DataSource.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + server;
            }
            else if (!String.IsNullOrEmpty(server) && !String.IsNullOrEmpty(ci.DatabaseName))
            {
                // Example: server SRV, database Sales, user rpt and password set gives
                // "Provider=SQLOLEDB.1;Data Source=SRV;Initial Catalog=Sales;Persist Security
                // Info=True;User ID=rpt;Password=...;". With no user ID it ends with "Integrated
                // Security=SSPI;" instead. An empty password adds no Password part.
                string s = string.Format(
                    "Provider=SQLOLEDB.1;Data Source={0};Initial Catalog={1};",
                    server, ci.DatabaseName);
                if (!string.IsNullOrEmpty(ci.UserID))
                {
                    s += string.Format("Persist Security Info=True;User ID={0};", ci.UserID);
                    if (!String.IsNullOrEmpty(ci.Password)) { s += string.Format("Password={0};", ci.Password); }
                }
                else
                {
                    s += "Integrated Security=SSPI;";
                }
                c1r.DataSource.ConnectionString = s;
            }
            else
            {
                // With no usable server or database name the connection string is left as it was
                // and only a warning is recorded.
                AddWarningWhenImportDataSource(string.Format("Report uses unsupported data source.\r\nServer=[{0}]\r\nDatabaseName=[{1}]", server, ci.DatabaseName));
            }
        }

        /// <summary>
        /// A null or empty text falls back to the generic message. Every warning, including the
        /// unsupported-server one from ImportConnectionInfo, is wrapped in the same multi-table
        /// introduction and a reminder to set DataSource.RecordSource by hand.
        /// </summary>
        private void AddWarningWhenImportDataSource(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                text = "Report's data source cannot be imported automatically because it has complex data structure which currently is unsupported.";
            }
            _messages.Add(ImportMessageType.Warning, string.Format("This report uses a multi-table data source.\r\n{0}\r\nAfter importing it, remember to set the DataSource.RecordSource property to the appropriate SQL statement.", text));
        }

        /// <summary>
        /// Builds the connection string and record-source SQL for the engine path. If the tables do
        /// not all share the first table's connection, only the connection is set and a warning is
        /// added. One table gives select *. Several tables without links give a comma list. Several
        /// linked tables give a join tree built by GenerateLinkTable. Any structure it cannot
        /// express stops with a warning and leaves RecordSource unset.
        /// </summary>
        private void ImportDataSource(ReportDocument rpt, C1Report c1r)
        {
            // With no tables nothing is set, and _isFieldWithTablePrefix keeps whatever value an
            // earlier report's import left in it.
            if (rpt.Database.Tables.Count <= 0)
            {
                return;
            }
            // Every table location starts as unlinked; links flip entries to true, and tables
            // still false at the end join the FROM list by comma. The indexer assignment means
            // duplicate locations collapse to one entry rather than throwing.
            Dictionary<string, bool> tableWasLinked = new Dictionary<string, bool>();
            ConnectionInfo preConnectionInfo = rpt.Database.Tables[0].LogOnInfo.ConnectionInfo;
            tableWasLinked[rpt.Database.Tables[0].Location] = false;
            for (int i = 1; i < rpt.Database.Tables.Count; i++)
            {
                Table currTable = rpt.Database.Tables[i];
                ConnectionInfo currConnectionInfo = currTable.LogOnInfo.ConnectionInfo;
                tableWasLinked[currTable.Location] = false;
                // Each table is compared with table 0 only, so the first mismatch stops the import
                // with table 0's connection applied.
                if (!IsConnectionsEqual(preConnectionInfo, currConnectionInfo))
                {
                    ImportConnectionInfo(preConnectionInfo, c1r);
                    AddWarningWhenImportDataSource("Report's data source cannot be imported automatically because tables reference different data sources.");
                    return;
                }
            }
            ImportConnectionInfo(preConnectionInfo, c1r);
            // The ORDER BY text is computed once and appended to whichever SELECT form is chosen
            // below; it is empty when no database-field sorts exist.
            string orderByClauses = GenerateOrderBy(rpt.DataDefinition.SortFields);
            if (rpt.Database.Tables.Count == 1)
            {
                _isFieldWithTablePrefix = false;
                // Example: table Customer with a descending sort on {Customer.Name} gives "select
                // * from [Customer]\r\norder by [Customer].[Name] desc".
                c1r.DataSource.RecordSource = "select * from [" + rpt.Database.Tables[0].Location + "]" + orderByClauses;
                return;
            }
            // From here on, every column is selected as Table_Field, so FixFieldRef must produce
            // [Table_Field] names to match.
            _isFieldWithTablePrefix = true;
            StringBuilder selectFields = new StringBuilder();
            StringBuilder fromTables = new StringBuilder();
            // With no links the tables are listed comma-separated, which in SQL is a cross join of
            // all tables that have fields.
            if (rpt.Database.Links.Count <= 0)
            {
                // The report that has mulitple tables, but each `ReportDocument.Database.Table.LogOnInfo.ConnectionInfo.QEDatabaseName`
                // is null on Visual Studio 2012. That cause the report cannot be imported.
                foreach (Table table in rpt.Database.Tables)
                {
                    // Tables without fields are left out of both the select list and the FROM
                    // list.
                    if (table.Fields.Count > 0)
                    {
                        fromTables.Append(string.Format("[{0}], ", table.Location));
                        foreach (FieldDefinition field in table.Fields)
                        {
                            // Example: field ID of table Orders becomes "[Orders].[ID] as
                            // [Orders_ID], ". The trailing comma and space are removed after the
                            // loop.
                            selectFields.Append(string.Format("[{0}].[{1}] as [{2}_{3}], ", table.Location, field.Name, table.Location, field.Name));
                        }
                    }
                }
                if (selectFields.Length <= 0 || fromTables.Length <= 0)
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }
                // Each builder ends with ", "; removing the last two characters drops the final
                // separator.
                selectFields.Remove(selectFields.Length - 2, 2);
                fromTables.Remove(fromTables.Length - 2, 2);
                c1r.DataSource.RecordSource = string.Format("select {0}\r\nfrom {1}{2}", selectFields.ToString(), fromTables.ToString(), orderByClauses);
                return;
            }
            foreach (Table table in rpt.Database.Tables)
            {
                foreach (FieldDefinition field in table.Fields)
                {
                    selectFields.Append(string.Format("[{0}].[{1}] as [{2}_{3}], ", table.Location, field.Name, table.Location, field.Name));
                }
            }
            if (selectFields.Length <= 0)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }
            // Join assembly. Each dictionary is one connected group of linked tables, mapping
            // every table name in the group to the one shared StringBuilder holding that group's
            // join text. For each link, the groups holding its source and destination are found.
            // If only one side is known, that group's join is extended. If neither is known, a new
            // group starts. If they are in different groups, the two are merged. If both are in
            // the same group, the link closes a cycle and the import stops with a warning.
            List<Dictionary<string, StringBuilder>> linkedTables = new List<Dictionary<string, StringBuilder>>();
            for (int i = 0; i < rpt.Database.Links.Count; i++)
            {
                TableLink link = rpt.Database.Links[i];
                // A link must pair the same positive number of source and destination fields;
                // otherwise the import gives up with a warning.
                if (link.DestinationFields.Count != link.SourceFields.Count || link.DestinationFields.Count <= 0)
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }
                string srcTableName = link.SourceTable.Location;
                tableWasLinked[srcTableName] = true;
                string dstTableName = link.DestinationTable.Location;
                tableWasLinked[dstTableName] = true;
                StringBuilder srcTable = null;
                StringBuilder dstTable = null;
                int matchSrcDictIdx = -1;
                int matchDstDictIdx = -1;
                // Scans all groups for both table names. TryGetValue resets its out value to null
                // on a miss, which is why it stops being called once a match index is recorded;
                // otherwise a later group would clear the builder already found.
                for (int j = 0; j < linkedTables.Count; j++)
                {
                    Dictionary<string, StringBuilder> linkedTable = linkedTables[j];
                    if (matchSrcDictIdx == -1 && linkedTable.TryGetValue(srcTableName, out srcTable))
                    {
                        matchSrcDictIdx = j;
                    }
                    if (matchDstDictIdx == -1 && linkedTable.TryGetValue(dstTableName, out dstTable))
                    {
                        matchDstDictIdx = j;
                    }
                }
                if (srcTable != null && dstTable == null)
                {
                    if (!GenerateLinkTable(srcTable, new StringBuilder("[" + dstTableName + "]"), link))
                    {
                        return;
                    }
                    // The destination was in no group, so Add cannot hit a duplicate key. It now
                    // shares the source group's builder, which GenerateLinkTable has just
                    // extended.
                    linkedTables[matchSrcDictIdx].Add(dstTableName, srcTable);
                }
                else if (srcTable == null && dstTable != null)
                {
                    if (!GenerateLinkTable(new StringBuilder("[" + srcTableName + "]"), dstTable, link))
                    {
                        return;
                    }
                    linkedTables[matchDstDictIdx].Add(srcTableName, dstTable);
                }
                else if (srcTable == null && dstTable == null)
                {
                    // Example: an equal link from Orders.CustID to Customers.CustID starts a new
                    // group whose text becomes "([Orders] inner join [Customers] on
                    // [Orders].[CustID] = [Customers].[CustID])", shared by both names.
                    StringBuilder linkedTableNames = new StringBuilder("[" + srcTableName + "]");
                    if (!GenerateLinkTable(linkedTableNames, new StringBuilder("[" + dstTableName + "]"), link))
                    {
                        return;
                    }
                    Dictionary<string, StringBuilder> linkedTable = new Dictionary<string, StringBuilder>();
                    linkedTable.Add(srcTableName, linkedTableNames);
                    linkedTable.Add(dstTableName, linkedTableNames);
                    linkedTables.Add(linkedTable);
                }
                else if (srcTable != null && dstTable != null && srcTable != dstTable)
                {
                    if (!GenerateLinkTable(srcTable, dstTable, link))
                    {
                        return;
                    }
                    foreach (string key in linkedTables[matchDstDictIdx].Keys)
                    {
                        linkedTables[matchSrcDictIdx][key] = srcTable;
                    }
                    linkedTables.RemoveAt(matchDstDictIdx);
                }
                else
                {
                    // Reached when both tables already share one builder, meaning the link would
                    // form a cycle that nested joins cannot express.
                    AddWarningWhenImportDataSource(null);
                    return;
                }
            }
            // More than one group means the links form separate join trees that cannot be combined
            // into one FROM clause, so a warning is added instead.
            if (linkedTables.Count != 1)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }
            // Every key of the single remaining group maps to the same builder, so taking the
            // first value is enough.
            foreach (string key in linkedTables[0].Keys)
            {
                fromTables = linkedTables[0][key];
                break;
            }
            if (fromTables.Length <= 0)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }
            selectFields.Remove(selectFields.Length - 2, 2);
            // Strips the outer parentheses that the last GenerateLinkTable call wrapped around the
            // whole join. Example: "([A] inner join [B] on ...)" becomes "[A] inner join [B] on
            // ...".
            fromTables.Remove(0, 1);
            fromTables.Remove(fromTables.Length - 1, 1);
            // Tables that took part in no link are appended after the join, separated by commas,
            // so they are cross-joined with it.
            StringBuilder theOtherTables = new StringBuilder();
            foreach (string tableName in tableWasLinked.Keys)
            {
                if (!tableWasLinked[tableName])
                {
                    theOtherTables.Append(string.Format("[{0}], ", tableName));
                }
            }
            if (theOtherTables.Length > 0)
            {
                fromTables.Append(", ");
                fromTables.Append(theOtherTables.Remove(theOtherTables.Length - 2, 2));
            }
            // Example result: "select [A].[x] as [A_x], [B].[y] as [B_y]\r\nfrom [A] inner join
            // [B] on [A].[k] = [B].[k], [C]" followed by any ORDER BY text.
            c1r.DataSource.RecordSource = string.Format("select {0}\r\nfrom {1}{2}", selectFields.ToString(), fromTables.ToString(), orderByClauses);
        }

        /// <summary>
        /// Appends a join of right onto left in place and wraps the whole left text in parentheses.
        /// Because left is the shared builder of a join group, every table mapped to it sees the
        /// new text. An unsupported join type adds a warning and returns false before left is
        /// changed, and the caller then abandons the record source.
        /// </summary>
        private bool GenerateLinkTable(StringBuilder left, StringBuilder right, TableLink link)
        {
            LinkJoinType linkJoinType = link.JoinType;
            switch (linkJoinType)
            {
                case LinkJoinType.Equal:
                    {
                        left.Append(" inner join ");
                        break;
                    }
                case LinkJoinType.LeftOuter:
                    {
                        left.Append(" left outer join ");
                        break;
                    }
                case LinkJoinType.RightOuter:
                    {
                        left.Append(" right outer join ");
                        break;
                    }
                default:
                    {
                        AddWarningWhenImportDataSource(null);
                        return false;
                    }
            }
            left.Append(right);
            left.Append(" on ");
            // The first field pair opens the ON clause; each further pair is appended with "and",
            // pairing source and destination fields by position.
            left.Append(string.Format("[{0}].[{1}] = [{2}].[{3}]", link.SourceTable.Location, link.SourceFields[0].Name, link.DestinationTable.Location, link.DestinationFields[0].Name));
            for (int i = 1; i < link.DestinationFields.Count; i++)
            {
                left.Append(string.Format("and [{0}].[{1}] = [{2}].[{3}]", link.SourceTable.Location, link.SourceFields[i].Name, link.DestinationTable.Location, link.DestinationFields[i].Name));
            }
            // The parentheses make each join a nested unit, so a later join can use this whole
            // text as one operand.
            left.Insert(0, '(');
            left.Append(")");
            return true;
        }

        /// <summary>
        /// Builds an ORDER BY clause from sorts on database fields only; formula and other field
        /// kinds are skipped. Only DescendingOrder adds "desc", so TopN and BottomN sort ascending
        /// here. Example: Name descending, then ID gives "\r\norder by [Customer].[Name] desc,
        /// [Customer].[ID]".
        /// </summary>
        private static string GenerateOrderBy(SortFields sortFields)
        {
            StringBuilder orderByClauses = new StringBuilder();
            for (int i = 0; i < sortFields.Count; i++)
            {
                SortField sortField = sortFields[i];
                if (sortField.Field.Kind == FieldKind.DatabaseField)
                {
                    string orderByClause = GetOrderByFieldName(sortField.Field);
                    if (sortField.SortDirection == SortDirection.DescendingOrder)
                    {
                        orderByClauses.Append(string.Format("{0} desc, ", orderByClause));
                    }
                    else
                    {
                        orderByClauses.Append(string.Format("{0}, ", orderByClause));
                    }
                }
            }
            if (orderByClauses.Length > 0)
            {
                // The prefix is inserted and the trailing ", " removed only when at least one
                // clause exists, so an empty result is the empty string.
                orderByClauses.Insert(0, "\r\norder by ");
                orderByClauses.Remove(orderByClauses.Length - 2, 2);
            }
            return orderByClauses.ToString();
        }

        /// <summary>
        /// Turns a formula name such as "{Orders.Date}" into "[Orders].[Date]", using real table
        /// names, not the Table_Field aliases. A name without exactly one dot falls back to the raw
        /// field Name.
        /// </summary>
        private static string GetOrderByFieldName(FieldDefinition sortField)
        {
            string[] nameSpaces = sortField.FormulaName.TrimStart('{').TrimEnd('}').Split('.');
            if (nameSpaces.Length != 2)
            {
                return sortField.Name;
            }
            string tableName = nameSpaces[0];
            string fieldName = nameSpaces[1];

            return string.Format("[{0}].[{1}]", tableName, fieldName);
        }

        // ** the import utility

        // import a .rpt file to a C1Report
        private bool Import(ReportDocument rpt, C1Report c1r)
        {
            // Name order: the default file name, replaced by a non-empty title for the main
            // report. Subreports keep the default here and the caller renames them after import.
            c1r.ReportName = _defName;
            if (!rpt.IsSubreport)
            {
                string title = rpt.SummaryInfo.ReportTitle;
                if (title != null && title.Length > 0)
                {
                    c1r.ReportName = title;
                }
            }
            // The report joins _reports before its sections are imported, so a main report always
            // comes before the subreports found in its areas.
            _reports.Add(c1r);

            // The data source must be imported before groups and fields, because their expressions
            // pass through FixFieldRef, which depends on the flag set here.
            ImportDataSource(rpt, c1r);

            // Only the main report gets page layout; subreports keep C1Report's default layout.
            if (!rpt.IsSubreport)
            {
                Layout c1l = c1r.Layout;
                c1l.Width = rpt.PrintOptions.PageContentWidth;
                if (_cvt.Contains(rpt.PrintOptions.PaperOrientation))
                {
                    c1l.Orientation = (OrientationEnum)_cvt[rpt.PrintOptions.PaperOrientation];
                }
                PageMargins margins = rpt.PrintOptions.PageMargins;
                c1l.MarginLeft = margins.leftMargin;
                c1l.MarginTop = margins.topMargin;
                c1l.MarginRight = margins.rightMargin;
                c1l.MarginBottom = margins.bottomMargin;
                // Paper sizes missing from the name-matched table fall back to Letter.
                c1l.PaperSize = _cvt.Contains(rpt.PrintOptions.PaperSize) ? (PaperKind)_cvt[rpt.PrintOptions.PaperSize] : PaperKind.Letter;
            }

            DataDefinition data = rpt.DataDefinition;

            // import grouping structure
            foreach (Group rptGroup in data.Groups)
            {
                // Each Crystal group becomes a C1 group named "<field> Group" whose expression
                // comes from GetExpression. Its sort is taken from the first sort field with the
                // same field name and a mapped direction, otherwise NoSort.
                FieldDefinition f = rptGroup.ConditionField;
                string exprGroup = GetExpression(data, f.FormulaName);
                SortEnum sort = SortEnum.NoSort;
                foreach (SortField sortField in data.SortFields)
                {
                    if (sortField.Field.Name == f.Name && _cvt.Contains(sortField.SortDirection))
                    {
                        sort = (SortEnum)_cvt[sortField.SortDirection];
                        break;
                    }
                }
                c1r.Groups.Add(rptGroup.ConditionField.Name + " Group", exprGroup, sort);
            }

            // look for our section in the Crystal's Sections collection
            int nGh = 5, nGf = 4 + 2 * c1r.Groups.Count;
            // Group sections are numbered in pairs starting at 5, as in the RAS path: headers get
            // 5, 7, 9 in the order met, and footers start from the innermost group's footer and
            // count down. Example with two groups: headers become 5 and 7, and footers 8 then 6.
            // Other area kinds use the fixed _cvt mapping.
            foreach (Area a in rpt.ReportDefinition.Areas)
            {
                SectionTypeEnum type = (SectionTypeEnum)_cvt[a.Kind];
                switch (a.Kind)
                {
                    case AreaSectionKind.GroupHeader:
                        {
                            type = (SectionTypeEnum)nGh;
                            nGh += 2;
                            break;
                        }
                    case AreaSectionKind.GroupFooter:
                        {
                            type = (SectionTypeEnum)nGf;
                            nGf -= 2;
                            break;
                        }
                }
                // A Crystal area and its sub-sections all map onto a single C1 section of the
                // computed type.
                Section s = c1r.Sections[type];
                s.Name = a.Kind.ToString();
                AreaFormat ast = a.AreaFormat;
                // With exactly one sub-section, its keep-together and suppress flags combine with
                // the area's flags. With several, only the area's flags are used.
                if (a.Sections.Count == 1)
                {
                    // take KeepTogether from section if area is empty
                    s.KeepTogether = ast.EnableKeepTogether || a.Sections[0].SectionFormat.EnableKeepTogether;
                    s.Visible = !ast.EnableSuppress && !a.Sections[0].SectionFormat.EnableSuppress; 
                }
                else
                {
                    s.KeepTogether = ast.EnableKeepTogether;
                    s.Visible = !ast.EnableSuppress;
                }
                s.Repeat = true;    // FCR doesn't seem to have this flag (or does it?)
                // Both flags give a break before and after. A lone "after" is ignored in the
                // report footer and a lone "before" is ignored in the report header.
                if (ast.EnableNewPageAfter && ast.EnableNewPageBefore)
                {
                    s.ForcePageBreak = ForcePageBreakEnum.Before | ForcePageBreakEnum.After;
                }
                else if (ast.EnableNewPageAfter && s.Type != SectionTypeEnum.Footer)
                {
                    s.ForcePageBreak = ForcePageBreakEnum.After;
                }
                else if (ast.EnableNewPageBefore && s.Type != SectionTypeEnum.Header)
                {
                    s.ForcePageBreak = ForcePageBreakEnum.Before;
                }
                // x is the total height of earlier sub-sections, so they stack inside one C1
                // section. Example: sections 200 and 300 high give a section height of 500, and
                // objects of the second are moved down 200.
                int x = 0;
                foreach (CrystalDecisions.CrystalReports.Engine.Section ss in a.Sections)
                {
                    s.Height = ss.Height + x;
                    SectionFormat ssst = ss.SectionFormat;
                    // White backgrounds are skipped so the C1 section keeps its default colour;
                    // with several sub-sections the last non-white one wins.
                    if (ssst.BackgroundColor.ToArgb() != Color.White.ToArgb())
                    {
                        s.BackColor = ssst.BackgroundColor;
                    }
                    foreach (ReportObject i in ss.ReportObjects)
                    {
                        Rectangle r = new Rectangle(i.Left, i.Top + x, i.Width, i.Height);
                        Field f = s.Fields.Add(i.Name, null, r);
                        ImportField(data, i, s, f);
                    }
                    x += ss.Height;
                }
                // Percent-of-sum fields are resolved in the report footer. For each distinct
                // expression, a calculated field holding that expression is added there, and each
                // percent field's text becomes "expr/GrandTotalField_x.Value" with Percent format.
                // Example: "Sum([Amount])" becomes "Sum([Amount])/GrandTotalField_<guid>.Value".
                // This only happens when the report has a ReportFooter area.
                if (a.Kind == AreaSectionKind.ReportFooter && _percentOfSumFields.Count > 0)
                {
                    foreach (string key in _percentOfSumFields.Keys)
                    {
                        // Hyphens in the GUID are replaced with underscores so the generated field
                        // name can be written inside an expression.
                        string newFieldSuffix = Guid.NewGuid().ToString().Replace('-', '_');
                        Field crystalGrandTotalField = s.Fields.Add("GrandTotalField_" + newFieldSuffix, null, Rectangle.Empty);
                        crystalGrandTotalField.Text = key;
                        crystalGrandTotalField.Calculated = true;
                        foreach (Field fld in _percentOfSumFields[key])
                        {
                            fld.Text = fld.Text + "/" + crystalGrandTotalField.Name + ".Value";
                            fld.Format = "Percent";
                        }
                    }
                }
            }

            return true;
        }

        // conveter a Crystal field to a C1Report field
        private void ImportField(DataDefinition doc, ReportObject ro, Section c1s, Field c1f)
        {
            // Applies the settings common to every object, then the border fields, then branches
            // on the object type; each branch returns. Objects of any other type become a labelled
            // light-blue placeholder.
            ObjectFormat of = ro.ObjectFormat;
            c1f.CanGrow = of.EnableCanGrow;
            c1f.Visible = !of.EnableSuppress;
            c1f.KeepTogether = ro.ObjectFormat.EnableKeepTogether;
            if (_cvt.Contains(of.HorizontalAlignment))
            {
                c1f.Align = (FieldAlignEnum)_cvt[of.HorizontalAlignment];
            }
            ImportFieldBorder(doc, ro, c1s, c1f);

            // FieldObject
            if (ro as FieldObject is FieldObject)
            {
                FieldObject rofld = (FieldObject)ro;
                c1f.Font = (FontHolder)rofld.Font;
                c1f.ForeColor = rofld.Color;
                c1f.Text = GetExpression(doc, rofld.DataSource.FormulaName);
                c1f.Calculated = true;
                if (rofld.FieldFormat.CommonFormat.EnableSuppressIfDuplicated)
                {
                    c1f.HideDuplicates = true;
                }

                // Running totals are marked per group when their definition names a group,
                // otherwise report-wide. The summary function is not carried over, because
                // GetExpression reduces a {#...} name to the field it summarizes.
                if (rofld.DataSource.Kind == FieldKind.RunningTotalField)
                {
                    RunningTotalFieldDefinition rtotal = (RunningTotalFieldDefinition)doc.RunningTotalFields[rofld.DataSource.Name];
                    c1f.RunningSum = rtotal.Group != null ? RunningSumEnum.Group : RunningSumEnum.Report;
                }

                // Date, time and date-time fields get .NET format strings. The listed non-numeric
                // types keep no format. Every other value type is treated as numeric, and an
                // exception while reading its numeric format is swallowed, leaving Format unset.
                switch (rofld.DataSource.ValueType)
                {
                    case FieldValueType.DateTimeField:
                        {
                            DateTimeFieldFormat df = rofld.FieldFormat.DateTimeFormat;
                            c1f.Format = GetDateTimeFormatString(df);
                            break;
                        }
                    case FieldValueType.DateField:
                        {
                            DateFieldFormat df = rofld.FieldFormat.DateFormat;
                            c1f.Format = GetDateFormatString(df);
                            break;
                        }
                    case FieldValueType.TimeField:
                        {
                            TimeFieldFormat df = rofld.FieldFormat.TimeFormat;
                            c1f.Format = GetTimeFormatString(df);
                            break;
                        }
                    case FieldValueType.BooleanField:
                    case FieldValueType.StringField:
                    case FieldValueType.PersistentMemoField:
                    case FieldValueType.BlobField:
                    case FieldValueType.ChartField:
                    case FieldValueType.SameAsInputField:
                    case FieldValueType.UnknownField:
                        {
                            break;
                        }
                    default:
                        {
                            try
                            {
                                NumericFieldFormat f = rofld.FieldFormat.NumericFormat;
                                // encodes a number if inside { }
                                c1f.Format = GetNumericFormatString(f);
                            }
                            catch
                            {
                                Console.WriteLine("not currency...");
                            }
                            break;
                        }
                }

                // Fields whose formula name starts with PercentOfSum are grouped by their
                // converted text, so fields showing the same aggregate share one grand-total field
                // when the report footer is imported.
                if (rofld.DataSource.FormulaName.StartsWith("PercentOfSum"))
                {
                    List<Field> lst;
                    if (_percentOfSumFields.TryGetValue(c1f.Text, out lst))
                    {
                        lst.Add(c1f);
                    }
                    else
                    {
                        _percentOfSumFields.Add(c1f.Text, new List<Field> { c1f });
                    }
                }

                return;
            }

            // TextObject
            if (ro as TextObject is TextObject)
            {
                // Text objects keep their literal text and are not marked Calculated.
                TextObject rotext = (TextObject)ro;
                c1f.Font = (FontHolder)rotext.Font;
                c1f.ForeColor = rotext.Color;
                c1f.Text = rotext.Text;
                return;
            }

            // Line
            if (ro as LineObject is LineObject)
            {
                LineObject roline = (LineObject)ro;
                c1f.BorderColor = roline.LineColor;
                // Lines use their thickness as LineWidth and a forward-slanted line shape.
                // Unmapped line styles fall back to Solid.
                c1f.LineWidth = roline.LineThickness;
                c1f.Shape = new LineShape(LineSlantEnum.Forward);
                c1f.BorderStyle = _cvt.Contains(roline.LineStyle) ? (BorderStyleEnum)_cvt[roline.LineStyle] : BorderStyleEnum.Solid;
                // A zero-height line is moved down by its own width.
                if (c1f.Height == 0)
                {
                    c1f.Top += c1f.LineWidth;
                }
                return;
            }

            // Box
            if (ro as BoxObject is BoxObject)
            {
                // Boxes get a non-white fill as background and a rectangle shape. Extend-to-bottom
                // maps to a bottom anchor.
                BoxObject robox = (BoxObject)ro;
                if (robox.FillColor.ToArgb() != Color.White.ToArgb())
                {
                    c1f.BackColor = robox.FillColor;
                }
                // Any exception while copying the box settings is swallowed, so properties after
                // the failing one keep their defaults.
                try
                {
                    if (robox.EnableExtendToBottomOfSection) c1f.Anchor = AnchorEnum.Bottom;
                    c1f.BorderColor = robox.LineColor;
                    c1f.LineWidth = robox.LineThickness;
                    c1f.Shape = new LineShape(LineSlantEnum.NoSlant);
                    c1f.BorderStyle = _cvt.Contains(robox.LineStyle) ? (BorderStyleEnum)_cvt[robox.LineStyle] : BorderStyleEnum.Solid;
                }
                catch { }
                return;
            }

            // Subreport
            if (ro as SubreportObject is SubreportObject)
            {
                // The subreport is opened and imported into a new C1Report, which Import adds to
                // _reports, and then renamed to the subreport name without extension. On-demand
                // subreports become blue underlined text with no Subreport attached; others are
                // embedded and linked through the record selection formula.
                SubreportObject rosub = (SubreportObject)ro;
                string name = rosub.SubreportName;
                ReportDocument subdoc = rosub.OpenSubreport(name);
                C1Report sub = new C1Report();
                // At this point the subreport import has also reset _isFieldWithTablePrefix, so
                // the link expression below is rewritten with the subreport's own setting.
                Dictionary<string, List<Field>> percentOfSumFields = _percentOfSumFields; // each report keeps its own
                _percentOfSumFields = new Dictionary<string, List<Field>>();
                Import(subdoc, sub);
                _percentOfSumFields = percentOfSumFields;
                sub.ReportName = Path.GetFileNameWithoutExtension(name);
                if (rosub.EnableOnDemand)
                {
                    c1f.Text = subdoc.Name;
                    c1f.ForeColor = System.Drawing.Color.Blue;
                    c1f.Font.Underline = true;
                }
                else
                {
                    // The selection formula becomes a C1 link expression: a quote is placed in
                    // front and " = " is replaced so the right side is joined by &. Example with
                    // no table prefix: "{Orders.CustID} = {Customers.CustID}" becomes "[CustID] =
                    // [CustID]" and then "\"[CustID] = \" & [CustID]".
                    string expr = FixFieldRef(subdoc.RecordSelectionFormula);
                    expr = "\"" + expr.Replace(" = ", " = \" & ");
                    // Only one link is expressed, so subreports with more than one parameter field
                    // get a warning naming this field.
                    if (subdoc.DataDefinition.ParameterFields.Count > 1)
                    {
                        string warningMessage = String.Format("This report contains subreport with multiple links.\r\nThe import utility currently handles a single link. After importing, remember to set the Text property of the subreport field '{0}' to the appropriate linking expression.", c1f.Name);
                        _messages.Add(ImportMessageType.Warning, warningMessage);
                    }
                    c1f.Text = expr;
                    c1f.Subreport = sub;
                }
                return;
            }

            // handle all other fields
            Console.WriteLine(ro.Kind);
            // Placeholder text names the object kind and name; the coloured box and border make
            // unconverted objects easy to spot in the designer.
            c1f.Text = "Untranslated " + ro.Kind + ": " + ro.Name;
            c1f.BackColor = System.Drawing.Color.LightBlue;
            c1f.BorderStyle = BorderStyleEnum.Solid;
            c1f.BorderColor = System.Drawing.Color.Black;
        }

        /// <summary>
        /// Builds a .NET time format from hour, minute and second tokens. The hour token is
        /// lower-case for 12-hour clocks and upper-case for 24-hour clocks. Each enabled part is
        /// followed by its separator, and the last character is removed when the next part is off,
        /// which assumes one-character separators. Example: 12-hour, hh, mm, no seconds, ":"
        /// separators, AM/PM after gives "hh:mm:" → "hh:mm" → "hh:mmtt".
        /// </summary>
        static string GetTimeFormatString(TimeFieldFormat timeFmt)
        {
            string timeFmtStr = string.Empty;

            string hourFmtStr = string.Empty;
            string minFmtStr = string.Empty;
            string secFmtStr = string.Empty;
            switch (timeFmt.HourFormat)
            {
                case HourFormat.NumericHour:
                    hourFmtStr = "hh";
                    break;
                case HourFormat.NumericHourNoLeadingZero:
                    hourFmtStr = "h";
                    break;
            }

            switch (timeFmt.MinuteFormat)
            {
                case MinuteFormat.NumericMinute:
                    minFmtStr = "mm";
                    break;
                case MinuteFormat.NumericMinuteNoLeadingZero:
                    minFmtStr = "m";
                    break;
            }

            switch (timeFmt.SecondFormat)
            {
                case SecondFormat.NumericSecond:
                    secFmtStr = "ss";
                    break;
                case SecondFormat.NumericSecondNoLeadingZero:
                    secFmtStr = "s";
                    break;
            }
            // Case is applied before assembly: "hh" stays "hh" for a 12-hour base and becomes "HH"
            // for a 24-hour base. An empty token stays empty.
            hourFmtStr = (timeFmt.TimeBase == TimeBase.TwelveHour) ? hourFmtStr.ToLower() : hourFmtStr.ToUpper();

            bool hourEnabled = timeFmt.HourFormat != HourFormat.NoHour;
            bool minuteEnabled = timeFmt.MinuteFormat != MinuteFormat.NoMinute;
            bool secondEnabled = timeFmt.SecondFormat != SecondFormat.NoSecond;

            // With hours on and minutes off, the hour-minute separator is placed before the
            // seconds. Example: "h" + ":" + "ss" gives "h:ss".
            if (hourEnabled)
            {
                timeFmtStr = timeFmtStr + hourFmtStr + timeFmt.HourMinuteSeparator;
                if (minuteEnabled)
                {
                    timeFmtStr = timeFmtStr + minFmtStr + timeFmt.MinuteSecondSeparator;
                    if (secondEnabled)
                    {
                        timeFmtStr += secFmtStr;
                    }
                    else
                    {
                        // Minutes on and seconds off: this removes the trailing minute-second
                        // separator that was just appended.
                        timeFmtStr = timeFmtStr.Remove(timeFmtStr.Length - 1);
                    }
                }
                else
                {
                    if (secondEnabled)
                    {
                        timeFmtStr += secFmtStr;
                    }
                    else
                    {
                        timeFmtStr = timeFmtStr.Remove(timeFmtStr.Length - 1);
                    }
                }
            }
            else if (minuteEnabled)
            {
                timeFmtStr = timeFmtStr + minFmtStr + timeFmt.MinuteSecondSeparator;
                if (secondEnabled)
                {
                    timeFmtStr += secFmtStr;
                }
                else
                {
                    timeFmtStr = timeFmtStr.Remove(timeFmtStr.Length - 1);
                }
            }
            else if (secondEnabled)
            {
                timeFmtStr += secFmtStr;
            }

            // The AM/PM designator is added with no space, after or before the time depending on
            // AMPMFormat.
            if (timeFmt.TimeBase == TimeBase.TwelveHour)
            {
                timeFmtStr = (timeFmt.AMPMFormat == AMPMFormat.AMPMAfter) ? (timeFmtStr + "tt") : ("tt" + timeFmtStr);
            }
            return timeFmtStr;
        }

        /// <summary>
        /// Engine date format: the parts are always in month, day, year order with "/" between
        /// those present. Example: leading-zero month, leading-zero day, long year gives
        /// "MM/dd/yyyy"; month and year only gives "MM/yyyy".
        /// </summary>
        static string GetDateFormatString(DateFieldFormat dateFmt)
        {
            string monthFmtStr = string.Empty, dayFmtStr = string.Empty, yearFmtStr = string.Empty;
            switch (dateFmt.MonthFormat)
            {
                case MonthFormat.NumericMonth:
                    monthFmtStr = "M";
                    break;
                case MonthFormat.LeadingZeroNumericMonth:
                    monthFmtStr = "MM";
                    break;
                case MonthFormat.ShortMonth:
                    monthFmtStr = "MMM";
                    break;
                case MonthFormat.LongMonth:
                    monthFmtStr = "MMMM";
                    break;
            }
            switch (dateFmt.DayFormat)
            {
                case DayFormat.NumericDay:
                    dayFmtStr = "d";
                    break;
                case DayFormat.LeadingZeroNumericDay:
                    dayFmtStr = "dd";
                    break;
            }
            switch (dateFmt.YearFormat)
            {
                case YearFormat.ShortYear:
                    yearFmtStr = "yy";
                    break;
                case YearFormat.LongYear:
                    yearFmtStr = "yyyy";
                    break;
            }
            // Day order, separators and day of week from the engine format are not read here; the
            // RAS version handles them.
            return CombineThreePartOfDate("/", "/", monthFmtStr, dayFmtStr, yearFmtStr);
        }

        /// <summary>
        /// Date part, the date-time separator, one space, then the time part. Example:
        /// "MM/dd/yyyy", "," and "hh:mmtt" give "MM/dd/yyyy, hh:mmtt".
        /// </summary>
        static string GetDateTimeFormatString(DateTimeFieldFormat dateTimeFmt)
        {
            return string.Format
                (
                    "{0}{1} {2}",
                    GetDateFormatString(dateTimeFmt.DateFormat),
                    dateTimeFmt.DateTimeSeparator,
                    GetTimeFormatString(dateTimeFmt.TimeFormat)
                 );
        }

        /// <summary>
        /// Any currency symbol gives the .NET standard currency format with the decimal count, for
        /// example "C2". Otherwise a two-section custom pattern is built: positive, then negative.
        /// </summary>
        static string GetNumericFormatString(NumericFieldFormat nfmt)
        {
            if (nfmt.CurrencySymbolFormat != CurrencySymbolFormat.NoSymbol)
            {
                // With a currency symbol, leading zeros and the negative style are not applied.
                return "C" + nfmt.DecimalPlaces.ToString();
            }

            string fmt = string.Empty;
            // "#,##0" always shows a digit before the decimal point; "#,###" shows nothing for a
            // zero integer part.
            if (nfmt.EnableUseLeadingZero)
                fmt = "#,##0";
            else
                fmt = "#,###";

            if (nfmt.DecimalPlaces > 0)
                fmt = fmt + "." + new string('0', (int)nfmt.DecimalPlaces);

            string neg = string.Empty;
            // Example: leading zero, 2 decimals, Bracketed gives "#,##0.00;(#,##0.00)".
            // NotNegative repeats the positive pattern, so negatives show without a sign. An
            // unlisted style leaves an empty negative section.
            switch (nfmt.NegativeFormat)
            {
                case NegativeFormat.Bracketed:
                    neg = "(" + fmt + ")";
                    break;
                case NegativeFormat.LeadingMinus:
                    neg = "-" + fmt;
                    break;
                case NegativeFormat.NotNegative:
                    neg = fmt;
                    break;
                case NegativeFormat.TrailingMinus:
                    neg = fmt + "-";
                    break;
            }

            return string.Format("{0};{1}", fmt, neg);
        }

        // converts a Crystal field border to a set c1f's properties
        private void ImportFieldBorder(DataDefinition doc, ReportObject ro, Section c1s, Field c1f)
        {
            // Lines are skipped because their border is their own shape. For other objects, a
            // non-white background is copied. When all four sides are drawn, the field's own solid
            // border is used. Otherwise each drawn side becomes a separate zero-thickness line
            // field along that edge. A drop shadow is a filled copy of the rectangle offset down
            // and right.
            if (!(ro as LineObject is LineObject))
            {
                Border b = ro.Border;
                if (b.BackgroundColor.ToArgb() != Color.White.ToArgb())
                {
                    c1f.BackColor = b.BackgroundColor;
                }
                // The per-side styles are collapsed: any drawn side counts, and the full border is
                // always solid whatever the individual styles are.
                bool normalBorders = false;
                if (GetLineWidth(b.LeftLineStyle) > 0
                    && GetLineWidth(b.TopLineStyle) > 0
                    && GetLineWidth(b.RightLineStyle) > 0
                    && GetLineWidth(b.BottomLineStyle) > 0)
                {
                    normalBorders = true;
                    c1f.BorderStyle = BorderStyleEnum.Solid;
                    c1f.BorderColor = b.BorderColor;
                }
                // CanGrow was copied from the Crystal object in ImportField just before this call,
                // so growing objects keep only the four-sided border case and lose partial borders
                // and the shadow.
                if (c1f.CanGrow || c1f.CanShrink) { return; } // we can't add a border field since its size is 1x1 pixel

                // create a special field to provide a border
                if (!normalBorders && GetLineWidth(b.TopLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "lt", null, c1f.Left, c1f.Top, c1f.Width, 0);
                    bf.Shape = new LineShape(LineSlantEnum.Forward);
                    bf.LineWidth = GetLineWidth(b.TopLineStyle);
                    bf.BorderColor = b.BorderColor;
                    bf.BorderStyle = BorderStyleEnum.Solid; // set the color
                    bf.SetZOrder(true);
                }
                if (!normalBorders && GetLineWidth(b.BottomLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "lb", null, c1f.Left, c1f.Top + c1f.Height, c1f.Width, 0);
                    FormatBorderField(bf, b, b.BottomLineStyle);
                }
                if (!normalBorders && GetLineWidth(b.LeftLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "ll", null, c1f.Left, c1f.Top, 0, c1f.Height);
                    FormatBorderField(bf, b, b.LeftLineStyle);
                }
                if (!normalBorders && GetLineWidth(b.RightLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "lr", null, c1f.Left + c1f.Width, c1f.Top, 0, c1f.Height);
                    FormatBorderField(bf, b, b.RightLineStyle);
                }
                // The shadow is drawn in the border colour and sent to the back so the original
                // field stays on top; 60 is in the same units as the field positions.
                if (b.HasDropShadow)
                {
                    Rectangle rc = new Rectangle((int)c1f.Left, (int)c1f.Top, (int)c1f.Width, (int)c1f.Height);
                    rc.Offset(60, 60);
                     Field bf = c1s.Fields.Add(c1f.Name + "sh", null, rc);
                    bf.BackColor = b.BorderColor; // use OUR z-order
                    bf.SetZOrder(false);
                }
            }
        }

        // creates an artificial field to be used with a border
        private void FormatBorderField(Field f, Border bdr, LineStyle ls)
        {
            // Turns a zero-width or zero-height helper field into a line along one edge of the
            // bordered field, using the side's thickness and the border colour, and brings it to
            // the front.
            f.Shape = new LineShape(LineSlantEnum.Forward);
            f.LineWidth = GetLineWidth(ls);
            f.BorderColor = bdr.BorderColor;
            f.BorderStyle = BorderStyleEnum.Solid; // set the color
            f.SetZOrder(true);
        }

        // converts a Crystal border style to a C1Report's line thickness
        int GetLineWidth(LineStyle ls)
        {
            // Thickness for each border side: 0 means not drawn, 30 for double lines, and 10 for
            // every other style, including dashed and dotted. ImportFieldBorder uses a result
            // above 0 to decide whether a side exists.
            switch (ls)
            {
                case LineStyle.NoLine: return 0;
                case LineStyle.DoubleLine: return 30;
                case LineStyle.BlankLine: return 0;
                default: return 10;
            }
        }

        // converts an expression from Crystal to C1Report form
        private string GetExpression(DataDefinition doc, string expr)
        {
            // Turns a Crystal field reference or formula into C1 expression text, dispatching on
            // the shape of the trimmed string. Group names and running totals recurse into the
            // field they refer to. Lookup failures return a "** failed to parse" marker instead of
            // throwing, so one bad field does not stop the import.
            expr = expr.Trim();
            // Example: "GroupName({Orders.Region})" is 26 characters. Substring(11, 13) drops the
            // 11-character "GroupName({" and the closing "})", leaving "Orders.Region", which is
            // used as the GroupNameFields key.
            if (expr.StartsWith("GroupName({"))
            {
                try
                {
                    expr = expr.Substring(11, expr.Length - 13);
                    GroupNameFieldDefinition f = doc.GroupNameFields[expr];
                    return GetExpression(doc, f.Group.ConditionField.FormulaName);
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{@") && expr.EndsWith("}"))
            {
                try
                {
                    // Formula fields: "{@Total}" becomes the key "Total". The formula's text is
                    // returned with only field references rewritten; the rest of the Crystal
                    // formula syntax is kept as written.
                    expr = expr.Substring(2, expr.Length - 3);
                    FormulaFieldDefinition f = doc.FormulaFields[expr];
                    return FixFieldRef(f.Text);
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{#") && expr.EndsWith("}"))
            {
                try
                {
                    // Running totals resolve to the field they summarize; the summary operation is
                    // dropped here.
                    expr = expr.Substring(2, expr.Length - 3);
                    RunningTotalFieldDefinition f = doc.RunningTotalFields[expr];
                    return GetExpression(doc, f.SummarizedField.FormulaName);
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{%") && expr.EndsWith("}"))
            {
                // crystal sql expressions
                return "Untranslated SQLExpressionField: " + expr;
            }
            else if (expr.StartsWith("{") && expr.EndsWith("}"))
            {
                // A plain braced field such as {Orders.Amount} becomes [Orders_Amount] or
                // [Amount], depending on the table-prefix flag.
                return FixFieldRef(expr);
            }
            else
            {
                // Special field names are matched exactly, for example PageNumber becomes [Page].
                if (_cvt.Contains(expr))
                {
                    return (string)_cvt[expr];
                }
                // Summary calls keep only their first argument. Example: "Sum ({Orders.Amount},
                // {Orders.Region})" → text after "(" → text before "," gives "{Orders.Amount}",
                // which is converted and wrapped as "Sum([Orders_Amount])". The grouping argument
                // is discarded.
                foreach (string key in _cvtAgg.Keys)
                {
                    if (expr.StartsWith(key))
                    {
                        // Each cut is skipped when its character is absent, so an argument with no
                        // comma is still cut at the closing parenthesis.
                        int i = expr.IndexOf('(');
                        if (i > -1) { expr = expr.Substring(i + 1); }
                        i = expr.IndexOf(',');
                        if (i > -1) { expr = expr.Substring(0, i); }
                        i = expr.IndexOf(')');
                        if (i > -1) { expr = expr.Substring(0, i); }
                        expr = GetExpression(doc, expr);
                        return string.Format("{0}({1})", _cvtAgg[key], expr);
                    }
                }
                return FixFieldRef(expr);
            }
        }

        string FixFieldRef(string expr)
        {
            if (_isFieldWithTablePrefix)
            {
                // Example: "{Orders.Amount}" becomes "[Orders_Amount]", matching the aliases built
                // by ImportDataSource. The table part may not contain a dot, and the field part
                // runs to the next closing brace. References with no dot, such as {@Total}, are
                // left unchanged.
                return Regex.Replace(expr, @"\{([^.]+)\.([^\}]+)\}", @"[$1_$2]");
            }
            else
            {
                // Single-table form: the table name is dropped, so "{Orders.Amount}" becomes
                // "[Amount]", matching the columns of select *.
                return Regex.Replace(expr, @"\{[^.]+\.([^\}]+)\}", @"[$1]");
            }
        }

        //---------------------------------------------------------------------------------//
        //                    RAS-20110919: Report Application Server support              //
        //---------------------------------------------------------------------------------//

        // convert a RAS Area Section Kind Enumeration
        public static AreaSectionKind ConvertRASAreaSectionKind(CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum eAreaSectionKind)
        {
            // WholeReport is handled separately; every other kind is looked up by its integer
            // value in _areaSectionKinds, which exists only when RAS is available.
            if (eAreaSectionKind == CrystalDecisions.ReportAppServer.ReportDefModel.CrAreaSectionKindEnum.crAreaSectionKindWholeReport)
            {
                return AreaSectionKind.WholeReport;
            }
            else
            {
                return _areaSectionKinds[(int)eAreaSectionKind];
            }
        }

        // convert RABG color to System.Drawing.Color
        private static Color ConvertColorFromUint(uint color)
        {
            // Reads the value as an OLE colour, red in the low byte; the cast to int only
            // reinterprets the bits.
            return ColorTranslator.FromOle((int)color);
        }

        // convert a RAS font to a System.Drawing.Font
        private static Font ConvertFontFromRASFont(CrystalDecisions.ReportAppServer.ReportDefModel.ISCRFont rasFont)
        {
            // Builds the style from the four flags, then also sets Bold for any weight above 400.
            // Example: weight 700 with Bold false still gives a bold font. Size becomes a float in
            // points and the charset is narrowed to a byte.
            FontStyle fontStyle = FontStyle.Regular;
            if (rasFont.Bold)
            {
                fontStyle |= FontStyle.Bold;
            }
            if (rasFont.Italic)
            {
                fontStyle |= FontStyle.Italic;
            }
            if (rasFont.Strikethrough)
            {
                fontStyle |= FontStyle.Strikeout;
            }
            if (rasFont.Underline)
            {
                fontStyle |= FontStyle.Underline;
            }

            // The following is a workaround hack.
            // The font weight can go from 400 to 1000 (Regular to Bold)
            // Anything greater that 400 is actually Bold
            // See Microsoft Docs - System.Drawing.Font Property  https://docs.microsoft.com/en-us/dotnet/api/system.drawing.font?view=netcore-3.1#remarks
            if (rasFont.Weight > 400)
            {
                fontStyle |= FontStyle.Bold;
            }

            return new Font(rasFont.Name, (float)rasFont.Size, fontStyle, GraphicsUnit.Point, (byte)rasFont.Charset);
        }

        // convert a RAS field to a C1Report field
        private bool ImportRAS(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument rpt, C1Report c1r, ReportDocument rptDoc)
        {
            // RAS import of the main report. The title always replaces the default name. Steps run
            // in this order: data source, page layout, groups, the five fixed areas, the paired
            // group areas, and finally resolution of percent-of-sum fields.
            c1r.ReportName = _defName;
            string title = rpt.SummaryInfo.Title;
            if (title != null && title.Length > 0)
            {
                c1r.ReportName = title;
            }
            _reports.Add(c1r);

            // As on the engine path, the data source is imported first so that FixFieldRef uses
            // the right table-prefix setting for every later expression.
            ImportDataSource(rpt.DatabaseController.Database, rpt.DataDefController.DataDefinition, c1r);
            // Page layout is read from the engine ReportDocument's PrintOptions, which is why
            // ImportRAS also receives that document.
            InitialLayout(rptDoc.PrintOptions, c1r);
            ImportGroup(rpt.DataDefController.DataDefinition, c1r);

            /* Import areas of report sections */
            ImportArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.ReportHeaderArea);
            ImportArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.PageHeaderArea);
            ImportArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.DetailArea);
            ImportArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.ReportFooterArea);
            ImportArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.PageFooterArea);

            /* Import areas of group header and group footer sections */
            int groupCount = rpt.DataDefController.DataDefinition.Groups.Count;
            // Group i's header area goes to section type 5 + 2i and its footer to 6 + 2i. Example:
            // group 0 uses 5 and 6, group 1 uses 7 and 8. The type is passed in explicitly because
            // _cvt maps every group area to group 1.
            int start = 5;
            for (int i = 0; i < groupCount; i++)
            {
                ImportGroupArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition[i], (SectionTypeEnum)(start + i * 2 + 0));
                ImportGroupArea(rpt, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.get_GroupFooterArea(i), (SectionTypeEnum)(start + i * 2 + 1));
            }

            // Unlike the engine path, the grand-total fields always go into the C1 report footer
            // and are hidden, whether or not the Crystal report footer had objects.
            if (_percentOfSumFields != null)
            {
                foreach (string key in _percentOfSumFields.Keys)
                {
                    string newFieldSuffix = Guid.NewGuid().ToString().Replace('-', '_');
                    Field crystalGrandTotalField = c1r.Sections[SectionTypeEnum.Footer].Fields.Add("GrandTotalField_" + newFieldSuffix, null, Rectangle.Empty);
                    crystalGrandTotalField.Text = key;
                    crystalGrandTotalField.Calculated = true;
                    crystalGrandTotalField.Visible = false;
                    foreach (Field fld in _percentOfSumFields[key])
                    {
                        fld.Text = fld.Text + "/" + crystalGrandTotalField.Name + ".Value";
                        fld.Format = "Percent";
                    }
                }
            }
            return true;
        }

        private void InitialLayout(PrintOptions printOptions, C1Report c1r)
        {
            // Same layout copy as the engine import: content width, orientation when mapped, the
            // four margins, and paper size with Letter as fallback.
            Layout c1l = c1r.Layout;
            c1l.Width = printOptions.PageContentWidth;
            if (_cvt.Contains(printOptions.PaperOrientation))
            {
                c1l.Orientation = (OrientationEnum)_cvt[printOptions.PaperOrientation];
            }
            PageMargins margins = printOptions.PageMargins;
            c1l.MarginLeft = margins.leftMargin;
            c1l.MarginTop = margins.topMargin;
            c1l.MarginRight = margins.rightMargin;
            c1l.MarginBottom = margins.bottomMargin;
            c1l.PaperSize = _cvt.Contains(printOptions.PaperSize) ? (PaperKind)_cvt[printOptions.PaperSize] : PaperKind.Letter;
        }

        private void ImportGroup(CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, C1Report c1r)
        {
            // RAS version of the group import. The expression comes from FormulaForm, and the
            // direction of the first matching sort is looked up among the RAS sort keys in _cvt.
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRGroup rptGroup in doc.Groups)
            {
                CrystalDecisions.ReportAppServer.DataDefModel.ISCRField f = rptGroup.ConditionField;
                string exprGroup = GetExpression(doc, f.FormulaForm);
                SortEnum sort = SortEnum.NoSort;
                foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRSort sortField in doc.Sorts)
                {
                    if (sortField.SortField.Name == f.Name && _cvt.Contains(sortField.Direction))
                    {
                        sort = (SortEnum)_cvt[sortField.Direction];
                        break;
                    }
                }
                c1r.Groups.Add(rptGroup.ConditionField.Name + " Group", exprGroup, sort);
            }
        }

        private bool ImportSubReportRAS(CrystalDecisions.ReportAppServer.Controllers.ISCRSubreportClientDocument rpt, C1Report c1r)
        {
            // Subreport import keeps the default name for now; ImportField renames the report
            // after this returns. No layout, title or page header and footer areas are imported.
            c1r.ReportName = _defName;
            _reports.Add(c1r);

            ImportDataSource(rpt.DatabaseController.Database, rpt.DataDefController.DataDefinition, c1r);
            ImportGroup(rpt.DataDefController.DataDefinition, c1r);

            /* Import areas of report sections */
            ImportArea(null, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.ReportHeaderArea);
            // rpt is passed as null, so ImportField cannot open subreports nested inside this
            // subreport and turns them into placeholders.
            ImportArea(null, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.DetailArea);
            ImportArea(null, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.ReportFooterArea);

            /* Import areas of group header and group footer sections */
            int groupCount = rpt.DataDefController.DataDefinition.Groups.Count;
            int start = 5;
            for (int i = 0; i < groupCount; i++)
            {
                ImportGroupArea(null, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition[i], (SectionTypeEnum)(start + i * 2 + 0));
                ImportGroupArea(null, rpt.DataDefController.DataDefinition, c1r, rpt.ReportDefController.ReportDefinition.get_GroupFooterArea(i), (SectionTypeEnum)(start + i * 2 + 1));
            }

            return true;
        }

        private void ImportGroupArea(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument rpt, CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, C1Report c1r, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRArea area, SectionTypeEnum groupType)

        {
            // The caller chooses the section type for group areas instead of the _cvt mapping.
            Section s = c1r.Sections[groupType];
            ImportArea(rpt, doc, s, area);
        }

        private void ImportArea(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument rpt, CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, C1Report c1r, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRArea area)
        {
            // Fixed areas (report, page and detail) find their section through the _cvt mapping of
            // the RAS area kind.
            SectionTypeEnum type = (SectionTypeEnum)_cvt[area.Kind];
            Section s = c1r.Sections[type];
            ImportArea(rpt, doc, s, area);
        }

        private void ImportArea(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument rpt, CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, Section s, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRArea area)
        {
            // The section name goes through the engine AreaSectionKind, so names such as
            // "ReportHeader" match those produced by the engine path. Flag, page-break and
            // stacking rules are the same as in the engine Import.
            s.Name = ConvertRASAreaSectionKind(area.Kind).ToString();
            CrystalDecisions.ReportAppServer.ReportDefModel.ISCRAreaFormat ast = area.Format;
            if (area.Sections.Count == 1)
            {
                // take KeepTogether from section if area is empty
                s.KeepTogether = ast.EnableKeepTogether || area.Sections[0].Format.EnableKeepTogether;
                s.Visible = !ast.EnableSuppress && !area.Sections[0].Format.EnableSuppress;
            }
            else
            {
                s.KeepTogether = ast.EnableKeepTogether;
                s.Visible = !ast.EnableSuppress;
            }
            s.Repeat = true;    // FCR doesn't seem to have this flag (or does it?)
            if (ast.EnableNewPageAfter && ast.EnableNewPageBefore)
            {
                s.ForcePageBreak = ForcePageBreakEnum.Before | ForcePageBreakEnum.After;
            }
            else if (ast.EnableNewPageAfter && s.Type != SectionTypeEnum.Footer)
            {
                s.ForcePageBreak = ForcePageBreakEnum.After;
            }
            else if (ast.EnableNewPageBefore && s.Type != SectionTypeEnum.Header)
            {
                s.ForcePageBreak = ForcePageBreakEnum.Before;
            }
            // x stacks sub-sections exactly as in the engine import: each section's objects move
            // down by the total height of the sections before it.
            int x = 0;
            foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRSection ss in area.Sections)
            {
                s.Height = ss.Height + x;

                // RAS colours are converted from their numeric form before being compared with
                // white.
                Color ssst = ConvertColorFromUint(ss.Format.BackgroundColor);
                if (ssst.ToArgb() != Color.White.ToArgb())
                {
                    s.BackColor = ssst;
                }
                foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRReportObject i in ss.ReportObjects)
                {
                    Rectangle r = new Rectangle(i.Left, i.Top + x, i.Width, i.Height);
                    Field f = s.Fields.Add(i.Name, null, r);
                    ImportField(rpt, doc, i, s, f);
                }
                x += ss.Height;
            }
        }

        private void ImportDataSource(CrystalDecisions.ReportAppServer.DataDefModel.ISCRDatabase database, CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, C1Report c1r)
        {
            // Same algorithm as the engine ImportDataSource. Tables are identified by Name, link
            // ends are resolved from aliases with FindTableByAlias, and link fields are plain name
            // strings.
            if (database.Tables.Count <= 0)
            {
                return;
            }
            Dictionary<string, bool> tableWasLinked = new Dictionary<string, bool>();
            // The RAS connection object is compared and converted by the ISCRConnectionInfo
            // overloads below.
            CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo preConnectionInfo = database.Tables[0].ConnectionInfo;
            tableWasLinked[database.Tables[0].Name] = false;
            for (int i = 1; i < database.Tables.Count; i++)
            {
                CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable currTable = database.Tables[i];
                CrystalDecisions.ReportAppServer.DataDefModel.ConnectionInfo currConnectionInfo = currTable.ConnectionInfo;
                tableWasLinked[currTable.Name] = false;
                if (!IsConnectionsEqual(preConnectionInfo, currConnectionInfo))
                {
                    ImportConnectionInfo(preConnectionInfo, c1r);
                    AddWarningWhenImportDataSource("Report's data source cannot be imported automatically because tables reference different data sources.");
                    return;
                }
            }
            ImportConnectionInfo(preConnectionInfo, c1r);

            string orderByClauses = GenerateOrderBy(doc.Sorts);
            if (database.Tables.Count == 1)
            {
                _isFieldWithTablePrefix = false;
                c1r.DataSource.RecordSource = "select * from [" + database.Tables[0].Name + "]" + orderByClauses;
                return;
            }
            _isFieldWithTablePrefix = true;
            StringBuilder selectFields = new StringBuilder();
            StringBuilder fromTables = new StringBuilder();
            if (database.TableLinks.Count <= 0)
            {
                foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable table in database.Tables)
                {
                    if (table.DataFields.Count > 0)
                    {
                        fromTables.Append(string.Format("[{0}], ", table.Name));
                        foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRField field in table.DataFields)
                        {
                            selectFields.Append(string.Format("[{0}].[{1}] as [{2}_{3}], ", table.Name, field.Name, table.Name, field.Name));
                        }
                    }
                }
                if (selectFields.Length <= 0 || fromTables.Length <= 0)
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }
                selectFields.Remove(selectFields.Length - 2, 2);
                fromTables.Remove(fromTables.Length - 2, 2);
                c1r.DataSource.RecordSource = string.Format("select {0}\r\nfrom {1}{2}", selectFields.ToString(), fromTables.ToString(), orderByClauses);
                return;
            }
            foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable table in database.Tables)
            {
                foreach (CrystalDecisions.ReportAppServer.DataDefModel.ISCRField field in table.DataFields)
                {
                    selectFields.Append(string.Format("[{0}].[{1}] as [{2}_{3}], ", table.Name, field.Name, table.Name, field.Name));
                }
            }
            if (selectFields.Length <= 0)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }
            List<Dictionary<string, StringBuilder>> linkedTables = new List<Dictionary<string, StringBuilder>>();
            for (int i = 0; i < database.TableLinks.Count; i++)
            {
                CrystalDecisions.ReportAppServer.DataDefModel.TableLink link = database.TableLinks[i];
                if (link.TargetFieldNames.Count != link.SourceFieldNames.Count || link.TargetFieldNames.Count <= 0)
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }
                // Links refer to tables by alias; the table name is used as the key so it matches
                // the tableWasLinked entries and the generated SQL.
                string srcTableName = database.Tables.FindTableByAlias(link.SourceTableAlias).Name;
                tableWasLinked[srcTableName] = true;
                string dstTableName = database.Tables.FindTableByAlias(link.TargetTableAlias).Name;
                tableWasLinked[dstTableName] = true;
                StringBuilder srcTable = null;
                StringBuilder dstTable = null;
                int matchSrcDictIdx = -1;
                int matchDstDictIdx = -1;
                for (int j = 0; j < linkedTables.Count; j++)
                {
                    Dictionary<string, StringBuilder> linkedTable = linkedTables[j];
                    if (matchSrcDictIdx == -1 && linkedTable.TryGetValue(srcTableName, out srcTable))
                    {
                        matchSrcDictIdx = j;
                    }
                    if (matchDstDictIdx == -1 && linkedTable.TryGetValue(dstTableName, out dstTable))
                    {
                        matchDstDictIdx = j;
                    }
                }
                if (srcTable != null && dstTable == null)
                {
                    if (!GenerateLinkTable(srcTable, new StringBuilder("[" + dstTableName + "]"), link, database))
                    {
                        return;
                    }
                    linkedTables[matchSrcDictIdx].Add(dstTableName, srcTable);
                }
                else if (srcTable == null && dstTable != null)
                {
                    if (!GenerateLinkTable(new StringBuilder("[" + srcTableName + "]"), dstTable, link, database))
                    {
                        return;
                    }
                    linkedTables[matchDstDictIdx].Add(srcTableName, dstTable);
                }
                else if (srcTable == null && dstTable == null)
                {
                    StringBuilder linkedTableNames = new StringBuilder("[" + srcTableName + "]");
                    if (!GenerateLinkTable(linkedTableNames, new StringBuilder("[" + dstTableName + "]"), link, database))
                    {
                        return;
                    }
                    Dictionary<string, StringBuilder> linkedTable = new Dictionary<string, StringBuilder>();
                    linkedTable.Add(srcTableName, linkedTableNames);
                    linkedTable.Add(dstTableName, linkedTableNames);
                    linkedTables.Add(linkedTable);
                }
                else if (srcTable != null && dstTable != null && srcTable != dstTable)
                {
                    if (!GenerateLinkTable(srcTable, dstTable, link, database))
                    {
                        return;
                    }
                    foreach (string key in linkedTables[matchDstDictIdx].Keys)
                    {
                        linkedTables[matchSrcDictIdx][key] = srcTable;
                    }
                    linkedTables.RemoveAt(matchDstDictIdx);
                }
                else
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }
            }
            if (linkedTables.Count != 1)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }
            foreach (string key in linkedTables[0].Keys)
            {
                fromTables = linkedTables[0][key];
                break;
            }
            if (fromTables.Length <= 0)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }
            selectFields.Remove(selectFields.Length - 2, 2);
            fromTables.Remove(0, 1);
            fromTables.Remove(fromTables.Length - 1, 1);
            StringBuilder theOtherTables = new StringBuilder();
            foreach (string tableName in tableWasLinked.Keys)
            {
                if (!tableWasLinked[tableName])
                {
                    theOtherTables.Append(string.Format("[{0}], ", tableName));
                }
            }
            if (theOtherTables.Length > 0)
            {
                fromTables.Append(", ");
                fromTables.Append(theOtherTables.Remove(theOtherTables.Length - 2, 2));
            }
            c1r.DataSource.RecordSource = string.Format("select {0}\r\nfrom {1}{2}", selectFields.ToString(), fromTables.ToString(), orderByClauses);
        }

        // checks whether two RAS connection descriptions are equal
        // note: password is ignored
        private bool IsConnectionsEqual(CrystalDecisions.ReportAppServer.DataDefModel.ISCRConnectionInfo ci1, CrystalDecisions.ReportAppServer.DataDefModel.ISCRConnectionInfo ci2)
        {
            // Same rule as the engine version: server and database names are compared
            // case-insensitively, read through the attribute getters below.
            return
                string.Compare(GetServerName(ci1), GetServerName(ci2), true) == 0
                && string.Compare(GetDatabaseName(ci1), GetDatabaseName(ci2), true) == 0;
        }

        private static string GetServerName(CrystalDecisions.ReportAppServer.DataDefModel.ISCRConnectionInfo ci)
        {
            // CRQE connections keep the server in the QE_ServerDescription attribute; other kinds
            // use "Server Name". GetDatabaseName follows the same split.
            bool isCrystalMonikerName = ci.Kind == CrystalDecisions.ReportAppServer.DataDefModel.CrConnectionInfoKindEnum.crConnectionInfoKindCRQE;
            return isCrystalMonikerName ? ci.Attributes[QE_SERVER_DESCRIPTION] : ci.Attributes[CONNINFO_SERVER_NAME];
        }

        private static string GetDatabaseName(CrystalDecisions.ReportAppServer.DataDefModel.ISCRConnectionInfo ci)
        {
            bool isCrystalMonikerName = ci.Kind == CrystalDecisions.ReportAppServer.DataDefModel.CrConnectionInfoKindEnum.crConnectionInfoKindCRQE;
            return isCrystalMonikerName ? ci.Attributes[QE_DATABASE_NAME] : ci.Attributes[CONNINFO_DATABASE_NAME];
        }

        // converts the Crystal connection descriptor to a C1Report DB connection
        private void ImportConnectionInfo(CrystalDecisions.ReportAppServer.DataDefModel.ISCRConnectionInfo ci, C1Report c1r)
        {
            // Same rules as the engine ImportConnectionInfo, except that names come from
            // connection attributes and the user comes from UserName.
            string server = GetServerName(ci);
            if (server.ToLower().IndexOf("xtreme") > -1)
            {
                server = XtremeSamplePath;
            }
            if (server.ToLower().EndsWith(".mdb"))
            {
                c1r.DataSource.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + server;
            }
            else
            {
                string dbName = GetDatabaseName(ci);
                if (!string.IsNullOrEmpty(server) && !string.IsNullOrEmpty(dbName))
                {
                    string s = string.Format("Provider=SQLOLEDB.1;Data Source={0};Initial Catalog={1};", server, dbName);
                    if (!string.IsNullOrEmpty(ci.UserName))
                    {
                        s += string.Format("Persist Security Info=True;User ID={0};", ci.UserName);
                        if (!string.IsNullOrEmpty(ci.Password)) { s += string.Format("Password={0};", ci.Password); }
                    }
                    else
                    {
                        s += "Integrated Security=SSPI;";
                    }
                    c1r.DataSource.ConnectionString = s;
                }
                else
                {
                    AddWarningWhenImportDataSource(string.Format("Report uses unsupported data source.\r\nServer=[{0}]\r\nDatabaseName=[{1}]", server, dbName));
                }
            }
        }

        private static string GenerateOrderBy(CrystalDecisions.ReportAppServer.DataDefModel.ISCRSorts sortFields)
        {
            // RAS version of the ORDER BY builder: only database-field sorts are used, and only
            // DescendingOrder adds "desc".
            StringBuilder orderByClauses = new StringBuilder();
            for (int i = 0; i < sortFields.Count; i++)
            {
                CrystalDecisions.ReportAppServer.DataDefModel.ISCRSort sortField = sortFields[i];
                CrystalDecisions.ReportAppServer.DataDefModel.ISCRField field = sortField.SortField;
                if (field.Kind == CrystalDecisions.ReportAppServer.DataDefModel.CrFieldKindEnum.crFieldKindDBField)
                {
                    string orderByClause = GetOrderByFieldName(field);
                    if (sortField.Direction == CrystalDecisions.ReportAppServer.DataDefModel.CrSortDirectionEnum.crSortDirectionDescendingOrder)
                    {
                        orderByClauses.Append(string.Format("{0} desc, ", orderByClause));
                    }
                    else
                    {
                        orderByClauses.Append(string.Format("{0}, ", orderByClause));
                    }
                }
            }
            if (orderByClauses.Length > 0)
            {
                orderByClauses.Insert(0, "\r\norder by ");
                orderByClauses.Remove(orderByClauses.Length - 2, 2);
            }
            return orderByClauses.ToString();
        }

        private static string GetOrderByFieldName(CrystalDecisions.ReportAppServer.DataDefModel.ISCRField sortField)
        {
            // Splits the field's display text for the user's locale on dots. Exactly two parts
            // give [Table].[Field]; anything else falls back to the field Name. No braces are
            // trimmed here, unlike the engine version.
            string[] nameSpaces = sortField[CrystalDecisions.ReportAppServer.DataDefModel.CeLocale.ceLocaleUserDefault].Split('.');
            if (nameSpaces.Length != 2)
            {
                return sortField.Name;
            }
            string tableName = nameSpaces[0];
            string fieldName = nameSpaces[1];

            return string.Format("[{0}].[{1}]", tableName, fieldName);
        }

        private bool GenerateLinkTable(StringBuilder left, StringBuilder right, CrystalDecisions.ReportAppServer.DataDefModel.ISCRTableLink link, CrystalDecisions.ReportAppServer.DataDefModel.ISCRDatabase database)
        {
            // Equal, plain outer and advanced joins all become inner joins; only left and right
            // outer joins keep their type.
            CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum linkJoinType = link.JoinType;
            switch (linkJoinType)
            {
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeEqualJoin:
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeOuterJoin:
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeAdvance:
                    {
                        left.Append(" inner join ");
                        break;
                    }
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin:
                    {
                        left.Append(" left outer join ");
                        break;
                    }
                case CrystalDecisions.ReportAppServer.DataDefModel.CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin:
                    {
                        left.Append(" right outer join ");
                        break;
                    }
                default:
                    {
                        AddWarningWhenImportDataSource(null);
                        return false;
                    }
            }
            left.Append(right);
            left.Append(" on ");
            // Despite their names, dstTable is the table of the source alias and srcTable the
            // table of the target alias. Each field list is still paired with its own table in the
            // ON clause.
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable srcTable = database.Tables.FindTableByAlias(link.TargetTableAlias);
            CrystalDecisions.ReportAppServer.DataDefModel.ISCRTable dstTable = database.Tables.FindTableByAlias(link.SourceTableAlias);
            left.Append(string.Format("[{0}].[{1}] = [{2}].[{3}]", dstTable.Name, link.SourceFieldNames[0], srcTable.Name, link.TargetFieldNames[0]));
            for (int i = 1; i < link.TargetFieldNames.Count; i++)
            {
                left.Append(string.Format("and [{0}].[{1}] = [{2}].[{3}]", dstTable.Name, link.SourceFieldNames[i], srcTable.Name, link.TargetFieldNames[i]));
            }
            left.Insert(0, '(');
            left.Append(")");
            return true;
        }

        // converts a RAS field to a set c1f's properties
        private void ImportField(CrystalDecisions.ReportAppServer.ClientDoc.ISCDReportClientDocument rpt, CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc,
            CrystalDecisions.ReportAppServer.ReportDefModel.ISCRReportObject ro, Section c1s, Field c1f)
        {
            // RAS version of ImportField: the same common settings, border handling and per-type
            // branches, with fonts and colours converted from their RAS forms.
            CrystalDecisions.ReportAppServer.ReportDefModel.ObjectFormat of = ro.Format;
            c1f.CanGrow = of.EnableCanGrow;
            c1f.Visible = !of.EnableSuppress;
            c1f.KeepTogether = ro.Format.EnableKeepTogether;
            if (_cvt.Contains(of.HorizontalAlignment))
            {
                c1f.Align = (FieldAlignEnum)_cvt[of.HorizontalAlignment];
            }
            ImportFieldBorder(doc, ro, c1s, c1f);

            // FieldObject
            if (ro as CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject is CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject)
            {
                CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject rofld = (CrystalDecisions.ReportAppServer.ReportDefModel.FieldObject)ro;
                // Font and colour both come from the RAS FontColor object.
                c1f.Font = (FontHolder)ConvertFontFromRASFont(rofld.FontColor.Font);
                c1f.ForeColor = ConvertColorFromUint(rofld.FontColor.Color);
                c1f.Text = GetExpression(doc, rofld.DataSource);
                c1f.Calculated = true;
                if (rofld.FieldFormat.CommonFormat.EnableSuppressIfDuplicated)
                {
                    c1f.HideDuplicates = true;
                }

                // Only data sources written as "{#Name}" count as running totals, and a match
                // always gives a report-wide running sum; the group is not examined here.
                if (rofld.DataSource.StartsWith("{#") && rofld.DataSource.EndsWith("}"))
                {
                    string dataSourceName = rofld.DataSource.Substring(2, rofld.DataSource.Length - 3);
                    int index = doc.RunningTotalFields.Find(dataSourceName, CrystalDecisions.ReportAppServer.DataDefModel.CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CrystalDecisions.ReportAppServer.DataDefModel.CeLocale.ceLocaleUserDefault);
                    if (index >= 0)
                    {
                        c1f.RunningSum = RunningSumEnum.Report;
                    }
                }

                switch (rofld.FieldValueType)
                {
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeDateTimeField:
                        {
                            CrystalDecisions.ReportAppServer.ReportDefModel.ISCRDateTimeFieldFormat df = rofld.FieldFormat.DateTimeFormat;
                            // Date-time fields pass the separate date and time formats too,
                            // because the RAS builder composes the result from all three according
                            // to DateTimeOrder.
                            c1f.Format = GetDateTimeFormatString(df, rofld.FieldFormat.DateFormat, rofld.FieldFormat.TimeFormat);
                            break;
                        }
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeDateField:
                        {
                            CrystalDecisions.ReportAppServer.ReportDefModel.ISCRDateFieldFormat df = rofld.FieldFormat.DateFormat;
                            c1f.Format = GetDateFormatString(df);
                            break;
                        }
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeTimeField:
                        {
                            CrystalDecisions.ReportAppServer.ReportDefModel.ISCRTimeFieldFormat df = rofld.FieldFormat.TimeFormat;
                            c1f.Format = GetTimeFormatString(df);
                            break;
                        }
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeBooleanField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeStringField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypePersistentMemoField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeBlobField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeBitmapField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeIconField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypePictureField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeOleField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeChartField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeSameAsInputField:
                    case CrystalDecisions.ReportAppServer.DataDefModel.CrFieldValueTypeEnum.crFieldValueTypeUnknownField:
                        {
                            break;
                        }
                    default:
                        {
                            // Any value type not listed above is treated as numeric; failures
                            // while reading the numeric format are swallowed and leave Format
                            // unset.
                            try
                            {
                                CrystalDecisions.ReportAppServer.ReportDefModel.ISCRNumericFieldFormat f = rofld.FieldFormat.NumericFormat;
                                // encodes a number if inside { }
                                c1f.Format = GetNumericFormatString(f);
                            }
                            catch
                            {
                                Console.WriteLine("not currency...");
                            }
                            break;
                        }
                }

                // Same percent-of-sum grouping as the engine path, keyed by the converted text.
                if (rofld.DataSource.StartsWith("PercentOfSum"))
                {
                    List<Field> lst;
                    if (_percentOfSumFields.TryGetValue(c1f.Text, out lst))
                    {
                        lst.Add(c1f);
                    }
                    else
                    {
                        _percentOfSumFields.Add(c1f.Text, new List<Field> { c1f });
                    }
                }

                return;
            }

            // TextObject
            if (ro as CrystalDecisions.ReportAppServer.ReportDefModel.TextObject is CrystalDecisions.ReportAppServer.ReportDefModel.TextObject)
            {
                // Text objects are rebuilt from their paragraph elements. Field elements become
                // expressions and text elements quoted literals, all joined with "+". Example: the
                // text "Total: " followed by {Orders.Amount} with the table prefix on gives
                // "\"Total: \"+[Orders_Amount]". Paragraph boundaries add nothing between
                // elements.
                CrystalDecisions.ReportAppServer.ReportDefModel.TextObject rofld = (CrystalDecisions.ReportAppServer.ReportDefModel.TextObject)ro;
                string text = string.Empty;
                bool isTextMerged = false;
                foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRParagraph paragraph in rofld.Paragraphs)
                {
                    foreach (CrystalDecisions.ReportAppServer.ReportDefModel.ISCRParagraphElement paragraphElement in paragraph.ParagraphElements)
                    {
                        CrystalDecisions.ReportAppServer.ReportDefModel.CrParagraphElementKindEnum paragraphElementKind = paragraphElement.Kind;
                        switch (paragraphElementKind)
                        {
                            case CrystalDecisions.ReportAppServer.ReportDefModel.CrParagraphElementKindEnum.crParagraphElementKindField:
                                {
                                    isTextMerged = true;
                                    CrystalDecisions.ReportAppServer.ReportDefModel.ISCRParagraphFieldElement paragraphFieldElement = paragraphElement as CrystalDecisions.ReportAppServer.ReportDefModel.ISCRParagraphFieldElement;
                                    text = text + GetExpression(doc, paragraphFieldElement.DataSource) + "+";
                                    break;
                                }
                            case CrystalDecisions.ReportAppServer.ReportDefModel.CrParagraphElementKindEnum.crParagraphElementKindText:
                                {
                                    CrystalDecisions.ReportAppServer.ReportDefModel.ISCRParagraphTextElement paragraphTextElement = paragraphElement as CrystalDecisions.ReportAppServer.ReportDefModel.ISCRParagraphTextElement;
                                    text += string.Format("\"{0}\"+", paragraphTextElement.Text);
                                    break;
                                }
                        }
                    }
                }
                if (isTextMerged && text.Length > 0)
                {
                    // At least one field was present, so the trailing "+" is removed and the field
                    // is marked Calculated below.
                    text = text.Remove(text.Length - 1);
                }
                else
                {
                    // With no field elements the plain object text is used, so static text stays
                    // literal rather than becoming a quoted expression.
                    text = rofld.Text;
                }
                c1f.Font = (FontHolder)ConvertFontFromRASFont(rofld.FontColor.Font);
                c1f.ForeColor = ConvertColorFromUint(rofld.FontColor.Color);
                c1f.Text = text;
                c1f.Calculated = isTextMerged;
                return;
            }

            // Line
            if (ro as CrystalDecisions.ReportAppServer.ReportDefModel.LineObject is CrystalDecisions.ReportAppServer.ReportDefModel.LineObject)
            {
                CrystalDecisions.ReportAppServer.ReportDefModel.LineObject roline = (CrystalDecisions.ReportAppServer.ReportDefModel.LineObject)ro;
                c1f.BorderColor = ConvertColorFromUint(roline.LineColor);
                c1f.LineWidth = roline.LineThickness;
                c1f.Shape = new LineShape(LineSlantEnum.Forward);
                c1f.BorderStyle = _cvt.Contains(roline.LineStyle) ? (BorderStyleEnum)_cvt[roline.LineStyle] : BorderStyleEnum.Solid;
                if (c1f.Height == 0)
                {
                    c1f.Top += c1f.LineWidth;
                }
                return;
            }

            // Box
            if (ro as CrystalDecisions.ReportAppServer.ReportDefModel.BoxObject is CrystalDecisions.ReportAppServer.ReportDefModel.BoxObject)
            {
                CrystalDecisions.ReportAppServer.ReportDefModel.BoxObject robox = (CrystalDecisions.ReportAppServer.ReportDefModel.BoxObject)ro;
                Color fillColor = ConvertColorFromUint(robox.FillColor);
                if (fillColor.ToArgb() != Color.White.ToArgb())
                {
                    c1f.BackColor = fillColor;
                }
                try
                {
                    if (robox.EnableExtendToBottomOfSection) c1f.Anchor = AnchorEnum.Bottom;
                    c1f.BorderColor = ConvertColorFromUint(robox.LineColor);
                    c1f.LineWidth = robox.LineThickness;
                    c1f.Shape = new LineShape(LineSlantEnum.NoSlant);
                    c1f.BorderStyle = _cvt.Contains(robox.LineStyle) ? (BorderStyleEnum)_cvt[robox.LineStyle] : BorderStyleEnum.Solid;
                }
                catch { }
                return;
            }

            // Subreport
            if (rpt != null && ro as CrystalDecisions.ReportAppServer.ReportDefModel.SubreportObject is CrystalDecisions.ReportAppServer.ReportDefModel.SubreportObject)
            {
                // Subreports are opened only when a client document is available; inside a RAS
                // subreport import rpt is null and this branch is skipped.
                CrystalDecisions.ReportAppServer.ReportDefModel.SubreportObject rosub = (CrystalDecisions.ReportAppServer.ReportDefModel.SubreportObject)ro;
                string name = rosub.SubreportName;
                CrystalDecisions.ReportAppServer.Controllers.SubreportClientDocument subdoc = rpt.SubreportController.GetSubreport(name);
                C1Report sub = new C1Report();
                // Saving and restoring the dictionary keeps each report's percent-of-sum fields
                // separate.
                Dictionary<string, List<Field>> percentOfSumFields = _percentOfSumFields; // each report keeps its own
                _percentOfSumFields = new Dictionary<string, List<Field>>();
                ImportSubReportRAS(subdoc, sub);
                _percentOfSumFields = percentOfSumFields;
                sub.ReportName = Path.GetFileNameWithoutExtension(name);
                if (rosub.EnableOnDemand)
                {
                    c1f.Text = subdoc.Name;
                    c1f.ForeColor = System.Drawing.Color.Blue;
                    c1f.Font.Underline = true;
                }
                else
                {
                    // The link formula comes from the subreport's record filter. A null result is
                    // treated as empty before the same quoting as in the engine path.
                    string linkInfo = subdoc.DataDefController.DataDefinition.RecordFilter.ComputeText();

                    string expr = FixFieldRef(linkInfo ?? string.Empty);
                    expr = "\"" + expr.Replace(" = ", " = \" & ");
                    if (subdoc.DataDefController.DataDefinition.ParameterFields.Count > 1)
                    {
                        string warningMessage = String.Format("This report contains subreport with multiple links.\r\nThe import utility currently handles a single link. After importing, remember to set the Text property of the subreport field '{0}' to the appropriate linking expression.", c1f.Name);
                        _messages.Add(ImportMessageType.Warning, warningMessage);
                    }
                    c1f.Text = expr;
                    c1f.Subreport = sub;
                }
                return;
            }

            // handle all other fields
            Console.WriteLine(ro.Kind);
            c1f.Text = "Untranslated " + ro.Kind + ": " + ro.Name;
            c1f.BackColor = System.Drawing.Color.LightBlue;
            c1f.BorderStyle = BorderStyleEnum.Solid;
            c1f.BorderColor = System.Drawing.Color.Black;
        }

        static string GetTimeFormatString(CrystalDecisions.ReportAppServer.ReportDefModel.ISCRTimeFieldFormat timeFmt)
        {
            // Same assembly rules as the engine GetTimeFormatString, using the RAS enum values;
            // trimming again assumes one-character separators.
            string timeFmtStr = string.Empty;

            string hourFmtStr = string.Empty;
            string minFmtStr = string.Empty;
            string secFmtStr = string.Empty;
            switch (timeFmt.HourFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrHourFormatEnum.crHourFormatNumericHour:
                    hourFmtStr = "hh";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrHourFormatEnum.crHourFormatNoLeadingZeroNumericHour:
                    hourFmtStr = "h";
                    break;
            }

            switch (timeFmt.MinuteFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrMinuteFormatEnum.crMinuteFormatNumericMinute:
                    minFmtStr = "mm";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrMinuteFormatEnum.crMinuteFormatNoLeadingZeroNumericMinute:
                    minFmtStr = "m";
                    break;
            }

            switch (timeFmt.SecondFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrSecondFormatEnum.crSecondFormatNumericSecond:
                    secFmtStr = "ss";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrSecondFormatEnum.crSecondFormatNoLeadingZeroNumericSecond:
                    secFmtStr = "s";
                    break;
            }
            hourFmtStr = (timeFmt.TimeBase == CrystalDecisions.ReportAppServer.ReportDefModel.CrTimeBaseEnum.crTimeBase12Hour) ? hourFmtStr.ToLower() : hourFmtStr.ToUpper();

            bool hourEnabled = timeFmt.HourFormat != CrystalDecisions.ReportAppServer.ReportDefModel.CrHourFormatEnum.crHourFormatNoHour;
            bool minuteEnabled = timeFmt.MinuteFormat != CrystalDecisions.ReportAppServer.ReportDefModel.CrMinuteFormatEnum.crMinuteFormatNoMinute;
            bool secondEnabled = timeFmt.SecondFormat != CrystalDecisions.ReportAppServer.ReportDefModel.CrSecondFormatEnum.crSecondFormatNoSecond;

            if (hourEnabled)
            {
                timeFmtStr = timeFmtStr + hourFmtStr + timeFmt.HourMinuteSeparator;
                if (minuteEnabled)
                {
                    timeFmtStr = timeFmtStr + minFmtStr + timeFmt.MinuteSecondSeparator;
                    if (secondEnabled)
                    {
                        timeFmtStr += secFmtStr;
                    }
                    else
                    {
                        timeFmtStr = timeFmtStr.Remove(timeFmtStr.Length - 1);
                    }
                }
                else
                {
                    if (secondEnabled)
                    {
                        timeFmtStr += secFmtStr;
                    }
                    else
                    {
                        timeFmtStr = timeFmtStr.Remove(timeFmtStr.Length - 1);
                    }
                }
            }
            else if (minuteEnabled)
            {
                timeFmtStr = timeFmtStr + minFmtStr + timeFmt.MinuteSecondSeparator;
                if (secondEnabled)
                {
                    timeFmtStr += secFmtStr;
                }
                else
                {
                    timeFmtStr = timeFmtStr.Remove(timeFmtStr.Length - 1);
                }
            }
            else if (secondEnabled)
            {
                timeFmtStr += secFmtStr;
            }

            if (timeFmt.TimeBase == CrystalDecisions.ReportAppServer.ReportDefModel.CrTimeBaseEnum.crTimeBase12Hour)
            {
                timeFmtStr = (timeFmt.AMPMFormat == CrystalDecisions.ReportAppServer.ReportDefModel.CrAMPMFormatEnum.crAMPMFormatAfter) ? (timeFmtStr + "tt") : ("tt" + timeFmtStr);
            }
            return timeFmtStr;
        }

        static string GetDateFormatString(CrystalDecisions.ReportAppServer.ReportDefModel.ISCRDateFieldFormat dateFmt)
        {
            // The RAS date format honours date order, both separators, prefix and suffix
            // separators, and the day of week. Example: day-month-year, "." separators, "dd",
            // "MM", "yyyy" gives "dd.MM.yyyy". With a short weekday placed before and ", " as its
            // separator, the result is "ddd, dd.MM.yyyy".
            string monthFmtStr = string.Empty, dayFmtStr = string.Empty, yearFmtStr = string.Empty;
            switch (dateFmt.MonthFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrMonthFormatEnum.crMonthFormatNumericMonth:
                    monthFmtStr = "M";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrMonthFormatEnum.crMonthFormatLeadingZeroNumericMonth:
                    // Appending to the empty starting value gives the same "MM" as assignment.
                    monthFmtStr += "MM";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrMonthFormatEnum.crMonthFormatShortMonth:
                    monthFmtStr = "MMM";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrMonthFormatEnum.crMonthFormatLongMonth:
                    monthFmtStr = "MMMM";
                    break;
            }

            switch (dateFmt.DayFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDayFormatEnum.crDayFormatNumericDay:
                    dayFmtStr = "d";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDayFormatEnum.crDayFormatLeadingZeroNumericDay:
                    dayFmtStr = "dd";
                    break;
            }

            switch (dateFmt.YearFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrYearFormatEnum.crYearFormatShortYear:
                    yearFmtStr = "yy";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrYearFormatEnum.crYearFormatLongYear:
                    yearFmtStr = "yyyy";
                    break;
            }

            string partsFmtStr = string.Empty;
            // An order not listed here leaves the date parts empty, so only an enabled day of week
            // and its separator would remain.
            switch (dateFmt.DateOrder)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateOrderEnum.crDateOrderDayMonthYear:
                    partsFmtStr = dateFmt.DatePrefixSeparator + CombineThreePartOfDate(dateFmt.DateFirstSeparator, dateFmt.DateSecondSeparator, dayFmtStr, monthFmtStr, yearFmtStr) + dateFmt.DateSuffixSeparator;
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateOrderEnum.crDateOrderMonthDayYear:
                    partsFmtStr = dateFmt.DatePrefixSeparator + CombineThreePartOfDate(dateFmt.DateFirstSeparator, dateFmt.DateSecondSeparator, monthFmtStr, dayFmtStr, yearFmtStr) + dateFmt.DateSuffixSeparator;
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateOrderEnum.crDateOrderYearMonthDay:
                    partsFmtStr = dateFmt.DatePrefixSeparator + CombineThreePartOfDate(dateFmt.DateFirstSeparator, dateFmt.DateSecondSeparator, yearFmtStr, monthFmtStr, dayFmtStr) + dateFmt.DateSuffixSeparator;
                    break;
            }

            string weekFmtStr = string.Empty;
            switch (dateFmt.DayOfWeekType)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDayOfWeekTypeEnum.crDayOfWeekTypeShort:
                    weekFmtStr = "ddd";
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDayOfWeekTypeEnum.crDayOfWeekTypeLong:
                    weekFmtStr = "dddd";
                    break;
            }

            string dateFmtStr = partsFmtStr;
            // The weekday and its separator are added on the chosen side only when a day-of-week
            // type is set.
            if (dateFmt.DayOfWeekType != CrystalDecisions.ReportAppServer.ReportDefModel.CrDayOfWeekTypeEnum.crDayOfWeekTypeNoDayOfWeek)
            {
                if (dateFmt.DayOfWeekPosition == CrystalDecisions.ReportAppServer.ReportDefModel.CrDayOfWeekPositionEnum.crDayOfWeekPositionBeforeDate)
                {
                    dateFmtStr = weekFmtStr + dateFmt.DayOfWeekSeparator + partsFmtStr;
                }
                else
                {
                    dateFmtStr = partsFmtStr + dateFmt.DayOfWeekSeparator + weekFmtStr;
                }
            }
            return dateFmtStr;
        }

        private static string CombineThreePartOfDate(string firstSeparator, string secondSeparator, string firstPart, string secondPart, string thirdPart)
        {
            // Joins up to three parts, skipping missing ones. The first separator is used after
            // the first part, including when the second is missing; the second separator is used
            // only after the second part. Example: ("/", "-", "MM", "", "yyyy") gives "MM/yyyy".
            // Only the empty string counts as missing; a null part counts as present.
            bool hasFirstPart = firstPart != string.Empty;
            bool hasSecondPart = secondPart != string.Empty;
            bool hasThirdPart = thirdPart != string.Empty;
            if (hasFirstPart)
            {
                if (hasSecondPart)
                {
                    if (hasThirdPart)
                    {
                        return firstPart + firstSeparator + secondPart + secondSeparator + thirdPart;
                    }
                    return firstPart + firstSeparator + secondPart;
                }
                if (hasThirdPart)
                {
                    return firstPart + firstSeparator + thirdPart;
                }
                return firstPart;
            }
            if (hasSecondPart)
            {
                if (hasThirdPart)
                {
                    return secondPart + secondSeparator + thirdPart;
                }
                return secondPart;
            }
            if (hasThirdPart)
            {
                return thirdPart;
            }
            return string.Empty;
        }

        static string GetDateTimeFormatString(CrystalDecisions.ReportAppServer.ReportDefModel.ISCRDateTimeFieldFormat dateTimeFmt, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRDateFieldFormat dateFmt, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRTimeFieldFormat timeFmt)
        {
            // The RAS order decides which parts appear and in what order. Each combined form is
            // "first" + separator + space + "second", and unknown orders use date then time.
            switch (dateTimeFmt.DateTimeOrder)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateTimeOrderEnum.crDateTimeOrderDateOnly:
                    return GetDateFormatString(dateFmt);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateTimeOrderEnum.crDateTimeOrderDateThenTime:
                    return string.Format
                    (
                        "{0}{1} {2}",
                        GetDateFormatString(dateFmt),
                        dateTimeFmt.DateTimeSeparator,
                        GetTimeFormatString(timeFmt)
                    );
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateTimeOrderEnum.crDateTimeOrderTimeOnly:
                    return GetTimeFormatString(timeFmt);
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrDateTimeOrderEnum.crDateTimeOrderTimeThenDate:
                    return string.Format
                    (
                        "{0}{1} {2}",
                        GetTimeFormatString(timeFmt),
                        dateTimeFmt.DateTimeSeparator,
                        GetDateFormatString(dateFmt)
                    );
                default:
                    return string.Format
                    (
                        "{0}{1} {2}",
                        GetDateFormatString(dateFmt),
                        dateTimeFmt.DateTimeSeparator,
                        GetTimeFormatString(timeFmt)
                    );
            }
        }

        static string GetNumericFormatString(CrystalDecisions.ReportAppServer.ReportDefModel.ISCRNumericFieldFormat nfmt)
        {
            // Same numeric rules as the engine version: a currency symbol gives "C" plus the
            // decimal count; otherwise a positive;negative custom pattern is built.
            if (nfmt.CurrencySymbolFormat != CrystalDecisions.ReportAppServer.ReportDefModel.CrCurrencySymbolFormatEnum.crCurrencySymbolFormatNoSymbol)
            {
                return "C" + nfmt.NDecimalPlaces.ToString();
            }

            string fmt = string.Empty;
            if (nfmt.EnableUseLeadZero)
                fmt = "#,##0";
            else
                fmt = "#,###";

            if (nfmt.NDecimalPlaces > 0)
                fmt = fmt + "." + new string('0', nfmt.NDecimalPlaces);

            string neg = string.Empty;
            switch (nfmt.NegativeFormat)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrNegativeTypeEnum.crNegativeTypeBracketed:
                    neg = string.Format("({0})", fmt);
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrNegativeTypeEnum.crNegativeTypeLeadingMinus:
                    neg = string.Format("-{0}", fmt);
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrNegativeTypeEnum.crNegativeTypeNotNegative:
                    neg = fmt;
                    break;
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrNegativeTypeEnum.crNegativeTypeTrailingMinus:
                    neg = string.Format("{0}-", fmt);
                    break;
            }

            return string.Format("{0};{1}", fmt, neg);
        }

        // converts a RAS border to a set c1f's properties
        private void ImportFieldBorder(CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRReportObject ro,
            Section c1s, Field c1f)
        {
            if (!(ro as CrystalDecisions.ReportAppServer.ReportDefModel.LineObject is CrystalDecisions.ReportAppServer.ReportDefModel.LineObject))
            {
                // RAS version of ImportFieldBorder: the same side, full-border, growable and
                // shadow rules, with every colour converted from its RAS numeric form.
                CrystalDecisions.ReportAppServer.ReportDefModel.Border b = ro.Border;
                Color backColor = ConvertColorFromUint(b.BackgroundColor);
                if (backColor.ToArgb() != Color.White.ToArgb())
                {
                    c1f.BackColor = backColor;
                }
                bool normalBorders = false;
                // The border colour is converted once and reused for the four-sided border and the
                // top line. The other sides and the shadow convert it again.
                Color borderColor = ConvertColorFromUint(b.BorderColor);
                if (GetLineWidth(b.LeftLineStyle) > 0
                    && GetLineWidth(b.TopLineStyle) > 0
                    && GetLineWidth(b.RightLineStyle) > 0
                    && GetLineWidth(b.BottomLineStyle) > 0)
                {
                    normalBorders = true;
                    c1f.BorderStyle = BorderStyleEnum.Solid;
                    c1f.BorderColor = borderColor;
                }
                // As on the engine path, CanGrow has just been copied from the object, so growing
                // objects get no partial border lines and no shadow.
                if (c1f.CanGrow || c1f.CanShrink) { return; } // we can't add a border field since its size is 1x1 pixel

                // create a special field to provide a border
                if (!normalBorders && GetLineWidth(b.TopLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "lt", null, c1f.Left, c1f.Top, c1f.Width, 0);
                    bf.Shape = new LineShape(LineSlantEnum.Forward);
                    bf.LineWidth = GetLineWidth(b.TopLineStyle);
                    bf.BorderColor = borderColor;
                    bf.BorderStyle = BorderStyleEnum.Solid; // set the color
                    bf.SetZOrder(true);
                }
                if (!normalBorders && GetLineWidth(b.BottomLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "lb", null, c1f.Left, c1f.Top + c1f.Height, c1f.Width, 0);
                    FormatBorderField(bf, b, b.BottomLineStyle);
                }
                if (!normalBorders && GetLineWidth(b.LeftLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "ll", null, c1f.Left, c1f.Top, 0, c1f.Height);
                    FormatBorderField(bf, b, b.LeftLineStyle);
                }
                if (!normalBorders && GetLineWidth(b.RightLineStyle) > 0)
                {
                    Field bf = c1s.Fields.Add(c1f.Name + "lr", null, c1f.Left + c1f.Width, c1f.Top, 0, c1f.Height);
                    FormatBorderField(bf, b, b.RightLineStyle);
                }
                // The shadow copy is offset 60 to the right and down, filled with the border
                // colour and sent behind the original field.
                if (b.HasDropShadow)
                {
                    Rectangle rc = new Rectangle((int)c1f.Left, (int)c1f.Top, (int)c1f.Width, (int)c1f.Height);
                    rc.Offset(60, 60);
                     Field bf = c1s.Fields.Add(c1f.Name + "sh", null, rc);
                    bf.BackColor = ConvertColorFromUint(b.BorderColor); // use OUR z-order
                    bf.SetZOrder(false);
                }
            }
        }

        // creates an artificial field to be used with a border
        private void FormatBorderField(Field f, CrystalDecisions.ReportAppServer.ReportDefModel.ISCRBorder bdr, CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum ls)
        {
            // Same helper as the engine FormatBorderField, reading the colour from the RAS border.
            f.Shape = new LineShape(LineSlantEnum.Forward);
            f.LineWidth = GetLineWidth(ls);
            f.BorderColor = ConvertColorFromUint(bdr.BorderColor);
            f.BorderStyle = BorderStyleEnum.Solid; // set the color
            f.SetZOrder(true);
        }

        // converts a RAS Line Style Enumeration to a C1Report's line thickness
        int GetLineWidth(CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum ls)
        {
            // Widths follow the engine mapping: 0 for no line, 30 for double, and 10 for all other
            // styles.
            switch (ls)
            {
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleNoLine:
                    {
                        return 0;
                    }
                case CrystalDecisions.ReportAppServer.ReportDefModel.CrLineStyleEnum.crLineStyleDouble:
                    {
                        return 30;
                    }
                default:
                    {
                        return 10;
                    }
            }
        }

        // converts an expression from Crystal to C1Report form
        private string GetExpression(CrystalDecisions.ReportAppServer.DataDefModel.ISCRDataDefinition doc, string expr)
        {
            // RAS version of GetExpression. The other forms match the engine version, but
            // GroupName is matched with a regular expression and resolved by scanning the groups,
            // and formula and running-total names are found with Find before indexing.
            expr = expr.Trim();
            // The pattern ignores case and allows spaces, so "groupname ( {Orders.Region} )"
            // captures "Orders.Region"; the greedy capture runs to the last "}" that is followed
            // by ")".
            if (_GroupNameRegEx.IsMatch(expr))
            {
                try
                {
                    // The captured name is compared with each group's condition-field display text
                    // for the user locale. The first match recurses on that field's formula form.
                    expr = _GroupNameRegEx.Matches(expr)[0].Groups[1].Value;
                    for (int i = 0; i < doc.Groups.Count; ++i)
                    {
                        CrystalDecisions.ReportAppServer.DataDefModel.ISCRField f = doc.Groups[i].ConditionField;
                        if (f[CrystalDecisions.ReportAppServer.DataDefModel.CeLocale.ceLocaleUserDefault].Equals(expr))
                        {
                            return GetExpression(doc, f.FormulaForm);
                        }
                    }
                    // No matching group: the throw sends control to the catch, which returns the
                    // failure marker with the captured name.
                    throw new Exception();
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{@") && expr.EndsWith("}"))
            {
                try
                {
                    expr = expr.Substring(2, expr.Length - 3);
                    // The name is looked up by display name in the user's locale. Any failure in
                    // lookup or cast returns the failure marker.
                    int index = doc.FormulaFields.Find(expr, CrystalDecisions.ReportAppServer.DataDefModel.CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CrystalDecisions.ReportAppServer.DataDefModel.CeLocale.ceLocaleUserDefault);
                    CrystalDecisions.ReportAppServer.DataDefModel.FormulaField f = doc.FormulaFields[index] as CrystalDecisions.ReportAppServer.DataDefModel.FormulaField;
                    return FixFieldRef(f.Text);
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{#") && expr.EndsWith("}"))
            {
                try
                {
                    // Like the engine path, a running total reduces to the formula of the field it
                    // summarizes.
                    expr = expr.Substring(2, expr.Length - 3);
                    int index = doc.RunningTotalFields.Find(expr, CrystalDecisions.ReportAppServer.DataDefModel.CrFieldDisplayNameTypeEnum.crFieldDisplayNameName, CrystalDecisions.ReportAppServer.DataDefModel.CeLocale.ceLocaleUserDefault);
                    CrystalDecisions.ReportAppServer.DataDefModel.RunningTotalField f = doc.RunningTotalFields[index] as CrystalDecisions.ReportAppServer.DataDefModel.RunningTotalField;
                    return GetExpression(doc, f.SummarizedField.FormulaForm);
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{%") && expr.EndsWith("}"))
            {
                // crystal sql expressions
                return "Untranslated SQLExpressionField: " + expr;
            }
            else if (expr.StartsWith("{") && expr.EndsWith("}"))
            {
                return FixFieldRef(expr);
            }
            else
            {
                // Special-field and aggregate handling match the engine version exactly, sharing
                // the same _cvt and _cvtAgg tables.
                if (_cvt.Contains(expr))
                {
                    return (string)_cvt[expr];
                }
                // Example: "Average ({Orders.Amount}, {Orders.Region})" becomes
                // "Avg([Orders_Amount])" when the table prefix is on.
                foreach (string key in _cvtAgg.Keys)
                {
                    if (expr.StartsWith(key))
                    {
                        int i = expr.IndexOf('(');
                        if (i > -1) { expr = expr.Substring(i + 1); }
                        i = expr.IndexOf(',');
                        if (i > -1) { expr = expr.Substring(0, i); }
                        i = expr.IndexOf(')');
                        if (i > -1) { expr = expr.Substring(0, i); }
                        expr = GetExpression(doc, expr);
                        return string.Format("{0}({1})", _cvtAgg[key], expr);
                    }
                }
                return FixFieldRef(expr);
            }
        }

        //---------------------------------------------------------------------------------//
        //               ENDS RAS-20110919: Report Application Server support              //
        //---------------------------------------------------------------------------------//

        // main method! ------------------------------------------------------

        public void Import(string fileName, ImportMessages messages)
        {
            // Resets the report list and message sink and derives the default name from the file
            // name. Then it loads the file and takes the RAS or engine path. Any exception
            // propagates to the caller, but the ReportDocument is closed and disposed in every
            // case.
            _reports.Clear();
            _messages = messages;
            _defName = Path.GetFileNameWithoutExtension(fileName);
            // The engine document is created whichever path is taken, because it loads the file
            // and, on the RAS path, also supplies ReportClientDocument and print options.
            ReportDocument rpt = new ReportDocument();
            try
            {
                rpt.Load(fileName);
                C1Report c1r = new C1Report();
                if (IsRASInstalledAndSupported)
                {
                    // The RAS path is chosen whenever RAS is available; the engine
                    // Import(ReportDocument, C1Report) then runs only when RAS is missing or too
                    // old.
                    ImportRAS(rpt.ReportClientDocument, c1r, rpt); 
                }
                else
                {
                    Import(rpt, c1r);
                }
            }
            finally
            {
                // Closing happens after the import, so subreport documents opened during it are
                // only used while the main document is still open.
                rpt.Close();
                rpt.Dispose();
            }
        }

        /// <summary>
        /// The live list filled by the last Import call, main report first; DoImport enumerates it
        /// to write the output.
        /// </summary>
        public List<C1Report> Reports 
        {
            get { return _reports; }
        }

        // Report Application Server properties
        private const string QE_SERVER_DESCRIPTION = "QE_ServerDescription";
        /// <summary>
        /// Attribute keys read by GetServerName and GetDatabaseName: the QE keys for CRQE
        /// connections, the spaced names for all other connection kinds.
        /// </summary>
        private const string QE_DATABASE_NAME = "QE_DatabaseName";
        private const string CONNINFO_SERVER_NAME = "Server Name";
        private const string CONNINFO_DATABASE_NAME = "Database Name";

        /// <summary>
        /// Matches GroupName({...}) at the start of the string, allowing spaces and any case; group
        /// 1 holds the text between the outer braces.
        /// </summary>
        private static Regex _GroupNameRegEx = new Regex(@"(?:\A\s*GroupName\s*\(\s*\{)(.*)(?:\}\s*\))", RegexOptions.IgnoreCase);

        public static void DoImport(string inputFileName, string outputFileName, string messagesFileName, bool mustUseRAS)
        {
            // Exit codes: 0 on success, 101 when RAS is required but not available, 4 when the
            // type initializer failed, 2 for any other exception (its message is recorded as an
            // error), and 3 when the messages file cannot be saved. Code 3 overwrites any earlier
            // code.
            ImportMessages msgs = new ImportMessages();
            try
            {
                CrystalFilter crf = new CrystalFilter();
                // Returning from inside the try still runs the finally, so the messages file is
                // written even when no output is produced.
                if (mustUseRAS && !IsRASInstalledAndSupported)
                {
                    // should use RAS technology whether it could or not
                    Environment.ExitCode = 101;
                    return;
                }
                // Import fills crf.Reports; any exception it throws skips the XML output and
                // reaches the handlers below.
                crf.Import(inputFileName, msgs);
                // A null encoding makes XmlTextWriter write UTF-8. The finally closes the file
                // even if saving a report throws.
                XmlTextWriter xtw = new XmlTextWriter(outputFileName, null);
                try
                {
                    xtw.Formatting = Formatting.Indented;
                    xtw.Indentation = 2;
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement("Reports");
                    // Every imported report, main and subreports, is written in _reports order
                    // under a single Reports root element.
                    foreach (C1Report c1r in crf.Reports)
                    {
                        c1r.Save(xtw, true, false);
                    }
                    xtw.WriteEndElement();
                }
                finally
                {
                    xtw.Close();
                }
                // Success is recorded only after the writer is closed; the messages are still
                // saved in the finally.
                Environment.ExitCode = 0;
            }
            catch (TypeInitializationException)
            {
                // Raised when the static constructor fails, for example while loading the RAS
                // assemblies, on the first use of the class through new CrystalFilter() or
                // IsRASInstalledAndSupported.
                Environment.ExitCode = 4;
            }
            catch (Exception ex)
            {
                // Any other failure is recorded as an error message and gives exit code 2; the
                // output file may be missing or incomplete.
                msgs.Add(ImportMessageType.Error, ex.Message);
                Environment.ExitCode = 2;
            }
            finally
            {
                try
                {
                    // The messages are saved on every path, including the RAS-required early
                    // return; only a failure here changes the exit code to 3.
                    msgs.Save(messagesFileName);
                }
                catch
                {
                    Environment.ExitCode = 3;
                }
            }
        }
    }      
}
