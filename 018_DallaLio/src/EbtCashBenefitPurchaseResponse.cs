using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class EbtCashBenefitPurchaseResponse {
    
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
    
    private SaleResponseCardType cardTypeField;
    
    private string maskedCardNumberField;
    
    private string tokenField;
    
    private object expirationDateField;
    
    private string accountUpdaterResponseCodeField;
    
    private SaleResponseCommercialCard commercialCardField;
    
    private bool commercialCardFieldSpecified;
    
    private SaleResponseCavvResponseCode cavvResponseCodeField;
    
    private bool cavvResponseCodeFieldSpecified;
    
    private SaleResponseUcafCollectionIndicator ucafCollectionIndicatorField;
    
    private bool ucafCollectionIndicatorFieldSpecified;
    
    private string paymentAccountReferenceField;
    
    private string panReferenceIdentifierField;
    
    private SaleResponseBalanceAmount balanceAmountField;
    
    private string fcsIDField;
    
    private SaleResponseTransactionIntegrityClassification transactionIntegrityClassificationField;
    
    private bool transactionIntegrityClassificationFieldSpecified;
    
    private SaleResponseAci aciField;
    
    private bool aciFieldSpecified;
    
    private string cardTransactionIdentifierField;
    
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
    
    public SaleResponseCardType cardType {
        get {
            return this.cardTypeField;
        }
        set {
            this.cardTypeField = value;
        }
    }
    
    public string maskedCardNumber {
        get {
            return this.maskedCardNumberField;
        }
        set {
            this.maskedCardNumberField = value;
        }
    }
    
    public string token {
        get {
            return this.tokenField;
        }
        set {
            this.tokenField = value;
        }
    }
    
    public object expirationDate {
        get {
            return this.expirationDateField;
        }
        set {
            this.expirationDateField = value;
        }
    }
    
    public string accountUpdaterResponseCode {
        get {
            return this.accountUpdaterResponseCodeField;
        }
        set {
            this.accountUpdaterResponseCodeField = value;
        }
    }
    
    public SaleResponseCommercialCard commercialCard {
        get {
            return this.commercialCardField;
        }
        set {
            this.commercialCardField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool commercialCardSpecified {
        get {
            return this.commercialCardFieldSpecified;
        }
        set {
            this.commercialCardFieldSpecified = value;
        }
    }
    
    public SaleResponseCavvResponseCode cavvResponseCode {
        get {
            return this.cavvResponseCodeField;
        }
        set {
            this.cavvResponseCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cavvResponseCodeSpecified {
        get {
            return this.cavvResponseCodeFieldSpecified;
        }
        set {
            this.cavvResponseCodeFieldSpecified = value;
        }
    }
    
    public SaleResponseUcafCollectionIndicator ucafCollectionIndicator {
        get {
            return this.ucafCollectionIndicatorField;
        }
        set {
            this.ucafCollectionIndicatorField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool ucafCollectionIndicatorSpecified {
        get {
            return this.ucafCollectionIndicatorFieldSpecified;
        }
        set {
            this.ucafCollectionIndicatorFieldSpecified = value;
        }
    }
    
    public string paymentAccountReference {
        get {
            return this.paymentAccountReferenceField;
        }
        set {
            this.paymentAccountReferenceField = value;
        }
    }
    
    public string panReferenceIdentifier {
        get {
            return this.panReferenceIdentifierField;
        }
        set {
            this.panReferenceIdentifierField = value;
        }
    }
    
    public SaleResponseBalanceAmount balanceAmount {
        get {
            return this.balanceAmountField;
        }
        set {
            this.balanceAmountField = value;
        }
    }
    
    public string fcsID {
        get {
            return this.fcsIDField;
        }
        set {
            this.fcsIDField = value;
        }
    }
    
    public SaleResponseTransactionIntegrityClassification transactionIntegrityClassification {
        get {
            return this.transactionIntegrityClassificationField;
        }
        set {
            this.transactionIntegrityClassificationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool transactionIntegrityClassificationSpecified {
        get {
            return this.transactionIntegrityClassificationFieldSpecified;
        }
        set {
            this.transactionIntegrityClassificationFieldSpecified = value;
        }
    }
    
    public SaleResponseAci aci {
        get {
            return this.aciField;
        }
        set {
            this.aciField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool aciSpecified {
        get {
            return this.aciFieldSpecified;
        }
        set {
            this.aciFieldSpecified = value;
        }
    }
    
    public string cardTransactionIdentifier {
        get {
            return this.cardTransactionIdentifierField;
        }
        set {
            this.cardTransactionIdentifierField = value;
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
