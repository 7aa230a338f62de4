[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class HotelNoShowPayment {
    
    private string deviceIDField;
    
    private string itemField;
    
    private ItemChoiceType32 itemElementNameField;
    
    private cardDataSourceType cardDataSourceField;
    
    private decimal transactionAmountField;
    
    private currencyCodeType currencyCodeField;
    
    private bool currencyCodeFieldSpecified;
    
    private string[] itemsField;
    
    private ItemsChoiceType14[] itemsElementNameField;
    
    private encryptionTypeType encryptionTypeField;
    
    private bool encryptionTypeFieldSpecified;
    
    private tokenRequiredType tokenRequiredField;
    
    private bool tokenRequiredFieldSpecified;
    
    private string ksnField;
    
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
    
    private int stayDurationField;
    
    private System.DateTime checkOutDateField;
    
    private HotelNoShowPaymentExtraCharges[] extraChargesField;
    
    private string hotelCodeField;
    
    private string item1Field;
    
    private Item1ChoiceType6 item1ElementNameField;
    
    private string firstNameField;
    
    private string lastNameField;
    
    private string companyNameField;
    
    private string rateTypeField;
    
    private int agentCodeField;
    
    private bool agentCodeFieldSpecified;
    
    private string agentNameField;
    
    private HotelNoShowPaymentChargeType chargeTypeField;
    
    private HotelNoShowPaymentPrestigiousPropertyIndicator prestigiousPropertyIndicatorField;
    
    private bool prestigiousPropertyIndicatorFieldSpecified;
    
    private object reservationNumberField;
    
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
    public ItemChoiceType32 ItemElementName {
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
    public ItemsChoiceType14[] ItemsElementName {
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
    public string ksn {
        get {
            return this.ksnField;
        }
        set {
            this.ksnField = value;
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
    public int stayDuration {
        get {
            return this.stayDurationField;
        }
        set {
            this.stayDurationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime checkOutDate {
        get {
            return this.checkOutDateField;
        }
        set {
            this.checkOutDateField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("extraCharges")]
    public HotelNoShowPaymentExtraCharges[] extraCharges {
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
    public Item1ChoiceType6 Item1ElementName {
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
    public HotelNoShowPaymentChargeType chargeType {
        get {
            return this.chargeTypeField;
        }
        set {
            this.chargeTypeField = value;
        }
    }
    
    /// <remarks/>
    public HotelNoShowPaymentPrestigiousPropertyIndicator prestigiousPropertyIndicator {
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
    public object reservationNumber {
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
