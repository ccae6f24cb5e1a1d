namespace C1.Win.C1InputPanel
{
	/// <summary>The editing state of the masked text box element.</summary>
	internal partial class MaskedTextBoxElement
	{
		/// <summary>Whether the text was changed by the user since it was last committed.</summary>
		private bool IsChanged { get; set; }

		/// <summary>Whether a text change of the box comes from code (not to be taken as an edit).</summary>
		private bool IgnoreTextChanged { get; set; }

		/// <summary>Whether validation was canceled, so the edit is still pending.</summary>
		private bool OwnerIsChanged { get; set; }
	}
}
