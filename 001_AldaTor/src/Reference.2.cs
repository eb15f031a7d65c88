namespace AldaTor {}
namespace AldaTor.com.aldator.www {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseIssueCompletedEventHandler(object sender, getLicenseIssueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseIssue_2CompletedEventHandler(object sender, getLicenseIssue_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseRequestInitiatedCompletedEventHandler(object sender, getLicenseRequestInitiatedCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseRequestInitiated_2CompletedEventHandler(object sender, getLicenseRequestInitiated_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getPaymentConfirmationCompletedEventHandler(object sender, getPaymentConfirmationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getPaymentConfirmation_2CompletedEventHandler(object sender, getPaymentConfirmation_2CompletedEventArgs e);
}
