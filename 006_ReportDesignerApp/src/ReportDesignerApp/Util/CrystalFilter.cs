/*
 * Converts a Crystal Reports file into C1Report objects and can write them out as one XML document
 * with a message log. The public Import loads the file with the Crystal engine and passes the main
 * ReportDocument to the private Import. That method brings over, in order, the data source
 * (connection string plus a SQL record source), page layout, groups and areas, and sends each
 * report object to ImportField. ImportField calls Import again for each subreport, so every report
 * ends up in the Reports list. Two static tables built once in the static constructor translate
 * Crystal enum values, special field names and aggregate names. Instance state ties the steps
 * together: ImportDataSource sets the table-prefix flag that FixFieldRef reads later, and
 * _percentOfSumFields is swapped out around each nested import.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using C1.C1Report;
using Section = C1.C1Report.Section;
using Engine=CrystalDecisions.CrystalReports.Engine;
using Shared = CrystalDecisions.Shared;
using Microsoft.Win32;

namespace ReportDesignerApp.Util
{
    /// <summary>
    /// Holds the state of one import run, so one instance should serve one Import call at a time.
    /// The private methods share _messages, _reports, the prefix flag and the percent-of-sum map,
    /// and they assume the public Import has set them up first.
    /// </summary>
    class CrystalFilter
    {
        /// <summary>
        /// Filled by the private Import, which adds each report before walking its sections. The
        /// main report therefore comes first, and subreports follow in the order they are reached.
        /// The public Import clears it at the start of each run.
        /// </summary>
        private List<C1Report> _reports = new List<C1Report>();
        /// <summary>
        /// Maps a converted aggregate expression text to every field that showed it as a Crystal
        /// PercentOfSum. The entries are resolved into grand-total divisions when the ReportFooter
        /// area is processed. Each nested Import replaces this map with a fresh one and restores
        /// the caller's map at the end, so a subreport's entries never mix with its parent's.
        /// </summary>
        private Dictionary<string, List<Field>> _percentOfSumFields = new Dictionary<string, List<Field>>();

        private const string RASClientDocName = "CrystalDecisions.ReportAppServer.ClientDoc, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";
        private const string RASControllersName = "CrystalDecisions.ReportAppServer.Controllers, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";
        private const string RASDataDefModelName = "CrystalDecisions.ReportAppServer.DataDefModel, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";
        private const string RASReportDefModelName = "CrystalDecisions.ReportAppServer.ReportDefModel, Version=13.0.2000.0, Culture=neutral, PublicKeyToken=692FBEA5521E1304";

        private const string RASClientDocPartialName = "CrystalDecisions.ReportAppServer.ClientDoc";
        private const string RASControllersPartialName = "CrystalDecisions.ReportAppServer.Controllers";
        private const string RASDataDefModelPartialName = "CrystalDecisions.ReportAppServer.DataDefModel";
        private const string RASReportDefModelPartialName = "CrystalDecisions.ReportAppServer.ReportDefModel";

        /// <summary>
        /// Holds several conversions in one table whose keys are boxed Crystal enum values and
        /// plain strings. Enum equality also compares the enum type, so two values from different
        /// enums with the same number do not collide. A lookup of a value that was never added
        /// returns null, which is why callers test Contains before casting.
        /// </summary>
        private static Hashtable _cvt;
        /// <summary>
        /// Maps Crystal summary-function names to C1 aggregate function names, and GetExpression
        /// matches them as prefixes. No key is a prefix of another, so the undefined Hashtable
        /// enumeration order cannot change which key matches. PercentOfSum becomes a plain Sum
        /// here, and the private Import later turns it into a percentage.
        /// </summary>
        private static Hashtable _cvtAgg;

        /// <summary>
        /// Stays null until the XtremeSamplePath getter first runs the search. After that it holds
        /// a non-null path for the rest of the process.
        /// </summary>
        private static string _xtremeSamplePath = null;
        private static bool? _isRASInstalledAndSupported = null;

        private static CrystalDecisions.Shared.AreaSectionKind[] _areaSectionKinds;

        /// <summary>
        /// Set from the input file name without extension and used as the starting ReportName of
        /// every report, subreports included. A main report's non-empty title replaces it, and
        /// ImportField renames each subreport after importing it.
        /// </summary>
        private string _defName;
        /// <summary>
        /// Supplied by the public Import. Every warning raised during conversion goes here, so it
        /// must be set before the private Import runs.
        /// </summary>
        private ImportMessages _messages;
        /// <summary>
        /// ImportDataSource sets it to false for one table and true for several tables. When
        /// ImportDataSource returns early (no tables, or tables on different connections) it keeps
        /// its previous value. A nested subreport import can therefore leave a value here that the
        /// parent report's later fields then see.
        /// </summary>
        private bool _isFieldWithTablePrefix = false; // used to mark whether the single table in the report needs table prefix in field names when importing data source

        // User needs CR 2008 Runtime version 13.0.2000 or later.
        private static readonly Version MinSupportedRASVersion = new Version(13, 0, 2000, 0);
        
        /// <summary>
        /// Builds both lookup tables once per process. Group header and footer areas map to the
        /// level-1 section types only as placeholders, because the private Import computes the real
        /// section number for each group level.
        /// </summary>
        static CrystalFilter()
        {
            _cvt = new Hashtable();
            _cvt.Add(Shared.PaperOrientation.Portrait, OrientationEnum.Portrait);
            _cvt.Add(Shared.PaperOrientation.Landscape, OrientationEnum.Landscape);

            // The NoDetail sort variants fold into plain ascending or descending, because C1
            // sorting has only these two directions.
            _cvt.Add(Shared.SortDirection.DescendingOrder, SortEnum.Descending);
            _cvt.Add(Shared.SortDirection.AscendingOrder, SortEnum.Ascending);
            _cvt.Add(Shared.SortDirection.DescendingOrderNoDetail, SortEnum.Descending);
            _cvt.Add(Shared.SortDirection.AscendingOrderNoDetail, SortEnum.Ascending);

            _cvt.Add(Shared.AreaSectionKind.ReportHeader, SectionTypeEnum.Header);
            _cvt.Add(Shared.AreaSectionKind.PageHeader, SectionTypeEnum.PageHeader);
            _cvt.Add(Shared.AreaSectionKind.GroupHeader, SectionTypeEnum.GroupHeader1);
            _cvt.Add(Shared.AreaSectionKind.Detail, SectionTypeEnum.Detail);
            _cvt.Add(Shared.AreaSectionKind.GroupFooter, SectionTypeEnum.GroupFooter1);
            _cvt.Add(Shared.AreaSectionKind.PageFooter, SectionTypeEnum.PageFooter);
            _cvt.Add(Shared.AreaSectionKind.ReportFooter, SectionTypeEnum.Footer);

            // Every horizontal alignment is paired with bottom vertical alignment. Decimal
            // alignment is approximated as right-aligned.
            _cvt.Add(Shared.Alignment.DefaultAlign, FieldAlignEnum.General);
            _cvt.Add(Shared.Alignment.Decimal, FieldAlignEnum.RightBottom);
            _cvt.Add(Shared.Alignment.HorizontalCenterAlign, FieldAlignEnum.CenterBottom);
            _cvt.Add(Shared.Alignment.Justified, FieldAlignEnum.JustBottom);
            _cvt.Add(Shared.Alignment.LeftAlign, FieldAlignEnum.LeftBottom);
            _cvt.Add(Shared.Alignment.RightAlign, FieldAlignEnum.RightBottom);

            // Blank and double lines both become Solid here. SingleLine has no entry, so callers
            // that look up a line style fall back to Solid for it.
            _cvt.Add(Shared.LineStyle.BlankLine, BorderStyleEnum.Solid);
            _cvt.Add(Shared.LineStyle.DashLine, BorderStyleEnum.Dash);
            _cvt.Add(Shared.LineStyle.DotLine, BorderStyleEnum.Dot);
            _cvt.Add(Shared.LineStyle.NoLine, BorderStyleEnum.Transparent);
            _cvt.Add(Shared.LineStyle.DoubleLine, BorderStyleEnum.Solid);

            // Pairs Crystal and .NET paper sizes by name, after dropping the first five characters
            // of the Crystal name. For example, PaperA4 becomes "A4", which equals PaperKind.A4.
            // The inner break stops at the first match, so each Crystal size is added at most
            // once. Sizes with no matching name get no entry, and the private Import then falls
            // back to Letter.
            foreach (Shared.PaperSize ps in Enum.GetValues(typeof(Shared.PaperSize)))
            {
                foreach (PaperKind pk in Enum.GetValues(typeof(PaperKind)))
                {
                    string pkname = pk.ToString();
                    string psname = ps.ToString().Substring(5);
                    if (pkname == psname)
                    {
                        _cvt.Add(ps, pk);
                        break;
                    }
                }
            }

            // GetExpression uses these only when the trimmed formula name equals a key exactly.
            // Print date and time both become Now(), so any difference between them has to come
            // from the field's Format.
            _cvt.Add("ReportTitle", "Report.ReportName");
            _cvt.Add("PrintDate", "Now()");
            _cvt.Add("PrintTime", "Now()");

            // Page number and page count become C1's built-in [Page] and [Pages] variables.
            _cvt.Add("PageNumber", "[Page]");
            _cvt.Add("PageCount", "[Pages]");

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

        // Find X:\Program Files\Microsoft Visual Studio .NET/Crystal Reports/Samples/Databases folder under any
        // versions of VS.NET.
        private static string XtremeSamplePath
        {
            // Runs the search on first use and then returns the cached value. FindXtremeSample
            // always leaves a non-null path behind, so the search runs at most once per process.
            get
            {
                if (_xtremeSamplePath != null)
                {
                    return _xtremeSamplePath;
                }

                FindXtremeSample();
                return _xtremeSamplePath;
            }
        }
        /// <summary>
        /// Searches for the xtreme.mdb sample database. It starts from a hard-coded default path,
        /// then looks through the listed sample folders under Program Files in list order, and
        /// finally checks one more fixed location. The first file found wins. If nothing is found
        /// the default stays, even though that file may not exist.
        /// </summary>
        private static void FindXtremeSample()
        {
            // Environment.GetFolderPath returns the Program Files folder that matches the bitness
            // of the running process, so a 32-bit process on 64-bit Windows searches the x86
            // folder.
            string programFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

            // Set default value.
            _xtremeSamplePath = "c:\\Program Files\\Microsoft Visual Studio .NET" +
                "\\Crystal Reports\\Samples\\Database\\xtreme.mdb";

            // Look into following sub-folders from '\Program File' folder.
            List<string> subFolders = new List<string>();
            subFolders.Add("\\Microsoft Visual Studio 11.0\\Crystal Reports\\Samples");
            subFolders.Add("\\Microsoft Visual Studio 10.0\\Crystal Reports\\Samples");
            subFolders.Add("\\Microsoft Visual Studio 9.0\\Crystal Reports\\Samples");
            subFolders.Add("\\Microsoft Visual Studio 8\\Crystal Reports\\Samples");
            subFolders.Add("\\Business Objects\\Common\\3.5\\Samples");
            subFolders.Add("\\Business Objects\\Crystal Reports 11\\Samples");
            subFolders.Add("\\Crystal Decisions\\Crystal Reports 10\\Samples");
            subFolders.Add("\\Crystal Decisions\\Crystal Reports 9\\Samples");

            string xtremeFile = null;
            // Earlier entries in the list take priority, and folders that do not exist are skipped
            // without error.
            for (int n = 0; n < subFolders.Count; n++)
            {
                string path = programFilePath + subFolders[n];
                if (!Directory.Exists(path))
                {
                    continue;
                }

                // Checks only one directory level below each Samples folder, looking for
                // Databases\xtreme.mdb. Deeper folders are not visited.
                foreach (string subDir in Directory.GetDirectories(programFilePath + subFolders[n]))
                {
                    xtremeFile = subDir + "\\Databases\\xtreme.mdb";
                    if (File.Exists(xtremeFile))
                    {
                        _xtremeSamplePath = xtremeFile;
                        return;
                    }
                }
            }

            // VS.NET 2003 has tradition that xtreme is under "Databases" rather than "Database" folder.
            xtremeFile = programFilePath + "\\Microsoft Visual Studio .NET" + 
                "\\Crystal Reports\\Samples\\Databases\\xtreme.mdb";
            // Replaces the default only when this last candidate file exists.
            if (File.Exists(xtremeFile))
            {
                _xtremeSamplePath = xtremeFile;
            }
        }

        /// <summary>
        /// Compares only the server and database names, ignoring case. Two tables on the same
        /// server and database with different logins therefore count as one connection.
        /// </summary>
        private bool IsConnectionsEqual(Shared.ConnectionInfo ci1, Shared.ConnectionInfo ci2)
        {
            return (string.Compare(ci1.DatabaseName, ci2.DatabaseName, true) == 0)
                && (string.Compare(ci1.ServerName, ci2.ServerName, true) == 0);
        }

        /// <summary>
        /// Chooses a connection string from the Crystal connection info. A server name containing
        /// "xtreme" is replaced by the discovered sample path. A path ending in .mdb gets a Jet OLE
        /// DB string. A server plus a database name gets a SQL Server OLE DB string. Anything else
        /// leaves the connection string as it was and adds a warning. The file path of an Access
        /// database is read from ServerName, which is why that value is tested for .mdb.
        /// </summary>
        private void ImportConnectionInfo(Shared.ConnectionInfo ci, C1Report c1r)
        {
            string databaseName = ci.ServerName;
            if (databaseName.ToLower().IndexOf("xtreme") > -1) //xtreme sample
            {
                databaseName = XtremeSamplePath;
            }

            if (databaseName.ToLower().EndsWith(".mdb"))
            {
                c1r.DataSource.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + databaseName;
                return;
            }

            // Both the server and the database name are required. With either one empty, control
            // falls through to the warning below.
            if (string.IsNullOrEmpty(databaseName) == false && string.IsNullOrEmpty(ci.DatabaseName) == false)
            {
                string connectionString = string.Format(
                    "Provider=SQLOLEDB.1;Data Source={0};Initial Catalog={1};",
                    databaseName, ci.DatabaseName); // Use given database name (in report) as the connection database
                // A user ID switches to SQL authentication, and the password is added only when it
                // is non-empty. With no user ID the string uses Windows integrated security.
                if (string.IsNullOrEmpty(ci.UserID) == false)
                {
                    connectionString += string.Format("Persist Security Info=True;User ID={0};", ci.UserID);
                    if (string.IsNullOrEmpty(ci.Password) == false)
                    {
                        connectionString += string.Format("Password={0};", ci.Password);
                    }
                }
                else
                {
                    connectionString += "Integrated Security=SSPI;";
                }

                c1r.DataSource.ConnectionString = connectionString;
                return;
            }

            AddWarningWhenImportDataSource(string.Format(
                "Report uses unsupported data source.\r\nServer=[{0}]\r\nDatabaseName=[{1}]",
                databaseName, ci.DatabaseName));
        }

        /// <summary>
        /// A null or empty text is replaced with a generic explanation. Every warning is worded as
        /// a multi-table case and asks the user to set RecordSource, even when ImportDataSource
        /// called this for a single-table report.
        /// </summary>
        private void AddWarningWhenImportDataSource(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                text = "Report's data source cannot be imported automatically because it has complex data structure which currently is unsupported.";
            }

            _messages.Add(ImportMessageType.Warning, string.Format(
                "This report uses a multi-table data source.\r\n{0}" +
                "\r\nAfter importing it, remember to set the DataSource.RecordSource property to the appropriate SQL statement.",
                text));
        }

        /// <summary>
        /// Builds the connection string and a SQL RecordSource for one report. With no tables it
        /// does nothing. If any table's connection differs from the first table's, it keeps the
        /// first connection, warns and sets no RecordSource. A single table gets select * and turns
        /// the prefix flag off. Several tables get explicit aliased columns and either a plain
        /// table list or a join tree built from the report's links. Every unsupported shape ends in
        /// a warning with RecordSource left unset.
        /// </summary>
        private void ImportDataSource(Engine.ReportDocument rpt, C1Report c1r)
        {
            if (rpt.Database.Tables.Count <= 0) return;

            // Detect data connection.
            Dictionary<string, bool> tableMatch = new Dictionary<string, bool>();

            Shared.ConnectionInfo ci1 = rpt.Database.Tables[0].LogOnInfo.ConnectionInfo;
            // Every table location starts out as unlinked. Links mark their two tables as linked,
            // and the tables still unlinked at the end are appended to FROM as cross-joined
            // tables.
            tableMatch[rpt.Database.Tables[0].Location] = false;
            for (int n = 1; n < rpt.Database.Tables.Count; n++)
            {
                Engine.Table table = rpt.Database.Tables[n];
                Shared.ConnectionInfo ci2 = table.LogOnInfo.ConnectionInfo;

                tableMatch[table.Location] = false;
                if (IsConnectionsEqual(ci1, ci2) == false)
                {
                    // When report has multiple tables with different connections, 
                    // we need to import the connection of first table and give warning to user.
                    ImportConnectionInfo(ci1, c1r);

                    AddWarningWhenImportDataSource(
                        "Report\'s data source cannot be imported automatically because " +
                        "tables reference different data sources.");
                    return;
                }
            }
            ImportConnectionInfo(ci1, c1r);
            // The ORDER BY refers to real [table].[field] names rather than the aliases, so the
            // same text works after both select * and the aliased select lists. It is empty when
            // no database sort fields exist.
            string orderBy = GenerateOrderBy(rpt.DataDefinition.SortFields);
            

            // Only one table for DB.
            if (rpt.Database.Tables.Count == 1)
            {
                _isFieldWithTablePrefix = false;
                // For example, a table at location Customer sorted on Name gives "select * from
                // [Customer]" followed by a new line and "order by [Customer].[Name]".
                c1r.DataSource.RecordSource = "select * from [" + rpt.Database.Tables[0].Location + "]" + orderBy;
                return;
            }

            // Generate SQL statement.

            _isFieldWithTablePrefix = true;
            StringBuilder selectText = new StringBuilder();
            StringBuilder fromText = new StringBuilder();

            // When report doesn't have links, just generate a select statement over all tables
            // 'select [Products].[ProductID] as [Products_ProductID], ... from [Products], [Categories]'
            if (rpt.Database.Links.Count <= 0)
            {
                // Every column gets an alias made from the table location and the field name, such
                // as [Orders].[OrderID] as [Orders_OrderID]. FixFieldRef produces the same alias
                // names while the prefix flag is true. Tables without fields are left out of both
                // the select list and the FROM list.
                foreach (Engine.Table table in rpt.Database.Tables)
                {
                    if (table.Fields.Count <= 0) continue;

                    // table.Location likes 'pubs.dbo.sales', we need alias them for 'select' and 'from' clauses.
                    fromText.Append(string.Format("[{0}], ", table.Location));
                    foreach (Engine.FieldDefinition fd in table.Fields)
                    {
                        selectText.Append(string.Format("[{0}].[{1}] as [{2}_{3}], ",
                            table.Location, fd.Name, table.Location, fd.Name));
                    }
                }

                // Both builders can be empty only when no table had any fields.
                if (selectText.Length <= 0 || fromText.Length <= 0)
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }

                // Remove additional comma separator at end.
                selectText.Remove(selectText.Length - 2, 2);
                fromText.Remove(fromText.Length - 2, 2);

                c1r.DataSource.RecordSource = string.Format(
                    "select {0}\r\nfrom {1}{2}", selectText.ToString(), fromText.ToString(), orderBy);
                return;
            }

            // When report has links, generate a select statement joining the linked tables.
            foreach (Engine.Table table in rpt.Database.Tables)
            {
                foreach (Engine.FieldDefinition fd in table.Fields)
                {
                    selectText.Append(string.Format("[{0}].[{1}] as [{2}_{3}], ",
                        table.Location, fd.Name, table.Location, fd.Name));
                }
            }

            if (selectText.Length <= 0)
            {
                // Seems there's nothing can be imported.
                AddWarningWhenImportDataSource(null);
                return;
            }

            // Groups of linked tables; tables in the same group share the same join expression.
            List<Dictionary<string, StringBuilder>> linkGroups = new List<Dictionary<string, StringBuilder>>();
            for (int n = 0; n < rpt.Database.Links.Count; n++)
            {
                Engine.TableLink link = rpt.Database.Links[n];
                // The link is accepted only when it has at least one field and the same number of
                // source and destination fields. GenerateLinkTable pairs the fields by index.
                if (link.DestinationFields.Count != link.SourceFields.Count ||
                    link.DestinationFields.Count <= 0)
                {
                    // We cannot handle complex link like multiple fields link to another multiple fields.
                    AddWarningWhenImportDataSource(null);
                    return;
                }

                string sourceTableLoc = link.SourceTable.Location;
                tableMatch[sourceTableLoc] = true;

                string desTableLoc = link.DestinationTable.Location;
                tableMatch[desTableLoc] = true;

                StringBuilder matchedSource = null, matchedDes = null;
                int match1 = -1, match2 = -1;

                // After this loop, matchedSource is non-null only if some group contains the
                // source table. Once a match is found, the short-circuit stops later TryGetValue
                // calls from overwriting it, and a failed TryGetValue leaves null. The same holds
                // for matchedDes.
                for (int m = 0; m < linkGroups.Count; m++)
                {
                    Dictionary<string, StringBuilder> linkGroup = linkGroups[m];

                    // We can use any existed link in current group to link more tables.
                    if (match1 == -1 && linkGroup.TryGetValue(sourceTableLoc, out matchedSource))
                    {
                        match1 = m;
                    }
                    if (match2 == -1 && linkGroup.TryGetValue(desTableLoc, out matchedDes))
                    {
                        match2 = m;
                    }
                }

                // Search from the first link for subsequent linking, so that the same table
                // is not referenced twice in the final SQL.
                if (matchedSource != null && matchedDes == null)
                {
                    if (GenerateLinkTable(matchedSource, new StringBuilder("[" + desTableLoc + "]"), link) == false)
                    {
                        return;
                    }

                    linkGroups[match1].Add(desTableLoc, matchedSource);
                }
                else if (matchedSource == null && matchedDes != null)
                {
                    if (GenerateLinkTable(new StringBuilder("[" + sourceTableLoc + "]"), matchedDes, link) == false)
                    {
                        return;
                    }
                    
                    linkGroups[match2].Add(sourceTableLoc, matchedDes);
                }
                else if (matchedSource == null && matchedDes == null)
                {
                    StringBuilder newSource = new StringBuilder("[" + sourceTableLoc + "]");
                    if (GenerateLinkTable(newSource, new StringBuilder("[" + desTableLoc + "]"), link) == false)
                    {
                        return;
                    }

                    Dictionary<string, StringBuilder> newLinkGroup = new Dictionary<string, StringBuilder>();
                    newLinkGroup.Add(sourceTableLoc, newSource);
                    newLinkGroup.Add(desTableLoc, newSource);

                    linkGroups.Add(newLinkGroup);
                }
                else if (matchedSource != null && matchedDes != null && matchedSource != matchedDes)
                {
                    if (GenerateLinkTable(matchedSource, matchedDes, link) == false)
                    {
                        return;
                    }

                    // We've merged matchedDes to matchedSource.
                    foreach (string mergedLoc in linkGroups[match2].Keys)
                    {
                        linkGroups[match1][mergedLoc] = matchedSource;
                    }
                    linkGroups.RemoveAt(match2);
                }
                else
                {
                    AddWarningWhenImportDataSource(null);
                    return;
                }
            }

            // Every link either adds, extends or merges a group, or returns. More than one group
            // left over means separate join trees with no link between them.
            if (linkGroups.Count != 1)
            {
                // There are multiple loosely connected link groups.
                AddWarningWhenImportDataSource(null);
                return;
            }

            // All entries of the only group share one builder, so taking the first entry is
            // enough.
            foreach (string loc in linkGroups[0].Keys)
            {
                fromText = linkGroups[0][loc];
                break;
            }

            if (fromText.Length <= 0)
            {
                AddWarningWhenImportDataSource(null);
                return;
            }

            // Remove additional comma separator at end.
            selectText.Remove(selectText.Length - 2, 2);
            // Remove additional parenthesis.
            fromText.Remove(0, 1);
            fromText.Remove(fromText.Length - 1, 1);

            // Add tables without linking to DB.
            StringBuilder unlinkedTables = new StringBuilder();
            // Tables never named in a link are added after the join expression, separated by
            // commas, which makes them cross joins in the resulting SQL.
            foreach (string table in tableMatch.Keys)
            {
                if (tableMatch[table] == false)
                {
                    unlinkedTables.Append(string.Format("[{0}], ", table));
                }
            }
            if (unlinkedTables.Length > 0)
            {
                fromText.Append(", ");
                fromText.Append(unlinkedTables.Remove(unlinkedTables.Length - 2, 2));
            }

            c1r.DataSource.RecordSource = string.Format("select {0}\r\nfrom {1}{2}",
                selectText.ToString(), fromText.ToString(), orderBy);
        }

        // Left and right both have parenthesis, no parenthesis wrapper current expression.
        private bool GenerateLinkTable(StringBuilder left, StringBuilder right, Engine.TableLink link)
        {
            switch (link.JoinType)
            {
                case Shared.LinkJoinType.Equal:
                    left.Append(" inner join ");
                    break;
                case Shared.LinkJoinType.LeftOuter:
                    left.Append(" left outer join ");
                    break;
                case Shared.LinkJoinType.RightOuter:
                    left.Append(" right outer join ");
                    break;

                default: // Link types other than above are unsupported
                    AddWarningWhenImportDataSource(null);
                    return false;
            }

            left.Append(right);
            left.Append(" on ");
            left.Append(string.Format("[{0}].[{1}] = [{2}].[{3}]",
                link.SourceTable.Location, link.SourceFields[0].Name,
                link.DestinationTable.Location, link.DestinationFields[0].Name));
            // Each further field pair adds one more equality condition. The link has already been
            // checked to have equal numbers of source and destination fields.
            for (int n = 1; n < link.DestinationFields.Count; n++)
            {
                left.Append(string.Format("and [{0}].[{1}] = [{2}].[{3}]",
                link.SourceTable.Location, link.SourceFields[n].Name,
                link.DestinationTable.Location, link.DestinationFields[n].Name));
            }
            left.Insert(0, '(');
            left.Append(")");

            return true;
        }

        /// <summary>
        /// Builds an ORDER BY clause from the database fields among the sort fields, skipping
        /// formula fields and other kinds. Only DescendingOrder adds "desc". Every other direction,
        /// DescendingOrderNoDetail included, adds the field with no keyword. With no usable field
        /// the result is empty, so callers can append it without a check.
        /// </summary>
        private static string GenerateOrderBy(Engine.SortFields sortFields)
        {
            StringBuilder result = new StringBuilder();
            for (int n = 0; n < sortFields.Count; n++)
            {
                Engine.SortField sortField = sortFields[n];

                // Only database fields can be OrderBy of SQL, ignore other fields like group names.
                if (sortField.Field.Kind != Shared.FieldKind.DatabaseField) continue;

                string orderField = GetOrderByFieldName(sortField.Field);
                if (sortField.SortDirection == Shared.SortDirection.DescendingOrder)
                {
                    result.Append(string.Format("{0} desc, ", orderField));
                }
                else
                {
                    result.Append(string.Format("{0}, ", orderField));
                }
            }

            if (result.Length > 0)
            {
                // The clause starts on a new line so that it follows the FROM text directly.
                result.Insert(0, "\r\norder by ");
                // Skip last comma and space characters.
                result.Remove(result.Length - 2, 2);
            }

            return result.ToString();
        }

        private static string GetOrderByFieldName(Engine.FieldDefinition sortField)
        {
            //We need get expression and generete an appropriate fieldname for sql statement.
            //for example a sortField expression: "{pubs.dbo.sales.stor_id}"
            //need generate order by [pubs.dbo.sales].[stor_id] for sql
            string name = sortField.FormulaName.TrimStart(new char[] { '{' }).TrimEnd(new char[] { '}' });
            string[] parts = name.Split('.');
            if (parts.Length < 2)
            {
                return sortField.Name;
            }

            // The last dot-separated part is the field name, and all earlier parts are joined back
            // together as the table location. For example, "{Customer.Customer Name}" becomes
            // [Customer].[Customer Name]. A name with no dot falls back to the field's Name
            // without brackets.
            string tableLocation = string.Join(".", parts, 0, parts.Length - 1);
            string fieldName = parts[parts.Length - 1];
            return string.Format("[{0}].[{1}]", tableLocation, fieldName);
        }

        /// <summary>
        /// Converts one ReportDocument into c1r and recurses for subreports through ImportField.
        /// Order matters: the data source must be imported first, because it sets the prefix flag
        /// that the field expressions depend on. Layout is copied only for the main report. Groups
        /// are added before areas, because the section numbers depend on the group count. Always
        /// returns true.
        /// </summary>
        private bool Import(Engine.ReportDocument rpt, C1Report c1r)
        {
            Dictionary<string, List<Field>> outerPercentOfSumFields = _percentOfSumFields;
            _percentOfSumFields = new Dictionary<string, List<Field>>();
            // Subreports keep the default name here, because ImportField renames them after this
            // call returns.
            c1r.ReportName = _defName;
            if (!rpt.IsSubreport)
            {
                string s = rpt.SummaryInfo.ReportTitle;
                if (s != null && s.Length > 0)
                {
                    c1r.ReportName = s;
                }
            }
            _reports.Add(c1r);

            ImportDataSource(rpt, c1r);

            if (!rpt.IsSubreport)
            {
                Layout lo = c1r.Layout;
                // Width and margins are copied from the Crystal print options without any unit
                // conversion.
                lo.Width = rpt.PrintOptions.PageContentWidth;
                if (_cvt.Contains(rpt.PrintOptions.PaperOrientation))
                {
                    lo.Orientation = (OrientationEnum)_cvt[rpt.PrintOptions.PaperOrientation];
                }
                Shared.PageMargins m = rpt.PrintOptions.PageMargins;
                lo.MarginLeft = m.leftMargin;
                lo.MarginTop = m.topMargin;
                lo.MarginRight = m.rightMargin;
                lo.MarginBottom = m.bottomMargin;
                lo.PaperSize = _cvt.Contains(rpt.PrintOptions.PaperSize) ?
                    (PaperKind)_cvt[rpt.PrintOptions.PaperSize] : PaperKind.Letter;
            }

            Engine.DataDefinition dd = rpt.DataDefinition;
            // Each Crystal group becomes a C1 group named after its condition field plus " Group".
            // Its sort comes from the first sort field with the same field name, or NoSort when
            // none matches.
            foreach (Engine.Group g in dd.Groups)
            {
                Engine.FieldDefinition fd = g.ConditionField;
                string expr = GetExpression(dd, fd.FormulaName);
                SortEnum se = SortEnum.NoSort;
                foreach (Engine.SortField sf in dd.SortFields)
                {
                    if (sf.Field.Name == fd.Name && _cvt.Contains(sf.SortDirection))
                    {
                        se = (SortEnum)_cvt[sf.SortDirection];
                        break;
                    }
                }
                c1r.Groups.Add(fd.Name + " Group", expr, se);
            }

            // Group header and footer section numbers interleave: header n is 3+2n and footer n is
            // 4+2n. Headers are numbered upward from 5. Footers are numbered downward from the
            // innermost level, because Crystal lists the innermost footer first. With two groups,
            // the headers get 5 and 7 and the footers get 8 then 6.
            int gha = 5;
            int gfa = 4 + 2 * c1r.Groups.Count;
            foreach (Engine.Area a in rpt.ReportDefinition.Areas)
            {
                SectionTypeEnum ste = (SectionTypeEnum)_cvt[a.Kind];
                switch (a.Kind)
                {
                    case Shared.AreaSectionKind.GroupHeader:
                        ste = (SectionTypeEnum)(gha);
                        gha += 2;
                        break;
                    case Shared.AreaSectionKind.GroupFooter:
                        ste = (SectionTypeEnum)(gfa);
                        gfa -= 2;
                        break;
                }
                Section c1s = c1r.Sections[ste];
                c1s.Name = a.Kind.ToString();
                Engine.AreaFormat af = a.AreaFormat;
                // A C1 section cannot split into sub-sections. With one Crystal sub-section, its
                // keep-together and suppress flags are combined with the area's flags; with
                // several, only the area's flags are used.
                if (a.Sections.Count == 1)
                {
                    c1s.KeepTogether = af.EnableKeepTogether || a.Sections[0].SectionFormat.EnableKeepTogether;
                    c1s.Visible = !af.EnableSuppress && !a.Sections[0].SectionFormat.EnableSuppress;
                }
                else
                {
                    c1s.KeepTogether = af.EnableKeepTogether;
                    c1s.Visible = !af.EnableSuppress;
                }
                c1s.Repeat = true;
                // A new page after the report footer, or a new page before the report header, is
                // ignored unless the area asks for both.
                if (af.EnableNewPageAfter && af.EnableNewPageBefore)
                {
                    c1s.ForcePageBreak = ForcePageBreakEnum.BeforeAndAfter;
                }
                else if (af.EnableNewPageAfter && c1s.Type != SectionTypeEnum.Footer)
                {
                    c1s.ForcePageBreak = ForcePageBreakEnum.After;
                }
                else if (af.EnableNewPageBefore && c1s.Type != SectionTypeEnum.Header)
                {
                    c1s.ForcePageBreak = ForcePageBreakEnum.Before;
                }

                // Stacks the Crystal sub-sections into one C1 section. Objects in each sub-section
                // are shifted down by the total height of the sub-sections before it, and the
                // section height ends as the sum of all of them. For example, heights of 300 and
                // 200 move the second sub-section's objects down by 300 and give a height of 500.
                int asofar = 0;
                foreach (Engine.Section s in a.Sections)
                {
                    c1s.Height = s.Height + asofar;

                    Engine.SectionFormat sf = s.SectionFormat;
                    // White counts as no color, so the C1 default stays. When several sub-sections
                    // have a color, the last non-white one wins.
                    if (sf.BackgroundColor.ToArgb() != Color.White.ToArgb())
                    {
                        c1s.BackColor = sf.BackgroundColor;
                    }
                    foreach (Engine.ReportObject ro in s.ReportObjects)
                    {
                        Rectangle r = new Rectangle(ro.Left, ro.Top + asofar, ro.Width, ro.Height);
                        // The field is created with no text at the object's stacked position, and
                        // ImportField fills it in. ImportField may also add border and shadow
                        // fields to the same section.
                        Field f = c1s.Fields.Add(ro.Name, null, r);
                        ImportField(dd, ro, c1s, f);
                    }
                    asofar += s.Height;
                }

                // Each distinct PercentOfSum expression gets one zero-sized calculated field in
                // the report footer that holds the grand total. Each collected field is then
                // divided by that total and formatted as a percent. For example, "Sum([Amount])"
                // becomes "Sum([Amount])/GrandTotalField_<guid>.Value". Fields gathered in areas
                // that come after the report footer are never handled and keep their plain Sum.
                if (a.Kind == Shared.AreaSectionKind.ReportFooter && _percentOfSumFields.Count > 0)
                {
                    foreach (string fieldText in _percentOfSumFields.Keys)
                    {
                        // Guid in [pubs] doesn't work.
                        string posfix = Guid.NewGuid().ToString().Replace('-', '_');
                        Field grandTotalField = c1s.Fields.Add("GrandTotalField_" + posfix, null, Rectangle.Empty);

                        grandTotalField.Text = fieldText;
                        grandTotalField.Calculated = true;

                        foreach (Field field in _percentOfSumFields[fieldText])
                        {
                            field.Text = field.Text + "/" + grandTotalField.Name + ".Value";
                            field.Format = "Percent";
                        }
                    }
                    _percentOfSumFields.Clear();
                }
            }
            // Restores the caller's map, so a parent report can carry on collecting after a
            // subreport import.
            _percentOfSumFields = outerPercentOfSumFields;
            return true;
        }

        /// <summary>
        /// Copies the settings that every report object shares, draws the border, then handles the
        /// object by its runtime type: field, text, line, box or subreport. The first matching type
        /// returns. Any other kind becomes a visible placeholder.
        /// </summary>
        private void ImportField(Engine.DataDefinition doc, Engine.ReportObject ro, Section c1s, Field c1f)
        {
            Engine.ObjectFormat of = ro.ObjectFormat;

            c1f.CanGrow = of.EnableCanGrow;
            c1f.Visible = !of.EnableSuppress;

            c1f.KeepTogether = ro.ObjectFormat.EnableKeepTogether;

            if (_cvt.Contains(of.HorizontalAlignment))
            {
                c1f.Align = (FieldAlignEnum)_cvt[of.HorizontalAlignment];
            }

            ImportFieldBorder(doc, ro, c1s, c1f);

            Engine.FieldObject fo = ro as Engine.FieldObject;
            if (fo != null)
            {
                c1f.Font = fo.Font;
                c1f.ForeColor = fo.Color;
                // The field's Text is the translated expression, and Calculated makes C1 evaluate
                // it rather than print it literally.
                c1f.Text = GetExpression(doc, fo.DataSource.FormulaName);
                c1f.Calculated = true;

                Engine.FieldFormat ff = fo.FieldFormat;
                if (ff.CommonFormat.EnableSuppressIfDuplicated)
                {
                    c1f.HideDuplicates = true;
                }

                // Running totals become running sums, scoped to the group when the running total
                // has a reset group and to the report or section otherwise. GetExpression resolves
                // a running-total name to its summarized field, so the summing comes only from
                // RunningSum.
                if (fo.DataSource.Kind == Shared.FieldKind.RunningTotalField)
                {
                    Engine.RunningTotalFieldDefinition rtfd = doc.RunningTotalFields[fo.DataSource.Name];
                    c1f.RunningSum = rtfd.Group != null ? RunningSumEnum.Group : RunningSumEnum.ReportOrSection;
                }

                // Date and time kinds get .NET-style date patterns. Strings, booleans, blobs and
                // the other listed kinds get no format. Currency and all remaining kinds try the
                // numeric format, and if that throws, the message is written to the console and no
                // format is set.
                switch (fo.DataSource.ValueType)
                {
                    case Shared.FieldValueType.DateTimeField:
        	            c1f.Format = GetDateTimeFormatString(fo.FieldFormat.DateTimeFormat);
                        break;
                    case Shared.FieldValueType.DateField:
        	            c1f.Format = GetDateFormatString(fo.FieldFormat.DateFormat);
                        break;
                    case Shared.FieldValueType.TimeField:
                        Engine.TimeFieldFormat fmt = fo.FieldFormat.TimeFormat;
        	            c1f.Format = GetTimeFormatString(fmt);
                        break;
                    case Shared.FieldValueType.BooleanField:
                    case Shared.FieldValueType.StringField:
                    case Shared.FieldValueType.PersistentMemoField:
                    case Shared.FieldValueType.BlobField:
                    case Shared.FieldValueType.ChartField:
                    case Shared.FieldValueType.SameAsInputField:
                    case Shared.FieldValueType.UnknownField:
                    case Shared.FieldValueType.Int64sField:
                    case Shared.FieldValueType.Int64uField:
                        break;
                    case Shared.FieldValueType.CurrencyField:
                    default:
                        try
                        {
                            Engine.NumericFieldFormat nfmt = fo.FieldFormat.NumericFormat;
                            c1f.Format = GetNumericFormatString(nfmt);
                        }
                        catch
                        {
                            Console.WriteLine("not currency...");
                        }
                        break;
                }

                // Registration is keyed by the converted Text, so all fields showing the same
                // aggregate expression share one grand-total field.
                if (fo.DataSource.FormulaName.StartsWith("PercentOfSum"))
                {
                    List<Field> fields;
                    if (_percentOfSumFields.TryGetValue(c1f.Text, out fields))
                    {
                        fields.Add(c1f);
                    }
                    else
                    {
                        _percentOfSumFields.Add(c1f.Text, new List<Field> { c1f });
                    }
                }
                return;
            }

            Engine.TextObject txo = ro as Engine.TextObject;
            if (txo != null)
            {
                c1f.Font = txo.Font;
                c1f.ForeColor = txo.Color;
                c1f.Text = txo.Text;

                return;
            }

            // A line becomes an empty field drawn as a BackSlant line. A zero-height (horizontal)
            // line is moved down by its own line width.
            Engine.LineObject lo = ro as Engine.LineObject;
            if (lo != null)
            {
                c1f.BorderColor = lo.LineColor;
                c1f.LineWidth = lo.LineThickness;
                c1f.Shape = new LineShape(LineSlantEnum.BackSlant);
                c1f.BorderStyle = _cvt.Contains(lo.LineStyle) ? (BorderStyleEnum)_cvt[lo.LineStyle] : BorderStyleEnum.Solid;

                if (c1f.Height == 0)
                {//compensate for strange scaling behaviour
                    c1f.Top += c1f.LineWidth;
                }
                return;
            }

            Engine.BoxObject bx = ro as Engine.BoxObject;
            if (bx != null)
            {
                if (bx.FillColor.ToArgb() != Color.White.ToArgb())
                {
                    c1f.BackColor = bx.FillColor;
                }
                // Any exception while copying box properties is swallowed, which can leave the box
                // with only some of its settings applied.
                try
                {
                    if (bx.EnableExtendToBottomOfSection)
                    {
                        c1f.Anchor = AnchorEnum.Vertical;
                    }
                    
                    c1f.BorderColor = bx.LineColor;
                    c1f.LineWidth = bx.LineThickness;
                    c1f.Shape = new LineShape(LineSlantEnum.NoSlant);
                    c1f.BorderStyle = _cvt.Contains(bx.LineStyle) ? (BorderStyleEnum)_cvt[bx.LineStyle] : BorderStyleEnum.Solid;
                }
                catch
                {
                }
                return;
            }

            // The subreport is converted through a recursive Import, which also adds it to
            // _reports, and is then named after its Crystal subreport name. An on-demand subreport
            // becomes a blue underlined label, and no Subreport is attached to it.
            Engine.SubreportObject srptObj = ro as Engine.SubreportObject;
            if (srptObj != null)
            {
                string fileName = srptObj.SubreportName;
                Engine.ReportDocument subrpt = srptObj.OpenSubreport(fileName);

                C1Report subC1r = new C1Report();
                Import(subrpt, subC1r);
                subC1r.ReportName = Path.GetFileNameWithoutExtension(fileName);

                if (srptObj.EnableOnDemand)
                {
                    c1f.Text = subrpt.Name;
                    c1f.ForeColor = Color.Blue;
                    c1f.Font.Underline = true;
                }
                else
                {
                    // Turns the subreport's record selection formula into a C1 string expression.
                    // The first " = " splits a quoted left side from a concatenated value. With
                    // the prefix flag off, "{Orders.CustomerID} = {?Pm-Customers.CustomerID}"
                    // becomes "\"[CustomerID] = \" & [CustomerID]". The flag used here is the one
                    // the subreport's own data source import left behind.
                    string link = FixFieldRef(subrpt.RecordSelectionFormula);
                    link = "\"" + link.Replace(" = ", " = \" & ");

                    // Only the single-link form is translated. When the subreport has more than
                    // one parameter field, a warning asks the user to write the link by hand.
                    if (subrpt.DataDefinition.ParameterFields.Count > 1)
                    {
                        string messageText = string.Format("This report contains subreport with multiple links.\r\n" +
                            "The import utility currently handles a single link. After importing, remember to set " +
                            "the Text property of the subreport field \'{0}\' to the appropriate linking expression.", c1f.Name);
                        _messages.Add(ImportMessageType.Warning, messageText);
                    }

                    c1f.Text = link;

                    c1f.Subreport = subC1r;
                }

                return;
            }

            // Unhandled object kinds are written to the console and shown in the report as a
            // light-blue boxed placeholder naming the kind and the object.
            Console.WriteLine(ro.Kind);
            c1f.Text = "Untranslated " + ro.Kind + ": " + ro.Name;
            c1f.BackColor = Color.LightBlue;
            c1f.BorderStyle = BorderStyleEnum.Solid;
            c1f.BorderColor = Color.Black;
        }

        /// <summary>
        /// Copies a non-white background color. A border is drawn only when all four sides have a
        /// non-zero width, and it goes on the field itself as one solid border. Otherwise each
        /// visible side becomes its own zero-thickness line field along that edge, named with the
        /// suffix lt, lb, ll or lr. Fields that can grow or shrink return before the separate sides
        /// and the drop shadow are added.
        /// </summary>
        private void ImportFieldBorder(Engine.DataDefinition doc, Engine.ReportObject ro, Section c1s, Field c1f)
        {
            if (ro is Engine.LineObject)
                return;//line handled elsewhere

            Engine.Border b = ro.Border;
            if (b.BackgroundColor.ToArgb() != Color.White.ToArgb())
            {
                c1f.BackColor = b.BackgroundColor;
            }

            bool drawnBorder = false;
            if (GetLineWidth(b.LeftLineStyle) > 0 && GetLineWidth(b.TopLineStyle) > 0
                && GetLineWidth(b.RightLineStyle) > 0 && GetLineWidth(b.BottomLineStyle) > 0)
            {
                drawnBorder = true;
                c1f.BorderStyle = BorderStyleEnum.Solid;
                c1f.BorderColor = b.BorderColor;
            }

            if (c1f.CanGrow || c1f.CanShrink)
            {
                return;//can't import border for can shrink/grow
            }

            Field f;
            if (!drawnBorder && GetLineWidth(b.TopLineStyle) > 0)
            {
                // The top edge is formatted inline with the same settings that FormatBorderField
                // applies to the other three sides.
                f = c1s.Fields.Add(c1f.Name + "lt", null, c1f.Left, c1f.Top, c1f.Width, 0);
                f.Shape = new LineShape(LineSlantEnum.BackSlant);
                f.LineWidth = GetLineWidth(b.TopLineStyle);
                f.BorderColor = b.BorderColor;
                f.BorderStyle = BorderStyleEnum.Solid;
                f.SetZOrder(true);
            }
            if (!drawnBorder && GetLineWidth(b.BottomLineStyle) > 0)
            {
                f = c1s.Fields.Add(c1f.Name + "lb", null, c1f.Left, c1f.Top + c1f.Height, c1f.Width, 0);
                FormatBorderField(f, b, b.BottomLineStyle);
            }
            if (!drawnBorder && GetLineWidth(b.LeftLineStyle) > 0)
            {
                f = c1s.Fields.Add(c1f.Name + "ll", null, c1f.Left, c1f.Top, 0, c1f.Height);
                FormatBorderField(f, b, b.LeftLineStyle);
            }
            if (!drawnBorder && GetLineWidth(b.RightLineStyle) > 0)
            {
                f = c1s.Fields.Add(c1f.Name + "lr", null, c1f.Left + c1f.Width, c1f.Top, 0, c1f.Height);
                FormatBorderField(f, b, b.RightLineStyle);
            }

            if (b.HasDropShadow)
            {
                // The shadow is a copy of the field's rectangle moved 60 units right and down,
                // filled with the border color and sent behind the other fields.
                Rectangle r = new Rectangle((int)c1f.Left, (int)c1f.Top, (int)c1f.Width, (int)c1f.Height);
                r.Offset(60, 60);
                f = c1s.Fields.Add(c1f.Name + "sh", null, r);
                f.BackColor = b.BorderColor;
                f.SetZOrder(false);
            }
        }

        private void FormatBorderField(Field f, Engine.Border bdr, Shared.LineStyle ls)
        {
            f.Shape = new LineShape(LineSlantEnum.BackSlant);
            f.LineWidth = GetLineWidth(ls);
            f.BorderColor = bdr.BorderColor;
            f.BorderStyle = BorderStyleEnum.Solid;
            f.SetZOrder(true);
        }

        /// <summary>
        /// No line and blank line give 0. Double line gives 30. Single line and every other style,
        /// such as dashed or dotted, give 10.
        /// </summary>
        private int GetLineWidth(Shared.LineStyle ls)
        {
            switch (ls)
            {
                case CrystalDecisions.Shared.LineStyle.NoLine:
                case CrystalDecisions.Shared.LineStyle.BlankLine:
                    break;
                case CrystalDecisions.Shared.LineStyle.DoubleLine:
                    return 30;
                case CrystalDecisions.Shared.LineStyle.SingleLine:
                default:
                    return 10;
            }
            return 0;
        }

        /// <summary>
        /// Turns a Crystal formula name into a C1 expression, choosing the case by its prefix.
        /// GroupName and running-total names resolve recursively to the underlying field. Formula
        /// fields return their formula text with field references rewritten, but the Crystal syntax
        /// is otherwise kept. SQL expression fields become a marker text. Plain field references
        /// are rewritten. Special names come from the table. Aggregates are rebuilt around their
        /// first argument. A lookup failure returns a "** failed to parse" text instead of
        /// throwing.
        /// </summary>
        private string GetExpression(Engine.DataDefinition doc, string expr)
        {
            expr = expr.Trim();

            if (expr.StartsWith("GroupName({"))
            {
                try
                {
                    // Strips the 11-character "GroupName({" prefix and the 2-character "})"
                    // suffix. For example, "GroupName({Customer.Country})" becomes
                    // "Customer.Country", which is the key used to find the group name field.
                    expr = expr.Substring(11, expr.Length - 13);
                    Engine.GroupNameFieldDefinition gnfd = doc.GroupNameFields[expr];
                    return GetExpression(doc, gnfd.Group.ConditionField.FormulaName);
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
                    // Strips "{@" and the closing brace, so "{@Total}" becomes the formula name
                    // "Total".
                    expr = expr.Substring(2, expr.Length - 3);
                    Engine.FormulaFieldDefinition ffd = doc.FormulaFields[expr];
                    return FixFieldRef(ffd.Text);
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
                    expr = expr.Substring(2, expr.Length - 3);
                    Engine.RunningTotalFieldDefinition rtfd = doc.RunningTotalFields[expr];
                    return GetExpression(doc, rtfd.SummarizedField.FormulaName);
                }
                catch
                {
                    return "** failed to parse " + expr;
                }
            }
            else if (expr.StartsWith("{%") && expr.EndsWith("}"))
            {
                return "Untranslated SQLExpressionField: " + expr;

            }
            else if(expr.StartsWith("{") && expr.EndsWith("}"))
            {
                return FixFieldRef(expr);
            }
            else if (_cvt.Contains(expr))
            {
                return (string)_cvt[expr]; // short strings like {ReportTitle}
            }
            else
            {
                // Keeps only the first argument of the aggregate and drops any grouping argument
                // after the comma. For example, "Sum ({Orders.Amount}, {Orders.CustomerID})"
                // reduces to "{Orders.Amount}". That is translated recursively to "[Amount]" with
                // the prefix flag off, giving "Sum([Amount])".
                foreach (string k in _cvtAgg.Keys)
                {
                    if (expr.StartsWith(k))
                    {
                        int p = expr.IndexOf('(');
                        if (p > -1)
                        {
                            expr = expr.Substring(p + 1);
                        }
                        p = expr.IndexOf(',');
                        if (p > -1)
                        {
                            expr = expr.Substring(0, p);
                        }
                        p = expr.IndexOf(')');
                        if (p > -1)
                        {
                            expr = expr.Substring(0, p);
                        }
                        expr = GetExpression(doc, expr);
                        return string.Format("{0}({1})", _cvtAgg[k], expr);
                    }
                }
                return FixFieldRef(expr);
            }
                
        }

        /// <summary>
        /// Rewrites every braced field reference in the text, including references inside formulas
        /// and selection formulas.
        /// </summary>
        private string FixFieldRef(string expr)
        {
            if (!_isFieldWithTablePrefix) // Just one table in report, so just keep table prefix removed.
            {
                // [Orders].[OrderID] -> [OrderID]
                return Regex.Replace(expr, @"\{[^.]+\.([^\}]+)\}", @"[$1]");
            }

            // As we select all fields from tables and each one has [tableName_fieldName] alias,
            // here, we must specify alias name to use that.
            return Regex.Replace(expr, @"\{([^\}]+)\.([^.\}]+)\}", @"[$1_$2]");
        }

        /// <summary>
        /// Builds a .NET custom time pattern from the parts that are present, with the Crystal
        /// separators between them. A separator left at the end is removed one character at a time.
        /// For example, a 12-hour clock with two-digit hour and minute, no seconds, ":" separators
        /// and AM/PM after gives "hh:" then "hh:mm:" then "hh:mm" and finally "hh:mmtt".
        /// </summary>
        private static string GetTimeFormatString(Engine.TimeFieldFormat timeFmt)
        {
                string ret = string.Empty;
                string hourStr = string.Empty;
                string minStr = string.Empty;
                string secStr = string.Empty;

                switch (timeFmt.HourFormat)
                {
                    case Shared.HourFormat.NoHour:
                        break;
                    case Shared.HourFormat.NumericHour:
                        hourStr = "hh";
                        break;
                    case Shared.HourFormat.NumericHourNoLeadingZero:
                        hourStr = "h";
                        break;
                }

                switch (timeFmt.MinuteFormat)
                {
                    case Shared.MinuteFormat.NoMinute:
                        break;
                    case Shared.MinuteFormat.NumericMinute:
                        minStr = "mm";
                        break;
                    case Shared.MinuteFormat.NumericMinuteNoLeadingZero:
                        minStr = "m";
                        break;
                }

                switch (timeFmt.SecondFormat)
                {
                    case Shared.SecondFormat.NoSecond:
                        break;
                    case Shared.SecondFormat.NumericSecond:
                        secStr = "ss";
                        break;
                    case Shared.SecondFormat.NumericSecondNoLeadingZero:
                        secStr = "s";
                        break;
                }

                // Lower-case hour letters give a 12-hour clock and upper-case letters give a
                // 24-hour clock, so the time base decides the case.
                hourStr = (timeFmt.TimeBase == Shared.TimeBase.TwelveHour) ?
                    hourStr.ToLower() : hourStr.ToUpper();

                bool hasHour = (timeFmt.HourFormat != Shared.HourFormat.NoHour);
                bool hasMin = (timeFmt.MinuteFormat != Shared.MinuteFormat.NoMinute);
                bool hasSec = (timeFmt.SecondFormat != Shared.SecondFormat.NoSecond);

                if (hasHour)
                {
                    ret = ret + hourStr + timeFmt.HourMinuteSeparator;

                    if (hasMin)
                    {
                        ret = ret + minStr + timeFmt.MinuteSecondSeparator;

                        if (hasSec)
                            ret += secStr;
                        else
                            ret = ret.Remove(ret.Length - 1);

                    }
                    else if (hasSec)
                    {
                        ret += secStr;
                    }
                    else
                    {
                        ret = ret.Remove(ret.Length - 1);
                    }
                }
                else if (hasMin)
                {
                    ret = ret + minStr + timeFmt.MinuteSecondSeparator;

                    if (hasSec)
                    {
                        ret += secStr;
                    }
                    else
                    {
                        ret = ret.Remove(ret.Length - 1);
                    }
                }
                else if (hasSec)
                {
                    ret += secStr;
                }

                // The AM/PM designator "tt" is attached with no space, after or before the time
                // depending on the Crystal setting.
                if (timeFmt.TimeBase == Shared.TimeBase.TwelveHour)
                {
                    ret = (timeFmt.AMPMFormat == Shared.AMPMFormat.AmPmAfter)
                        ? ret + "tt" : "tt" + ret;
                }

                return ret;
        }

        /// <summary>
        /// Builds the date pattern in a fixed month, day, year order with "/" between the parts
        /// that are present, whatever order or separators Crystal used. For example, a leading-zero
        /// month, a plain day and a four-digit year give "MM/d/yyyy". A month and year with no day
        /// give "MMM/yyyy" for short month names.
        /// </summary>
        private static string GetDateFormatString(Engine.DateFieldFormat dateFmt)
        {
            string dFs = string.Empty;

            switch (dateFmt.MonthFormat)
            {
                case Shared.MonthFormat.NoMonth:
                    break;
                case Shared.MonthFormat.NumericMonth:
                    dFs += "M";
                    break;
                case Shared.MonthFormat.LeadingZeroNumericMonth:
                    dFs += "MM";
                    break;
                case Shared.MonthFormat.ShortMonth:
                    dFs += "MMM";
                    break;
                case Shared.MonthFormat.LongMonth:
                    dFs += "MMMM";
                    break;
            }

            if (dFs.Length > 0 && dateFmt.DayFormat != Shared.DayFormat.NoDay)
            {
                dFs += "/";
            }

            switch (dateFmt.DayFormat)
            {
                case Shared.DayFormat.NoDay:
                    break;
                case Shared.DayFormat.NumericDay:
                    dFs += "d";
                    break;
                case Shared.DayFormat.LeadingZeroNumericDay:
                    dFs += "dd";
                    break;
            }

            if (dFs.Length > 0 && dateFmt.YearFormat != Shared.YearFormat.NoYear)
            {
                dFs += "/";
            }

            switch (dateFmt.YearFormat)
            {
                case Shared.YearFormat.NoYear:
                    break;
                case Shared.YearFormat.ShortYear:
                    dFs += "yy";
                    break;
                case Shared.YearFormat.LongYear:
                    dFs += "yyyy";
                    break;
            }

            return dFs;
        }

        /// <summary>
        /// Joins the date pattern, the Crystal separator, one space and the time pattern, in that
        /// order.
        /// </summary>
        private static string GetDateTimeFormatString(Engine.DateTimeFieldFormat dateTimeFmt)
        {
            string filler = "";

            filler = dateTimeFmt.DateTimeSeparator;

            return string.Format("{0}{1} {2}", GetDateFormatString(dateTimeFmt.DateFormat),
                                               filler, GetTimeFormatString(dateTimeFmt.TimeFormat));
        }

        /// <summary>
        /// Any currency symbol setting yields the standard currency format with the given decimals,
        /// such as "C2", and every other setting is ignored. Otherwise it builds a two-section
        /// custom format for positive and negative values. For example, a leading zero, two
        /// decimals and bracketed negatives give "#,##0.00;(#,##0.00)". Without the leading zero
        /// the pattern starts with "#,###", which prints no integer digit for values below one.
        /// </summary>
        private static string GetNumericFormatString(Engine.NumericFieldFormat nfmt)
        {
            if (nfmt.CurrencySymbolFormat != Shared.CurrencySymbolFormat.NoSymbol)
            {
                return "C" + nfmt.DecimalPlaces.ToString();
            }

            string pFs = string.Empty;
            
            if (nfmt.EnableUseLeadingZero)
                pFs = pFs + "#,##0";
            else
                pFs = pFs + "#,###";

            if (nfmt.DecimalPlaces > 0)
            {
                pFs = pFs + "." + new String('0', nfmt.DecimalPlaces);
            }

            string nFs = string.Empty;
            switch (nfmt.NegativeFormat)
            {
                case Shared.NegativeFormat.Bracketed:
                    nFs = string.Format("({0})", pFs);
                    break;
                case Shared.NegativeFormat.LeadingMinus:
                    nFs = string.Format("-{0}", pFs);
                    break;
                case Shared.NegativeFormat.NotNegative:
                    nFs = pFs;
                    break;
                case Shared.NegativeFormat.TrailingMinus:
                    nFs = string.Format("{0}-", pFs);
                    break;
            }

            return string.Format("{0};{1}", pFs, nFs);
        }

        /// <summary>
        /// Resets the report list, stores the message sink and the default name, then converts the
        /// main report, and its subreports through recursion, into Reports. The Crystal document is
        /// closed and disposed even when loading or conversion throws, and the exception still
        /// reaches the caller.
        /// </summary>
        public void Import(string fileName, ImportMessages messages)
        {
            _reports.Clear();
            _messages = messages;
            _defName = Path.GetFileNameWithoutExtension(fileName);
              
            Engine.ReportDocument doc = new Engine.ReportDocument();
            try
            {
                doc.Load(fileName);

                C1Report c1r = new C1Report();
                Import(doc, c1r);
            }
            finally
            {
                doc.Close();
                doc.Dispose();
            }
        }

        #region Public Properties & Method

        /// <summary>
        /// Returns the live list rather than a copy. After an import it holds the main report
        /// first, and the next Import replaces its contents.
        /// </summary>
        public List<C1.C1Report.C1Report> Reports
        {
            get { return _reports; }
        }

        /// <summary>
        /// Runs a whole import and reports the outcome through Environment.ExitCode. The result is
        /// 0 on success and 4 when a type initializer fails. Any other exception gives 2, and its
        /// message goes into the log. The message file is saved in every case, and a failure to
        /// save it sets 3, replacing the earlier code. All converted reports are written into one
        /// indented XML file under a Reports root element.
        /// </summary>
        public static void DoImport(string inputFileName, string outputFileName, string messagesFileName, bool mustUseRAS)
        {
            ImportMessages messages = new ImportMessages();
            try
            {
                CrystalFilter f = new CrystalFilter();
                f.Import(inputFileName, messages);
                // A null encoding makes XmlTextWriter write UTF-8. A failure to create the file
                // falls into the general catch and gives exit code 2.
                XmlTextWriter wr = new XmlTextWriter(outputFileName, null);
                try
                {
                    wr.Formatting = Formatting.Indented;
                    wr.Indentation = 2;
                    wr.WriteStartDocument();
                    wr.WriteStartElement("Reports");
                    // Writes every report in Reports, subreports included, in list order.
                    foreach (C1Report r in f.Reports)
                    {
                        r.Save(wr, true, false/*skipSubreports*/);
                    }
                    wr.WriteEndElement();
                }
                finally
                {
                    wr.Close();
                }
                Environment.ExitCode = 0;
            }
            catch (TypeInitializationException)
            {
                // No message is logged for this case. Only the exit code tells the caller that a
                // type failed to initialize.
                Environment.ExitCode = 4;
            }
            catch (Exception ex)
            {
                messages.Add(ImportMessageType.Error, ex.Message);
                Environment.ExitCode = 2;
            }

            // Always need export message to disk.
            try
            {
                messages.Save(messagesFileName);
            }
            catch
            {
                Environment.ExitCode = 3;
            }
        }
        #endregion
    }
}
