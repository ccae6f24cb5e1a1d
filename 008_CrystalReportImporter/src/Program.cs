/*
 * Collects three file names and an optional /RAS switch from the command line, passes them to the
 * import call, and reports the result through the exit code.
 */
using System;

namespace CrystalReportImporter
{
	class Program
	{
		static void Main(string[] args)
		{
			Console.WriteLine("WELSANO, Version 2.0.20202.451");
			Console.WriteLine("Crystal Report Importer for VS2008");

			bool changed = false;
			string[] fnames = new string[3];
			int c = 0;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "/RAS") changed = true;
				else
				{
					// c keeps counting past three, so extra arguments still fail the count check.
					if (c < fnames.Length) fnames[c] = args[i];
					c++;
				}
			}

			// Check arguments
			if (c != 3)
			{
				Environment.ExitCode = 1;
				return;
			}

            try
            {

                // Import report
                ReportDesignerApp.Util.CrystalFilter.DoImport(fnames[0], fnames[1], fnames[2], changed);
            }
            catch (TypeInitializationException)
            {
				// A failed type initializer gives exit code 4, and any other exception gives 2.
				Environment.ExitCode = 4;
			}
            catch
            {
                Environment.ExitCode = 2;
            }

        }
    }
}
