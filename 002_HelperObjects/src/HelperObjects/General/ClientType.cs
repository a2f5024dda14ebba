namespace TALNENIX.Management
{
    public enum ClientType
    {

        /// <summary>
        /// Native Client
        /// </summary>
        Native = 0,
        /// <summary>
        /// Classic and Live equal Native, and WPF equals RTC; comparisons can't tell them apart.
        /// </summary>
        Classic = Native,
        Live = Native,
        /// <summary>
        /// SQL Client
        /// </summary>
        SQL = 1,
        /// <summary>
        /// RoleTailored Client
        /// </summary>
        RTC = 2,
        WPF = RTC

    }
}
