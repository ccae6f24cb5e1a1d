namespace GardeRel.Controls
{
	/// <summary>
	/// Specifies the types of colors to list.
	/// </summary>
	public enum ShowColors
	{
		/// <summary>
		/// Specifies custom colors.
		/// </summary>
		Custom, 
		/// <summary>
		/// Specifies system colors.
		/// </summary>
		SystemColors, 
		/// <summary>
		/// Specifies web colors.
		/// </summary>
		Web
	}
}
