namespace TALNENIX.Management
{
    public static class Constants
    {
        public const string VB6ConfigFileExtension = ".fbk";
        public const string VB6ObjectConfigFileExtension = ".fob";
        public const string VB6LicenseConfigFileExtension = ".flf";
        public const string InputFilterFileFilter = "Filter_Programs";
        public const string InputFilterHelpFile = "Help_ProgramEntry";

        public static class Strings
        {
            public const string Application_Caption = "Application_Caption";
            public const string Message_Application_Already_Running = "Message_Application_Already_Running";
        }
    }
}
