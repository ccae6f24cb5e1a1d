namespace C1.Win.C1InputPanel
{
	/// <summary>The editing state of the text box element.</summary>
	internal partial class InputTextBoxEditor
	{
		private bool _modified;
		private bool _validationRequired;

		/// <summary>Whether the text was changed since it was last committed (or is being set by code).</summary>
		internal bool IsModified()
		{
			return _modified;
		}

		internal void SetModified(bool value)
		{
			_modified = value;
		}

		/// <summary>Whether validation was canceled, so the edit is still pending.</summary>
		internal bool IsValidationRequired()
		{
			return _validationRequired;
		}

		internal void SetValidationRequired(bool value)
		{
			_validationRequired = value;
		}
	}
}
