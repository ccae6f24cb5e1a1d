using C1.Win.C1Themes;

namespace GardeRel.Controls.ThemeTree
{
	/// <summary>
	/// Defines custom filtering mechanism for possible references, used in <see cref="Editors.StringEditor"/>.
	/// </summary>
	public interface IReferenceFilter
	{
		/// <summary>
		/// Determines whether <paramref name="themeItem"/> can reference object. 
		/// </summary>
		/// <param name="themeItem">object to test.</param>
		/// <returns>true if testing theme item can reference the object; otherwise false.</returns>
		/// <remarks>
		/// Implementers may need additional information, so, it should be stored in a member of implementing class.
		/// This member should be properly set up before calling this method.
		/// </remarks>
		bool CanBeReferenced(ThemeItem themeItem);
	}
}
