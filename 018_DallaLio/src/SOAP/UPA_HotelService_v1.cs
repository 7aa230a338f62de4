namespace SOAP {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class HotelCheckInResponse {
        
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
        
        public SaleResponseAddressVerificationCode addressVerificationCode {
            get {
                return this.addressVerificationCodeField;
            }
            set {
                this.addressVerificationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool addressVerificationCodeSpecified {
            get {
                return this.addressVerificationCodeFieldSpecified;
            }
            set {
                this.addressVerificationCodeFieldSpecified = value;
            }
        }
        
        public SaleResponseCvvVerificationCode cvvVerificationCode {
            get {
                return this.cvvVerificationCodeField;
            }
            set {
                this.cvvVerificationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cvvVerificationCodeSpecified {
            get {
                return this.cvvVerificationCodeFieldSpecified;
            }
            set {
                this.cvvVerificationCodeFieldSpecified = value;
            }
        }
        
        public SaleResponseCardHolderVerificationCode cardHolderVerificationCode {
            get {
                return this.cardHolderVerificationCodeField;
            }
            set {
                this.cardHolderVerificationCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cardHolderVerificationCodeSpecified {
            get {
                return this.cardHolderVerificationCodeFieldSpecified;
            }
            set {
                this.cardHolderVerificationCodeFieldSpecified = value;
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
        
        public string discountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
            }
        }
        
        public CouponValidationResponseDiscountType discountType {
            get {
                return this.discountTypeField;
            }
            set {
                this.discountTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountTypeSpecified {
            get {
                return this.discountTypeFieldSpecified;
            }
            set {
                this.discountTypeFieldSpecified = value;
            }
        }
        
        public int discountValue {
            get {
                return this.discountValueField;
            }
            set {
                this.discountValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool discountValueSpecified {
            get {
                return this.discountValueFieldSpecified;
            }
            set {
                this.discountValueFieldSpecified = value;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class HotelCheckOut {
        
        private string deviceIDField;
        
        private string itemField;
        
        private ItemChoiceType31 itemElementNameField;
        
        private decimal transactionAmountField;
        
        private bool transactionAmountFieldSpecified;
        
        private currencyCodeType currencyCodeField;
        
        private bool currencyCodeFieldSpecified;
        
        private string item1Field;
        
        private Item1ChoiceType5 item1ElementNameField;
        
        private string operatorIDField;
        
        private string[] itemsField;
        
        private ItemsChoiceType13[] itemsElementNameField;
        
        private cardDataSourceType cardDataSourceField;
        
        private tokenRequiredType tokenRequiredField;
        
        private bool tokenRequiredFieldSpecified;
        
        private string ksnField;
        
        private encryptionTypeType encryptionTypeField;
        
        private bool encryptionTypeFieldSpecified;
        
        private string addressLine1Field;
        
        private string zipField;
        
        private System.DateTime checkInDateField;
        
        private decimal lodgingRoomRateField;
        
        private bool lodgingRoomRateFieldSpecified;
        
        private int stayDurationField;
        
        private HotelCheckInExtraCharges[] extraChargesField;
        
        private string hotelCodeField;
        
        private string item2Field;
        
        private Item2ChoiceType item2ElementNameField;
        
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
        
        private System.DateTime checkOutDateField;
        
        private string locationDetailNameField;
        
        private string locationDetailAddressField;
        
        private string locationDetailCityField;
        
        private string locationDetailRegionCodeField;
        
        private countryCode locationDetailCountryCodeField;
        
        private bool locationDetailCountryCodeFieldSpecified;
        
        private string locationDetailPostalCodeField;
        
        private string developerIDField;
        
        private string laneIDField;
        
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
        public ItemChoiceType31 ItemElementName {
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transactionAmountSpecified {
            get {
                return this.transactionAmountFieldSpecified;
            }
            set {
                this.transactionAmountFieldSpecified = value;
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item1ChoiceType5 Item1ElementName {
            get {
                return this.item1ElementNameField;
            }
            set {
                this.item1ElementNameField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType13[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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
        
        public string ksn {
            get {
                return this.ksnField;
            }
            set {
                this.ksnField = value;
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
        
        public string addressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime checkInDate {
            get {
                return this.checkInDateField;
            }
            set {
                this.checkInDateField = value;
            }
        }
        
        public decimal lodgingRoomRate {
            get {
                return this.lodgingRoomRateField;
            }
            set {
                this.lodgingRoomRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lodgingRoomRateSpecified {
            get {
                return this.lodgingRoomRateFieldSpecified;
            }
            set {
                this.lodgingRoomRateFieldSpecified = value;
            }
        }
        
        public int stayDuration {
            get {
                return this.stayDurationField;
            }
            set {
                this.stayDurationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("extraCharges")]
        public HotelCheckInExtraCharges[] extraCharges {
            get {
                return this.extraChargesField;
            }
            set {
                this.extraChargesField = value;
            }
        }
        
        public string hotelCode {
            get {
                return this.hotelCodeField;
            }
            set {
                this.hotelCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("hotelFolioNumber", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("roomNumber", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Item2ElementName")]
        public string Item2 {
            get {
                return this.item2Field;
            }
            set {
                this.item2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Item2ChoiceType Item2ElementName {
            get {
                return this.item2ElementNameField;
            }
            set {
                this.item2ElementNameField = value;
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
        
        public string companyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string rateType {
            get {
                return this.rateTypeField;
            }
            set {
                this.rateTypeField = value;
            }
        }
        
        public int agentCode {
            get {
                return this.agentCodeField;
            }
            set {
                this.agentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool agentCodeSpecified {
            get {
                return this.agentCodeFieldSpecified;
            }
            set {
                this.agentCodeFieldSpecified = value;
            }
        }
        
        public string agentName {
            get {
                return this.agentNameField;
            }
            set {
                this.agentNameField = value;
            }
        }
        
        public HotelCheckInChargeType chargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeTypeSpecified {
            get {
                return this.chargeTypeFieldSpecified;
            }
            set {
                this.chargeTypeFieldSpecified = value;
            }
        }
        
        public HotelCheckInPrestigiousPropertyIndicator prestigiousPropertyIndicator {
            get {
                return this.prestigiousPropertyIndicatorField;
            }
            set {
                this.prestigiousPropertyIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool prestigiousPropertyIndicatorSpecified {
            get {
                return this.prestigiousPropertyIndicatorFieldSpecified;
            }
            set {
                this.prestigiousPropertyIndicatorFieldSpecified = value;
            }
        }
        
        public string reservationNumber {
            get {
                return this.reservationNumberField;
            }
            set {
                this.reservationNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime checkOutDate {
            get {
                return this.checkOutDateField;
            }
            set {
                this.checkOutDateField = value;
            }
        }
        
        public string locationDetailName {
            get {
                return this.locationDetailNameField;
            }
            set {
                this.locationDetailNameField = value;
            }
        }
        
        public string locationDetailAddress {
            get {
                return this.locationDetailAddressField;
            }
            set {
                this.locationDetailAddressField = value;
            }
        }
        
        public string locationDetailCity {
            get {
                return this.locationDetailCityField;
            }
            set {
                this.locationDetailCityField = value;
            }
        }
        
        public string locationDetailRegionCode {
            get {
                return this.locationDetailRegionCodeField;
            }
            set {
                this.locationDetailRegionCodeField = value;
            }
        }
        
        public countryCode locationDetailCountryCode {
            get {
                return this.locationDetailCountryCodeField;
            }
            set {
                this.locationDetailCountryCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationDetailCountryCodeSpecified {
            get {
                return this.locationDetailCountryCodeFieldSpecified;
            }
            set {
                this.locationDetailCountryCodeFieldSpecified = value;
            }
        }
        
        public string locationDetailPostalCode {
            get {
                return this.locationDetailPostalCodeField;
            }
            set {
                this.locationDetailPostalCodeField = value;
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
