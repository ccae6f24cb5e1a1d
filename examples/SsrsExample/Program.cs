/*
 * A command-line client that drives one report execution on a report server. Main either writes
 * the sample report folders or parses the server, report path, one name=value parameter, a toggle
 * id, a bookmark id and an optional user and password, then hands them to Run. It returns 0 on
 * success, 1 for bad arguments and 2 when Run throws. Run opens one ReportSession from Connect,
 * then sets the parameter, renders every page, toggles, follows the bookmark and walks the
 * document map, writing each result to the given TextWriter. The server calls after Open, such as
 * GetContent or ToggleItem, are each made on session.Renew().
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using C1.Win.C1Ssrs;
using C1.Win.C1Ssrs.RplReader.Recs;
using C1.Win.ImportServices.ReportExecution4;
using Rpl = C1.Win.C1Ssrs.RplReader;

namespace SsrsExample
{
    /// <summary>
    /// Opens a report on a report server through C1Ssrs.ReportSession, sets a parameter, prints the
    /// page count, renders each page as RPL and prints the items RplReader finds on it, then toggles
    /// an item and follows a bookmark.
    /// </summary>
    public static class Program
    {
        const string Usage =
            "Usage: SsrsExample <serverUrl> <reportPath> <parameter>=<value> <toggleId> <bookmarkId> [<user> <password>]\n" +
            "       SsrsExample make-sample <folder>   (writes a sample report folder for the stand-in server)";

        public static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "make-sample")
            {
                SampleReport.Write(args[1]);
                Console.WriteLine("Sample reports written under {0}: /Samples/Sales, /Samples/SalesDetail", args[1]);
                return 0;
            }
            // The arguments must be exactly five, or seven with user and password, and the third
            // must hold '=' after at least one character. "Region=West" passes, and so does
            // "Region=" with an empty value, but "=West" (index 0) and "Region" (index -1) are
            // rejected.
            if ((args.Length != 5 && args.Length != 7) || args[2].IndexOf('=') <= 0)
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }
            // Splitting at the first '=' gives "a=b=c" the name "a" and the value "b=c".
            int eq = args[2].IndexOf('=');
            var credential = args.Length == 7 ? new NetworkCredential(args[5], args[6]) : null;
            try
            {
                Run(args[0], args[1], args[2].Substring(0, eq), args[2].Substring(eq + 1), args[3], args[4], credential, Console.Out);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error: " + ex.Message);
                return 2;
            }
        }

        /// <summary>A session on <paramref name="server"/> with Basic credentials (none: anonymous).</summary>
        public static ReportSession Connect(string server, NetworkCredential credential)
        {
            var session = new ReportSession();
            session.SetConnectionOptions(server, new ConnectionOptions(credential) { AuthenticationType = AuthenticationType.Basic });
            return session;
        }

        /// <summary>
        /// Sets the session's connection options again, which gives it fresh channel factories, and
        /// returns it. ReportSession aborts each call's channel when the call ends; Mono's WCF client
        /// aborts the channel factory together with the channel, so under Mono each call needs this.
        /// </summary>
        public static ReportSession Renew(this ReportSession session)
        {
            session.SetConnectionOptions(session.ReportServer, session.ConnectionOptions);
            return session;
        }

        public static void Run(string server, string reportPath, string parameter, string value, string toggleId,
            string bookmarkId, NetworkCredential credential, TextWriter output)
        {
            CancellationToken none = CancellationToken.None;
            // The using block disposes the session even when a step throws, and Main then prints
            // the exception's message.
            using (ReportSession session = Connect(server, credential))
            {
                session.Open(new ReportAddress(reportPath), none);
                output.WriteLine("Opened {0} (execution {1})", session.ReportPath, session.ExecutionID);
                PrintParameters(session, output);

                SetParameter(session, parameter, value, none);
                output.WriteLine("Set {0} = {1}", parameter, value);
                PrintParameters(session, output);

                PrintPages(session, output, none);

                // The pages are rendered again so the item listing after the toggle can be
                // compared with the one before.
                output.WriteLine("Toggle {0}: {1}", toggleId, session.Renew().ToggleItem(toggleId, none) ? "found" : "not found");
                PrintPages(session, output, none);

                ReportPosition position = session.Renew().NavigateBookmark(bookmarkId, none);
                // PageIndex counts from zero and is printed from one, so index 0 shows as page 1.
                output.WriteLine("Bookmark {0}: item {1} on page {2}", bookmarkId, position.ReportItemID, position.PageIndex + 1);

                DocumentMapNode map = session.Renew().GetDocumentMap(none);
                if (map != null)
                {
                    output.WriteLine("Document map:");
                    PrintNode(session, map, 1, output, none);
                }
            }
        }

        /// <summary>
        /// Reads the value as the parameter's type in the session's language and applies it; a value
        /// that does not parse as that type throws FormatException.
        /// </summary>
        public static void SetParameter(ReportSession session, string name, string text, CancellationToken cancellationToken)
        {
            // The name matches case-insensitively and the first match wins, so "region" finds
            // "Region". The error message and the value sent use the report's own spelling from
            // parameter.Name.
            ReportParameter parameter = session.Parameters.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
            if (parameter == null)
                throw new ArgumentException(string.Format("The report has no parameter '{0}'.", name));
            object v;
            if (!session.TryParameterValueFromString(text, parameter.Type, out v))
                throw new FormatException(string.Format("'{0}' is not a {1} value for the parameter {2}.", text, parameter.Type, parameter.Name));
            // The session turns the parsed value back into a string, so a single ParameterValue in
            // the session's own format is sent, not the user's raw text.
            session.Renew().ApplyParameterValues(new[] { new ParameterValue { Name = parameter.Name, Value = session.ParameterValueToString(v) } }, cancellationToken);
        }

        private static void PrintParameters(ReportSession session, TextWriter output)
        {
            foreach (ReportParameter p in session.Parameters)
                output.WriteLine("  parameter {0} ({1}) = {2}", p.Name, p.Type, p.DefaultValues == null ? "(none)" : string.Join(", ", p.DefaultValues));
        }

        private static void PrintPages(ReportSession session, TextWriter output, CancellationToken cancellationToken)
        {
            // The page count and the page contents are both requested as RPL, with one content
            // request per page index from 0 to count - 1.
            int count = session.Renew().GetPageCount(ReportSession.ReportFormat.Rpl, null, cancellationToken);
            output.WriteLine("Page count: {0}", count);
            for (int i = 0; i < count; i++)
            {
                byte[] content = session.Renew().GetContent(i, 1, ReportSession.ReportFormat.Rpl, null, null, null, cancellationToken);
                var reader = new Rpl.RplReader(new MemoryStream(content), null);
                // ReadPage is called until it returns null, so the whole byte stream is consumed
                // before ReportItems is listed once.
                while (reader.ReadPage() != null)
                {
                }
                output.WriteLine("Page {0}:", i + 1);
                foreach (ReportItem item in reader.ReportItems)
                    output.WriteLine("  {0}", Describe(item));
            }
        }

        /// <summary>The item's kind and name, and for a text box its value and toggle or sort mark.</summary>
        public static string Describe(ReportItem item)
        {
            string text = item.GetType().Name + " " + item.Properties.Name;
            var box = item as RichTextBox;
            if (box != null)
            {
                text += " = \"" + box.Properties.GetValue<string>(RichTextBoxProperties.c_Value, null) + "\"";
                // A box that has no IsToggleParent property reads as False and gets no mark.
                if (box.Properties.GetValue(RichTextBoxProperties.c_IsToggleParent, ByteBool.False) == ByteBool.True)
                    text += " [toggle]";
                SortType sort = box.Properties.GetValue(RichTextBoxProperties.c_SortState, SortType.None);
                // GetValue returns None both for a stored None and for a missing property, so
                // GetChild decides. A box that carries a sort state prints it even when it is
                // None, and a box without one prints no sort mark.
                if (box.Properties.GetChild(RichTextBoxProperties.c_SortState) != null)
                    text += " [sort: " + sort + "]";
            }
            return text;
        }

        private static void PrintNode(ReportSession session, DocumentMapNode node, int depth, TextWriter output, CancellationToken cancellationToken)
        {
            // Each node costs one NavigateDocumentMap request to find its page. The label is
            // indented two spaces per depth, so the top node at depth 1 gets two spaces and its
            // children get four.
            ReportPosition position = session.Renew().NavigateDocumentMap(node.UniqueName, cancellationToken);
            output.WriteLine("{0}{1} -> page {2}", new string(' ', depth * 2), node.Label, position.PageIndex + 1);
            if (node.Children != null)
                foreach (DocumentMapNode child in node.Children)
                    PrintNode(session, child, depth + 1, output, cancellationToken);
        }
    }
}
