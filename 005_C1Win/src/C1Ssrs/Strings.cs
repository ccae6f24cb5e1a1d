using System.Resources;
using System.Globalization;
using System.Reflection;

namespace C1.Win.C1Ssrs
{
	using C1.Win.Localization;

	/// <summary>
	/// Members are looked up by name through MethodInfo.GetCurrentMethod, so names must survive
	/// build-time renaming.
	/// </summary>
	[SmartAssembly.Attributes.DoNotObfuscateType]
	[System.Reflection.Obfuscation(ApplyToMembers = true, Exclude = true)]
	static internal class Strings
	{
		#region Resource Manager

		private static ResourceManager s_ResourceManager = null;

		public static ResourceManager ResourceManager
		{
			get
			{
				return s_ResourceManager;
			}
			set
			{
				s_ResourceManager = value;
			}
		}
		#endregion

		#region Shortcuts

		public static CultureInfo UICulture
		{
			get { return CultureInfo.CurrentUICulture; }
		}

		static public class ReportConnection
		{
			/// <summary>Invalid value.</summary>
			/// <value>Localizable string.</value>
			static public string InvalidValue
			{
				// The resource key comes from the calling getter's method name; the literal is the
				// fallback text.
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Invalid value."); }
			}
		}

		static public class RplReader
		{
			/// <summary>Unsupported RPL version {0}.</summary>
			/// <value>Localizable string.</value>
			static public string UnsupportedRPLVersion
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Unsupported RPL version {0}."); }
			}

			/// <summary>Invalid {0} record.</summary>
			/// <value>Localizable string.</value>
			static public string InvalidRplRecord
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Invalid {0} record."); }
			}

			/// <summary>Invalid RplSize: [{0}].</summary>
			/// <value>Localizable string.</value>
			static public string InvalidRplSize
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Invalid RplSize: [{0}]."); }
			}

			/// <summary>Unsupported child record [0x{0:X2}].</summary>
			/// <value>Localizable string.</value>
			static public string InvalidChildRecord
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Unsupported child record [0x{0:X2}]."); }
			}

			/// <summary>Unexpected record [0x{0:X2}], one of following records expected: [{1}].</summary>
			/// <value>Localizable string.</value>
			static public string UnexpectedRecord
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Unexpected record [0x{0:X2}], one of following records expected: [{1}]."); }
			}

			/// <summary>RPL stream should start with "{0}" prefix.</summary>
			/// <value>Localizable string.</value>
			static public string InvalidStreamPrefix
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "RPL stream should start with \"{0}\" prefix."); }
			}

			/// <summary>Report record not found.</summary>
			/// <value>Localizable string.</value>
			static public string ReportRecNotFound
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "Report record not found."); }
			}

			/// <summary>ReportProperties record not found.</summary>
			/// <value>Localizable string.</value>
			static public string ReportPropertiesRecNotFound
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "ReportProperties record not found."); }
			}

			/// <summary>RPL record [{0}] has no value with code [0x{1:X2}].</summary>
			/// <value>Localizable string.</value>
			public static string ValueNotExists
			{
				get { return StringsManager.GetString(MethodInfo.GetCurrentMethod(), "RPL record [{0}] has no value with code [0x{1:X2}]."); }
			}
		}
		#endregion
	}
}
