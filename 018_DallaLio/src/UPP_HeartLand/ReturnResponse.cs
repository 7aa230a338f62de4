namespace UPP_HeartLand {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class ReturnResponse {
        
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
        
        private string returnedAmountField;
        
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
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string tokenAssuranceLevelField;
        
        private string maskedPANField;
        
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
        public string authCode {
            get {
                return this.authCodeField;
            }
            set {
                this.authCodeField = value;
            }
        }
        
        /// <remarks/>
        public string hostReferenceNumber {
            get {
                return this.hostReferenceNumberField;
            }
            set {
                this.hostReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string systemTraceAuditNumber {
            get {
                return this.systemTraceAuditNumberField;
            }
            set {
                this.systemTraceAuditNumberField = value;
            }
        }
        
        /// <remarks/>
        public string hostResponseCode {
            get {
                return this.hostResponseCodeField;
            }
            set {
                this.hostResponseCodeField = value;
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
        public string transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        /// <remarks/>
        public string returnedAmount {
            get {
                return this.returnedAmountField;
            }
            set {
                this.returnedAmountField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCardType cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        /// <remarks/>
        public string maskedCardNumber {
            get {
                return this.maskedCardNumberField;
            }
            set {
                this.maskedCardNumberField = value;
            }
        }
        
        /// <remarks/>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public object expirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public string accountUpdaterResponseCode {
            get {
                return this.accountUpdaterResponseCodeField;
            }
            set {
                this.accountUpdaterResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCommercialCard commercialCard {
            get {
                return this.commercialCardField;
            }
            set {
                this.commercialCardField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commercialCardSpecified {
            get {
                return this.commercialCardFieldSpecified;
            }
            set {
                this.commercialCardFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCavvResponseCode cavvResponseCode {
            get {
                return this.cavvResponseCodeField;
            }
            set {
                this.cavvResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cavvResponseCodeSpecified {
            get {
                return this.cavvResponseCodeFieldSpecified;
            }
            set {
                this.cavvResponseCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseUcafCollectionIndicator ucafCollectionIndicator {
            get {
                return this.ucafCollectionIndicatorField;
            }
            set {
                this.ucafCollectionIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ucafCollectionIndicatorSpecified {
            get {
                return this.ucafCollectionIndicatorFieldSpecified;
            }
            set {
                this.ucafCollectionIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string paymentAccountReference {
            get {
                return this.paymentAccountReferenceField;
            }
            set {
                this.paymentAccountReferenceField = value;
            }
        }
        
        /// <remarks/>
        public string panReferenceIdentifier {
            get {
                return this.panReferenceIdentifierField;
            }
            set {
                this.panReferenceIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseBalanceAmount balanceAmount {
            get {
                return this.balanceAmountField;
            }
            set {
                this.balanceAmountField = value;
            }
        }
        
        /// <remarks/>
        public string fcsID {
            get {
                return this.fcsIDField;
            }
            set {
                this.fcsIDField = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseTransactionIntegrityClassification transactionIntegrityClassification {
            get {
                return this.transactionIntegrityClassificationField;
            }
            set {
                this.transactionIntegrityClassificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionIntegrityClassificationSpecified {
            get {
                return this.transactionIntegrityClassificationFieldSpecified;
            }
            set {
                this.transactionIntegrityClassificationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseAci aci {
            get {
                return this.aciField;
            }
            set {
                this.aciField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aciSpecified {
            get {
                return this.aciFieldSpecified;
            }
            set {
                this.aciFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string cardTransactionIdentifier {
            get {
                return this.cardTransactionIdentifierField;
            }
            set {
                this.cardTransactionIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        /// <remarks/>
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        /// <remarks/>
        public string tokenAssuranceLevel {
            get {
                return this.tokenAssuranceLevelField;
            }
            set {
                this.tokenAssuranceLevelField = value;
            }
        }
        
        /// <remarks/>
        public string maskedPAN {
            get {
                return this.maskedPANField;
            }
            set {
                this.maskedPANField = value;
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
}
