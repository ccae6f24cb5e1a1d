namespace C1.Win.C1Themes
{
	/// <summary>
	/// Represents current version number.
	/// </summary>
	internal class ControlThemeVersion
	{
		/// <summary>
		/// Minimum supported version of ControlTheme assembly.
		/// </summary>
		public static readonly string Min = "1.1.1 4.0.20141.30";

		/// <summary>
		/// Current ControlTheme assembly version.
		/// </summary>
		public static readonly string Current = "1.1 4.0.20141.30";
	}
}
