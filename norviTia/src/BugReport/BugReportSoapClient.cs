namespace norviTia.BugReport {
    using System.Diagnostics;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class BugReportSoapClient : System.ServiceModel.ClientBase<norviTia.BugReport.BugReportSoap>, norviTia.BugReport.BugReportSoap {
        
        public BugReportSoapClient() {
        }
        
        public BugReportSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public BugReportSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BugReportSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public BugReportSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        norviTia.BugReport.ReportErrorResponse norviTia.BugReport.BugReportSoap.ReportError(norviTia.BugReport.ReportErrorRequest request) {
            return base.Channel.ReportError(request);
        }
        
        public void ReportError(string Application, string Version, string Report) {
            norviTia.BugReport.ReportErrorRequest inValue = new norviTia.BugReport.ReportErrorRequest();
            inValue.Body = new norviTia.BugReport.ReportErrorRequestBody();
            inValue.Body.Application = Application;
            inValue.Body.Version = Version;
            inValue.Body.Report = Report;
            norviTia.BugReport.ReportErrorResponse retVal = ((norviTia.BugReport.BugReportSoap)(this)).ReportError(inValue);
        }
    }
}
