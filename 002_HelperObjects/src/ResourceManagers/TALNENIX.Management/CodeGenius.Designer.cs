namespace TALNENIX.Management.CodeGenius {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void IsNewVersionAvailableCompletedEventHandler(object sender, IsNewVersionAvailableCompletedEventArgs e);
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public partial class IsNewVersionAvailableCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsNewVersionAvailableCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
