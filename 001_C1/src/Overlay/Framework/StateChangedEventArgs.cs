using System;

namespace Overlay.Framework
{
	/// <summary>
	/// Data of a state change: the state flags an element had before the change.
	/// </summary>
	internal class StateChangedEventArgs : EventArgs
	{
		private readonly Element2.StateFlags oldFlags;

		public StateChangedEventArgs(Element2.StateFlags oldFlags)
		{
			this.oldFlags = oldFlags;
		}

		public Element2.StateFlags GetOldFlags()
		{
			return oldFlags;
		}
	}
}
