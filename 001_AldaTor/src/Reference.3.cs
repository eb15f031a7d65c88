namespace AldaTor {}
namespace AldaTor.localweb {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.225")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.aldator.com/webservices/")]
    public enum mySite {
        
        /// <remarks/>
        Local,
        
        /// <remarks/>
        Test,
        
        /// <remarks/>
        Life,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseIssueCompletedEventHandler(object sender, getLicenseIssueCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseIssue_2CompletedEventHandler(object sender, getLicenseIssue_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseIssue_3CompletedEventHandler(object sender, getLicenseIssue_3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseRequestInitiatedCompletedEventHandler(object sender, getLicenseRequestInitiatedCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseRequestInitiated_2CompletedEventHandler(object sender, getLicenseRequestInitiated_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLicenseRequestInitiated_3CompletedEventHandler(object sender, getLicenseRequestInitiated_3CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getPaymentConfirmationCompletedEventHandler(object sender, getPaymentConfirmationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getPaymentConfirmation_2CompletedEventHandler(object sender, getPaymentConfirmation_2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getPaymentConfirmation_3CompletedEventHandler(object sender, getPaymentConfirmation_3CompletedEventArgs e);
}
