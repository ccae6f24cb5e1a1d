/*
 * Carries the clicked navigator button, fixed at construction, and a Handled flag that handlers
 * may set and the raising code can read back afterwards.
 */
using System;

namespace C1.Win.C1InputPanel
{
	public class InputNavigatorClickEventArgs : EventArgs
	{
		private InputNavigatorButton _button;

		private bool _handled;

		public InputNavigatorButton Button
		{
			get
			{
				return this._button;
			}
		}

		public bool Handled
		{
			get
			{
				return this._handled;
			}
			set
			{
				this._handled = value;
			}
		}

		public InputNavigatorClickEventArgs(InputNavigatorButton button)
		{
			this._button = button;
		}
	}
}
