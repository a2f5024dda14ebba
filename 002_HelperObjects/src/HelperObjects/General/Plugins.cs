namespace TALNENIX.Management
{
    public enum Plugins
    {
        ConfigurationAssistant = 0,
        Settings = 1
    }
}
