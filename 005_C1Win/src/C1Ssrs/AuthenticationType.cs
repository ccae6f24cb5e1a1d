namespace C1.Win.C1Ssrs {
    /// <summary>
    /// Authentication used to connect to the server.
    /// </summary>
    public enum AuthenticationType {
        /// <summary>
        /// Indicates that negotiate authentication is used.
        /// </summary>
        Negotiate = 0,
        /// <summary>
        /// Indicates that NTLM authentication is used.
        /// </summary>
        NTLM = 1,
        /// <summary>
        /// Indicates that basic authentication is used.
        /// </summary>
        Basic = 2,
    }
}
