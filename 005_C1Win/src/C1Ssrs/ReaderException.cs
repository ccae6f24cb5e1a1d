/*
 * Exception for an invalid stream; the args overload builds its message with string.Format.
 */
using System;

namespace C1.Win.C1Ssrs
{
	public class ReaderException : Exception
	{
		public ReaderException()
			: base("Invalid stream")
		{ }

		public ReaderException(string message)
			: base(message)
		{ }

		public ReaderException(string message, params object[] args)
			: base(string.Format(message, args))
		{ }
	}
}
