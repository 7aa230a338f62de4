namespace DallaLio.PayAPI {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using Hps.Exchange.PosGateway.Client.GiftCard;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchTransactionResponseTransactionDetails {
        
        private string transactionIDField;
        
        private string taskIDField;
        
        private System.DateTime transactionTimestampField;
        
        private object transactionTypeField;
        
        private object transactionStatusField;
        
        private object approvalCodeField;
        
        private object hostReferenceNumberField;
        
        private object invoiceNumberField;
        
        private string hostTransactionIDField;
        
        private string transactionMIDField;
        
        private string externalReferenceIDField;
        
        private string orderNumberField;
        
        private SearchTransactionResponseTransactionDetailsHealthCareAccountType healthCareAccountTypeField;
        
        private bool healthCareAccountTypeFieldSpecified;
        
        private object operatorIDField;
        
        private currencyCodeType currencyCodeField;
        
        private bool currencyCodeFieldSpecified;
        
        private object transactionAmountField;
        
        private GiftCardSaleTransDiscountDetails transDiscountDetailsField;
        
        private object tipAmountField;
        
        private decimal prescriptionAmountField;
        
        private bool prescriptionAmountFieldSpecified;
        
        private decimal visionAmountField;
        
        private bool visionAmountFieldSpecified;
        
        private decimal dentalAmountField;
        
        private bool dentalAmountFieldSpecified;
        
        private decimal clinicAmountField;
        
        private bool clinicAmountFieldSpecified;
        
        private decimal authPrescriptionAmountField;
        
        private bool authPrescriptionAmountFieldSpecified;
        
        private decimal authVisionAmountField;
        
        private bool authVisionAmountFieldSpecified;
        
        private decimal authDentalAmountField;
        
        private bool authDentalAmountFieldSpecified;
        
        private decimal authClinicAmountField;
        
        private bool authClinicAmountFieldSpecified;
        
        private string rxNumberField;
        
        private SearchTransactionResponseTransactionDetailsIsQualifiedIIAS isQualifiedIIASField;
        
        private bool isQualifiedIIASFieldSpecified;
        
        private decimal salesTaxField;
        
        private bool salesTaxFieldSpecified;
        
        private GiftCardSaleAdditionalTaxDetails[] additionalTaxDetailsField;
        
        private decimal shippingChargesField;
        
        private bool shippingChargesFieldSpecified;
        
        private decimal dutyChargesField;
        
        private bool dutyChargesFieldSpecified;
        
        private SearchTransactionResponseTransactionDetailsAdditionalAmountDetails[] additionalAmountDetailsField;
        
        private string cardHolderNameField;
        
        private object cardTypeField;
        
        private cardDataSourceType cardDataSourceField;
        
        private bool cardDataSourceFieldSpecified;
        
        private SearchTransactionResponseTransactionDetailsCommercialCard commercialCardField;
        
        private bool commercialCardFieldSpecified;
        
        private SearchTransactionResponseTransactionDetailsCavvResponseCode cavvResponseCodeField;
        
        private bool cavvResponseCodeFieldSpecified;
        
        private object maskedCardNumberField;
        
        private object addressVerificationCodeField;
        
        private object cvvVerificationCodeField;
        
        private object customerCodeField;
        
        private object customerFirstNameField;
        
        private object customerLastNameField;
        
        private string customerPhoneField;
        
        private string addressLine1Field;
        
        private string zipField;
        
        private string notifyEmailIDField;
        
        private SearchTransactionResponseTransactionDetailsProductDetails[] productDetailsField;
        
        private string orderIDField;
        
        private string orderNotesField;
        
        private string orderServiceTimestampField;
        
        private string orderCustomIdentifierField;
        
        private string isRecurringField;
        
        private SaleBillingType billingTypeField;
        
        private bool billingTypeFieldSpecified;
        
        private string paymentCountField;
        
        private string currentPaymentCountField;
        
        private string laneIDField;
        
        private SearchTransactionResponseTransactionDetailsCommercialCardLevel commercialCardLevelField;
        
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
        
        private SearchTransactionResponseTransactionDetailsAccountDetails accountDetailsField;
        
        private string addendaField;
        
        private System.DateTime originateDateField;
        
        private bool originateDateFieldSpecified;
        
        private System.DateTime dobField;
        
        private bool dobFieldSpecified;
        
        private string driverLicenseNumberField;
        
        private stateCode driverLicenseIssuedStateField;
        
        private bool driverLicenseIssuedStateFieldSpecified;
        
        private SearchTransactionResponseTransactionDetailsAchSecCode achSecCodeField;
        
        private bool achSecCodeFieldSpecified;
        
        private string achHostTransactionIDField;
        
        private string achHostTransactionStatusField;
        
        private string achHostResponseCodeField;
        
        private string achHostMessageField;
        
        private string fcsIDField;
        
        private string ebtVoucherNumberField;
        
        private string ebtVoucherApprovalCodeField;
        
        private SearchTransactionResponseTransactionDetailsBalanceAmount balanceAmountField;
        
        private decimal cashBackAmountField;
        
        private bool cashBackAmountFieldSpecified;
        
        private string splitTenderIDField;
        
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
        public string taskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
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
        public object transactionType {
            get {
                return this.transactionTypeField;
            }
            set {
                this.transactionTypeField = value;
            }
        }
        
        /// <remarks/>
        public object transactionStatus {
            get {
                return this.transactionStatusField;
            }
            set {
                this.transactionStatusField = value;
            }
        }
        
        /// <remarks/>
        public object approvalCode {
            get {
                return this.approvalCodeField;
            }
            set {
                this.approvalCodeField = value;
            }
        }
        
        /// <remarks/>
        public object hostReferenceNumber {
            get {
                return this.hostReferenceNumberField;
            }
            set {
                this.hostReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public object invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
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
        public string transactionMID {
            get {
                return this.transactionMIDField;
            }
            set {
                this.transactionMIDField = value;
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
        public string orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsHealthCareAccountType healthCareAccountType {
            get {
                return this.healthCareAccountTypeField;
            }
            set {
                this.healthCareAccountTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool healthCareAccountTypeSpecified {
            get {
                return this.healthCareAccountTypeFieldSpecified;
            }
            set {
                this.healthCareAccountTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public object operatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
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
        public object transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
            }
        }
        
        /// <remarks/>
        public GiftCardSaleTransDiscountDetails transDiscountDetails {
            get {
                return this.transDiscountDetailsField;
            }
            set {
                this.transDiscountDetailsField = value;
            }
        }
        
        /// <remarks/>
        public object tipAmount {
            get {
                return this.tipAmountField;
            }
            set {
                this.tipAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal prescriptionAmount {
            get {
                return this.prescriptionAmountField;
            }
            set {
                this.prescriptionAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prescriptionAmountSpecified {
            get {
                return this.prescriptionAmountFieldSpecified;
            }
            set {
                this.prescriptionAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal visionAmount {
            get {
                return this.visionAmountField;
            }
            set {
                this.visionAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool visionAmountSpecified {
            get {
                return this.visionAmountFieldSpecified;
            }
            set {
                this.visionAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal dentalAmount {
            get {
                return this.dentalAmountField;
            }
            set {
                this.dentalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dentalAmountSpecified {
            get {
                return this.dentalAmountFieldSpecified;
            }
            set {
                this.dentalAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal clinicAmount {
            get {
                return this.clinicAmountField;
            }
            set {
                this.clinicAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool clinicAmountSpecified {
            get {
                return this.clinicAmountFieldSpecified;
            }
            set {
                this.clinicAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal authPrescriptionAmount {
            get {
                return this.authPrescriptionAmountField;
            }
            set {
                this.authPrescriptionAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authPrescriptionAmountSpecified {
            get {
                return this.authPrescriptionAmountFieldSpecified;
            }
            set {
                this.authPrescriptionAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal authVisionAmount {
            get {
                return this.authVisionAmountField;
            }
            set {
                this.authVisionAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authVisionAmountSpecified {
            get {
                return this.authVisionAmountFieldSpecified;
            }
            set {
                this.authVisionAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal authDentalAmount {
            get {
                return this.authDentalAmountField;
            }
            set {
                this.authDentalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authDentalAmountSpecified {
            get {
                return this.authDentalAmountFieldSpecified;
            }
            set {
                this.authDentalAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal authClinicAmount {
            get {
                return this.authClinicAmountField;
            }
            set {
                this.authClinicAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool authClinicAmountSpecified {
            get {
                return this.authClinicAmountFieldSpecified;
            }
            set {
                this.authClinicAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string rxNumber {
            get {
                return this.rxNumberField;
            }
            set {
                this.rxNumberField = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsIsQualifiedIIAS isQualifiedIIAS {
            get {
                return this.isQualifiedIIASField;
            }
            set {
                this.isQualifiedIIASField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isQualifiedIIASSpecified {
            get {
                return this.isQualifiedIIASFieldSpecified;
            }
            set {
                this.isQualifiedIIASFieldSpecified = value;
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
        public SearchTransactionResponseTransactionDetailsAdditionalAmountDetails[] additionalAmountDetails {
            get {
                return this.additionalAmountDetailsField;
            }
            set {
                this.additionalAmountDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string cardHolderName {
            get {
                return this.cardHolderNameField;
            }
            set {
                this.cardHolderNameField = value;
            }
        }
        
        /// <remarks/>
        public object cardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        /// <remarks/>
        public cardDataSourceType cardDataSource {
            get {
                return this.cardDataSourceField;
            }
            set {
                this.cardDataSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardDataSourceSpecified {
            get {
                return this.cardDataSourceFieldSpecified;
            }
            set {
                this.cardDataSourceFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsCommercialCard commercialCard {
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
        public SearchTransactionResponseTransactionDetailsCavvResponseCode cavvResponseCode {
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
        public object maskedCardNumber {
            get {
                return this.maskedCardNumberField;
            }
            set {
                this.maskedCardNumberField = value;
            }
        }
        
        /// <remarks/>
        public object addressVerificationCode {
            get {
                return this.addressVerificationCodeField;
            }
            set {
                this.addressVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        public object cvvVerificationCode {
            get {
                return this.cvvVerificationCodeField;
            }
            set {
                this.cvvVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        public object customerCode {
            get {
                return this.customerCodeField;
            }
            set {
                this.customerCodeField = value;
            }
        }
        
        /// <remarks/>
        public object customerFirstName {
            get {
                return this.customerFirstNameField;
            }
            set {
                this.customerFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public object customerLastName {
            get {
                return this.customerLastNameField;
            }
            set {
                this.customerLastNameField = value;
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
        public string addressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        /// <remarks/>
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string notifyEmailID {
            get {
                return this.notifyEmailIDField;
            }
            set {
                this.notifyEmailIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productDetails")]
        public SearchTransactionResponseTransactionDetailsProductDetails[] productDetails {
            get {
                return this.productDetailsField;
            }
            set {
                this.productDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string orderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        /// <remarks/>
        public string orderNotes {
            get {
                return this.orderNotesField;
            }
            set {
                this.orderNotesField = value;
            }
        }
        
        /// <remarks/>
        public string orderServiceTimestamp {
            get {
                return this.orderServiceTimestampField;
            }
            set {
                this.orderServiceTimestampField = value;
            }
        }
        
        /// <remarks/>
        public string orderCustomIdentifier {
            get {
                return this.orderCustomIdentifierField;
            }
            set {
                this.orderCustomIdentifierField = value;
            }
        }
        
        /// <remarks/>
        public string isRecurring {
            get {
                return this.isRecurringField;
            }
            set {
                this.isRecurringField = value;
            }
        }
        
        /// <remarks/>
        public SaleBillingType billingType {
            get {
                return this.billingTypeField;
            }
            set {
                this.billingTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool billingTypeSpecified {
            get {
                return this.billingTypeFieldSpecified;
            }
            set {
                this.billingTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string paymentCount {
            get {
                return this.paymentCountField;
            }
            set {
                this.paymentCountField = value;
            }
        }
        
        /// <remarks/>
        public string currentPaymentCount {
            get {
                return this.currentPaymentCountField;
            }
            set {
                this.currentPaymentCountField = value;
            }
        }
        
        /// <remarks/>
        public string laneID {
            get {
                return this.laneIDField;
            }
            set {
                this.laneIDField = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsCommercialCardLevel commercialCardLevel {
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
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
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
        public string shipFromZip {
            get {
                return this.shipFromZipField;
            }
            set {
                this.shipFromZipField = value;
            }
        }
        
        /// <remarks/>
        public string shipToZip {
            get {
                return this.shipToZipField;
            }
            set {
                this.shipToZipField = value;
            }
        }
        
        /// <remarks/>
        public countryCode destinationCountryCode {
            get {
                return this.destinationCountryCodeField;
            }
            set {
                this.destinationCountryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool destinationCountryCodeSpecified {
            get {
                return this.destinationCountryCodeFieldSpecified;
            }
            set {
                this.destinationCountryCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsAccountDetails accountDetails {
            get {
                return this.accountDetailsField;
            }
            set {
                this.accountDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string addenda {
            get {
                return this.addendaField;
            }
            set {
                this.addendaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime originateDate {
            get {
                return this.originateDateField;
            }
            set {
                this.originateDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originateDateSpecified {
            get {
                return this.originateDateFieldSpecified;
            }
            set {
                this.originateDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dob {
            get {
                return this.dobField;
            }
            set {
                this.dobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dobSpecified {
            get {
                return this.dobFieldSpecified;
            }
            set {
                this.dobFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string driverLicenseNumber {
            get {
                return this.driverLicenseNumberField;
            }
            set {
                this.driverLicenseNumberField = value;
            }
        }
        
        /// <remarks/>
        public stateCode driverLicenseIssuedState {
            get {
                return this.driverLicenseIssuedStateField;
            }
            set {
                this.driverLicenseIssuedStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool driverLicenseIssuedStateSpecified {
            get {
                return this.driverLicenseIssuedStateFieldSpecified;
            }
            set {
                this.driverLicenseIssuedStateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsAchSecCode achSecCode {
            get {
                return this.achSecCodeField;
            }
            set {
                this.achSecCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool achSecCodeSpecified {
            get {
                return this.achSecCodeFieldSpecified;
            }
            set {
                this.achSecCodeFieldSpecified = value;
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
        public string fcsID {
            get {
                return this.fcsIDField;
            }
            set {
                this.fcsIDField = value;
            }
        }
        
        /// <remarks/>
        public string ebtVoucherNumber {
            get {
                return this.ebtVoucherNumberField;
            }
            set {
                this.ebtVoucherNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ebtVoucherApprovalCode {
            get {
                return this.ebtVoucherApprovalCodeField;
            }
            set {
                this.ebtVoucherApprovalCodeField = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsBalanceAmount balanceAmount {
            get {
                return this.balanceAmountField;
            }
            set {
                this.balanceAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal cashBackAmount {
            get {
                return this.cashBackAmountField;
            }
            set {
                this.cashBackAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cashBackAmountSpecified {
            get {
                return this.cashBackAmountFieldSpecified;
            }
            set {
                this.cashBackAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string splitTenderID {
            get {
                return this.splitTenderIDField;
            }
            set {
                this.splitTenderIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchTransactionResponseTransactionDetailsAdditionalAmountDetails {
        
        private SearchTransactionResponseTransactionDetailsAdditionalAmountDetailsAdditionalAmountType additionalAmountTypeField;
        
        private bool additionalAmountTypeFieldSpecified;
        
        private decimal additionalAmountField;
        
        private bool additionalAmountFieldSpecified;
        
        private SearchTransactionResponseTransactionDetailsAdditionalAmountDetailsAdditionalAmountSign additionalAmountSignField;
        
        private bool additionalAmountSignFieldSpecified;
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsAdditionalAmountDetailsAdditionalAmountType additionalAmountType {
            get {
                return this.additionalAmountTypeField;
            }
            set {
                this.additionalAmountTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalAmountTypeSpecified {
            get {
                return this.additionalAmountTypeFieldSpecified;
            }
            set {
                this.additionalAmountTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal additionalAmount {
            get {
                return this.additionalAmountField;
            }
            set {
                this.additionalAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalAmountSpecified {
            get {
                return this.additionalAmountFieldSpecified;
            }
            set {
                this.additionalAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchTransactionResponseTransactionDetailsAdditionalAmountDetailsAdditionalAmountSign additionalAmountSign {
            get {
                return this.additionalAmountSignField;
            }
            set {
                this.additionalAmountSignField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool additionalAmountSignSpecified {
            get {
                return this.additionalAmountSignFieldSpecified;
            }
            set {
                this.additionalAmountSignFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SearchTransactionResponseTransactionDetailsProductDetails {
        
        private string productCodeField;
        
        private string productNameField;
        
        private decimal priceField;
        
        private bool priceFieldSpecified;
        
        private decimal quantityField;
        
        private bool quantityFieldSpecified;
        
        private string measurementUnitField;
        
        private SearchTransactionResponseTransactionDetailsProductDetailsProductDiscountDetails[] productDiscountDetailsField;
        
        private SearchTransactionResponseTransactionDetailsProductDetailsProductTaxDetails[] productTaxDetailsField;
        
        private string productVariationField;
        
        private SearchTransactionResponseTransactionDetailsProductDetailsProductModifierDetails[] productModifierDetailsField;
        
        private string productNotesField;
        
        private string productDiscountIndicatorField;
        
        private string productCommodityCodeField;
        
        private string alternateTaxIDField;
        
        private SearchTransactionResponseTransactionDetailsProductDetailsCreditIndicator creditIndicatorField;
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priceSpecified {
            get {
                return this.priceFieldSpecified;
            }
            set {
                this.priceFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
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
        public SearchTransactionResponseTransactionDetailsProductDetailsProductDiscountDetails[] productDiscountDetails {
            get {
                return this.productDiscountDetailsField;
            }
            set {
                this.productDiscountDetailsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("productTaxDetails")]
        public SearchTransactionResponseTransactionDetailsProductDetailsProductTaxDetails[] productTaxDetails {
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
        public SearchTransactionResponseTransactionDetailsProductDetailsProductModifierDetails[] productModifierDetails {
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
        public string productDiscountIndicator {
            get {
                return this.productDiscountIndicatorField;
            }
            set {
                this.productDiscountIndicatorField = value;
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
        public SearchTransactionResponseTransactionDetailsProductDetailsCreditIndicator creditIndicator {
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
    public partial class SearchTransactionResponseTransactionDetailsProductDetailsProductDiscountDetails {
        
        private string productDiscountNameField;
        
        private decimal productDiscountAmountField;
        
        private decimal productDiscountPercentageField;
        
        private bool productDiscountPercentageFieldSpecified;
        
        private string productDiscountTypeField;
        
        private string priorityField;
        
        private SearchTransactionResponseTransactionDetailsProductDetailsProductDiscountDetailsStackable stackableField;
        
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
        public SearchTransactionResponseTransactionDetailsProductDetailsProductDiscountDetailsStackable stackable {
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
}
