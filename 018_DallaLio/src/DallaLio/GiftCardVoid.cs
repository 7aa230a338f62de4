namespace DallaLio 
{
    using System.Xml.Serialization;
    using Hps.Exchange.PosGateway.Client.GiftCard;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class GiftCardVoid {
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType18 itemElementNameField;
        
        private decimal transactionAmountField;
        
        private decimal tipField;
        
        private bool tipFieldSpecified;
        
        private decimal salesTaxField;
        
        private bool salesTaxFieldSpecified;
        
        private GiftCardSaleAdditionalTaxDetails[] additionalTaxDetailsField;
        
        private decimal shippingChargesField;
        
        private bool shippingChargesFieldSpecified;
        
        private decimal dutyChargesField;
        
        private bool dutyChargesFieldSpecified;
        
        private GiftCardSaleAdditionalAmountDetails[] additionalAmountDetailsField;
        
        private currencyCodeType currencyCodeField;
        
        private bool currencyCodeFieldSpecified;
        
        private string item1Field;
        
        private Item1ChoiceType1 item1ElementNameField;
        
        private string operatorIDField;
        
        private GiftCardActivateStatus statusField;
        
        private string errorReasonField;
        
        private string hostTransactionIDField;
        
        private tokenRequiredType tokenRequiredField;
        
        private bool tokenRequiredFieldSpecified;
        
        private GiftCardVoidProductDetails[] productDetailsField;
        
        private string developerIDField;
        
        /// <remarks/>
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("manifest", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionKey", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType18 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipSpecified {
            get {
                return this.tipFieldSpecified;
            }
            set {
                this.tipFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal salesTax {
            get {
                return this.salesTaxField;
            }
            set {
                this.salesTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salesTaxSpecified {
            get {
                return this.salesTaxFieldSpecified;
            }
            set {
                this.salesTaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
        public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails {
            get {
                return this.additionalTaxDetailsField;
            }
            set {
                this.additionalTaxDetailsField = value;
            }
        }
        
        /// <remarks/>
        public decimal shippingCharges {
            get {
                return this.shippingChargesField;
            }
            set {
                this.shippingChargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shippingChargesSpecified {
            get {
                return this.shippingChargesFieldSpecified;
            }
            set {
                this.shippingChargesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal dutyCharges {
            get {
                return this.dutyChargesField;
            }
            set {
                this.dutyChargesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dutyChargesSpecified {
            get {
                return this.dutyChargesFieldSpecified;
            }
            set {
                this.dutyChargesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
        public GiftCardSaleAdditionalAmountDetails[] additionalAmountDetails {
            get {
                return this.additionalAmountDetailsField;
            }
            set {
                this.additionalAmountDetailsField = value;
            }
        }
        
        /// <remarks/>
        public currencyCodeType currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyCodeSpecified {
            get {
                return this.currencyCodeFieldSpecified;
            }
            set {
                this.currencyCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("externalReferenceID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("transactionID", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item1ElementName")]
        public string Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType1 Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
            }
        }
        
        /// <remarks/>
        public string operatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
            }
        }
        
        /// <remarks/>
        public GiftCardActivateStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public string errorReason {
            get {
                return this.errorReasonField;
            }
            set {
                this.errorReasonField = value;
            }
        }
        
        /// <remarks/>
        public string hostTransactionID {
            get {
                return this.hostTransactionIDField;
            }
            set {
                this.hostTransactionIDField = value;
            }
        }
        
        /// <remarks/>
        public tokenRequiredType tokenRequired {
            get {
                return this.tokenRequiredField;
            }
            set {
                this.tokenRequiredField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tokenRequiredSpecified {
            get {
                return this.tokenRequiredFieldSpecified;
            }
            set {
                this.tokenRequiredFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productDetails")]
        public GiftCardVoidProductDetails[] productDetails {
            get {
                return this.productDetailsField;
            }
            set {
                this.productDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string developerID {
            get {
                return this.developerIDField;
            }
            set {
                this.developerIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GiftCardVoidProductDetails {
        
        private string productCodeField;
        
        private string productNameField;
        
        private decimal priceField;
        
        private decimal quantityField;
        
        private string measurementUnitField;
        
        private GiftCardVoidProductDetailsProductTaxDetails[] productTaxDetailsField;
        
        private string productVariationField;
        
        private GiftCardVoidProductDetailsProductModifierDetails[] productModifierDetailsField;
        
        private string productNotesField;
        
        /// <remarks/>
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        public string productName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public string measurementUnit {
            get {
                return this.measurementUnitField;
            }
            set {
                this.measurementUnitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productTaxDetails")]
        public GiftCardVoidProductDetailsProductTaxDetails[] productTaxDetails {
            get {
                return this.productTaxDetailsField;
            }
            set {
                this.productTaxDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string productVariation {
            get {
                return this.productVariationField;
            }
            set {
                this.productVariationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productModifierDetails")]
        public GiftCardVoidProductDetailsProductModifierDetails[] productModifierDetails {
            get {
                return this.productModifierDetailsField;
            }
            set {
                this.productModifierDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string productNotes {
            get {
                return this.productNotesField;
            }
            set {
                this.productNotesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class GiftCardVoidResponse {
        
        private SetTaxCategoryResponseStatus statusField;
        
        private string responseCodeField;
        
        private string responseMessageField;
        
        private string taskIDField;
        
        private string transactionIDField;
        
        private System.DateTime transactionTimestampField;
        
        private string orderNumberField;
        
        private string externalReferenceIDField;
        
        private string transactionAmountField;
        
        private string voidedAmountField;
        
        private GiftCardActivateResponseCardType cardTypeField;
        
        private string maskedCardNumberField;
        
        private string tokenField;
        
        private object expirationDateField;
        
        private string hostTransactionIDField;
        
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
        public string voidedAmount {
            get {
                return this.voidedAmountField;
            }
            set {
                this.voidedAmountField = value;
            }
        }
        
        /// <remarks/>
        public GiftCardActivateResponseCardType cardType {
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
        public string hostTransactionID {
            get {
                return this.hostTransactionIDField;
            }
            set {
                this.hostTransactionIDField = value;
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
