namespace TALNENIX.Management
{
    public enum NetType
    {
        /// <summary>
        /// TCP/IP secure
        /// </summary>
		TCPS = 0,
        /// <summary>
        /// TCP/IP
        /// </summary>
		TCP = 1,
		HTTP = TCP,
        /// <summary>
        /// NetBIOS
        /// </summary>
		Netb = 2
    }
}
