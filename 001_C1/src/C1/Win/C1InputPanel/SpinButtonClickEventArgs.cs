/*
 * Carries the step that a spin button click asks for, as the read-only Delta, plus a Handled flag
 * that handlers may set.
 */
using System;

namespace C1.Win.C1InputPanel
{
	public class SpinButtonClickEventArgs : EventArgs
	{
		private int _delta;

		private bool _handled;

		public int Delta
		{
			get
			{
				return this._delta;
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

		public SpinButtonClickEventArgs(int delta)
		{
			this._delta = delta;
		}
	}
}
