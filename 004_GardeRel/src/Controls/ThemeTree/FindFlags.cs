using System;

namespace GardeRel.Controls.ThemeTree
{
	/// <summary>
	/// Flags that can be used for searching <see cref="ThemeTreeView"/> with <see cref="ThemeTreeView.FindText"/>.
	/// </summary>
	[Flags]
	public enum FindFlags
	{
		/// <summary>
		/// No options are used for text search.
		/// </summary>
		None = 0x0,
		/// <summary>
		/// Case sensitive search. If used, only nodes equal (<see cref="String.Equals(String)"/> or <see cref="String.ToUpper()"/>) to required name are checked.
		/// </summary>
		MatchCase = 0x01,
		/// <summary>
		/// Nodes which contain required text as whole word are checked, otherwise they are considered equal if the required word is their substring. 
		/// </summary>
		MatchWholeWord = 0x02
	}
}
