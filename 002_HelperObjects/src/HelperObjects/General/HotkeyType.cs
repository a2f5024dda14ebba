namespace TALNENIX.Management
{
    public enum HotkeyType
    {
        Code = 0,
        DynamicsNAV = 1,
        ThirdParty = 2,
        Script = 3
    }
}
