namespace TALNENIX.Management
{
    /// <summary>
    /// What a configuration starts
    /// </summary>
    public enum Target
    {
        Default = 0,
        ClassicClient = 1,
        WindowsClient = 2,
        MarketingClient = WindowsClient,
        Workbench = 3,
        /// <summary>
        /// Web client
        /// </summary>
        DataGateway = 4,
        /// <summary>
        /// Debugger
        /// </summary>
        ErrorReport = 5,
        /// <summary>
        /// Web client with debugging
        /// </summary>
        Utilities = 6,
        /// <summary>
        /// Compile the help (html)
        /// </summary>
        DataImport = 7,
        RemoteServer = 8,
        RemoteServiceTier = 9
    }
}
