using Hps.Exchange.PosGateway.Client.GiftCard;
namespace DallaLio {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class ForcedAuthResponse {
        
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
        
        private decimal tipField;

        private bool tipFieldSpecified;

        private decimal salesTaxField;

        private bool salesTaxFieldSpecified;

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
        
        private string customerReceiptField;
        
        private string merchantReceiptField;
        
        private string consolidatedCustomerReceiptField;
        
        private string consolidatedMerchantReceiptField;
        
        private string splitTenderIDField;
        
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
        
        public string splitTenderID {
            get {
                return this.splitTenderIDField;
            }
            set {
                this.splitTenderIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CashSale {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType60 itemElementNameField;
        
        private decimal transactionAmountField;
        
        private decimal cashTenderedField;
        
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
        
        private string transactionMIDField;
        
        private string externalReferenceIDField;
        
        private string operatorIDField;
        
        private string orderNumberField;
        
        private CouponValidationCardOnFile cardOnFileField;

        private bool cardOnFileFieldSpecified;

        private CouponValidationPartialAuthSupport partialAuthSupportField;

        private bool partialAuthSupportFieldSpecified;
        
        private string merchantReportIDField;
        
        private string taskIDField;
        
        private string notifyEmailIDField;
        
        private CashSaleDenomDetails[] denomDetailsField;
        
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
        
        private object item1Field;

        private SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceiptField;

        private bool splitTenderConsolidatedReceiptFieldSpecified;

        private SaleNoIndividualTransactionReceipt noIndividualTransactionReceiptField;

        private bool noIndividualTransactionReceiptFieldSpecified;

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
        public ItemChoiceType60 ItemElementName {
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
        
        public decimal cashTendered {
            get {
                return this.cashTenderedField;
            }
            set {
                this.cashTenderedField = value;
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
        
        public string taskID {
            get {
                return this.taskIDField;
            }
            set {
                this.taskIDField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("denomDetails")]
        public CashSaleDenomDetails[] denomDetails {
            get {
                return this.denomDetailsField;
            }
            set {
                this.denomDetailsField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("splitTenderID", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("splitTenderPayment", typeof(SaleSplitTenderPayment))]
        public object Item1 {
            get {
                return this.item1Field;
            }
            set {
                this.item1Field = value;
            }
        }

        public SaleSplitTenderConsolidatedReceipt splitTenderConsolidatedReceipt {
            get {
                return this.splitTenderConsolidatedReceiptField;
            }
            set {
                this.splitTenderConsolidatedReceiptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool splitTenderConsolidatedReceiptSpecified {
            get {
                return this.splitTenderConsolidatedReceiptFieldSpecified;
            }
            set {
                this.splitTenderConsolidatedReceiptFieldSpecified = value;
            }
        }
        
        public SaleNoIndividualTransactionReceipt noIndividualTransactionReceipt {
            get {
                return this.noIndividualTransactionReceiptField;
            }
            set {
                this.noIndividualTransactionReceiptField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool noIndividualTransactionReceiptSpecified {
            get {
                return this.noIndividualTransactionReceiptFieldSpecified;
            }
            set {
                this.noIndividualTransactionReceiptFieldSpecified = value;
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
    public class CashSaleDenomDetails {
        
        private int itemField;
        
        private ItemChoiceType61 itemElementNameField;
        
        private int countField;
        
        [System.Xml.Serialization.XmlElementAttribute("bill", typeof(int))]
        [System.Xml.Serialization.XmlElementAttribute("coin", typeof(int))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public int Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType61 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class CashSaleResponse {
        
        private SetTaxCategoryResponseStatus statusField;
        
        private string responseCodeField;
        
        private string responseMessageField;
        
        private string taskIDField;
        
        private string transactionIDField;
        
        private System.DateTime transactionTimestampField;
        
        private string orderNumberField;
        
        private string externalReferenceIDField;
        
        private string transactionAmountField;
        
        private string cashToBeReturnedField;
        
        private decimal tipField;

        private bool tipFieldSpecified;

        private decimal salesTaxField;

        private bool salesTaxFieldSpecified;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string customerReceiptField;
        
        private string merchantReceiptField;
        
        private string consolidatedCustomerReceiptField;
        
        private string consolidatedMerchantReceiptField;
        
        private string splitTenderIDField;
        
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
        
        public string cashToBeReturned {
            get {
                return this.cashToBeReturnedField;
            }
            set {
                this.cashToBeReturnedField = value;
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
        
        public string splitTenderID {
            get {
                return this.splitTenderIDField;
            }
            set {
                this.splitTenderIDField = value;
            }
        }
    }
}
