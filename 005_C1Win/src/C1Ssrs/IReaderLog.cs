namespace C1.Win.C1Ssrs
{
    /// <summary>
    /// Interface to receive messages from the SSRS servers
    /// </summary>
    public interface IReaderLog // interface to trace messages from Server
    {
        /// <summary>
        /// string version
        /// </summary>
        /// <param name="message"></param>
        void Log(string message);
        /// <summary>
        /// The printf version
        /// </summary>
        /// <param name="format"></param>
        /// <param name="args"></param>
        void Log(string format, params object[] args);
        /// <summary>
        /// # of spaces to skip before each message logged
        /// </summary>
        int Indent { get; set; }
    }
}
