namespace GardeRel.Controls.ThemeTree
{
	/// <summary>
	/// Represents type of description text for <see cref="TreeNodeClass"/>.
	/// Valid values: <see cref="FullName"/>, <see cref="FullDisplayName"/>
	/// </summary>
	[System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
	[SmartAssembly.Attributes.DoNotObfuscateType]
	public enum DescriptionType
    {
		/// <summary>
		/// Text similar to <see cref="TreeNodeClass.FullName"/>, but without length limitations, e.g. Label.BackColor
		/// </summary>
		FullName,
		/// <summary>
		/// Text that consists of base display name of node and <see cref="C1.Win.C1Themes.ThemeItemProperty.DisplayName"/> of property, e.g. Label Appearance.BackColor
		/// </summary>
		FullDisplayName
	}
}
