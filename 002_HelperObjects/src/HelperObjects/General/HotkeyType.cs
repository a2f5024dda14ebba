/*
 * Hotkey categories; CodeTemplate, Configuration and Menu are aliases with equal values.
 */
namespace TALNENIX.Management
{
    public enum HotkeyType
    {
        Code = 0,
        CodeTemplate = Code,
        DynamicsNAV = 1,
        Configuration = DynamicsNAV,
        ThirdParty = 2,
        Menu = ThirdParty,
        Script = 3
    }
}
