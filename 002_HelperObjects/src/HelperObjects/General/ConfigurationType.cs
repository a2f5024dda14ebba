/*
 * Sorts configuration entries into four underlying values. The other names are aliases with equal
 * values; for example Url == ThirdParty and System == DynamicsNAV, so no comparison or switch can
 * tell them apart. ClientManager.CreateProcess starts something only for the DynamicsNAV and
 * ThirdParty values.
 */
namespace TALNENIX.Management
{
    public enum ConfigurationType
    {
        /// <summary>
        /// Folder Configuration
        /// </summary>
        Folder=0,
        Group = Folder,
        Profile = Folder,
        Platform = Folder,
        New = Folder,
        Configuration = Folder,
        /// <summary>
        /// RoleTailored Configuration
        /// </summary>
        DynamicsNAV=1,
        Client = DynamicsNAV,
        Item = DynamicsNAV,
        System = DynamicsNAV,
        SystemConnection = DynamicsNAV,
        Terminal = DynamicsNAV,
        File = DynamicsNAV,
        /// <summary>
        /// ThirdParty Configuration
        /// </summary>
        ThirdParty=2,
        Tool = ThirdParty,
        Command = ThirdParty,
        ClientProgram = ThirdParty,
        Program = ThirdParty,
        Url = ThirdParty,
        Database = ThirdParty,
        Type3 = ThirdParty,
        SubConfiguration = ThirdParty,
        /// <summary>
        /// Separator in the menu
        /// </summary>
        Separator = 3,
        Script = Separator,
        Database_Server = Separator
    }
}
