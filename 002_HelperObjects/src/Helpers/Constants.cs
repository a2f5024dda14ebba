namespace TALNENIX.Management
{
    public static class Constants
    {
        public const string BackupFileExtension = ".fbk";
        public const string ObjectFileExtension = ".fob";
        public const string LicenseFileExtension = ".flf";
        public const string ProgramFileFilter = "Filter_Programs";
        public const string ProgramEntryHelpPage = "Help_ProgramEntry";

        public static class Strings
        {
            public const string Application_Caption = "Application_Caption";
            public const string Message_Application_Already_Running = "Message_Application_Already_Running";
        }
    }
}
