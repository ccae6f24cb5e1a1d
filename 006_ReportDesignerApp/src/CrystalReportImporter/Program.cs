/*
 * Prints a banner, takes three positional arguments plus an optional /RAS switch in any position,
 * runs CrystalFilter.DoImport with them, and reports the outcome only through the process exit
 * code.
 */
using System;
using ReportDesignerApp.Util;
namespace CrystalReportImporter
{
	class Program
	{
		static void Main(string[] args)
		{
			Console.WriteLine( "WELSANO, Version " + C1.Util.Licensing.VersionConst.VersionStr );
			Console.WriteLine( "Crystal Report Importer for VS2008" );

			bool ras = false;
			string[] param = new string[ 3 ];
			int count = 0;

			for( int i = 0; i < args.Length; i++ )
			{
				if( args[ i ] == "/RAS" )
					ras = true;
				else
				{
					// Surplus arguments are counted but not stored, so extra ones also fail the
					// check below.
					if( count < param.Length )
						param[ count ] = args[ i ];
					count++;
				}
			}

			// Exit code 1: wrong argument count, no import attempted.
			if( count != 3 )
			{
				Environment.ExitCode = 1;
				return;
			}

			try
			{
				CrystalFilter.DoImport( param[ 0 ], param[ 1 ], param[ 2 ], ras );
			}
			catch( TypeInitializationException )
			{
				Environment.ExitCode = 4;   // 起動時にエラーが発生
			}
			catch
			{
				// Any other failure gives exit code 2.
				Environment.ExitCode = 2;
			}
		}
	}
}
