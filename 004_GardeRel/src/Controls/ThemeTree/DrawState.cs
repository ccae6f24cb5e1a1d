namespace GardeRel.Controls.ThemeTree
{
	/// <summary>
	/// Combination of members is allowed. When <see cref="Selected"/> dominates over <see cref="Normal"/>, <see cref="Focused"/> and <see cref="Cut"/>.
	/// Other members have equal priority.
	/// </summary>
	public enum DrawState
	{
		/// <summary>
		/// Node is in normal (visible) state.
		/// </summary>
		Normal = 0x0,
		/// <summary>
		/// Node is disabled (default color: <see cref="System.Windows.Forms.SystemColors.GrayText"/>, and no BackColor).
		/// </summary>
		Disabled = 0x1,
		/// <summary>
		/// Node is selected (default ForeColor: <see cref="System.Windows.Forms.SystemColors.HighlightText"/>, default BackColor: <see cref="System.Windows.Forms.SystemColors.Highlight"/>)
		/// </summary>
		Selected = 0x2,
		/// <summary>
		/// Node is focused (enabled)(default ForeColor: <see cref="System.Windows.Forms.SystemColors.MenuText"/>, default BackColor: <see cref="System.Windows.Forms.SystemColors.Control"/>)
		/// </summary>
		Focused = 0x4,
		/// <summary>
		/// Node was cut, this flag is used with flags <see cref="Selected"/> and <see cref="Normal"/>.
		/// </summary>
		Cut = 0x8
	}
}
