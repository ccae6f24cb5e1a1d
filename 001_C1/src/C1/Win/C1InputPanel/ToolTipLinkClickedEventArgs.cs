/*
 * Describes a click on a link inside a tooltip: the mouse button and the link's HRef and Target
 * strings, all set by the constructor and read-only afterwards. Unlike LinkClickedEventArgs, it
 * carries no position.
 */
using System;
using System.Windows.Forms;

namespace C1.Win.C1InputPanel
{
	public class ToolTipLinkClickedEventArgs : EventArgs
	{
		private MouseButtons _button;

		private string _hRef;

		private string _target;

		public MouseButtons Button
		{
			get
			{
				return this._button;
			}
		}

		public string HRef
		{
			get
			{
				return this._hRef;
			}
		}

		public string Target
		{
			get
			{
				return this._target;
			}
		}

		public ToolTipLinkClickedEventArgs(MouseButtons button, string hRef, string target)
		{
			this._button = button;
			this._hRef = hRef;
			this._target = target;
		}
	}
}
