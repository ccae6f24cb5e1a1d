using System;

namespace GardeRel.Controls.ThemeTree
{
	/// <summary>
	/// Permitted actions for pasting nodes in <see cref="ThemeTreeView"/>.
	/// Actions are combinable.
	/// </summary>
	/// <remarks>
	/// <see cref="PasteActions"/> enumeration is similar to <see cref="InsertActions"/>.
	/// </remarks>
	[Flags]
	public enum PasteActions
	{
		/// <summary>
		/// No actions are permitted.
		/// </summary>
		None = 0x0,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node, which represents copied or cut <see cref="C1.Win.C1Themes.ThemeItem"/> after each selected node.
		/// It can be done ONLY, when each parent of selected node is allowed to have such child.
		/// </summary>
		/// <remarks>
		/// Used for: Style, StyleOverride, ControlInfo, Compound
		/// </remarks>
		After = 0x1,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node, which represents copied or cut <see cref="C1.Win.C1Themes.ThemeItem"/> before each selected node.
		/// It can be done ONLY, when each parent of selected node is allowed to have such child.
		/// </summary>
		/// <remarks>
		/// Used for: Style, StyleOverride, ControlInfo, Compound
		/// </remarks>
		Before = 0x2,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node, which represents copied or cut <see cref="C1.Win.C1Themes.ThemeItem"/> as a child in each selected node.
		/// It can be done ONLY, when each selected node is allowed to have such child.
		/// </summary>
		/// <remarks>
		/// Used for: Compound, StyleInfoReference
		/// </remarks>
		Child = 0x4,
		/// <summary>
		/// Changes the value of each selected node with copied or cut <see cref="C1.Win.C1Themes.ThemeItem"/>.
		/// It can be donet ONLY, when each selected node is allowed to have such value.
		/// </summary>
		/// <remarks>
		/// Used for: <see cref="C1.Win.C1Themes.ColorObj"/>, <see cref="C1.Win.C1Themes.FontProps"/>, <see cref="C1.Win.C1Themes.MarginsC"/>;
		/// Style StyleParent; ImageInfo ImageFile.
		/// </remarks>
		Value = 0x8,
		/// <summary>
		/// Insert <see cref="TreeNodeClass"/> node any way, that is permitted by the rules listed above.
		/// </summary>
		Any = After | Before | Child | Value
	}
}
