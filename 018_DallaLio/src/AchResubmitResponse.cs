[System.Serializable()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class AchResubmitResponse {
    
    private SetTaxCategoryResponseStatus statusField;
    
    private string responseCodeField;
    
    private string responseMessageField;
    
    private string achHostTransactionIDField;
    
    private string achHostTransactionStatusField;
    
    private string achHostResponseCodeField;
    
    private string achHostMessageField;
    
    private string taskIDField;
    
    private string transactionIDField;
    
    private System.DateTime transactionTimestampField;
    
    private string orderNumberField;
    
    private string externalReferenceIDField;
    
    private string customerReceiptField;
    
    private string merchantReceiptField;
    
    private string consolidatedCustomerReceiptField;
    
    private string consolidatedMerchantReceiptField;
    
    /// <remarks/>
    public SetTaxCategoryResponseStatus status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    /// <remarks/>
    public string responseCode {
        get {
            return this.responseCodeField;
        }
        set {
            this.responseCodeField = value;
        }
    }
    
    /// <remarks/>
    public string responseMessage {
        get {
            return this.responseMessageField;
        }
        set {
            this.responseMessageField = value;
        }
    }
    
    /// <remarks/>
    public string achHostTransactionID {
        get {
            return this.achHostTransactionIDField;
        }
        set {
            this.achHostTransactionIDField = value;
        }
    }
    
    /// <remarks/>
    public string achHostTransactionStatus {
        get {
            return this.achHostTransactionStatusField;
        }
        set {
            this.achHostTransactionStatusField = value;
        }
    }
    
    /// <remarks/>
    public string achHostResponseCode {
        get {
            return this.achHostResponseCodeField;
        }
        set {
            this.achHostResponseCodeField = value;
        }
    }
    
    /// <remarks/>
    public string achHostMessage {
        get {
            return this.achHostMessageField;
        }
        set {
            this.achHostMessageField = value;
        }
    }
    
    /// <remarks/>
    public string taskID {
        get {
            return this.taskIDField;
        }
        set {
            this.taskIDField = value;
        }
    }
    
    /// <remarks/>
    public string transactionID {
        get {
            return this.transactionIDField;
        }
        set {
            this.transactionIDField = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime transactionTimestamp {
        get {
            return this.transactionTimestampField;
        }
        set {
            this.transactionTimestampField = value;
        }
    }
    
    /// <remarks/>
    public string orderNumber {
        get {
            return this.orderNumberField;
        }
        set {
            this.orderNumberField = value;
        }
    }
    
    /// <remarks/>
    public string externalReferenceID {
        get {
            return this.externalReferenceIDField;
        }
        set {
            this.externalReferenceIDField = value;
        }
    }
    
    /// <remarks/>
    public string customerReceipt {
        get {
            return this.customerReceiptField;
        }
        set {
            this.customerReceiptField = value;
        }
    }
    
    /// <remarks/>
    public string merchantReceipt {
        get {
            return this.merchantReceiptField;
        }
        set {
            this.merchantReceiptField = value;
        }
    }
    
    /// <remarks/>
    public string consolidatedCustomerReceipt {
        get {
            return this.consolidatedCustomerReceiptField;
        }
        set {
            this.consolidatedCustomerReceiptField = value;
        }
    }
    
    /// <remarks/>
    public string consolidatedMerchantReceipt {
        get {
            return this.consolidatedMerchantReceiptField;
        }
        set {
            this.consolidatedMerchantReceiptField = value;
        }
    }
}
