namespace com.uPayment.DataCarrier {
    using System.Xml.Serialization;
    using Hps.Exchange.PosGateway.Client.GiftCard;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchInvoiceResponseInvoiceDetails {
        
        private decimal invoiceTotalAmountField;
        
        private decimal invoiceSubTotalAmountField;
        
        private bool invoiceSubTotalAmountFieldSpecified;
        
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
        
        private string customerCodeField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string customerPhoneField;
        
        private SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetails invoiceDiscountDetailsField;
        
        private SearchInvoiceResponseInvoiceDetailsProductDetails[] productDetailsField;
        
        private string invoiceNumberField;
        
        private string invoiceNameField;
        
        private string primaryEmailIDField;
        
        private string secondaryEmailIDField;
        
        private SearchInvoiceResponseInvoiceDetailsSendMail sendMailField;
        
        private bool sendMailFieldSpecified;
        
        private string invoiceTemplateNameField;
        
        private string invoiceNotesField;
        
        private string invoiceDateField;
        
        private string invoiceServiceDateField;
        
        private string invoicePaymentDueDateField;
        
        private string purchaseOrderField;
        
        private SearchInvoiceResponseInvoiceDetailsCommercialCardLevel commercialCardLevelField;
        
        private bool commercialCardLevelFieldSpecified;
        
        private string chargeDescriptorField;
        
        private string customerVATNumberField;
        
        private string customerRefIDField;
        
        private string orderDateField;
        
        private string summaryCommodityCodeField;
        
        private string vatInvoiceField;
        
        private string chargeDescriptor2Field;
        
        private string chargeDescriptor3Field;
        
        private string chargeDescriptor4Field;
        
        private string supplierReferenceNumberField;
        
        private SearchInvoiceResponseInvoiceDetailsShippingInfo shippingInfoField;
        
        private SearchInvoiceResponseInvoiceDetailsBillingInfo billingInfoField;
        
        private System.DateTime invoiceCreationTimestampField;
        
        private bool invoiceCreationTimestampFieldSpecified;
        
        private SearchInvoiceResponseInvoiceDetailsInvoiceStatus invoiceStatusField;
        
        private bool invoiceStatusFieldSpecified;
        
        private SearchInvoiceResponseInvoiceDetailsInvoiceURLStatus invoiceURLStatusField;
        
        private bool invoiceURLStatusFieldSpecified;
        
        /// <remarks/>
        public decimal invoiceTotalAmount {
            get {
                return this.invoiceTotalAmountField;
            }
            set {
                this.invoiceTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal invoiceSubTotalAmount {
            get {
                return this.invoiceSubTotalAmountField;
            }
            set {
                this.invoiceSubTotalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceSubTotalAmountSpecified {
            get {
                return this.invoiceSubTotalAmountFieldSpecified;
            }
            set {
                this.invoiceSubTotalAmountFieldSpecified = value;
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
        public string customerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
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
        public string customerPhone {
            get {
                return this.customerPhoneField;
            }
            set {
                this.customerPhoneField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetails invoiceDiscountDetails {
            get {
                return this.invoiceDiscountDetailsField;
            }
            set {
                this.invoiceDiscountDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productDetails")]
        public SearchInvoiceResponseInvoiceDetailsProductDetails[] productDetails {
            get {
                return this.productDetailsField;
            }
            set {
                this.productDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string invoiceName {
            get {
                return this.invoiceNameField;
            }
            set {
                this.invoiceNameField = value;
            }
        }
        
        /// <remarks/>
        public string primaryEmailID {
            get {
                return this.primaryEmailIDField;
            }
            set {
                this.primaryEmailIDField = value;
            }
        }
        
        /// <remarks/>
        public string secondaryEmailID {
            get {
                return this.secondaryEmailIDField;
            }
            set {
                this.secondaryEmailIDField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsSendMail sendMail {
            get {
                return this.sendMailField;
            }
            set {
                this.sendMailField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendMailSpecified {
            get {
                return this.sendMailFieldSpecified;
            }
            set {
                this.sendMailFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string invoiceTemplateName {
            get {
                return this.invoiceTemplateNameField;
            }
            set {
                this.invoiceTemplateNameField = value;
            }
        }
        
        /// <remarks/>
        public string invoiceNotes {
            get {
                return this.invoiceNotesField;
            }
            set {
                this.invoiceNotesField = value;
            }
        }
        
        /// <remarks/>
        public string invoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
            }
        }
        
        /// <remarks/>
        public string invoiceServiceDate {
            get {
                return this.invoiceServiceDateField;
            }
            set {
                this.invoiceServiceDateField = value;
            }
        }
        
        /// <remarks/>
        public string invoicePaymentDueDate {
            get {
                return this.invoicePaymentDueDateField;
            }
            set {
                this.invoicePaymentDueDateField = value;
            }
        }
        
        /// <remarks/>
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsCommercialCardLevel commercialCardLevel {
            get {
                return this.commercialCardLevelField;
            }
            set {
                this.commercialCardLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commercialCardLevelSpecified {
            get {
                return this.commercialCardLevelFieldSpecified;
            }
            set {
                this.commercialCardLevelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string chargeDescriptor {
            get {
                return this.chargeDescriptorField;
            }
            set {
                this.chargeDescriptorField = value;
            }
        }
        
        /// <remarks/>
        public string customerVATNumber {
            get {
                return this.customerVATNumberField;
            }
            set {
                this.customerVATNumberField = value;
            }
        }
        
        /// <remarks/>
        public string customerRefID {
            get {
                return this.customerRefIDField;
            }
            set {
                this.customerRefIDField = value;
            }
        }
        
        /// <remarks/>
        public string orderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        /// <remarks/>
        public string summaryCommodityCode {
            get {
                return this.summaryCommodityCodeField;
            }
            set {
                this.summaryCommodityCodeField = value;
            }
        }
        
        /// <remarks/>
        public string vatInvoice {
            get {
                return this.vatInvoiceField;
            }
            set {
                this.vatInvoiceField = value;
            }
        }
        
        /// <remarks/>
        public string chargeDescriptor2 {
            get {
                return this.chargeDescriptor2Field;
            }
            set {
                this.chargeDescriptor2Field = value;
            }
        }
        
        /// <remarks/>
        public string chargeDescriptor3 {
            get {
                return this.chargeDescriptor3Field;
            }
            set {
                this.chargeDescriptor3Field = value;
            }
        }
        
        /// <remarks/>
        public string chargeDescriptor4 {
            get {
                return this.chargeDescriptor4Field;
            }
            set {
                this.chargeDescriptor4Field = value;
            }
        }
        
        /// <remarks/>
        public string supplierReferenceNumber {
            get {
                return this.supplierReferenceNumberField;
            }
            set {
                this.supplierReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsShippingInfo shippingInfo {
            get {
                return this.shippingInfoField;
            }
            set {
                this.shippingInfoField = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsBillingInfo billingInfo {
            get {
                return this.billingInfoField;
            }
            set {
                this.billingInfoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime invoiceCreationTimestamp {
            get {
                return this.invoiceCreationTimestampField;
            }
            set {
                this.invoiceCreationTimestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceCreationTimestampSpecified {
            get {
                return this.invoiceCreationTimestampFieldSpecified;
            }
            set {
                this.invoiceCreationTimestampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsInvoiceStatus invoiceStatus {
            get {
                return this.invoiceStatusField;
            }
            set {
                this.invoiceStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceStatusSpecified {
            get {
                return this.invoiceStatusFieldSpecified;
            }
            set {
                this.invoiceStatusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchInvoiceResponseInvoiceDetailsInvoiceURLStatus invoiceURLStatus {
            get {
                return this.invoiceURLStatusField;
            }
            set {
                this.invoiceURLStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceURLStatusSpecified {
            get {
                return this.invoiceURLStatusFieldSpecified;
            }
            set {
                this.invoiceURLStatusFieldSpecified = value;
            }
        }
    }
}
