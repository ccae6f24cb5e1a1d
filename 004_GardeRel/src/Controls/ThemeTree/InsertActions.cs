using System;

namespace GardeRel.Controls.ThemeTree
{
	/// <summary>
	/// Permitted actions for inserting new node in <see cref="ThemeTreeView"/>.
	/// Actions are combinable.
	/// </summary>
	[Flags]
	public enum InsertActions
	{
		/// <summary>
		/// No actions are permitted.
		/// </summary>
		None = 0x0,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node in new <see cref="C1.Win.C1Themes.ThemeItem"/> after each selected node.
		/// It can be done ONLY, when each parent of selected node is allowed to have such child.
		/// </summary>
		/// <remarks>
		/// Used for: Style, StyleOverride, ControlInfo, Compound
		/// </remarks>
		After = 0x1,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node in new <see cref="C1.Win.C1Themes.ThemeItem"/> before each selected node.
		/// It can be done ONLY, when each parent of selected node is allowed to have such child.
		/// </summary>
		/// <remarks>
		/// Used for: Style, StyleOverride, ControlInfo, Compound
		/// </remarks>
		Before = 0x2,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node in new <see cref="C1.Win.C1Themes.ThemeItem"/> as a child in each selected node.
		/// It can be done ONLY, when each selected node is allowed to have such child.
		/// </summary>
		/// <remarks>
		/// Used for: Compound, StyleInfoReference
		/// </remarks>
		Child = 0x4,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node any way, that is permitted by the rules listed above.
		/// </summary>
		Any = After | Before | Child
	}
}
