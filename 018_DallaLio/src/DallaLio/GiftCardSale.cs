namespace DallaLio 
{
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GiftCardSaleProductDetails {
        
        private string productCodeField;
        
        private string productNameField;
        
        private decimal priceField;
        
        private decimal quantityField;
        
        private string measurementUnitField;
        
        private GiftCardSaleProductDetailsProductDiscountDetails[] productDiscountDetailsField;
        
        private GiftCardSaleProductDetailsProductTaxDetails[] productTaxDetailsField;
        
        private string productVariationField;
        
        private GiftCardSaleProductDetailsProductModifierDetails[] productModifierDetailsField;
        
        private string productNotesField;
        
        private GiftCardSaleProductDetailsProductDiscountIndicator productDiscountIndicatorField;
        
        private bool productDiscountIndicatorFieldSpecified;
        
        private string productCommodityCodeField;
        
        private string alternateTaxIDField;
        
        private GiftCardSaleProductDetailsCreditIndicator creditIndicatorField;
        
        private bool creditIndicatorFieldSpecified;
        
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
        [System.Xml.Serialization.XmlElementAttribute("productDiscountDetails")]
        public GiftCardSaleProductDetailsProductDiscountDetails[] productDiscountDetails {
            get {
                return this.productDiscountDetailsField;
            }
            set {
                this.productDiscountDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productTaxDetails")]
        public GiftCardSaleProductDetailsProductTaxDetails[] productTaxDetails {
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
        public GiftCardSaleProductDetailsProductModifierDetails[] productModifierDetails {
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
        
        /// <remarks/>
        public GiftCardSaleProductDetailsProductDiscountIndicator productDiscountIndicator {
            get {
                return this.productDiscountIndicatorField;
            }
            set {
                this.productDiscountIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productDiscountIndicatorSpecified {
            get {
                return this.productDiscountIndicatorFieldSpecified;
            }
            set {
                this.productDiscountIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string productCommodityCode {
            get {
                return this.productCommodityCodeField;
            }
            set {
                this.productCommodityCodeField = value;
            }
        }
        
        /// <remarks/>
        public string alternateTaxID {
            get {
                return this.alternateTaxIDField;
            }
            set {
                this.alternateTaxIDField = value;
            }
        }
        
        /// <remarks/>
        public GiftCardSaleProductDetailsCreditIndicator creditIndicator {
            get {
                return this.creditIndicatorField;
            }
            set {
                this.creditIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool creditIndicatorSpecified {
            get {
                return this.creditIndicatorFieldSpecified;
            }
            set {
                this.creditIndicatorFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GiftCardSaleProductDetailsProductDiscountDetails {
        
        private string productDiscountNameField;
        
        private decimal productDiscountAmountField;
        
        private decimal productDiscountPercentageField;
        
        private bool productDiscountPercentageFieldSpecified;
        
        private string productDiscountTypeField;
        
        private string priorityField;
        
        private GiftCardSaleProductDetailsProductDiscountDetailsStackable stackableField;
        
        private bool stackableFieldSpecified;
        
        /// <remarks/>
        public string productDiscountName {
            get {
                return this.productDiscountNameField;
            }
            set {
                this.productDiscountNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal productDiscountAmount {
            get {
                return this.productDiscountAmountField;
            }
            set {
                this.productDiscountAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal productDiscountPercentage {
            get {
                return this.productDiscountPercentageField;
            }
            set {
                this.productDiscountPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productDiscountPercentageSpecified {
            get {
                return this.productDiscountPercentageFieldSpecified;
            }
            set {
                this.productDiscountPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string productDiscountType {
            get {
                return this.productDiscountTypeField;
            }
            set {
                this.productDiscountTypeField = value;
            }
        }
        
        /// <remarks/>
        public string priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public GiftCardSaleProductDetailsProductDiscountDetailsStackable stackable {
            get {
                return this.stackableField;
            }
            set {
                this.stackableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stackableSpecified {
            get {
                return this.stackableFieldSpecified;
            }
            set {
                this.stackableFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class GiftCardSaleProductDetailsProductTaxDetails {
        
        private string productTaxNameField;
        
        private decimal productTaxAmountField;
        
        private decimal productTaxPercentageField;
        
        private bool productTaxPercentageFieldSpecified;
        
        private string productTaxTypeField;
        
        /// <remarks/>
        public string productTaxName {
            get {
                return this.productTaxNameField;
            }
            set {
                this.productTaxNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal productTaxAmount {
            get {
                return this.productTaxAmountField;
            }
            set {
                this.productTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal productTaxPercentage {
            get {
                return this.productTaxPercentageField;
            }
            set {
                this.productTaxPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool productTaxPercentageSpecified {
            get {
                return this.productTaxPercentageFieldSpecified;
            }
            set {
                this.productTaxPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string productTaxType {
            get {
                return this.productTaxTypeField;
            }
            set {
                this.productTaxTypeField = value;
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
    public partial class GiftCardSaleResponse {
        
        private SetTaxCategoryResponseStatus statusField;
        
        private string responseCodeField;
        
        private string responseMessageField;
        
        private string taskIDField;
        
        private string transactionIDField;
        
        private System.DateTime transactionTimestampField;
        
        private string orderNumberField;
        
        private string externalReferenceIDField;
        
        private string transactionAmountField;
        
        private string processedAmountField;
        
        private string totalAmountField;
        
        private decimal tipField;
        
        private bool tipFieldSpecified;
        
        private decimal salesTaxField;
        
        private bool salesTaxFieldSpecified;
        
        private GiftCardActivateResponseCardType cardTypeField;
        
        private string maskedCardNumberField;
        
        private string tokenField;
        
        private object expirationDateField;
        
        private string hostTransactionIDField;
        
        private string firstNameField;
        
        private string lastNameField;
        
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
        public string processedAmount {
            get {
                return this.processedAmountField;
            }
            set {
                this.processedAmountField = value;
            }
        }
        
        /// <remarks/>
        public string totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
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
