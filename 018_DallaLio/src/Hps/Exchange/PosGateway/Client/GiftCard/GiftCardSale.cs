using System;
using System.Xml.Serialization;
using Hps.Exchange.PosGateway.Client;
using Hps.Exchange.PosGateway.Client.GiftCard;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Web.Services;
namespace Hps.Exchange.PosGateway.Client.GiftCard {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System;
    using Hps.Exchange.PosGateway.Client;
    using DallaLio;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class GiftCardSale {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType17 itemElementNameField;
        
        private cardDataSourceType cardDataSourceField;
        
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
        
        private string[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        private string cardHolderNameField;
        
        private string transactionMIDField;
        
        private string externalReferenceIDField;
        
        private string operatorIDField;
        
        private string orderNumberField;
        
        private CouponValidationCardOnFile cardOnFileField;
        
        private bool cardOnFileFieldSpecified;
        
        private CouponValidationPartialAuthSupport partialAuthSupportField;
        
        private bool partialAuthSupportFieldSpecified;
        
        private string merchantReportIDField;
        
        private encryptionTypeType encryptionTypeField;
        
        private bool encryptionTypeFieldSpecified;
        
        private string ksnField;
        
        private tokenRequiredType tokenRequiredField;
        
        private bool tokenRequiredFieldSpecified;
        
        private string notifyEmailIDField;
        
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
        
        private GiftCardActivateStatus statusField;
        
        private string errorReasonField;
        
        private string hostTransactionIDField;
        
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
        public ItemChoiceType17 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public cardDataSourceType cardDataSource {
            get {
                return this.cardDataSourceField;
            }
            set {
                this.cardDataSourceField = value;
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
        
        public currencyCodeType currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool currencyCodeSpecified {
            get {
                return this.currencyCodeFieldSpecified;
            }
            set {
                this.currencyCodeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("emulatedTrackData", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("expirationDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track1Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track2Data", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("track3Data", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        public string cardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        public string transactionMID {
            get {
                return this.transactionMIDField;
            }
            set {
                this.transactionMIDField = value;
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
        
        public string operatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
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
        
        public CouponValidationCardOnFile cardOnFile {
            get {
                return this.cardOnFileField;
            }
            set {
                this.cardOnFileField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardOnFileSpecified {
            get {
                return this.cardOnFileFieldSpecified;
            }
            set {
                this.cardOnFileFieldSpecified = value;
            }
        }
        
        public CouponValidationPartialAuthSupport partialAuthSupport {
            get {
                return this.partialAuthSupportField;
            }
            set {
                this.partialAuthSupportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partialAuthSupportSpecified {
            get {
                return this.partialAuthSupportFieldSpecified;
            }
            set {
                this.partialAuthSupportFieldSpecified = value;
            }
        }
        
        public string merchantReportID {
            get {
                return this.merchantReportIDField;
            }
            set {
                this.merchantReportIDField = value;
            }
        }
        
        public encryptionTypeType encryptionType {
            get {
                return this.encryptionTypeField;
            }
            set {
                this.encryptionTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionTypeSpecified {
            get {
                return this.encryptionTypeFieldSpecified;
            }
            set {
                this.encryptionTypeFieldSpecified = value;
            }
        }
        
        public string ksn {
            get {
                return this.ksnField;
            }
            set {
                this.ksnField = value;
            }
        }
        
        public tokenRequiredType tokenRequired {
            get {
                return this.tokenRequiredField;
            }
            set {
                this.tokenRequiredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tokenRequiredSpecified {
            get {
                return this.tokenRequiredFieldSpecified;
            }
            set {
                this.tokenRequiredFieldSpecified = value;
            }
        }
        
        public string notifyEmailID {
            get {
                return this.notifyEmailIDField;
            }
            set {
                this.notifyEmailIDField = value;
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
        
        public GiftCardActivateStatus status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string errorReason {
            get {
                return this.errorReasonField;
            }
            set {
                this.errorReasonField = value;
            }
        }
        
        public string hostTransactionID {
            get {
                return this.hostTransactionIDField;
            }
            set {
                this.hostTransactionIDField = value;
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
