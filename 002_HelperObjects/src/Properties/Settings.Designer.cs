namespace TALNENIX.Management.Properties {
    
    
    /// <summary>
    /// The addresses of the update and licence servers: they point at this machine (the local stand-ins under
    /// stubs/); a run changes them in the program's .config file, a test by setting them
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/CodeGenius.asmx")]
        public string UpdateServiceUrl {
            get {
                return ((string)(this["UpdateServiceUrl"]));
            }
            set {
                this["UpdateServiceUrl"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8731/CodeGeniusSetup.exe")]
        public string UpdateDownloadUrl {
            get {
                return ((string)(this["UpdateDownloadUrl"]));
            }
            set {
                this["UpdateDownloadUrl"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8732/License")]
        public string LicenseServiceUrl {
            get {
                return ((string)(this["LicenseServiceUrl"]));
            }
            set {
                this["LicenseServiceUrl"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.255")]
        public string SqlBrowserAddress {
            get {
                return ((string)(this["SqlBrowserAddress"]));
            }
            set {
                this["SqlBrowserAddress"] = value;
            }
        }
    }
}
