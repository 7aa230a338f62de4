using System.Diagnostics;
using System.Xml.Serialization;
using Hps.Exchange.PosGateway.Client.GiftCard;
using com.uPayment.DataCarrier;

#pragma warning disable 1591

namespace DallaLio {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class UpdateInvoice {
        
                private string deviceIDField;
        
                private string itemField;

                private ItemChoiceType122 itemElementNameField;

                private string invoiceNumberField;

                private UpdateInvoiceInvoiceStatus invoiceStatusField;

                private bool invoiceStatusFieldSpecified;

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

                private string invoiceNameField;

                private string primaryEmailIDField;

                private string secondaryEmailIDField;

                private UpdateInvoiceSendMail sendMailField;

                private bool sendMailFieldSpecified;

                private string invoiceTemplateNameField;

                private string invoiceNotesField;

                private string invoiceDateField;

                private string invoiceServiceDateField;

                private string invoicePaymentDueDateField;

                private string purchaseOrderField;

                private UpdateInvoiceCommercialCardLevel commercialCardLevelField;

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
        
                private UpdateInvoiceShippingInfo shippingInfoField;
        
                private UpdateInvoiceBillingInfo billingInfoField;

                private string developerIDField;
        
                public string deviceID {
                        get {
                                return this.deviceIDField;
                        }
                        set {
                                this.deviceIDField = value;
                        }
                }
        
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
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public ItemChoiceType122 ItemElementName {
                        get {
                                return this.itemElementNameField;
                        }
                        set {
                                this.itemElementNameField = value;
                        }
                }
        
                public string invoiceNumber {
                        get {
                                return this.invoiceNumberField;
                        }
                        set {
                                this.invoiceNumberField = value;
                        }
                }
        
                public UpdateInvoiceInvoiceStatus invoiceStatus {
                        get {
                                return this.invoiceStatusField;
                        }
                        set {
                                this.invoiceStatusField = value;
                        }
                }
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool invoiceStatusSpecified {
                        get {
                                return this.invoiceStatusFieldSpecified;
                        }
                        set {
                                this.invoiceStatusFieldSpecified = value;
                        }
                }
        
                public decimal invoiceTotalAmount {
                        get {
                                return this.invoiceTotalAmountField;
                        }
                        set {
                                this.invoiceTotalAmountField = value;
                        }
                }
        
                public decimal invoiceSubTotalAmount {
                        get {
                                return this.invoiceSubTotalAmountField;
                        }
                        set {
                                this.invoiceSubTotalAmountField = value;
                        }
                }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool invoiceSubTotalAmountSpecified {
                        get {
                                return this.invoiceSubTotalAmountFieldSpecified;
                        }
                        set {
                                this.invoiceSubTotalAmountFieldSpecified = value;
                        }
                }
        
                public decimal tip {
                        get {
                                return this.tipField;
                        }
                        set {
                                this.tipField = value;
                        }
                }
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool tipSpecified {
                        get {
                                return this.tipFieldSpecified;
                        }
                        set {
                                this.tipFieldSpecified = value;
                        }
                }
        
                public decimal salesTax {
                        get {
                                return this.salesTaxField;
                        }
                        set {
                                this.salesTaxField = value;
                        }
                }
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool salesTaxSpecified {
                        get {
                                return this.salesTaxFieldSpecified;
                        }
                        set {
                                this.salesTaxFieldSpecified = value;
                        }
                }
        
                [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
                public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails {
                        get {
                                return this.additionalTaxDetailsField;
                        }
                        set {
                                this.additionalTaxDetailsField = value;
                        }
                }
        
                public decimal shippingCharges {
                        get {
                                return this.shippingChargesField;
                        }
                        set {
                                this.shippingChargesField = value;
                        }
                }
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool shippingChargesSpecified {
                        get {
                                return this.shippingChargesFieldSpecified;
                        }
                        set {
                                this.shippingChargesFieldSpecified = value;
                        }
                }
        
                public decimal dutyCharges {
                        get {
                                return this.dutyChargesField;
                        }
                        set {
                                this.dutyChargesField = value;
                        }
                }
        
                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool dutyChargesSpecified {
                        get {
                                return this.dutyChargesFieldSpecified;
                        }
                        set {
                                this.dutyChargesFieldSpecified = value;
                        }
                }
        
                [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
                public GiftCardSaleAdditionalAmountDetails[] additionalAmountDetails {
                        get {
                                return this.additionalAmountDetailsField;
                        }
                        set {
                                this.additionalAmountDetailsField = value;
                        }
                }
        
                public string customerCode {
                        get {
                                return this.customerCodeField;
                        }
                        set {
                                this.customerCodeField = value;
                        }
                }
        
                public string firstName {
                        get {
                                return this.firstNameField;
                        }
                        set {
                                this.firstNameField = value;
                        }
                }
        
                public string lastName {
                        get {
                                return this.lastNameField;
                        }
                        set {
                                this.lastNameField = value;
                        }
                }
        
                public string customerPhone {
                        get {
                                return this.customerPhoneField;
                        }
                        set {
                                this.customerPhoneField = value;
                        }
                }
        
                public SearchInvoiceResponseInvoiceDetailsInvoiceDiscountDetails invoiceDiscountDetails {
                        get {
                                return this.invoiceDiscountDetailsField;
                        }
                        set {
                                this.invoiceDiscountDetailsField = value;
                        }
                }
        
                [System.Xml.Serialization.XmlElementAttribute("productDetails")]
                public SearchInvoiceResponseInvoiceDetailsProductDetails[] productDetails {
                        get {
                                return this.productDetailsField;
                        }
                        set {
                                this.productDetailsField = value;
                        }
                }
        
                public string invoiceName {
                        get {
                                return this.invoiceNameField;
                        }
                        set {
                                this.invoiceNameField = value;
                        }
                }
        
                public string primaryEmailID {
                        get {
                                return this.primaryEmailIDField;
                        }
                        set {
                                this.primaryEmailIDField = value;
                        }
                }
        
                public string secondaryEmailID {
                        get {
                                return this.secondaryEmailIDField;
                        }
                        set {
                                this.secondaryEmailIDField = value;
                        }
                }
        
                public UpdateInvoiceSendMail sendMail {
                        get {
                                return this.sendMailField;
                        }
                        set {
                                this.sendMailField = value;
                        }
                }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool sendMailSpecified {
                        get {
                                return this.sendMailFieldSpecified;
                        }
                        set {
                                this.sendMailFieldSpecified = value;
                        }
                }
        
                public string invoiceTemplateName {
                        get {
                                return this.invoiceTemplateNameField;
                        }
                        set {
                                this.invoiceTemplateNameField = value;
                        }
                }
        
                public string invoiceNotes {
                        get {
                                return this.invoiceNotesField;
                        }
                        set {
                                this.invoiceNotesField = value;
                        }
                }
        
                public string invoiceDate {
                        get {
                                return this.invoiceDateField;
                        }
                        set {
                                this.invoiceDateField = value;
                        }
                }
        
                public string invoiceServiceDate {
                        get {
                                return this.invoiceServiceDateField;
                        }
                        set {
                                this.invoiceServiceDateField = value;
                        }
                }
        
                public string invoicePaymentDueDate {
                        get {
                                return this.invoicePaymentDueDateField;
                        }
                        set {
                                this.invoicePaymentDueDateField = value;
                        }
                }
        
                public string purchaseOrder {
                        get {
                                return this.purchaseOrderField;
                        }
                        set {
                                this.purchaseOrderField = value;
                        }
                }
        
                public UpdateInvoiceCommercialCardLevel commercialCardLevel {
                        get {
                                return this.commercialCardLevelField;
                        }
                        set {
                                this.commercialCardLevelField = value;
                        }
                }

                [System.Xml.Serialization.XmlIgnoreAttribute()]
                public bool commercialCardLevelSpecified {
                        get {
                                return this.commercialCardLevelFieldSpecified;
                        }
                        set {
                                this.commercialCardLevelFieldSpecified = value;
                        }
                }
        
                public string chargeDescriptor {
                        get {
                                return this.chargeDescriptorField;
                        }
                        set {
                                this.chargeDescriptorField = value;
                        }
                }
        
                public string customerVATNumber {
                        get {
                                return this.customerVATNumberField;
                        }
                        set {
                                this.customerVATNumberField = value;
                        }
                }
        
                public string customerRefID {
                        get {
                                return this.customerRefIDField;
                        }
                        set {
                                this.customerRefIDField = value;
                        }
                }
        
                public string orderDate {
                        get {
                                return this.orderDateField;
                        }
                        set {
                                this.orderDateField = value;
                        }
                }
        
                public string summaryCommodityCode {
                        get {
                                return this.summaryCommodityCodeField;
                        }
                        set {
                                this.summaryCommodityCodeField = value;
                        }
                }
        
                public string vatInvoice {
                        get {
                                return this.vatInvoiceField;
                        }
                        set {
                                this.vatInvoiceField = value;
                        }
                }
        
                public string chargeDescriptor2 {
                        get {
                                return this.chargeDescriptor2Field;
                        }
                        set {
                                this.chargeDescriptor2Field = value;
                        }
                }
        
                public string chargeDescriptor3 {
                        get {
                                return this.chargeDescriptor3Field;
                        }
                        set {
                                this.chargeDescriptor3Field = value;
                        }
                }
        
                public string chargeDescriptor4 {
                        get {
                                return this.chargeDescriptor4Field;
                        }
                        set {
                                this.chargeDescriptor4Field = value;
                        }
                }
        
                public string supplierReferenceNumber {
                        get {
                                return this.supplierReferenceNumberField;
                        }
                        set {
                                this.supplierReferenceNumberField = value;
                        }
                }
        
                public UpdateInvoiceShippingInfo shippingInfo {
                        get {
                                return this.shippingInfoField;
                        }
                        set {
                                this.shippingInfoField = value;
                        }
                }
        
                public UpdateInvoiceBillingInfo billingInfo {
                        get {
                                return this.billingInfoField;
                        }
                        set {
                                this.billingInfoField = value;
                        }
                }
        
                public string developerID {
                        get {
                                return this.developerIDField;
                        }
                        set {
                                this.developerIDField = value;
                        }
                }
        }
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class UpdateOrder {
        
        private string deviceIDField;
        
        private string itemField;

        private ItemChoiceType123 itemElementNameField;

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

        private string customerCodeField;

        private string firstNameField;

        private string lastNameField;

        private string customerPhoneField;

        private GiftCardSaleTransDiscountDetails transDiscountDetailsField;

        private GiftCardSaleProductDetails[] productDetailsField;

        private string orderNotesField;

        private string orderServiceTimestampField;

        private GiftCardSaleCommercialCardLevel commercialCardLevelField;

        private bool commercialCardLevelFieldSpecified;

        private string purchaseOrderField;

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
        
        private string shipFromZipField;
        
        private string shipToZipField;
        
        private countryCode destinationCountryCodeField;

        private bool destinationCountryCodeFieldSpecified;

        private string orderIDField;
        
        private string orderNumberField;
        
        private UpdateOrderOrderStatus orderStatusField;

        private bool orderStatusFieldSpecified;

        private string orderCustomIdentifierField;

        private string developerIDField;
        
        public string deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType123 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public decimal transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        public decimal tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipSpecified {
            get {
                return this.tipFieldSpecified;
            }
            set {
                this.tipFieldSpecified = value;
            }
        }
        
        public decimal salesTax {
            get {
                return this.salesTaxField;
            }
            set {
                this.salesTaxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool salesTaxSpecified {
            get {
                return this.salesTaxFieldSpecified;
            }
            set {
                this.salesTaxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additionalTaxDetails")]
        public GiftCardSaleAdditionalTaxDetails[] additionalTaxDetails {
            get {
                return this.additionalTaxDetailsField;
            }
            set {
                this.additionalTaxDetailsField = value;
            }
        }
        
        public decimal shippingCharges {
            get {
                return this.shippingChargesField;
            }
            set {
                this.shippingChargesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shippingChargesSpecified {
            get {
                return this.shippingChargesFieldSpecified;
            }
            set {
                this.shippingChargesFieldSpecified = value;
            }
        }
        
        public decimal dutyCharges {
            get {
                return this.dutyChargesField;
            }
            set {
                this.dutyChargesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dutyChargesSpecified {
            get {
                return this.dutyChargesFieldSpecified;
            }
            set {
                this.dutyChargesFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("additionalAmountDetails")]
        public GiftCardSaleAdditionalAmountDetails[] additionalAmountDetails {
            get {
                return this.additionalAmountDetailsField;
            }
            set {
                this.additionalAmountDetailsField = value;
            }
        }
        
        public string customerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
            }
        }
        
        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public string customerPhone {
            get {
                return this.customerPhoneField;
            }
            set {
                this.customerPhoneField = value;
            }
        }
        
        public GiftCardSaleTransDiscountDetails transDiscountDetails {
            get {
                return this.transDiscountDetailsField;
            }
            set {
                this.transDiscountDetailsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("productDetails")]
        public GiftCardSaleProductDetails[] productDetails {
            get {
                return this.productDetailsField;
            }
            set {
                this.productDetailsField = value;
            }
        }
        
        public string orderNotes {
            get {
                return this.orderNotesField;
            }
            set {
                this.orderNotesField = value;
            }
        }
        
        public string orderServiceTimestamp {
            get {
                return this.orderServiceTimestampField;
            }
            set {
                this.orderServiceTimestampField = value;
            }
        }
        
        public GiftCardSaleCommercialCardLevel commercialCardLevel {
            get {
                return this.commercialCardLevelField;
            }
            set {
                this.commercialCardLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool commercialCardLevelSpecified {
            get {
                return this.commercialCardLevelFieldSpecified;
            }
            set {
                this.commercialCardLevelFieldSpecified = value;
            }
        }
        
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
            }
        }
        
        public string chargeDescriptor {
            get {
                return this.chargeDescriptorField;
            }
            set {
                this.chargeDescriptorField = value;
            }
        }
        
        public string customerVATNumber {
            get {
                return this.customerVATNumberField;
            }
            set {
                this.customerVATNumberField = value;
            }
        }
        
        public string customerRefID {
            get {
                return this.customerRefIDField;
            }
            set {
                this.customerRefIDField = value;
            }
        }
        
        public string orderDate {
            get {
                return this.orderDateField;
            }
            set {
                this.orderDateField = value;
            }
        }
        
        public string summaryCommodityCode {
            get {
                return this.summaryCommodityCodeField;
            }
            set {
                this.summaryCommodityCodeField = value;
            }
        }
        
        public string vatInvoice {
            get {
                return this.vatInvoiceField;
            }
            set {
                this.vatInvoiceField = value;
            }
        }

        public string chargeDescriptor2 {
            get {
                return this.chargeDescriptor2Field;
            }
            set {
                this.chargeDescriptor2Field = value;
            }
        }
        
        public string chargeDescriptor3 {
            get {
                return this.chargeDescriptor3Field;
            }
            set {
                this.chargeDescriptor3Field = value;
            }
        }
        
        public string chargeDescriptor4 {
            get {
                return this.chargeDescriptor4Field;
            }
            set {
                this.chargeDescriptor4Field = value;
            }
        }
        
        public string supplierReferenceNumber {
            get {
                return this.supplierReferenceNumberField;
            }
            set {
                this.supplierReferenceNumberField = value;
            }
        }
        
        public string shipFromZip {
            get {
                return this.shipFromZipField;
            }
            set {
                this.shipFromZipField = value;
            }
        }
        
        public string shipToZip {
            get {
                return this.shipToZipField;
            }
            set {
                this.shipToZipField = value;
            }
        }
        
        public countryCode destinationCountryCode {
            get {
                return this.destinationCountryCodeField;
            }
            set {
                this.destinationCountryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCountryCodeSpecified {
            get {
                return this.destinationCountryCodeFieldSpecified;
            }
            set {
                this.destinationCountryCodeFieldSpecified = value;
            }
        }
        
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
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
        
        public UpdateOrderOrderStatus orderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderStatusSpecified {
            get {
                return this.orderStatusFieldSpecified;
            }
            set {
                this.orderStatusFieldSpecified = value;
            }
        }
        
        public string orderCustomIdentifier {
            get {
                return this.orderCustomIdentifierField;
            }
            set {
                this.orderCustomIdentifierField = value;
            }
        }
        
        public string developerID {
            get {
                return this.developerIDField;
            }
            set {
                this.developerIDField = value;
            }
        }
    }
}
