namespace C1.Win.C1InputPanel
{
	/// <summary>The enabled setting and the position editing state of the navigator panel.</summary>
	internal partial class NavigatorPanel
	{
		private bool _enabled = true;
		private bool _positionChanged;

		/// <summary>
		/// The navigator's Enabled setting; the buttons are enabled when it is set and the data
		/// allows the action.
		/// </summary>
		internal bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>Whether the position text was typed since it was last applied.</summary>
		internal bool IsChanged()
		{
			return _positionChanged;
		}

		internal void SetChanged(bool value)
		{
			_positionChanged = value;
		}
	}
}
