/*
 * Parse error whose message is the default text, a given message, or a format string filled with
 * args.
 */
namespace C1.Win.C1Ssrs.RplReader
{
    public class RplParsingException : ReaderException
    {
        public RplParsingException() : base ("Invalid RPL stream") {}
        public RplParsingException(string message) : base (message) {}
        public RplParsingException(string message, params object[] args) : base(string.Format(message, args)) { }
    }
}
