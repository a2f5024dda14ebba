namespace TALNENIX.Management
{
    public enum ConfigurationType
    {
        /// <summary>
        /// Folder Configuration
        /// </summary>
        Folder=0,
        /// <summary>
        /// RoleTailored Configuration
        /// </summary>
        DynamicsNAV=1,
        /// <summary>
        /// ThirdParty Configuration
        /// </summary>
        ThirdParty=2
    }
}
