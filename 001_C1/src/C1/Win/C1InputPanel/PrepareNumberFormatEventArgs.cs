using System;
using System.Globalization;

namespace C1.Win.C1InputPanel
{
	public class PrepareNumberFormatEventArgs : EventArgs
	{
		private NumberFormatInfo _format;

		/// <summary>
		/// Gets the <see cref="NumberFormatInfo" /> object.
		/// You can modify the properties of this object.
		/// </summary>
		public NumberFormatInfo NumberFormat
		{
			get
			{
				return this._format;
			}
		}

		internal PrepareNumberFormatEventArgs(NumberFormatInfo format)
		{
			this._format = format;
		}
	}
}
