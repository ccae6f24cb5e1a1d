using System;

namespace Overlay.Framework
{
	/// <summary>
	/// Data of a state change: the state flags an element had before the change.
	/// </summary>
	internal class StateChangedEventArgs : EventArgs
	{
		private readonly Element.StateFlags oldFlags;

		public StateChangedEventArgs(Element.StateFlags oldFlags)
		{
			this.oldFlags = oldFlags;
		}

		public Element.StateFlags GetOldFlags()
		{
			return oldFlags;
		}
	}
}
