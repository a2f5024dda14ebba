namespace TALNENIX.Management
{
    /// <summary>
    /// What the tray menu entry of a client configuration starts
    /// </summary>
    public enum MenuDefault
    {
        /// <summary>
        /// A submenu with every client of the configuration
        /// </summary>
        Embedded = 0,
        None = Embedded,
        /// <summary>
        /// A new workbench
        /// </summary>
        Console = 1,
        /// <summary>
        /// The Windows client
        /// </summary>
        VmConnect = 2,
        /// <summary>
        /// The classic client
        /// </summary>
        MstscAdmin = 3
    }
}
