#pragma warning disable 1591

namespace DallaLio {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class HotelAdvanceDepositResponse {
        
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
        
        private SaleResponseAddressVerificationCode addressVerificationCodeField;
        
        private bool addressVerificationCodeFieldSpecified;
        
        private SaleResponseCvvVerificationCode cvvVerificationCodeField;
        
        private bool cvvVerificationCodeFieldSpecified;
        
        private SaleResponseCardHolderVerificationCode cardHolderVerificationCodeField;
        
        private bool cardHolderVerificationCodeFieldSpecified;
        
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
        
        private string discountAmountField;
        
        private CouponValidationResponseDiscountType discountTypeField;
        
        private bool discountTypeFieldSpecified;
        
        private int discountValueField;
        
        private bool discountValueFieldSpecified;
        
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
        public SaleResponseAddressVerificationCode addressVerificationCode {
            get {
                return this.addressVerificationCodeField;
            }
            set {
                this.addressVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addressVerificationCodeSpecified {
            get {
                return this.addressVerificationCodeFieldSpecified;
            }
            set {
                this.addressVerificationCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCvvVerificationCode cvvVerificationCode {
            get {
                return this.cvvVerificationCodeField;
            }
            set {
                this.cvvVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cvvVerificationCodeSpecified {
            get {
                return this.cvvVerificationCodeFieldSpecified;
            }
            set {
                this.cvvVerificationCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SaleResponseCardHolderVerificationCode cardHolderVerificationCode {
            get {
                return this.cardHolderVerificationCodeField;
            }
            set {
                this.cardHolderVerificationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardHolderVerificationCodeSpecified {
            get {
                return this.cardHolderVerificationCodeFieldSpecified;
            }
            set {
                this.cardHolderVerificationCodeFieldSpecified = value;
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
        public string discountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        /// <remarks/>
        public CouponValidationResponseDiscountType discountType {
            get {
                return this.discountTypeField;
            }
            set {
                this.discountTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountTypeSpecified {
            get {
                return this.discountTypeFieldSpecified;
            }
            set {
                this.discountTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int discountValue {
            get {
                return this.discountValueField;
            }
            set {
                this.discountValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountValueSpecified {
            get {
                return this.discountValueFieldSpecified;
            }
            set {
                this.discountValueFieldSpecified = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class HotelSingleStayPayment {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType34 itemElementNameField;
        
        private cardDataSourceType cardDataSourceField;
        
        private decimal transactionAmountField;
        
        private currencyCodeType currencyCodeField;
        
        private bool currencyCodeFieldSpecified;
        
        private string[] itemsField;
        
        private ItemsChoiceType16[] itemsElementNameField;
        
        private encryptionTypeType encryptionTypeField;
        
        private bool encryptionTypeFieldSpecified;
        
        private string ksnField;
        
        private tokenRequiredType tokenRequiredField;
        
        private bool tokenRequiredFieldSpecified;
        
        private string addressLine1Field;
        
        private string zipField;
        
        private string transactionMIDField;
        
        private string externalReferenceIDField;
        
        private string operatorIDField;
        
        private string orderNumberField;
        
        private CouponValidationCardOnFile cardOnFileField;
        
        private bool cardOnFileFieldSpecified;
        
        private CouponValidationPartialAuthSupport partialAuthSupportField;
        
        private bool partialAuthSupportFieldSpecified;
        
        private string merchantReportIDField;
        
        private string[] couponIDField;
        
        private string providerIDField;
        
        private string providerTokenField;
        
        private string locationIDField;
        
        private System.DateTime checkInDateField;
        
        private decimal lodgingRoomRateField;
        
        private bool lodgingRoomRateFieldSpecified;
        
        private int stayDurationField;
        
        private HotelCheckInExtraCharges[] extraChargesField;
        
        private string hotelCodeField;
        
        private string item1Field;
        
        private Item1ChoiceType8 item1ElementNameField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string companyNameField;
        
        private string rateTypeField;
        
        private int agentCodeField;
        
        private bool agentCodeFieldSpecified;
        
        private string agentNameField;
        
        private HotelCheckInChargeType chargeTypeField;
        
        private bool chargeTypeFieldSpecified;
        
        private HotelCheckInPrestigiousPropertyIndicator prestigiousPropertyIndicatorField;
        
        private bool prestigiousPropertyIndicatorFieldSpecified;
        
        private string reservationNumberField;
        
        private string locationDetailNameField;
        
        private string locationDetailAddressField;
        
        private string locationDetailCityField;
        
        private string locationDetailRegionCodeField;
        
        private countryCode locationDetailCountryCodeField;
        
        private bool locationDetailCountryCodeFieldSpecified;
        
        private string locationDetailPostalCodeField;
        
        private string developerIDField;

        private string laneIDField;
        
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
        public ItemChoiceType34 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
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
        public decimal transactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("cardNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("cvv2", typeof(string))]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType16[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
        
        /// <remarks/>
        public encryptionTypeType encryptionType {
            get {
                return this.encryptionTypeField;
            }
            set {
                this.encryptionTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptionTypeSpecified {
            get {
                return this.encryptionTypeFieldSpecified;
            }
            set {
                this.encryptionTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ksn {
            get {
                return this.ksnField;
            }
            set {
                this.ksnField = value;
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
        public string operatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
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
        public CouponValidationCardOnFile cardOnFile {
            get {
                return this.cardOnFileField;
            }
            set {
                this.cardOnFileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardOnFileSpecified {
            get {
                return this.cardOnFileFieldSpecified;
            }
            set {
                this.cardOnFileFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public CouponValidationPartialAuthSupport partialAuthSupport {
            get {
                return this.partialAuthSupportField;
            }
            set {
                this.partialAuthSupportField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool partialAuthSupportSpecified {
            get {
                return this.partialAuthSupportFieldSpecified;
            }
            set {
                this.partialAuthSupportFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string merchantReportID {
            get {
                return this.merchantReportIDField;
            }
            set {
                this.merchantReportIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("couponID")]
        public string[] couponID {
            get {
                return this.couponIDField;
            }
            set {
                this.couponIDField = value;
            }
        }
        
        /// <remarks/>
        public string providerID {
            get {
                return this.providerIDField;
            }
            set {
                this.providerIDField = value;
            }
        }
        
        /// <remarks/>
        public string providerToken {
            get {
                return this.providerTokenField;
            }
            set {
                this.providerTokenField = value;
            }
        }
        
        /// <remarks/>
        public string locationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime checkInDate {
            get {
                return this.checkInDateField;
            }
            set {
                this.checkInDateField = value;
            }
        }
        
        /// <remarks/>
        public decimal lodgingRoomRate {
            get {
                return this.lodgingRoomRateField;
            }
            set {
                this.lodgingRoomRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lodgingRoomRateSpecified {
            get {
                return this.lodgingRoomRateFieldSpecified;
            }
            set {
                this.lodgingRoomRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int stayDuration {
            get {
                return this.stayDurationField;
            }
            set {
                this.stayDurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extraCharges")]
        public HotelCheckInExtraCharges[] extraCharges {
            get {
                return this.extraChargesField;
            }
            set {
                this.extraChargesField = value;
            }
        }
        
        /// <remarks/>
        public string hotelCode {
            get {
                return this.hotelCodeField;
            }
            set {
                this.hotelCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("hotelFolioNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("roomNumber", typeof(string))]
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
        public Item1ChoiceType8 Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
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
        public string companyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        /// <remarks/>
        public string rateType {
            get {
                return this.rateTypeField;
            }
            set {
                this.rateTypeField = value;
            }
        }
        
        /// <remarks/>
        public int agentCode {
            get {
                return this.agentCodeField;
            }
            set {
                this.agentCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentCodeSpecified {
            get {
                return this.agentCodeFieldSpecified;
            }
            set {
                this.agentCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string agentName {
            get {
                return this.agentNameField;
            }
            set {
                this.agentNameField = value;
            }
        }
        
        /// <remarks/>
        public HotelCheckInChargeType chargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeTypeSpecified {
            get {
                return this.chargeTypeFieldSpecified;
            }
            set {
                this.chargeTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public HotelCheckInPrestigiousPropertyIndicator prestigiousPropertyIndicator {
            get {
                return this.prestigiousPropertyIndicatorField;
            }
            set {
                this.prestigiousPropertyIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prestigiousPropertyIndicatorSpecified {
            get {
                return this.prestigiousPropertyIndicatorFieldSpecified;
            }
            set {
                this.prestigiousPropertyIndicatorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string reservationNumber {
            get {
                return this.reservationNumberField;
            }
            set {
                this.reservationNumberField = value;
            }
        }
        
        /// <remarks/>
        public string locationDetailName {
            get {
                return this.locationDetailNameField;
            }
            set {
                this.locationDetailNameField = value;
            }
        }
        
        /// <remarks/>
        public string locationDetailAddress {
            get {
                return this.locationDetailAddressField;
            }
            set {
                this.locationDetailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string locationDetailCity {
            get {
                return this.locationDetailCityField;
            }
            set {
                this.locationDetailCityField = value;
            }
        }
        
        /// <remarks/>
        public string locationDetailRegionCode {
            get {
                return this.locationDetailRegionCodeField;
            }
            set {
                this.locationDetailRegionCodeField = value;
            }
        }
        
        /// <remarks/>
        public countryCode locationDetailCountryCode {
            get {
                return this.locationDetailCountryCodeField;
            }
            set {
                this.locationDetailCountryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationDetailCountryCodeSpecified {
            get {
                return this.locationDetailCountryCodeFieldSpecified;
            }
            set {
                this.locationDetailCountryCodeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string locationDetailPostalCode {
            get {
                return this.locationDetailPostalCodeField;
            }
            set {
                this.locationDetailPostalCodeField = value;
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
        
        /// <remarks/>
        public string laneID {
            get {
                return this.laneIDField;
            }
            set {
                this.laneIDField = value;
            }
        }
    }
}

#pragma warning restore 1591
