/*
 * Carries a single read-only row index, set by the constructor and exposed as RowIndex.
 */
using System;

namespace C1.Win.C1InputPanel
{
	public class InputNavigatorEditingEventArgs : EventArgs
	{
		private int _currentRowIndex;

		public int RowIndex
		{
			get
			{
				return this._currentRowIndex;
			}
		}

		public InputNavigatorEditingEventArgs(int rowIndex)
		{
			this._currentRowIndex = rowIndex;
		}
	}
}
