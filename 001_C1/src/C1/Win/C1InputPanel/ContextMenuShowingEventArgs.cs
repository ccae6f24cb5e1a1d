/*
 * Carries the point where a context menu is about to appear, as a whole Point and as separate X
 * and Y, plus a Handled flag that handlers may set.
 */
using System;
using System.Drawing;

namespace C1.Win.C1InputPanel
{
	public class ContextMenuShowingEventArgs : EventArgs
	{
		private Point _location;

		private bool _handled;

		public Point Location
		{
			get
			{
				return this._location;
			}
		}

		public int X
		{
			get
			{
				return this._location.X;
			}
		}

		public int Y
		{
			get
			{
				return this._location.Y;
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

		public ContextMenuShowingEventArgs(int x, int y)
		{
			this._location = new Point(x, y);
		}
	}
}
