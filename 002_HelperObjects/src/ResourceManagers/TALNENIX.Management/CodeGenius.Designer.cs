namespace TALNENIX.Management.CodeGenius {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void IsNewVersionAvailableCompletedEventHandler(object sender, IsNewVersionAvailableCompletedEventArgs e);
}
