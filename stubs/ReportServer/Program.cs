// Stand-in report server (not the real SQL Server Reporting Services): the command line that
// starts it. Usage: ReportServer <port> <reportFolder> [<user> <password>]
using System;
using System.Globalization;
using System.Threading;

namespace StandIn.ReportServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 && args.Length != 4
                || !int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port))
            {
                Console.Error.WriteLine("Usage: ReportServer <port> <reportFolder> [<user> <password>]");
                return 1;
            }

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            // With two arguments, null is passed for both the user and the password, whereas
            // Reporting Services authenticates Windows accounts by default.
            using (var host = new ReportServerHost(port, args[1], args.Length == 4 ? args[2] : null, args.Length == 4 ? args[3] : null))
            {
                host.Log = Console.Out;
                host.Start();
                Console.WriteLine("Report server at http://127.0.0.1:{0}/ReportServer serving {1}; Ctrl+C stops it.", port, args[1]);
                stop.WaitOne();
            }
            return 0;
        }
    }
}
