/*
 * Reports a failure tied to a navigator button. The button and the exception are fixed when the
 * object is built, and Handled is the only writable part; it stays false until a handler sets it.
 */
using System;

namespace C1.Win.C1InputPanel
{
	public class InputNavigatorErrorEventArgs : EventArgs
	{
		private InputNavigatorButton _button;

		private Exception _exception;

		private bool _handled;

		public InputNavigatorButton Button
		{
			get
			{
				return this._button;
			}
		}

		public Exception Exception
		{
			get
			{
				return this._exception;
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

		public InputNavigatorErrorEventArgs(InputNavigatorButton button, Exception exception)
		{
			this._button = button;
			this._exception = exception;
		}
	}
}
