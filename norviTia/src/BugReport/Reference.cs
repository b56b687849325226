namespace norviTia.BugReport {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportErrorResponse", WrapperNamespace="http://reports.example/", IsWrapped=false)]
    public class ReportErrorResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReportError", WrapperNamespace="http://reports.example/", IsWrapped=false)]
    public class ReportErrorRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://reports.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public norviTia.BugReport.ReportErrorRequestBody Body;
        
        public ReportErrorRequest() {
        }
        
        public ReportErrorRequest(norviTia.BugReport.ReportErrorRequestBody Body) {
            this.Body = Body;
        }
    }
}
