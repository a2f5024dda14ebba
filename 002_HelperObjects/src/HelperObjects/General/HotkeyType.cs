namespace TALNENIX.Management
{
    public enum HotkeyType
    {
        Code = 0,
        CodeTemplate = Code,
        DynamicsNAV = 1,
        ThirdParty = 2,
        Script = 3
    }
}
