using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class EbtElectronicVoucherResponse {
    
    private SetTaxCategoryResponseStatus statusField;
    
    private string responseCodeField;
    
    private string responseMessageField;
    
    private string authCodeField;
    
    private string hostReferenceNumberField;
    
    private string systemTraceAuditNumberField;
    
    private string hostResponseCodeField;
    
    private string taskIDField;
    
    private string transactionIDField;
    
    private System.DateTime transactionTimestampField;
    
    private string orderNumberField;
    
    private string externalReferenceIDField;
    
    private string transactionAmountField;
    
    private string processedAmountField;
    
    private string totalAmountField;
    
    private EbtElectronicVoucherResponseBalanceAmount balanceAmountField;
    
    private string customerReceiptField;
    
    private string merchantReceiptField;
    
    private string consolidatedCustomerReceiptField;
    
    private string consolidatedMerchantReceiptField;
    
    public SetTaxCategoryResponseStatus status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    public string responseCode {
        get {
            return this.responseCodeField;
        }
        set {
            this.responseCodeField = value;
        }
    }
    
    public string responseMessage {
        get {
            return this.responseMessageField;
        }
        set {
            this.responseMessageField = value;
        }
    }
    
    public string authCode {
        get {
            return this.authCodeField;
        }
        set {
            this.authCodeField = value;
        }
    }
    
    public string hostReferenceNumber {
        get {
            return this.hostReferenceNumberField;
        }
        set {
            this.hostReferenceNumberField = value;
        }
    }
    
    public string systemTraceAuditNumber {
        get {
            return this.systemTraceAuditNumberField;
        }
        set {
            this.systemTraceAuditNumberField = value;
        }
    }
    
    public string hostResponseCode {
        get {
            return this.hostResponseCodeField;
        }
        set {
            this.hostResponseCodeField = value;
        }
    }
    
    public string taskID {
        get {
            return this.taskIDField;
        }
        set {
            this.taskIDField = value;
        }
    }
    
    public string transactionID {
        get {
            return this.transactionIDField;
        }
        set {
            this.transactionIDField = value;
        }
    }
    
    public System.DateTime transactionTimestamp {
        get {
            return this.transactionTimestampField;
        }
        set {
            this.transactionTimestampField = value;
        }
    }
    
    public string orderNumber {
        get {
            return this.orderNumberField;
        }
        set {
            this.orderNumberField = value;
        }
    }
    
    public string externalReferenceID {
        get {
            return this.externalReferenceIDField;
        }
        set {
            this.externalReferenceIDField = value;
        }
    }
    
    public string transactionAmount {
        get {
            return this.transactionAmountField;
        }
        set {
            this.transactionAmountField = value;
        }
    }
    
    public string processedAmount {
        get {
            return this.processedAmountField;
        }
        set {
            this.processedAmountField = value;
        }
    }
    
    public string totalAmount {
        get {
            return this.totalAmountField;
        }
        set {
            this.totalAmountField = value;
        }
    }
    
    public EbtElectronicVoucherResponseBalanceAmount balanceAmount {
        get {
            return this.balanceAmountField;
        }
        set {
            this.balanceAmountField = value;
        }
    }
    
    public string customerReceipt {
        get {
            return this.customerReceiptField;
        }
        set {
            this.customerReceiptField = value;
        }
    }
    
    public string merchantReceipt {
        get {
            return this.merchantReceiptField;
        }
        set {
            this.merchantReceiptField = value;
        }
    }
    
    public string consolidatedCustomerReceipt {
        get {
            return this.consolidatedCustomerReceiptField;
        }
        set {
            this.consolidatedCustomerReceiptField = value;
        }
    }
    
    public string consolidatedMerchantReceipt {
        get {
            return this.consolidatedMerchantReceiptField;
        }
        set {
            this.consolidatedMerchantReceiptField = value;
        }
    }
}
