namespace C1.Util.Licensing
{
	/// <summary>
	/// Contains constants for assemblies Title and Description.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[System.ComponentModel.Browsable(false)] 
	internal static class AssemblyNames
	{
		/// <summary>
		/// Contains assembly Title.
		/// </summary>
		public const string Title = "GardeRel App";

		/// <summary>
		/// Contains assembly Description.
		/// </summary>
		public const string Desc = "Theme Designer Application for .NET";
	}
}
