namespace TALNENIX.Management.CodeGenius {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name="UpdateServiceSoap", Namespace="http://tempuri.org/")]
    public partial class UpdateService : SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback IsNewVersionAvailableOperationCompleted;
        
        /// <remarks/>
        public UpdateService() {
            this.Url = global::TALNENIX.Management.Properties.Settings.Default.UpdateServiceUrl;
        }
        
        /// <remarks/>
        public event IsNewVersionAvailableCompletedEventHandler IsNewVersionAvailableCompleted;
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IsNewVersionAvailable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool IsNewVersionAvailable(string version) {
            object[] results = this.Invoke("IsNewVersionAvailable", new object[] {
                        version});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsNewVersionAvailableAsync(string version) {
            this.IsNewVersionAvailableAsync(version, null);
        }
        
        /// <remarks/>
        public void IsNewVersionAvailableAsync(string version, object userState) {
            if ((this.IsNewVersionAvailableOperationCompleted == null)) {
                this.IsNewVersionAvailableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsNewVersionAvailableOperationCompleted);
            }
            this.InvokeAsync("IsNewVersionAvailable", new object[] {
                        version}, this.IsNewVersionAvailableOperationCompleted, userState);
        }
        
        private void OnIsNewVersionAvailableOperationCompleted(object arg) {
            if ((this.IsNewVersionAvailableCompleted != null)) {
                InvokeCompletedEventArgs invokeArgs = ((InvokeCompletedEventArgs)(arg));
                this.IsNewVersionAvailableCompleted(this, new IsNewVersionAvailableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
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
