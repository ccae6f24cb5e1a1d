using System;
using System.Globalization;

namespace C1.Win.C1InputPanel
{
	public class PrepareDateTimeFormatEventArgs : EventArgs
	{
		private DateTimeFormatInfo _format;

		/// <summary>
		/// Gets the <see cref="DateTimeFormatInfo" /> object.
		/// You can modify the properties of this object.
		/// </summary>
		public DateTimeFormatInfo DateTimeFormat
		{
			get
			{
				return this._format;
			}
		}

		internal PrepareDateTimeFormatEventArgs(DateTimeFormatInfo format)
		{
			this._format = format;
		}
	}
}
