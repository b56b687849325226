namespace norviTia.BugReport {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://reports.example/", ConfigurationName="BugReport.BugReportSoap")]
    public interface BugReportSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://reports.example/ReportError", ReplyAction="*")]
        norviTia.BugReport.ReportErrorResponse ReportError(norviTia.BugReport.ReportErrorRequest request);
    }
}
