namespace TALNENIX.Management
{
    /// <summary>
    /// The mode the program is started in; the modes from File on run beside another instance
    /// </summary>
    public enum ExecutionType
    {
        Editor,
        EditorShared,
        ConfigurationAssistant,
        PluginManagement,
        File,
        FileCompare,
        Split,
        Join,
        Editing,
        Startup,
        MainClient,
        MainClientWindows,
        MainClientWeb
    }
}
